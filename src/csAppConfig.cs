/*
 * Compares the stored plugin version against the newest entry for "clipperProduction" in the
 * server Version table. Only when the versions differ and that number was not dismissed does it
 * publish the number and unescaped notes into static fields on LorsaVioPlugIn. Failures while
 * querying are logged, not thrown.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace LorsaVio
{
    class csAppConfig
    {
        public static void ControlVersion()
        {
            string versionPC = Properties.Settings.Default.version;

            using (generalEntitiesNC db = new generalEntitiesNC())
            {
                try
                {
                    var latest = db.Version.Where(p => p.Plugin == "clipperProduction").FirstOrDefault();
                    if (latest == null)
                        return;

                    if(latest.Number == versionPC)        // current version
                    {
                        csLogger.devLog("LorsaVio is up to date.");
                        return;
                    }

                    if (Properties.Settings.Default.dontShowVersion == latest.Number)
                        return;

                    // Regex.Unescape turns escape sequences in the stored text into real
                    // characters, so "Line1\nLine2" becomes two lines.
                    string info = Regex.Unescape(latest.Info);

                    LorsaVioPlugIn.version = latest.Number;
                    LorsaVioPlugIn.versionInfo = info;
                }
                catch (Exception)
                {
                    csLogger.devLog("Failed to connect to server");
                    return;
                }
            }
        }
    }
}
