// Stands in for the NuGet package SQLite.CodeFirst, which is not served here. Only the initializer
// SMC View uses: when the SQLite database file does not exist yet (or is still empty), the tables
// of the model are created from EF's store-side metadata.
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.IO;
using System.Linq;

namespace SQLite.CodeFirst
{
  public class SqliteCreateDatabaseIfNotExists<TContext> : IDatabaseInitializer<TContext> where TContext : DbContext
  {
    public SqliteCreateDatabaseIfNotExists(DbModelBuilder modelBuilder)
    {
    }

    public void InitializeDatabase(TContext context)
    {
      var builder = new DbConnectionStringBuilder { ConnectionString = context.Database.Connection.ConnectionString };
      var file = Path.GetFullPath((string)builder["data source"]);
      // EF may already have opened the connection, which leaves an empty file behind.
      if (File.Exists(file) && new FileInfo(file).Length > 0) return;

      var workspace = ((IObjectContextAdapter)context).ObjectContext.MetadataWorkspace;
      var container = workspace.GetItems<EntityContainer>(DataSpace.SSpace).Single();
      foreach (var set in container.BaseEntitySets.OfType<EntitySet>())
      {
        var keys = set.ElementType.KeyProperties;
        var singleIdentity = keys.Count == 1 && keys[0].StoreGeneratedPattern == StoreGeneratedPattern.Identity;
        var columns = set.ElementType.Properties.Select(p =>
          "[" + p.Name + "] " +
          (singleIdentity && p.Name == keys[0].Name ? "INTEGER PRIMARY KEY" : p.TypeName + (p.Nullable ? "" : " NOT NULL"))).ToList();
        if (!singleIdentity)
          columns.Add("PRIMARY KEY (" + string.Join(", ", keys.Select(k => "[" + k.Name + "]")) + ")");
        context.Database.ExecuteSqlCommand("CREATE TABLE IF NOT EXISTS [" + (set.Table ?? set.Name) + "] (" + string.Join(", ", columns) + ")");
      }
    }
  }
}
