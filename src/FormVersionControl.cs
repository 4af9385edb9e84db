using System;
using System.Windows.Forms;

namespace LorsaVio
{
    /// <summary>
    /// Tells of a newer version and its notes; the user may hide that version from later checks.
    /// </summary>
    public partial class FormVersionControl : Form
    {
        private readonly string version;

        public FormVersionControl(string version, string versionInfo)
        {
            InitializeComponent();
            this.version = version;
            lblVersion.Text = "LorsaVio " + version + " is available.";
            tbInfo.Text = versionInfo.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// csAppConfig.ControlVersion does not offer the stored number again.
        /// </summary>
        private void FormVersionControl_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (cbDontShow.Checked)
            {
                Properties.Settings.Default.dontShowVersion = version;
                Properties.Settings.Default.Save();
            }
        }
    }
}
