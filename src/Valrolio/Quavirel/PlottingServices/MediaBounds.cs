/*
 * Holds a page size and the two corners of the printable area as three Point2d values and compares
 * them with a tolerance. IsEqualTo compares the three points one by one. Equals and both operators
 * route through it with Tolerance.Global, so instances that differ only within tolerance count as
 * equal. The properties read and write the fields directly, with no check on how the two corners
 * relate.
 */
using System;
using System.Runtime.InteropServices;
using Valrolio.Quavirel.Geometry;

namespace Valrolio.Quavirel.PlottingServices;

public partial struct MediaBounds
{
    private Point2d m_pageSize;
    private Point2d m_lowerLeftPrintableArea;
    private Point2d m_upperRightPrintableArea;

    //
    // 摘要:
    //     MediaBounds结构的构造函数
    //
    // 参数:
    //   pageSize:
    //     页面的大小
    //
    //   lowerLeftPrintableArea:
    //     介质的左下角
    //
    //   upperRightPrintableArea:
    //     介质的右上角
    public MediaBounds(Point2d pageSize, Point2d lowerLeftPrintableArea, Point2d upperRightPrintableArea)
    {
        m_pageSize = pageSize;
        m_lowerLeftPrintableArea = lowerLeftPrintableArea;
        m_upperRightPrintableArea = upperRightPrintableArea;
    }

    //
    // 摘要:
    //     返回此实例的字符串表示形式
    //
    // 返回结果:
    //     此实例的字符串表示形式。
    public override string ToString()
    {
        // Passes a null format provider to the IFormatProvider overload of ToString.
        return ToString((IFormatProvider)null);
    }

    //
    // 摘要:
    //     比较此实例是否与给定的 Quavirel.PlottingServices.MediaBounds是否相同。
    //
    // 参数:
    //   obj:
    //     要比较的对象
    //
    // 返回结果:
    //     如果相同返回true；否则返回false。
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        // A null argument or any non-MediaBounds object returns false before any comparison is
        // made.
        if (!(obj is MediaBounds))
            return false;
        return IsEqualTo((MediaBounds)obj, Tolerance.Global);
    }

    //
    // 摘要:
    //     比较此实例是否与另外一个实例相同，比较时使用指定的公差。
    //
    // 参数:
    //   tolerance:
    //     进行比较时所用的公差。
    //
    // 返回结果:
    //     如果相同返回true；否则返回false。
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsEqualTo(MediaBounds a, Tolerance tolerance)
    {
        int rtNum;
        bool upperRightEqual;
        // All three comparisons run before they are combined. If the page size and lower-left
        // match but the upper-right corner differs beyond the tolerance, the result is false.
        bool pageSizeEqual = m_pageSize.IsEqualTo(a.m_pageSize, tolerance);
        bool lowerLeftEqual = m_lowerLeftPrintableArea.IsEqualTo(a.m_lowerLeftPrintableArea, tolerance);
        upperRightEqual = m_upperRightPrintableArea.IsEqualTo(a.m_upperRightPrintableArea, tolerance);
        if (pageSizeEqual && lowerLeftEqual && upperRightEqual)
            rtNum = 1;
        else
            rtNum = 0;
        return rtNum != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsEqualTo(MediaBounds a)
    {
        // Uses Tolerance.Global, the same tolerance as Equals, == and !=.
        return IsEqualTo(a, Tolerance.Global);
    }

    //
    // 摘要:
    //     比较是否不相同
    //
    // 参数:
    //   a:
    //     第一个元素
    //
    //   b:
    //     第二个元素
    //
    // 返回结果:
    //     如果不相同返回True；否则返回false
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(MediaBounds a, MediaBounds b)
    {
        // The exact negation of ==, since both call IsEqualTo with Tolerance.Global.
        return !a.IsEqualTo(b, Tolerance.Global);
    }

    //
    // 摘要:
    //     比较是否相同
    //
    // 参数:
    //   a:
    //     第一个元素
    //
    //   b:
    //     第二个元素
    //
    // 返回结果:
    //     如果相同返回true；否则返回false。
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(MediaBounds a, MediaBounds b)
    {
        return a.IsEqualTo(b, Tolerance.Global);
    }

    //
    // 摘要:
    //     设置或获取介质的右上角。
    public Point2d UpperRightPrintableArea
    {
        get { return m_upperRightPrintableArea; }
        // The setters store the value as given, and a setter called on a copy of the struct leaves
        // the original unchanged.
        set { m_upperRightPrintableArea = value; }
    }
    //
    // 摘要:
    //     设置或获取介质的左下角
    public Point2d LowerLeftPrintableArea
    {
        get { return m_lowerLeftPrintableArea; }
        set { m_lowerLeftPrintableArea = value; }
    }

    //
    // 摘要:
    //     设置或获取页面介质的大小
    public Point2d PageSize
    {
        get { return m_pageSize; }
        set { m_pageSize = value; }
    }
}
