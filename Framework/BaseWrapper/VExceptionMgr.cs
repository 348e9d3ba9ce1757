using System.Linq;
using Stubs;

namespace BaseWrapper
{
    /// <summary>
    /// Throws application errors with their text from the server's message table.
    /// </summary>
    public static class VExceptionMgr
    {
        public static void ThrowException(string category, int id)
        {
            string text = AppServer.Table("messages").Elements()
                .Where(m => (string)m.Attribute("category") == category && (int)m.Attribute("id") == id)
                .Select(m => (string)m.Attribute("text")).FirstOrDefault();
            throw new VException(category, id, text ?? category + " " + id);
        }
    }
}
