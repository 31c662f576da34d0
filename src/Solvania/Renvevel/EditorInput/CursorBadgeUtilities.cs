using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.GraphicsInterface;
using System;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.EditorInput
{
  /// <summary>
  /// Cursor changes when using the mouse.
  /// </summary>
  public class CursorBadgeUtilities
  {
    public CursorBadgeUtilities()
    {
      // Construction always throws, so no instance can exist. The instance methods below therefore
      // cannot be reached.
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Returns true if there is a supplemental cursor badge.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool HasSupplementalCursorImage()
    {
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Sets an extra offset to be applied to a supplemental cursor image.
    /// </summary>
    public void SetSupplementalCursorOffset(int x, int y)
    {
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Returns the supplemental cursor badge "hot spot" that is being
    /// used to augment a plugin's cursor.
    /// </summary>
    public void GetSupplementalCursorOffset(ref int x, ref int y)
    {
      // The throw happens before x or y is written, so both keep the caller's values.
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
    
    /// <summary>
    /// Sets a supplemental cursor image to use with the current cursor.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool AddSupplementalCursorImage(ImageBGRA32 cursorImage, int priority)
    {
      // Throws before cursorImage or priority is examined, so no argument checks apply.
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Removes a current "non-permanent" supplemental cursor image.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool RemoveSupplementalCursorImage(ImageBGRA32 cursorImage)
    {
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
  }
}
