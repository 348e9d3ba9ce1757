using FrameworkWrapper;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerStringLists
{
    /// <summary>
    /// The number sequences of a company for its direct debit files; with withEmpty a leading
    /// empty entry.
    /// </summary>
    public class SequenceNumberForDirectDebitFileStringList : VObjectStringList<NumberSequence>
    {
        public SequenceNumberForDirectDebitFileStringList(CompanyShort company, bool withEmpty)
        {
            if (withEmpty)
            {
                Add(null, "");
            }
            foreach (NumberSequence sequence in NumberSequence.GetDirectDebitFileSequences(company))
            {
                Add(sequence, sequence.Name);
            }
        }
    }
}
