using System;

namespace Valrolio.Quavirel.ApplicationServices
{
    /// <summary>
    /// This class defines an argument which must be passed to any event handler that handles the event LayoutSwitching
    /// </summary>
    public sealed class LayoutSwitchingEventArgs : EventArgs
    {
        /// <summary>
        /// Warning: For internal use only
        /// </summary>
        /// <param name="newLayout"></param>
        /// <param name="oldLayout"></param>
        internal LayoutSwitchingEventArgs(string newLayout, string oldLayout)
        {
            // Both arguments are strings, so swapping them at a call site silently exchanges
            // NewLayout and OldLayout.
            this.m_NewLayout = newLayout;
            this.m_OldLayout = oldLayout;
        }

        /// <summary>
        /// The name of layout to which AutoCAD MEP is about to switch.
        /// </summary>
        public string NewLayout
        {
            get
            {
                // Fixed at construction. Handlers cannot redirect the switch through this
                // property.
                return this.m_NewLayout;
            }
        }

        /// <summary>
        /// The name of layout that was active when the event was invoked
        /// </summary>
        public string OldLayout
        {
            get
            {
                // The layout that was active when the event was raised.
                return this.m_OldLayout;
            }
        }

        private string m_NewLayout;
        private string m_OldLayout;
    }
}
