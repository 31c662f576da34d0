/*
 * Holds the name of the layout that was switched to, set once by an internal constructor and
 * read-only afterwards.
 */
using System;

namespace Solvania.Renvevel.ApplicationServices
{
    public sealed class LayoutSwitchedEventArgs : EventArgs
    {
        private string m_newLayout;

        internal LayoutSwitchedEventArgs(string newLayout)
        {
            m_newLayout = newLayout;
        }

        public string NewLayout => m_newLayout;
    }
}
