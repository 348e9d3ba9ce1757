using FrameworkWrapper;
using VarCom10;

namespace FrameworkStringLists
{
    /// <summary>
    /// The payment export formats of a type by name; with withEmpty a leading empty entry (none).
    /// </summary>
    public class PaymentExportFormatStringList : VObjectStringList<PaymentExportFormat>
    {
        public PaymentExportFormatStringList(PaymentExportFormatTypeEnum type, bool withEmpty)
        {
            if (withEmpty)
            {
                Add(null, "");
            }
            foreach (PaymentExportFormat format in PaymentExportFormat.GetPaymentExportFormats(type))
            {
                Add(format, format.Name);
            }
        }
    }
}
