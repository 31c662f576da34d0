// Stand-in for the native CAD program (the host): its document manager. It keeps the open
// documents in the order they were opened and the current (active) one.
using System;
using System.Collections.Generic;

internal unsafe struct GcApDocManager
{
    private static GcApDocManager* s_manager;
    private static GcApDocument* s_current;

    public static GcApDocManager* gcDocManagerPtr()
    {
        if (s_manager == null)
        {
            s_manager = (GcApDocManager*)Module1.@new(1);
        }
        return s_manager;
    }

    /// <summary>The document commands work in; null when none is open.</summary>
    public GcApDocument* curDocument() => s_current;
}
