using BaseWrapper;
using FrameworkWrapper;

namespace PersonalAccWrapper
{
    /// <summary>
    /// The settings of a cash account: its currency, or none (diverse currencies).
    /// </summary>
    public class SpecificCashSetting : VRecord
    {
        public bool HasCurrency => GetString("Currency").Length > 0;

        public VCurrency Currency
        {
            get => VCurrency.GetByCode(GetString("Currency"));
            set => SetString("Currency", value == null || value.IsNew() ? null : value.Code);
        }
    }
}
