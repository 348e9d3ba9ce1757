using System.Drawing;
using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// A label of a field. Where the frame was scaled to the font, a place the program gives the
    /// label later is scaled the same way, so it stays beside its field.
    /// </summary>
    public class TVLabel : Label
    {
        private SizeF mScale = new SizeF(1F, 1F);

        public new AutoSizeMode AutoSizeMode { get; set; }

        public bool AutoTruncate { get; set; }

        public Control CheckBox { get; set; }

        public Control FocusControl { get; set; }

        public new Point Location
        {
            get => base.Location;
            set => base.Location = new Point((int)(value.X * mScale.Width), (int)(value.Y * mScale.Height));
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            mScale = new SizeF(mScale.Width * factor.Width, mScale.Height * factor.Height);
            base.ScaleControl(factor, specified);
        }
    }
}
