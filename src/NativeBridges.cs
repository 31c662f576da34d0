// The program's native half: the bridge objects that the host holds and calls back, each standing
// for one managed object (a jig, a transient, a reactor). Their layouts and callbacks are filled in
// by the jobs that use them.

internal struct GcMgTransient { }
internal struct GcMgUserInteraction { }
internal struct GcMgPointMonitor { }
internal struct GcMgPointFilter { }
internal struct GcMgInputContextReactor { }
internal struct GcMgObjectFactoryBase { }
internal struct GcMg3dDwfNavigationTreeNode { }
