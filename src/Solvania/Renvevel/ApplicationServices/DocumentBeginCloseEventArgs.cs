/*
 * Lets a handler veto the closing of a document. Veto sets a flag that nothing here clears again,
 * and IsVetoed exposes that flag only inside this assembly.
 */
using System;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.ApplicationServices
{
    public sealed class DocumentBeginCloseEventArgs : EventArgs
    {
        private bool m_veto;
        
        internal bool IsVetoed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_veto;
        }

        public DocumentBeginCloseEventArgs()
        {
            m_veto = false;
        }

        public void Veto()
        {
            m_veto = true;
        }
    }
}
