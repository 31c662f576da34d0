using System.Runtime.InteropServices;

namespace Solvania.Renvevel.ApplicationServices
{
    /// <summary>
    /// The native document-manager reactor of the DocumentCollection: the host calls it on every
    /// document change, and it hands the change to the collection it holds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct DocumentCollectionReactor
    {
        public GcApDocManagerReactor m_base;
        public DocumentCollectionHandle m_collection;

        /// <summary>A new reactor for the collection, with one reference (the caller's).</summary>
        internal static DocumentCollectionReactor* Create(DocumentCollection collection)
        {
            var reactor = (DocumentCollectionReactor*)Module1.@new((ulong)sizeof(DocumentCollectionReactor));
            GcRxObject.Construct(&reactor->m_base.m_header, new Overrides());
            Module1.CreateDocumentCollectionHandle(&reactor->m_collection, collection);
            return reactor;
        }

        private sealed class Overrides : GcApDocManagerReactorVtbl
        {
            private static DocumentCollection Collection(void* self)
            {
                return Module1.GetDocumentCollection(&((DocumentCollectionReactor*)self)->m_collection);
            }

            public override void destroy(GcRxObject* self)
            {
                Module1.FreeDocumentCollectionHandle(&((DocumentCollectionReactor*)self)->m_collection);
            }

            public override void documentCreated(GcApDocManagerReactor* self, GcApDocument* document)
            {
                Collection(self).OnDocumentCreated(document);
            }

            public override void documentActivated(GcApDocManagerReactor* self, GcApDocument* document)
            {
                Collection(self).OnDocumentActivated(document);
            }

            public override void documentToBeDestroyed(GcApDocManagerReactor* self, GcApDocument* document)
            {
                Collection(self).OnDocumentToBeDestroyed(document);
            }
        }
    }

    /// <summary>
    /// The native reactor of one document: a document-manager reactor holding its Document.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct CDocumentReactor
    {
        public GcApDocManagerReactor m_base;
        public DocumentHandle m_document;
    }
}
