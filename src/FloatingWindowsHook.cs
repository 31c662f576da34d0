/*
 * Abstract, disposable base for objects tied to the window object passed to the constructor, which
 * subclasses reach as TargetWindow. Subclasses supply the event wiring through HookEvents and
 * UnhookEvents. OnFormLoad and OnFormClosed have the standard (sender, EventArgs) handler
 * signature, so they can be subscribed to a window's load and close events.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.Runtime;

public abstract class FloatingWindowsHook : IDisposable
{
    public FloatingWindowsHook(object form)
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    protected object TargetWindow
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
    
    protected abstract void HookEvents();

    protected abstract void UnhookEvents();

    private void RefreshHook()
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    protected void Disable()
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    protected void Enable()
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public void OnFormClosed(object sender, EventArgs e)
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public void OnFormLoad(object sender, EventArgs e)
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Subclasses override this method. When disposing is false nothing happens, so a call from a
    /// finalizer releases nothing here.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Standard dispose pattern: it runs the managed cleanup path, then skips any finalizer a
    /// subclass declares for this object.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}

#pragma warning restore 1591
