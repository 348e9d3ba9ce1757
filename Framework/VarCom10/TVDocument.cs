/*
 * A form base class whose virtual hooks do nothing by default and whose Set... methods look up an
 * action of the MDI parent by name and set its Enabled flag. The change only goes through while
 * this form is the active child, or while no live, visible child is active, so a document in the
 * background cannot overwrite the state another document set. ShowBoStatus writes an object's last
 * change into a status strip found anywhere below the form.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    /// A document window of the main window. Its Set... methods enable the main window's shared
    /// actions while it is the active document.
    /// </summary>
    public class TVDocument : Form
    {
        public string ID { get; set; }

        public virtual void Initialize() { }

        public virtual void UpdateVActions() { }

        public virtual void SetActivePageIndex(int index) { }

        public virtual VDocumentController GetDocumentController() => null;

        public void SetReload(bool enabled) => SetAction("ReloadAction", enabled);

        public void SetBack(bool enabled) => SetAction("BackAction", enabled);

        public void SetDetail(bool enabled) => SetAction("DetailAction", enabled);

        public void SetNext(bool enabled) => SetAction("NextAction", enabled);

        public void SetPrevious(bool enabled) => SetAction("PreviousAction", enabled);

        public void SetLast(bool enabled) => SetAction("LastAction", enabled);

        public void SetFirst(bool enabled) => SetAction("FirstAction", enabled);

        public void SetSave(bool enabled) => SetAction("SaveAction", enabled);

        public void SetNew(bool enabled) => SetAction("NewAction", enabled);

        public void SetDelete(bool enabled) => SetAction("DeleteAction", enabled);

        public void SetPrint(bool enabled) => SetAction("PrintAction", enabled);

        /// <summary>
        /// Without an MDI parent, or when the parent has no action of that name, nothing changes.
        /// </summary>
        private void SetAction(string id, bool enabled)
        {
            Form active = MdiParent?.ActiveMdiChild;
            if (MdiParent != null && (active == null || active == this || active.IsDisposed || !active.Visible))
            {
                Burkovsky.Controls.TTntAction action = NetHelpers.FindActionByName(MdiParent, id);
                if (action != null)
                {
                    action.Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// Shows who changed the object last and when in the status bar (BoStatusBar).
        /// </summary>
        public void ShowBoStatus(VBusinessObject bo)
        {
            // Searches all nested controls; with fewer than three items the strip is left alone,
            // and item 0 is never touched.
            if (Controls.Find("BoStatusBar", true).FirstOrDefault() is StatusStrip bar && bar.Items.Count >= 3)
            {
                // A null object, or one with no recorded change, clears both texts.
                XElement change = bo?.GetLastChange();
                bar.Items[1].Text = (string)change?.Attribute("user") ?? "";
                // The time attribute is cast to DateTime and written as day.month.year
                // hours:minutes with VDate.Culture.
                bar.Items[2].Text = change == null ? "" : ((System.DateTime)change.Attribute("time")).ToString("dd.MM.yyyy HH:mm", VDate.Culture);
            }
        }
    }
}
