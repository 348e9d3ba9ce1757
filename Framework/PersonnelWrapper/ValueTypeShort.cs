using BaseWrapper;

namespace PersonnelWrapper
{
    /// <summary>
    /// The key data of a value type: object id, root and history.
    /// </summary>
    public class ValueTypeShort : VObject
    {
        private readonly string mObjectId;
        private readonly ValueTypeRoot mRoot = new ValueTypeRoot();
        private readonly ValueTypeTP mHistory = new ValueTypeTP();

        public ValueTypeShort(ValueType valueType)
        {
            mObjectId = valueType.GetObjectID();
            mRoot.Assign(valueType.GetRoot());
            mHistory.Assign(valueType.GetHistory());
        }

        public string GetObjectID() => mObjectId;

        public ValueTypeRoot GetRoot() => mRoot;

        public ValueTypeTP GetHistory() => mHistory;
    }
}
