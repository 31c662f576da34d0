using System;
using Valrolio.Quavirel.Runtime;
using Valrolio.Quavirel.DatabaseServices;

namespace Valrolio.Quavirel.ApplicationServices
{
    /// <summary>
    /// This class defines the argument to be passed to any event handler that wishes to handle the event UnknownCommand
    /// </summary>
    public sealed class UnknownCommandEventArgs : EventArgs
    {
        /// <summary>
        /// Warning: This function is for internal use only
        /// </summary>
        /// <param name="globalcommandname"></param>
        internal UnknownCommandEventArgs(string globalcommandname)
        {
            // The name is stored exactly as passed and may be null or empty.
            m_globalcommandname = globalcommandname;
        }

        /// <summary>
        /// This property represents the name of the global command as it appears in the registry.  
        /// </summary>
        public string GlobalCommandName
        {
            get
            {
                // There is no setter, so the name handlers see is the one the raiser supplied.
                return m_globalcommandname;
            }
        }

        private string m_globalcommandname;
    }
}
