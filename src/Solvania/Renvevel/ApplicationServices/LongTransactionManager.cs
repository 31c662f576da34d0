using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.ApplicationServices
{
  /// <summary>
  /// Provides data for long transaction events.
  /// </summary>
  public sealed class LongTransactionEventArgs : EventArgs
  {
    /// <summary>
    /// Held as given. A null transaction is not rejected and comes back through Transaction.
    /// </summary>
    LongTransaction mLongTransaction;

    /// <summary>
    /// Constructs LongTransactionEventArgs from the supplied transaction object.
    /// </summary>
    public LongTransactionEventArgs(LongTransaction longTrans)
    {
      mLongTransaction = longTrans;
    }

    /// <summary>
    /// Transaction that is the cause for the event.
    /// </summary>
    public LongTransaction Transaction => mLongTransaction;
  }

  /// <summary>
  /// Native GcApLongTransactionManager is the long transaction manager.
  /// </summary>
  [Wrapper("AcApLongTransactionManager")]
  public sealed class LongTransactionManager : Runtime.RXObject
  {
    /// <summary>
    /// Reads the native pointer, then keeps this wrapper reachable until the read is done, so the
    /// wrapper cannot be finalized while the pointer is taken.
    /// </summary>
    internal unsafe GcApLongTransactionManager* GetImpObj()
    {
      void* ret = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcApLongTransactionManager*)ret;
    }

    /// <summary>
    /// Wraps the host's long-transaction manager, which the host owns.
    /// </summary>
    internal LongTransactionManager(IntPtr unmanagedPointer)
      : base(unmanagedPointer, false)
    {
    }

    /// <summary>
    /// Sealed and empty, so disposing or finalizing this wrapper leaves the native manager
    /// untouched.
    /// </summary>
    protected sealed override void DeleteUnmanagedObject()
    {
    }

    /// <summary>
    /// Notifications that the long transaction has been abandoned, deleting
    /// the dependent cloned objects.
    /// </summary>
    public event LongTransactionEventHandler Aborted
    {
      add
      {
        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
      remove
      {
        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
    }

    /// <summary>
    /// Notifications that a long transaction has been checked in.
    /// </summary>
    public event LongTransactionEventHandler CheckedIn
    {
      add
      {
        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
      remove
      {
        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
    }

    /// <summary>
    /// Notifications that the long transaction is about to be checked in,
    /// copying changes back to the original objects.
    /// </summary>
    public event LongTransactionEventHandler CheckingIn
    {
      add
      {
        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
      remove
      {
        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
    }

    /// <summary>
    /// Notifications that a long transaction has been checked Out.
    /// </summary>
    public event LongTransactionEventHandler CheckedOut
    {
      add
      {
        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
      remove
      {
        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
    }

    /// <summary>
    /// Pre-notification that a long transaction is about to be checked out.
    /// However, this transaction has not yet been created at this point.
    /// Note also that there is no post notification event for this type of event.
    /// </summary>
    public event CheckingOutEventHandler CheckingOut
    {
      add
      {
        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
      remove
      {
        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
    }
  }
}
