/*
 * Registers ncDeflateBox and exposes a static Deflate routine shared by the command and other
 * internal callers. Deflate finds the panel control, failing with a message if it is absent. It
 * then optionally asks for a whole-number step and calls the panel's DeflateBox. That call takes
 * no arguments, so the typed step is stored in the IncDecAmount user setting rather than passed to
 * it.
 */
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
    public class CmdDeflateBox : Command
    {
        static CmdDeflateBox _instance;

        public CmdDeflateBox()
        {
            _instance = this;
        }

        /// <summary>
        /// The only instance of the CmdDeflateBox command.
        /// </summary>
        public static CmdDeflateBox Instance
        {
            get { return _instance; }
        }

        public override string EnglishName
        {
            get { return "ncDeflateBox"; }
        }

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            return Deflate();
        }

        /// <summary>
        /// With fromButton true the prompt is skipped and IncDecAmount is neither changed nor saved
        /// before DeflateBox runs.
        /// </summary>
        internal static Result Deflate(bool fromButton = false)
        {
            UserControl1 panelControl = Panels.GetPanel(UserControl1.PanelId) as UserControl1;

            if (panelControl == null)
            {
                using (var owner = new System.Windows.Forms.Form { TopMost = true })
                    System.Windows.Forms.MessageBox.Show(owner, "Clipper panel must be displayed at least once in order to use clipping shortcuts!", "LorsaVio");
                return Result.Failure;
            }

            // The stored amount seeds the prompt as its default, so pressing Enter keeps it:
            // stored 10, Enter gives 10 again.
            var input = Properties.Settings.Default.IncDecAmount;

            if (!fromButton)
            {
                // Non-integer text is asked again; Esc cancels, which ends the call before the box
                // changes.
                if (RhinoGet.GetInteger("Please enter amount", true, ref input) != Result.Success)
                    return Result.Cancel;
                Properties.Settings.Default.IncDecAmount = input;
                // The setting is persisted before DeflateBox runs, so the new amount is already
                // stored when the panel acts.
                Properties.Settings.Default.Save();
            }
            panelControl.DeflateBox();

            return Result.Success;
        }
    }
}
