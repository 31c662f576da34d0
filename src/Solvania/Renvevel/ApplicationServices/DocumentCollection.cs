using System.Collections.Generic;

namespace Solvania.Renvevel.ApplicationServices
{
    /// <summary>
    /// The open documents. The collection registers its native reactor with the host's document
    /// manager; the host reports documents being created, activated and destroyed through it. The
    /// collection keeps one Document per native document and raises its events.
    /// </summary>
    public sealed partial class DocumentCollection
    {
        private readonly Dictionary<System.IntPtr, Document> m_documents = new Dictionary<System.IntPtr, Document>();
        private Document m_active;
        private DocCollectionReactorPtr m_reactor;

        public unsafe DocumentCollection()
        {
            DocumentCollectionReactor* reactor = DocumentCollectionReactor.Create(this);
            fixed (DocCollectionReactorPtr* slot = &m_reactor)
            {
                Module1.InitDocCollectionReactorPtr(slot, reactor, default(GcRxObjMod));
            }
            GcApDocManager.gcDocManagerPtr()->addReactor(&reactor->m_base);
        }

        /// <summary>Raised after a document became the active one.</summary>
        public event DocumentCollectionEventHandler DocumentActivated;

        /// <summary>Raised before a document is closed; the Document is still valid.</summary>
        public event DocumentCollectionEventHandler DocumentToBeDestroyed;

        /// <summary>The active document, or null when none is open.</summary>
        public Document MdiActiveDocument => m_active;

        /// <summary>The Document of a native document, or null when no such document is open.</summary>
        internal unsafe Document LookupDocument(GcApDocument* pDoc)
        {
            m_documents.TryGetValue(new System.IntPtr(pDoc), out Document document);
            return document;
        }

        internal unsafe void OnDocumentCreated(GcApDocument* pDoc)
        {
            m_documents[new System.IntPtr(pDoc)] = new Document(pDoc);
        }

        internal unsafe void OnDocumentActivated(GcApDocument* pDoc)
        {
            m_active = LookupDocument(pDoc);
            DocumentActivated?.Invoke(this, new DocumentCollectionEventArgs(m_active));
        }

        internal unsafe void OnDocumentToBeDestroyed(GcApDocument* pDoc)
        {
            Document document = LookupDocument(pDoc);
            DocumentToBeDestroyed?.Invoke(this, new DocumentCollectionEventArgs(document));
            m_documents.Remove(new System.IntPtr(pDoc));
            if (m_active == document)
            {
                m_active = null;
            }
        }

        /// <summary>The result of work run in the application context.</summary>
        public sealed class ExecutionResult
        {
        }
    }
}
