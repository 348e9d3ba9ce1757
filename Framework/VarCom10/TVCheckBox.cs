using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// A check box of a frame.
    /// </summary>
    public class TVCheckBox : CheckBox
    {
    }
}
