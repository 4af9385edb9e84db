/*
 * Output helpers: a prefixed command-line logger and two topmost, centered message boxes.
 */
using System.Drawing;
using System.Windows.Forms;
using Rhino;

namespace LorsaVio
{
    public class csLogger
    {
        /// <summary>
        /// Setting this to false silences every devLog call; it starts true.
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
            using (Form owner = new Form { TopMost = true, Icon = Properties.Resources.valvivellcon, StartPosition = FormStartPosition.CenterScreen })
                MessageBox.Show(owner, msg, "LorsaVio");
        }

        internal static DialogResult ask(string question)
        {
            // Returns the Yes or No the user clicked.
            using (Form owner = new Form { TopMost = true, StartPosition = FormStartPosition.CenterScreen })
                return MessageBox.Show(owner, question, "ValvivelSteeler", MessageBoxButtons.YesNo);
        }
    }
}
