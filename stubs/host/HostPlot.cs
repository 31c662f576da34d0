// Stand-in for the native CAD program (the host): its plot reactor manager.
using System;
using System.Collections.Generic;

internal unsafe struct GcPlPlotReactorMgr
{
    private static GcPlPlotReactorMgr* s_manager;
    private static readonly List<IntPtr> s_reactors = new List<IntPtr>();

    public static GcPlPlotReactorMgr* gcplPlotReactorMgrPtr()
    {
        if (s_manager == null)
        {
            s_manager = (GcPlPlotReactorMgr*)Module1.@new(1);
        }
        return s_manager;
    }

    public void addReactor(GcPlPlotReactor* reactor)
    {
        s_reactors.Add((IntPtr)reactor);
    }

    public void removeReactor(GcPlPlotReactor* reactor)
    {
        s_reactors.Remove((IntPtr)reactor);
    }
}
