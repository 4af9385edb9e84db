/*
 * Registers ncSetPoint, which forwards to the panel control's SetClipPoint. A missing panel
 * produces a topmost message box and a Failure result before anything else runs.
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
    public class CmdSetPoint : Command
    {
        static CmdSetPoint _instance;

        public CmdSetPoint()
        {
            _instance = this;
        }

        /// <summary>
        /// The only instance of the CmdSetPoint command.
        /// </summary>
        public static CmdSetPoint Instance
        {
            get { return _instance; }
        }

        public override string EnglishName
        {
            get { return "ncSetPoint"; }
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

            // The command reports Success whatever SetClipPoint does, because the call returns
            // nothing that is checked.
            panelControl.SetClipPoint();


            return Result.Success;
        }
    }
}
