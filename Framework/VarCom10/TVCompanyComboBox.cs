using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// The company box of a document's tool bar.
    /// </summary>
    public class TVCompanyComboBox : ToolStripComboBox
    {
        public TVCompanyComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }
    }
}
