using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace Sydeza.SmcView.FindSettings
{
  /// <summary>
  /// Registers the SQLite provider for the cache and notes database (connection string
  /// CachedFileInfoDBContext in App.config); EF finds it in the context's assembly.
  /// </summary>
  class SQLiteDbConfiguration : DbConfiguration
  {
    public SQLiteDbConfiguration()
    {
      SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
      SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
      SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
      SetProviderFactoryResolver(new ProviderFactoryResolver());
    }

    /// <summary>
    /// This build of SQLiteConnection (and EF's EntityConnection) gives no provider factory of its
    /// own, so EF is told which one belongs to each connection.
    /// </summary>
    class ProviderFactoryResolver : IDbProviderFactoryResolver
    {
      public DbProviderFactory ResolveProviderFactory(DbConnection connection)
      {
        if (connection is SQLiteConnection) return SQLiteFactory.Instance;
        if (connection is EntityConnection) return EntityProviderFactory.Instance;
        return null;
      }
    }
  }
}
