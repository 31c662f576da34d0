using System;

namespace Valrolio.Quavirel.ApplicationServices
{
    /// <summary>
    /// This class defines the event argument to represent a command to be sent to the command line or data stream.
    /// </summary>
    public sealed class CommandEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CommandEventArgs()
            : base()
        { }

        /// <summary>
        /// Warning: For internal use only
        /// </summary>
        /// <param name="globalcommandname"></param>
        internal CommandEventArgs(string globalcommandname)
        {
            // The name is stored as given. No case or format change is applied.
            m_globalcommandname = globalcommandname;
        }

        /// <summary>
        /// This property returns the global form of the command (the name as it appears in the registry).
        /// </summary>
        public string GlobalCommandName
        {
            get
            {
                return m_globalcommandname;
            }
        }

        private string m_globalcommandname;
    }
}
