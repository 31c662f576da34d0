/*
 * Carries one veto flag for a close-all notification. The flag starts false, and any handler can
 * set IsVetoed to true to ask that the close be blocked.
 */
using System;

namespace Solvania.Renvevel.ApplicationServices;

public sealed class BeginCloseAllEventArgs : EventArgs
{
    //
    // 摘要:
    //     构造此类的新实例。
    internal BeginCloseAllEventArgs()
    {
        m_veto = false;
    }

    //
    // 摘要:
    //     检查或设置标记，该标记表明是否发出此关闭命令的否决。
    //
    // 返回结果:
    //     如果应否决关闭所有命令，则为 true；否则为 false。
    public bool IsVetoed
    {
        get { return m_veto; }
        set { m_veto = value; }
    }
    //--- fields --------------------------------
    private bool m_veto;
}
