/*
 * Reads every row of the Company table from AppServer into read-only Company objects and converts
 * the Jurisdiction text to JurisdictionEnum. ToString shows the code followed by the name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BaseWrapper;
using Stubs;

namespace FrameworkWrapper
{
    /// <summary>
    /// A company of the installation, with the jurisdiction it reports under.
    /// </summary>
    public class Company
    {
        public string ObjectID { get; private set; }

        public string Code { get; private set; }

        public string Name { get; private set; }

        public JurisdictionEnum Jurisdiction { get; private set; }

        public static List<Company> GetCompanies() =>
            AppServer.Table("Company").Elements().Select(e => new Company
            {
                ObjectID = (string)e.Attribute("oid"),
                Code = (string)e.Attribute("Code"),
                Name = (string)e.Attribute("Name"),
                Jurisdiction = (JurisdictionEnum)Enum.Parse(typeof(JurisdictionEnum), (string)e.Attribute("Jurisdiction"))
            }).ToList();

        public override string ToString() => Code + " " + Name;
    }
}
