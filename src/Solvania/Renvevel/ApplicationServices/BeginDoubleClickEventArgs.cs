/*
 * Holds the point of a double click. It is set once by the internal constructor and exposed
 * read-only through Location, so handlers cannot change it.
 */
using System;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.ApplicationServices;

public sealed class BeginDoubleClickEventArgs : EventArgs
{
    private Point3d m_location;

    //
    // 摘要:
    //     构造此类的新实例。
    //
    // 参数:
    //   clickPoint:
    //     指定双击的位置。
    internal BeginDoubleClickEventArgs(Point3d clickPoint)
    {
        m_location = clickPoint;
    }

    //
    // 摘要:
    //     在坐标系中返回双击的位置。
    //
    // 返回结果:
    //     双击的位置。
    public Point3d Location
    {
        get
        {
            return m_location;
        }
    }

}
