/*
 * Shows the stored settings for editing and writes them back only when Save succeeds. The
 * constructor fills the controls from Properties.Settings.Default and lists the local projects
 * from ModelNCSQLite, sorted by name. Save parses the three number fields first and returns at the
 * first one that fails, so an error leaves every setting as it was. Cancel closes the dialog and
 * writes nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace LorsaVio
{
    /// <summary>
    /// Edits the settings the panel reads: side names, slice and step values, resize offset,
    /// applyToAllViews and the current project. The panel reloads its texts and scenes after
    /// the dialog closes.
    /// </summary>
    public partial class FormSettings : Form
    {
        public FormSettings()
        {
            InitializeComponent();
            // LoadValues has to come after InitializeComponent, because it writes into the
            // controls that InitializeComponent creates.
            LoadValues();
        }

        private void LoadValues()
        {
            Properties.Settings s = Properties.Settings.Default;
            tbAftName.Text = s.xNegName;
            tbFwdName.Text = s.xPosName;
            tbStbName.Text = s.yNegName;
            tbPsName.Text = s.yPosName;
            tbDownName.Text = s.zNegName;
            tbUpName.Text = s.zPosName;
            tbSliceValue.Text = s.SliceValue.ToString();
            tbIncDecAmount.Text = s.IncDecAmount.ToString();
            tbResizeOffset.Text = s.resizeOffset.ToString();
            cbApplyToAllViews.Checked = s.applyToAllViews;

            cbProjects.Items.Clear();
            using (ModelNCSQLite model = new ModelNCSQLite())
            {
                // ToList reads all projects before the context is disposed, while the combo box
                // keeps the LocalProject objects it was given.
                foreach (LocalProject item in model.LocalProjects.OrderBy(r => r.Name).ToList())
                {
                    cbProjects.Items.Add(item);
                    // If no project's id matches projectId, SelectedItem stays null.
                    if (item.LocalProjectId == s.projectId)
                        cbProjects.SelectedItem = item;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int sliceValue, incDecAmount, resizeOffset;
            // Surrounding spaces are allowed, so " 12 " gives 12, but "1.5" or an empty box fails.
            if (!int.TryParse(tbSliceValue.Text.Trim(), out sliceValue))
            {
                csLogger.showMB("Min Slice must be a whole number!");
                return;
            }
            if (!int.TryParse(tbIncDecAmount.Text.Trim(), out incDecAmount))
            {
                csLogger.showMB("Step amount must be a whole number!");
                return;
            }
            if (!int.TryParse(tbResizeOffset.Text.Trim(), out resizeOffset))
            {
                csLogger.showMB("Resize offset must be a whole number!");
                return;
            }

            Properties.Settings s = Properties.Settings.Default;
            s.xNegName = tbAftName.Text;
            s.xPosName = tbFwdName.Text;
            s.yNegName = tbStbName.Text;
            s.yPosName = tbPsName.Text;
            s.zNegName = tbDownName.Text;
            s.zPosName = tbUpName.Text;
            s.SliceValue = sliceValue;
            s.IncDecAmount = incDecAmount;
            s.resizeOffset = resizeOffset;
            s.applyToAllViews = cbApplyToAllViews.Checked;

            // With no project chosen the current project stays as it is.
            LocalProject proj = cbProjects.SelectedItem as LocalProject;
            if (proj != null)
            {
                s.projectId = proj.LocalProjectId;
                s.projectName = proj.Name;
            }

            // The Settings.Save override first sets each property to its own value and then saves.
            s.Save();
            // The caller of ShowDialog receives OK only on this path.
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
