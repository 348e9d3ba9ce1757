using System.Windows.Forms;
using BaseWrapper;
using PersonnelWrapper;
using VarCom10;

namespace PForms
{
    /// <summary>
    /// Searches the value types valid at a date by the start of their key.
    /// </summary>
    public class TVValueTypeSearchForm : TVSearchForm
    {
        public TVValueTypeSearchForm() : base("Wertart suchen", "Wertart", "Bezeichnung")
        {
        }

        public DialogResult ShowValueTypes(string key, VDate valid, bool showForced) =>
            Search(key, showForced, text => ValueType.GetValueTypes(text.Trim(), valid),
                item => new[] { ((ValueType)item).GetRoot().GetVTypeKey().ToString(), ((ValueType)item).GetHistory().GetFoundationGeneral().GetLongDescription() });

        public ValueType GetSelectedValueType() => (ValueType)GetSelected();
    }
}
