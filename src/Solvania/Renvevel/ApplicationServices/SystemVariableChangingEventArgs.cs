using System;

namespace Solvania.Renvevel.ApplicationServices;

//
// 摘要:
//     为系统变量即将更改的事件传递参数。
public sealed class SystemVariableChangingEventArgs : EventArgs
{
    /// <summary>
    /// Only the name is passed. The new value is not part of these arguments.
    /// </summary>
    private string m_name;

    //
    // 摘要:
    //     构造此类的实例。
    //
    // 参数:
    //   name:
    //     系统变量的名称。
    internal SystemVariableChangingEventArgs(string name)
    {
        // The name is stored as given, with no null or empty check.
        m_name = name;
    }

    //
    // 摘要:
    //     检索在更改事件中更改的系统变量的名称。
    //
    // 返回结果:
    //     更改的设置的名称。
    public string Name
    {
        get
        {
            return m_name;
        }
    }
}
