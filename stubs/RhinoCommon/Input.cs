// Stand-in for Rhino 8 / RhinoCommon: Rhino.Input and Rhino.Input.Custom, the prompts of the
// command line. Each prompt takes the next token of the command line (see RhinoApp.RunScript):
// _Cancel or Cancel cancels, _Enter or an empty line is an empty answer, a point is x,y,z.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Rhino.Commands;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace Rhino.Input
{
    public enum GetResult
    {
        NoResult, Cancel, Nothing, Option, Number, Color, Undo, Miss, Point, Point2d, Line2d,
        Rectangle2d, Object, String, CustomMessage, Timeout, Circle, Plane, Cylinder, Sphere, Angle,
        Distance, Direction, Frame, User1, User2, User3, User4, User5, ExitRhino = 0x0FFFFFFF,
    }

    public static class RhinoGet
    {
        // With acceptNothing an empty answer keeps outputString and succeeds; without it, it
        // gives Nothing.
        public static Result GetString(string prompt, bool acceptNothing, ref string outputString)
        {
            string token = CommandLine.Next(WithDefault(prompt, acceptNothing, outputString));
            if (CommandLine.IsCancel(token))
                return Result.Cancel;
            if (CommandLine.IsEnter(token))
                return acceptNothing ? Result.Success : Result.Nothing;
            outputString = token;
            return Result.Success;
        }

        // Asks again until the answer is a whole number, an empty answer or a cancel.
        public static Result GetInteger(string prompt, bool acceptNothing, ref int outputNumber)
        {
            while (true)
            {
                string token = CommandLine.Next(WithDefault(prompt, acceptNothing, outputNumber.ToString(CultureInfo.InvariantCulture)));
                if (CommandLine.IsCancel(token))
                    return Result.Cancel;
                if (CommandLine.IsEnter(token))
                    return acceptNothing ? Result.Success : Result.Nothing;
                int number;
                if (int.TryParse(token, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                {
                    outputNumber = number;
                    return Result.Success;
                }
                RhinoApp.WriteLine("A whole number is needed: " + token);
            }
        }

        // Unset unless a point was given.
        public static Result GetPoint(string prompt, bool acceptNothing, out Point3d point)
        {
            Custom.GetPoint get = new Custom.GetPoint();
            get.SetCommandPrompt(prompt);
            get.AcceptNothing(acceptNothing);
            GetResult result = get.Get();
            point = result == GetResult.Point ? get.Point() : Point3d.Unset;
            return result == GetResult.Point ? Result.Success : result == GetResult.Nothing ? Result.Nothing : Result.Cancel;
        }

        static string WithDefault(string prompt, bool acceptNothing, string value) =>
            acceptNothing && !string.IsNullOrEmpty(value) ? prompt + " <" + value + ">" : prompt;

        // x,y,z in the invariant culture.
        internal static bool TryParsePoint(string token, out Point3d point)
        {
            point = Point3d.Unset;
            string[] parts = token.Split(',');
            double[] xyz = new double[3];
            if (parts.Length != 3)
                return false;
            for (int i = 0; i < 3; i++)
            {
                if (!double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out xyz[i]))
                    return false;
            }
            point = new Point3d(xyz[0], xyz[1], xyz[2]);
            return true;
        }
    }
}

namespace Rhino.Input.Custom
{
    public class CommandLineOption
    {
        internal CommandLineOption(string englishName, int index, string value, string[] listValues, int listIndex)
        {
            EnglishName = englishName;
            Index = index;
            Value = value;
            ListValues = listValues;
            CurrentListOptionIndex = listIndex;
        }

        public string EnglishName { get; }
        public int Index { get; }
        public int CurrentListOptionIndex { get; internal set; }

        internal string Value { get; }
        internal string[] ListValues { get; }

        internal string Shown =>
            ListValues != null && CurrentListOptionIndex >= 0 && CurrentListOptionIndex < ListValues.Length
                ? EnglishName + "=" + ListValues[CurrentListOptionIndex]
                : Value != null ? EnglishName + "=" + Value : EnglishName;
    }

    public abstract class GetBaseClass
    {
        readonly List<CommandLineOption> options = new List<CommandLineOption>();
        string prompt;
        CommandLineOption option;
        double number;
        GetResult lastResult = GetResult.NoResult;
        bool acceptNothing, acceptNumber, acceptZero;

        internal GetBaseClass() { }

        public void SetCommandPrompt(string prompt)
        {
            this.prompt = prompt;
        }

        // Options are numbered from 1 in the order they were added.
        public int AddOption(string englishName) => AddOption(englishName, null);

        // The value is only shown (Name=value); choosing the option gives GetResult.Option.
        public int AddOption(string englishName, string englishValue) =>
            Add(new CommandLineOption(englishName, options.Count + 1, englishValue, null, -1));

        // Choosing the option takes one of the list's values (or its 0-based index) as the next
        // token and sets CurrentListOptionIndex.
        public int AddOptionList(string englishName, IEnumerable<string> listValues, int listCurrentIndex) =>
            Add(new CommandLineOption(englishName, options.Count + 1, null, listValues.ToArray(), listCurrentIndex));

        int Add(CommandLineOption added)
        {
            options.Add(added);
            return added.Index;
        }

        // The option chosen by the last get, when it gave GetResult.Option.
        public CommandLineOption Option() => option;

        public double Number() => number;

        public Result CommandResult() => lastResult == GetResult.Cancel ? Result.Cancel : Result.Success;

        public void AcceptNothing(bool enable)
        {
            acceptNothing = enable;
        }

        public void AcceptNumber(bool enable, bool acceptZero)
        {
            acceptNumber = enable;
            this.acceptZero = acceptZero;
        }

        internal abstract string DefaultPrompt { get; }

        // The answer a token gives to this kind of get, or null when it is not one.
        internal abstract GetResult? Answer(string token);

        // Takes tokens until one answers the prompt; an invalid one is reported and the next taken.
        internal GetResult Ask()
        {
            option = null;
            string shown = (prompt ?? DefaultPrompt)
                + (options.Count > 0 ? " ( " + string.Join(" ", options.Select(o => o.Shown)) + " )" : "");
            while (true)
            {
                string token = CommandLine.Next(shown);
                GetResult? result = CommandLine.IsCancel(token) ? GetResult.Cancel : Interpret(token);
                if (result.HasValue)
                    return lastResult = result.Value;
                RhinoApp.WriteLine("Invalid input: " + token);
            }
        }

        GetResult? Interpret(string token)
        {
            // As in Rhino, Enter where nothing is accepted ends the get like Esc.
            if (CommandLine.IsEnter(token))
                return acceptNothing ? GetResult.Nothing : GetResult.Cancel;
            CommandLineOption chosen = options.FirstOrDefault(o => CommandLine.IsName(token, o.EnglishName));
            if (chosen != null)
                return Choose(chosen);
            double value;
            if (acceptNumber && double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                && (acceptZero || value != 0))
            {
                number = value;
                return GetResult.Number;
            }
            return Answer(token);
        }

        GetResult Choose(CommandLineOption chosen)
        {
            string[] values = chosen.ListValues;
            while (values != null)
            {
                string token = CommandLine.Next(chosen.Shown + " ( " + string.Join(" ", values) + " )");
                if (CommandLine.IsCancel(token))
                    return GetResult.Cancel;
                if (CommandLine.IsEnter(token))
                    break;
                int index = Array.FindIndex(values, v => string.Equals(v, token, StringComparison.OrdinalIgnoreCase));
                int typed;
                if (index < 0 && int.TryParse(token, NumberStyles.Integer, CultureInfo.InvariantCulture, out typed)
                    && typed >= 0 && typed < values.Length)
                    index = typed;
                if (index >= 0)
                {
                    chosen.CurrentListOptionIndex = index;
                    break;
                }
                RhinoApp.WriteLine("Invalid input: " + token);
            }
            option = chosen;
            return GetResult.Option;
        }
    }

    public class GetPointDrawEventArgs : EventArgs
    {
        internal GetPointDrawEventArgs(DisplayPipeline display)
        {
            Display = display;
        }

        public DisplayPipeline Display { get; }
    }

    public class GetPoint : GetBaseClass
    {
        Point3d point;

        // Raised once by each Get(), before it waits for its answer.
        public event EventHandler<GetPointDrawEventArgs> DynamicDraw;

        internal override string DefaultPrompt => "Point";

        // DynamicDraw is raised once as the get waits: there is no mouse here.
        public GetResult Get()
        {
            DynamicDraw?.Invoke(this, new GetPointDrawEventArgs(new DisplayPipeline()));
            return Ask();
        }

        public Point3d Point() => point;

        internal override GetResult? Answer(string token)
        {
            Point3d parsed;
            if (!RhinoGet.TryParsePoint(token, out parsed))
                return null;
            point = parsed;
            return GetResult.Point;
        }
    }

    public class GetObject : GetBaseClass
    {
        ObjRef[] objects = new ObjRef[0];
        int minimum, maximum;

        internal override string DefaultPrompt => "Select objects";

        // One or more ids of objects of the active document that can be selected (normal mode)
        // on one line: the first answers the prompt, the ones that follow on the same line join
        // it up to maximumNumber (0: no limit).
        public GetResult GetMultiple(int minimumNumber, int maximumNumber)
        {
            minimum = Math.Max(1, minimumNumber);
            maximum = maximumNumber;
            return Ask();
        }

        public GetResult Get() => GetMultiple(1, 1);

        public ObjRef[] Objects() => objects.ToArray();

        internal override GetResult? Answer(string token)
        {
            if (!Selectable(token))
                return null;
            List<Guid> ids = new List<Guid> { Guid.Parse(token) };
            string more;
            while ((maximum <= 0 || ids.Count < maximum)
                && (more = CommandLine.TakeQueued(t => Selectable(t) && !ids.Contains(Guid.Parse(t)))) != null)
                ids.Add(Guid.Parse(more));
            if (ids.Count < minimum)
            {
                RhinoApp.WriteLine("Select at least " + minimum + " objects.");
                return null;
            }
            if (ids.Count > 1)
                RhinoApp.WriteLine(ids.Count + " objects selected.");
            objects = ids.Select(id => new ObjRef(id)).ToArray();
            return GetResult.Object;
        }

        static bool Selectable(string token)
        {
            Guid id;
            RhinoObject found = Guid.TryParse(token, out id) ? RhinoDoc.ActiveDoc?.Objects.Find(id) : null;
            return found != null && found.Committed.Mode == ObjectMode.Normal;
        }
    }
}
