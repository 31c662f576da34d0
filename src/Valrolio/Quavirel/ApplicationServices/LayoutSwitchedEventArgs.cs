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
        /// <param name="newLayout"></param>
        internal LayoutSwitchedEventArgs(string newLayout)
        {
            // Stored as given; NewLayout returns it.
            this.m_newLayout = newLayout;
        }

        /// <summary>
        /// This property returns the name of the newly set layout in the active document
        /// </summary>
        public string NewLayout
        {
            get
            {
                return this.m_newLayout;
            }
        }

        private string m_newLayout;
    }
}
