using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Runtime;
using Exception = Solvania.Renvevel.Runtime.Exception;


namespace Solvania.Renvevel.EditorInput
{
	/// <summary>
	/// Event data for raw device input. The internal constructor throws, so handlers never receive
	/// an instance.
	/// </summary>
	public sealed class DeviceInputEventArgs : EventArgs
	{
		/// <summary>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <exception cref="Solvania.Renvevel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		internal DeviceInputEventArgs()
		{
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

		/// <summary>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <exception cref="Solvania.Renvevel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public bool Handled
		{
			// U1 on the getter result and the setter parameter passes Handled across the native
			// boundary as a single byte.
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
		/// <exception cref="Solvania.Renvevel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public IntPtr LParam
		{
			// Pointer-sized: 32 bits in a 32-bit process and 64 bits in a 64-bit one. Message, by
			// contrast, is always a 32-bit int.
			get
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
		}

		/// <summary>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <exception cref="Solvania.Renvevel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public IntPtr WParam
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
		/// <exception cref="Solvania.Renvevel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public int Message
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
		/// <exception cref="Solvania.Renvevel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public IntPtr GraphicsSystemMarker
		{
			get
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
		}
	}
}
