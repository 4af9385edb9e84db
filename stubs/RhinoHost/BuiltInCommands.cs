// Stand-in for Rhino 8 itself: the few of Rhino's own commands that a user of the stand-in host
// needs.
using System;
using System.Collections.Specialized;
using System.Linq;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.UI;

namespace RhinoHost
{
    // A box between two opposite corners.
    class BoxCommand : Command
    {
        /// <summary>
        /// Here two opposite corners give the whole box, where Rhino's Box command asks for a base
        /// rectangle and then a height.
        /// </summary>
        public override string EnglishName => "Box";

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            Point3d first, other;
            Result result = RhinoGet.GetPoint("First corner of box", false, out first);
            if (result != Result.Success)
                return result;
            result = RhinoGet.GetPoint("Other corner of box", false, out other);
            if (result != Result.Success)
                return result;
            BoundingBox box = BoundingBox.Empty;
            box.Union(first);
            box.Union(other);
            Guid id = doc.Objects.AddBrep(Brep.CreateFromBox(box));
            if (id == Guid.Empty)
            {
                RhinoApp.WriteLine("Unable to create box.");
                return Result.Failure;
            }
            RhinoApp.WriteLine("Added box " + id);
            return Result.Success;
        }
    }

    // Shows every hidden object by changing its attributes, as Rhino's Show does.
    class ShowCommand : Command
    {
        public override string EnglishName => "Show";

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            int shown = 0;
            foreach (RhinoObject obj in doc.Objects.Where(o => o.IsHidden).ToArray())
            {
                obj.Attributes.Mode = ObjectMode.Normal;
                obj.CommitChanges();
                shown++;
            }
            RhinoApp.WriteLine(shown + " object(s) shown.");
            return Result.Success;
        }
    }

    // Lists every object of the document.
    class WhatCommand : Command
    {
        public override string EnglishName => "What";

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            RhinoObject[] all = doc.Objects.ToArray();
            RhinoApp.WriteLine(all.Length + " object(s)");
            foreach (RhinoObject obj in all)
            {
                BoundingBox box = obj.Geometry.GetBoundingBox(true);
                RhinoApp.WriteLine("{0} {1} {2} box {3} to {4}", obj.Id, Enum.GetName(typeof(ObjectType), obj.ObjectType), obj.Attributes.Mode, box.Min, box.Max);
                NameValueCollection strings = obj.Attributes.GetUserStrings();
                foreach (string key in strings)
                    RhinoApp.WriteLine("  user string {0} = {1}", key, strings[key]);
                ClippingPlaneObject clip = obj as ClippingPlaneObject;
                if (clip != null)
                {
                    Plane plane = clip.ClippingPlaneGeometry.Plane;
                    RhinoApp.WriteLine("  clipping plane at {0} normal {1}, clips {2} viewport(s)",
                        plane.Origin, plane.Normal, clip.ClippingPlaneGeometry.ViewportIds().Length);
                }
            }
            return Result.Success;
        }
    }

    // Opens every registered panel.
    class PanelsCommand : Command
    {
        public override string EnglishName => "Panels";

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            Guid[] ids = Panels.RegisteredPanelIds();
            if (ids.Length == 0)
                RhinoApp.WriteLine("No panels registered.");
            foreach (Guid id in ids)
                Panels.OpenPanel(id);
            return Result.Success;
        }
    }

    class ExitCommand : Command
    {
        public override string EnglishName => "Exit";

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            Program.ExitRequested = true;
            return Result.Success;
        }
    }
}
