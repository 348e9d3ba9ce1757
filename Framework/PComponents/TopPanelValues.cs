namespace PComponents
{
    /// <summary>
    /// The layout of a top panel.
    /// </summary>
    public enum TopPanelValues
    {
        Type2And3,
        Either
    }
}
