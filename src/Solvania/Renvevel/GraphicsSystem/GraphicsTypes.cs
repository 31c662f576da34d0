using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.GraphicsSystem
{
    /// <summary>A graphics-system view: wraps the host's native view, which the host owns.</summary>
    public sealed class View : DisposableWrapper
    {
        internal View(IntPtr unmanagedPointer)
            : base(unmanagedPointer, false)
        {
        }
    }

    /// <summary>What a view update concerns; the host's flag word as it is.</summary>
    [Flags]
    public enum ViewUpdateFlags
    {
    }

    /// <summary>A graphics-system model.</summary>
    public sealed class Model : DisposableWrapper
    {
    }

    /// <summary>A graphics kernel: wraps the host's native kernel.</summary>
    public sealed class GraphicsKernel : DisposableWrapper
    {
        internal GraphicsKernel(IntPtr unmanagedPointer)
            : base(unmanagedPointer, false)
        {
        }
    }

    public delegate void ViewWasCreatedEventHandler(object sender, ViewEventArgs e);

    public delegate void ViewToBeDestroyedEventHandler(object sender, ViewEventArgs e);

    public delegate void GsToBeUnloadedEventHandler(object sender, ModuleEventArgs e);

    public delegate void ConfigWasModifiedEventHandler(object sender, ModuleEventArgs e);

    public delegate void ViewToBeUpdatedEventHandler(object sender, ViewUpdateEventArgs e);

    public delegate void ViewWasUpdatedEventHandler(object sender, ViewUpdateEventArgs e);
}
