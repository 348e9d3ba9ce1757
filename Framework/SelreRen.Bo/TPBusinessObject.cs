using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using BaseWrapper;
using Stubs;

namespace SelreRen.Bo
{
    /// <summary>
    /// A versioned business object. Each save records a version with its valid-from date; a
    /// version is valid until the day before the next version's valid-from date. A version is in
    /// effect from the time it was saved until a later save with the same valid-from date
    /// replaced it. One instance holds one version.
    /// </summary>
    public abstract class TPBusinessObject : VBusinessObject
    {
        private static readonly DateTime sOpenEnd = DateTime.MaxValue;
        private VDate mValidFrom = new VDate();
        private VDate mValidUntil = VDate.MAXDATE;
        private DateTime mEffectiveFrom = DateTime.Today;
        private DateTime mEffectiveUntil = sOpenEnd;

        protected TPBusinessObject()
        {
        }

        protected TPBusinessObject(TPBusinessObject other)
        {
            mObjectId = other.mObjectId;
            mValidFrom = new VDate(other.mValidFrom);
            mValidUntil = new VDate(other.mValidUntil);
            mEffectiveFrom = other.mEffectiveFrom;
            mEffectiveUntil = other.mEffectiveUntil;
        }

        /// <summary>
        /// The version's own data (root and history), without the versioning attributes.
        /// </summary>
        protected abstract XElement GetData();

        protected abstract void SetData(XElement data);

        public VDate GetValidFrom() => mValidFrom;

        public VDate GetInternalValidFrom() => mValidFrom;

        public void SetValidFrom(VDate validFrom)
        {
            mValidFrom = new VDate(validFrom.ToDateTime().Date);
        }

        public VDate GetValidUntil() => mValidUntil;

        public VDate GetEffectiveFrom() => new VDate(mEffectiveFrom);

        public void GetEffectiveUntil(ref VDate effectiveUntil)
        {
            effectiveUntil = new VDate(mEffectiveUntil);
        }

        /// <summary>
        /// Saves this version; after the save the object is the version now in effect.
        /// </summary>
        public void Commit()
        {
            XElement row = GetData();
            row.Name = "row";
            row.SetAttributeValue("oid", IsNew() ? null : mObjectId);
            row.SetAttributeValue("validFrom", mValidFrom.ToDateTime());
            mObjectId = AppServer.CommitVersion(GetTableName(), row);
            Read(Rows(GetTableName(), mObjectId).Last(), AppServer.Now());
        }

        private void Read(XElement row, DateTime now)
        {
            mObjectId = (string)row.Attribute("oid");
            mValidFrom = new VDate(ValidFrom(row));
            mEffectiveFrom = EffectiveFrom(row);
            mEffectiveUntil = EffectiveUntil(row);
            // The valid-until date follows from the versions in effect together with this one.
            DateTime at = mEffectiveUntil == sOpenEnd ? now : mEffectiveUntil.AddTicks(-1);
            DateTime next = Rows(GetTableName(), mObjectId).Where(r => InEffect(r, at) && ValidFrom(r) > ValidFrom(row))
                .Select(ValidFrom).DefaultIfEmpty(DateTime.MaxValue).Min();
            mValidUntil = next == DateTime.MaxValue ? VDate.MAXDATE : new VDate(next.AddDays(-1));
            SetData(row);
        }

        private static List<XElement> Rows(string table, string oid) => AppServer.Rows(table, oid).ToList();

        private static DateTime ValidFrom(XElement row) => XmlConvert.ToDateTime((string)row.Attribute("validFrom"), XmlDateTimeSerializationMode.RoundtripKind);

        private static DateTime EffectiveFrom(XElement row) =>
            row.Attribute("effFrom") == null ? DateTime.MinValue : XmlConvert.ToDateTime((string)row.Attribute("effFrom"), XmlDateTimeSerializationMode.RoundtripKind);

        private static DateTime EffectiveUntil(XElement row) =>
            row.Attribute("effUntil") == null ? sOpenEnd : XmlConvert.ToDateTime((string)row.Attribute("effUntil"), XmlDateTimeSerializationMode.RoundtripKind);

        private static bool InEffect(XElement row, DateTime at) => EffectiveFrom(row) <= at && at < EffectiveUntil(row);

        /// <summary>
        /// A date stands for the end of that day: what was in effect when the day was over.
        /// </summary>
        private static DateTime EndOfDay(VDate date) => date.IsMaxDate() ? DateTime.MaxValue.AddTicks(-1) : date.ToDateTime().Date.AddDays(1).AddTicks(-1);

        private static List<T> Make<T>(IEnumerable<XElement> rows, DateTime now) where T : TPBusinessObject, new() =>
            rows.OrderBy(ValidFrom).ThenBy(EffectiveFrom).Select(r => { T bo = new T(); bo.Read(r, now); return bo; }).ToList();

        /// <summary>
        /// Of each object, the version valid today (or at the given date) among the versions in
        /// effect now.
        /// </summary>
        protected static List<T> GetActive<T>(string table, VDate valid = null) where T : TPBusinessObject, new()
        {
            DateTime now = AppServer.Now();
            DateTime day = valid?.ToDateTime().Date ?? now.Date;
            return Make<T>(AppServer.Table(table).Elements()
                .Where(r => InEffect(r, now) && ValidFrom(r) <= day)
                .GroupBy(r => (string)r.Attribute("oid"))
                .Select(g => g.OrderBy(ValidFrom).Last()), now);
        }

        /// <summary>
        /// All versions of the object that are in effect now.
        /// </summary>
        protected static List<T> GetActiveEffectiveHistory<T>(string table, string oid) where T : TPBusinessObject, new()
        {
            DateTime now = AppServer.Now();
            return Make<T>(Rows(table, oid).Where(r => InEffect(r, now)), now);
        }

        /// <summary>
        /// Every version of the object ever saved.
        /// </summary>
        protected static List<T> GetAllHistory<T>(string table, string oid) where T : TPBusinessObject, new() =>
            Make<T>(Rows(table, oid), AppServer.Now());

        /// <summary>
        /// The versions of the object that were in effect at the given date.
        /// </summary>
        protected static List<T> GetEffectiveHistory<T>(string table, string oid, VDate effective) where T : TPBusinessObject, new()
        {
            DateTime at = EndOfDay(effective);
            return Make<T>(Rows(table, oid).Where(r => InEffect(r, at)), AppServer.Now());
        }

        /// <summary>
        /// The version in effect at the effective date and valid at the valid date.
        /// </summary>
        protected static T GetObject<T>(string table, string oid, VDate effective, VDate valid) where T : TPBusinessObject, new()
        {
            DateTime at = EndOfDay(effective);
            XElement row = Rows(table, oid).Where(r => InEffect(r, at) && ValidFrom(r) <= valid.ToDateTime().Date)
                .OrderBy(ValidFrom).LastOrDefault();
            if (row == null)
            {
                VExceptionMgr.ThrowException("base", 2);
            }
            return Make<T>(new[] { row }, AppServer.Now())[0];
        }
    }
}
