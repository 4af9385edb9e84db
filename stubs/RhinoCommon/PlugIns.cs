// Stand-in for Rhino 8 / RhinoCommon: Rhino.PlugIns, and the loading of a plug-in assembly that
// Rhino itself does.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Rhino.Commands;

namespace Rhino.PlugIns
{
    public enum PlugInLoadTime
    {
        Disabled,
        AtStartup,
        WhenNeeded,
        WhenNeededIgnoreDockingBars,
        WhenNeededOrOptionsDialog,
        WhenNeededOrTabbedDockBar,
    }

    public enum LoadReturnCode
    {
        Success = 1,
        ErrorShowDialog = 0,
        ErrorNoDialog = -1,
    }

    public abstract class PlugIn
    {
        public virtual PlugInLoadTime LoadTime => PlugInLoadTime.WhenNeeded;

        protected virtual LoadReturnCode OnLoad(ref string errorMessage) => LoadReturnCode.Success;

        // Stand-in only, what Rhino does to load a plug-in: load the assembly, create its one
        // PlugIn class and call OnLoad. When that succeeds the assembly's commands are
        // registered; otherwise none are. An assembly that cannot be found or loaded, or that has
        // not exactly one PlugIn class, gives ErrorShowDialog. As in Rhino, the plug-in's
        // dependencies are found in its own folder by name, whatever version is asked for.
        public static LoadReturnCode LoadPlugIn(string dllPath, out string errorMessage)
        {
            errorMessage = "";
            if (!File.Exists(dllPath))
            {
                errorMessage = "Unable to find " + dllPath;
                return LoadReturnCode.ErrorShowDialog;
            }
            string folder = Path.GetDirectoryName(Path.GetFullPath(dllPath));
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                string path = Path.Combine(folder, new AssemblyName(args.Name).Name + ".dll");
                return File.Exists(path) ? Assembly.LoadFrom(path) : null;
            };
            PlugIn plugIn;
            try
            {
                Type[] found = LoadableTypes(Assembly.LoadFrom(dllPath))
                    .Where(t => t.IsSubclassOf(typeof(PlugIn)) && !t.IsAbstract).ToArray();
                if (found.Length != 1)
                {
                    errorMessage = dllPath + " has " + found.Length + " plug-in classes; it needs exactly one.";
                    return LoadReturnCode.ErrorShowDialog;
                }
                plugIn = (PlugIn)Activator.CreateInstance(found[0]);
            }
            catch (Exception ex)
            {
                errorMessage = (ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex).Message;
                return LoadReturnCode.ErrorShowDialog;
            }

            LoadReturnCode result;
            try
            {
                result = plugIn.OnLoad(ref errorMessage);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                result = LoadReturnCode.ErrorShowDialog;
            }
            if (result == LoadReturnCode.Success)
                RegisterCommands(plugIn);
            return result;
        }

        // Stand-in only: what a passed load does, one instance of every non-abstract Command class
        // of the plug-in's assembly registered.
        public static void RegisterCommands(PlugIn plugIn)
        {
            foreach (Type type in LoadableTypes(plugIn.GetType().Assembly))
            {
                if (type.IsSubclassOf(typeof(Command)) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                    Command.Register((Command)Activator.CreateInstance(type));
            }
        }

        static Type[] LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null).ToArray();
            }
        }
    }
}
