/*
 * A user control that pairs a TVEdit filling its width with a 21-pixel button docked right, and
 * passes Text, MaxLength and the button image through to them. User edits, button clicks and
 * leaving the panel each raise a sender-only event that carries the panel, not the inner control.
 * Required and RequiredColor are only stored here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// A text field with a search button: OnEditChange when the user types, OnButtonClick for the
    /// button, OnPanelExit when the focus leaves the panel.
    /// </summary>
    public class TVEditPanel : UserControl, IRequiredField
    {
        public readonly TVEdit EditControl;
        private readonly Button mButton;

        public event PanelExitEventHandler OnPanelExit;

        public event ChangeEventHandler OnEditChange;

        public event ButtonClickEventHandler OnButtonClick;

        public TVEditPanel()
        {
            mButton = new Button { Dock = DockStyle.Right, Width = 21, Text = "...", TabStop = false };
            Size = new Size(100, 21);
            EditControl = new TVEdit { Dock = DockStyle.Fill };
            // The edit is added before the button: docking lays out the last added control first,
            // so the button takes its strip on the right and the edit fills the rest.
            Controls.Add(EditControl);
            Controls.Add(mButton);
            EditControl.UserChangedText += (sender, e) => OnEditChange?.Invoke(this);
            mButton.Click += (sender, e) => OnButtonClick?.Invoke(this);
        }

        public override string Text
        {
            get => EditControl.Text;
            set => EditControl.Text = value;
        }

        public Image Bitmap
        {
            get => mButton.Image;
            set => mButton.Image = value;
        }

        public int MaxLength
        {
            get => EditControl.MaxLength;
            set => EditControl.MaxLength = value;
        }

        public bool Required { get; set; }

        public Color RequiredColor { get; set; }

        public bool IsChanged() => EditControl.IsChanged();

        public bool IsEmpty() => EditControl.IsEmpty();

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Raised after base.OnLeave, so ordinary Leave handlers run first.
            OnPanelExit?.Invoke(this);
        }
    }
}
