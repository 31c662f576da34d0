using System.Collections.Generic;

namespace Solvania.Renvevel.ApplicationServices
{
    /// <summary>
    /// The open documents. The host reports documents being created, activated and destroyed to
    /// this collection's native reactor; the collection keeps one Document per native document and
    /// raises its events.
    /// </summary>
    public sealed partial class DocumentCollection
    {
        private readonly Dictionary<System.IntPtr, Document> m_documents = new Dictionary<System.IntPtr, Document>();
        private Document m_active;

        public DocumentCollection()
        {
        }

        public event DocumentCollectionEventHandler DocumentActivated;

        public event DocumentCollectionEventHandler DocumentToBeDestroyed;

        /// <summary>The active document, or null when none is open.</summary>
        public Document MdiActiveDocument => m_active;

        /// <summary>The Document of a native document, or null when the host has no such document.</summary>
        internal unsafe Document LookupDocument(GcApDocument* pDoc)
        {
            m_documents.TryGetValue(new System.IntPtr(pDoc), out Document document);
            return document;
        }

        /// <summary>The result of work run in the application context.</summary>
        public sealed class ExecutionResult
        {
        }
    }
}
