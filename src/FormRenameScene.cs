/*
 * Shows the scene's present name in a read-only box and fills the editable box with the same name.
 * On Save, it finds the scene by that old name and the project id in the settings, refuses a
 * trimmed new name that another scene there already uses, and otherwise saves the new name and
 * closes with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace LorsaVio
{
    /// <summary>
    /// Renames a scene of the current project. Scene names are unique within a project, so a
    /// name another scene of the project already has is refused.
    /// </summary>
    public partial class FormRenameScene : Form
    {
        private readonly string oldName;

        public FormRenameScene(string oldname)
        {
            InitializeComponent();
            oldName = oldname;
            tbOldName.Text = oldname;
            tbNewName.Text = oldname;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string newName = tbNewName.Text.Trim();
            if (newName == "")
            {
                csLogger.showMB("Please enter a scene name!");
                return;
            }

            long projId = Properties.Settings.Default.projectId;
            using (ModelNCSQLite model = new ModelNCSQLite())
            {
                // First throws when no scene of the current project has the old name.
                Scene scene = model.Scenes.Where(r => r.Name == oldName && r.LocalProjectId == projId).First();
                long sceneId = scene.SceneId;
                // Leaving out the scene's own id lets Save with an unchanged name succeed instead
                // of matching the scene itself.
                Scene other = model.Scenes.Where(r => r.Name == newName && r.LocalProjectId == projId && r.SceneId != sceneId).FirstOrDefault();
                if (other != null)
                {
                    csLogger.showMB("Scene with name '" + newName + "' already exists!");
                    // Returning here keeps the dialog open so the user can enter another name.
                    return;
                }

                scene.Name = newName;
                model.SaveChanges();
            }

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
