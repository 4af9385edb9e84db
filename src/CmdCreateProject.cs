/*
 * Registers ncCreateProject, which shows FormCreateProject as a topmost modal dialog. ShowDialog
 * blocks until the form closes, and the command then reports Success whatever the user did, since
 * the dialog result is never read.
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
    public class CmdCreateProject : Command
    {
        static CmdCreateProject _instance;

        public CmdCreateProject()
        {
            _instance = this;
        }

        /// <summary>
        /// The only instance of the CmdCreateProject command.
        /// </summary>
        public static CmdCreateProject Instance
        {
            get { return _instance; }
        }

        public override string EnglishName
        {
            get { return "ncCreateProject"; }
        }

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            FormCreateProject formCreateProject = new FormCreateProject();
            formCreateProject.TopMost = true;
            formCreateProject.BringToFront();
            formCreateProject.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so this call releases
            // its window resources.
            formCreateProject.Dispose();
            return Result.Success;
        }
    }
}
