using System;
using System.Text;
using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.Geometry;
using Rhino.DocObjects;
using Rhino.Input;
using Rhino.PlugIns;
using Rhino.Collections;
using Rhino.UI;

namespace LorsaVio
{
    /// <summary>
    /// Moves the clipping position down by the stored step amount, asking for a new amount first.
    /// </summary>
    public class CmdDecreasePosition : Command
    {
        static CmdDecreasePosition _instance;

        public CmdDecreasePosition()
        {
            _instance = this;
        }

        /// <summary>
        /// The only instance of the CmdDecreasePosition command.
        /// </summary>
        public static CmdDecreasePosition Instance
        {
            get { return _instance; }
        }

        public override string EnglishName
        {
            get { return "ncDecreasePosition"; }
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

            int input = Properties.Settings.Default.IncDecAmount;

            // The prompt starts with the saved amount, so pressing Enter keeps the previous step.
            // Text that is not a whole number, such as "2.5", is asked again; Esc cancels before
            // anything is saved or moved.
            if (RhinoGet.GetInteger("Please enter amount", true, ref input) != Result.Success)
                return Result.Cancel;

            Properties.Settings.Default.IncDecAmount = input;

            // The amount is saved before the panel moves, so the new step holds for later calls
            // and for the panel buttons.
            Properties.Settings.Default.Save();
            panelControl.DecreasePosition();

            return Result.Success;
        }
    }
}
