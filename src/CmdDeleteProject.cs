/*
 * Registers ncDeleteProject, which shows FormDeleteProject as a topmost modal dialog. The form is
 * disposed after it closes. The command returns Success whatever happened in the dialog.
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
    public class CmdDeleteProject : Command
    {
        static CmdDeleteProject _instance;

        public CmdDeleteProject()
        {
            _instance = this;
        }

        /// <summary>
        /// The only instance of the CmdDeleteProject command.
        /// </summary>
        public static CmdDeleteProject Instance
        {
            get { return _instance; }
        }

        public override string EnglishName
        {
            get { return "ncDeleteProject"; }
        }

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            FormDeleteProject formDeleteProject = new FormDeleteProject();
            formDeleteProject.TopMost = true;
            formDeleteProject.BringToFront();
            formDeleteProject.ShowDialog();
            // ShowDialog leaves the closed form undisposed, so this call releases it.
            formDeleteProject.Dispose();
            return Result.Success;
        }
    }
}
