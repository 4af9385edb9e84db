/*
 * Drives the panel's buttons and the nc* commands end to end on the UI thread, then checks the
 * outcome in the panel's controls, in the settings and in the local database. Most tests start
 * from PanelWithBox, so every saved scene has known coordinates. Dialogs are answered by queued
 * Answers actions, one per window in the order the windows open. Shown returns the message-box
 * texts in order, so asserting on it checks both which confirmations and refusals appeared and how
 * many. The helpers reach private controls by their field names.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Xunit;

namespace LorsaVio.Tests
{
    /// <summary>
    /// Jobs 10 to 12: the scenes of the current project, the projects and the settings, through the
    /// panel's buttons and the nc* commands, their dialogs answered as a user would.
    /// </summary>
    public class ScenesProjectsSettingsTests : PlugInTest
    {
        /// <summary>
        /// Shorthand for the settings that the constructor resets.
        /// </summary>
        static Properties.Settings Settings => Properties.Settings.Default;

        // The panel with the clipping box made around a box object at 0..1000, 0..500, 0..300. Not by
        // Maximize Boundaries: that takes in the box's own planes, which stick out of it.
        UserControl1 PanelWithBox()
        {
            var panel = OpenPanel();
            // The box's id is passed to ncResizeToObjects, which fits the planes to it; this gives
            // the coordinates "0, 1000, 0, 500, 0, 300" seen in Deck1.
            Guid box = RhinoDoc.ActiveDoc.Objects.AddBrep(Brep.CreateFromBox(new BoundingBox(0, 0, 0, 1000, 500, 300)));
            RhinoApp.RunScript("ncResizeToObjects " + box, false);
            return panel;
        }

        /// <summary>
        /// PerformClick runs the handler synchronously, so any dialog it opens is answered by the
        /// Answers active around the call.
        /// </summary>
        static void Click(UserControl1 panel, string button) => Get<Button>(panel, button).PerformClick();

        // The texts of the message boxes shown while the action runs, its windows answered in turn.
        static string[] Shown(Action action, params Action<Form>[] answers)
        {
            // The Answers exists only while the action runs, so its timer handles just the windows
            // that action opens; the messages are copied before disposal.
            using (var a = new Answers(answers)) { action(); return a.Messages.ToArray(); }
        }

        /// <summary>
        /// The name is typed into tbName and Save is clicked on the new-project dialog.
        /// </summary>
        static void NewProject(UserControl1 panel, string name) => Shown(() => Click(panel, "btnNewProject"), Answers.Fill("btnSave", ("tbName", name)));

        static void SaveScene(UserControl1 panel, string name) => Shown(() => Click(panel, "btnSave"), Answers.Fill("btnSave", ("tbName", name)));

        static void Select(UserControl1 panel, string scene)
        {
            // Single throws if the scene is missing or listed twice.
            ListViewItem item = Get<ListView>(panel, "lvScenes").Items.Cast<ListViewItem>().Single(i => i.Text == scene);
            item.Selected = item.Focused = true;
        }

        /// <summary>
        /// Clicks the Rename menu item directly, without any right click.
        /// </summary>
        static void Rename(UserControl1 panel) => Get<ContextMenuStrip>(panel, "contextMenuStrip").Items["Rename"].PerformClick();

        /// <summary>
        /// Moving the forward plane to x changes the scene's second coordinate; with 600 the row
        /// reads "0, 600, 0, 500, 0, 300".
        /// </summary>
        static void MoveFwd(UserControl1 panel, int x)
        {
            Get<CheckBox>(panel, "cbFwd").Checked = true;
            Get<TrackBar>(panel, "trbCP").Value = x;
        }

        // The scene list as "name|coordinates".
        static string[] Rows(UserControl1 panel) =>
            Get<ListView>(panel, "lvScenes").Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text).ToArray();

        // The planes' positions in the order the scenes keep them.
        static string Box() => string.Join(", ", new[] { "x11", "x22", "y11", "y22", "z11", "z22" }.Select(side =>
            (RhinoDoc.ActiveDoc.Objects.FindByUserString("CP", side, true)[0] as ClippingPlaneObject).ClippingPlaneGeometry.Plane.Origin[side[0] - 'x']));

        static string[] Projects()
        {
            // Sorting by name makes the assertions independent of insertion order.
            using (var model = new ModelNCSQLite()) return model.LocalProjects.Select(p => p.Name).OrderBy(n => n).ToArray();
        }

        static int SceneCount()
        {
            using (var model = new ModelNCSQLite()) return model.Scenes.Count();
        }

        // Steps taken one after another on the same dialog, e.g. a refused entry then Cancel.
        static Action<Form> Then(params Action<Form>[] steps) => form => { foreach (var step in steps) step(form); };

        /// <summary>
        /// The row expected for a scene saved with the planes fitted to the box.
        /// </summary>
        const string Deck1 = "Deck 1|0, 1000, 0, 500, 0, 300";

        [SqliteFact]
        public void ScenesAreSavedListedAppliedUpdatedRenamedAndDeleted()
        {
            Ui.Run(() =>
            {
                var panel = PanelWithBox();
                // No project yet: Save asks for the scene's name, then for a project.
                Assert.Equal(new[] { "Scene saved!" }, Shown(() => Click(panel, "btnSave"),
                    Answers.Fill("btnSave", ("tbName", "Deck 1")), Answers.Fill("btnSave", ("tbName", "Hull A"))));
                Assert.Equal("Hull A", Get<Label>(panel, "lblProjectName").Text);
                MoveFwd(panel, 600);
                SaveScene(panel, "Deck 2");

                Click(panel, "btnLoad");
                Assert.Equal(new[] { Deck1, "Deck 2|0, 600, 0, 500, 0, 300" }, Rows(panel));

                Select(panel, "Deck 1");
                Click(panel, "btnApply");
                Assert.Equal("0, 1000, 0, 500, 0, 300", Box());
                Select(panel, "Deck 2");
                // A real double-click cannot be sent, so the protected OnMouseDoubleClick is
                // called directly; the check that follows shows it applies Deck 2.
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Get<ListView>(panel, "lvScenes"), new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
                Assert.Equal("0, 600, 0, 500, 0, 300", Box());

                // The planes are moved to 800 before Update, so the renamed row shows the updated
                // coordinate 800.
                MoveFwd(panel, 800);
                Select(panel, "Deck 2");
                Assert.Equal(new[] { "Scene updated!" }, Shown(() => Click(panel, "btnUpdate")));
                Select(panel, "Deck 2");
                Shown(() => Rename(panel), Answers.Fill("btnSave", ("tbNewName", "Engine room")));
                Assert.Equal(new[] { Deck1, "Engine room|0, 800, 0, 500, 0, 300" }, Rows(panel));

                Select(panel, "Engine room");
                Assert.Equal(new[] { "Scene deleted!" }, Shown(() => Click(panel, "btnDelete")));
                Assert.Equal(new[] { Deck1 }, Rows(panel));
            });
        }

        [SqliteFact]
        public void ProjectsAreCreatedDeletedAndReset()
        {
            Ui.Run(() =>
            {
                var panel = PanelWithBox();
                NewProject(panel, "Hull B");
                Click(panel, "btnLoad");
                Assert.Equal("Hull B", Get<Label>(panel, "lblProjectName").Text);
                SaveScene(panel, "Deck 1");

                // ncCreateProject makes Hull A the current project, so this Deck 1 goes into Hull
                // A and the list shows only Hull A's scenes.
                Shown(() => RhinoApp.RunScript("ncCreateProject", false), Answers.Fill("btnSave", ("tbName", "Hull A")));
                Assert.Equal("Hull A", Settings.projectName);
                SaveScene(panel, "Deck 1");
                Assert.Equal(new[] { Deck1 }, Rows(panel));

                Assert.Equal(new[] { "Project 'Hull B' deleted!" },
                    Shown(() => RhinoApp.RunScript("ncDeleteProject", false), Answers.Fill("btnDelete", ("cbProjects", "Hull B"))));
                Assert.Equal(new[] { "Hull A" }, Projects());
                // Deleting Hull B also removed its scene, so only Hull A's Deck 1 is left.
                Assert.Equal(1, SceneCount());
                Assert.Equal("Hull A", Settings.projectName);

                // After the Yes the panel reloads and, with no project left, asks for one: cancelled,
                // LoadScenes keeps the saved name "-" as a project of its own.
                Assert.Equal(new[] { "All projects and related scenes will be deleted. Are you sure?", "All projects and scenes deleted!" },
                    Shown(() => RhinoApp.RunScript("ncResetDatabase", false), Answers.Yes));
                Assert.Equal("-", Get<Label>(panel, "lblProjectName").Text);
                Assert.Equal(new[] { "-" }, Projects());
                Assert.Equal(0, SceneCount());
            });
        }

        [SqliteFact]
        public void SettingsAreSavedAndShownByThePanel()
        {
            Ui.Run(() =>
            {
                var panel = PanelWithBox();
                NewProject(panel, "Hull A");
                SaveScene(panel, "Deck 1");
                NewProject(panel, "Hull B");
                Click(panel, "btnLoad");
                Assert.Empty(Rows(panel));

                // Fills the text boxes, ticks the check box and picks Hull A in the combo box,
                // then saves; the checks below show Hull A becoming the current project and the
                // panel showing its scenes.
                Shown(() => RhinoApp.RunScript("ncSettings", false), Answers.Fill("btnSave", ("tbAftName", "Stern"), ("tbSliceValue", "100"),
                    ("tbIncDecAmount", "5"), ("tbResizeOffset", "20"), ("cbApplyToAllViews", "True"), ("cbProjects", "Hull A")));

                Assert.Equal("Stern", Get<CheckBox>(panel, "cbAft").Text);
                Assert.Equal("100", Get<TextBox>(panel, "tbSlice").Text);
                Assert.Equal((5, 20, true), (Settings.IncDecAmount, Settings.resizeOffset, Settings.applyToAllViews));
                Assert.Equal("Hull A", Get<Label>(panel, "lblProjectName").Text);
                Assert.Equal(new[] { Deck1 }, Rows(panel));
            });
        }

        [SqliteFact]
        public void SceneNamesAreUniqueInTheProjectOnSaveAndRename()
        {
            Ui.Run(() =>
            {
                var panel = PanelWithBox();
                NewProject(panel, "Hull A");
                SaveScene(panel, "Deck 1");
                SaveScene(panel, "Deck 2");
                string[] refused = { "Scene with name 'Deck 1' already exists!" };
                Assert.Equal(refused, Shown(() => Click(panel, "btnSave"), Answers.Fill("btnSave", ("tbName", "Deck 1"))));
                Select(panel, "Deck 2");
                // The first step clicks Save with a duplicate name; the refusal message box finds
                // no answer left and gets the default Cancel, and then the second step cancels the
                // rename dialog.
                Assert.Equal(refused, Shown(() => Rename(panel), Then(Answers.Fill("btnSave", ("tbNewName", "Deck 1")), Answers.Fill("btnCancel"))));
                Assert.Equal(new[] { "Deck 1", "Deck 2" }, Rows(panel).Select(r => r.Split('|')[0]));

                // Another project may have a scene of the same name.
                NewProject(panel, "Hull B");
                SaveScene(panel, "Deck 1");
                Assert.Equal(new[] { Deck1 }, Rows(panel));
            });
        }

        [SqliteFact]
        public void EmptyNamesAndNoProjectChosenAreRefused()
        {
            Ui.Run(() =>
            {
                var panel = PanelWithBox();
                // A single space counts as an empty name, as the refusals asserted below show.
                Action<Form> blankThenCancel(string box) => Then(Answers.Fill("btnSave", (box, " ")), Answers.Fill("btnCancel"));
                string[] noName = { "Please enter a scene name!" };
                Assert.Equal(new[] { "Please enter a project name!" }, Shown(() => Click(panel, "btnNewProject"), blankThenCancel("tbName")));
                Assert.Empty(Projects());
                NewProject(panel, "Hull A");
                Assert.Equal(noName, Shown(() => Click(panel, "btnSave"), blankThenCancel("tbName")));
                Assert.Equal(0, SceneCount());
                SaveScene(panel, "Deck 1");
                Select(panel, "Deck 1");
                Assert.Equal(noName, Shown(() => Rename(panel), blankThenCancel("tbNewName")));
                Assert.Equal(new[] { Deck1 }, Rows(panel));
                // Delete is clicked with no project chosen in cbProjects, and then the dialog is
                // cancelled.
                Assert.Equal(new[] { "Please select a project!" },
                    Shown(() => RhinoApp.RunScript("ncDeleteProject", false), Then(Answers.Fill("btnDelete"), Answers.Fill("btnCancel"))));
                Assert.Equal(new[] { "Hull A" }, Projects());
            });
        }

        [SqliteFact]
        public void DeletingTheCurrentProjectLeavesNoneChosen()
        {
            Ui.Run(() =>
            {
                // No panel is opened here; the commands alone create and delete the project.
                Shown(() => RhinoApp.RunScript("ncCreateProject", false), Answers.Fill("btnSave", ("tbName", "Hull A")));
                Shown(() => RhinoApp.RunScript("ncDeleteProject", false), Answers.Fill("btnDelete", ("cbProjects", "Hull A")));
                Assert.Empty(Projects());
                // With the current project gone, the name falls back to "-" and the id to -1.
                Assert.Equal(("-", -1), (Settings.projectName, Settings.projectId));
            });
        }

        [SqliteFact]
        public void NonWholeNumbersAreRefusedInSettings()
        {
            Ui.Run(() =>
            {
                // No box is needed, because only the settings dialog is used.
                var panel = OpenPanel();
                NewProject(panel, "Hull A");
                // Each Fill corrects the field refused last and breaks the next one ("12.5", "x",
                // "1e3"), so the three refusals appear in order before the dialog is cancelled.
                Assert.Equal(new[] { "Min Slice must be a whole number!", "Step amount must be a whole number!", "Resize offset must be a whole number!" },
                    Shown(() => Click(panel, "btnSettings"), Then(
                        Answers.Fill("btnSave", ("tbSliceValue", "12.5")),
                        Answers.Fill("btnSave", ("tbSliceValue", "150"), ("tbIncDecAmount", "x")),
                        Answers.Fill("btnSave", ("tbIncDecAmount", "5"), ("tbResizeOffset", "1e3")),
                        Answers.Fill("btnCancel"))));
                // After Cancel the settings keep the values left by the constructor's Reset, and
                // the 150 entered earlier is not kept.
                Assert.Equal((200, 10, 0), (Settings.SliceValue, Settings.IncDecAmount, Settings.resizeOffset));
                Assert.Equal("200", Get<TextBox>(panel, "tbSlice").Text);
            });
        }
    }
}
