/*
 * Callback that carries only its sender; TVEditPanel raises it for its button.
 */
namespace VarCom10
{
    public delegate void ButtonClickEventHandler(object sender);
}
