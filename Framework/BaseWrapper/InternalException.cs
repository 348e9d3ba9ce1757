namespace BaseWrapper
{
    /// <summary>
    /// An error that has already been dealt with or needs no message of its own.
    /// </summary>
    public class InternalException : VException
    {
        public InternalException() : this("") { }

        public InternalException(string message) : base(message) { }
    }
}
