using PersonnelWrapper;

namespace PersonnelCompassignmentWrapper
{
    /// <summary>
    /// The postal address of a company plant.
    /// </summary>
    public class CompanyPlantPostalAddress : PostalAddress
    {
    }
}
