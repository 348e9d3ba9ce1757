/*
 * Shows one line of text filling the panel, built from the last key, description and date it was
 * given. Each setter stores its part and rebuilds the line at once.
 */
using System.Windows.Forms;
using BaseWrapper;
using VarCom10;

namespace PComponents
{
    /// <summary>
    /// The panel above a list that names the object the list is about: key, description and the
    /// date the list shows.
    /// </summary>
    public class TPTopPanel : Panel
    {
        private readonly Label mText = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private string mKey = "";
        private string mDescription = "";
        private string mDate = "";

        public TPTopPanel()
        {
            Controls.Add(mText);
        }

        public TVLabel KeyLabel { get; set; }

        public TVLabel TopLabel { get; set; }

        public TVLabel VDateLabel { get; set; }

        public short Left0 { get; set; }

        public bool TopLabelVisible { get; set; }

        public bool KeyVisible { get; set; }

        public TopPanelValues Type { get; set; }

        public void SetKey(string key)
        {
            mKey = key;
            Show();
        }

        public void SetDescription(string description)
        {
            mDescription = description;
            Show();
        }

        public void SetVDate(VDate date)
        {
            // A null date clears the date part.
            mDate = date?.ToString() ?? "";
            Show();
        }

        /// <summary>
        /// Hides Control.Show inside this class, so the setters' calls rebuild the text without
        /// touching visibility. The parts are joined with three spaces and trimmed: with only a key
        /// set the line is just the key, while a key and a date without a description are six
        /// spaces apart.
        /// </summary>
        private new void Show()
        {
            mText.Text = (mKey + "   " + mDescription + "   " + mDate).Trim();
        }
    }
}
