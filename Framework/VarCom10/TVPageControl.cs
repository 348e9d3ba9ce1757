using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// Tab pages; HidePage takes a page out, ShowPage puts it back at its place.
    /// </summary>
    public class TVPageControl : TabControl
    {
        private readonly List<TabPage> mPages = new List<TabPage>();

        public void HidePage(TabPage page)
        {
            Remember();
            TabPages.Remove(page);
        }

        public void ShowPage(TabPage page)
        {
            Remember();
            if (!TabPages.Contains(page))
            {
                int index = mPages.IndexOf(page);
                TabPages.Insert(TabPages.Cast<TabPage>().Count(shown => mPages.IndexOf(shown) < index), page);
            }
        }

        private void Remember()
        {
            if (mPages.Count == 0)
            {
                mPages.AddRange(TabPages.Cast<TabPage>());
            }
        }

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
