/*
 * Carries one line of text as FirstLine, fixed by an internal constructor and exposed read-only.
 */
using System;

namespace Solvania.Renvevel.ApplicationServices
{
    public sealed class LispWillStartEventArgs : EventArgs
    {
        private string m_firstline;

        internal LispWillStartEventArgs(string firstline)
        {
            m_firstline = firstline;
        }

        public string FirstLine => m_firstline;
    }
}
