// Stand-in for the native CAD program (the host): the application-level services the program
// calls (its main window, the long-transaction manager, the event switches of its application
// reactor) and the Win32 calls a window wrapper makes. There is no window system here: the host
// has no main window, and the screen reports the resolution set in HostScreen.
using System;
using System.Runtime.InteropServices;

/// <summary>The host's core services for the managed layer.</summary>
internal static unsafe class GcCoreMgd
{
    // The switches of the host's application reactor, one bit per event.
    public const int EVENT_ACAPP_BEGIN_DOUBLE_CLICK = 0x1;
    public const int EVENT_ACAPP_SYSVAR_CHANGED = 0x2;
    public const int EVENT_ACAPP_SYSVAR_CHANGING = 0x4;
    public const int EVENT_ACAPP_QUIT_WILL_START = 0x8;
    public const int EVENT_ACAPP_QUIT_ABORTED = 0x10;
    public const int EVENT_ACAPP_BEGIN_QUIT = 0x20;
    public const int EVENT_ACAPP_BEGIN_CLOSE_ALL = 0x40;

    // The switches of the host's drawing-extraction reactor.
    public const int Extractor_BeginExtraction = 0x100;
    public const int Extractor_EndExtraction = 0x200;

    private static GcApLongTransactionManager* s_longTransactionManager;

    /// <summary>The host's long-transaction manager; one for the session.</summary>
    public static IntPtr gcapLongTransactionManagerPtr()
    {
        if (s_longTransactionManager == null)
        {
            s_longTransactionManager = (GcApLongTransactionManager*)Module1.@new((ulong)sizeof(GcApLongTransactionManager));
        }
        return (IntPtr)s_longTransactionManager;
    }
}

namespace GcCore.Interop
{
    internal static class GcEdOsInterop
    {
        /// <summary>The host's main window: there is none.</summary>
        public static IntPtr gdsw_gcadMainWnd() => IntPtr.Zero;
    }
}

namespace WindowsAPI
{
    internal static unsafe class NativeMethods
    {
        [DllImport("gcad")] public static extern int IsWindowEnabled(void* hWnd);
        [DllImport("gcad")] public static extern IntPtr GetLastActivePopup(void* hWnd);
        [DllImport("gcad")] public static extern void uiDisplayEnsureVisible(void* hWnd, int x, int y);
    }
}

internal partial class Module1
{
    /// <summary>The MFC window object of a window handle; one per handle for the session.</summary>
    internal static unsafe CWnd* GetWindowFromHandle(HWND__* hWnd)
    {
        if (hWnd == null)
        {
            return null;
        }
        lock (s_windows)
        {
            if (!s_windows.TryGetValue((IntPtr)hWnd, out IntPtr wnd))
            {
                var created = (CWnd*)@new((ulong)sizeof(CWnd));
                created->m_hWnd = hWnd;
                wnd = (IntPtr)created;
                s_windows.Add((IntPtr)hWnd, wnd);
            }
            return (CWnd*)wnd;
        }
    }

    private static readonly System.Collections.Generic.Dictionary<IntPtr, IntPtr> s_windows =
        new System.Collections.Generic.Dictionary<IntPtr, IntPtr>();
}

/// <summary>The host's screen: its resolution in dots per inch on each axis.</summary>
internal static class HostScreen
{
    public static int DpiX = 96;
    public static int DpiY = 96;
}

namespace Solvania.Renvevel.Windows
{
    /// <summary>The Win32 calls of a window wrapper.</summary>
    public partial class Window
    {
        private const int LOGPIXELSX = 88;
        private const int LOGPIXELSY = 90;

        /// <summary>A device context for a window (the screen for a null window).</summary>
        private static unsafe HDC__* GetWindowDC(HWND__* hWnd)
        {
            var dc = (HDC__*)Module1.@new((ulong)sizeof(HDC__));
            dc->logPixelsX = HostScreen.DpiX;
            dc->logPixelsY = HostScreen.DpiY;
            return dc;
        }

        private static unsafe int GetDeviceCaps(HDC__* dc, int index)
        {
            switch (index)
            {
                case LOGPIXELSX:
                    return dc->logPixelsX;
                case LOGPIXELSY:
                    return dc->logPixelsY;
                default:
                    return 0;
            }
        }

        private static unsafe int ReleaseDC(HWND__* hWnd, HDC__* dc)
        {
            Module1.delete(dc, (ulong)sizeof(HDC__));
            return 1;
        }

        [DllImport("gcad")] private static extern unsafe CWnd* SetFocus(CWnd* wnd);
        [DllImport("gcad")] private static extern unsafe HWND__* GetFocus();
        [DllImport("gcad")] private static extern unsafe CWnd* CWndFromHandle(HWND__* hWnd);
        [DllImport("gcad")] private static extern unsafe int SetWindowPos(CWnd* wnd, CWnd* insertAfter, int x, int y, int cx, int cy, uint flags);
        [DllImport("gcad")] private static extern unsafe int ShowWindow(CWnd* wnd, int cmdShow);
    }
}
