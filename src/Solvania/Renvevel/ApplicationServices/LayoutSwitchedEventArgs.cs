using System;

namespace Solvania.Renvevel.ApplicationServices
{
    public sealed class LayoutSwitchedEventArgs : EventArgs
    {
        private string m_firstline;

        /// <summary>
        /// Whatever is passed here is what NewLayout returns.
        /// </summary>
        internal LayoutSwitchedEventArgs(string firstline)
        {
            m_firstline = firstline;
        }

        public string NewLayout => m_firstline;
    }
}
