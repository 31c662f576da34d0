/*
 * Mutable value type describing a sheet: its page size plus the lower-left and upper-right corners
 * of the printable area. Equality is tolerance-based, because Equals, == and != all compare the
 * three points through IsEqualTo with the global tolerance.
 */
#pragma warning disable 1591
using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.PlottingServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.PlottingServices
{
  public partial struct MediaBounds
  {
    private Point2d m_pageSize;
    private Point2d m_lowerLeftPrintableArea;
    private Point2d m_upperRightPrintableArea;

    public MediaBounds(Point2d pageSize,
                       Point2d lowerLeftPrintableArea,
                       Point2d upperRightPrintableArea)
    {
      this.m_pageSize = pageSize;
      this.m_lowerLeftPrintableArea = lowerLeftPrintableArea;
      this.m_upperRightPrintableArea = upperRightPrintableArea;
    }

    /// <summary>
    /// Passes null to the one-argument ToString overload.
    /// </summary>
    public override string ToString()
    {
      return this.ToString(null);
    }

    /// <summary>
    /// Returns false for null or for a value of any other type before comparing any points.
    /// </summary>
    public override bool Equals(object obj)
    {
      return obj is MediaBounds && this.IsEqualTo((MediaBounds) obj, Tolerance.Global);
    }

    /// <summary>
    /// Each of the three point pairs must be within tolerance of each other; for example, page
    /// sizes that differ by less than the tolerance still count as equal. For that reason, equality
    /// is not transitive across a chain of near-equal values.
    /// </summary>
    public bool IsEqualTo(MediaBounds a, Tolerance tolerance)
    {
      return this.m_pageSize.IsEqualTo(a.m_pageSize, tolerance) && this.m_lowerLeftPrintableArea.IsEqualTo(a.m_lowerLeftPrintableArea, tolerance) && this.m_upperRightPrintableArea.IsEqualTo(a.m_upperRightPrintableArea, tolerance);
    }

    public bool IsEqualTo(MediaBounds a)
    {
      return this.IsEqualTo(a, Tolerance.Global);
    }

    public static bool operator !=(MediaBounds a, MediaBounds b)
    {
      return !a.IsEqualTo(b, Tolerance.Global);
    }

    public static bool operator ==(MediaBounds a, MediaBounds b)
    {
      return a.IsEqualTo(b, Tolerance.Global);
    }

    /// <summary>
    /// Because MediaBounds is a struct, setting these properties on a copy, such as one returned by
    /// another object's property, changes only that copy.
    /// </summary>
    public Point2d UpperRightPrintableArea
    {
      set
      {
        this.m_upperRightPrintableArea = value;
      }
      get
      {
        return this.m_upperRightPrintableArea;
      }
    }

    public Point2d LowerLeftPrintableArea
    {
      set
      {
        this.m_lowerLeftPrintableArea = value;
      }
      get
      {
        return this.m_lowerLeftPrintableArea;
      }
    }

    public Point2d PageSize
    {
      set
      {
        this.m_pageSize = value;
      }
      get
      {
        return this.m_pageSize;
      }
    }
  }
}
#pragma warning restore 1591
