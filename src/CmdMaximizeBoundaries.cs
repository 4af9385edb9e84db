/*
 * Registers ncMaximizeBoundaries. When the panel control is found, it runs the panel's
 * btnResizeCP_Click logic; otherwise it shows a message and returns Failure without touching the
 * panel.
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
    public class CmdMaximizeBoundaries : Command
    {
        static CmdMaximizeBoundaries _instance;

        public CmdMaximizeBoundaries()
        {
            _instance = this;
        }

        /// <summary>
        /// The only instance of the CmdMaximizeBoundaries command.
        /// </summary>
        public static CmdMaximizeBoundaries Instance
        {
            get { return _instance; }
        }

        public override string EnglishName
        {
            get { return "ncMaximizeBoundaries"; }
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

            // Calls the click handler directly with null sender and null event args, so that
            // handler must not use either argument.
            panelControl.btnResizeCP_Click(null, null);

            return Result.Success;
        }
    }
}
