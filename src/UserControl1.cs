/*
 * Implements a Rhino docked panel that drives six axis-aligned clipping planes around the model,
 * and stores named plane boxes ("scenes") per project through ModelNCSQLite. Each plane is a
 * ClippingPlaneObject whose CP user string holds its direction value. One of the six direction
 * checkboxes selects a plane, and the trackbar's ValueChanged runs TrackbarChange, which slides
 * that plane along its axis. doc.Strings carries the trackbar range, the last positions and the
 * enabled state between sessions. Box-wide actions uncheck the directions, pass a BoundingBox to
 * csCPManager.SetClipPlanes, then call ToggleDirectionCbs so the trackbar re-reads its range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using ClipperManager;

namespace LorsaVio
{
    [System.Runtime.InteropServices.Guid("AD85DE53-09F1-4AD3-9FBF-D925EAAE3F93")]
    [CommandStyle(Style.ScriptRunner)]
    public partial class UserControl1 : UserControl
    {

        #region cp info

        /// <summary>
        /// User-string key on each managed clipping plane. Its value is one of the DIRECTIONS_*
        /// constants, and the lookups below search by that value. btnResizeCP_Click also uses it to
        /// keep the box's own planes out of the extents it measures.
        /// </summary>
        private const string KEY_USERTEXT_CP = "CP";
        /// <summary>
        /// doc.Strings keys holding the trackbar range for each axis as integer text. SetUpTrackBar
        /// pairs the aft/fwd, stb/ps and down/up keys as minimum and maximum, and returns without
        /// touching the trackbar if either value does not parse.
        /// </summary>
        private const string CP_BOUNDARY_AFT = "cpx11";
        private const string CP_BOUNDARY_FWD = "cpx22";
        private const string CP_BOUNDARY_STB = "cpy11";
        private const string CP_BOUNDARY_PS = "cpy22";
        private const string CP_BOUNDARY_DOWN = "cpz11";
        private const string CP_BOUNDARY_UP = "cpz22";

        /// <summary>
        /// doc.Strings keys that TrackbarChange writes with the selected plane's new integer
        /// position after each accepted move.
        /// </summary>
        private const string CP_POSITION_AFT = "cppx11";
        private const string CP_POSITION_FWD = "cppx22";
        private const string CP_POSITION_STB = "cppy11";
        private const string CP_POSITION_PS = "cppy22";
        private const string CP_POSITION_DOWN = "cppz11";
        private const string CP_POSITION_UP = "cppz22";

        /// <summary>
        /// User-string values naming each plane. The 11 suffix marks the low end of an axis (aft x,
        /// stb y, down z) and 22 the high end. InflateBox, DeflateBox and the scene code read them
        /// in that order as box minimum and maximum.
        /// </summary>
        private const string DIRECTIONS_AFT = "x11";
        private const string DIRECTIONS_FWD = "x22";
        private const string DIRECTIONS_STB = "y11";
        private const string DIRECTIONS_PS = "y22";
        private const string DIRECTIONS_DOWN = "z11";
        private const string DIRECTIONS_UP = "z22";


        #endregion cp info

        /// <summary>
        /// Flips the enable checkbox. Each assignment raises cbEnableCP_CheckedChanged, so
        /// disabling deletes the planes (possibly after a prompt) and enabling adds them again.
        /// </summary>
        internal void ToggleEnable()
        {
            if(cbEnableCP.Checked)
            {
                cbEnableCP.Checked = false;
                csLogger.devLog("Clipping planes are disabled!");
            }
            else
            {
                cbEnableCP.Checked = true;
                csLogger.devLog("Clipping planes are enabled!");
            }
        }

        /// <summary>
        /// Evaluated on every access, so each call works against whichever document is active at
        /// that moment rather than the one present when the panel was built.
        /// </summary>
        Rhino.RhinoDoc doc => Rhino.RhinoDoc.ActiveDoc;
        /// <summary>
        /// Includes locked and hidden objects. TrackbarChange hides a plane after moving it, so its
        /// lookups need these settings to find that plane again on the next move.
        /// </summary>
        Rhino.DocObjects.ObjectEnumeratorSettings object_enumerator_settings = new Rhino.DocObjects.ObjectEnumeratorSettings() {
            IncludeLights = false,
            IncludeGrips = false,
            LockedObjects = true,
            HiddenObjects = true
        };
        /// <summary>
        /// Set by the Begin/End command event handlers below to track whether a Rhino command is in
        /// progress.
        /// </summary>
        private bool onCommandRunning = false;
        /// <summary>
        /// Six direction checkboxes that UncheckDirections walks. The array is filled at the end of
        /// UserControl1_Load, so no direction box may be checked with its handler attached before
        /// that point.
        /// </summary>
        private CheckBox[] arrCB;
        /// <summary>
        /// The panel subscribes to Rhino's static command events and registers itself with the
        /// plugin instance. The plugin keeps that reference, and the events theirs, until the
        /// control is disposed.
        /// </summary>
        public UserControl1()
        {
            InitializeComponent();

            // OnBeginCommand and OnEndCommand track whether a Rhino command is running in
            // onCommandRunning.
            Rhino.Commands.Command.BeginCommand += OnBeginCommand;
            Rhino.Commands.Command.EndCommand += OnEndCommand;

            // very important - need a reference to this panel for life time management
            LorsaVioPlugIn.Instance.UserControl = this;
            this.Disposed += UserControl1_Disposed;
        }

        /// <summary>
        /// Turning enable off and then on deletes and recreates the planes through
        /// cbEnableCP_CheckedChanged. If the box started unchecked, the first assignment raises
        /// nothing and only the enable runs. All directions are then cleared, leaving the trackbar
        /// reset and the position box read-only.
        /// </summary>
        public void FixCPUIops()
        {
            cbEnableCP.Checked = false;
            cbEnableCP.Checked = true;

            cbAft.Checked = false;
            cbPs.Checked = false;
            cbStb.Checked = false;
            cbFwd.Checked = false;
            cbDown.Checked = false;
            cbUp.Checked = false;
        }

        /// <summary>
        /// Mirrors the constructor. A static event keeps its subscribers reachable, so leaving the
        /// handlers attached would keep this disposed panel alive and still receiving command
        /// events.
        /// </summary>
        void UserControl1_Disposed(object sender, EventArgs e)
        {
            Rhino.Commands.Command.BeginCommand -= OnBeginCommand;
            Rhino.Commands.Command.EndCommand -= OnEndCommand;
            LorsaVioPlugIn.Instance.UserControl = null;
        }

        /// <summary>
        /// Returns the ID of this panel.
        /// </summary>
        public static Guid PanelId
        {
            get
            {
                // Read from the Guid attribute on the class, so editing that attribute changes the
                // id the panel is registered and found under.
                return typeof(UserControl1).GUID;
            }
        }

        /// <summary>
        /// The enable box starts checked from the designer. A "True" state therefore changes
        /// nothing and raises no event, while a missing or "False" state unchecks it and runs the
        /// delete path of cbEnableCP_CheckedChanged during load.
        /// </summary>
        private void UserControl1_Load(object sender, EventArgs e)
        {

            loadLVContext();
            controlCPState();
            LoadTextsAndVals();

            // The designer wires only KeyDown and Leave on this box, so this LostFocus
            // subscription is what applies a typed position when focus moves away.
            tbCPPosition.LostFocus += new EventHandler(tbCPPosition_LostFocus);
            arrCB = new CheckBox[] { cbAft, cbFwd, cbStb, cbPs, cbUp, cbDown };
        }

        /// <summary>
        /// Clearing before adding keeps a single Rename entry even if this runs more than once.
        /// </summary>
        private void loadLVContext()
        {
            ToolStripMenuItem renameItem = new ToolStripMenuItem();
            renameItem.Name = "Rename";
            renameItem.Text = "Rename";
            renameItem.Click += new System.EventHandler(contextMenuStrip_RenameItemClick);

            contextMenuStrip.Items.Clear();
            contextMenuStrip.Items.Add(renameItem);
        }

        /// <summary>
        /// Takes the first selected row's name, so it needs a selection. After the modal rename
        /// dialog closes, LoadScenes rebuilds the list so the new name and the sort order show.
        /// </summary>
        private void contextMenuStrip_RenameItemClick(object sender, EventArgs e)
        {
            string oldname = lvScenes.SelectedItems[0].SubItems[0].Text;
            FormRenameScene form = new FormRenameScene(oldname);
            form.TopMost = true;
            form.BringToFront();
            form.ShowDialog();
            LoadScenes();
        }

        /// <summary>
        /// Grows the current box by IncDecAmount on every side. Each lookup takes the first plane
        /// carrying that direction value, so all six planes must exist. Directions are unchecked
        /// before SetClipPlanes rebuilds the planes.
        /// </summary>
        internal void InflateBox()
        {
            double offset = Properties.Settings.Default.IncDecAmount;
            double x11 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_AFT, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.X;
            double x22 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_FWD, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.X;
            double y11 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_STB, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Y;
            double y22 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_PS, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Y;
            double z11 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_DOWN, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Z;
            double z22 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_UP, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Z;
            cbAft.Checked = false;
            cbPs.Checked = false;
            cbStb.Checked = false;
            cbFwd.Checked = false;
            cbDown.Checked = false;
            cbUp.Checked = false;


            // Example: IncDecAmount 50 with aft at x=0 and fwd at x=1000 gives a new x range of
            // -50 to 1050. The y and z ranges grow the same way.
            BoundingBox box = new BoundingBox(
                x11 - offset, y11 - offset, z11 - offset,
                x22 + offset, y22 + offset, z22 + offset);
            csCPManager.SetClipPlanes(box, false, Properties.Settings.Default.applyToAllViews);
            // With every direction unchecked this only re-runs the checkbox handler once, which
            // refreshes the trackbar range from the values SetClipPlanes left behind.
            ToggleDirectionCbs();
            if (Properties.Settings.Default.applyToAllViews) doc.Views.Redraw();
            else RhinoDoc.ActiveDoc.Views.ActiveView.Redraw();
        }
        /// <summary>
        /// Same steps as InflateBox, but every face moves inward by IncDecAmount.
        /// </summary>
        internal void DeflateBox()
        {
            double offset = Properties.Settings.Default.IncDecAmount;
            double x11 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_AFT, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.X;
            double x22 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_FWD, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.X;
            double y11 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_STB, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Y;
            double y22 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_PS, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Y;
            double z11 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_DOWN, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Z;
            double z22 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_UP, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Z;
            cbAft.Checked = false;
            cbPs.Checked = false;
            cbStb.Checked = false;
            cbFwd.Checked = false;
            cbDown.Checked = false;
            cbUp.Checked = false;


            // Example: IncDecAmount 50 with aft at x=0 and fwd at x=1000 gives a new x range of 50
            // to 950.
            BoundingBox box = new BoundingBox(
                x11 + offset, y11 + offset, z11 + offset,
                x22 - offset, y22 - offset, z22 - offset);
            csCPManager.SetClipPlanes(box, false, Properties.Settings.Default.applyToAllViews);
            ToggleDirectionCbs();
            if (Properties.Settings.Default.applyToAllViews) doc.Views.Redraw();
            else RhinoDoc.ActiveDoc.Views.ActiveView.Redraw();
        }

        /// <summary>
        /// Restores the enabled state that cbEnableCP_CheckedChanged stored in the document. A
        /// missing value counts as disabled. Any other unexpected text leaves the checkbox as it is
        /// and is only logged.
        /// </summary>
        private void controlCPState()
        {
            string cpstate = RhinoDoc.ActiveDoc.Strings.GetValue("cpState");
            if (cpstate is null) cbEnableCP.Checked = false;
            else if (cpstate == "False") cbEnableCP.Checked = false;
            else if (cpstate == "True") cbEnableCP.Checked = true;
            else csLogger.devLog("Unknown cpState : '" + cpstate + "'" );
        }

        /// <summary>
        /// Direction captions come from user settings. The order negative x, positive x, negative
        /// y, positive y matches the order of SetClipPoint's option list. tbSlice shows the minimum
        /// gap that TrackbarChange keeps between opposite planes.
        /// </summary>
        private void LoadTextsAndVals()
        {
            cbAft.Text = Properties.Settings.Default.xNegName;
            cbFwd.Text = Properties.Settings.Default.xPosName;
            cbStb.Text = Properties.Settings.Default.yNegName;
            cbPs.Text = Properties.Settings.Default.yPosName;
            cbUp.Text = Properties.Settings.Default.zPosName;
            cbDown.Text = Properties.Settings.Default.zNegName;
            tbSlice.Text = Properties.Settings.Default.SliceValue.ToString();
        }
        /// <summary>
        /// Rebuilds the scene list for the project id held in settings. If that project row is
        /// missing from the database, one is created under the settings name and its new id is
        /// written back to settings.
        /// </summary>
        internal void LoadScenes()
        {
            lvScenes.Items.Clear();
            lblProjectName.Text = Properties.Settings.Default.projectName;
            long projId = Properties.Settings.Default.projectId;
            // A projectId of -1 means no project is chosen yet, so the user is asked to create one
            // first.
            if (projId == -1)
            {
                projId = CreateProject();
            }

            using (ModelNCSQLite model = new ModelNCSQLite())
            {
                LocalProject proj = model.LocalProjects.Where(r => r.LocalProjectId == projId).FirstOrDefault();
                if (proj is null)
                {
                    string name = Properties.Settings.Default.projectName;
                    LocalProject newProj = model.LocalProjects.Add(
                        new LocalProject() { Name = name, UiName = name });
                    model.SaveChanges();

                    Properties.Settings.Default.projectId = newProj.LocalProjectId;
                    Properties.Settings.Default.Save();
                }

                // The query runs against projId as read above, which is the value from settings or
                // from the project dialog.
                List<Scene> scenes = model.Scenes.Where(r => r.LocalProjectId == projId).ToList();

                foreach (Scene item in scenes)
                {
                    // Each row holds the name, the six coordinates joined by ", ", and the scene
                    // id. btnApply_Click parses the second subitem, and btnDelete_Click and
                    // btnUpdate_Click read the third.
                    ListViewItem lvi = new ListViewItem(new string[]
                    {
                        item.Name,
                        item.x1.ToString() + ", "  + item.x2.ToString() + ", " + item.y1.ToString() + ", " + item.y2.ToString() + ", " + item.z1.ToString() + ", " + item.z2.ToString(),
                        item.SceneId.ToString()
                    });
                    lvScenes.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Name and id are read back from settings after the modal dialog closes. If the dialog
        /// stored nothing, callers still get -1.
        /// </summary>
        private int CreateProject()
        {
            FormCreateProject frm = new FormCreateProject();
            frm.TopMost = true;
            frm.BringToFront();
            frm.ShowDialog();
            lblProjectName.Text = Properties.Settings.Default.projectName;
            return Properties.Settings.Default.projectId;
        }
        /// <summary>
        /// Applies the typed position. The call is also made directly with null arguments after
        /// SetClipPoint, the Enter key and fixPositionOffsets.
        /// </summary>
        private void tbCPPosition_LostFocus(object sender, EventArgs e)
        {
            // The box is read-only whenever no direction is checked, so nothing is applied until a
            // plane has been selected.
            if (!tbCPPosition.ReadOnly)
            {
                try
                {
                    DataTable dt = new DataTable();
                    // DataTable.Compute evaluates the text as an expression, so "1200+50" becomes
                    // 1250. Convert.ToInt32 then rounds halves to even, so "5/2" becomes 2.
                    int result = Convert.ToInt32(dt.Compute(tbCPPosition.Text, string.Empty));
                    tbCPPosition.Text = result.ToString();
                    // Assigning a value outside the trackbar range throws, as does a text that
                    // does not evaluate. In either case the rewritten text stays in the box and
                    // the catch block handles the failure.
                    trbCP.Value = result;
                }
                catch (Exception)
                {
                    // The error message is shown only when fixPositionOffsets does not recognise
                    // the trackbar as never having been set up.
                    if (!fixPositionOffsets())
                        csLogger.showMB("Please check value! { Trackbar minimum:" + trbCP.Minimum.ToString() + " - maximum:" + trbCP.Maximum.ToString() + " }");
                }
            }
        }

        /// <summary>
        /// Makes sender the only checked direction. The handler is detached around each assignment
        /// so that unchecking the other boxes does not run their unchecked branch, which would
        /// reset the trackbar and clear the position text.
        /// </summary>
        private void UncheckDirections(CheckBox sender)
        {
            foreach (CheckBox cb in arrCB)
            {
                cb.CheckedChanged -= checkboxCheckedChanged;
                cb.Checked = sender.Name == cb.Name;
                cb.CheckedChanged += checkboxCheckedChanged;
            }
        }
        /// <summary>
        /// Returns the selected direction first and its opposite plane second, or null when nothing
        /// is checked. The checks run in a fixed order, so if two boxes were ever checked together
        /// the earlier one in this chain wins.
        /// </summary>
        private string[] GetDirection()
        {
            if (cbAft.Checked)
            {
                return new string[] { DIRECTIONS_AFT, DIRECTIONS_FWD };
            }
            else if (cbPs.Checked)
            {
                return new string[] { DIRECTIONS_PS, DIRECTIONS_STB };
            }
            else if (cbStb.Checked)
            {
                return new string[] { DIRECTIONS_STB, DIRECTIONS_PS };
            }
            else if (cbFwd.Checked)
            {
                return new string[] { DIRECTIONS_FWD, DIRECTIONS_AFT };
            }
            else if (cbDown.Checked)
            {
                return new string[] { DIRECTIONS_DOWN, DIRECTIONS_UP };
            }
            else if (cbUp.Checked)
            {
                return new string[] { DIRECTIONS_UP, DIRECTIONS_DOWN };
            }
            else return null;
        }
        /// <summary>
        /// Loads the selected axis's range from doc.Strings and places the thumb at the selected
        /// plane. Its only caller is the checked branch of checkboxCheckedChanged, so GetDirection
        /// never returns null here.
        /// </summary>
        private void SetUpTrackBar()
        {
            string row_bbx_min = string.Empty;
            string row_bbx_max = string.Empty;
            int point_index = 0;
            int axis_index = 0;

            string direction = GetDirection()[0];
            switch (direction)
            {
                case DIRECTIONS_AFT:
                    row_bbx_min = CP_BOUNDARY_AFT;
                    row_bbx_max = CP_BOUNDARY_FWD;
                    point_index = 0;
                    axis_index = 0;
                    break;
                case DIRECTIONS_FWD:
                    row_bbx_min = CP_BOUNDARY_AFT;
                    row_bbx_max = CP_BOUNDARY_FWD;
                    point_index = 1;
                    axis_index = 0;
                    break;
                case DIRECTIONS_PS:
                    row_bbx_min = CP_BOUNDARY_STB;
                    row_bbx_max = CP_BOUNDARY_PS;
                    point_index = 0;
                    axis_index = 1;
                    break;
                case DIRECTIONS_STB:
                    row_bbx_min = CP_BOUNDARY_STB;
                    row_bbx_max = CP_BOUNDARY_PS;
                    point_index = 3;
                    axis_index = 1;
                    break;
                case DIRECTIONS_DOWN:
                    row_bbx_min = CP_BOUNDARY_DOWN;
                    row_bbx_max = CP_BOUNDARY_UP;
                    point_index = 0;
                    axis_index = 2;
                    break;
                case DIRECTIONS_UP:
                    row_bbx_min = CP_BOUNDARY_DOWN;
                    row_bbx_max = CP_BOUNDARY_UP;
                    point_index = 4;
                    axis_index = 2;
                    break;
                default:
                    break;
            }
            // Only reached when the direction matches none of the six constants.
            if (row_bbx_min == string.Empty)
                return;

            RhinoObject[] result = doc.Objects.FindByUserString(KEY_USERTEXT_CP, direction, true);

            if (result != null && result.Count() > 0)
            {
                BoundingBox boundingBox = result[0].Geometry.GetBoundingBox(true);

                int trb_Minimum_value;
                int trb_Maximum_value;
                // The second TryParse is evaluated before the && test, so both keys are always
                // parsed. If either is missing or not an integer, the trackbar keeps its previous
                // range.
                bool tryVal = int.TryParse(doc.Strings.GetValue(row_bbx_min), out trb_Minimum_value);
                tryVal = int.TryParse(doc.Strings.GetValue(row_bbx_max), out trb_Maximum_value) && tryVal;

                if (!tryVal)
                    return;
                // A new range is set before the thumb is placed, because assigning a Value outside
                // the current range throws.
                trbCP.SetRange(trb_Minimum_value, trb_Maximum_value);

                // The corner picked by point_index gives the plane's coordinate on the axis. It is
                // used only for the clamp test below, while an in-range thumb value comes from
                // GetBBoxValue.
                Point3d[] corners = boundingBox.GetCorners();
                Point3d pt = corners[point_index];

                // Example: with a range of 0 to 5000 and a corner coordinate of 6200, the thumb
                // goes to 5000. A coordinate of 2400 takes the rounded box value instead.
                if (pt[axis_index] < trbCP.Minimum)
                    trbCP.Value = trbCP.Minimum;
                else if (pt[axis_index] > trbCP.Maximum)
                    trbCP.Value = trbCP.Maximum;
                else
                    trbCP.Value = GetBBoxValue(boundingBox, direction);
            }
        }

        /// <summary>
        /// Lower-end directions report the box minimum on their axis, and upper-end directions
        /// report the maximum. Rounding goes to the nearest integer with halves to even, so 12.5
        /// becomes 12.
        /// </summary>
        private int GetBBoxValue(BoundingBox bb, string direction)
        {
            switch (direction)
            {
                case DIRECTIONS_AFT:
                    return Convert.ToInt32(bb.Min.X);
                case DIRECTIONS_FWD:
                    return Convert.ToInt32(bb.Max.X);
                case DIRECTIONS_STB:
                    return Convert.ToInt32(bb.Min.Y);
                case DIRECTIONS_PS:
                    return Convert.ToInt32(bb.Max.Y);
                case DIRECTIONS_DOWN:
                    return Convert.ToInt32(bb.Min.Z);
                case DIRECTIONS_UP:
                    return Convert.ToInt32(bb.Max.Z);
                default:
                    return Convert.ToInt32(bb.Min.X);
            }
        }

#pragma warning disable CS0618 // Type or member is obsolete
        /// <summary>
        /// The change is committed immediately, so each call takes effect in the document on its
        /// own.
        /// </summary>
        private void ChangeObjectMode(RhinoObject obj, Rhino.DocObjects.ObjectMode om)
        {
            obj.Attributes.Mode = om;
            obj.CommitChanges();
        }
#pragma warning restore CS0618 // Type or member is obsolete

        /// <summary>
        /// Moves the selected plane to the trackbar value when the move keeps at least tbSlice
        /// units between it and the opposite plane. Otherwise the trackbar is snapped back to where
        /// the plane already is. It runs on every ValueChanged, including values set from code.
        /// </summary>
        private void TrackbarChange()
        {
            if (!cbEnableCP.Checked)
            {
                csLogger.showMB("Clipping Planes Disabled!");
            }
            else
            {
                string row_bbx_min = string.Empty;
                string row_bbx_max = string.Empty;
                int slice;
                // A non-integer slice stops the move with a message. The trackbar keeps its new
                // value even though the plane stays where it was.
                if (!int.TryParse(tbSlice.Text, out slice))
                {
                    csLogger.showMB("Invalid Slice");
                    return;
                }

                int point_index = 0;
                int axis_index = 0;
                bool keepsSlice;
                Vector3d vector = new Vector3d();
                Vector3d x = new Vector3d(1, 0, 0);
                Vector3d y = new Vector3d(0, 1, 0);
                Vector3d z = new Vector3d(0, 0, 1);
                string rowCPPosition = string.Empty;

                string[] directions = GetDirection();
                // Nothing is checked when the unchecked branch of checkboxCheckedChanged resets
                // the thumb, so that reset never moves a plane.
                if (directions is null) return;

                // The vector chosen here is the unit axis that the translation below moves along.
                switch (directions[0])
                {
                    case DIRECTIONS_AFT:
                        row_bbx_min = CP_BOUNDARY_AFT;
                        row_bbx_max = CP_BOUNDARY_FWD;
                        rowCPPosition = CP_POSITION_AFT;
                        vector = x;
                        point_index = 0;
                        axis_index = 0;
                        break;
                    case DIRECTIONS_FWD:
                        row_bbx_min = CP_BOUNDARY_AFT;
                        row_bbx_max = CP_BOUNDARY_FWD;
                        rowCPPosition = CP_POSITION_FWD;
                        vector = x;
                        point_index = 1;
                        axis_index = 0;
                        break;
                    case DIRECTIONS_PS:
                        row_bbx_min = CP_BOUNDARY_STB;
                        row_bbx_max = CP_BOUNDARY_PS;
                        rowCPPosition = CP_POSITION_PS;
                        vector = y;
                        point_index = 0;
                        axis_index = 1;
                        break;
                    case DIRECTIONS_STB:
                        row_bbx_min = CP_BOUNDARY_STB;
                        row_bbx_max = CP_BOUNDARY_PS;
                        rowCPPosition = CP_POSITION_STB;
                        vector = y;
                        point_index = 3;
                        axis_index = 1;
                        break;
                    case DIRECTIONS_DOWN:
                        row_bbx_min = CP_BOUNDARY_DOWN;
                        row_bbx_max = CP_BOUNDARY_UP;
                        rowCPPosition = CP_POSITION_DOWN;
                        vector = z;
                        point_index = 0;
                        axis_index = 2;
                        break;
                    case DIRECTIONS_UP:
                        row_bbx_min = CP_BOUNDARY_DOWN;
                        row_bbx_max = CP_BOUNDARY_UP;
                        rowCPPosition = CP_POSITION_UP;
                        vector = z;
                        point_index = 4;
                        axis_index = 2;
                        break;
                }
                // oppositePosition is the opposite plane's coordinate on the axis, and
                // currentPosition is the selected plane's current coordinate.
                double oppositePosition = 0, currentPosition = 0;
                // Direction values start with the axis letter, so this test picks the coordinate
                // matching the plane's axis.
                if (directions[0].Contains("x"))
                {
                    oppositePosition = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, directions[1], true, true, true, object_enumerator_settings)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.X;
                    currentPosition = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, directions[0], true, true, true, object_enumerator_settings)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.X;
                }
                else if (directions[0].Contains("y"))
                {
                    oppositePosition = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, directions[1], true, true, true, object_enumerator_settings)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Y;
                    currentPosition = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, directions[0], true, true, true, object_enumerator_settings)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Y;
                }
                else
                {
                    oppositePosition = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, directions[1], true, true, true, object_enumerator_settings)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Z;
                    currentPosition = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, directions[0], true, true, true, object_enumerator_settings)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Z;
                }
                // Looks the plane up with the same settings as above, so it is still found after
                // an earlier move left it hidden.
                RhinoObject[] result = doc.Objects.FindByUserString(KEY_USERTEXT_CP, directions[0], true, true, true, object_enumerator_settings);
                // Example, slice 200: if the opposite plane is at 1000 and this one at 200, any
                // value below 800 is accepted. If the opposite plane is at 0 and this one at 800,
                // the value must be above 200. The test is strict, so a gap of exactly 200 is
                // rejected.
                keepsSlice = (oppositePosition - currentPosition > 0) ? (oppositePosition > trbCP.Value + slice) : (slice + oppositePosition < trbCP.Value);

                if (keepsSlice)
                {
                    // The attribute handler is detached while the plane's mode is switched, so
                    // these two mode changes do not reach it. It is attached again once the move
                    // is stored.
                    RhinoDoc.ModifyObjectAttributes -= ValvivelEventHandler.csClipperHandlers.onAttrModify;
                    // The plane is set to Normal before its geometry is translated, then hidden
                    // again once the move is done.
                    ChangeObjectMode(result[0], ObjectMode.Normal);

                    // Example: value 750 with the plane at 700 gives a vector of 50 along the
                    // axis.
                    Vector3d v = vector * (trbCP.Value - currentPosition);
                    tbCPPosition.Text = trbCP.Value.ToString();
                    result[0].Geometry.Translate(v);

                    ChangeObjectMode(result[0], ObjectMode.Hidden);

                    
                    // Stores the accepted position under the direction's position key.
                    doc.Strings.SetString(rowCPPosition, trbCP.Value.ToString());

                    RhinoDoc.ModifyObjectAttributes += ValvivelEventHandler.csClipperHandlers.onAttrModify;
                    if (Properties.Settings.Default.applyToAllViews) doc.Views.Redraw();
                    else RhinoDoc.ActiveDoc.Views.ActiveView.Redraw();
                }
                else
                {
                    // Sets the thumb back to the plane's rounded position. That raises
                    // ValueChanged again, and the repeat run then translates the plane by only its
                    // rounding remainder.
                    SetTrackBarValue(Convert.ToInt32(currentPosition));
                }
            }
        }

        /// <summary>
        /// Only writes the clamped text. The trackbar moves when the caller then runs
        /// tbCPPosition_LostFocus. Example: with a maximum of 5000, a picked value of 6100 is
        /// written as 5000 and a log line is added.
        /// </summary>
        private void SetTbCPpositionValue(long value)
        {
            long clamped = value;
            if (value > trbCP.Maximum || value < trbCP.Minimum)
            {
                if (value > trbCP.Maximum)
                {
                    clamped = trbCP.Maximum;
                    csLogger.devLog(value.ToString() + " value is larger than maximum value(" + trbCP.Maximum.ToString() + "), value decreased to maximum!");
                }
                else if (value < trbCP.Minimum)
                {
                    clamped = trbCP.Minimum;
                    csLogger.devLog(value.ToString() + " value is smaller than minimum value(" + trbCP.Minimum.ToString() + "), value increased to minimum!");
                }
            }

            tbCPPosition.Text = clamped.ToString();
        }

        /// <summary>
        /// Clamps before assigning because TrackBar.Value throws outside Minimum to Maximum.
        /// Example: value 5200 with a maximum of 5000 sets 5000. Any change raises ValueChanged and
        /// so runs TrackbarChange.
        /// </summary>
        private void SetTrackBarValue(int value)
        {
            int clamped = value;
            if (value > trbCP.Maximum || value < trbCP.Minimum)
            {
                if (value > trbCP.Maximum)
                {
                    clamped = trbCP.Maximum;
                    csLogger.devLog(value.ToString() + " value is larger than maximum value(" + trbCP.Maximum.ToString() + "), value decreased to maximum!");
                }
                else if (value < trbCP.Minimum)
                {
                    clamped = trbCP.Minimum;
                    csLogger.devLog(value.ToString() + " value is smaller than minimum value(" + trbCP.Minimum.ToString() + "), value increased to minimum!");
                }
            }

            trbCP.Value = clamped;
        }

        /// <summary>
        /// Shared by all six direction boxes. Checking one makes the position box editable, clears
        /// the other directions, loads the range and shows the value. Unchecking one makes the box
        /// read-only and resets the thumb.
        /// </summary>
        private void checkboxCheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;

            if (cb.Checked)
            {
                tbCPPosition.ReadOnly = false;
                UncheckDirections(cb);
                SetUpTrackBar();
                // Reads the value after SetUpTrackBar, so the box shows the clamped or rounded
                // position rather than the raw plane coordinate.
                tbCPPosition.Text = trbCP.Value.ToString();
            }
            else
            {
                tbCPPosition.ReadOnly = true;
                // Runs while all directions are unchecked, so the ValueChanged this raises ends
                // early in TrackbarChange without moving any plane.
                trbCP.Value = trbCP.Minimum;
                tbCPPosition.Text = "";
            }

        }

        /// <summary>
        /// Wired to ValueChanged rather than Scroll, so programmatic assignments move the plane
        /// just as dragging does.
        /// </summary>
        private void trbCP_Scroll(object sender, EventArgs e)
        {
            TrackbarChange();
        }

        /// <summary>
        /// Runs the resize handler exactly as a button click would.
        /// </summary>
        internal void resizeClick()
        {
            btnResizeCP.PerformClick();
        }

        /// <summary>
        /// Enabling first makes sure the planes exist before they are resized. The new box is the
        /// union of every object, including reference, locked and hidden ones, but for the box's
        /// own planes.
        /// </summary>
        internal void btnResizeCP_Click(object sender, EventArgs e)
        {
            if (!cbEnableCP.Checked) cbEnableCP.Checked = true;

            // Directions are cleared before the planes are rebuilt. Each uncheck with nothing else
            // checked resets the thumb without moving a plane.
            cbAft.Checked = false;
            cbPs.Checked = false;
            cbStb.Checked = false;
            cbFwd.Checked = false;
            cbDown.Checked = false;
            cbUp.Checked = false;

            ObjectEnumeratorSettings settings = new ObjectEnumeratorSettings();
            settings.ReferenceObjects = true;
            settings.ObjectTypeFilter = ObjectType.AnyObject;
            settings.NormalObjects = true;
            settings.LockedObjects = true;
            settings.HiddenObjects = true;
            RhinoObject[] objects = doc.Objects.FindByFilter(settings);
            // Starting from an empty box means the first union takes the first object's box as it
            // is.
            BoundingBox box = BoundingBox.Empty;
            foreach (RhinoObject rhinoObject in objects)
            {
                if (!string.IsNullOrWhiteSpace(rhinoObject.Attributes.GetUserString(KEY_USERTEXT_CP))) continue;
                box.Union(rhinoObject.Geometry.GetBoundingBox(true));
            }

            // This caller passes true, while the other SetClipPlanes callers in this class pass
            // false.
            csCPManager.SetClipPlanes(box, true, Properties.Settings.Default.applyToAllViews);
            ToggleDirectionCbs();
            if (Properties.Settings.Default.applyToAllViews) doc.Views.Redraw();
            else RhinoDoc.ActiveDoc.Views.ActiveView.Redraw();
        }

        /// <summary>
        /// Prompts for one or more objects and fits the box to them plus an offset. Choosing the
        /// Offset option asks for a new integer, saves it to settings and prompts again.
        /// </summary>
        internal void ResizeToObjects()
        {
            if (!cbEnableCP.Checked) cbEnableCP.Checked = true;
            int offset = Properties.Settings.Default.resizeOffset;
            while (true)
            {
                GetObject go = new GetObject();
                go.AcceptNothing(true);
                go.AddOption("Offset", offset.ToString());
                // A minimum of 1 and a maximum of 0 allow any number of objects. AcceptNothing
                // lets Enter end the pick without a selection.
                GetResult get_rc = go.GetMultiple(1, 0);

                // Returns when the command result is anything other than Success, such as a
                // cancel. Any other result that gets past this check goes round the loop and
                // prompts again.
                if (go.CommandResult() != Rhino.Commands.Result.Success) return;

                if (get_rc == GetResult.Option)
                {
                    RhinoGet.GetInteger("Enter offset value", true, ref offset);
                    Properties.Settings.Default.resizeOffset = offset;
                    Properties.Settings.Default.Save();
                    continue;
                }
                else if (get_rc == GetResult.Object)
                {
                    cbAft.Checked = false;
                    cbPs.Checked = false;
                    cbStb.Checked = false;
                    cbFwd.Checked = false;
                    cbDown.Checked = false;
                    cbUp.Checked = false;

                    ObjRef[] objrefs = go.Objects();
                    BoundingBox bb = objrefs[0].Geometry().GetBoundingBox(true);
                    foreach (ObjRef objref in objrefs)
                        bb.Union(objref.Geometry().GetBoundingBox(true));


                    // Example: offset 10 on an x range of 0 to 100 gives -10 to 110. Every axis
                    // grows on both sides.
                    bb.Inflate(offset);

                    csCPManager.SetClipPlanes(bb, false, Properties.Settings.Default.applyToAllViews);
                    ToggleDirectionCbs();
                    if (Properties.Settings.Default.applyToAllViews) doc.Views.Redraw();
                    else RhinoDoc.ActiveDoc.Views.ActiveView.Redraw();
                    return;
                }
            }
        }

        private void tbCPPosition_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// To fix trackbar's offset to normal when first run plugin
        /// </summary>
        /// <returns></returns>
        private bool fixPositionOffsets()
        {
            // Minimum 0 and maximum 10 are TrackBar's defaults, so this range means SetUpTrackBar
            // has not applied real bounds yet. That happens when a value is applied before the
            // planes and doc.Strings are ready.
            if (trbCP.Minimum == 0 && trbCP.Maximum == 10)
            {
                // The typed text is kept because the uncheck step below clears the position box.
                string typedText = tbCPPosition.Text;
                // Disabling and re-enabling deletes and recreates the planes through
                // cbEnableCP_CheckedChanged, which may prompt the user first.
                cbEnableCP.Checked = false;
                cbEnableCP.Checked = true;

                // Unchecking and rechecking the current direction reruns SetUpTrackBar against the
                // recreated planes.
                if (cbAft.Checked)
                {
                    cbAft.Checked = false;
                    cbAft.Checked = true;
                }
                else if (cbFwd.Checked)
                {
                    cbFwd.Checked = false;
                    cbFwd.Checked = true;
                }
                else if (cbDown.Checked)
                {
                    cbDown.Checked = false;
                    cbDown.Checked = true;
                }
                else if (cbUp.Checked)
                {
                    cbUp.Checked = false;
                    cbUp.Checked = true;
                }
                else if (cbStb.Checked)
                {
                    cbStb.Checked = false;
                    cbStb.Checked = true;
                }
                else if (cbPs.Checked)
                {
                    cbPs.Checked = false;
                    cbPs.Checked = true;
                }
                // The typed text is restored and applied again against the refreshed range.
                tbCPPosition.Text = typedText;
                tbCPPosition_LostFocus(null, null);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Stores the state first, so controlCPState can restore it the next time the panel loads.
        /// Disabling deletes every clipping plane in the document. Enabling adds the managed planes
        /// and falls back to a full resize when adding throws.
        /// </summary>
        private void cbEnableCP_CheckedChanged(object sender, EventArgs e)
        {
            doc.Strings.SetString("cpState", cbEnableCP.Checked.ToString());

            if (!cbEnableCP.Checked)
            {
                ObjectEnumeratorSettings settings = new ObjectEnumeratorSettings();
                settings.IncludeLights = false;
                settings.IncludeGrips = false;
                settings.LockedObjects = true;
                settings.HiddenObjects = true;
                settings.ObjectTypeFilter = Rhino.DocObjects.ObjectType.ClipPlane;
                // Locked and hidden planes are included, because the managed planes are kept
                // hidden after moves.
                RhinoObject[] objects = doc.Objects.FindByFilter(settings);
                // Clipping planes without a CP user string are deleted too. The user is asked
                // first, and declining checks the box again before anything is deleted, which
                // stores the enabled state once more.
                if (objects.Any(r => string.IsNullOrWhiteSpace(r.Attributes.GetUserString(KEY_USERTEXT_CP))))
                {
                    // Re-checking reruns this handler with Checked true, which stores True and
                    // adds the planes before the return below.
                    if (csLogger.ask("Previously created clipping planes will be deleted! Do you want to continue?") != DialogResult.Yes)
                    {
                        cbEnableCP.Checked = true;
                        return;
                    }
                }

                // Each plane is switched back to Normal mode and committed before it is deleted.
                foreach (ClippingPlaneObject surface in objects)
                {
#pragma warning disable CS0618 // Type or member is obsolete
                    surface.Attributes.Mode = Rhino.DocObjects.ObjectMode.Normal;
#pragma warning restore CS0618 // Type or member is obsolete
                    surface.CommitChanges();
                    doc.Objects.Delete(surface, true, true);
                }
                if (Properties.Settings.Default.applyToAllViews) doc.Views.Redraw();
                else RhinoDoc.ActiveDoc.Views.ActiveView.Redraw();
            }

            if (cbEnableCP.Checked)
            {
                try
                {
                    csCPManager.AddClipPlanes(Properties.Settings.Default.applyToAllViews);
                }
                catch
                {
                    // Any exception from AddClipPlanes leads to a resize. That rebuilds all six
                    // planes from the extents of every object that is not one of the planes.
                    btnResizeCP.PerformClick();
                }
            }
        }

        /// <summary>
        /// The button's text decides the direction. Example: IncDecAmount 10 with the thumb at 300
        /// gives 310 for "+" and 290 for "-", each clamped to the range.
        /// </summary>
        private void btnAddSubtract_Click(object sender, EventArgs e)
        {
            int offset = Properties.Settings.Default.IncDecAmount;
            Button btn = sender as Button;
            switch (btn.Text)
            {
                case "+":
                    SetTrackBarValue(trbCP.Value + offset);
                    break;
                case "-":
                    SetTrackBarValue(trbCP.Value - offset);
                    break;
                default:
                    break;
            }
        }

        public void OnBeginCommand(object sender, CommandEventArgs e)
        {
            // Set from Rhino's static BeginCommand event subscribed in the constructor.
            onCommandRunning = true;
        }

        public void OnEndCommand(object sender, CommandEventArgs e)
        {
            onCommandRunning = false;
        }

        private void tbSlice_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnSetWtPt_Click(object sender, EventArgs e)
        {
            SetClipPoint();
        }
        #region Inc & Dec
        /// <summary>
        /// Same step as the "+" button, for callers that have no button sender.
        /// </summary>
        internal void IncreasePosition()
        {
            int offset = Properties.Settings.Default.IncDecAmount;
            SetTrackBarValue(trbCP.Value + offset);
        }

        /// <summary>
        /// Same step as the "-" button.
        /// </summary>
        internal void DecreasePosition()
        {
            int offset = Properties.Settings.Default.IncDecAmount;
            SetTrackBarValue(trbCP.Value - offset);
        }


        /// <summary>
        /// Steps the selection through aft, fwd, ps, stb, up, down and back to aft, which differs
        /// from the option-list order. The old box is unchecked before the next is checked, so only
        /// one handler run sets up the trackbar. With nothing checked, aft is selected.
        /// </summary>
        internal void ChangeDir()
        {
            if (cbAft.Checked)
            {
                cbAft.Checked = false;
                cbFwd.Checked = true;
            }
            else if (cbFwd.Checked)
            {
                cbFwd.Checked = false;
                cbPs.Checked = true;
            }
            else if (cbPs.Checked)
            {
                cbPs.Checked = false;
                cbStb.Checked = true;
            }
            else if (cbStb.Checked)
            {
                cbStb.Checked = false;
                cbUp.Checked = true;
            }
            else if (cbUp.Checked)
            {
                cbUp.Checked = false;
                cbDown.Checked = true;
            }
            else if (cbDown.Checked)
            {
                cbDown.Checked = false;
                cbAft.Checked = true;
            }
            else
                cbAft.Checked = true;
        }

        #endregion Inc & Dec
        /// <summary>
        /// Lets the user pick a point in the viewport and moves the selected plane to that point's
        /// coordinate on its axis. Picking a Direction option switches the checked box and prompts
        /// again.
        /// </summary>
        internal void SetClipPoint()
        {
            if (!cbEnableCP.Checked) cbEnableCP.Checked = true;
            while (true)
            {
                // GetOptionIndex is 1-based and checks aft when nothing is selected, so the list
                // default below is the index minus one.
                int selecteddir = GetOptionIndex();

                GetPoint getPoint = new GetPoint();
                getPoint.SetCommandPrompt("Select Point");
                // The list order matches GetOptionIndex and the switch below: negative x, positive
                // x, negative y, positive y, negative z, positive z.
                getPoint.AddOptionList("Direction", new List<string> { Properties.Settings.Default.xNegName, Properties.Settings.Default.xPosName, Properties.Settings.Default.yNegName, Properties.Settings.Default.yPosName, Properties.Settings.Default.zNegName, Properties.Settings.Default.zPosName
                }, selecteddir - 1);


                GetResult result = getPoint.Get();
                if (getPoint.CommandResult() != Result.Success)
                    return;

                if (result == GetResult.Option)
                {
                    // Checking an already checked box raises no event. Picking a new one runs the
                    // checkbox handler, which clears the other directions.
                    switch (getPoint.Option().CurrentListOptionIndex + 1)
                    {
                        case 1:
                            cbAft.Checked = true;
                            break;
                        case 2:
                            cbFwd.Checked = true;
                            break;
                        case 3:
                            cbStb.Checked = true;
                            break;
                        case 4:
                            cbPs.Checked = true;
                            break;
                        case 5:
                            cbDown.Checked = true;
                            break;
                        case 6:
                            cbUp.Checked = true;
                            break;
                        default:
                            break;
                    }
                    continue;
                }
                else if (result == GetResult.Point)
                {
                    // A read-only position box means no direction is checked.
                    if (tbCPPosition.ReadOnly)
                    {
                        csLogger.showMB("Please select one of the directions! \n\nYou may want to use 'ncChangeDir' command");
                        continue;
                    }
                    else
                    {
                        Point3d pt = getPoint.Point();

                        // Each pair of opposite directions shares one axis, so only the matching
                        // coordinate is taken. It is rounded to the nearest integer with halves to
                        // even.
                        if (cbAft.Checked || cbFwd.Checked)
                        {
                            SetTbCPpositionValue(Convert.ToInt64(pt.X));
                        }
                        else if (cbPs.Checked || cbStb.Checked)
                        {
                            SetTbCPpositionValue(Convert.ToInt64(pt.Y));
                        }
                        else if (cbUp.Checked || cbDown.Checked)
                        {
                            SetTbCPpositionValue(Convert.ToInt64(pt.Z));
                        }

                        // Applies the written text through the same path as typing a value and
                        // leaving the box.
                        tbCPPosition_LostFocus(null, null);
                        return;
                    }

                }
            }
        }

        /// <summary>
        /// Returns the 1-based position of the checked direction in SetClipPoint's option list.
        /// </summary>
        private int GetOptionIndex()
        {
            if (cbAft.Checked)
                return 1;
            else if (cbFwd.Checked)
                return 2;
            else if (cbStb.Checked)
                return 3;
            else if (cbPs.Checked)
                return 4;
            else if (cbDown.Checked)
                return 5;
            else if (cbUp.Checked)
                return 6;
            else
            {
                // Checking aft as a side effect runs the checkbox handler, so the trackbar is set
                // up for that plane before the prompt appears.
                cbAft.Checked = true;
                return 1;
            }
        }
        /// <summary>
        /// Enter applies the typed value without waiting for focus to leave the box.
        /// </summary>
        private void tbCPPosition_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                tbCPPosition_LostFocus(null, null);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            LoadScenes();
        }

        /// <summary>
        /// Saves the six current plane positions as a named scene in the current project. A blank
        /// name from the dialog cancels, and an existing scene with the same name in the project is
        /// reported and not overwritten.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!cbEnableCP.Checked)
            {
                csLogger.showMB("Clipping planes are disabled! Please check 'Enable CP' checkbox to activate");
                return;
            }
            FormSaveScene sceneForm = new FormSaveScene();
            sceneForm.BringToFront();
            sceneForm.ShowDialog();
            // The name is read from a static field that the modal dialog sets.
            string sceneName = FormSaveScene.sceneName;

            if (sceneName == "") return;

            long projId = Properties.Settings.Default.projectId;
            if (projId == -1)
            {
                projId = CreateProject();
            }
            // Each lookup takes the first plane with that direction, so all six must exist. The
            // low ends are stored as the 1 values and the high ends as the 2 values.
            double x1 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_AFT, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.X;
            double x2 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_FWD, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.X;
            double y1 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_STB, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Y;
            double y2 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_PS, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Y;
            double z1 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_DOWN, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Z;
            double z2 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_UP, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Z;

            using (ModelNCSQLite model = new ModelNCSQLite())
            {
                LocalProject proj = model.LocalProjects.Where(r => r.LocalProjectId == projId).FirstOrDefault();
                // If the project row is missing, it is created here and its id replaces both the
                // settings value and the local id used for the new scene.
                if (proj is null)
                {
                    string name = Properties.Settings.Default.projectName;
                    LocalProject newProj = model.LocalProjects.Add(
                        new LocalProject() { Name = name, UiName = name });
                    model.SaveChanges();

                    Properties.Settings.Default.projectId = newProj.LocalProjectId;
                    Properties.Settings.Default.Save();
                    projId = newProj.LocalProjectId;
                }

                Scene scene = new Scene()
                {
                    Name = sceneName, LocalProjectId = projId, x1 = x1, x2 = x2, y1 = y1, y2 = y2, z1 = z1, z2 = z2
                };
                Scene existing = model.Scenes.Where(r => r.Name == scene.Name & r.LocalProjectId == Properties.Settings.Default.projectId).FirstOrDefault();
                if (existing != null)
                {
                    csLogger.showMB("Scene with name '" + scene.Name + "' already exists!");
                    return;
                }
                model.Scenes.Add(scene);
                model.SaveChanges();
            }
            LoadScenes();
            csLogger.showMB("Scene saved!");
        }

        /// <summary>
        /// Deletes the selected scene by the id kept in the row's third subitem, then reloads the
        /// list.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvScenes.SelectedItems.Count == 0)
            {
                csLogger.showMB("Please select a scene!");
                return;
            }
            long sceneId = Convert.ToInt64(lvScenes.SelectedItems[0].SubItems[2].Text);

            using (ModelNCSQLite model = new ModelNCSQLite())
            {
                Scene scene = model.Scenes.Where(r => r.SceneId == sceneId).FirstOrDefault();

                model.Scenes.Remove(scene);
                model.SaveChanges();
            }

            LoadScenes();
            csLogger.showMB("Scene deleted!");
        }

        /// <summary>
        /// Rebuilds the planes from the selected scene's stored coordinates. Enabling comes first
        /// so the planes exist. It also runs on a double-click, which passes null for both
        /// arguments.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (!cbEnableCP.Checked) cbEnableCP.Checked = true;
            if (lvScenes.SelectedItems.Count == 0)
            {
                csLogger.showMB("Please select a scene!");
                return;
            }
            string sceneRow = lvScenes.SelectedItems[0].SubItems[1].Text;

            // The separator includes the space, so a culture that writes decimals with a comma
            // still splits correctly. Example: "0, 1000, -250.5, 250.5, 0, 800" gives six values.
            string[] coordinates = sceneRow.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries);

            double x1 = Convert.ToDouble(coordinates[0]);
            double x2 = Convert.ToDouble(coordinates[1]);
            double y1 = Convert.ToDouble(coordinates[2]);
            double y2 = Convert.ToDouble(coordinates[3]);
            double z1 = Convert.ToDouble(coordinates[4]);
            double z2 = Convert.ToDouble(coordinates[5]);

            // Building the box from two corner points puts minimum and maximum in order whatever
            // order they were stored in. Example: x1 1000 and x2 0 give an x range of 0 to 1000.
            BoundingBox bb = BoundingBox.Empty;
            bb.Union(new Point3d(x1, y1, z1));
            bb.Union(new Point3d(x2, y2, z2));

            csCPManager.SetClipPlanes(bb, false, Properties.Settings.Default.applyToAllViews);
            ToggleDirectionCbs();

            // Every view is redrawn here, whatever applyToAllViews says.
            RhinoDoc.ActiveDoc.Views.Redraw();
            csLogger.devLog("Clipped to scene : " + lvScenes.SelectedItems[0].SubItems[0].Text);
        }

        /// <summary>
        /// Turns each checked direction off and on again so its handler reloads the trackbar range
        /// and position after the box has changed. The off step runs with the handler attached, so
        /// the thumb is reset and the text cleared before the on step rebuilds them.
        /// </summary>
        private void ToggleDirectionCbs()
        {
            if (cbAft.Checked)
            {
                cbAft.Checked = false;
                cbAft.Checked = true;
            }

            if (cbFwd.Checked)
            {
                cbFwd.Checked = false;
                cbFwd.Checked = true;
            }
            if (cbStb.Checked)
            {
                cbStb.Checked = false;
                cbStb.Checked = true;
            }
            if (cbPs.Checked)
            {
                cbPs.Checked = false;
                cbPs.Checked = true;
            }
            if (cbDown.Checked)
            {
                cbDown.Checked = false;
                cbDown.Checked = true;
            }
            if (cbUp.Checked)
            {
                cbUp.Checked = false;
                cbUp.Checked = true;
            }
            //no cb is checked then make them same as in beginning
            if (!cbAft.Checked && !cbFwd.Checked && !cbStb.Checked && !cbPs.Checked && !cbDown.Checked && !cbUp.Checked)
            {
                // Checking aft runs SetUpTrackBar once, so the range is refreshed from
                // doc.Strings, and unchecking it then leaves every direction clear.
                cbAft.Checked = true;
                cbAft.Checked = false;
            }
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {
        }

        internal void clickSettings()
        {
            btnSettings.PerformClick();
        }
        /// <summary>
        /// After the modal settings dialog closes, the direction captions, slice and scene list are
        /// reloaded, since any of them may have changed.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            FormSettings settingsF = new FormSettings();
            settingsF.BringToFront();
            settingsF.TopMost = true;
            settingsF.ShowDialog();
            LoadTextsAndVals();
            LoadScenes();
        }

        private void lvScenes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnApply_Click(null, null);
        }

        /// <summary>
        /// Shared Paint handler for all four group boxes in the designer. It draws a custom title
        /// and border in place of the default frame.
        /// </summary>
        private void gbCPSelection_Paint(object sender, PaintEventArgs e)
        {
            GroupBox box = sender as GroupBox;
            DrawGroupBox(box, e.Graphics, Color.Black, Color.FromArgb(81, 162, 146));
        }

        /// <summary>
        /// Clears the box to the panel's background, draws the title at the left padding, then
        /// draws the border lines. The top line is drawn as two pieces, leaving a gap as wide as
        /// the title text.
        /// </summary>
        private void DrawGroupBox(System.Windows.Forms.GroupBox box, Graphics g, Color textColor, Color borderColor)
        {
            if (box != null)
            {
                Brush textBrush = new SolidBrush(textColor);
                Brush borderBrush = new SolidBrush(borderColor);
                Pen borderPen = new Pen(borderBrush);
                SizeF strSize = g.MeasureString(box.Text, box.Font);
                // The border starts half a text height down, so the top line passes through the
                // middle of the title. Example: a 13-pixel text height gives an offset of 6.
                Rectangle rect = new Rectangle(box.ClientRectangle.X,
                                               box.ClientRectangle.Y + (int)(strSize.Height / 2),
                                               box.ClientRectangle.Width - 1,
                                               box.ClientRectangle.Height - (int)(strSize.Height / 2) - 1);

                // Clear text and border
                g.Clear(this.BackColor);

                // Draw text
                g.DrawString(box.Text, box.Font, textBrush, box.Padding.Left, 0);

                // Drawing Border
                //Left
                g.DrawLine(borderPen, rect.Location, new System.Drawing.Point(rect.X, rect.Y + rect.Height));
                //Right
                g.DrawLine(borderPen, new System.Drawing.Point(rect.X + rect.Width, rect.Y), new System.Drawing.Point(rect.X + rect.Width, rect.Y + rect.Height));
                //Bottom
                g.DrawLine(borderPen, new System.Drawing.Point(rect.X, rect.Y + rect.Height), new System.Drawing.Point(rect.X + rect.Width, rect.Y + rect.Height));
                //Top1
                g.DrawLine(borderPen, new System.Drawing.Point(rect.X, rect.Y), new System.Drawing.Point(rect.X + box.Padding.Left, rect.Y));
                //Top2
                g.DrawLine(borderPen, new System.Drawing.Point(rect.X + box.Padding.Left + (int)strSize.Width, rect.Y), new System.Drawing.Point(rect.X + rect.Width, rect.Y));
                borderPen.Dispose();
                borderBrush.Dispose();
                textBrush.Dispose();
            }
        }

        /// <summary>
        /// Overwrites the selected scene's six coordinates with the current plane positions and
        /// keeps its name. All six planes must exist for the lookups to succeed.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (lvScenes.SelectedItems.Count == 0)
            {
                csLogger.showMB("Please select a scene!");
                return;
            }
            long sceneId = Convert.ToInt64(lvScenes.SelectedItems[0].SubItems[2].Text);

            double x1 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_AFT, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.X;
            double x2 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_FWD, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.X;
            double y1 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_STB, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Y;
            double y2 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_PS, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Y;
            double z1 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_DOWN, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Z;
            double z2 = (doc.Objects.FindByUserString(KEY_USERTEXT_CP, DIRECTIONS_UP, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin.Z;
            using (ModelNCSQLite model = new ModelNCSQLite())
            {
                Scene scene = model.Scenes.Where(r => r.SceneId == sceneId).FirstOrDefault();

                scene.x1 = x1;
                scene.x2 = x2;
                scene.y1 = y1;
                scene.y2 = y2;
                scene.z1 = z1;
                scene.z2 = z2;

                model.SaveChanges();
            }

            LoadScenes();
            csLogger.showMB("Scene updated!");
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("chrome.exe", "https://vendor.example/software/");
        }

        private void btnResizeToObjs_Click(object sender, EventArgs e)
        {
            ResizeToObjects();
        }

        private void btnNewProject_Click(object sender, EventArgs e)
        {
            FormCreateProject frm = new FormCreateProject();
            frm.TopMost = true;
            frm.BringToFront();
            frm.ShowDialog();
        }

        /// <summary>
        /// The menu is shown only when the right-click lands on the focused row, so the Rename
        /// handler has a row to read.
        /// </summary>
        private void lvScenes_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ListViewItem listViewItem = lvScenes.FocusedItem;
                if (listViewItem != null && listViewItem.Bounds.Contains(e.Location))
                {
                    contextMenuStrip.Show(Cursor.Position);
                }
            }
        }

        private void btnInflateBox_Click(object sender, EventArgs e)
        {
            CmdInflateBox.Inflate(true);
        }

        private void btnDeflateBox_Click(object sender, EventArgs e)
        {
            CmdDeflateBox.Deflate(true);
        }

        /// <summary>
        /// Selects the button's direction, then drives the thumb to the far end of that axis.
        /// Lower-end planes go to Minimum and upper-end planes to Maximum. TrackbarChange still
        /// enforces the slice gap and snaps back if the opposite plane is too close.
        /// </summary>
        private void btnMax_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            bool min = false;
            switch (btn.Name)
            {
                case "btnMaxAft":
                    cbAft.Checked = true;
                    min = true;
                    break;
                case "btnMaxFwd":
                    cbFwd.Checked = true;
                    break;
                case "btnMaxPs":
                    cbPs.Checked = true;
                    break;
                case "btnMaxStb":
                    cbStb.Checked = true;
                    min = true;
                    break;
                case "btnMaxUp":
                    cbUp.Checked = true;
                    break;
                case "btnMaxDown":
                    cbDown.Checked = true;
                    min = true;
                    break;
                default:
                    break;
            }
            // The checkbox assignment above has already run SetUpTrackBar, so Minimum and Maximum
            // are the selected axis's range at this point.
            trbCP.Value = (min) ? trbCP.Minimum : trbCP.Maximum;
        }
    }
}
