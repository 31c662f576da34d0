using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.EditorInput
{   
    /// <summary>
    /// A call to User Interaction Mode which itself is "owned" by the Editor.
    /// This is constructed and setup by the Editor, and is used for custom
    /// user interaction with the point and display behavior of the Editor. 
    /// </summary>
    public sealed partial class EditorUserInteraction : System.IDisposable
    {
        /// <summary>
        /// Ends this UserInteraction mode.
        /// </summary>
        public void End()
        {
            // this is never null inside an instance method, so End always disposes.
            if (this != null)
            {
                ((IDisposable)this).Dispose();
            }
            System.GC.KeepAlive(this);
        }

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                 DisposeInternal();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Native interaction object; set by the internal constructor and cleared by DisposeInternal.
        /// </summary>
        private unsafe GcMgUserInteraction* m_pMgUI = null;
    }
}
