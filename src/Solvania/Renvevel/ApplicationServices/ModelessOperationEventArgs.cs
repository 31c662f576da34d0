/*
 * Carries one context string, fixed by an internal constructor so that only this assembly can
 * create it.
 */
using System;

namespace Solvania.Renvevel.ApplicationServices
{
    public sealed class ModelessOperationEventArgs : EventArgs
    {
        private string m_context;

        internal ModelessOperationEventArgs(string context)
        {
            m_context = context;
        }

        public string Context => m_context;
    }
}
