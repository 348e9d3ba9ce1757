using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Stubs;

namespace BaseWrapper
{
    /// <summary>
    /// A business object that the server stores under an object id in one of its tables.
    /// </summary>
    public abstract class VBusinessObject : VObject
    {
        protected string mObjectId = "";

        public string GetObjectID() => mObjectId;

        public bool IsNew() => mObjectId.Length == 0;

        protected abstract string GetTableName();

        /// <summary>
        /// Removes the object from the server's table; a new object is not stored yet.
        /// </summary>
        public virtual void Delete()
        {
            if (!IsNew())
            {
                AppServer.Delete(GetTableName(), mObjectId);
            }
        }

        /// <summary>
        /// The protocol of the object: who changed it when, and how.
        /// </summary>
        public IEnumerable<XElement> GetProtocol() => AppServer.Protocol(GetTableName(), mObjectId);

        /// <summary>
        /// The newest protocol entry of the object, or null.
        /// </summary>
        public XElement GetLastChange() => GetProtocol().LastOrDefault();
    }
}
