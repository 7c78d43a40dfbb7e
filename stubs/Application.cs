// Stand-in for the runtime's application context: it holds the SQLite connection that the
// cursors run on, in place of the runtime's SQL Server connection.
using Microsoft.Data.Sqlite;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      SqliteConnection Connection { get; }
   }

   public class GxContext : IGxContext
   {
      public GxContext(string database)
      {
         Connection = new SqliteConnection("Data Source=" + database);
         Connection.Open();
      }

      public SqliteConnection Connection { get; }
   }
}

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static string RTrim(string value)
      {
         return value == null ? null : value.TrimEnd(' ');
      }
   }
}
