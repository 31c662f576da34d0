using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.EditorInput
{
  #region PointInputEventHandling
  /// <summary>
  /// Intended for internal use only
  /// </summary>
  public sealed class PointInputEventArgs : System.EventArgs
  {
    internal PointInputEventArgs()
    {
      // Construction always throws, so no instance exists and the properties below cannot be
      // reached.
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Gets/Sets whether this event has been handled
    /// </summary>
    public bool Handled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
    }
    /// <summary>
    /// Get the result - the point filter's response to the update
    /// </summary>
    public PointFilterResult Result
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
    }
    /// <summary>
    /// Get the context - input point, last point, base point, selected
    /// objects etc
    /// </summary>
    public InputPointContext Context
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
    }
    /// <summary>
    /// Get the graphics system marker current at the time of the event.
    /// </summary>
    public System.IntPtr GraphicsSystemMarker
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
    }
  }
  #endregion
}

#region Class SelectedObjectEnumerator
/// <summary>
///   Enumerator class for a selection set - enables iterating
///   through the selected objects
/// </summary>
internal class SelectedObjectEnumerator : IEnumerator
{
  private Solvania.Renvevel.EditorInput.SelectionSetDelayMarshalled m_col;
  private int m_i;

  // constructor
  public SelectedObjectEnumerator(Solvania.Renvevel.EditorInput.SelectionSetDelayMarshalled selSet)
  {
    m_col = selSet;
    // -1 means before the first element. MoveNext must be called before Current.
    m_i = -1;
  }

  // MoveNext - helper function
  [return: MarshalAs(UnmanagedType.U1)]
  public bool MoveNext()
  {
    // Count is read again on each call, so the bound follows changes to the selection set. After
    // the end, every further call returns false.
    m_i = m_i + 1;
    bool moveNext = (m_i < m_col.Count);
    GC.KeepAlive(this);
    return moveNext;
  }

  // Reset - helper function
  public void Reset()
  {
    // Returns to the before-first position. The next MoveNext yields index 0.
    m_i = -1;
  }

  // Current - helper function
  public object Current
  {
    get
    {
      // Before the first MoveNext, after Reset, or past the end, this throws
      // InvalidOperationException, as IEnumerator requires.
      if ((m_i >= 0) && (m_i < m_col.Count))
      {
        SelectedObject current = m_col[m_i];
        GC.KeepAlive(this);
        return current;
      }
      throw new System.InvalidOperationException();
    }
  }
}
#endregion
