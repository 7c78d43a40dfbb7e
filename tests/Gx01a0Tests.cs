/*
 * Exercises the gx01a0__default cursors against a fresh SQLite file seeded with eight imported
 * files. Run packs the filters into the constraint and value arrays in the same layout the example
 * host uses, with company 1 and file 2 as the starting key. Rows drives row cursor 0 or 1 and
 * renders each row as text, reading the stored blob back from its temporary file. Count reads the
 * single value that cursor 2 returns. The facts check both row cursors against one expected list
 * and compare the count with the row total.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using Xunit;

public class Gx01a0Tests
{
   /// <summary>
   /// xUnit builds a new instance for each fact, so each fact seeds and queries its own database
   /// file.
   /// </summary>
   private readonly IGxContext context = new GxContext(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db"));
   private readonly ICursor[] cursors = new gx01a0__default().getCursors();

   public Gx01a0Tests()
   {
      var command = context.Connection.CreateCommand();
      command.CommandText = File.ReadAllText("ArchivoImportadoEE.sql");
      command.ExecuteNonQuery();
      command.CommandText = "INSERT INTO ArchivoImportadoEE VALUES (@e, @i, @t, @o, @f, @a)";
      // The rows are inserted out of key order, so any order the facts expect comes from the
      // cursor. Dates are stored as text in the same yyyy-MM-dd HH:mm:ss form that the field
      // setter binds.
      foreach (var (e, i, t, o, f) in new (long, long, string, short, string)[] {
         (2, 3, "CSV2", 3, "2026-01-05 00:00:00"),
         (1, 2, "CSV", 1, "2026-02-01 10:30:00"),
         (1, 1, "CSV", 1, "2026-02-01 00:00:00"),
         (1, 3, "XML", 1, "2026-02-01 00:00:00"),
         (1, 4, "CSVX", 0, "2026-02-01 00:00:00"),
         (1, 5, "CSV", 2, "2026-01-04 23:59:59"),
         (2, 1, "CSV", 1, "2026-02-01 00:00:00"),
         (0, 7, "CSV", 1, "2026-02-01 00:00:00") })
      {
         // The one command is reused for every insert, so the previous row's values are cleared
         // before the next six are bound.
         command.Parameters.Clear();
         command.Parameters.AddWithValue("@e", e);
         command.Parameters.AddWithValue("@i", i);
         command.Parameters.AddWithValue("@t", t);
         command.Parameters.AddWithValue("@o", o);
         command.Parameters.AddWithValue("@f", f);
         command.Parameters.AddWithValue("@a", Encoding.ASCII.GetBytes("file " + e + "-" + i));
         command.ExecuteNonQuery();
      }
   }

   private IEnumerable<Object[]> Run(int cursor, Object[] buf, string tipo, short ok, DateTime fecha)
   {
      Object[] dynConstraints = { tipo, ok, fecha, "", (short)0, DateTime.MinValue, 1L, 2L };
      return cursors[cursor].Execute(context, cursor, dynConstraints, new Object[] { 1L, 2L, tipo, ok, fecha }, buf);
   }

   private List<string> Rows(int cursor, string tipo, short ok, DateTime fecha)
   {
      var rows = new List<string>();
      // The cursor yields this same buffer for every row, so each row is formatted into a string
      // before the loop moves on.
      Object[] buf = { new DateTime[1], new short[1], new string[1], new long[1], new long[1], new string[1] };
      foreach (Object[] row in Run(cursor, buf, tipo, ok, fecha))
      {
         string path = ((string[])row[5])[0];
         Assert.EndsWith(".tmp", path);
         rows.Add($"{((long[])row[4])[0]} {((long[])row[3])[0]} {((string[])row[2])[0]} {((short[])row[1])[0]} " +
                  $"{((DateTime[])row[0])[0]:yyyy-MM-dd HH:mm:ss} {File.ReadAllText(path)}");
      }
      return rows;
   }

   private int Count(string tipo, short ok, DateTime fecha)
   {
      Object[] buf = { new int[1] };
      foreach (Object[] row in Run(2, buf, tipo, ok, fecha))
      {
         // Only the first row is read. An empty result falls through to the throw below.
         return ((int[])row[0])[0];
      }
      throw new InvalidOperationException("no count row");
   }

   [Fact]
   public void RowCursorsListMatchingFilesInKeyOrderWithTheirStoredFiles()
   {
      var expected = new List<string> {
         "1 2 CSV 1 2026-02-01 10:30:00 file 1-2",
         "2 3 CSV2 3 2026-01-05 00:00:00 file 2-3" };
      DateTime from = new DateTime(2026, 1, 5);
      Assert.Equal(expected, Rows(0, "CSV%", 1, from));
      Assert.Equal(expected, Rows(1, "CSV%", 1, from));
   }

   [Fact]
   public void CountCursorAppliesTheSameFiltersAndDropsTheEmptyOnes()
   {
      DateTime from = new DateTime(2026, 1, 5);
      Assert.Equal(Rows(0, "CSV%", 1, from).Count, Count("CSV%", 1, from));
      Assert.Equal(5, Count("  ", 0, DateTime.MinValue));
      // Status alone is bound as the third parameter.
      Assert.Equal(2, Count("", 2, DateTime.MinValue));
   }
}
