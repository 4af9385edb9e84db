/*
 * Runs a temporary section view. A picked point becomes the origin of a clipping plane facing the
 * active view's camera direction. The user can then step that origin along the view direction by
 * typing numbers. RunCommand and the dynamic-draw handler share the fields cpGuid, pt, camDir and
 * prePt. Every change is applied by rewriting the stored clipping plane and committing it. The
 * plane is deleted when the loop ends.
 */
using Rhino;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Display;
using System.Drawing;
using System;
using Rhino.UI;

namespace LorsaVio
{
    public class CmdDynamicSection : Command
    {
        public CmdDynamicSection() => Instance = this;
        public static CmdDynamicSection Instance { get; private set; }
        public override string EnglishName => "ncDynamicSection";
        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            // Cancelling the pick returns here, before any clipping plane exists.
            var result = RhinoGet.GetPoint("Select a point", false, out pt);
            if (result != Result.Success) return result;

            var viewportId = doc.Views.ActiveView.ActiveViewport.Id;

            camDir = doc.Views.ActiveView.ActiveViewport.CameraDirection;

            // This 100 by 100 plane clips only the active viewport. Its id is kept in cpGuid so
            // the draw handler and the final delete can find it.
            cpGuid = doc.Objects.AddClippingPlane(new Plane(pt, camDir), 100, 100, new Guid[] { viewportId },
                new ObjectAttributes
                {
                    DisplayOrder = -1
                });
            while (true)
            {
                var gopt = new GetPoint();
                // A new getter is made on each pass. It accepts typed numbers, and its DynamicDraw
                // handler keeps the plane facing the camera while the mouse moves.
                gopt.AcceptNumber(true, false);
                gopt.SetCommandPrompt("Enter a number to change point on camera direction or Press space to close dynamic section..");
                gopt.DynamicDraw += Gopt_DynamicDraw;
                var res = gopt.Get();
                if (res == GetResult.Number)
                {
                    camDir = doc.Views.ActiveView.ActiveViewport.CameraDirection;
                    // Example: camera direction (0,0,-1), pt (0,0,10), typed 4 moves pt to
                    // (0,0,6). A negative number moves the other way.
                    pt.Transform(Transform.Translation(camDir * gopt.Number()));
                    // Null arguments skip the point marker but still move the clipping plane to
                    // the new pt.
                    Gopt_DynamicDraw(null, null);
                    doc.Views.Redraw();
                }
                else
                {
                    // Any result other than a number ends the loop, including a picked point,
                    // Enter or Esc, and the plane is then deleted.
                    break;
                }
            }
            doc.Objects.Delete(new ObjRef(cpGuid), true, true);
            doc.Views.Redraw();
            return Result.Success;
        }

        System.Guid cpGuid;
        Point3d pt;
        Vector3d camDir;
        Point3d prePt = Point3d.Unset;
        void Gopt_DynamicDraw(object sender, GetPointDrawEventArgs e)
        {
            var doc = RhinoDoc.ActiveDoc;
            if (e != null)
                e.Display.DrawPoint(pt, PointStyle.RoundActivePoint, Color.DarkCyan, Color.DarkCyan, 5, 5, 1, 1, true, true);
            // Skips the commit when neither the point nor the view direction changed since the
            // last one; prePt holds the last committed origin.
            if (prePt != Point3d.Unset)
                if (camDir == doc.Views.ActiveView.ActiveViewport.CameraDirection && pt == prePt)
                    return;
            camDir = doc.Views.ActiveView.ActiveViewport.CameraDirection;
            var obj = new ObjRef(cpGuid).Object();
            var plane = new Plane(pt, camDir);
            (obj as ClippingPlaneObject).ClippingPlaneGeometry.Plane = plane;
            obj.CommitChanges();
            prePt = new Point3d(pt);
        }
    }
}
