/*
 * Checks the trimmed project name, adds a LocalProject that uses that name as both Name and UiName
 * through a short-lived ModelNCSQLite context, then writes the name and the new id to the user
 * settings and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;

namespace LorsaVio
{
    /// <summary>
    /// Creates a local project and makes it the current one. Cancelling creates nothing.
    /// </summary>
    public partial class FormCreateProject : Form
    {
        public FormCreateProject()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = tbName.Text.Trim();
            if (name == "")
            {
                csLogger.showMB("Please enter a project name!");
                return;
            }

            int newId;
            using (ModelNCSQLite model = new ModelNCSQLite())
            {
                LocalProject proj = model.LocalProjects.Add(
                    new LocalProject() { Name = name, UiName = name });
                model.SaveChanges();
                // The id is read after SaveChanges, so any key the insert assigns is the one that
                // is kept.
                newId = proj.LocalProjectId;
            }

            // Settings change only after the insert has succeeded, so an exception from
            // SaveChanges leaves the previous project current.
            Properties.Settings.Default.projectName = name;
            Properties.Settings.Default.projectId = newId;
            Properties.Settings.Default.Save();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
