using PersonalAccWrapper;
using VarCom10;

namespace VCashbookStringLists
{
    /// <summary>
    /// Which date of a statement line is taken as its transaction date.
    /// </summary>
    public class TransactionDateTypeStringList : VEnumStringList<TransactionDateTypeEnum>
    {
        public TransactionDateTypeStringList()
        {
            Add(TransactionDateTypeEnum.BOOKING_DATE, "Buchungsdatum");
            Add(TransactionDateTypeEnum.VALUE_DATE, "Valutadatum");
        }
    }
}
