/*
 * Wraps a native window pointer and drives it through Win32 calls. GetWnd resolves the pointer
 * through the overridable GetWndPtr, and Focus, UnmanagedWindow and every setter act on that
 * result. The position and size setters call SetWindowPos with the other half of the rectangle
 * zeroed. The device-independent variants scale their values first, using
 * GetDeviceIndependentScale. Visibility and state changes go through ShowWindow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Solvania.Renvevel;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows;

//
// 摘要:
//     所有窗体的基本共用类。
public partial class Window : DisposableWrapper, IWin32Window
{
    //
    // 摘要:
    //     本地窗体展示状态。
    public enum State
    {
        //
        // 摘要:
        //     窗体正常显示。
        Normal,
        //
        // 摘要:
        //     窗体已最小化。
        Minimized,
        //
        // 摘要:
        //     窗体已最大化。
        Maximized
    }

    /// <summary>
    /// Divides the two device capability values read for X and Y by 96.0, so a device reporting 144
    /// gives a scale of 1.5. If no device context is obtained, the default of 1.0 on both axes is
    /// returned.
    /// </summary>
    public static unsafe System.Windows.Vector GetDeviceIndependentScale(IntPtr hWnd)
    {
        HDC__* hdc = (HDC__*)0;
        HWND__* windowHandle = (HWND__*)hWnd.ToPointer();
        hdc = GetWindowDC(windowHandle);
        System.Windows.Vector result = new System.Windows.Vector(1.0, 1.0);
        if (hdc != null)
        {
            result.X = (double)GetDeviceCaps(hdc, 88) / 96.0;
            result.Y = (double)GetDeviceCaps(hdc, 90) / 96.0;
            // The DC is released only when one was obtained, and only after both values have been
            // read.
            ReleaseDC(windowHandle, hdc);
        }

        return result;
    }

    /// <summary>
    /// Subclasses can change which native window is used by overriding this method or GetWndPtr,
    /// which by default returns the wrapped UnmanagedObject.
    /// </summary>
    internal virtual unsafe CWnd* GetWnd()
    {
        return (CWnd*)GetWndPtr().ToPointer();
    }

    protected Window(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
                : base(ptr, autoDelete)

    {
    }
    protected override void DeleteUnmanagedObject()
    {
        Close();
    }
    //
    // 摘要:
    //     获取指向窗体的指针。
    //
    // 返回结果:
    //     窗体的指针。
    protected virtual IntPtr GetWndPtr()
    {
        return UnmanagedObject;
    }

    //
    // 摘要:
    //     返回与指定窗口句柄对应的Window对象。
    //
    // 参数:
    //   handle:
    //     与待查找的Window对象对应的句柄。
    //
    // 返回结果:
    //     与给定句柄对应的Window对象。
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public unsafe static Window FromHandle(IntPtr handle)
    {
        // Each call creates a new wrapper; it does not look up or reuse an existing Window for the
        // handle.
        return new WindowOnHandle((HWND__*)handle.ToPointer());
    }


    //
    // 摘要:
    //     关闭此窗口。
    public void Close()
    {
    }
    //
    // 摘要:
    //     获取窗口的句柄。
    //
    // 返回结果:
    //     此窗口的句柄。
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual unsafe IntPtr UnmanagedWindow
    {
        get
        {
            return new IntPtr(GetWnd());
        }
    }

    //
    // 摘要:
    //     将输入焦点设置到窗体。
    //
    // 返回结果:
    //     true／false
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Focus()
    {
        CWnd* wnd = GetWnd();
        SetFocus(wnd);
        // Returns true only if, after SetFocus, the window that now has focus maps to this same
        // native window pointer.
        return (IntPtr)CWndFromHandle(GetFocus()) == (IntPtr)wnd;
    }

    //
    // 摘要:
    //     设置窗口的位置。
    public virtual unsafe Point Location
    {
        set
        {
            // Width and height are passed as zero; only X and Y carry the new position.
            SetWindowPos(GetWnd(), null, value.X, value.Y, 0, 0, 5u);
        }
    }

    //
    // 摘要:
    //     设置窗口的大小。
    public virtual unsafe System.Drawing.Size Size
    {
        set
        {
            // The mirror of Location: the position arguments are zero, and only width and height
            // carry the new size.
            SetWindowPos(GetWnd(), null, 0, 0, value.Width, value.Height, 6u);
        }
    }

    //
    // 摘要:
    //     以设备无关单位设置窗口的大小。
    public virtual unsafe System.Windows.Size DeviceIndependentSize
    {
        set
        {
            System.Windows.Vector scale = GetDeviceIndependentScale(IntPtr.Zero);
            // Each value is truncated to int before scaling, and the product is truncated again.
            // For example, a width of 100.7 at scale 1.5 becomes 100 × 1.5 = 150. The scale is
            // read with a zero handle, not this window's handle.
            SetWindowPos(GetWnd(), null, 0, 0, (int)(scale.X * (int)value.Width), (int)(scale.Y * (int)value.Height), 22u);
        }
    }

    //
    // 摘要:
    //     以设备无关单位设置窗口的位置。
    public virtual unsafe System.Windows.Point DeviceIndependentLocation
    {
        set
        {
            System.Windows.Vector scale = GetDeviceIndependentScale(IntPtr.Zero);
            // Uses the same truncate, scale and truncate order as DeviceIndependentSize. For
            // example, X = 10.9 at scale 1.25 gives 10 × 1.25 = 12.5, which is sent as 12.
            SetWindowPos(GetWnd(), null, (int)(scale.X * (int)value.X), (int)(scale.Y * (int)value.Y), 0, 0, 21u);
        }
    }

    //
    // 摘要:
    //     设置窗口的可见性。
    public virtual unsafe bool Visible
    {
        set
        {
            // True and false map to two different ShowWindow commands, with no intermediate state.
            ShowWindow(GetWnd(), value ? 5 : 0);
        }
    }

    //
    // 摘要:
    //     设置窗口的状态。
    public virtual unsafe Window.State WindowState
    {
        set
        {
            if (value == Window.State.Minimized)
            {
                ShowWindow(GetWnd(), 6);
            }
            else if (value == Window.State.Maximized)
            {
                ShowWindow(GetWnd(), 3);
            }
            else
            {
                // Normal, and any value outside the enum, reaches this branch.
                ShowWindow(GetWnd(), 9);
            }
        }
    }

}
