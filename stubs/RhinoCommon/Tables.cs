// Stand-in for Rhino 8 / RhinoCommon: Rhino.DocObjects.Tables, a document's objects, strings and
// views.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Rhino.Display;
using Rhino.Geometry;

namespace Rhino.DocObjects.Tables
{
    public class ObjectTable : IEnumerable<RhinoObject>
    {
        readonly RhinoDoc doc;
        readonly List<RhinoObject> objects = new List<RhinoObject>();

        internal ObjectTable(RhinoDoc doc)
        {
            this.doc = doc;
        }

        // A clipping plane rectangle uMagnitude wide and vMagnitude high, centred on the plane's
        // origin, clipping the given viewports. Guid.Empty when the plane has no normal, a size is
        // not positive or no viewport is given.
        public Guid AddClippingPlane(Plane plane, double uMagnitude, double vMagnitude, IEnumerable<Guid> clippedViewportIds, ObjectAttributes attributes)
        {
            Guid[] ids = clippedViewportIds?.ToArray() ?? new Guid[0];
            if (plane.Normal.Length == 0 || !(uMagnitude > 0) || !(vMagnitude > 0) || ids.Length == 0)
                return Guid.Empty;
            return Add(new ClippingPlaneObject(doc, new ClippingPlaneSurface(plane, uMagnitude, vMagnitude, ids), attributes));
        }

        public Guid AddBrep(Brep brep) => AddBrep(brep, null);

        public Guid AddBrep(Brep brep, ObjectAttributes attributes) =>
            brep == null ? Guid.Empty : Add(new BrepObject(doc, brep, attributes));

        Guid Add(RhinoObject obj)
        {
            objects.Add(obj);
            return obj.Id;
        }

        // Null when there is no such object.
        public RhinoObject Find(Guid id) => objects.FirstOrDefault(o => o.Id == id);

        // Without ignoreModes a hidden or locked object is not deleted. quiet leaves out the
        // message for an object that could not be deleted.
        public bool Delete(RhinoObject obj, bool quiet, bool ignoreModes)
        {
            bool deleted = obj != null && objects.Contains(obj)
                && (ignoreModes || obj.Committed.Mode == ObjectMode.Normal)
                && objects.Remove(obj);
            if (deleted)
                obj.IsDeleted = true;
            else if (!quiet)
                RhinoApp.WriteLine("Unable to delete object.");
            return deleted;
        }

        public bool Delete(ObjRef objref, bool quiet, bool ignoreModes) =>
            Delete(objref == null ? null : Find(objref.ObjectId), quiet, ignoreModes);

        // Every object, hidden and locked ones included, whose attributes hold key with value.
        public RhinoObject[] FindByUserString(string key, string value, bool caseSensitive) =>
            objects.Where(o => HasUserString(o, key, value, caseSensitive)).ToArray();

        // Only attributes carry user strings here, so searchGeometry finds nothing more.
        public RhinoObject[] FindByUserString(string key, string value, bool caseSensitive, bool searchGeometry, bool searchAttributes, ObjectEnumeratorSettings filter)
        {
            if (!searchAttributes)
                return new RhinoObject[0];
            return objects.Where(o => filter.Accepts(o) && HasUserString(o, key, value, caseSensitive)).ToArray();
        }

        static bool HasUserString(RhinoObject obj, string key, string value, bool caseSensitive)
        {
            string found = obj.Committed.GetUserString(key);
            return found != null && string.Equals(found, value,
                caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
        }

        public RhinoObject[] FindByFilter(ObjectEnumeratorSettings filter) => objects.Where(filter.Accepts).ToArray();

        // Every object in the order they were added.
        public IEnumerator<RhinoObject> GetEnumerator() => objects.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class StringTable
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        // Null when the key is missing.
        public string GetValue(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : null;
        }

        // Returns the previous value, null when there was none.
        public string SetString(string key, string value)
        {
            string previous = GetValue(key);
            values[key] = value;
            return previous;
        }
    }

    public class ViewTable
    {
        readonly List<RhinoView> views = new List<RhinoView>();

        internal void Add(RhinoView view)
        {
            views.Add(view);
        }

        public RhinoView ActiveView { get; set; }

        // All views here are standard model views; there are no page (layout) views.
        public RhinoView[] GetViewList(bool includeStandardViews, bool includePageViews) =>
            includeStandardViews ? views.ToArray() : new RhinoView[0];

        // There is no renderer, so there is nothing to draw.
        public void Redraw() { }
    }
}
