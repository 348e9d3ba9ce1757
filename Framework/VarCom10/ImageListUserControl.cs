using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// The base of the frames: a user control that shares the program's image lists.
    /// </summary>
    public class ImageListUserControl : UserControl
    {
    }
}
