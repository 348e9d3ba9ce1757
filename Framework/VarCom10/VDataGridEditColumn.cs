using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// A text column of a state grid.
    /// </summary>
    public class VDataGridEditColumn : DataGridViewTextBoxColumn
    {
    }
}
