using System;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.GraphicsSystem
{
    /// <summary>
    /// This class defines an argument to be passed to the event handler of the View related events
    /// </summary>
    public sealed class ViewUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Allocates a new instance of this class.
        /// </summary>
        public ViewUpdateEventArgs()  
        {
            // The public constructor leaves View null and the flags at the enum's zero value.
            m_view = null;
        }
        
        /// <summary>
        /// Allocates a new instance of this class.
        /// </summary>
        /// <param name="view"></param>
        /// <param name="flags"></param>
        internal ViewUpdateEventArgs(View view, ViewUpdateFlags flags)
        {
            m_view = view;
            // View and flags are fixed at construction. Both properties are read-only.
            m_flags = flags;
        }

#region Properties

        /// <summary>
        /// This property returns the ViewUpdateFlags associated with the event
        /// </summary>
        public ViewUpdateFlags viewUpdateFlags
        {
            get {
                // There is no setter, so handlers see exactly the flags the raiser passed.
                return m_flags;
            }
        }

        /// <summary>
        /// This property returns the View associated with the event
        /// </summary>
        public View View
        {
            get {
                return m_view;
            }
        }
        #endregion

        private View m_view;
        private ViewUpdateFlags m_flags;
    }
}
