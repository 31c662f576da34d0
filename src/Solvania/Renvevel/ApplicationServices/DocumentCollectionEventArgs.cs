namespace Solvania.Renvevel.ApplicationServices
{
    /// <summary>
    /// DocumentCollection Events
    /// </summary>
    public sealed class DocumentCollectionEventArgs : System.EventArgs
    {
        internal DocumentCollectionEventArgs( Document doc )
        {
            m_document = doc;
        }
        public Document Document
        {
            get
            {
                return m_document;
            }
        }
        private Document m_document;
    };

    /// <summary>
    /// DocumentActivationChanged event
    /// </summary>
    public sealed class DocumentActivationChangedEventArgs : System.EventArgs
    {
        internal DocumentActivationChangedEventArgs( bool newvalue )
        {
            m_newvalue = newvalue;
        }
        public bool NewValue
        {
            get
            {
                return m_newvalue;
            }
        }
        private bool m_newvalue;
    };

    /// <summary>
    /// DocumentDestroyed event
    /// </summary>
    public sealed class DocumentDestroyedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Carries only the file name, since no Document is passed for a destroyed document.
        /// </summary>
        internal DocumentDestroyedEventArgs( string filename )
        {
            m_filename = filename;
        }
        public string FileName
        {
            get
            {
                return m_filename;
            }
        }
        private string m_filename;
    };

    public sealed partial class DocumentLock : System.IDisposable
    {
        /// <summary>
        /// The lock is released by Dispose through removeLock, so callers should hold a
        /// DocumentLock in a using block.
        /// </summary>
        internal DocumentLock( Document documentToBeLocked )
        {
            m_pDoc = documentToBeLocked;
        }

        /// <summary>
        /// Dispose event
        /// </summary>        
        protected void Dispose( bool disposing )
        {
            if ( disposing )
            {
                removeLock();
            }
        }

        public void Dispose()
        {
            Dispose( true );
            // Finalization is suppressed after the lock is released. KeepAlive keeps this object
            // reachable until the release has finished.
            System.GC.SuppressFinalize( this );
            System.GC.KeepAlive( this );
        }

        private Document m_pDoc;
    };

    /// <summary>
    /// Defines the event arguments for the DocumentLockModeChangeVetoedEvent.
    /// The DocumentManager raises the DocumentLockModeChangeVetoedEvent when it faces a veto
    /// to a command being run in locked mode by the user.
    /// </summary>
    /// <remarks>
    /// These arguments contain the following properties: GlobalCommandName (ReadOnly), Document (ReadOnly)
    /// </remarks>
    public sealed class DocumentLockModeChangeVetoedEventArgs : System.EventArgs
    {
        /// <summary>
        /// globalcommandname is the global command name that was vetoed from running in locked
        /// mode.
        /// </summary>
        internal DocumentLockModeChangeVetoedEventArgs( string globalcommandname, Document document )
        {
            m_globalcommandname = globalcommandname;
            m_document = document;
        }

        /// <summary>
        /// Returns the global name of the command which is vetoed being run in locked mode
        /// </summary>
        public string GlobalCommandName
        {
            get
            {
                return m_globalcommandname;
            }
        }
        private string m_globalcommandname;
        /// <summary>
        /// Returns the document affected by the Veto
        /// </summary>
        public Document Document
        {
            get
            {
                return m_document;
            }
        }
        private Document m_document;
    };
}
