/*
 * Registers ncInflateBox and a static Inflate routine shared by the command and other internal
 * callers. Inflate fails with a message when the panel control cannot be found. Otherwise it may
 * prompt for a whole-number step and then calls the panel's InflateBox, which takes no arguments.
 * The step therefore travels in the IncDecAmount user setting.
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
    public class CmdInflateBox : Command
    {
        static CmdInflateBox _instance;

        public CmdInflateBox()
        {
            _instance = this;
        }

        /// <summary>
        /// The only instance of the CmdInflateBox command.
        /// </summary>
        public static CmdInflateBox Instance
        {
            get { return _instance; }
        }

        public override string EnglishName
        {
            get { return "ncInflateBox"; }
        }

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            return Inflate();
        }

        /// <summary>
        /// fromButton true skips the prompt, so IncDecAmount is left as last saved and nothing is
        /// written to settings.
        /// </summary>
        internal static Result Inflate(bool fromButton = false)
        {
            UserControl1 panelControl = Panels.GetPanel(UserControl1.PanelId) as UserControl1;

            if (panelControl == null)
            {
                using (var owner = new System.Windows.Forms.Form { TopMost = true })
                    System.Windows.Forms.MessageBox.Show(owner, "Clipper panel must be displayed at least once in order to use clipping shortcuts!", "LorsaVio");
                return Result.Failure;
            }

            // The stored value is the prompt's default: if 5 was saved, Enter accepts 5.
            var input = Properties.Settings.Default.IncDecAmount;

            if (!fromButton)
            {
                // Non-integer text is asked again; Esc cancels and leaves the box unchanged.
                if (RhinoGet.GetInteger("Please enter amount", true, ref input) != Result.Success)
                    return Result.Cancel;
                Properties.Settings.Default.IncDecAmount = input;
                // Persisted before InflateBox is called, so the new amount is already saved when
                // the panel acts.
                Properties.Settings.Default.Save();
            }
            panelControl.InflateBox();

            return Result.Success;
        }
    }
}
