using System.Runtime.InteropServices;
using Solvania.Renvevel.GraphicsSystem;

/// <summary>
/// The native graphics reactor of a Manager: registered with the host's graphics manager while
/// any of the manager's events is on; m_events holds the events' bits (1 view created, 2 view to
/// be destroyed, 4 module to be unloaded, 8 configuration modified, 16 view to be updated, 32 view
/// updated). Each notification whose bit is on reaches the manager's Fire method.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct CGsReactorImpl
{
    public GcGsReactor m_base;
    public int m_events;
    public ManagerRoot m_manager;

    internal static CGsReactorImpl* Create(Manager manager)
    {
        var reactor = (CGsReactorImpl*)Module1.@new((ulong)sizeof(CGsReactorImpl));
        GcRxObject.Construct(&reactor->m_base.m_header, new Overrides());
        Module1.AllocManagerHandle(&reactor->m_manager);
        Module1.SetManagerHandleTarget(&reactor->m_manager, manager);
        return reactor;
    }

    private sealed class Overrides : GcGsReactorVtbl
    {
        private static Manager Manager(GcGsReactor* self, int eventBit)
        {
            var reactor = (CGsReactorImpl*)self;
            return (reactor->m_events & eventBit) != 0 ? Module1.GetManagerFromHandle(&reactor->m_manager) : null;
        }

        public override void destroy(GcRxObject* self) => Module1.FreeManagerHandle(&((CGsReactorImpl*)self)->m_manager);

        public override void viewWasCreated(GcGsReactor* self, GcGsView* view) => Manager(self, 1)?.FireViewWasCreated(new ViewEventArgs(new View((System.IntPtr)view)));
        public override void viewToBeDestroyed(GcGsReactor* self, GcGsView* view) => Manager(self, 2)?.FireViewToBeDestroyed(new ViewEventArgs(new View((System.IntPtr)view)));
        public override void gsToBeUnloaded(GcGsReactor* self, GcGsModule* module) => Manager(self, 4)?.FireGsToBeUnloaded(new ModuleEventArgs(new GsModule((System.IntPtr)module, false)));
        public override void configWasModified(GcGsReactor* self, GcGsModule* module) => Manager(self, 8)?.FireConfigWasModified(new ModuleEventArgs(new GsModule((System.IntPtr)module, false)));
        public override void viewToBeUpdated(GcGsReactor* self, GcGsView* view, int flags) => Manager(self, 16)?.FireViewToBeUpdated(new ViewUpdateEventArgs(new View((System.IntPtr)view), (ViewUpdateFlags)flags));
        public override void viewWasUpdated(GcGsReactor* self, GcGsView* view, int flags) => Manager(self, 32)?.FireViewWasUpdated(new ViewUpdateEventArgs(new View((System.IntPtr)view), (ViewUpdateFlags)flags));
    }
}

/// <summary>
/// The native graphics reactor of a GsModule: registered with the host's module while any of the
/// module's events is on (bits 1 view created, 2 view to be destroyed, 4 module to be unloaded).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct RentaRoGsReactor
{
    public GcGsReactor m_base;
    public int m_events;
    public GsModuleRoot m_module;

    internal static RentaRoGsReactor* Create(GsModule module)
    {
        var reactor = (RentaRoGsReactor*)Module1.@new((ulong)sizeof(RentaRoGsReactor));
        GcRxObject.Construct(&reactor->m_base.m_header, new Overrides());
        Module1.AllocGsModuleHandle(&reactor->m_module);
        Module1.SetGsModuleHandleTarget(&reactor->m_module, module);
        return reactor;
    }

    private sealed class Overrides : GcGsReactorVtbl
    {
        private static GsModule Module(GcGsReactor* self, int eventBit)
        {
            var reactor = (RentaRoGsReactor*)self;
            return (reactor->m_events & eventBit) != 0 ? Module1.GetGsModuleFromHandle(&reactor->m_module) : null;
        }

        public override void destroy(GcRxObject* self) => Module1.FreeGsModuleHandle(&((RentaRoGsReactor*)self)->m_module);

        public override void viewWasCreated(GcGsReactor* self, GcGsView* view) => Module(self, 1)?.FireViewWasCreated(new ViewEventArgs(new View((System.IntPtr)view)));
        public override void viewToBeDestroyed(GcGsReactor* self, GcGsView* view) => Module(self, 2)?.FireViewToBeDestroyed(new ViewEventArgs(new View((System.IntPtr)view)));
        public override void gsToBeUnloaded(GcGsReactor* self, GcGsModule* module) => Module(self, 4)?.FireGsToBeUnloaded(new ModuleEventArgs(Module1.GetGsModuleFromHandle(&((RentaRoGsReactor*)self)->m_module)));
    }
}
