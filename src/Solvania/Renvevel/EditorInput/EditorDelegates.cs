using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.EditorInput
{
    /// <summary>Called for every drag sample with the cursor point; sets the transform to apply.</summary>
    public delegate SamplerStatus DragCallback(Point3d current, ref Matrix3d transform);

    public delegate void SelectionTextInputEventHandler(object sender, SelectionTextInputEventArgs e);

    public delegate void PointMonitorEventHandler(object sender, PointMonitorEventArgs e);

    public delegate void PointFilterEventHandler(object sender, PointFilterEventArgs e);

    public delegate void PointInputEventHandler(object sender, PointInputEventArgs e);

    public delegate void DeviceInputEventHandler(object sender, DeviceInputEventArgs e);

    /// <summary>A custom object-snap mode.</summary>
    public sealed class CustomObjectSnapMode
    {
    }

    /// <summary>The dynamic dimensions a jig shows.</summary>
    public sealed class DynamicDimensionDataCollection
    {
    }

    /// <summary>Data of a dynamic dimension whose value the user changed.</summary>
    public sealed class DynamicDimensionChangedEventArgs : System.EventArgs
    {
    }
}
