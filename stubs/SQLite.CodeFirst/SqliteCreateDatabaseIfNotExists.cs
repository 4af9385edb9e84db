// Stand-in for SQLite.CodeFirst's SqliteCreateDatabaseIfNotExists (the package is not served here):
// an EF6 initializer that creates, from the context's own store model, each table the SQLite file
// lacks, with its columns and primary key.
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Linq;

namespace SQLite.CodeFirst
{
    public class SqliteCreateDatabaseIfNotExists<TContext> : IDatabaseInitializer<TContext> where TContext : DbContext
    {
        /// <summary>
        /// The model builder is ignored; the package builds its SQL from it.
        /// </summary>
        public SqliteCreateDatabaseIfNotExists(DbModelBuilder modelBuilder)
        {
        }

        public void InitializeDatabase(TContext context)
        {
            var workspace = ((IObjectContextAdapter)context).ObjectContext.MetadataWorkspace;
            var container = workspace.GetItems<EntityContainer>(DataSpace.SSpace).Single();
            var connection = context.Database.Connection;
            bool opened = connection.State != ConnectionState.Open;
            if (opened) connection.Open();
            try
            {
                // Each missing table is added even to an existing file, where the package creates
                // the schema only for a new file; no foreign keys or indexes are written.
                foreach (EntitySet set in container.EntitySets)
                {
                    string table = set.Table ?? set.Name;
                    using (var check = connection.CreateCommand())
                    {
                        check.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = @name";
                        var p = check.CreateParameter();
                        p.ParameterName = "@name";
                        p.Value = table;
                        check.Parameters.Add(p);
                        if (System.Convert.ToInt64(check.ExecuteScalar()) > 0) continue;
                    }
                    var keys = set.ElementType.KeyMembers.Select(k => k.Name).ToList();
                    bool rowIdKey = keys.Count == 1 && set.ElementType.KeyProperties[0].IsStoreGeneratedIdentity;
                    var columns = set.ElementType.Properties.Select(prop =>
                        rowIdKey && prop.Name == keys[0]
                            ? Quote(prop.Name) + " INTEGER PRIMARY KEY"
                            : Quote(prop.Name) + " " + prop.TypeName + (prop.Nullable ? "" : " NOT NULL")).ToList();
                    if (!rowIdKey)
                        columns.Add("PRIMARY KEY (" + string.Join(", ", keys.Select(Quote)) + ")");
                    using (var create = connection.CreateCommand())
                    {
                        create.CommandText = "CREATE TABLE " + Quote(table) + " (" + string.Join(", ", columns) + ")";
                        create.ExecuteNonQuery();
                    }
                }
            }
            finally
            {
                if (opened) connection.Close();
            }
        }

        static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    }
}
