using BaseWrapper;

namespace PersonnelWrapper
{
    /// <summary>
    /// The root of a value type: its key.
    /// </summary>
    public class ValueTypeRoot : VRecord
    {
        public int GetVTypeKey() => GetInt("VTypeKey");
    }
}
