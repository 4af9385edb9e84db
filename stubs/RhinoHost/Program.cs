// Stand-in for Rhino 8 itself: the host that loads a plug-in as Rhino does and runs the command
// line from standard input, one line at a time, while WinForms windows stay responsive.
// Usage: RhinoHost.exe <plug-in .dll>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Rhino;
using Rhino.Commands;
using Rhino.PlugIns;

namespace RhinoHost
{
    static class Program
    {
        // Lines of standard input not yet taken; inputEnded once it is closed. Both under lock.
        static readonly Queue<string> lines = new Queue<string>();
        static bool inputEnded;
        // A line being run, and prompts waiting for a line: no new line is started meanwhile.
        static bool running;
        static int waiting;

        internal static bool ExitRequested { get; set; }

        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: RhinoHost.exe <plug-in .dll>");
                return 2;
            }
            // An exception in a window's event handler is reported instead of stopping everything.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (sender, e) => Console.Error.WriteLine(e.Exception);

            RhinoDoc.Create(null);
            foreach (Command command in new Command[] { new BoxCommand(), new ShowCommand(), new WhatCommand(), new PanelsCommand(), new ExitCommand() })
                Command.Register(command);

            string message;
            LoadReturnCode loaded = PlugIn.LoadPlugIn(args[0], out message);
            string name = Path.GetFileName(args[0]);
            Console.WriteLine(loaded == LoadReturnCode.Success
                ? "Loading " + name + ": Success"
                : "Loading " + name + ": failed (" + loaded + "): " + message);

            RhinoApp.RaiseIdle();

            new Thread(ReadInput) { IsBackground = true }.Start();
            RhinoApp.CommandLineReader = WaitForLine;

            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 })
            {
                timer.Tick += (sender, e) => RunNextLine();
                timer.Start();
                Console.Write("Command: ");
                Application.Run(new ApplicationContext());
            }
            return 0;
        }

        static void ReadInput()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                lock (lines)
                    lines.Enqueue(line);
            }
            lock (lines)
                inputEnded = true;
        }

        // Runs the next line of standard input, unless a line or a modal dialog is still busy.
        // The end of input, or Exit, ends the program.
        static void RunNextLine()
        {
            if (running || waiting > 0 || Application.OpenForms.Cast<Form>().Any(f => f.Modal))
                return;
            string line;
            bool ended;
            lock (lines)
            {
                line = lines.Count > 0 ? lines.Dequeue() : null;
                ended = inputEnded;
            }
            if (line == null)
            {
                if (ended)
                {
                    Console.WriteLine();
                    Application.Exit();
                }
                return;
            }
            if (line.Trim().Length > 0)
            {
                running = true;
                try
                {
                    RhinoApp.RunScript(line, true);
                }
                finally
                {
                    running = false;
                }
            }
            if (ExitRequested)
                Application.Exit();
            else
                Console.Write("Command: ");
        }

        // The line source of prompts that wait mid-command: the next line of standard input,
        // pumping window messages until it comes; null once the input has ended.
        static string WaitForLine()
        {
            waiting++;
            try
            {
                while (true)
                {
                    lock (lines)
                    {
                        if (lines.Count > 0)
                            return lines.Dequeue();
                        if (inputEnded)
                            return null;
                    }
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            finally
            {
                waiting--;
            }
        }
    }
}
