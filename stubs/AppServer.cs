// Stand-in for the application server and its database. The tables live in memory for the run
// of the program, seeded at start from backend-data.xml (embedded in the framework assembly).
// Commit and delete change the tables and append an entry to the protocol table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Stubs
{
    public static class AppServer
    {
        private static XElement sData;
        private static DateTime sLastStamp;

        private static XElement Data => sData ?? (sData = Seed());

        private static XElement Seed()
        {
            using (var stream = typeof(AppServer).Assembly.GetManifestResourceStream("backend-data.xml"))
            {
                return XElement.Load(stream);
            }
        }

        /// <summary>
        /// Drops every change and goes back to the seed data.
        /// </summary>
        public static void Reset()
        {
            sData = null;
        }

        public static string CurrentUser => Environment.UserName;

        /// <summary>
        /// The server time; strictly increasing, so two saves never share a time stamp.
        /// </summary>
        public static DateTime Now()
        {
            DateTime now = DateTime.Now;
            sLastStamp = now > sLastStamp ? now : sLastStamp.AddTicks(1);
            return sLastStamp;
        }

        public static XElement Table(string name)
        {
            XElement table = Data.Element(name);
            if (table == null)
            {
                Data.Add(table = new XElement(name));
            }
            return table;
        }

        public static IEnumerable<XElement> Rows(string table, string oid) =>
            Table(table).Elements().Where(r => (string)r.Attribute("oid") == oid);

        /// <summary>
        /// Stores a row: a new object gets its object id, an existing one replaces its row.
        /// </summary>
        public static string Commit(string table, XElement row)
        {
            string oid = (string)row.Attribute("oid");
            bool isNew = string.IsNullOrEmpty(oid);
            if (isNew)
            {
                row.SetAttributeValue("oid", oid = NewObjectId());
            }
            Rows(table, oid).Remove();
            Table(table).Add(new XElement(row));
            AddProtocol(table, oid, isNew ? "created" : "changed");
            return oid;
        }

        /// <summary>
        /// Stores a version of a versioned object: it takes effect now, and the version in effect
        /// with the same valid-from date stops being in effect now.
        /// </summary>
        public static string CommitVersion(string table, XElement row)
        {
            DateTime now = Now();
            string oid = (string)row.Attribute("oid");
            bool isNew = string.IsNullOrEmpty(oid);
            if (isNew)
            {
                row.SetAttributeValue("oid", oid = NewObjectId());
            }
            foreach (XElement old in Rows(table, oid).Where(r => (DateTime)r.Attribute("validFrom") == (DateTime)row.Attribute("validFrom") && r.Attribute("effUntil") == null))
            {
                old.SetAttributeValue("effUntil", now);
            }
            row.SetAttributeValue("effFrom", now);
            row.SetAttributeValue("effUntil", null);
            Table(table).Add(new XElement(row));
            AddProtocol(table, oid, isNew ? "created" : "changed");
            return oid;
        }

        public static void Delete(string table, string oid)
        {
            Rows(table, oid).Remove();
            AddProtocol(table, oid, "deleted");
        }

        public static IEnumerable<XElement> Protocol(string objectClass, string oid) =>
            Table("protocol").Elements().Where(e => (string)e.Attribute("object") == objectClass && (string)e.Attribute("oid") == oid);

        private static void AddProtocol(string objectClass, string oid, string what)
        {
            Table("protocol").Add(new XElement("entry",
                new XAttribute("object", objectClass), new XAttribute("oid", oid),
                new XAttribute("time", Now()), new XAttribute("user", CurrentUser), new XAttribute("what", what)));
        }

        private static string NewObjectId() => Guid.NewGuid().ToString("N");
    }
}
