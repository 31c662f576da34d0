using System;
using System.Security.Permissions;
using System.Security;
using System.Threading;
using System.Runtime.InteropServices;

namespace Valrolio.Quavirel.Runtime
{
	/// <summary>
	/// Sets the synchronization context for the geometry session.
	/// </summary>
	/// <remarks>
	/// SynchronizationContext is inherited from System.Threading.SynchronizationContext
	/// defined in mscorlib.dll. SyncronizationContext reacts to the wait and operation methods
	/// to ensure that calls applying to the same client (in our case the same drawing)
	/// operate in single threaded mode. Calls applying to differet
	/// clients will operate on different threads. For example, if a user calls a command
	/// in the foreground thread and this command waits for an UI, a background call will
	/// happen in a separate thread that can change the concurrency of the managed calls on the
	/// foreground thread.
	/// </remarks>
	public sealed class SynchronizationContext: System.Threading.SynchronizationContext
	{
		/// <summary>
		/// Constructs a new instance of the SynchronizationContext class.
		/// </summary>
		/// <exception cref="Exception">eNotImplementedYet, eWrongDatabase</exception>
		public SynchronizationContext()
		{
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Creates a new instance of the SynchronizationContext class.
		/// </summary>
		/// <exception cref="Exception">eNotImplementedYet, eWrongDatabase</exception>
		/// <returns>SynchronizationContext class.</returns>
		public sealed override System.Threading.SynchronizationContext CreateCopy()
		{
			// Throws NotImplementedYet.
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Reacts to the finish operation call.
		/// </summary>
		/// <exception cref="Exception">eNotImplementedYet, eWrongDatabase</exception>
		public sealed override void OperationCompleted()
		{
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Reacts to the start operation call.
		/// </summary>
		/// <exception cref="Exception">eNotImplementedYet, eWrongDatabase</exception>
		public sealed override void OperationStarted()
		{
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Reacts to the wait call.
		/// </summary>
		/// <param name="waitHandles">An array of handles</param>
		/// <param name="waitAll">Indicates Wait for all or not</param>
		/// <param name="millisecondsTimeout">Indicates timeout</param>
		/// <exception cref="Exception">eNotImplementedYet, eWrongDatabase</exception>
		/// <returns>An int.</returns>
		public sealed override int Wait(IntPtr[] waitHandles, [MarshalAs(UnmanagedType.U1)] bool waitAll, Int32 millisecondsTimeout)
		{
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Reacts to the send call.
		/// </summary>
		/// <param name="d">Delegate object</param>
		/// <param name="state">State of the system</param>
		public override sealed void Send(System.Threading.SendOrPostCallback d, Object state)
		{
			// Throws NotImplementedYet.
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Reacts to the post call.
		/// </summary>
		/// <param name="d">Delegate object</param>
		/// <param name="state">State of the system</param>
		public override sealed void Post(System.Threading.SendOrPostCallback d, Object state)
		{
			// Throws NotImplementedYet.
			throw new Exception(ErrorStatus.NotImplementedYet);
		}
	}
}
