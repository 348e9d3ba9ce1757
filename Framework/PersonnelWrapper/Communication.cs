/*
 * Exposes four contact strings of a record as Get and Set pairs. Each pair reads and writes the
 * field whose key matches its name, so stored field names must match these keys.
 */
using BaseWrapper;

namespace PersonnelWrapper
{
    /// <summary>
    /// Telephone, fax, e-mail and internet address.
    /// </summary>
    public class Communication : VRecord
    {
        public string GetTelephoneNumber() => GetString("TelephoneNumber");

        public void SetTelephoneNumber(string value) => SetString("TelephoneNumber", value);

        public string GetFaxNumber() => GetString("FaxNumber");

        public void SetFaxNumber(string value) => SetString("FaxNumber", value);

        public string GetEmailAddress() => GetString("EmailAddress");

        public void SetEmailAddress(string value) => SetString("EmailAddress", value);

        public string GetInternetAddress() => GetString("InternetAddress");

        public void SetInternetAddress(string value) => SetString("InternetAddress", value);
    }
}
