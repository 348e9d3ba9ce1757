using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// The tool bar of a document. The buttons named in LicensedButtons need a licence; the
    /// licence server is asked for each and the refused ones are hidden.
    /// </summary>
    public class TVToolBar : ToolStrip
    {
        private List<string> mLicensedButtons;

        /// <summary>
        /// Buttons that do not fit go on to a second row.
        /// </summary>
        public TVToolBar()
        {
            LayoutStyle = ToolStripLayoutStyle.Flow;
        }

        /// <summary>
        /// A transparent tool bar takes the control colour, so its buttons stay readable.
        /// </summary>
        public new Color BackColor
        {
            get => base.BackColor;
            set => base.BackColor = value == Color.Transparent ? SystemColors.Control : value;
        }

        public List<string> LicensedButtons
        {
            get => mLicensedButtons;
            set
            {
                mLicensedButtons = value;
                foreach (ToolStripItem item in Items)
                {
                    if (value != null && value.Contains(item.Name) && !Stubs.LicenseServer.IsLicensed(item.Name))
                    {
                        item.Visible = false;
                    }
                }
            }
        }
    }
}
