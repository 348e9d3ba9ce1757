using BaseWrapper;

namespace PersonnelWrapper
{
    /// <summary>
    /// The data of one version of a DEUV sender.
    /// </summary>
    public class DEUVSenderTP : VRecord
    {
        public string GetName() => GetString("Name");
    }
}
