using BaseWrapper;

namespace PersonnelWrapper
{
    /// <summary>
    /// The data of one version of a value type.
    /// </summary>
    public class ValueTypeTP : VRecord
    {
        public FoundationGeneral GetFoundationGeneral() => GetRecord<FoundationGeneral>("FoundationGeneral");
    }
}
