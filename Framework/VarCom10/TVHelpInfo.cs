using System.ComponentModel;
using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// The help file and page of a document.
    /// </summary>
    public class TVHelpInfo : Control
    {
        public TVHelpInfo(IContainer container)
        {
            container?.Add(this);
            Visible = false;
        }

        public string HelpFile { get; set; }

        public string HelpPage { get; set; }

        public BorderStyle BorderStyle { get; set; }
    }
}
