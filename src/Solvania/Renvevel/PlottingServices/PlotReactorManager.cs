/*
 * Exposes eight plot-lifecycle events (begin and end of plot, document and page, plus plot and
 * page cancellation) whose handler lists live in static fields, so every PlotReactorManager
 * instance reads and writes the same subscriptions. Each add accessor combines the delegate into
 * its list and then calls IncrementHandlerCount. Each remove accessor strips the delegate and
 * calls DecrementHandlerCount, which detaches and releases the shared native reactor once the
 * count falls to zero. The raise_ methods invoke whatever list is current for one event. The
 * remaining types wrap native plotting objects by pointer, each reaching its native object through
 * GetImpObj.
 */
using InteropServices = System.Runtime.InteropServices;

using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.PlottingServices
{
  [Solvania.Renvevel.Runtime.Wrapper("AcPlPlotReactorMgr")]
  sealed public partial class PlotReactorManager
  {
    /// <summary>
    /// One static delegate per event holds that event's combined handlers. Because they are static,
    /// the lists outlive any single instance and are shared by all of them, and a null field means
    /// the event has no subscribers.
    /// </summary>
    private static BeginPlotEventHandler m_BeginPlot;
    private static BeginDocumentEventHandler m_BeginDocument;
    private static BeginPageEventHandler m_BeginPage;
    private static EndPageEventHandler m_EndPage;
    private static EndDocumentEventHandler m_EndDocument;
    private static EndPlotEventHandler m_EndPlot;
    private static PlotCancelledEventHandler m_PlotCancelled;
    private static PageCancelledEventHandler m_PageCancelled;
    /// <summary>
    /// Counts subscriptions across all eight events together, not per event. Subscribing one
    /// handler to BeginPlot and one to EndPlot gives 2, and removing both brings it back to 0,
    /// which is the point where DecrementHandlerCount lets go of the reactor.
    /// </summary>
    private static int m_nHandlers = 0;
    /// <summary>
    /// Pointer to the one native reactor shared by every instance; DecrementHandlerCount detaches
    /// it from the native reactor manager and releases it.
    /// </summary>
    private static unsafe CPlotReactor * m_pPlotReactor;

    /// <summary>
    /// Called by every remove accessor after the delegate has been taken out. Only the step from 1
    /// to 0 does native work: the reactor is removed from the manager before it is released, and
    /// the null check skips both steps when no reactor was ever set.
    /// </summary>
    unsafe private void DecrementHandlerCount()
    {
      m_nHandlers--;
      if (m_nHandlers == 0)
      {
        if (m_pPlotReactor != null)
        {
          GcPlPlotReactorMgr.gcplPlotReactorMgrPtr()->removeReactor((GcPlPlotReactor *) m_pPlotReactor);
          Module1.gcrxRelease(m_pPlotReactor);
        }
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Every instance shares the handler lists, the handler count and the native reactor, so
    /// constructing one (as each raised plot event does) leaves them as they are.
    /// </summary>
    public unsafe PlotReactorManager()
    {
    }

    /// <summary>
    /// Every event below follows this pattern: add combines and then increments, remove removes and
    /// then decrements. Each add therefore needs one matching remove for the shared count to reach
    /// zero.
    /// </summary>
    public event PageCancelledEventHandler PageCancelled
    {
      add 
      {
        unsafe
        {
          m_PageCancelled = (PageCancelledEventHandler)System.Delegate.Combine(m_PageCancelled, value);
          IncrementHandlerCount();
        }
      }
      remove 
      {
        unsafe
        {
          m_PageCancelled = (PageCancelledEventHandler)Delegate.Remove(m_PageCancelled, value);
          DecrementHandlerCount();
        }
      }
    }

    /// <summary>
    /// Passes the caller's sender and arguments to the current list and does nothing when there are
    /// no subscribers. Handlers run synchronously in subscription order, and an exception from one
    /// handler stops the rest and propagates to the caller.
    /// </summary>
    protected internal void raise_PageCancelled(object sender, EventArgs arguments)
    {
      if (m_PageCancelled != null) m_PageCancelled(sender, arguments);
      // Keeps this instance reachable until every handler has returned.
      GC.KeepAlive(this);
    }

    public event PlotCancelledEventHandler PlotCancelled
    {
      add 
      {
        unsafe
        {
          m_PlotCancelled = (PlotCancelledEventHandler)System.Delegate.Combine(m_PlotCancelled, value);
          IncrementHandlerCount();
        }
      }
      remove 
      {
        unsafe
        {
          m_PlotCancelled = (PlotCancelledEventHandler)Delegate.Remove(m_PlotCancelled, value);
          DecrementHandlerCount();
        }
      }
    }

    protected internal void raise_PlotCancelled(object sender, EventArgs arguments)
    {
      if (m_PlotCancelled != null) m_PlotCancelled(sender, arguments);
      GC.KeepAlive(this);
    }

    public event EndPageEventHandler EndPage
    {
      add 
      {
        unsafe
        {
          m_EndPage = (EndPageEventHandler)System.Delegate.Combine(m_EndPage, value);
          IncrementHandlerCount();
        }
      }
      remove 
      {
        unsafe
        {
          m_EndPage = (EndPageEventHandler)Delegate.Remove(m_EndPage, value);
          DecrementHandlerCount();
        }
      }
    }

    protected internal void raise_EndPage(object sender, EndPageEventArgs arguments)
    {
      if (m_EndPage != null) m_EndPage(sender, arguments);
      GC.KeepAlive(this);
    }

    public event EndDocumentEventHandler EndDocument
    {
      add 
      {
        unsafe
        {
          m_EndDocument = (EndDocumentEventHandler)System.Delegate.Combine(m_EndDocument, value);
          IncrementHandlerCount();
        }
      }
      remove 
      {
        unsafe
        {
          m_EndDocument = (EndDocumentEventHandler)Delegate.Remove(m_EndDocument, value);
          DecrementHandlerCount();
        }
      }
    }

    protected internal void raise_EndDocument(object sender, EndDocumentEventArgs arguments)
    {
      if (m_EndDocument != null) m_EndDocument(sender, arguments);
      GC.KeepAlive(this);
    }

    public event EndPlotEventHandler EndPlot
    {
      add 
      {
        unsafe
        {
          m_EndPlot = (EndPlotEventHandler)System.Delegate.Combine(m_EndPlot, value);
          IncrementHandlerCount();
        }
      }
      remove 
      {
        unsafe
        {
          m_EndPlot = (EndPlotEventHandler)Delegate.Remove(m_EndPlot, value);
          DecrementHandlerCount();
        }
      }
    }

    protected internal void raise_EndPlot(object sender, EndPlotEventArgs arguments)
    {
      if (m_EndPlot != null) m_EndPlot(sender, arguments);
      GC.KeepAlive(this);
    }

    public event BeginPageEventHandler BeginPage
    {
      add 
      {
        unsafe
        {
          m_BeginPage = (BeginPageEventHandler)System.Delegate.Combine(m_BeginPage, value);
          IncrementHandlerCount();
        }
      }
      remove 
      {
        unsafe
        {
          m_BeginPage = (BeginPageEventHandler)Delegate.Remove(m_BeginPage, value);
          DecrementHandlerCount();
        }
      }
    }

    protected internal void raise_BeginPage(object sender, BeginPageEventArgs arguments)
    {
      if (m_BeginPage != null) m_BeginPage(sender, arguments);
      GC.KeepAlive(this);
    }

    public event BeginDocumentEventHandler BeginDocument
    {
      add 
      {
        unsafe
        {
          m_BeginDocument = (BeginDocumentEventHandler)System.Delegate.Combine(m_BeginDocument, value);
          IncrementHandlerCount();
        }
      }
      remove 
      {
        unsafe
        {
          m_BeginDocument = (BeginDocumentEventHandler)Delegate.Remove(m_BeginDocument, value);
          DecrementHandlerCount();
        }
      }
    }

    protected internal void raise_BeginDocument(object sender, BeginDocumentEventArgs arguments)
    {
      if (m_BeginDocument != null) m_BeginDocument(sender, arguments);
      GC.KeepAlive(this);
    }

    public event BeginPlotEventHandler BeginPlot
    {
      add 
      {
        unsafe
        {
          m_BeginPlot = (BeginPlotEventHandler)System.Delegate.Combine(m_BeginPlot, value);
          IncrementHandlerCount();
        }
      }
      remove 
      {
        unsafe
        {
          m_BeginPlot = (BeginPlotEventHandler)Delegate.Remove(m_BeginPlot, value);
          DecrementHandlerCount();
        }
      }
    }

    protected internal void raise_BeginPlot(object sender, BeginPlotEventArgs arguments)
    {
      if (m_BeginPlot != null) m_BeginPlot(sender, arguments);
      GC.KeepAlive(this);
    }
  }

  [Solvania.Renvevel.Runtime.Wrapper("ACPL_PREVIEWENDPLOT")]
  sealed public class PreviewEndPlotInfo : Solvania.Renvevel.Runtime.DisposableWrapper
  {
    /// <summary>
    /// Converts the wrapper's stored native pointer into a typed pointer; KeepAlive holds the
    /// wrapper reachable until the pointer has been read.
    /// </summary>
    internal unsafe GCPL_PREVIEWENDPLOT * GetImpObj()
    {
      void *ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GCPL_PREVIEWENDPLOT *) ptr;
    }
    
    internal PreviewEndPlotInfo(System.IntPtr unmanagedPointer, bool autoDelete) : base (unmanagedPointer, autoDelete)
    {
    }
    
    /// <summary>
    /// Reads actualEndStatus from the native struct on every access and casts it to
    /// PreviewEndPlotStatus, so the value follows the native object rather than a cached copy.
    /// </summary>
    public unsafe PreviewEndPlotStatus Status
    {
      get 
      {
        return (PreviewEndPlotStatus)GetImpObj()->actualEndStatus;
      }
    }
  }

  [Solvania.Renvevel.Runtime.Wrapper("AcPlPlotFactory")]
  sealed public class PlotFactory
  {
    /// <summary>
    /// With a private constructor and no other members, no PlotFactory can be created from outside
    /// the class.
    /// </summary>
    private PlotFactory( )
    {
    }
  }

  [Solvania.Renvevel.Runtime.Wrapper("AcPlPlotInfoValidator")]
  sealed public class PlotInfoValidator : Solvania.Renvevel.Runtime.RXObject
  {
    internal unsafe GcPlPlotInfoValidator * GetImpObj()
    {
      void *ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcPlPlotInfoValidator *) ptr;
    }
    
    /// <summary>
    /// The base constructor stores the pointer first, and only after that is a null pointer
    /// rejected with ArgumentNullException. Any exception in the try leaves the flag false, so the
    /// finally disposes the half-built wrapper before the exception leaves the constructor.
    /// </summary>
    internal unsafe PlotInfoValidator(System.IntPtr unmanagedPointer, bool autoDelete) : base (unmanagedPointer, autoDelete)
    {
      bool __constructorSucceeded = false;
      try
      {
        if (unmanagedPointer.ToPointer() == null)
          throw new System.ArgumentNullException();
        GC.KeepAlive(this);
        __constructorSucceeded = true;
      }
      finally
      {
        if (__constructorSucceeded == false)
          Dispose(true);
      }
    }
  }

  [Solvania.Renvevel.Runtime.Wrapper("AcPlPlotProgressDialog")]
  sealed public partial class PlotProgressDialog : PlotProgress
  {
    internal unsafe GcPlPlotProgressDialog * GetImpObj()
    {
      void *ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcPlPlotProgressDialog *) ptr;
    }
    
    /// <summary>
    /// Uses the same null check and dispose-on-failure sequence as the PlotInfoValidator
    /// constructor above.
    /// </summary>
    internal unsafe PlotProgressDialog(System.IntPtr unmanagedPointer, bool autoDelete) : base (unmanagedPointer, autoDelete)
    {
      bool __constructorSucceeded = false;
      try
      {
        if (unmanagedPointer.ToPointer() == null)
          throw new System.ArgumentNullException();
        GC.KeepAlive(this);
        __constructorSucceeded = true;
      }
      finally
      {
        if (__constructorSucceeded == false)
          Dispose(true);
      }
    }
    
    /// <summary>
    /// Routes deletion of the native dialog to Destroy instead of the base implementation.
    /// </summary>
    override protected sealed void DeleteUnmanagedObject()
    {
      Destroy();
    }
  }
}
