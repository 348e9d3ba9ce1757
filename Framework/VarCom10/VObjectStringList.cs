using System.Collections.Generic;
using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    /// The display strings of business objects, in combo order, with the object behind each.
    /// </summary>
    public class VObjectStringList<T> : VStringList where T : VBusinessObject
    {
        private readonly List<T> mObjects = new List<T>();

        protected void Add(T item, string text)
        {
            mObjects.Add(item);
            Add(text);
        }

        public T GetObject(ref int index) => index >= 0 && index < mObjects.Count ? mObjects[index] : null;

        /// <summary>
        /// The index of the object with the object id, or -1.
        /// </summary>
        public int GetIndexByObjectId(string objectId) => mObjects.FindIndex(item => item != null && item.GetObjectID() == objectId);
    }
}
