/*
 * Carries one command name to command event handlers. The public constructor leaves
 * GlobalCommandName null, while the internal one sets it.
 */
using System;

namespace Solvania.Renvevel.ApplicationServices
{
    public sealed class CommandEventArgs : EventArgs
    {
        private string m_globalcommandname;

        public CommandEventArgs()
        {
        }

        internal CommandEventArgs(string globalcommandname)
        {
            m_globalcommandname = globalcommandname;
        }
        
        public string GlobalCommandName => m_globalcommandname;
    }
}
