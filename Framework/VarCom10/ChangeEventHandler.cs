/*
 * Callback that carries only its sender; TVEditPanel raises it on user edits.
 */
namespace VarCom10
{
    public delegate void ChangeEventHandler(object sender);
}
