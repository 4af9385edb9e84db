/*
 * Registers the ncChangeDir Rhino command, which forwards to the panel control's ChangeDir method.
 * The panel is looked up by its id on every run. When it cannot be found, the user sees a message
 * box and the command returns Failure with nothing changed.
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
    public class CmdChangeDir : Command
    {
        static CmdChangeDir _instance;

        public CmdChangeDir()
        {
            _instance = this;
        }

        /// <summary>
        /// The only instance of the CmdChangeDir command.
        /// </summary>
        public static CmdChangeDir Instance
        {
            get { return _instance; }
        }

        public override string EnglishName
        {
            get { return "ncChangeDir"; }
        }

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            UserControl1 panelControl = Panels.GetPanel(UserControl1.PanelId) as UserControl1;

            if (panelControl == null)
            {
                // A short-lived topmost form owns the message box so the box shows above Rhino's
                // windows; the using block disposes the form once the box closes.
                using (var owner = new System.Windows.Forms.Form { TopMost = true })
                    System.Windows.Forms.MessageBox.Show(owner, "Clipper panel must be displayed at least once in order to use clipping shortcuts!", "LorsaVio");
                return Result.Failure;
            }

            panelControl.ChangeDir();

            return Result.Success;
        }
    }
}
