// Stand-in for Rhino 8 / RhinoCommon: Rhino.Geometry, the points, vectors, planes, boxes and the
// two kinds of geometry (box breps and clipping plane rectangles) that LorsaVio works with.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Rhino.Geometry
{
    public struct Point3d : IEquatable<Point3d>
    {
        // Rhino's "unset" number; a point made of it marks "no point".
        internal const double UnsetValue = -1.23432101234321e+308;

        public Point3d(double x, double y, double z) : this()
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Point3d(Point3d point) : this(point.X, point.Y, point.Z) { }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public static Point3d Unset => new Point3d(UnsetValue, UnsetValue, UnsetValue);

        // Neither unset nor NaN or infinite.
        internal bool IsValidPoint => Valid(X) && Valid(Y) && Valid(Z);

        static bool Valid(double d) => d != UnsetValue && !double.IsNaN(d) && !double.IsInfinity(d);

        public double this[int index] =>
            index == 0 ? X : index == 1 ? Y : index == 2 ? Z : throw new IndexOutOfRangeException();

        public void Transform(Transform xform)
        {
            this = xform.Apply(this);
        }

        public static Point3d operator +(Point3d point, Vector3d vector) =>
            new Point3d(point.X + vector.X, point.Y + vector.Y, point.Z + vector.Z);

        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

        public static bool operator ==(Point3d a, Point3d b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        public static bool operator !=(Point3d a, Point3d b) => !(a == b);
        public bool Equals(Point3d other) => this == other;
        public override bool Equals(object obj) => obj is Point3d p && this == p;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);

        // Written the way the command line reads a point back: "x,y,z".
        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", X, Y, Z);
    }

    public struct Vector3d : IEquatable<Vector3d>
    {
        public Vector3d(double x, double y, double z) : this()
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);

        public static Vector3d operator *(Vector3d v, double t) => new Vector3d(v.X * t, v.Y * t, v.Z * t);
        public static Vector3d operator *(double t, Vector3d v) => v * t;
        public static Vector3d operator -(Vector3d v) => new Vector3d(-v.X, -v.Y, -v.Z);

        public static bool operator ==(Vector3d a, Vector3d b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        public static bool operator !=(Vector3d a, Vector3d b) => !(a == b);
        public bool Equals(Vector3d other) => this == other;
        public override bool Equals(object obj) => obj is Vector3d v && this == v;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", X, Y, Z);

        internal static double Dot(Vector3d a, Vector3d b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

        internal static Vector3d Cross(Vector3d a, Vector3d b) =>
            new Vector3d(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);

        // The vector scaled to length 1; a zero vector stays zero.
        internal Vector3d Unitized()
        {
            double length = Length;
            return length > 0 ? this * (1.0 / length) : this;
        }
    }

    public struct Plane
    {
        // The normal is made unit length; XAxis and YAxis are unit vectors perpendicular to it and
        // to each other, with XAxis x YAxis = Normal. A normal along world Z gives world X and Y.
        public Plane(Point3d origin, Vector3d normal) : this()
        {
            Origin = origin;
            Normal = normal.Unitized();
            Vector3d seed = Math.Abs(Normal.X) < 0.9 ? new Vector3d(1, 0, 0) : new Vector3d(0, 1, 0);
            double along = Vector3d.Dot(seed, Normal);
            XAxis = new Vector3d(seed.X - Normal.X * along, seed.Y - Normal.Y * along, seed.Z - Normal.Z * along).Unitized();
            YAxis = Vector3d.Cross(Normal, XAxis);
        }

        public Point3d Origin { get; set; }
        public Vector3d Normal { get; }
        public Vector3d XAxis { get; }
        public Vector3d YAxis { get; }
    }

    public struct BoundingBox
    {
        public BoundingBox(double minX, double minY, double minZ, double maxX, double maxY, double maxZ)
            : this(new Point3d(minX, minY, minZ), new Point3d(maxX, maxY, maxZ)) { }

        public BoundingBox(Point3d min, Point3d max) : this()
        {
            Min = min;
            Max = max;
        }

        public Point3d Min { get; set; }
        public Point3d Max { get; set; }

        // An invalid box: Min lies above Max.
        public static BoundingBox Empty => new BoundingBox(1, 0, 0, -1, 0, 0);

        public bool IsValid =>
            Min.IsValidPoint && Max.IsValidPoint && Min.X <= Max.X && Min.Y <= Max.Y && Min.Z <= Max.Z;

        // Grows this box to hold the other one; an invalid box takes the other as it is.
        public void Union(BoundingBox other)
        {
            if (!other.IsValid)
                return;
            if (!IsValid)
            {
                this = other;
                return;
            }
            Min = new Point3d(Math.Min(Min.X, other.Min.X), Math.Min(Min.Y, other.Min.Y), Math.Min(Min.Z, other.Min.Z));
            Max = new Point3d(Math.Max(Max.X, other.Max.X), Math.Max(Max.Y, other.Max.Y), Math.Max(Max.Z, other.Max.Z));
        }

        public void Union(Point3d point)
        {
            Union(new BoundingBox(point, point));
        }

        // Moves every side outward by amount (inward when it is negative); an invalid box stays.
        public void Inflate(double amount)
        {
            if (!IsValid)
                return;
            Min = new Point3d(Min.X - amount, Min.Y - amount, Min.Z - amount);
            Max = new Point3d(Max.X + amount, Max.Y + amount, Max.Z + amount);
        }

        // Bottom four counter-clockwise from Min, then the top four in the same order; null for
        // an invalid box.
        public Point3d[] GetCorners()
        {
            if (!IsValid)
                return null;
            double x0 = Min.X, y0 = Min.Y, z0 = Min.Z, x1 = Max.X, y1 = Max.Y, z1 = Max.Z;
            return new[]
            {
                new Point3d(x0, y0, z0), new Point3d(x1, y0, z0), new Point3d(x1, y1, z0), new Point3d(x0, y1, z0),
                new Point3d(x0, y0, z1), new Point3d(x1, y0, z1), new Point3d(x1, y1, z1), new Point3d(x0, y1, z1),
            };
        }

    }

    // A transformation. Only translations are made here, so it is kept as the motion it applies.
    public struct Transform
    {
        Vector3d motion;

        public static Transform Translation(Vector3d motion) => new Transform { motion = motion };

        internal Point3d Apply(Point3d p) => p + motion;
    }

    // Geometry here is described by the corner points it spans; its bounding box is theirs.
    public abstract class GeometryBase
    {
        internal GeometryBase() { }

        public virtual BoundingBox GetBoundingBox(bool accurate)
        {
            BoundingBox box = BoundingBox.Empty;
            foreach (Point3d p in Corners())
                box.Union(p);
            return box;
        }

        public bool Translate(Vector3d translationVector) =>
            Transform(Rhino.Geometry.Transform.Translation(translationVector));

        public bool Transform(Transform xform)
        {
            ApplyTransform(xform);
            return true;
        }

        internal abstract IEnumerable<Point3d> Corners();
        internal abstract void ApplyTransform(Transform xform);
    }

    // Only boxes: the eight corners of the box it was made from.
    public class Brep : GeometryBase
    {
        readonly Point3d[] corners;

        Brep(Point3d[] corners)
        {
            this.corners = corners;
        }

        // Null for an invalid box.
        public static Brep CreateFromBox(BoundingBox box) => box.IsValid ? new Brep(box.GetCorners()) : null;

        internal override IEnumerable<Point3d> Corners() => corners.ToArray();

        internal override void ApplyTransform(Transform xform)
        {
            for (int i = 0; i < corners.Length; i++)
                corners[i] = xform.Apply(corners[i]);
        }
    }

    // A rectangle centred on Plane.Origin: width along Plane.XAxis, height along Plane.YAxis.
    public class ClippingPlaneSurface : GeometryBase
    {
        readonly double width, height;
        readonly Guid[] viewportIds;

        internal ClippingPlaneSurface(Plane plane, double width, double height, IEnumerable<Guid> viewportIds)
        {
            Plane = plane;
            this.width = width;
            this.height = height;
            this.viewportIds = viewportIds.ToArray();
        }

        public Plane Plane { get; set; }

        // The viewports that this plane clips.
        public Guid[] ViewportIds() => viewportIds.ToArray();

        internal override IEnumerable<Point3d> Corners()
        {
            Plane p = Plane;
            Vector3d u = p.XAxis * (width / 2), v = p.YAxis * (height / 2);
            return new[] { p.Origin + -u + -v, p.Origin + u + -v, p.Origin + u + v, p.Origin + -u + v };
        }

        internal override void ApplyTransform(Transform xform)
        {
            Plane plane = Plane;
            plane.Origin = xform.Apply(plane.Origin);
            Plane = plane;
        }
    }
}

namespace Rhino.Collections
{
    // A plain list of points.
    public class Point3dList : List<Rhino.Geometry.Point3d>
    {
        public Point3dList() { }
        public Point3dList(IEnumerable<Rhino.Geometry.Point3d> points) : base(points) { }
    }
}
