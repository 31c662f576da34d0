using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.ApplicationServices
{
    /// <summary>
    /// Class GcMgdCmdRun
    /// </summary>
    /// <exclude/>
    internal partial class GcMgdCmdRun : IDisposable
    {
        protected GcMgdCmdClass m_pOwnerCmdClass;
        protected string m_globalName;
        protected string m_localName;
        protected string m_groupName;
        protected System.Reflection.MethodInfo m_mi;
        protected bool m_bLisp;
        protected int m_flag;
        protected short m_funcode;

        protected Type m_contextMenuExtensionType;

        private unsafe GcEdUIContext* m_pCmImp;
        /// <summary>
        /// Shared by all instances. Only LISP handlers advance it, and past 32767 it wraps to a
        /// negative value.
        /// </summary>
        private static short msFunCode = 0;
        private System.Runtime.InteropServices.GCHandle m_gchHandle;
        private readonly System.Collections.ArrayList m_DocList = new System.Collections.ArrayList();
        private int LispWrapper()
        {
            // LispWrapper returns 1 only after Invoke has returned. KeepAlive keeps this handler
            // reachable while the user method runs.
            m_pOwnerCmdClass.Invoke(m_mi, true);
            GC.KeepAlive(this);
            return 1;
        }

        private void CmdWrapper()
        {
            m_pOwnerCmdClass.Invoke(m_mi, false);
            GC.KeepAlive(this);
        }
        // Public Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public unsafe GcMgdCmdRun(GcMgdCmdClass pOwnerCmdClass, string localName, string globalName, string groupName, System.Reflection.MethodInfo mi, int flag, Type contextMenuExtensionType)
        {
            m_pOwnerCmdClass = pOwnerCmdClass;
            m_localName = localName;
            m_globalName = globalName;
            m_groupName = groupName;
            m_mi = mi;
            m_flag = flag;

            // Bit 11 of flag (0x800) selects LISP. For example, flag 0x801 gives true and 0x7FF
            // gives false.
            m_bLisp = ((flag >> 11) & 1) != 0;
            // Non-LISP commands store the current code without consuming it. Creating a command,
            // then a LISP function, then another LISP function yields codes 0, 0, 1.
            m_funcode = msFunCode;

            if (m_bLisp)
                msFunCode++;

            m_contextMenuExtensionType = contextMenuExtensionType;

            m_pCmImp = null;

            // Only LISP handlers subscribe. As a result, their functions are defined again on
            // every document activation.
            if (m_bLisp)
            {
                Core.Application.DocumentManager.DocumentToBeDestroyed +=
                        new DocumentCollectionEventHandler(OnDocumentToBeDestroyed);
                Core.Application.DocumentManager.DocumentActivated += new DocumentCollectionEventHandler(OnDocumentActivated);
            }

            GC.KeepAlive(this);
        }
        private void UndefunAll()
        {
            UnDefunCmdFun();
            UnDefunLispFun();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool DefunWrapper()
        {
            // The command registration is tried first. The LISP registration runs only when it
            // returns false, so at most one of the two reports success per call.
            bool bdone = DefunCmdFun();
            if (!bdone)
                bdone = DefunLispFun();

            return bdone;
        }

        // OnDocumentToBeDestroyed is used to track documents to which we export lisp functions.
        public void OnDocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e)
        {
            // Null documents are ignored. Removing a document that is not in the list does
            // nothing.
            if (e.Document != null)
            {
                m_DocList.Remove(e.Document);
            }
            GC.KeepAlive(this);
        }

        public void OnDocumentActivated(object sender, DocumentCollectionEventArgs e)
        {
            // Runs on every activation, including activation of documents already handled.
            DefunLispFun();
        }

        // Protected methods
        /// <summary>
        /// This is the actual virtual method which derived classes should override to implement Cleanup behavior when dispose is called
        /// </summary>
        /// <param name="disposing"><c>true</c> if Dispose was called by a user. <c>false</c> if the finalizer is run.</param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing is undefined.
            if (disposing)
            {
                // Cleanup all references
                //
                // Before we dispose of the pCmImp objects, we invoke Undefun() on 'this'
                // (the GcMgdCmdRun object) to be sure we've unregistered all the Lisp functions
                // associated with this pCmImp object.
                //                
                UnDefunCmdFun();
                UnDefunLispFun();
                // A disposed LISP handler stops following the documents, so no later activation
                // defines its function again.
                if (m_bLisp)
                {
                    Core.Application.DocumentManager.DocumentToBeDestroyed -= new DocumentCollectionEventHandler(OnDocumentToBeDestroyed);
                    Core.Application.DocumentManager.DocumentActivated -= new DocumentCollectionEventHandler(OnDocumentActivated);
                }
            }
        }

        public void Dispose()
        {

            // Pass true in dispose method to clean managed resources too and say GC to skip finalize in future.
            Dispose(true);

            // Tell GC not to finalize this object
            GC.SuppressFinalize(this);
            // Keeps this object reachable until both undefine calls and SuppressFinalize have
            // finished.
            GC.KeepAlive(this);

        }

    }
}
