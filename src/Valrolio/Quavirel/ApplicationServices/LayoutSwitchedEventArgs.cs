using System;

namespace Valrolio.Quavirel.ApplicationServices
{
    /// <summary>
    /// This class represents a parameter for any event which is thrown after a Layout is switched in AutoCAD MEP
    /// </summary>
    public sealed class LayoutSwitchedEventArgs : EventArgs
    {
        /// <summary>
        /// Warning: For internal use only
        /// </summary>
        /// <param name="firstline"></param>
        internal LayoutSwitchedEventArgs(string firstline)
        {
            // The parameter and field named firstline carry the layout name that NewLayout
            // returns.
            this.m_firstline = firstline;
        }

        /// <summary>
        /// This property returns the name of the newly set layout in the active document
        /// </summary>
        public string NewLayout
        {
            get
            {
                return this.m_firstline;
            }
        }

        private string m_firstline;
    }
}
