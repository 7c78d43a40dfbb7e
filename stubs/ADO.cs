// Stand-in for the runtime's ADO field access, over a SQLite command and data reader. Column and
// parameter numbers start at 1.
using System;
using System.Globalization;
using System.IO;
using Microsoft.Data.Sqlite;

namespace GeneXus.Data.NTier.ADO
{
   public class SqliteFieldGetter : IFieldGetter
   {
      private readonly SqliteDataReader reader;

      public SqliteFieldGetter(SqliteDataReader reader)
      {
         this.reader = reader;
      }

      public DateTime getGXDateTime(int column) => reader.GetDateTime(column - 1);
      public short getShort(int column) => reader.GetInt16(column - 1);
      public string getVarchar(int column) => reader.GetString(column - 1);
      public long getLong(int column) => reader.GetInt64(column - 1);
      public int getInt(int column) => reader.GetInt32(column - 1);

      // Writes the column's bytes into a new temporary file with the given extension.
      public string getBLOBFile(int column, string extension, string name)
      {
         string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "." + extension);
         File.WriteAllBytes(path, reader.GetFieldValue<byte[]>(column - 1));
         return path;
      }
   }

   public class SqliteFieldSetter : IFieldSetter
   {
      private readonly SqliteCommand command;
      private readonly Object[] parameters;
      private readonly short[] flags;

      public SqliteFieldSetter(SqliteCommand command, Object[] parameters, short[] flags)
      {
         this.command = command;
         this.parameters = parameters;
         this.flags = flags;
      }

      public void SetParameter(int index, long value) => Bind(index, value);
      public void SetParameter(int index, string value) => Bind(index, value);
      public void SetParameter(int index, short value) => Bind(index, value);

      // Dates are stored as this text, so >= compares them right.
      public void SetParameterDatetime(int index, DateTime value) =>
         Bind(index, value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));

      // The n-th bound value goes to the n-th parameter definition whose flag is 0.
      private void Bind(int index, object value)
      {
         int i = -1;
         while (index > 0)
         {
            if (flags[++i] == 0)
            {
               index--;
            }
         }
         command.Parameters.AddWithValue((string)((Object[])parameters[i])[0], value);
      }
   }
}
