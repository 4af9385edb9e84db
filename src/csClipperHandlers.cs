using Rhino.DocObjects;

namespace ValvivelEventHandler
{
    /// <summary>
    /// Document event handlers of the clipping box.
    /// </summary>
    public static class csClipperHandlers
    {
        /// <summary>
        /// Box planes stay hidden: a box plane that anything but the panel makes visible (Rhino's
        /// Show, say) is hidden again. Other objects are left alone.
        /// </summary>
        public static void onAttrModify(object sender, RhinoModifyObjectAttributesEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewAttributes.GetUserString("CP")) || e.NewAttributes.Mode == ObjectMode.Hidden)
                return;
            e.RhinoObject.Attributes.Mode = ObjectMode.Hidden;
            e.RhinoObject.CommitChanges();
        }
    }
}
