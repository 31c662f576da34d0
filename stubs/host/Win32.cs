// Stand-in for the native CAD program (the host): the Win32 and MFC types the program names.
// There is no window system here: the host has no main window, and a device context reports the
// host's screen resolution.
using System;
using System.Runtime.InteropServices;

internal struct HWND__ { }

internal struct HINSTANCE__ { }

/// <summary>A device context; it carries the resolution of the screen it was taken from.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct HDC__
{
    public int logPixelsX;
    public int logPixelsY;
}

/// <summary>An MFC window object over a window handle.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct CWnd
{
    public HWND__* m_hWnd;
}

/// <summary>A Win32 message.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct tagMSG
{
    public IntPtr hwnd;
    public uint message;
    public IntPtr wParam;
    public IntPtr lParam;
    public uint time;
    public int ptX;
    public int ptY;
}
