/*
 * Entity Framework context for the local file LorsaVio.sqlite under csSQLiteManager.path, holding
 * scenes and local projects. LocalProject reaches its scenes through a virtual collection.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Collections.Generic;

namespace LorsaVio
{
    [DbConfigurationType(typeof(DbConfigManager.SQLiteConfiguration))]
    public class ModelNCSQLite : DbContext
    {
        /// <summary>
        /// The true argument makes the context own the SQLiteConnection and dispose it with itself.
        /// </summary>
        public ModelNCSQLite()
            : base(new System.Data.SQLite.SQLiteConnection($"Data Source={System.IO.Path.Combine(csSQLiteManager.path, "LorsaVioDatabase", "LorsaVio.sqlite")};Persist Security Info=False;"), true)
        {
            DbConfiguration.SetConfiguration(new DbConfigManager.SQLiteConfiguration());
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // When the model is first built, the SQLite.CodeFirst initializer creates the database
            // file and its tables if they are absent.
            var initializer = new SQLite.CodeFirst.SqliteCreateDatabaseIfNotExists<ModelNCSQLite>(modelBuilder);
            Database.SetInitializer(initializer);
        }

        public DbSet<Scene> Scenes { get; set; }

        public DbSet<LocalProject> LocalProjects { get; set; }

    }

    public class LocalProject
    {
        public int LocalProjectId { get; set; }
        public string Name { get; set; }
        public string UiName { get; set; }

        public virtual ICollection<Scene> Scenes { get; set; }
    }
}
