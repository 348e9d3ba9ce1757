/*
 * Builds the display texts for the health fund types, in the order the types are offered.
 */
using PersonnelWrapper;
using VarCom10;

namespace PersonnelStringLists
{
    /// <summary>
    /// The types of health fund a recipient can have; "Alle" (ALL) is shown but not offered.
    /// </summary>
    public class TypeOfHealthFundEnumStringList : VEnumStringList<TypeOfHealthFundEnum>
    {
        public TypeOfHealthFundEnumStringList()
        {
            // SetText only names ALL, giving it a display text; each Add below both names a type
            // and offers it, in this order.
            SetText(TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_ALL, "Alle");
            Add(TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_AOK, "AOK");
            Add(TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_BKK, "Betriebskrankenkasse");
            Add(TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_IKK, "Innungskrankenkasse");
            Add(TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_LKK, "Landwirtschaftliche Krankenkasse");
            Add(TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_ERSATZKASSE, "Ersatzkasse");
            Add(TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_KNAPPSCHAFT, "Knappschaft");
            Add(TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_UNIONVERSAND, "Unionversand");
            Add(TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_RVBEA, "rvBEA");
        }
    }
}
