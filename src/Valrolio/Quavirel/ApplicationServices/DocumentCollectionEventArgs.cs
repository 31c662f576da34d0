using System;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.ApplicationServices
{
    /// <summary>
    /// This class defines an event argument for any event that takes a DocumentCollection object has the parameter
    /// </summary>
    public sealed class DocumentCollectionEventArgs : EventArgs
    {
        /// <summary>
        /// Warning: For internal use only
        /// </summary>
        /// <param name="doc"></param>
        internal DocumentCollectionEventArgs(Document doc)
        {
            // The document is stored as given, so Document returns null if null was passed.
            m_document = doc;
        }

        /// <summary>
        /// A property which returns the document associated with the event
        /// </summary>
        public Document Document
        {
            // There is no setter, so handlers cannot swap the document.
            get
            {
                return m_document;
            }
        }

        private Document m_document;
    }
}
