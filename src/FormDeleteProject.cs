/*
 * Fills a drop-down with the local projects sorted by name. On Delete, one context removes the
 * chosen project's scenes and then the project row, saving after each step. If the deleted project
 * was the current one, the settings are reset. A message then confirms the deletion and the dialog
 * closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LorsaVio
{
    /// <summary>
    /// Deletes a chosen local project together with its scenes. Deleting the current project
    /// leaves no project selected ("-" and -1), as ncResetDatabase does.
    /// </summary>
    public partial class FormDeleteProject : Form
    {
        public FormDeleteProject()
        {
            InitializeComponent();
            LoadProjects();
        }

        private void LoadProjects()
        {
            cbProjects.Items.Clear();
            using (ModelNCSQLite model = new ModelNCSQLite())
            {
                // Whole entities are added, so SelectedItem gives back a LocalProject and the
                // designer's DisplayMember shows its Name. ToList runs the query before the
                // context is disposed.
                foreach (LocalProject item in model.LocalProjects.OrderBy(r => r.Name).ToList())
                {
                    cbProjects.Items.Add(item);
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            LocalProject chosen = cbProjects.SelectedItem as LocalProject;
            if (chosen is null)
            {
                csLogger.showMB("Please select a project!");
                return;
            }

            int projId = chosen.LocalProjectId;
            // A long copy of the id is used in the scene query, while the int id is compared with
            // the project's own LocalProjectId.
            long sceneProjId = projId;
            using (ModelNCSQLite model = new ModelNCSQLite())
            {
                // Scenes go first so none is left pointing to a deleted project.
                List<Scene> scenes = model.Scenes.Where(r => r.LocalProjectId == sceneProjId).ToList();
                foreach (Scene s in scenes)
                {
                    model.Scenes.Remove(s);
                }
                model.SaveChanges();

                // The project is fetched again in this context because chosen came from the
                // context LoadProjects disposed. If the row is already gone, nothing more is
                // removed, but the settings reset and the success message still follow.
                LocalProject proj = model.LocalProjects.Where(r => r.LocalProjectId == projId).FirstOrDefault();
                if (proj != null)
                {
                    model.LocalProjects.Remove(proj);
                    model.SaveChanges();
                }
            }

            // Only the current project's settings are reset. Deleting any other project leaves the
            // selection as it was.
            if (Properties.Settings.Default.projectId == projId)
            {
                Properties.Settings.Default.projectName = "-";
                Properties.Settings.Default.projectId = -1;
                Properties.Settings.Default.Save();
            }

            csLogger.showMB("Project '" + chosen.Name + "' deleted!");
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
