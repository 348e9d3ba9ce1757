using BaseWrapper;

namespace PersonnelWrapper
{
    /// <summary>
    /// The general descriptions of a master data object.
    /// </summary>
    public class FoundationGeneral : VRecord
    {
        public string GetLongDescription() => GetString("LongDescription");
    }
}
