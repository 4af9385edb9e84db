using System;
using System.Windows.Forms;

namespace LorsaVio
{
    /// <summary>
    /// Asks for the name of the scene to save. The caller reads sceneName after the dialog
    /// closes; "" means the save was cancelled.
    /// </summary>
    public partial class FormSaveScene : Form
    {
        /// <summary>
        /// The name entered by the user, or "" when the dialog was closed or cancelled.
        /// </summary>
        public static string sceneName = "";

        public FormSaveScene()
        {
            InitializeComponent();
            // A name left from an earlier save must not count as an answer to this dialog.
            sceneName = "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = tbName.Text.Trim();
            if (name == "")
            {
                csLogger.showMB("Please enter a scene name!");
                return;
            }

            sceneName = name;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            sceneName = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
