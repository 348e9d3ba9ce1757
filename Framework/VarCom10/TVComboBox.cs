using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// A combo box that shows the strings of a string list (VItems); ItemIndex is the selected
    /// index.
    /// </summary>
    public class TVComboBox : ComboBox, IRequiredField
    {
        private TTntStringList mVItems;

        public TTntStringList VItems
        {
            get => mVItems;
            set
            {
                // The same list again brings only the strings added to it; the selection stays.
                if (value == null || value != mVItems || Items.Count > value.Count)
                {
                    Items.Clear();
                }
                mVItems = value;
                for (int i = Items.Count; i < (value?.Count ?? 0); i++)
                {
                    Items.Add(value.Strings[i]);
                }
            }
        }

        public int ItemIndex
        {
            get => SelectedIndex;
            set => SelectedIndex = value < Items.Count ? value : -1;
        }

        public Color AdditionalColor { get; set; }

        public char Delimiter { get; set; }

        public int DropDownColumns { get; set; }

        public string LicenseCode { get; set; }

        public int OldIndex { get; set; }

        public bool Required { get; set; }

        public Color RequiredColor { get; set; }

        public bool IsEmpty() => SelectedIndex < 0 || string.IsNullOrWhiteSpace(Text);

        /// <summary>
        /// Mono draws no text in the drop-down list when its items are lower than the font's line.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            ItemHeight = Math.Max(ItemHeight, Font.Height + 2);
            base.OnHandleCreated(e);
        }
    }
}
