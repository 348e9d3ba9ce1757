using BaseWrapper;

namespace PersonalAccWrapper
{
    /// <summary>
    /// The bank of an account: country, bank code (sorting code), BIC (SWIFT), IBAN (other
    /// reference), name and Swiss PC code.
    /// </summary>
    public class Bank : VRecord
    {
        public CountryShort Country
        {
            get => CountryShort.GetByIsoCode(GetString("Country"));
            set => SetString("Country", value == null || value.IsNew() ? null : value.ISOCode);
        }

        public string SortingCode
        {
            get => GetString("SortingCode");
            set => SetString("SortingCode", value);
        }

        public string Swift
        {
            get => GetString("Swift");
            set => SetString("Swift", value);
        }

        public string OtherReference
        {
            get => GetString("OtherReference");
            set => SetString("OtherReference", value);
        }

        public string Name
        {
            get => GetString("Name");
            set => SetString("Name", value);
        }

        public string PCCode
        {
            get => GetString("PCCode");
            set => SetString("PCCode", value);
        }
    }
}
