/*
 * Builds a small fixed dialog in code with two radio buttons, a date field, and OK and Cancel
 * buttons. After the dialog closes, GetDestinationTimePoint turns the choice into a date or null.
 * Typing in the date field switches the choice to the date, so the caller only needs to read the
 * result.
 */
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using VarCom10;

namespace PersonnelGui
{
    /// <summary>
    /// Asks which versions the effective list shows: all versions ever saved, or those in effect
    /// at a date.
    /// </summary>
    public class TVEffectiveSelectForm : Form
    {
        public RadioButton AllVersionsRadioButton;
        public RadioButton DestinationTimePointRadioButton;
        public TVDateField DestinationTimePointVDateField;
        public Button OkButton;
        public Button CancelButton1;

        public TVEffectiveSelectForm()
        {
            // All versions is checked by default, so an untouched dialog closed with OK returns
            // null.
            AllVersionsRadioButton = new RadioButton { Text = "Komplette Historie", Location = new Point(12, 12), AutoSize = true, Checked = true };
            DestinationTimePointRadioButton = new RadioButton { Text = "Stand zum", Location = new Point(12, 40), AutoSize = true };
            DestinationTimePointVDateField = new TVDateField { Location = new Point(120, 38), Size = new Size(80, 21) };
            DestinationTimePointVDateField.SetDate(new VDate());
            // Typing a date selects the date option; the radio buttons share one container, so
            // checking one unchecks the other.
            DestinationTimePointVDateField.UserChangedText += (sender, e) => DestinationTimePointRadioButton.Checked = true;
            // Setting DialogResult on each button makes a click close a modal dialog with that
            // result.
            OkButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(44, 76) };
            CancelButton1 = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(128, 76) };
            Controls.AddRange(new Control[] { AllVersionsRadioButton, DestinationTimePointRadioButton, DestinationTimePointVDateField, OkButton, CancelButton1 });
            // Enter presses OK and Escape presses Cancel.
            AcceptButton = OkButton;
            CancelButton = CancelButton1;
            Text = "Historie";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(220, 112);
        }

        /// <summary>
        /// The chosen date, or null for all versions. A field without a date is set to today.
        /// </summary>
        public VDate GetDestinationTimePoint()
        {
            // The empty field is refilled even when all versions is chosen, so a later read of the
            // field always finds a date.
            if (DestinationTimePointVDateField.GetVDate() == null)
            {
                DestinationTimePointVDateField.SetDate(new VDate());
            }
            return AllVersionsRadioButton.Checked ? null : DestinationTimePointVDateField.GetVDate();
        }
    }
}
