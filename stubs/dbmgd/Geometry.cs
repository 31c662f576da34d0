// Stand-in for the sibling managed geometry API (not part of this program): the value types this
// program names, with the arithmetic and formatting the program uses.
using System;
using System.Globalization;

namespace Solvania.Renvevel.Geometry
{
    /// <summary>A point in 3D space.</summary>
    public struct Point3d : IEquatable<Point3d>, IFormattable
    {
        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool Equals(Point3d other) => X == other.X && Y == other.Y && Z == other.Z;

        public override bool Equals(object obj) => obj is Point3d other && Equals(other);

        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);

        public bool IsEqualTo(Point3d other, Tolerance tolerance)
        {
            double dx = X - other.X, dy = Y - other.Y, dz = Z - other.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz) <= tolerance.EqualPoint;
        }

        public override string ToString() => ToString(null, CultureInfo.InvariantCulture);

        public string ToString(string format, IFormatProvider provider)
        {
            return "(" + X.ToString(format, provider) + "," + Y.ToString(format, provider) + "," + Z.ToString(format, provider) + ")";
        }
    }

    /// <summary>A point in the plane.</summary>
    public struct Point2d : IFormattable
    {
        public Point2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }

        public bool IsEqualTo(Point2d other, Tolerance tolerance)
        {
            double dx = X - other.X, dy = Y - other.Y;
            return Math.Sqrt(dx * dx + dy * dy) <= tolerance.EqualPoint;
        }

        public override string ToString() => ToString(null, CultureInfo.InvariantCulture);

        public string ToString(string format, IFormatProvider provider)
        {
            return "(" + X.ToString(format, provider) + "," + Y.ToString(format, provider) + ")";
        }
    }

    /// <summary>A vector in 3D space.</summary>
    public struct Vector3d : IFormattable
    {
        public Vector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool IsEqualTo(Vector3d other, Tolerance tolerance)
        {
            double dx = X - other.X, dy = Y - other.Y, dz = Z - other.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz) <= tolerance.EqualVector;
        }

        public override string ToString() => ToString(null, CultureInfo.InvariantCulture);

        public string ToString(string format, IFormatProvider provider)
        {
            return "(" + X.ToString(format, provider) + "," + Y.ToString(format, provider) + "," + Z.ToString(format, provider) + ")";
        }
    }

    /// <summary>A 4x4 transform, row by row.</summary>
    public struct Matrix3d : IFormattable
    {
        private readonly double[] m_entries;

        public Matrix3d(double[] entries)
        {
            if (entries == null || entries.Length != 16)
            {
                throw new ArgumentException("A Matrix3d takes 16 entries.", nameof(entries));
            }
            m_entries = (double[])entries.Clone();
        }

        public double this[int row, int column] => m_entries == null ? (row == column ? 1.0 : 0.0) : m_entries[row * 4 + column];

        public override string ToString() => ToString(null, CultureInfo.InvariantCulture);

        public string ToString(string format, IFormatProvider provider)
        {
            var text = new System.Text.StringBuilder("(");
            for (int row = 0; row < 4; row++)
            {
                text.Append(row == 0 ? "(" : ",(");
                for (int column = 0; column < 4; column++)
                {
                    if (column > 0)
                    {
                        text.Append(',');
                    }
                    text.Append(this[row, column].ToString(format, provider));
                }
                text.Append(')');
            }
            return text.Append(')').ToString();
        }
    }

    /// <summary>Tolerances for comparing points and vectors.</summary>
    public struct Tolerance
    {
        public Tolerance(double equalVector, double equalPoint)
        {
            EqualVector = equalVector;
            EqualPoint = equalPoint;
        }

        public static Tolerance Global => new Tolerance(1e-10, 1e-10);

        public double EqualVector { get; }
        public double EqualPoint { get; }
    }

    /// <summary>A curve in 3D space.</summary>
    public abstract class Curve3d
    {
    }
}
