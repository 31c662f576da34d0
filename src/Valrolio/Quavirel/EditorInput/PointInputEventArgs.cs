using System;
using System.Runtime.InteropServices;
using Valrolio.Quavirel.EditorInput;
using Valrolio.Quavirel.Geometry;
using Valrolio.Quavirel.Runtime;
using Exception = Valrolio.Quavirel.Runtime.Exception;

namespace Valrolio.Quavirel.EditorInput
{
	/// <summary>
	/// Event data for a point filter. The internal constructor throws, so handlers never get an
	/// instance and Result and Context are never produced.
	/// </summary>
	public sealed class PointInputEventArgs : EventArgs
	{
		/// <summary>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		internal PointInputEventArgs ()
		{
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public bool Handled
		{
			// Both accessors marshal Handled as a one-byte bool for native code.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

		/// <summary>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public PointFilterResult Result
		{
			get
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
		}

		/// <summary>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public InputPointContext Context
		{
			get
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
		}

		/// <summary>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public IntPtr GraphicsSystemMarker
		{
			// Pointer-sized, so its width follows the process bitness.
			get
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
		}
	}
}
