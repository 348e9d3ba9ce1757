/*
 * Callback that carries only its sender; TVEditPanel raises it when focus leaves.
 */
namespace VarCom10
{
    public delegate void PanelExitEventHandler(object sender);
}
