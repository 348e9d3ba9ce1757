using BaseWrapper;

namespace DBTWrapper
{
    /// <summary>
    /// The root of the lump sum expense; it holds no data of its own.
    /// </summary>
    public class LumpSumExpenseRoot : VRecord
    {
        public LumpSumExpenseRoot() { }

        public LumpSumExpenseRoot(LumpSumExpenseRoot other) : base(other) { }
    }
}
