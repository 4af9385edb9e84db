using System;
using System.Configuration;
using System.Reflection;
using System.Data.Entity;
using System.Globalization;


namespace LorsaVio
{
    class csConfig
    {
        /// <summary>
        /// Static wrapper around the ConfigurationManager to retrieve any setting in the system configuration file. This orients us to the build version of this configuration file.
        /// </summary>
        internal static class Settings
        {
            public static T Setting<T>(string name)
            {
                // Throws when the key is missing or the value does not convert to T.
                return (T)Convert.ChangeType(AppSettings.Settings[name].Value, typeof(T), nfi);
            }

            /// <summary>
            /// CodeBase gives a file URI; its Path is the location of this DLL, so its own config
            /// file is opened.
            /// </summary>
            private static UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            static Configuration myDllConfig = ConfigurationManager.OpenExeConfiguration(uri.Path);
            static AppSettingsSection AppSettings = (AppSettingsSection)myDllConfig.GetSection("appSettings");
            /// <summary>
            /// Values are read with '.' as decimal separator whatever the machine locale.
            /// </summary>
            static NumberFormatInfo nfi = new NumberFormatInfo() { NumberGroupSeparator = "", CurrencyDecimalSeparator = "." }; // empty NumberGroupSeparator solves many problems!
        }
    }
}
