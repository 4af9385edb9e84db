/*
 * Rhino plug-in that loads at startup and gates itself on a license. OnLoad prepares the local
 * SQLite database and points the remote context at a configured connection string. It registers
 * the LORSAVIO panel only when checkLicense succeeds; otherwise loading fails with a dialog. On
 * Rhino's first idle, licText is checked against the remote License table. The handler then
 * detaches itself, runs a time-limited version check and subscribes an attribute-modify handler.
 */
using System;
using Rhino;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.PlugIns;
using Rhino.UI;
using System.Windows.Forms;
using Rhino.DocObjects;
using System.Linq;
using System.Threading.Tasks;
using WinFormsApp = System.Windows.Forms.Application;
using System.Xml.Serialization;

namespace LorsaVio
{
    public class LorsaVioPlugIn : PlugIn
    {
        public LorsaVioPlugIn()
        {
            Instance = this;
            // Idle fires repeatedly; OnIdle removes itself after the license check, so the later
            // steps run only once.
            RhinoApp.Idle += new EventHandler(OnIdle);
        }
        public override PlugInLoadTime LoadTime
        {
            get
            {
                return PlugInLoadTime.AtStartup;
            }
        }

        ///<summary>Gets the only instance of the LorsaVioPlugIn plug-in.</summary>
        public static LorsaVioPlugIn Instance { get; private set; }
        /// <summary>
        /// These three statics are not assigned in this class; version and versionInfo are read
        /// after the version check, and licText is read by the idle license check.
        /// </summary>
        internal static string version = "";
        internal static string versionInfo = "";
        internal static string licText = "";

        public UserControl1 UserControl { get; set; }

        protected override LoadReturnCode OnLoad(ref string errorMessage)
        {
            try
            {
                // Any failure creating the local database is swallowed so it cannot stop the
                // plug-in from loading.
                csSQLiteManager.createIfNotExists();
            }
            catch { }

            // This must run before any generalEntitiesNC is created, because that context's
            // constructor passes baseStr to its base.
            csDbConfig.baseStr = csConfig.Settings.Setting<string>("generalEntitiesNC");
            if (checkLicense())
            {

                try
                {
                    using (ModelNCSQLite context = new ModelNCSQLite())
                    {
                    }
                }
                catch (Exception)
                {
                }


                try
                {
                    // Registration errors are ignored, so loading still reports success without
                    // the panel.
                    Panels.RegisterPanel(this, typeof(UserControl1), "LORSAVIO", Properties.Resources.valvivellcon);
                }
                catch
                {

                }

                return LoadReturnCode.Success;
            }
            else
            {
                // ErrorShowDialog makes Rhino show the load failure to the user.
                return LoadReturnCode.ErrorShowDialog;
            }

        }

        private bool checkRhinoVersion()
        {
            return RhinoApp.Version.Major == 8;
        }

        private void OnIdle(object sender, EventArgs e)
        {
            // An empty or unmatched licText counts as inactive, while a failed query counts as
            // active.
            if (!licenseIsActive(licText))
            {
                while (true)
                {
                    csLogger.showMB("License is deactivated! Please close Rhino and delete plugin files!");
                }
            }
            // Detaching here means the version check and handler subscription happen only on the
            // first idle.
            RhinoApp.Idle -= OnIdle;

            controlVersion();

            fireEventHandler();

        }

        /// <summary>
        /// Returns FormLicenseInfoControl.cert as read right after controlLicense runs; any
        /// exception is shown in a message box and treated as unlicensed.
        /// </summary>
        private bool checkLicense()
        {
            try
            {
                FormLicenseInfoControl licControl = new FormLicenseInfoControl();
                licControl.controlLicense();
                Boolean cert = FormLicenseInfoControl.cert;

                return cert;

            }
            catch (System.Exception e2)
            {
                csLogger.showMB("FAILED AT LICENSE CONTROL: " + e2.ToString());
                return false;
            }
        }

        private void fireEventHandler()
        {
            // This is reached only after the idle license check lets execution continue.
            RhinoDoc.ModifyObjectAttributes += ValvivelEventHandler.csClipperHandlers.onAttrModify;
        }

        private Boolean licenseIsActive(string licText)
        {
            using (generalEntitiesNC cloud = new generalEntitiesNC())
            {
                try
                {
                    // This takes the first row whose LicBase64 equals licText exactly; no matching
                    // row means inactive.
                    var licenses = cloud.License.Where(r => r.LicBase64 == licText);
                    var lics = licenses.FirstOrDefault();

                    if (lics == null)
                        return false;

                    return lics.isActive;

                }
                catch (System.Exception)
                {
                    // A failed query, for example with no connection, counts as active, so only an
                    // explicit inactive row blocks.
                    return true;
                }

            }

        }

        private void controlVersion()
        {
            // The wait is 5000 ms, or 5 seconds. On timeout the task keeps running, but
            // IsCompleted is false, so no form is shown.
            var timeout = 5000;


            var t = Task.Run(() => csAppConfig.ControlVersion());
            t.Wait(timeout);

            // An empty version means nothing was reported; a non-empty one opens the version form
            // non-modally.
            if (t.IsCompleted && version != "")
            {
                var form = new FormVersionControl(version, versionInfo);
                form.BringToFront();
                form.Show();

            }

        }
    }
}
