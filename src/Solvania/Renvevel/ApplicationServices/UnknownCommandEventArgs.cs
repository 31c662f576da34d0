/*
 * Carries a command name. Unlike CommandEventArgs it has no public constructor, so only this
 * assembly creates it.
 */
using System;

namespace Solvania.Renvevel.ApplicationServices
{
    public sealed class UnknownCommandEventArgs : EventArgs
    {
        private string m_globalcommandname;

        internal UnknownCommandEventArgs(string globalcommandname)
        {
            m_globalcommandname = globalcommandname;
        }

        public string GlobalCommandName => m_globalcommandname;
    }
}
