/*
 * Disposing an EditorUserInteraction runs End through DisposeConcrete, and only on the explicit
 * Dispose path where disposing is true; the object holds a native window pointer, a show flag and
 * an Editor.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

using Rtm = Valrolio.Quavirel.Runtime;
using Gem = Valrolio.Quavirel.GraphicsInterface;

namespace Valrolio.Quavirel.EditorInput
{
    public sealed partial class EditorUserInteraction : IDisposable
    {
        private void DisposeConcrete()
        {
            End();
        }

        private unsafe HWND__* m_pWnd = null;
        /// <summary>
        /// Starts true.
        /// </summary>
        private Boolean m_bShow = true;
        private Editor m_editor;

        protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            if (disposing)
            {
                DisposeConcrete();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
