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
            ShowSelected();
        }

        public void ShowPage(TabPage page)
        {
            Remember();
            if (!TabPages.Contains(page))
            {
                int index = mPages.IndexOf(page);
                TabPages.Insert(TabPages.Cast<TabPage>().Count(shown => mPages.IndexOf(shown) < index), page);
                ShowSelected();
            }
        }

        /// <summary>
        /// Mono keeps SelectedIndex when pages come or go, and does not show the page that moves
        /// into the selected place: the page there is selected anew, so that it is shown.
        /// </summary>
        private void ShowSelected()
        {
            int index = System.Math.Min(SelectedIndex, TabCount - 1);
            SelectedIndex = -1;
            SelectedIndex = index;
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
