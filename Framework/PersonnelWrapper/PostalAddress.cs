/*
 * Exposes the street, zip code, city and country of a record as string Get and Set pairs, each
 * reading and writing the field whose key matches its name.
 */
using BaseWrapper;

namespace PersonnelWrapper
{
    /// <summary>
    /// A postal address.
    /// </summary>
    public class PostalAddress : VRecord
    {
        public string GetStreet() => GetString("Street");

        public void SetStreet(string value) => SetString("Street", value);

        public string GetZipCode() => GetString("ZipCode");

        public void SetZipCode(string value) => SetString("ZipCode", value);

        public string GetCity() => GetString("City");

        public void SetCity(string value) => SetString("City", value);

        public string GetCountry() => GetString("Country");

        public void SetCountry(string value) => SetString("Country", value);
    }
}
