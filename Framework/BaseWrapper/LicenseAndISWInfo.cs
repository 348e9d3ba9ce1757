using Stubs;

namespace BaseWrapper
{
    /// <summary>
    /// The licences of the installation and its variants, as the licence server grants them.
    /// </summary>
    public class LicenseAndISWInfo
    {
        public static LicenseAndISWInfo GetLicenseAndISWInfo() => new LicenseAndISWInfo();

        public bool IsLicensed(string licence) => LicenseServer.IsLicensed(licence);

        public bool IsDalbeza() => LicenseServer.IsLicensed("DALBEZA");

        public bool IsFENNEREX() => LicenseServer.IsLicensed("FENNEREX");
    }
}
