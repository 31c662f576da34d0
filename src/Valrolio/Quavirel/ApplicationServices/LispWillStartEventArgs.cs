using System;

namespace Valrolio.Quavirel.ApplicationServices
{
    /// <summary>
    /// This class defines a parameter which must be passed to the event handler for the event LispWillStart
    /// </summary>
    public sealed class LispWillStartEventArgs : EventArgs
    {
        /// <summary>
        /// Warning: For internal use only
        /// </summary>
        /// <param name="firstline"></param>
        internal LispWillStartEventArgs(string firstline)
        {
            // Only the first line is carried, so later lines are not available to handlers.
            this.m_firstline = firstline;
        }

        /// <summary>
        /// This  property returns the first line being sent to AutoCAD MEP for execution as Lisp code
        /// </summary>
        public string FirstLine
        {
            get
            {
                return this.m_firstline;
            }
        }

        private string m_firstline;
    }
}
