using System;

namespace Solvania.Renvevel.Runtime
{
    /// <summary>Formats of distances; Current is the drawing's own.</summary>
    public enum DistanceUnitFormat
    {
        Current = 0,
    }

    /// <summary>Formats of angles; Current is the drawing's own.</summary>
    public enum AngularUnitFormat
    {
        Current = 0,
    }

    public sealed partial class Converter
    {
        public static string DistanceToString(double value, DistanceUnitFormat format, int precision) => throw new NotImplementedException("see issue: Units, system variables, recent documents, long transactions, windows and the rest");

        public static double StringToDistance(string value, DistanceUnitFormat format) => throw new NotImplementedException("see issue: Units, system variables, recent documents, long transactions, windows and the rest");

        public static string AngleToString(double value, AngularUnitFormat format, int precision) => throw new NotImplementedException("see issue: Units, system variables, recent documents, long transactions, windows and the rest");

        public static double StringToAngle(string value, AngularUnitFormat format) => throw new NotImplementedException("see issue: Units, system variables, recent documents, long transactions, windows and the rest");

        public static string RawAngleToString(double value, AngularUnitFormat format, int precision) => throw new NotImplementedException("see issue: Units, system variables, recent documents, long transactions, windows and the rest");

        public static double StringToRawAngle(string value, AngularUnitFormat format) => throw new NotImplementedException("see issue: Units, system variables, recent documents, long transactions, windows and the rest");
    }
}
