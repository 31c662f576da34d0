// The program's native half: bridge objects the host would hold for one managed object each (a
// transient, a user interaction, a point monitor or filter, an input-context reactor, an object
// factory, a navigation-tree node). Nothing in the program makes them; they are opaque here. The
// bridges that are made live beside their callers (jigs, reactors).

internal struct GcMgTransient { }
internal struct GcMgUserInteraction { }
internal struct GcMgPointMonitor { }
internal struct GcMgPointFilter { }
internal struct GcMgInputContextReactor { }
internal struct GcMgObjectFactoryBase { }
internal struct GcMg3dDwfNavigationTreeNode { }
