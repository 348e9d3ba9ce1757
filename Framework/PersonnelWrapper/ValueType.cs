using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using SelreRen.Bo;

namespace PersonnelWrapper
{
    /// <summary>
    /// A payroll value type ("Wertart"): an integer key and a description, versioned by date.
    /// </summary>
    public class ValueType : TPBusinessObject<ValueTypeRoot, ValueTypeTP>
    {
        private const string TABLE = "ValueType";

        protected override string GetTableName() => TABLE;

        public static ValueType GetObjectFromObjectId(string oid, VDate effective, VDate valid) => GetObject<ValueType>(TABLE, oid, effective, valid);

        /// <summary>
        /// The value types valid at the date whose key starts with the given text.
        /// </summary>
        public static List<ValueType> GetValueTypes(string keyStart, VDate valid) =>
            GetActive<ValueType>(TABLE, valid).Where(v => v.GetRoot().GetVTypeKey().ToString().StartsWith(keyStart)).OrderBy(v => v.GetRoot().GetVTypeKey()).ToList();
    }
}
