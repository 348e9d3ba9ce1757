using PComponents;
using PersonnelWrapper;
using VarCom10;

namespace PersonnelGui
{
    /// <summary>
    /// The contact persons of the object a detail state shows.
    /// </summary>
    public class ContactListState : VRecordListState<Contact>
    {
        public ContactListState(TPContactPanel panel, VDocumentController controller) : base(panel, controller)
        {
        }
    }
}
