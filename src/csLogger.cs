using System.Drawing;
using System.Windows.Forms;
using Rhino;

namespace LorsaVio
{
    /// <summary>
    /// Writes log lines to the command line and shows message boxes kept above the main window.
    /// </summary>
    public class csLogger
    {
        /// <summary>
        /// Set to false to silence all devLog output.
        /// </summary>
        public static bool printDevLogs = true;

        public static void devLog(string log)
        {
            if (printDevLogs)
            {
                RhinoApp.WriteLine("[LorsaVio] " + log);
            }
        }

        public static void showMB(string msg)
        {
            MessageBox.Show(new Form { TopMost = true, Icon = Properties.Resources.valvivellcon, StartPosition = FormStartPosition.CenterScreen }, msg, "LorsaVio");
        }

        internal static DialogResult ask(string question)
        {
            return MessageBox.Show(new Form { TopMost = true, StartPosition = FormStartPosition.CenterScreen }, question, "ValvivelSteeler", MessageBoxButtons.YesNo);
        }
    }
}
