// Stand-in for the native CAD program (the host): its graphics system (the manager, graphics
// modules, views and kernels) and its runtime modules. The manager and each module keep the
// graphics reactors registered with them and call them back when the host creates, updates or
// destroys a view, modifies its configuration or unloads a module.
using System;
using System.Runtime.InteropServices;

/// <summary>A graphics reactor: the header of a runtime object.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GcGsReactor
{
    public GcRxObject m_header;
}

/// <summary>The notifications of a graphics reactor.</summary>
internal abstract unsafe class GcGsReactorVtbl : GcRxObjectVtbl
{
    public virtual void viewWasCreated(GcGsReactor* self, GcGsView* view) { }
    public virtual void viewToBeDestroyed(GcGsReactor* self, GcGsView* view) { }
    public virtual void viewToBeUpdated(GcGsReactor* self, GcGsView* view, int flags) { }
    public virtual void viewWasUpdated(GcGsReactor* self, GcGsView* view, int flags) { }
    public virtual void gsToBeUnloaded(GcGsReactor* self, GcGsModule* module) { }
    public virtual void configWasModified(GcGsReactor* self, GcGsModule* module) { }
}

/// <summary>A view of the graphics system.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GcGsView
{
}

/// <summary>A graphics kernel: a runtime object, released through the manager.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct GcGsGraphicsKernel
{
    public GcRxObject m_header;

    private sealed class Vtbl : GcRxObjectVtbl
    {
    }

    public static unsafe GcGsGraphicsKernel* Create()
    {
        var kernel = (GcGsGraphicsKernel*)Module1.@new((ulong)sizeof(GcGsGraphicsKernel));
        GcRxObject.Construct(&kernel->m_header, new Vtbl());
        return kernel;
    }
}

/// <summary>A graphics module: its reactors live in the host's table, by module.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcGsModule
{
    private static readonly System.Collections.Generic.Dictionary<IntPtr, HostReactorList> s_reactors =
        new System.Collections.Generic.Dictionary<IntPtr, HostReactorList>();

    internal static HostReactorList Reactors(GcGsModule* module)
    {
        if (!s_reactors.TryGetValue((IntPtr)module, out HostReactorList reactors))
        {
            reactors = new HostReactorList();
            s_reactors.Add((IntPtr)module, reactors);
        }
        return reactors;
    }

    public void addReactor(GcGsReactor* reactor)
    {
        fixed (GcGsModule* self = &this) Reactors(self).Add(reactor);
    }

    public void removeReactor(GcGsReactor* reactor)
    {
        fixed (GcGsModule* self = &this) Reactors(self).Remove(reactor);
    }
}

/// <summary>The graphics-system manager.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcGsManager
{
    internal static readonly HostReactorList s_reactors = new HostReactorList();

    public void addReactor(GcGsReactor* reactor) => s_reactors.Add(reactor);

    public void removeReactor(GcGsReactor* reactor) => s_reactors.Remove(reactor);

    public static void releaseGraphicsKernel(GcGsGraphicsKernel* kernel)
    {
        Module1.gcrxRelease(kernel);
    }

    // ---- the host's own operations: each tells the manager's reactors, then the module's ----

    public static void ViewCreated(GcGsModule* module, GcGsView* view) =>
        Notify(module, (vtbl, self) => vtbl.viewWasCreated((GcGsReactor*)self, view));

    public static void ViewDestroyed(GcGsModule* module, GcGsView* view) =>
        Notify(module, (vtbl, self) => vtbl.viewToBeDestroyed((GcGsReactor*)self, view));

    public static void ViewUpdated(GcGsModule* module, GcGsView* view, int flags)
    {
        Notify(module, (vtbl, self) => vtbl.viewToBeUpdated((GcGsReactor*)self, view, flags));
        Notify(module, (vtbl, self) => vtbl.viewWasUpdated((GcGsReactor*)self, view, flags));
    }

    public static void ConfigModified(GcGsModule* module) =>
        Notify(module, (vtbl, self) => vtbl.configWasModified((GcGsReactor*)self, module));

    public static void Unloading(GcGsModule* module) =>
        Notify(module, (vtbl, self) => vtbl.gsToBeUnloaded((GcGsReactor*)self, module));

    private static void Notify(GcGsModule* module, Action<GcGsReactorVtbl, IntPtr> notification)
    {
        s_reactors.Notify(notification);
        GcGsModule.Reactors(module).Notify(notification);
    }
}

/// <summary>A runtime module of the host: a loaded library, by name and instance handle.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcRxModule
{
    public char* m_name;
    public IntPtr m_handle;
    public int m_loaded;
    public int m_initialized;

    public char* moduleName() => m_name;
    public IntPtr handle() => m_handle;
    public void initialize() => m_initialized = 1;
    public void uninitialize() => m_initialized = 0;
    public void unload() => m_loaded = 0;
}

internal partial class Module1
{
    /// <summary>The host's module object for a library instance: loaded, not yet initialized.</summary>
    internal static unsafe void* fvc(long instance)
    {
        var module = (GcRxModule*)@new((ulong)sizeof(GcRxModule));
        module->m_name = (char*)Marshal.StringToHGlobalUni("gcmgd");
        module->m_handle = new IntPtr(instance);
        module->m_loaded = 1;
        return module;
    }
}
