using BaseWrapper;
using Stubs;

namespace PersonnelWrapper
{
    /// <summary>
    /// The basic settings of the personnel module.
    /// </summary>
    public class PersonnelBasic : VRecord
    {
        public static PersonnelBasic GetPersonnelBasic()
        {
            PersonnelBasic settings = new PersonnelBasic();
            settings.SetXml(AppServer.Table("PersonnelBasic"));
            return settings;
        }

        /// <summary>
        /// Whether all recipients have the one DEUV sender.
        /// </summary>
        public bool GetDeuvSenderOne() => GetBool("DeuvSenderOne");
    }
}
