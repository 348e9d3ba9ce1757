using System.ComponentModel;
using ForwardSoftware.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// The image lists the program shares; GetSharedImageLists gives the one shared instance.
    /// </summary>
    public class SharedImageList1 : SharedImageLists
    {
        private static SharedImageList1 sShared;

        public SharedImageList1(IContainer container) : base(container)
        {
        }

        private SharedImageList1()
        {
        }

        public SharedImageList1 GetSharedImageLists() => sShared ?? (sShared = new SharedImageList1());
    }
}
