using BaseWrapper;

namespace PersonnelWrapper
{
    /// <summary>
    /// A contact person: name, function, telephone, e-mail.
    /// </summary>
    public class Contact : VRecord
    {
    }
}
