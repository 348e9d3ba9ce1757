using BaseWrapper;

namespace PersonnelGlobalWrapper
{
    /// <summary>
    /// The foundation data (descriptions) of a master data object.
    /// </summary>
    public class Foundation : VRecord
    {
    }
}
