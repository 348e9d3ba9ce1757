using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// A label of a field.
    /// </summary>
    public class TVLabel : Label
    {
        public new AutoSizeMode AutoSizeMode { get; set; }

        public bool AutoTruncate { get; set; }

        public Control CheckBox { get; set; }

        public Control FocusControl { get; set; }
    }
}
