/*
 * Entity Framework context over a SQLite database that holds cached SMC file summaries and general
 * notes. On model creation it registers an initializer that creates the database if it does not
 * yet exist.
 */
using System.Data.Entity;
using SQLite.CodeFirst;
using Sydeza.SmcView.GeneralNotes;

namespace Sydeza.SmcView.FindSettings
{
  class CachedFileInfoDBContext : DbContext
  {
    public CachedFileInfoDBContext()
    {
    }

    protected override void OnModelCreating(DbModelBuilder modelBuilder)
    {
      var sqliteConnectionInitializer = new SqliteCreateDatabaseIfNotExists<CachedFileInfoDBContext>(modelBuilder);
      Database.SetInitializer(sqliteConnectionInitializer);
    }


    public DbSet<CachedSmcFileInfo> CachedFileInfos { get; set; }
    public DbSet<GeneralNote> GeneralNotes { get; set; }
  }
}
