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
    /// Moves the clipping position up by the stored step amount, asking for a new amount first.
    /// </summary>
    public class CmdIncreasePosition : Command
    {
        static CmdIncreasePosition _instance;

        public CmdIncreasePosition()
        {
            _instance = this;
        }

        /// <summary>
        /// The only instance of the CmdIncreasePosition command.
        /// </summary>
        public static CmdIncreasePosition Instance
        {
            get { return _instance; }
        }

        public override string EnglishName
        {
            get { return "ncIncreasePosition"; }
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

            // The prompt starts with the saved amount, so pressing Enter keeps it. It asks again
            // until a whole number is typed; Esc cancels before the setting is saved or the
            // position moves.
            if (RhinoGet.GetInteger("Please enter amount", true, ref input) != Result.Success)
                return Result.Cancel;

            Properties.Settings.Default.IncDecAmount = input;

            Properties.Settings.Default.Save();

            panelControl.IncreasePosition();
            return Result.Success;
        }
    }
}
