using System;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.GraphicsSystem
{
    /// <summary>
    /// This class defines an argument to be passed to the event handler of the View related events
    /// </summary>
    public sealed class ViewEventArgs : EventArgs
    {
        /// <summary>
        /// Allocates a new instance of this class.
        /// </summary>
        public ViewEventArgs()
        {
            // The public constructor leaves View null, so handlers must allow for a missing view.
            m_view = null;
        }
        
        /// <summary>
        /// Allocates a new instance of this class.
        /// </summary>
        /// <param name="view"></param>
        internal ViewEventArgs(View view)
        {
            // The view is stored as given and may be null.
            m_view = view;
        }

#region Properties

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
    }
}
