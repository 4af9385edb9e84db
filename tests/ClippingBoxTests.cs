using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.UI;
using Xunit;

namespace LorsaVio.Tests
{
    /// <summary>
    /// The clipping-box jobs, on a box 0,0,0 to 1000,500,300 with the default settings.
    /// </summary>
    public class ClippingBoxTests : PlugInTest
    {
        /// <summary>
        /// Read on every use, so after RhinoDoc.Create in a test the helpers below work on the new
        /// document.
        /// </summary>
        static RhinoDoc Doc => RhinoDoc.ActiveDoc;

        /// <summary>
        /// Returns the id AddBrep gives, which is Guid.Empty only when no brep was made.
        /// </summary>
        static Guid AddBox(double x0, double y0, double z0, double x1, double y1, double z1) =>
            Doc.Objects.AddBrep(Brep.CreateFromBox(new BoundingBox(x0, y0, z0, x1, y1, z1)));

        // The box 0,0,0 to 1000,500,300, the panel opened and Maximize Boundaries clicked.
        UserControl1 Maximized()
        {
            AddBox(0, 0, 0, 1000, 500, 300);
            var panel = OpenPanel();
            Click(panel, "btnResizeCP");
            return panel;
        }

        /// <summary>
        /// Assert.Single fails when no plane, or more than one, carries this side under the key CP.
        /// The search is case-sensitive and includes hidden objects, which the box planes are.
        /// </summary>
        static ClippingPlaneObject Plane(string side) =>
            (ClippingPlaneObject)Assert.Single(Doc.Objects.FindByUserString("CP", side, true));

        // A side's position on its own axis.
        static double Position(string side)
        {
            Point3d origin = Plane(side).ClippingPlaneGeometry.Plane.Origin;
            // Each side name starts with its axis letter, which indexes the point: "y11" gives 'y'
            // - 'x' = 1, the Y coordinate.
            return origin[side[0] - 'x'];
        }

        // Aft, Fwd, Stb, Ps, Down, Up.
        static double[] Box() => new[] { "x11", "x22", "y11", "y22", "z11", "z22" }.Select(Position).ToArray();

        /// <summary>
        /// Runs the button's Click handlers at once, as a user click would, so the effects can be
        /// asserted on the next line.
        /// </summary>
        static void Click(UserControl1 panel, string button) => Get<Button>(panel, button).PerformClick();

        /// <summary>
        /// Setting Checked on a box that is already checked raises no CheckedChanged, so this
        /// selects a side only when it changes state.
        /// </summary>
        static void Check(UserControl1 panel, string side) => Get<CheckBox>(panel, side).Checked = true;

        /// <summary>
        /// Names come back in this fixed order; a test expecting exactly one side compares against
        /// a one-element array.
        /// </summary>
        static string[] CheckedSides(UserControl1 panel) =>
            new[] { "cbAft", "cbFwd", "cbStb", "cbPs", "cbDown", "cbUp" }.Where(n => Get<CheckBox>(panel, n).Checked).ToArray();

        // Types into the position box and presses Enter.
        static void Type(UserControl1 panel, string text)
        {
            var box = Get<TextBox>(panel, "tbCPPosition");
            box.Text = text;
            // OnKeyDown is protected, so it is called through Raise; only the key-down handlers
            // run, with no KeyPress or KeyUp.
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
        }

        /// <summary>
        /// MethodInfo.Invoke dispatches virtually, so an override in the control's own class runs.
        /// A name with no such method gives a null MethodInfo and throws here.
        /// </summary>
        static void Raise(Control control, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        // Answers the prompts that wait for a line (a panel button's command) with these lines.
        static void Input(params string[] lines)
        {
            var queue = new Queue<string>(lines);
            // Replaces any earlier reader. Once the lines run out the reader gives null, which
            // CommandLine.Next takes as a cancelled prompt.
            RhinoApp.CommandLineReader = () => queue.Count > 0 ? queue.Dequeue() : null;
        }

        // Moving a plane leaves the attribute handler hooked (the panel unhooks and rehooks it
        // around the move), as the first idle would; that is undone here.
        public override void Dispose()
        {
            // Cleared so a later test's prompts cannot read lines left over from this one.
            RhinoApp.CommandLineReader = null;
            // Removing a handler that is not subscribed does nothing, so this holds whether or not
            // a plane was moved.
            RhinoDoc.ModifyObjectAttributes -= ValvivelEventHandler.csClipperHandlers.onAttrModify;
            base.Dispose();
        }


        [SqliteFact]
        public void EnableCPDeletesAndRebuildsTheBoxAndIsRestoredByThePanel()
        {
            Ui.Run(() =>
            {
                var panel = Maximized();
                var enable = Get<CheckBox>(panel, "cbEnableCP");
                Check(panel, "cbFwd");
                // Moves the Fwd plane from 1000 to 650, a value that must survive the disable and
                // re-enable below.
                Get<TrackBar>(panel, "trbCP").Value = 650;

                enable.Checked = false;
                Assert.Empty(Doc.Objects.OfType<ClippingPlaneObject>());
                // Disabling deletes every clipping plane and stores the state as the string False.
                Assert.Equal("False", Doc.Strings.GetValue("cpState"));
                enable.Checked = true;
                // Re-enabling rebuilds the box from the stored positions, so Fwd is back at 650
                // and not at 1000.
                Assert.Equal(new double[] { 0, 650, 0, 500, 0, 300 }, Box());
                Assert.All(Doc.Objects.OfType<ClippingPlaneObject>(), p => Assert.True(p.IsHidden));

                Panels.ClosePanel(UserControl1.PanelId);
                // ClosePanel disposed the old instance, so this panel is new and must read the
                // enabled state and the box from the document.
                panel = OpenPanel();
                Assert.True(Get<CheckBox>(panel, "cbEnableCP").Checked);
                Assert.Equal(new double[] { 0, 650, 0, 500, 0, 300 }, Box());

                // Another clipping plane: declining keeps every plane and the box enabled,
                // accepting deletes them all.
                Doc.Objects.AddClippingPlane(new Rhino.Geometry.Plane(new Point3d(), new Vector3d(0, 0, 1)), 10, 10,
                    new[] { Doc.Views.ActiveView.ActiveViewportID }, null);
                // The two answers are given to the two messages in order, one per run of the
                // command.
                using (var answers = new Answers(Answers.No, Answers.Yes))
                {
                    RhinoApp.RunScript("ncToggleEnableCPs", false);
                    // 7 is the six box planes plus the plane added above.
                    Assert.Equal(7, Doc.Objects.OfType<ClippingPlaneObject>().Count());
                    Assert.True(Get<CheckBox>(panel, "cbEnableCP").Checked);
                    Assert.Equal("True", Doc.Strings.GetValue("cpState"));
                    RhinoApp.RunScript("ncToggleEnableCPs", false);
                    Assert.Empty(Doc.Objects.OfType<ClippingPlaneObject>());
                    Assert.Equal(2, answers.Messages.Count);
                    Assert.All(answers.Messages, m => Assert.StartsWith("Previously created clipping planes will be deleted!", m));
                }
                // After the planes are deleted, the open panel's check box follows the command.
                Assert.False(Get<CheckBox>(panel, "cbEnableCP").Checked);

                RhinoDoc.Create(null);
                Panels.ClosePanel(UserControl1.PanelId);
                // A new document's string table is empty, so the reopened panel shows the box as
                // disabled.
                Assert.False(Get<CheckBox>(OpenPanel(), "cbEnableCP").Checked);
            });
        }

        [SqliteFact]
        public void MaximizeBoundariesPutsTheBoxAroundEveryObject()
        {
            Ui.Run(() =>
            {
                var panel = Maximized();
                // The box planes sit on the faces of the only object.
                Assert.Equal(new double[] { 0, 1000, 0, 500, 0, 300 }, Box());
                Assert.All(Doc.Objects.OfType<ClippingPlaneObject>(), p => Assert.True(p.IsHidden));
                var bar = Get<TrackBar>(panel, "trbCP");
                Check(panel, "cbAft");
                // With Aft selected, the track bar spans the box's X extent.
                Assert.Equal((0, 1000), (bar.Minimum, bar.Maximum));

                // The box's own planes, inflated past every object, are no object to fit.
                Click(panel, "btnInflateBox");
                AddBox(-50, 100, 100, 200, 600, 200);
                RhinoApp.RunScript("ncMaximizeBoundaries", false);
                // The box is now the union of both boxes: X -50..1000, Y 0..600, Z 0..300. Had the
                // inflated planes counted, X would end at 1010.
                Assert.Equal(new double[] { -50, 1000, 0, 600, 0, 300 }, Box());
                Check(panel, "cbAft");
                // Checking Aft again refreshes the track bar range to the new X extent.
                Assert.Equal((-50, 1000), (bar.Minimum, bar.Maximum));
            });
        }

        [SqliteFact]
        public void ResizeToObjectsFitsThePickedObjectsGrownByTheSavedOffset()
        {
            Ui.Run(() =>
            {
                Guid big = AddBox(0, 0, 0, 1000, 500, 300), small = AddBox(100, 100, 100, 200, 200, 200);
                var panel = OpenPanel();
                // The Offset option sets 5 and the id picks the small box: 100 - 5 = 95 and 200 +
                // 5 = 205 on every axis.
                RhinoApp.RunScript("ncResizeToObjects Offset 5 " + small, false);
                Assert.Equal(new double[] { 95, 205, 95, 205, 95, 205 }, Box());

                // Reload reads the settings back from storage, so the assertion shows 5 was saved
                // and not only held in memory.
                Properties.Settings.Default.Reload();
                Assert.Equal(5, Properties.Settings.Default.resizeOffset);
                Input(big.ToString());
                Click(panel, "btnResizeToObjs");
                // The click asks for no offset, so the saved 5 applies to the big box: -5..1005,
                // -5..505, -5..305.
                Assert.Equal(new double[] { -5, 1005, -5, 505, -5, 305 }, Box());
            });
        }

        [SqliteFact]
        public void InflateAndDeflateMoveEverySideByTheSavedAmount()
        {
            Ui.Run(() =>
            {
                var panel = Maximized();
                Click(panel, "btnInflateBox");
                // With the default settings every side moves out by 10.
                Assert.Equal(new double[] { -10, 1010, -10, 510, -10, 310 }, Box());
                Click(panel, "btnDeflateBox");
                Assert.Equal(new double[] { 0, 1000, 0, 500, 0, 300 }, Box());

                // An amount that is not a whole number is asked again.
                RhinoApp.RunScript("ncInflateBox 2.5 20", false);
                // 2.5 is refused, and 20 is then taken from the same line: 0..1000 becomes
                // -20..1020.
                Assert.Equal(new double[] { -20, 1020, -20, 520, -20, 320 }, Box());
                Properties.Settings.Default.Reload();
                Assert.Equal(20, Properties.Settings.Default.IncDecAmount);
                Click(panel, "btnDeflateBox");
                // Deflate also uses the saved 20, which brings the box back to its faces.
                Assert.Equal(new double[] { 0, 1000, 0, 500, 0, 300 }, Box());
                RhinoApp.RunScript("ncDeflateBox 5", false);
                // Deflating moves sides inward: 0 + 5 = 5 and 1000 - 5 = 995.
                Assert.Equal(new double[] { 5, 995, 5, 495, 5, 295 }, Box());

                // In a new document the panel works on that document's box.
                RhinoDoc.Create(null);
                AddBox(0, 0, 0, 100, 100, 100);
                RhinoApp.RunScript("ncMaximizeBoundaries", false);
                Click(panel, "btnInflateBox");
                // The last amount typed, 5, is the saved one, so the 0..100 box grows to -5..105.
                Assert.Equal(new double[] { -5, 105, -5, 105, -5, 105 }, Box());
            });
        }

        [SqliteFact]
        public void ASideIsPickedAndItsPlaneMoved()
        {
            Ui.Run(() =>
            {
                var panel = Maximized();
                foreach (var side in new[] { "cbAft", "cbFwd", "cbPs", "cbStb", "cbUp", "cbDown", "cbAft", "cbFwd" })
                {
                    RhinoApp.RunScript("ncChangeDir", false);
                    // Each run leaves exactly one side checked, in the cycle Aft, Fwd, Ps, Stb,
                    // Up, Down, and then back to Aft. The loop ends on Fwd, so x22 is the plane
                    // moved below.
                    Assert.Equal(new[] { side }, CheckedSides(panel));
                }
                Type(panel, "600+50");
                // The typed sum is evaluated: 600 + 50 = 650.
                Assert.Equal(650, Position("x22"));
                Click(panel, "btnAdd");
                Assert.Equal(660, Position("x22"));
                Click(panel, "btnSubtract");
                Click(panel, "btnSubtract");
                // One step is 10: 650 + 10 = 660, then two steps back give 640.
                Assert.Equal(640, Position("x22"));
                RhinoApp.RunScript("ncIncreasePosition 2.5 25", false);
                // 2.5 is refused and 25 is used: 640 + 25 = 665.
                Assert.Equal(665, Position("x22"));
                RhinoApp.RunScript("ncDecreasePosition _Enter", false);
                // Enter takes the offered amount, here the 25 just used: 665 - 25 = 640.
                Assert.Equal(640, Position("x22"));
                Click(panel, "btnMaxFwd");
                // Max moves Fwd to the box's largest X.
                Assert.Equal(1000, Position("x22"));

                Check(panel, "cbStb");
                Get<TrackBar>(panel, "trbCP").Value = 250;
                // Stb is the y11 side, so the bar value becomes its Y.
                Assert.Equal(250, Position("y11"));
                Click(panel, "btnMaxStb");
                // Max for Stb is the box's smallest Y, 0.
                Assert.Equal(0, Position("y11"));
            });
        }

        [SqliteFact]
        public void SetPointMovesTheSelectedSideToThePickedPoint()
        {
            Ui.Run(() =>
            {
                var panel = Maximized();
                Check(panel, "cbFwd");
                Input("700,10,10");
                Click(panel, "btnSetWtPt");
                // Only the X of the picked point matters for Fwd.
                Assert.Equal(700, Position("x22"));

                RhinoApp.RunScript("ncSetPoint Direction Up 10,10,250", false);
                Assert.Equal(new[] { "cbUp" }, CheckedSides(panel));
                Assert.Equal(250, Position("z22"));
                // The Direction option selects Up, so only z22 moves to the point's Z. Fwd keeps
                // 700.
                Assert.Equal(700, Position("x22"));
            });
        }

        [SqliteFact]
        public void DynamicSectionFacesTheCameraMovesByATypedNumberAndGoesOnAnyOtherInput()
        {
            Ui.Run(() =>
            {
                // The stub builds the Top view with direction 0,0,-1, the normal expected below.
                Doc.Views.ActiveView = Doc.Views.GetViewList(true, false).Single(v => v.ActiveViewport.Name == "Top");
                var seen = new List<Rhino.Geometry.Plane[]>();
                RhinoApp.CommandLineReader = () =>
                {
                    seen.Add(Doc.Objects.OfType<ClippingPlaneObject>().Select(c => c.ClippingPlaneGeometry.Plane).ToArray());
                    // Records the clipping planes at each wait for a line. The first answer is
                    // Enter and any later one cancels. The point and the 5 on the script line
                    // answer the earlier prompts, so the reader is called only once.
                    return seen.Count == 1 ? "" : null;
                };
                RhinoApp.RunScript("ncDynamicSection 10,20,30 5", false);

                var plane = Assert.Single(Assert.Single(seen));
                Assert.Equal(new Vector3d(0, 0, -1), plane.Normal);
                // The section starts at 10,20,30 and moves 5 along its normal 0,0,-1, so Z is 30 -
                // 5 = 25.
                Assert.Equal(new Point3d(10, 20, 25), plane.Origin);
                // After Enter the section plane is removed, leaving an empty document.
                Assert.Empty(Doc.Objects);
            });
        }

        [SqliteFact]
        public void CommandsSayThePanelMustBeShownFirstAndFail()
        {
            Ui.Run(() =>
            {
                var names = new[] { "ncToggleEnableCPs", "ncMaximizeBoundaries", "ncResizeToObjects", "ncInflateBox", "ncDeflateBox",
                    "ncIncreasePosition", "ncDecreasePosition", "ncChangeDir", "ncSetPoint" };
                var results = new List<Result>();
                EventHandler<CommandEventArgs> ended = (s, e) => results.Add(e.CommandResult);
                // Collects each command's result. It is removed in finally so the handler cannot
                // leak into other tests.
                Command.EndCommand += ended;
                try
                {
                    using (var answers = new Answers())
                    {
                        foreach (var name in names)
                            RhinoApp.RunScript(name, false);
                        Assert.Equal(names.Length, answers.Messages.Count);
                        // Before any panel is opened, each command shows this one message.
                        Assert.All(answers.Messages, m => Assert.Equal("Clipper panel must be displayed at least once in order to use clipping shortcuts!", m));
                    }
                }
                finally
                {
                    Command.EndCommand -= ended;
                }
                // Each of the nine commands ends with Failure.
                Assert.Equal(names.Select(n => Result.Failure), results);
            });
        }

        [SqliteFact]
        public void MinSliceKeepsAPlaneFromComingNearerItsOpposite()
        {
            Ui.Run(() =>
            {
                var panel = Maximized();
                var bar = Get<TrackBar>(panel, "trbCP");
                Check(panel, "cbFwd");
                bar.Value = 650;
                Check(panel, "cbAft");
                // The gap to Fwd at 650 is 250, which is allowed.
                bar.Value = 400;
                Assert.Equal(400, Position("x11"));
                bar.Value = 500;
                Assert.Equal(400, Position("x11"));
                // A gap of 150 is refused: Aft stays at 400 and the bar is set back to it.
                Assert.Equal(400, bar.Value);

                Check(panel, "cbFwd");
                bar.Value = 550;
                Assert.Equal(650, Position("x22"));
                // 550 would also leave a gap of 150 to Aft, so Fwd keeps 650.
                Assert.Equal(650, bar.Value);
                bar.Value = 620;
                // A gap of 220 passes, so under the default settings the minimum lies above 150
                // and at most 220.
                Assert.Equal(620, Position("x22"));

                Check(panel, "cbUp");
                bar.Value = 150;
                Assert.Equal(300, Position("z22"));
                // z22 at 150 would be 150 from z11 at 0, so it stays at 300.
                Assert.Equal(300, bar.Value);
            });
        }

        [SqliteFact]
        public void PositionBoxTakesArithmeticAndRefusesOtherText()
        {
            Ui.Run(() =>
            {
                var panel = Maximized();
                var box = Get<TextBox>(panel, "tbCPPosition");
                Check(panel, "cbFwd");
                box.Text = "1000-3*100";
                Raise(box, "OnLostFocus", EventArgs.Empty);
                Assert.Equal(700, Position("x22"));
                // Losing focus evaluates 1000 - 3 * 100 = 700, moves the plane and rewrites the
                // text as the result.
                Assert.Equal("700", box.Text);

                using (var answers = new Answers())
                {
                    Type(panel, "seven hundred");
                    Type(panel, "1200");
                    Assert.Equal(700, Position("x22"));
                    // Text that is not arithmetic and a value outside 0..1000 each show the same
                    // message and leave the plane at 700.
                    Assert.Equal(Enumerable.Repeat("Please check value! { Trackbar minimum:0 - maximum:1000 }", 2), answers.Messages);
                }
            });
        }

        [SqliteFact]
        public void EnablingWithAStoredPositionMissingMaximizesTheBoundaries()
        {
            Ui.Run(() =>
            {
                var panel = Maximized();
                Check(panel, "cbFwd");
                Get<TrackBar>(panel, "trbCP").Value = 650;
                var enable = Get<CheckBox>(panel, "cbEnableCP");
                enable.Checked = false;
                AddBox(0, 0, 0, 1200, 100, 100);
                // A null value makes GetValue return null, just as a missing key would.
                Doc.Strings.SetString("cppz22", null);
                enable.Checked = true;
                // With a stored position missing, the box is fitted to every object instead: the
                // new box widens X to 1200, and Fwd's 650 is not restored.
                Assert.Equal(new double[] { 0, 1200, 0, 500, 0, 300 }, Box());
            });
        }

        [SqliteFact]
        public void ShowLeavesTheBoxPlanesHiddenAndOtherObjectsAlone()
        {
            Ui.Run(() =>
            {
                Maximized();
                var hidden = new ObjectAttributes { Mode = ObjectMode.Hidden };
                // These objects carry their side name under Part and not CP, so Plane(side) never
                // finds them.
                hidden.SetUserString("Part", "x11");
                var others = new[]
                {
                    Doc.Objects.AddBrep(Brep.CreateFromBox(new BoundingBox(0, 0, 0, 10, 10, 10)), hidden),
                    Doc.Objects.AddClippingPlane(new Rhino.Geometry.Plane(new Point3d(), new Vector3d(0, 0, 1)), 10, 10,
                        new[] { Doc.Views.ActiveView.ActiveViewportID }, hidden)
                }.Select(Doc.Objects.Find).ToArray();

                // Hooked as the panel would have it, so unhiding each object below raises the
                // attribute event through CommitChanges.
                RhinoDoc.ModifyObjectAttributes += ValvivelEventHandler.csClipperHandlers.onAttrModify;
                try
                {
                    // The same steps as the Show command: set every hidden object to Normal and
                    // commit.
                    foreach (var obj in Doc.Objects.Where(o => o.IsHidden).ToArray())
                    {
                        obj.Attributes.Mode = ObjectMode.Normal;
                        obj.CommitChanges();
                    }
                }
                finally
                {
                    RhinoDoc.ModifyObjectAttributes -= ValvivelEventHandler.csClipperHandlers.onAttrModify;
                }
                Assert.All(new[] { "x11", "x22", "y11", "y22", "z11", "z22" }, side => Assert.True(Plane(side).IsHidden));
                // The six CP planes end up hidden, while the two objects marked under Part are
                // shown like any other object.
                Assert.All(others, o => Assert.False(o.IsHidden));
            });
        }
    }
}
