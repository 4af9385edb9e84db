// Stand-in for Rhino 8 / RhinoCommon: the Rhino namespace, the document and the application with
// its command line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rhino.Commands;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Rhino.Geometry;

namespace Rhino
{
    public class RhinoDoc
    {
        RhinoDoc()
        {
            Objects = new ObjectTable(this);
            Strings = new StringTable();
            Views = new ViewTable();
        }

        public static RhinoDoc ActiveDoc { get; private set; }

        public ObjectTable Objects { get; }
        public StringTable Strings { get; }
        public ViewTable Views { get; }

        public static event EventHandler<RhinoModifyObjectAttributesEventArgs> ModifyObjectAttributes;

        // A new, empty document with Rhino's four default views (Perspective active), made the
        // active document. There are no template files here, so the name is not read.
        public static RhinoDoc Create(string modelTemplateFileName)
        {
            RhinoDoc doc = new RhinoDoc();
            doc.Views.Add(new RhinoView("Top", new Vector3d(0, 0, -1)));
            doc.Views.Add(new RhinoView("Front", new Vector3d(0, 1, 0)));
            doc.Views.Add(new RhinoView("Right", new Vector3d(-1, 0, 0)));
            RhinoView perspective = new RhinoView("Perspective", new Vector3d(1, 1, -1).Unitized());
            doc.Views.Add(perspective);
            doc.Views.ActiveView = perspective;
            ActiveDoc = doc;
            return doc;
        }

        internal void OnModifyObjectAttributes(RhinoObject obj, ObjectAttributes oldAttributes, ObjectAttributes newAttributes)
        {
            ModifyObjectAttributes?.Invoke(this, new RhinoModifyObjectAttributesEventArgs(this, obj, oldAttributes, newAttributes));
        }
    }

    public static class RhinoApp
    {
        // Writes to the command line, which is standard output here.
        public static void WriteLine(string message)
        {
            Console.WriteLine(message);
        }

        public static void WriteLine(string format, params object[] args)
        {
            Console.WriteLine(string.Format(format, args));
        }

        public static event EventHandler Idle;

        // Stand-in only: raises Idle once. The host calls it after loading the plug-in, where
        // Rhino would raise Idle once it has nothing else to do.
        public static void RaiseIdle()
        {
            Idle?.Invoke(null, EventArgs.Empty);
        }

        public static Version Version => new Version(8, 0);

        // Stand-in only: where a prompt waiting mid-command gets the next line of the command
        // line. Null, or a null line, means there is no more input: the prompt is cancelled.
        public static Func<string> CommandLineReader { get; set; }

        // Runs a line of the command line: its first token names a command and the tokens after
        // it answer that command's prompts; tokens the command leaves over are run as further
        // commands, as Rhino runs a macro. False when a command name is unknown.
        public static bool RunScript(string script, bool echo) => CommandLine.Run(script, echo);
    }

    // The command line: scripts being run (nested ones innermost last) and the prompts that take
    // their tokens one by one.
    internal static class CommandLine
    {
        static readonly List<Queue<string>> scripts = new List<Queue<string>>();
        // Tokens left of a line read for a prompt outside any script (a panel button's command).
        static readonly Queue<string> loose = new Queue<string>();

        static Queue<string> Current => scripts.Count > 0 ? scripts[scripts.Count - 1] : loose;

        // Splits at whitespace; a part in double quotes keeps its spaces.
        internal static List<string> Tokenize(string line)
        {
            List<string> tokens = new List<string>();
            StringBuilder token = new StringBuilder();
            bool quoted = false, inToken = false;
            foreach (char c in line ?? "")
            {
                if (c == '"')
                {
                    quoted = !quoted;
                    inToken = true;
                }
                else if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (inToken)
                        tokens.Add(token.ToString());
                    token.Clear();
                    inToken = false;
                }
                else
                {
                    token.Append(c);
                    inToken = true;
                }
            }
            if (inToken)
                tokens.Add(token.ToString());
            return tokens;
        }

        internal static bool IsCancel(string token) =>
            token == null || Same(token, "_Cancel") || Same(token, "Cancel");

        // An empty answer: _Enter or an empty line.
        internal static bool IsEnter(string token) => token == "" || Same(token, "_Enter");

        // A command or option name as typed, compared case-insensitively, a leading _ or - allowed.
        internal static bool IsName(string token, string name) => Same(token.TrimStart('_', '-'), name);

        static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        // Prints the prompt and returns the token that answers it: the next token of the current
        // line, or the first of the next line read. Null when there is no more input.
        internal static string Next(string prompt)
        {
            Queue<string> tokens = Current;
            if (tokens.Count > 0)
            {
                string queued = tokens.Dequeue();
                RhinoApp.WriteLine(prompt + ": " + queued);
                return queued;
            }
            Console.Write(prompt + ": ");
            string line = RhinoApp.CommandLineReader?.Invoke();
            if (line == null)
            {
                Console.WriteLine("_Cancel");
                return null;
            }
            List<string> read = Tokenize(line);
            if (read.Count == 0)
                read.Add("");
            foreach (string token in read.Skip(1))
                tokens.Enqueue(token);
            Console.WriteLine(read[0]);
            return read[0];
        }

        // The next token already on the current line when accept takes it; no new line is read.
        internal static string TakeQueued(Func<string, bool> accept)
        {
            Queue<string> tokens = Current;
            return tokens.Count > 0 && accept(tokens.Peek()) ? tokens.Dequeue() : null;
        }

        internal static bool Run(string script, bool echo)
        {
            Queue<string> tokens = new Queue<string>(Tokenize(script));
            scripts.Add(tokens);
            try
            {
                bool known = true;
                while (tokens.Count > 0)
                {
                    string name = tokens.Dequeue();
                    if (echo)
                        RhinoApp.WriteLine(name);
                    if (IsEnter(name) || IsCancel(name))
                        continue;
                    Command command = Command.Find(name.TrimStart('_', '-'));
                    if (command == null)
                    {
                        RhinoApp.WriteLine("Unknown command: " + name);
                        known = false;
                        continue;
                    }
                    // As in Rhino, a leading - asks for the command's scripted form.
                    RunMode mode = name.TrimStart('_').StartsWith("-") ? RunMode.Scripted : RunMode.Interactive;
                    command.Run(RhinoDoc.ActiveDoc, mode);
                }
                return known;
            }
            finally
            {
                scripts.RemoveAt(scripts.LastIndexOf(tokens));
            }
        }
    }
}
