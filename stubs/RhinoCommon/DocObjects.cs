// Stand-in for Rhino 8 / RhinoCommon: Rhino.DocObjects, the objects of a document and their
// attributes.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Rhino.Geometry;

namespace Rhino.DocObjects
{
    public enum ObjectMode
    {
        Normal = 0,
        Hidden = 1,
        Locked = 2,
        InstanceDefinitionObject = 3,
    }

    [Flags]
    public enum ObjectType : uint
    {
        None = 0,
        Point = 1,
        Curve = 4,
        Surface = 8,
        Brep = 0x10,
        Mesh = 0x20,
        Light = 0x100,
        Grip = 0x4000,
        ClipPlane = 0x20000000,
        // No filter: every type.
        AnyObject = 0,
    }

    public class ObjectAttributes
    {
        // Keys are compared exactly (ordinal).
        readonly Dictionary<string, string> userStrings = new Dictionary<string, string>(StringComparer.Ordinal);

        public ObjectMode Mode { get; set; }
        public int DisplayOrder { get; set; }

        // Null when the key is missing.
        public string GetUserString(string key)
        {
            string value;
            return key != null && userStrings.TryGetValue(key, out value) ? value : null;
        }

        // A null value removes the key.
        public bool SetUserString(string key, string value)
        {
            if (string.IsNullOrEmpty(key))
                return false;
            if (value == null)
                userStrings.Remove(key);
            else
                userStrings[key] = value;
            return true;
        }

        public NameValueCollection GetUserStrings()
        {
            NameValueCollection all = new NameValueCollection();
            foreach (KeyValuePair<string, string> pair in userStrings)
                all.Add(pair.Key, pair.Value);
            return all;
        }

        public ObjectAttributes Duplicate()
        {
            ObjectAttributes copy = new ObjectAttributes { Mode = Mode, DisplayOrder = DisplayOrder };
            foreach (KeyValuePair<string, string> pair in userStrings)
                copy.userStrings.Add(pair.Key, pair.Value);
            return copy;
        }

        internal bool SameAs(ObjectAttributes other) =>
            Mode == other.Mode && DisplayOrder == other.DisplayOrder && userStrings.Count == other.userStrings.Count
            && userStrings.All(pair => other.GetUserString(pair.Key) == pair.Value);
    }

    // An object of a document. Its geometry is live: changing it moves the object at once. Its
    // attributes are live too, but the document goes by the attributes last committed (mode,
    // user strings) until CommitChanges commits the live ones.
    public class RhinoObject
    {
        ObjectAttributes attributes;

        internal RhinoObject(RhinoDoc doc, GeometryBase geometry, ObjectAttributes attributes, ObjectType type)
        {
            Id = Guid.NewGuid();
            Document = doc;
            Geometry = geometry;
            ObjectType = type;
            this.attributes = attributes != null ? attributes.Duplicate() : new ObjectAttributes();
            Committed = this.attributes.Duplicate();
        }

        public Guid Id { get; }
        public RhinoDoc Document { get; }
        public GeometryBase Geometry { get; }
        public ObjectType ObjectType { get; }

        public ObjectAttributes Attributes
        {
            get { return attributes; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                attributes = value.Duplicate();
            }
        }

        public bool IsHidden => Committed.Mode == ObjectMode.Hidden;

        // The attributes as last committed: what the document goes by.
        internal ObjectAttributes Committed { get; private set; }

        internal bool IsDeleted { get; set; }

        // Commits the live attributes. When they differ from those last committed, the new ones
        // are remembered first and then RhinoDoc.ModifyObjectAttributes is raised, so a handler
        // may change the attributes and commit again.
        public bool CommitChanges()
        {
            if (IsDeleted)
                return false;
            if (attributes.SameAs(Committed))
                return true;
            ObjectAttributes old = Committed;
            Committed = attributes.Duplicate();
            Document.OnModifyObjectAttributes(this, old, Committed.Duplicate());
            return true;
        }
    }

    public class ClippingPlaneObject : RhinoObject
    {
        internal ClippingPlaneObject(RhinoDoc doc, ClippingPlaneSurface surface, ObjectAttributes attributes)
            : base(doc, surface, attributes, ObjectType.ClipPlane) { }

        public ClippingPlaneSurface ClippingPlaneGeometry => (ClippingPlaneSurface)Geometry;
    }

    public class BrepObject : RhinoObject
    {
        internal BrepObject(RhinoDoc doc, Brep brep, ObjectAttributes attributes)
            : base(doc, brep, attributes, ObjectType.Brep) { }
    }

    // A reference to an object by its id, looked up in the active document.
    public class ObjRef
    {
        public ObjRef(Guid id)
        {
            ObjectId = id;
        }

        public Guid ObjectId { get; }

        // Null when the active document has no such object.
        public RhinoObject Object() => RhinoDoc.ActiveDoc?.Objects.Find(ObjectId);

        public GeometryBase Geometry() => Object()?.Geometry;
    }

    // Which objects an enumeration takes. The stand-in's documents hold no lights, grips,
    // reference objects or deleted objects, so those switches select nothing more.
    public class ObjectEnumeratorSettings
    {
        public bool NormalObjects { get; set; } = true;
        public bool LockedObjects { get; set; } = true;
        public bool HiddenObjects { get; set; }
        public bool ReferenceObjects { get; set; } = true;
        public bool IncludeLights { get; set; }
        public bool IncludeGrips { get; set; }
        public ObjectType ObjectTypeFilter { get; set; } = ObjectType.AnyObject;

        internal bool Accepts(RhinoObject obj)
        {
            if (ObjectTypeFilter != ObjectType.AnyObject && (obj.ObjectType & ObjectTypeFilter) == 0)
                return false;
            switch (obj.Committed.Mode)
            {
                case ObjectMode.Normal: return NormalObjects;
                case ObjectMode.Locked: return LockedObjects;
                case ObjectMode.Hidden: return HiddenObjects;
                default: return false;
            }
        }
    }

    public class RhinoModifyObjectAttributesEventArgs : EventArgs
    {
        internal RhinoModifyObjectAttributesEventArgs(RhinoDoc doc, RhinoObject obj, ObjectAttributes oldAttributes, ObjectAttributes newAttributes)
        {
            Document = doc;
            RhinoObject = obj;
            OldAttributes = oldAttributes;
            NewAttributes = newAttributes;
        }

        public RhinoDoc Document { get; }
        public RhinoObject RhinoObject { get; }
        public ObjectAttributes OldAttributes { get; }
        public ObjectAttributes NewAttributes { get; }
    }
}
