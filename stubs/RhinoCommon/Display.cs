// Stand-in for Rhino 8 / RhinoCommon: Rhino.Display. There is no renderer: views keep their
// cameras and drawing does nothing.
using System;
using System.Drawing;
using Rhino.Geometry;

namespace Rhino.Display
{
    // A view with its one viewport.
    public class RhinoView
    {
        internal RhinoView(string name, Vector3d cameraDirection)
        {
            ActiveViewport = new RhinoViewport(name, cameraDirection);
        }

        public RhinoViewport ActiveViewport { get; }
        public Guid ActiveViewportID => ActiveViewport.Id;

        public void Redraw() { }
    }

    public class RhinoViewport
    {
        internal RhinoViewport(string name, Vector3d cameraDirection)
        {
            Id = Guid.NewGuid();
            Name = name;
            CameraDirection = cameraDirection;
        }

        public Guid Id { get; }
        public string Name { get; }
        public Vector3d CameraDirection { get; }
    }

    public enum PointStyle
    {
        Simple,
        ControlPoint,
        ActivePoint,
        X,
        RoundSimple,
        RoundControlPoint,
        RoundActivePoint,
    }

    public class DisplayPipeline
    {
        internal DisplayPipeline() { }

        public void DrawPoint(Point3d point, PointStyle style, Color strokeColor, Color fillColor, float radius, float strokeWidth, float secondarySize, float rotationRadians, bool diameterIsInPixels, bool autoScaleForDpi) { }
    }
}
