// Replacement for the outside library Burkovsky.Controls (not served by any registry): the
// action component, with the members the program calls, written from its callers.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Burkovsky.Controls
{
    public class TTntAction : Component
    {
        private bool mEnabled = true;

        public string Category { get; set; }

        public bool Checked { get; set; }

        public string ID { get; set; }

        public int ImageIndex { get; set; }

        public Keys ShortcutKeys { get; set; }

        public string Text { get; set; }

        public string ToolTipText { get; set; }

        /// <summary>
        /// The action list that holds the action.
        /// </summary>
        public object ActionList { get; set; }

        public bool Enabled
        {
            get => mEnabled;
            set
            {
                mEnabled = value;
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EnabledChanged;

        public event EventHandler Execute;

        /// <summary>
        /// Runs the action for the component the user used, if the action is enabled.
        /// </summary>
        public void DoExecute(object source)
        {
            if (mEnabled)
            {
                Execute?.Invoke(source ?? this, EventArgs.Empty);
            }
        }
    }
}
