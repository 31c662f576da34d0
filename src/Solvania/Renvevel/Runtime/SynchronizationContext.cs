/*
 * Provides a SynchronizationContext subclass whose operation hooks do nothing and whose Wait
 * defers to the base class, plus a Scope helper that swaps it onto the current thread. Scope
 * restores the earlier context either when it is disposed or through the static Install and
 * Uninstall pair, where the caller holds on to the returned previous context.
 */
using System;
using System.Runtime.InteropServices;

using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Colors;

using AcRx = Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Runtime
{

public sealed class SynchronizationContext : System.Threading.SynchronizationContext
{
	
	public SynchronizationContext ()
	{
	}	

	/// <summary>
	/// The context has no state, so a fresh instance is an equivalent copy.
	/// </summary>
	public sealed override System.Threading.SynchronizationContext CreateCopy()
	{
		return new SynchronizationContext();
	}	

	public sealed override void OperationCompleted()
	{
	}	

	public sealed override void OperationStarted()
	{
	}	

	public sealed override int Wait(IntPtr[] waitHandles, [MarshalAs(UnmanagedType.U1)] bool waitAll, int millisecondsTimeout)
	{
		return base.Wait(waitHandles, waitAll, millisecondsTimeout);
	}

	internal class Scope : System.IDisposable
	{
		
		public Scope ()
		{
			System.Threading.SynchronizationContext prev = System.Threading.SynchronizationContext.Current;
			// The previous context is read before the new one is installed so that Dispose can put
			// it back, even if it was null.
			System.Threading.SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
			m_prev = prev;
			GC.KeepAlive(this);
		}	

		void RestorePrevious() {
			System.Threading.SynchronizationContext.SetSynchronizationContext(m_prev);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The caller must pass the returned value to Uninstall on the same thread, because
		/// SynchronizationContext.Current is per thread.
		/// </summary>
		public static System.Threading.SynchronizationContext Install()
		{
			var prev = System.Threading.SynchronizationContext.Current;
			System.Threading.SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
			return prev;
		}

		public static void Uninstall(System.Threading.SynchronizationContext prev)
		{
			System.Threading.SynchronizationContext.SetSynchronizationContext(prev);
		}
	
		protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Restores only on explicit disposal; finalization does nothing here.
			if(disposing) 
			{
				RestorePrevious();
			}
			return;
		}

		public void Dispose ()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		System.Threading.SynchronizationContext m_prev;
	};
}
}
