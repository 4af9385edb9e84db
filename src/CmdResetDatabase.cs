/*
 * Registers ncResetDatabase, which after a Yes/No confirmation removes every stored scene and
 * project row. It then clears the saved current project in user settings and refreshes the panel's
 * scene list if the panel exists. Answering No changes nothing, yet the command still reports
 * Success.
 */
using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.Geometry;
using Rhino.DocObjects;
using Rhino.PlugIns;
using Rhino.Collections;
using Rhino.UI;

namespace LorsaVio
{
    public class CmdResetDatabase : Command
    {
        static CmdResetDatabase _instance;

        public CmdResetDatabase()
        {
            _instance = this;
        }

        /// <summary>
        /// The only instance of the CmdResetDatabase command.
        /// </summary>
        public static CmdResetDatabase Instance
        {
            get { return _instance; }
        }

        public override string EnglishName
        {
            get { return "ncResetDatabase"; }
        }

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            System.Windows.Forms.DialogResult dr;
            using (var owner = new System.Windows.Forms.Form { TopMost = true })
                dr = System.Windows.Forms.MessageBox.Show(owner, "All projects and related scenes will be deleted. Are you sure?", "LorsaVio", System.Windows.Forms.MessageBoxButtons.YesNo);

            if(dr == System.Windows.Forms.DialogResult.Yes)
            {
                csSQLiteManager.DeleteDatabase();

                Properties.Settings.Default.projectName = "-";
                // The name "-" and id -1 are the values written to mark that no project is
                // selected, and they are saved right after.
                Properties.Settings.Default.projectId = -1;

                Properties.Settings.Default.Save();
                csLogger.showMB("All projects and scenes deleted!");

                // Unlike the other commands, a missing panel is not an error here. The data is
                // already reset, and only the list refresh is skipped.
                UserControl1 panelControl = Panels.GetPanel(UserControl1.PanelId) as UserControl1;
                if(panelControl != null)
                    panelControl.LoadScenes();
            }
            
            return Result.Success;
        }
    }
}
