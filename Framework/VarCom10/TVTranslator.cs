using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// The translator of a frame or form. There is no translation data, so the designer's texts
    /// stay; it knows the control it serves (ParentControl).
    /// </summary>
    public class TVTranslator : Control, ISupportInitialize
    {
        public TVTranslator()
        {
            Visible = false;
        }

        private readonly Dictionary<string, VStringList> mLists = new Dictionary<string, VStringList>();

        /// <summary>
        /// Keeps a string list under its key, to be translated with the texts.
        /// </summary>
        public void Register(VStringList list, string key)
        {
            mLists[key] = list;
        }

        public string DifferentParent { get; set; }

        public string Module { get; set; }

        public Control ParentControl { get; set; }

        public BorderStyle BorderStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
