using System;
using Valrolio.Quavirel.Runtime;
namespace Valrolio.Quavirel.ApplicationServices
{
    /// <summary>
    /// This class defines the locking mechanism for a document. A document can be locked for a number of reasons:
    ///  to protect against program reentrancy such as during keystrokes, when waiting
    ///  for asynchronous network callbacks.
    /// </summary>
    public sealed partial class DocumentLock : IDisposable
    {
        /// <summary>
        /// Only code in this assembly can create a lock for a document.
        /// </summary>
        internal DocumentLock(Document documentToBeLocked)
        {
            m_pDoc = documentToBeLocked;
        }

        /// <summary>
        /// ReleaseLock runs only when disposing is true. A call with false does nothing here.
        /// </summary>
        void Dispose(bool disposing)
        { 
            if (disposing)
            {
                ReleaseLock();
            }
        }

        /// <summary>
        /// A function which will free the memory used for this object
        /// </summary>
        public void Dispose()
        {
            // Repeated Dispose calls each reach ReleaseLock again, since this class keeps no
            // disposed flag.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private Document m_pDoc;
    }
}
