// Stand-in for Rhino 8 / RhinoCommon: Rhino.Commands, commands and the registry that the command
// line runs them from.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Commands
{
    public enum Result
    {
        Success = 0,
        Cancel = 1,
        Nothing = 2,
        Failure = 3,
        UnknownCommand = 4,
        CancelModelessDialog = 5,
        ExitRhino = 0x0FFFFFFF,
    }

    public enum RunMode
    {
        Interactive = 0,
        Scripted = 1,
    }

    [Flags]
    public enum Style
    {
        None = 0,
        Hidden = 1,
        ScriptRunner = 2,
        Transparent = 4,
        DoNotRepeat = 8,
        NotUndoable = 16,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CommandStyleAttribute : Attribute
    {
        public CommandStyleAttribute(Style styles)
        {
        }
    }

    public class CommandEventArgs : EventArgs
    {
        internal CommandEventArgs(string commandEnglishName, Result commandResult)
        {
            CommandEnglishName = commandEnglishName;
            CommandResult = commandResult;
        }

        public string CommandEnglishName { get; }
        public Result CommandResult { get; }
    }

    public abstract class Command
    {
        static readonly List<Command> registered = new List<Command>();

        public abstract string EnglishName { get; }

        protected abstract Result RunCommand(RhinoDoc doc, RunMode mode);

        public static event EventHandler<CommandEventArgs> BeginCommand;
        public static event EventHandler<CommandEventArgs> EndCommand;

        // Stand-in only: makes a command runnable from the command line, as Rhino does for the
        // commands of a loaded plug-in and for its own. False when the name is already taken.
        public static bool Register(Command command)
        {
            if (Find(command.EnglishName) != null)
                return false;
            registered.Add(command);
            return true;
        }

        internal static Command Find(string englishName) =>
            registered.FirstOrDefault(c => string.Equals(c.EnglishName, englishName, StringComparison.OrdinalIgnoreCase));

        // Runs the command between BeginCommand and EndCommand. An exception thrown by the
        // command is reported on the command line and ends it with Failure.
        internal Result Run(RhinoDoc doc, RunMode mode)
        {
            BeginCommand?.Invoke(this, new CommandEventArgs(EnglishName, Result.Success));
            Result result;
            try
            {
                result = RunCommand(doc, mode);
            }
            catch (Exception ex)
            {
                RhinoApp.WriteLine("Command " + EnglishName + " failed: " + ex.GetType().FullName + ": " + ex.Message);
                Console.Error.WriteLine(ex);
                result = Result.Failure;
            }
            EndCommand?.Invoke(this, new CommandEventArgs(EnglishName, result));
            return result;
        }
    }
}
