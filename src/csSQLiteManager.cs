/*
 * Chooses where the local SQLite file lives and can empty its tables. createIfNotExists sets the
 * shared static path, subFolderPath and dbFileName fields, trying Documents first and falling back
 * to Desktop. DeleteDatabase removes all rows and then calls createIfNotExists again, so the path
 * fields and folder are set afresh afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LorsaVio
{
    internal class csSQLiteManager
    {
        internal static string path;
        static string subFolderPath;
        internal static string dbFileName;

        internal static void createIfNotExists()
        {
            try
            {
                path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                subFolderPath = System.IO.Path.Combine(path, "LorsaVioDatabase");
                // Example: Documents\LorsaVioDatabase\LorsaVio.sqlite.
                dbFileName = subFolderPath + "\\" + "LorsaVio" + ".sqlite";
                // CreateDirectory does nothing when the folder already exists, so calling this
                // repeatedly is harmless.
                System.IO.Directory.CreateDirectory(subFolderPath);
            }
            catch
            {
                // The logged subFolderPath holds whatever was assigned before the failure: the
                // Documents-based path, or null if that assignment never ran.
                csLogger.devLog("FAILED TO CREATE DATABASE PATH AT DOCUMENTS, WILL TRY DESKTOP");
                csLogger.devLog("PATH VARIABLE SET TO '" + subFolderPath + "'");
                try
                {
                    path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    subFolderPath = System.IO.Path.Combine(path, "LorsaVioDatabase");
                    dbFileName = subFolderPath + "\\" + "LorsaVio" + ".sqlite";
                    System.IO.Directory.CreateDirectory(subFolderPath);
                }
                catch
                {
                    csLogger.devLog("FAILED TO CREATE DATABASE PATH AT DESKTOP!");
                    csLogger.devLog("PATH VARIABLE SET TO '" + path + "'");
                    csLogger.devLog("SUBFOLDER PATH VARIABLE SET TO '" + subFolderPath + "'");
                }
            }
        }

        internal static void DeleteDatabase()
        {
            using (ModelNCSQLite db = new ModelNCSQLite())
            {
                // Scenes are removed before projects, and each removal is saved on its own, so a
                // failure midway leaves earlier deletions committed.
                foreach (var s in db.Scenes.ToList())
                {
                    db.Scenes.Remove(s);
                    db.SaveChanges();
                }

                foreach (var p in db.LocalProjects.ToList())
                {
                    db.LocalProjects.Remove(p);
                    db.SaveChanges();
                }
            }

            // Only rows are removed; the database file itself remains, and this call recomputes
            // the path fields.
            createIfNotExists();
        }
    }
}
