using System;
using System.Globalization;
using System.Linq;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace ClipperManager
{
    /// <summary>
    /// Keeps the clipping box: six hidden clipping planes, one on each face of a box, each carrying
    /// its side in the "CP" user string, with the sides' positions and boundaries kept in the
    /// document strings that the panel reads.
    /// </summary>
    public static class csCPManager
    {
        private const string KEY_USERTEXT_CP = "CP";
        // Side, axis, and whether it lies on the box's minimum face.
        private static readonly (string side, int axis, bool min)[] SIDES =
        {
            ("x11", 0, true), ("x22", 0, false),
            ("y11", 1, true), ("y22", 1, false),
            ("z11", 2, true), ("z22", 2, false)
        };

        /// <summary>
        /// Replaces the box planes by six planes on the faces of box, each pointing into it and
        /// clipping every view or the active one, and stores each side's position. With
        /// setBoundaries, box also becomes the sliders' boundaries, stored as whole numbers that
        /// hold it.
        /// </summary>
        public static void SetClipPlanes(BoundingBox box, bool setBoundaries, bool allViews)
        {
            RhinoDoc doc = RhinoDoc.ActiveDoc;
            foreach (var s in SIDES)
                foreach (RhinoObject obj in doc.Objects.FindByUserString(KEY_USERTEXT_CP, s.side, true))
                    doc.Objects.Delete(obj, true, true);

            Guid[] viewports = allViews
                ? doc.Views.GetViewList(true, false).Select(v => v.ActiveViewportID).ToArray()
                : new Guid[] { doc.Views.ActiveView.ActiveViewportID };
            Point3d center = new Point3d((box.Min.X + box.Max.X) / 2, (box.Min.Y + box.Max.Y) / 2, (box.Min.Z + box.Max.Z) / 2);
            // Each plane spans its own face only, so a box round every object, these planes
            // included, is the same box (Maximize Boundaries).
            Vector3d extent = box.Max - box.Min;

            foreach (var s in SIDES)
            {
                double position = s.min ? box.Min[s.axis] : box.Max[s.axis];
                double[] origin = { center.X, center.Y, center.Z };
                origin[s.axis] = position;
                double[] normal = new double[3];
                normal[s.axis] = s.min ? 1 : -1;

                ObjectAttributes attributes = new ObjectAttributes { Mode = ObjectMode.Hidden };
                attributes.SetUserString(KEY_USERTEXT_CP, s.side);
                Plane plane = new Plane(new Point3d(origin[0], origin[1], origin[2]), new Vector3d(normal[0], normal[1], normal[2]));
                doc.Objects.AddClippingPlane(plane, Span(plane.XAxis, extent), Span(plane.YAxis, extent), viewports, attributes);

                doc.Strings.SetString("cpp" + s.side, position.ToString(CultureInfo.InvariantCulture));
                if (setBoundaries)
                    doc.Strings.SetString("cp" + s.side, (s.min ? Math.Floor(position) : Math.Ceiling(position)).ToString(CultureInfo.InvariantCulture));
            }
        }

        // The box's extent along an axis of a plane on its face; at least 1, as a plane needs a size.
        private static double Span(Vector3d axis, Vector3d extent) =>
            Math.Max(1, Math.Abs(axis.X) * extent.X + Math.Abs(axis.Y) * extent.Y + Math.Abs(axis.Z) * extent.Z);

        /// <summary>
        /// Rebuilds the planes where the stored positions put them; throws when one is missing or
        /// unreadable.
        /// </summary>
        public static void AddClipPlanes(bool allViews)
        {
            RhinoDoc doc = RhinoDoc.ActiveDoc;
            double[] p = SIDES.Select(s => double.Parse(doc.Strings.GetValue("cpp" + s.side), CultureInfo.InvariantCulture)).ToArray();
            SetClipPlanes(new BoundingBox(p[0], p[2], p[4], p[1], p[3], p[5]), false, allViews);
        }
    }
}
