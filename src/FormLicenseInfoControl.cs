using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LorsaVio
{
    /// <summary>
    /// Checks the licence the user was given against the shared database and, when it does not
    /// pass, says why.
    /// </summary>
    public partial class FormLicenseInfoControl : Form
    {
        /// <summary>
        /// The licence text (base64) is kept in this file beside the plug-in.
        /// </summary>
        internal const string LICENSE_FILE = "LorsaVio.lic";

        public static bool cert = false;

        public FormLicenseInfoControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only an active licence whose GenerateDate plus DurationInDays has not gone by passes:
        /// cert is then true and the plug-in keeps the text for its idle check. Anything else sets
        /// cert false and shows this form, modally, with the reason.
        /// </summary>
        internal void controlLicense()
        {
            cert = false;
            string reason;
            string file = Path.Combine(Path.GetDirectoryName(typeof(FormLicenseInfoControl).Assembly.Location), LICENSE_FILE);
            if (!File.Exists(file))
            {
                reason = "No licence was found. Put the licence file you were given (" + LICENSE_FILE + ") beside the plug-in.";
            }
            else
            {
                string licText = File.ReadAllText(file).Trim();
                try
                {
                    using (generalEntitiesNC cloud = new generalEntitiesNC())
                    {
                        License lic = cloud.License.Where(r => r.LicBase64 == licText).FirstOrDefault();
                        if (lic == null)
                            reason = "This licence is not known.";
                        else if (!lic.isActive)
                            reason = "This licence is not active.";
                        else if (lic.GenerateDate.AddDays(lic.DurationInDays) < DateTime.Now)
                            reason = "This licence expired on " + lic.GenerateDate.AddDays(lic.DurationInDays).ToShortDateString() + ".";
                        else
                        {
                            cert = true;
                            LorsaVioPlugIn.licText = licText;
                            return;
                        }
                    }
                }
                catch (Exception e)
                {
                    reason = "The licence could not be checked: " + e.GetBaseException().Message;
                }
            }
            lblReason.Text = reason;
            ShowDialog();
        }
    }
}
