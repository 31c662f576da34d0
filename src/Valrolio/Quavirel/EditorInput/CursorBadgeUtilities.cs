/*
 * Declares operations on supplemental cursor images. They check whether such an image is present,
 * add or remove a BGRA32 image with a priority, and set or read an x/y offset.
 * GetSupplementalCursorOffset hands that offset back through two ref parameters.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Valrolio.Quavirel.GraphicsInterface;
using Valrolio.Quavirel.Runtime;
using Exception = Valrolio.Quavirel.Runtime.Exception;

namespace Valrolio.Quavirel.EditorInput
{
    public class CursorBadgeUtilities
	{
		public CursorBadgeUtilities()
		{
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// U1 marshalling makes the bool result cross to native callers as a single byte.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasSupplementalCursorImage()
		{
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		public void SetSupplementalCursorOffset(int x, int y)
		{
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		public void GetSupplementalCursorOffset(ref int x, ref int y)
		{
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool AddSupplementalCursorImage(ImageBGRA32 cursorImage, int priority)
		{
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool RemoveSupplementalCursorImage(ImageBGRA32 cursorImage)
		{
			throw new Exception(ErrorStatus.NotImplementedYet);
		}
	}
	
}
