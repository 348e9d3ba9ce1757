// Stand-in for the licence server. It refuses every licence: nothing licensed is unlocked.
namespace Stubs
{
    public static class LicenseServer
    {
        public static bool IsLicensed(string licence) => false;
    }
}
