/*
 * A panel that paints its Caption itself after the normal background painting, vertically centred
 * and cut with an ellipsis when too long; setting Caption repaints at once. ShouldTranslate is
 * only stored here.
 */
using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// A panel; Caption is the text a static-text panel shows.
    /// </summary>
    public class TVPanel : Panel
    {
        public bool ShouldTranslate { get; set; }

        private string mCaption;

        public string Caption
        {
            get => mCaption;
            set
            {
                mCaption = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, mCaption, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
