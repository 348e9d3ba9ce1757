namespace VarCom10
{
    /// <summary>
    /// Stands for no object: the status bar shows no last change.
    /// </summary>
    public class EmptyBoInterface
    {
    }
}
