using System;

namespace Valrolio.Quavirel.ApplicationServices
{
    /// <summary>
    /// This class defines a parameter which must be passed to all events related to any change in document activation status    
    /// </summary>
    public sealed class DocumentActivationChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Warning: For internal use only
        /// </summary>
        /// <param name="newvalue"></param>
        internal DocumentActivationChangedEventArgs(bool newvalue)
        {
            // The value is fixed at construction. Handlers can read it but not change it.
            m_newvalue = newvalue;
        }

        /// <summary>
        /// This property returns the new value for document activation status
        /// </summary>
        public bool NewValue
        { 
            get 
            {
                return m_newvalue;
            } 
        }

        private bool m_newvalue;
    }
}
