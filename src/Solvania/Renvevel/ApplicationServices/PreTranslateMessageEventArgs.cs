/*
 * Wraps a Win32 MSG for message pre-translation together with a Handled flag. The flag starts
 * false, and both the message and the flag are settable, so a handler can replace the message or
 * mark it handled.
 */
using System;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.ApplicationServices;

//
// 摘要:
//     用作对 System.Windows.Interop.HwndSource.PreTranslateMessage的System.Windows.Interop.MSG消息进行过滤的方法
//     的参数。
public sealed class PreTranslateMessageEventArgs : EventArgs
{
    private System.Windows.Interop.MSG m_msg;
    private bool m_handled;

    internal PreTranslateMessageEventArgs(System.Windows.Interop.MSG pMsg)
    {
        m_msg = pMsg;
        m_handled = false;
    }

    //
    // 摘要:
    //     判断消息是否已处理。
    //
    // 返回结果:
    //     若已处理消息为true；否则为false。
    public bool Handled
    {
        get { return m_handled; }
        set { m_handled = value; }
    }

    public System.Windows.Interop.MSG Message
    {
        get { return m_msg; }
        set { m_msg = value; }
    }
}
