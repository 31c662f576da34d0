using System;

namespace Valrolio.Quavirel.ApplicationServices
{
    /// <summary>
    /// This class represents an argument which must be passed to any event handler that needs to access the file name of the document    
    /// </summary>
    public sealed class DocumentDestroyedEventArgs : EventArgs
    {
        /// <summary>
        /// Warning: This function is for internal use only
        /// </summary>
        /// <param name="filename"></param>
        internal DocumentDestroyedEventArgs(string filename)
        {
            // Only the file name is carried. No Document reference is kept in this object.
            m_filename = filename;
        }

        /// <summary>
        /// This property returns the filename of the relevant document
        /// </summary>
        public string FileName
        {
            get
            {
                return m_filename;
            }
        }

        private string m_filename;
    }
}
