/*
 * Builds four TVEdit fields in three labelled rows: street, postcode with the city beside it, and
 * country. The constructor sets each row's vertical position, and Arrange sets the horizontal
 * positions from Left0 and Width0, running again whenever either changes. User edits in the
 * street, postcode and country fields are re-raised as OnChange with this panel as sender.
 * SetPostalAddress and GetPostalAddress move values between the fields and a PostalAddress.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PersonnelWrapper;
using VarCom10;

namespace PComponents
{
    /// <summary>
    /// The fields of a postal address: street, postcode, city and country. OnChange is raised when
    /// the user edits one of them.
    /// </summary>
    public class TPAddressPanel : UserControl, IRequiredField
    {
        public readonly TVEdit StreetEdit = new TVEdit();
        public readonly TVEdit ZipCodeEdit = new TVEdit();
        public readonly TVEdit CityEdit = new TVEdit();
        public readonly TVEdit CountryEdit = new TVEdit();
        private int mLeft0 = 100;
        private int mWidth0 = 300;

        public event EventHandler OnChange;

        public TPAddressPanel()
        {
            Add("Straße", StreetEdit, 0);
            Add("PLZ / Ort", ZipCodeEdit, 1);
            Add("Land", CountryEdit, 2);
            // The city field gets no label or row of its own; Arrange places it on the postcode
            // row, and no UserChangedText handler is attached to it here.
            Controls.Add(CityEdit);
            Arrange();
        }

        private void Add(string label, TVEdit edit, int line)
        {
            // Row n sits at top 2 + 26n, so the country row (n = 2) is at 56; the label and the
            // field share that top.
            Controls.Add(new Label { Text = label, Top = 2 + 26 * line, Height = 20, TextAlign = ContentAlignment.MiddleRight });
            Controls.Add(edit);
            edit.Top = 2 + 26 * line;
            // The original event args are passed on, but the sender becomes the panel.
            edit.UserChangedText += (sender, e) => OnChange?.Invoke(this, e);
        }

        private void Arrange()
        {
            foreach (Label label in Controls.OfType<Label>())
            {
                // Labels run from 0 to 4 pixels short of Left0: with Left0 100 they are 96 wide.
                label.SetBounds(0, label.Top, mLeft0 - 4, label.Height);
            }
            StreetEdit.Left = ZipCodeEdit.Left = CountryEdit.Left = mLeft0;
            StreetEdit.Width = CountryEdit.Width = Width0;
            ZipCodeEdit.Width = 60;
            // The city field starts 66 past Left0 and takes the rest of Width0, but is never
            // narrower than 40. With Left0 100 and Width0 300 it sits at 166 and is 234 wide. Its
            // top is copied from ZipCodeEdit, so Add must place that field before Arrange runs.
            CityEdit.SetBounds(mLeft0 + 66, ZipCodeEdit.Top, Math.Max(40, Width0 - 66), ZipCodeEdit.Height);
        }

        public int Left0
        {
            get => mLeft0;
            set
            {
                mLeft0 = value;
                Arrange();
            }
        }

        public int Width0
        {
            get => mWidth0;
            set
            {
                mWidth0 = value;
                Arrange();
            }
        }

        public bool Required { get; set; }

        /// <summary>
        /// Country is not checked, so a panel with only a country filled in counts as empty.
        /// </summary>
        public bool IsEmpty() => StreetEdit.IsEmpty() && ZipCodeEdit.IsEmpty() && CityEdit.IsEmpty();

        public void SetPostalAddress(PostalAddress address)
        {
            StreetEdit.Text = address.GetStreet();
            ZipCodeEdit.Text = address.GetZipCode();
            CityEdit.Text = address.GetCity();
            CountryEdit.Text = address.GetCountry();
        }

        /// <summary>
        /// A new address object with the fields' values; the caller disposes it.
        /// </summary>
        public void GetPostalAddress(ref PostalAddress address)
        {
            // Any object the caller passed in is replaced, not filled.
            address = new PostalAddress();
            address.SetStreet(StreetEdit.Text);
            address.SetZipCode(ZipCodeEdit.Text);
            address.SetCity(CityEdit.Text);
            address.SetCountry(CountryEdit.Text);
        }
    }
}
