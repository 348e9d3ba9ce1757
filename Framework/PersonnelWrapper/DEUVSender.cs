using System.Collections.Generic;
using BaseWrapper;
using SelreRen.Bo;

namespace PersonnelWrapper
{
    /// <summary>
    /// A DEUV sender (the office that sends the reports), versioned by date.
    /// </summary>
    public class DEUVSender : TPBusinessObject<VRecord, DEUVSenderTP>
    {
        private const string TABLE = "DEUVSender";

        public DEUVSender()
        {
        }

        public DEUVSender(DEUVSender other) : base(other)
        {
        }

        protected override string GetTableName() => TABLE;

        public static DEUVSender GetObjectFromObjectId(string oid, VDate effective, VDate valid) => GetObject<DEUVSender>(TABLE, oid, effective, valid);

        /// <summary>
        /// The senders valid at the date, among the versions in effect now.
        /// </summary>
        public static List<DEUVSender> GetDEUVSenders(VDate valid) => GetActive<DEUVSender>(TABLE, valid);
    }
}
