using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Rhino;
using Rhino.PlugIns;
using Rhino.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorsaVio.Tests
{
    /// <summary>
    /// A test that needs SQLite: its native library is shipped for linux-x64 only, so elsewhere the
    /// test is skipped, saying why.
    /// </summary>
    public sealed class SqliteFactAttribute : FactAttribute
    {
        public SqliteFactAttribute()
        {
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Linux) || RuntimeInformation.OSArchitecture != Architecture.X64)
                Skip = "SQLite's native library (SQLite.Interop.dll) is shipped for linux-x64 only; this machine is "
                    + RuntimeInformation.OSDescription + " " + RuntimeInformation.OSArchitecture;
        }
    }

    /// <summary>
    /// Runs test code on one long-lived UI thread with a message loop, as Rhino runs the plug-in.
    /// </summary>
    public static class Ui
    {
        static readonly Control marshal = Start();

        // The thread touches no static of this class, which is still being initialized.
        static Control Start()
        {
            Control control = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            return control;
        }

        public static void Run(Action action)
        {
            ExceptionDispatchInfo error = null;
            marshal.Invoke((MethodInvoker)(() =>
            {
                try { action(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            }));
            error?.Throw();
        }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }
    }

    /// <summary>
    /// Answers the modal windows (message boxes and dialogs) that open while it is in use, in
    /// order, as a user would; a window with no answer left is cancelled. The texts of the
    /// message boxes are kept. Make it on the UI thread.
    /// </summary>
    public sealed class Answers : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        readonly Queue<Action<Form>> answers;
        readonly HashSet<Form> seen = new HashSet<Form>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Answers(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!form.Modal || !form.Visible || !seen.Add(form)) continue;
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null) Messages.Add((string)text.GetValue(form));
                    Action<Form> answer = this.answers.Count > 0 ? this.answers.Dequeue() : Cancel;
                    // Posted, so a window the answer opens is answered in turn.
                    form.BeginInvoke((MethodInvoker)(() => answer(form)));
                }
            };
            timer.Start();
        }

        public void Dispose() => timer.Dispose();

        public static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK;
        public static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;
        public static readonly Action<Form> No = f => f.DialogResult = DialogResult.No;
        public static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;

        /// <summary>
        /// Types into the dialog's text boxes (by control name) and clicks one of its buttons; a
        /// combo box gets the item shown as the text, a check box is checked by "True".
        /// </summary>
        public static Action<Form> Fill(string button, params (string control, string text)[] texts) => form =>
        {
            foreach (var t in texts)
            {
                Control c = Control<Control>(form, t.control);
                if (c is ComboBox combo) combo.SelectedIndex = combo.FindStringExact(t.text);
                else if (c is CheckBox check) check.Checked = bool.Parse(t.text);
                else c.Text = t.text;
            }
            Control<Button>(form, button).PerformClick();
        };

        public static T Control<T>(object owner, string name) where T : class =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
    }

    /// <summary>
    /// A new document, the settings at their defaults and an empty local database in a folder of
    /// the test's own; then, behind the licence check as a passed load would, the plug-in created,
    /// its panel registered and its commands registered (unless the test loads the plug-in itself).
    /// </summary>
    public abstract class PlugInTest : IDisposable
    {
        protected LorsaVioPlugIn plugIn;

        protected PlugInTest(bool registerCommands = true)
        {
            // The local database lives in the home folder: tests/run gives them one of their own.
            if (!Environment.GetFolderPath(Environment.SpecialFolder.Personal).StartsWith(Path.GetTempPath()))
                throw new InvalidOperationException("Run the tests with tests/run, which gives them a home folder of their own.");
            Ui.Run(() =>
            {
                Panels.ClosePanel(UserControl1.PanelId);
                RhinoDoc.Create(null);
                Properties.Settings.Default.Reset();
                csSQLiteManager.createIfNotExists();
                csSQLiteManager.DeleteDatabase();
                plugIn = new LorsaVioPlugIn();
                Panels.RegisterPanel(plugIn, typeof(UserControl1), "LORSAVIO", Properties.Resources.valvivellcon);
                if (registerCommands) PlugIn.RegisterCommands(plugIn);
            });
        }

        /// <summary>
        /// Opens the panel as a user does; the nc* commands find it from then on.
        /// </summary>
        protected UserControl1 OpenPanel()
        {
            Panels.OpenPanel(UserControl1.PanelId);
            return (UserControl1)Panels.GetPanel(UserControl1.PanelId);
        }

        protected static T Get<T>(UserControl1 panel, string name) where T : class => Answers.Control<T>(panel, name);

        public virtual void Dispose()
        {
            Ui.Run(() => Panels.ClosePanel(UserControl1.PanelId));
        }
    }
}
