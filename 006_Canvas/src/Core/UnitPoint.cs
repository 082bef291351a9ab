/*
 * Represents points and directions in design units, with NaN coordinates marking an empty point,
 * and serializes X and Y with protobuf. The partial parts add subtraction to get a displacement,
 * addition, and Move by such an offset, so an offset is itself a UnitPoint.
 */
using System;
using ProtoBuf;

namespace Canvas
{
    /// <summary>
    /// 设计单位(毫米)下的一个点，Y 轴向上
    /// </summary>
    [ProtoContract]
    public partial struct UnitPoint
    {
        /// <summary>
        /// Any point with a NaN coordinate counts as empty, not only this one.
        /// </summary>
        public static UnitPoint Empty = new UnitPoint(double.NaN, double.NaN);

        [ProtoMember(1)]
        public double X { get; set; }

        [ProtoMember(2)]
        public double Y { get; set; }

        public UnitPoint(double x, double y) : this()
        {
            X = x;
            Y = y;
        }

        public bool IsEmpty
        {
            get { return double.IsNaN(X) || double.IsNaN(Y); }
        }

        public string PosAsString()
        {
            // Prints up to two decimals without trailing zeros: (3.14159, 2) prints "3.14, 2".
            return string.Format("{0:0.##}, {1:0.##}", X, Y);
        }

        public UnitPoint Move(double dx, double dy)
        {
            return new UnitPoint(X + dx, Y + dy);
        }

        public static bool operator ==(UnitPoint a, UnitPoint b)
        {
            // NaN never equals itself, so without the second clause two empty points would compare
            // unequal. With it, (NaN, 5) equals (1, NaN).
            return a.X == b.X && a.Y == b.Y || a.IsEmpty && b.IsEmpty;
        }

        public static bool operator !=(UnitPoint a, UnitPoint b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is UnitPoint && (UnitPoint)obj == this;
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ Y.GetHashCode();
        }

        public override string ToString()
        {
            return PosAsString();
        }
    }

    /// <summary>
    /// 设计单位下的一个方向
    /// </summary>
    public struct UnitVector
    {
        public static readonly UnitVector AxisX = new UnitVector(1, 0);
        public static readonly UnitVector AxisY = new UnitVector(0, 1);

        public double X { get; }
        public double Y { get; }

        public UnitVector(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}

namespace Canvas
{
    public partial struct UnitPoint
    {
        /// <summary>
        /// 两点之差，作为位移用
        /// </summary>
        public static UnitPoint operator -(UnitPoint a, UnitPoint b)
        {
            // a - b is the offset that moves b onto a: (5,7) - (2,3) = (3,4), and
            // (2,3).Move((3,4)) gives back (5,7).
            return new UnitPoint(a.X - b.X, a.Y - b.Y);
        }

        public UnitPoint Move(UnitPoint offset)
        {
            return Move(offset.X, offset.Y);
        }
    }
}

namespace Canvas
{
    public partial struct UnitPoint
    {
        public static UnitPoint operator +(UnitPoint a, UnitPoint b)
        {
            return new UnitPoint(a.X + b.X, a.Y + b.Y);
        }
    }
}
