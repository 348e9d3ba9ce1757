using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// A text field. UserChangedText is raised only for what the user types, not for text the
    /// program sets; IsChanged tells whether the user changed the text since it was last set.
    /// </summary>
    public class TVEdit : TextBox, IRequiredField
    {
        public delegate void UserChangedTextEvent(object sender, EventArgs e);

        public event UserChangedTextEvent UserChangedText;

        private bool mSetting;
        private bool mChanged;

        public bool Required { get; set; }

        public Color RequiredColor { get; set; }

        public override string Text
        {
            get => base.Text;
            set
            {
                mSetting = true;
                try
                {
                    base.Text = value;
                }
                finally
                {
                    mSetting = false;
                    mChanged = false;
                }
            }
        }

        public bool IsChanged() => mChanged;

        protected void ClearChanged()
        {
            mChanged = false;
        }

        public virtual bool IsEmpty() => Text.Trim().Length == 0;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!mSetting)
            {
                mChanged = true;
                UserChangedText?.Invoke(this, e);
            }
        }
    }
}
