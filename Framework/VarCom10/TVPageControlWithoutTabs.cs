using System.Drawing;
using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// The pages of a document; the document switches them, so no tabs are shown.
    /// </summary>
    public class TVPageControlWithoutTabs : TabControl
    {
        public TVPageControlWithoutTabs()
        {
            Appearance = TabAppearance.FlatButtons;
            ItemSize = new Size(0, 1);
            SizeMode = TabSizeMode.Fixed;
        }

        public TabPage ActivePage
        {
            get => SelectedTab;
            set => SelectedTab = value;
        }

        public int ActivePageIndex
        {
            get => SelectedIndex;
            set => SelectedIndex = value;
        }
    }
}
