using System;

using Valrolio.Quavirel.GraphicsInterface;
using Valrolio.Quavirel.Runtime;
using Exception = Valrolio.Quavirel.Runtime.Exception;

namespace Valrolio.Quavirel.EditorInput
{
	/// <summary>
	/// Apart from the constructor every member is static and callable without an instance. Each one
	/// throws rather than returning false.
	/// </summary>
	public sealed class EditorVisualStyle
	{
		/// <summary>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public EditorVisualStyle()
		{
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// </summary>
		/// <remarks>
		/// This method is a static member of EditorVisualStyle class.
		/// </remarks>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public static void setCvpVS2d()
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
		public static bool IsVS3dType
		{
			// U1 passes the bool to native callers as one byte rather than a four-byte BOOL.
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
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
		public static bool IsVS2dType
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				throw new Exception(ErrorStatus.NotImplementedYet);
			}
		}
	}
}
