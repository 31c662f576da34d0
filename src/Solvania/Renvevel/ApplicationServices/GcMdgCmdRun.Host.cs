using System;

namespace Solvania.Renvevel.ApplicationServices
{
    internal partial class GcMdgCmdRun
    {
        public bool DefunCmdFun() => throw new NotImplementedException("see issue: Plug-ins: loading them, and their LISP functions and commands");

        public bool DefunLispFun() => throw new NotImplementedException("see issue: Plug-ins: loading them, and their LISP functions and commands");

        public void UnDefunCmdFun() => throw new NotImplementedException("see issue: Plug-ins: loading them, and their LISP functions and commands");

        public void UnDefunLispFun() => throw new NotImplementedException("see issue: Plug-ins: loading them, and their LISP functions and commands");
    }

    internal partial class GcMgdCmdClass
    {
        /// <summary>Adds a command run; disposing the class undefines it.</summary>
        internal void Add(GcMdgCmdRun run)
        {
            m_CmdArray.Add(run);
        }

        protected void InvokeWorkerWithException(System.Reflection.MethodInfo mi, object target, bool bLispFunction) => throw new NotImplementedException("see issue: Plug-ins: loading them, and their LISP functions and commands");
    }
}
