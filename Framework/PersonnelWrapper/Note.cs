using BaseWrapper;

namespace PersonnelWrapper
{
    /// <summary>
    /// A note: date and text.
    /// </summary>
    public class Note : VRecord
    {
    }
}
