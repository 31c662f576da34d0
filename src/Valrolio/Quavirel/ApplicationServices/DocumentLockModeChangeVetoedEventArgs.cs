using System;

namespace Valrolio.Quavirel.ApplicationServices
{
    /// <summary>
    /// This class represents a parameter for the event DocumentLockModeChangeVetoed
    /// </summary>
    public sealed class DocumentLockModeChangeVetoedEventArgs : EventArgs
    {
        /// <summary>
        /// Warning: This function is for internal use only
        /// </summary>
        /// <param name="globalcommandname"></param>
        /// <param name="document"></param>
        internal DocumentLockModeChangeVetoedEventArgs(string globalcommandname, Document document) :
            base()
        {
            // Both values are fixed at construction. GlobalCommandName is the command that was
            // refused.
            m_globalcommandname = globalcommandname;
            m_document = document;
        }

        /// <summary>
        /// This property returns a global command name which is vetoed from execution 
        /// because current document has object locks
        /// </summary>
        public string GlobalCommandName
        {
            get
            {
                return m_globalcommandname;
            }
        }

        /// <summary>
        /// This property returns the Document that has object locks
        /// </summary>
        public Document Document
        {
            get
            {
                return m_document;
            }
        }

        private string m_globalcommandname;
        /// <summary>
        /// The document is kept as passed and may be null.
        /// </summary>
        private Document m_document;
    }
}
