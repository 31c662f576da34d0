using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;
using System;

namespace Solvania.Renvevel.ApplicationServices
{
    /// <summary>
    /// Class GcMgdCmdClass
    /// </summary>
    /// <exclude/>
    internal partial class GcMgdCmdClass : System.IDisposable
    {
        /// <summary>
        /// Every element is cast to GcMgdCmdRun during cleanup, redefinition and undefinition. Any
        /// other element type throws InvalidCastException there.
        /// </summary>
        protected readonly System.Collections.ArrayList m_CmdArray = new System.Collections.ArrayList();

        public GcMgdCmdClass()
        {
            m_CmdArray.Clear();
        }
        // Empty the m_CmdArray.  Each element of 'm_CmdArray' is Dispose()'d.
        // Note that each Dispose() call invokes Undefun() - so we unregister all
        // associated Lisp functions.
        //
        private void CleanupArray()
        {
            // Disposing an element must not add to or remove from m_CmdArray, or the ArrayList
            // enumerator throws. An empty array does nothing.
            IEnumerator enumerator = m_CmdArray.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    ((GcMgdCmdRun)enumerator.Current).Dispose();
                } while (enumerator.MoveNext());
            }

            // Clear runs only after every element was disposed. If one Dispose throws, the
            // remaining entries stay in the array undisposed.
            m_CmdArray.Clear();
        } // CleanupArray()

        // Does the actual 'work' of executing the user's code. Invoke() is
        // invoked to handle 'CommandMethod' commands and 'DefunWrapper' methods
        // to handle 'LISP' method commands.
        //
        public virtual void Invoke(System.Reflection.MethodInfo mi, [MarshalAs(UnmanagedType.U1)] bool bLispFunction)
        {
            // The base class passes no instance object. GcMgdPerDocCmdClass overrides this to
            // supply one per document.
            InvokeWorkerWithException(mi, null, bLispFunction);
        }

        // For every object in the m_CmdArray, we invoke 'DefunLispFun()'.
        // DefunLispFun defines all lisp functions associated with the object.
        // 
        public void ReDefunLisp()
        {
            // Same loop shape as CleanupArray, but entries stay in the array.
            IEnumerator enumerator = m_CmdArray.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    ((GcMgdCmdRun)enumerator.Current).DefunLispFun();
                } while (enumerator.MoveNext());
            }
        } // ReDefunLisp()

        // For every object in the m_CmdArray, we invoke 'UnDefunLispFun()'.
        // UnDefunLispFun undefines all lisp functions associated with the object.
        // 
        public void UnDefunLisp()
        {
            IEnumerator enumerator = m_CmdArray.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    ((GcMgdCmdRun)enumerator.Current).UnDefunLispFun();
                } while (enumerator.MoveNext());
            }
        } // UnDefunLisp()

        #region IDisposable Members

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // With disposing false the array is left untouched.
                CleanupArray();
            }
        }

        public void Dispose()
        {

            // Pass true in dispose method to clean managed resources too and say GC to skip finalize in future.
            Dispose(true);

            // Tell GC not to finalize this object
            GC.SuppressFinalize(this);
        }

        #endregion

    } // class GcMgdCmdClass

} // namespace Solvania.Renvevel.ApplicationServices
