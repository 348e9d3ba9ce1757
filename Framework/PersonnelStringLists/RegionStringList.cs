using VarCom10;

namespace PersonnelStringLists
{
    /// <summary>
    /// A list of display strings of the personnel module.
    /// </summary>
    public class RegionStringList : TTntStringList
    {
    }
}
