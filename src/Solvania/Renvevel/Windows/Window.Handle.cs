using System;

namespace Solvania.Renvevel.Windows
{
    public partial class Window
    {
        /// <summary>The window handle of the native window object; zero when there is none.</summary>
        public unsafe IntPtr Handle
        {
            get
            {
                CWnd* wnd = GetWnd();
                return wnd == null ? IntPtr.Zero : new IntPtr(wnd->m_hWnd);
            }
        }
    }
}
