/*
 * Lists the rows of the PaymentExportFormat table from AppServer whose Type equals the requested
 * kind, keeping each row's object id, name and exporter class name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using Stubs;

namespace FrameworkWrapper
{
    /// <summary>
    /// A format payments or statements are exported in, with the class that writes it.
    /// </summary>
    public class PaymentExportFormat : VBusinessObject
    {
        public string Name { get; private set; } = "";

        private string mExporterClass = "";

        public string GetExporterClass() => mExporterClass;

        protected override string GetTableName() => "PaymentExportFormat";

        public static List<PaymentExportFormat> GetPaymentExportFormats(PaymentExportFormatTypeEnum type) =>
            AppServer.Table("PaymentExportFormat").Elements()
                .Where(e => (PaymentExportFormatTypeEnum)Enum.Parse(typeof(PaymentExportFormatTypeEnum), (string)e.Attribute("Type")) == type)
                .Select(e => new PaymentExportFormat
                {
                    mObjectId = (string)e.Attribute("oid"),
                    Name = (string)e.Attribute("Name"),
                    mExporterClass = (string)e.Attribute("ExporterClass")
                }).ToList();
    }
}
