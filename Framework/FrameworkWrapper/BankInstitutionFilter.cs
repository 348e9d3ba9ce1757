using BaseWrapper;

namespace FrameworkWrapper
{
    /// <summary>
    /// Restricts a bank institution search to one country.
    /// </summary>
    public class BankInstitutionFilter : VObject
    {
        public string IsoCountry { get; private set; } = "";

        public void SetIsoCountry(VString isoCountry)
        {
            IsoCountry = isoCountry.ToString();
        }
    }
}
