/*
 * Builds the display texts for the two cheque types, crossed first and cash second.
 */
using PersonalAccWrapper;
using VarCom10;

namespace VCashbookStringLists
{
    /// <summary>
    /// The kinds of cheques.
    /// </summary>
    public class ChequeTypeEnumStringList : VEnumStringList<ChequeTypeEnum>
    {
        public ChequeTypeEnumStringList()
        {
            Add(ChequeTypeEnum.CROSSED, "Verrechnungsscheck");
            Add(ChequeTypeEnum.CASH, "Barscheck");
        }
    }
}
