using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// Tab pages.
    /// </summary>
    public class TVPageControl : TabControl
    {
        public TabPage ActivePage
        {
            get => SelectedTab;
            set
            {
                if (value != null)
                {
                    SelectedTab = value;
                }
            }
        }

        public int ActivePageIndex
        {
            get => SelectedIndex;
            set
            {
                if (value >= 0 && value < TabCount)
                {
                    SelectedIndex = value;
                }
            }
        }
    }
}
