namespace VarCom10
{
    /// <summary>
    /// An input field that can be marked as required.
    /// </summary>
    public interface IRequiredField
    {
        bool Required { get; }

        bool IsEmpty();
    }
}
