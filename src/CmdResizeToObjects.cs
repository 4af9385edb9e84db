/*
 * Registers ncResizeToObjects, which forwards to the panel control's ResizeToObjects. If the panel
 * cannot be found, the user is told via a topmost message box and the command fails without
 * changes.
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
    public class CmdResizeToObjects : Command
    {
        static CmdResizeToObjects _instance;

        public CmdResizeToObjects()
        {
            _instance = this;
        }

        /// <summary>
        /// The only instance of the CmdResizeToObjects command.
        /// </summary>
        public static CmdResizeToObjects Instance
        {
            get { return _instance; }
        }

        public override string EnglishName
        {
            get { return "ncResizeToObjects"; }
        }

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            UserControl1 panelControl = Panels.GetPanel(UserControl1.PanelId) as UserControl1;

            if (panelControl == null)
            {
                using (var owner = new System.Windows.Forms.Form { TopMost = true })
                    System.Windows.Forms.MessageBox.Show(owner, "Clipper panel must be displayed at least once in order to use clipping shortcuts!", "LorsaVio");
                return Result.Failure;
            }

            // ResizeToObjects takes no arguments, so the command passes nothing from the document
            // or run mode it receives.
            panelControl.ResizeToObjects();
            return Result.Success;
        }
    }
}
