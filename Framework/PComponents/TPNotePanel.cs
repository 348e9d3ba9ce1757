namespace PComponents
{
    /// <summary>
    /// The notes: date and text.
    /// </summary>
    public class TPNotePanel : TPRecordPanel
    {
        public TPNotePanel() : base(("Date", "Datum"), ("Text", "Notiz"))
        {
        }
    }
}
