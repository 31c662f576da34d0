using System;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.ApplicationServices;

// Defines the arguments required by the OnSystemVariableChanged virtual
// event-like methods.
public sealed class SystemVariableChangedEventArgs : EventArgs
{
    /// <summary>
    /// False means the attempt to set the variable did not succeed. The event is raised either way.
    /// </summary>
    private bool m_changed;
    private string m_name;

    // 摘要:
    //     构造此类的新实例。
    //
    // 参数:
    //   changed:
    //     系统变量是否被成功设置。
    //
    //   name:
    //     系统变量的名称。
    internal SystemVariableChangedEventArgs([MarshalAs(UnmanagedType.U1)] bool changed, string name)
    {
        m_changed = changed;
        m_name = name;
    }

    //
    // 摘要:
    //     检索是否被成功设置。
    public bool Changed
    {
        get
        {
            return m_changed;
        }
    }

    //
    // 摘要:
    //     检索在更改事件中设置的系统变量的名称。
    //
    // 返回结果:
    //     设置变量的名称。
    public string Name
    {
        get
        {
            return m_name;
        }
    }
}
