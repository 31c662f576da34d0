using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.ApplicationServices
{
    internal partial class GcMgdCmdRun
    {
        /// <summary>
        /// Registers a command with the host's command stack: its callback is CmdWrapper, kept
        /// alive through m_gchHandle, with the context menu made for its extension type. Returns
        /// false for a LISP function or when the host refuses the command.
        /// </summary>
        public unsafe bool DefunCmdFun()
        {
            if (m_bLisp)
                return false;

            if (!m_gchHandle.IsAllocated)
                m_gchHandle = GCHandle.Alloc(new GcRxFunctionPtr(CmdWrapper));
            if (m_pCmImp == null && m_contextMenuExtensionType != null)
                m_pCmImp = (GcEdUIContext*)Core.Application.CreateContextMenu(m_contextMenuExtensionType);

            return GcEdCommandStack.gcedRegCmds()->addCommand(m_groupName, m_globalName, m_localName, m_flag,
                (GcRxFunctionPtr)m_gchHandle.Target, m_pCmImp) == Gcad.ErrorStatus.eOk;
        }

        /// <summary>
        /// Defines the LISP function in the current document under its function code, registers
        /// LispWrapper for that code (kept alive through m_gchHandle) and records the document.
        /// Returns false for a command or when the host refuses the name.
        /// </summary>
        public bool DefunLispFun()
        {
            if (!m_bLisp)
                return false;

            if (Module1.gcedDefun(m_globalName, m_funcode) != Module1.RTNORM)
                return false;
            if (!m_gchHandle.IsAllocated)
                m_gchHandle = GCHandle.Alloc(new GcLispFunctionPtr(LispWrapper));
            Module1.gcedRegFunc((GcLispFunctionPtr)m_gchHandle.Target, m_funcode);

            Document document = Core.Application.DocumentManager.MdiActiveDocument;
            if (document != null && !m_DocList.Contains(document))
                m_DocList.Add(document);
            return true;
        }

        /// <summary>Removes the command from the host and lets its callback go.</summary>
        public unsafe void UnDefunCmdFun()
        {
            if (m_bLisp)
                return;

            GcEdCommandStack.gcedRegCmds()->removeCmd(m_groupName, m_globalName);
            if (m_gchHandle.IsAllocated)
                m_gchHandle.Free();
        }

        /// <summary>
        /// Undefines the LISP function in the current document and unregisters its code, so no
        /// document can call it any more.
        /// </summary>
        public void UnDefunLispFun()
        {
            if (!m_bLisp)
                return;

            Module1.gcedUndef(m_globalName, m_funcode);
            Module1.gcedRegFunc(null, m_funcode);
            m_DocList.Clear();
            if (m_gchHandle.IsAllocated)
                m_gchHandle.Free();
        }
    }

    internal partial class GcMgdCmdClass
    {
        /// <summary>Adds a command run; disposing the class undefines it.</summary>
        internal void Add(GcMgdCmdRun run)
        {
            m_CmdArray.Add(run);
        }

        /// <summary>
        /// Runs the plug-in's method on target (null for a static method). Whatever it throws is
        /// reported on the host's command line and goes no further, so the host keeps running.
        /// </summary>
        protected void InvokeWorkerWithException(MethodInfo mi, object target, bool bLispFunction)
        {
            try
            {
                mi.Invoke(target, null);
            }
            catch (Exception e)
            {
                Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Module1.gcutPrintf(string.Format("\n{0} {1}.{2} failed: {3}: {4}\n",
                    bLispFunction ? "LISP function" : "Command", mi.DeclaringType.FullName, mi.Name, cause.GetType().FullName, cause.Message));
            }
        }
    }
}
