/*
 * Builds the display texts for the maturity types in the order they are offered: on sight, at a
 * fixed date, after sight.
 */
using PersonalAccWrapper;
using VarCom10;

namespace VCashbookStringLists
{
    /// <summary>
    /// When bills of exchange fall due.
    /// </summary>
    public class MaturityTypeEnumStringList : VEnumStringList<MaturityTypeEnum>
    {
        public MaturityTypeEnumStringList()
        {
            Add(MaturityTypeEnum.ON_SIGHT, "bei Sicht");
            Add(MaturityTypeEnum.FIXED_DATE, "zu festem Datum");
            Add(MaturityTypeEnum.AFTER_SIGHT, "nach Sicht");
        }
    }
}
