using BaseWrapper;

namespace NomledgerHelpers
{
    /// <summary>
    /// The accounting data a state needs is missing (for example the company's finance setup).
    /// </summary>
    public class VAccountingStateHelperException : VException
    {
        public VAccountingStateHelperException(string message) : base(message)
        {
        }
    }
}
