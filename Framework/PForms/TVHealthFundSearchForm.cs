using System.Windows.Forms;
using PersonnelWrapper;
using VarCom10;

namespace PForms
{
    /// <summary>
    /// Searches the health funds of a type by description, name or company number.
    /// </summary>
    public class TVHealthFundSearchForm : TVSearchForm
    {
        public TVHealthFundSearchForm() : base("Datenannahmestelle suchen", "Kurzbezeichnung", "Name", "Betriebs-Nr.")
        {
        }

        public DialogResult ShowHealthFunds(string text, TypeOfHealthFundEnum type, bool showForced) =>
            Search(text, showForced, search => HealthFund.Search(search.Trim(), type),
                item => new[] { ((HealthFundSF)item).ShortDescription, ((HealthFundSF)item).Name, ((HealthFundSF)item).StdCompanyNumber });
    }
}
