/*
 * Adds contacts and notes to a versioned business object. They are kept in lists beside the base
 * data, written into its XML by GetData as elements named contact and note, and rebuilt from those
 * elements by SetData. The static methods load versions from the DEUVRecipient table through the
 * base class.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BaseWrapper;
using SelreRen.Bo;

namespace PersonnelWrapper
{
    /// <summary>
    /// A DEUV recipient (data acceptance office), versioned by date, with its contacts and notes.
    /// </summary>
    public class DEUVRecipient : TPBusinessObject<DEUVRecipientRoot, DEUVRecipientTP>
    {
        private const string TABLE = "DEUVRecipient";
        private List<Contact> mContacts = new List<Contact>();
        private List<Note> mNotes = new List<Note>();

        protected override string GetTableName() => TABLE;

        /// <summary>
        /// Both directions go through VRecord.Copies rather than handing over the list itself.
        /// </summary>
        public List<Contact> GetContacts() => VRecord.Copies(mContacts);

        public void SetContacts(List<Contact> contacts) => mContacts = VRecord.Copies(contacts);

        public List<Note> GetNotes() => VRecord.Copies(mNotes);

        public void SetNotes(List<Note> notes) => mNotes = VRecord.Copies(notes);

        protected override XElement GetData()
        {
            XElement data = base.GetData();
            data.Add(mContacts.Select(c => Named(c, "contact")), mNotes.Select(n => Named(n, "note")));
            return data;
        }

        /// <summary>
        /// A record's XML is renamed to contact or note so that SetData can tell the two kinds
        /// apart among the children of one element.
        /// </summary>
        private static XElement Named(VRecord record, string name)
        {
            XElement data = record.GetXml();
            data.Name = name;
            return data;
        }

        protected override void SetData(XElement data)
        {
            base.SetData(data);
            // Each call replaces both lists; data without contact or note children gives empty
            // lists.
            mContacts = data.Elements("contact").Select(e => { Contact c = new Contact(); c.SetXml(e); return c; }).ToList();
            mNotes = data.Elements("note").Select(e => { Note n = new Note(); n.SetXml(e); return n; }).ToList();
        }

        /// <summary>
        /// A recipient is kept only if every filter matches it, so an empty filter list keeps all
        /// of them; the result is sorted by name.
        /// </summary>
        public static List<DEUVRecipient> GetActiveDEUVRecipients(List<DEUVRecipientFilter> filters, Sortierung sortierung) =>
            GetActive<DEUVRecipient>(TABLE).Where(r => filters.All(f => f.Matches(r))).OrderBy(r => r.GetHistory().GetName()).ToList();

        public static List<DEUVRecipient> GetActiveEffectiveDEUVRecipientHistory(string oid) => GetActiveEffectiveHistory<DEUVRecipient>(TABLE, oid);

        public static List<DEUVRecipient> GetAllDEUVRecipientHistory(string oid) => GetAllHistory<DEUVRecipient>(TABLE, oid);

        public static List<DEUVRecipient> GetEffectiveDEUVRecipientHistory(string oid, VDate effective) => GetEffectiveHistory<DEUVRecipient>(TABLE, oid, effective);
    }
}
