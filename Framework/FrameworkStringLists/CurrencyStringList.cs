/*
 * Fills a VObjectStringList with every currency from VCurrency.GetCurrencies, each shown by its
 * code, and finds positions by that code.
 */
using FrameworkWrapper;
using VarCom10;

namespace FrameworkStringLists
{
    /// <summary>
    /// The currencies by code; with withEmpty a leading empty entry (no currency).
    /// </summary>
    public class CurrencyStringList : VObjectStringList<VCurrency>
    {
        public CurrencyStringList() : this(false)
        {
        }

        public CurrencyStringList(bool withEmpty)
        {
            if (withEmpty)
            {
                // The empty entry takes index 0, which shifts every currency index up by one.
                Add(new VCurrency(), "");
            }
            foreach (VCurrency currency in VCurrency.GetCurrencies())
            {
                Add(currency, currency.Code);
            }
        }

        /// <summary>
        /// The lookup goes by code text, and a null currency gives -1 without any lookup.
        /// </summary>
        public int GetIndex(VCurrency currency) => currency == null ? -1 : Strings.IndexOf(currency.Code);

        public int GetIndex(string code) => Strings.IndexOf(code);
    }
}
