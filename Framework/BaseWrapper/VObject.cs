using System;

namespace BaseWrapper
{
    /// <summary>
    /// Base of the framework's value and business objects: one Dispose pattern for all of them.
    /// </summary>
    public class VObject : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
