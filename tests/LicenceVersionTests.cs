/*
 * Checks the plug-in's load-time licence check and its first-idle version check. The commands are
 * left unregistered so that the load under test is the only thing that could register them. The
 * shared database is rebuilt for each case from schema.sql, which sits beside the test binaries,
 * with only the rows that case needs. The licence file, the console redirection and the idle
 * handlers' event hooks are all undone in finally blocks. Each dialog is answered on the UI thread
 * through Answers, and a refusal's text is read from the dialog's lblReason label.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Rhino;
using Rhino.PlugIns;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("LorsaVio.Tests.LoadFirst", "LorsaVio.Tests")]

namespace LorsaVio.Tests
{
    /// <summary>
    /// Runs the plug-in's load before any other test registers its commands behind the licence.
    /// </summary>
    public class LoadFirst : ITestCollectionOrderer
    {
        /// <summary>
        /// Collections whose display name contains LicenceVersionTests get key 0 and all others get
        /// 1; ThenBy sorts by name inside each group, so LicenceVersionTests runs first and then,
        /// for example, LocalDatabaseTests comes before ScenesProjectsSettingsTests.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ITestCollection> OrderTestCollections(System.Collections.Generic.IEnumerable<ITestCollection> testCollections) =>
            testCollections.OrderBy(c => c.DisplayName.Contains(nameof(LicenceVersionTests)) ? 0 : 1).ThenBy(c => c.DisplayName);
    }

    public class LicenceVersionTests : PlugInTest
    {
        /// <summary>
        /// The plug-in and its panel are still set up, but without commands, so the refused load
        /// can be checked by ncChangeDir being unknown afterwards.
        /// </summary>
        public LicenceVersionTests() : base(registerCommands: false) { }

        /// <summary>
        /// The licence file is written into this folder, next to the plug-in assembly.
        /// </summary>
        static readonly string pluginFolder = Path.GetDirectoryName(typeof(LorsaVioPlugIn).Assembly.Location);
        /// <summary>
        /// MakeSharedDatabase rebuilds this file, and the version test deletes it to check what
        /// happens with no shared database.
        /// </summary>
        static readonly string sharedDatabase = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LorsaVioShared.sqlite");

        /// <summary>
        /// The shared database's stand-in, made from its schema, with the rows given.
        /// </summary>
        static void MakeSharedDatabase(params string[] inserts)
        {
            // Pooled connections may still hold the file open, so they are released before the
            // delete; File.Delete does nothing if the file is absent.
            SQLiteConnection.ClearAllPools();
            File.Delete(sharedDatabase);
            using (var connection = new SQLiteConnection("Data Source=" + sharedDatabase))
            {
                connection.Open();
                // The schema script runs first, then each insert in the given order, each through
                // one ExecuteNonQuery; with no inserts, every table is left empty.
                foreach (string sql in new[] { File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")) }.Concat(inserts))
                    using (var command = new SQLiteCommand(sql, connection)) command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads the private lblReason label of the licence dialog by field name.
        /// </summary>
        static string Reason(Form form) => Answers.Control<Label>(form, "lblReason").Text;

        [SqliteFact]
        public void LoadWithoutLicenceIsRefusedAndRegistersNoCommand()
        {
            Ui.Run(() =>
            {
                string reason = null;
                string message;
                LoadReturnCode result;
                // The single queued answer records the reason and presses OK; any further modal
                // window would get the default Cancel.
                using (new Answers(form => { reason = Reason(form); Answers.Ok(form); }))
                    result = PlugIn.LoadPlugIn(typeof(LorsaVioPlugIn).Assembly.Location, out message);

                Assert.Equal(LoadReturnCode.ErrorShowDialog, result);
                Assert.StartsWith("No licence was found", reason);
                // RunScript returns false because no command was registered by the refused load.
                Assert.False(RhinoApp.RunScript("ncChangeDir", false));
            });
        }

        [SqliteFact]
        public void LicenceThatTheSharedDatabaseRefusesDoesNotPass()
        {
            string licenceFile = Path.Combine(pluginFolder, FormLicenseInfoControl.LICENSE_FILE);
            // The shared database is made with no rows, so the licence written next has nothing in
            // it to match.
            MakeSharedDatabase();
            File.WriteAllText(licenceFile, Convert.ToBase64String(new byte[] { 1, 2, 3, 4 }));
            try
            {
                Ui.Run(() =>
                {
                    // Points csDbConfig.baseStr at the generalEntitiesNC setting before the check
                    // runs.
                    csDbConfig.baseStr = csConfig.Settings.Setting<string>("generalEntitiesNC");
                    // Cleared first, so the last assert shows that the failed check left licText
                    // empty.
                    LorsaVioPlugIn.licText = "";
                    string reason = null;
                    using (new Answers(form => { reason = Reason(form); Answers.Ok(form); }))
                        new FormLicenseInfoControl().controlLicense();

                    Assert.False(FormLicenseInfoControl.cert);
                    Assert.StartsWith("The licence could not be checked", reason);
                    Assert.Equal("", LorsaVioPlugIn.licText);
                });
            }
            finally
            {
                // Removed even on failure, so no other test finds a licence file.
                File.Delete(licenceFile);
            }
        }

        /// <summary>
        /// The first idle: a newer version is shown with its notes until the user hides it; the
        /// same version as this build's is reported up to date; no shared database, no answer.
        /// </summary>
        [SqliteFact]
        public void FirstIdleOffersANewerVersionUntilItIsHidden()
        {
            // OnIdle is non-public, so it is called through reflection with a null sender and
            // EventArgs.Empty.
            MethodInfo onIdle = typeof(LorsaVioPlugIn).GetMethod("OnIdle", BindingFlags.NonPublic | BindingFlags.Instance);
            var output = new StringWriter();
            TextWriter console = Console.Out;
            // ControlVersion's replies go to the console; capturing them lets the later asserts
            // read them, and the original writer is restored in finally.
            Console.SetOut(output);
            try
            {
                Ui.Run(() =>
                {
                    csDbConfig.baseStr = csConfig.Settings.Setting<string>("generalEntitiesNC");
                    LorsaVioPlugIn.version = "";
                    // The escaped backslash stores a literal \n in Info, and the form splits the
                    // text there into the two lines asserted below.
                    MakeSharedDatabase("INSERT INTO Version (Plugin, Number, Info) VALUES ('clipperProduction', '2.0.0', 'Faster boxes\\nNew scenes')");
                    onIdle.Invoke(plugIn, new object[] { null, EventArgs.Empty });

                    // Single fails unless exactly one version form is open.
                    Form shown = Application.OpenForms.OfType<FormVersionControl>().Single();
                    Assert.Contains("2.0.0", Answers.Control<Label>(shown, "lblVersion").Text);
                    Assert.Equal(new[] { "Faster boxes", "New scenes" }, Answers.Control<TextBox>(shown, "tbInfo").Lines);
                    Answers.Control<CheckBox>(shown, "cbDontShow").Checked = true;
                    Answers.Control<Button>(shown, "btnOK").PerformClick();
                    // Ticking cbDontShow and pressing OK stores the offered number, 2.0.0, as
                    // dontShowVersion.
                    Assert.Equal("2.0.0", Properties.Settings.Default.dontShowVersion);

                    // Started again: the hidden version is not offered.
                    LorsaVioPlugIn.version = "";
                    // A new plug-in instance runs the idle again while dontShowVersion still holds
                    // 2.0.0.
                    onIdle.Invoke(new LorsaVioPlugIn(), new object[] { null, EventArgs.Empty });
                    Assert.Empty(Application.OpenForms.OfType<FormVersionControl>());

                    // A row carrying this build's own version number, with empty notes.
                    MakeSharedDatabase("INSERT INTO Version (Plugin, Number, Info) VALUES ('clipperProduction', '" + Properties.Settings.Default.version + "', '')");
                    csAppConfig.ControlVersion();
                    Assert.Contains("LorsaVio is up to date.", output.ToString());

                    SQLiteConnection.ClearAllPools();
                    File.Delete(sharedDatabase);
                    csAppConfig.ControlVersion();
                    Assert.Contains("Failed to connect to server", output.ToString());
                    // The failed connection leaves version empty.
                    Assert.Equal("", LorsaVioPlugIn.version);
                });
            }
            finally
            {
                Console.SetOut(console);
                // Each idle hooked the attribute handler; later tests hook it themselves.
                RhinoDoc.ModifyObjectAttributes -= ValvivelEventHandler.csClipperHandlers.onAttrModify;
                RhinoDoc.ModifyObjectAttributes -= ValvivelEventHandler.csClipperHandlers.onAttrModify;
            }
        }
    }
}
