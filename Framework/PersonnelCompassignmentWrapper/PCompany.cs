using BaseWrapper;

namespace PersonnelCompassignmentWrapper
{
    /// <summary>
    /// A company of the personnel module.
    /// </summary>
    public class PCompany : VRecord
    {
    }
}
