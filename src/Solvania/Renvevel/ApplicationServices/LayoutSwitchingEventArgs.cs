/*
 * Holds both the new and the old layout names for a switch. The constructor takes the new name
 * first and the old name second.
 */
using System;

namespace Solvania.Renvevel.ApplicationServices
{
    public sealed class LayoutSwitchingEventArgs : EventArgs
    {
        private string m_NewLayout;
        private string m_OldLayout;

        internal LayoutSwitchingEventArgs(string newLayout, string oldLayout)
        {
            m_NewLayout = newLayout;
            m_OldLayout = oldLayout;
        }

        public string NewLayout => m_NewLayout;

        public string OldLayout => m_OldLayout;
    }
}
