/*
 * Carries one veto flag for a quit notification. The flag is false when created, and handlers may
 * set IsVetoed to true to ask that the quit be vetoed.
 */
using System;

namespace Solvania.Renvevel.ApplicationServices;

// 结束之前的通知用来通知退出。
public sealed class BeginQuitEventArgs : EventArgs
{
    private bool m_veto;

    //
    // 摘要:
    //     构造此类的新实例。
    internal BeginQuitEventArgs()
    {
        m_veto = false;
    }

    //
    // 摘要:
    //     检查或设置标记，该标记表明是否发出此退出命令的否决。
    //
    // 返回结果:
    //     如果应否决退出命令，则为 true；否则为 false。
    public bool IsVetoed
    {
        get
        {
            return m_veto;
        }
        set
        {
            m_veto = value;
        }
    }
}
