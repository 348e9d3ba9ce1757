using PComponents;
using PersonnelWrapper;
using VarCom10;

namespace PersonnelGui
{
    /// <summary>
    /// The notes of the object a detail state shows.
    /// </summary>
    public class NoteListState : VRecordListState<Note>
    {
        public NoteListState(TPNotePanel panel, VDocumentController controller) : base(panel, controller)
        {
        }
    }
}
