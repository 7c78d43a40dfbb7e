// Stand-in for the runtime's data-store types: a for-each cursor asks its helper for the
// statement, binds through setParameters and copies each row out through getResults, on SQLite.
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Data.NTier
{
   [Flags]
   public enum GxErrorMask
   {
      GX_NOMASK = 1,
      GX_MASKLOOPLOCK = 2
   }

   public interface IFieldGetter
   {
      DateTime getGXDateTime(int column);
      short getShort(int column);
      string getVarchar(int column);
      long getLong(int column);
      int getInt(int column);
      string getBLOBFile(int column, string extension, string name);
   }

   public interface IFieldSetter
   {
      void SetParameter(int index, long value);
      void SetParameter(int index, string value);
      void SetParameter(int index, short value);
      void SetParameterDatetime(int index, DateTime value);
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors();
      Object[] getDynamicStatement(int cursor, IGxContext context, Object[] dynConstraints);
      void setParameters(int cursor, IFieldSetter stmt, Object[] parms);
      void getResults(int cursor, IFieldGetter rslt, Object[] buf);
   }

   public class DataStoreHelperBase
   {
      // A cursor with no dynamic statement.
      public virtual Object[] getDynamicStatement(int cursor, IGxContext context, Object[] dynConstraints)
      {
         return null;
      }
   }

   public class CursorDef
   {
      // Only the helper and the parameter definitions {name, type, size, scale} are used here.
      public CursorDef(string name, string statement, bool option1, GxErrorMask errorMask, bool option2,
                       IDataStoreHelper helper, Object[] parameters, int fetchSize, int option3,
                       bool option4, bool option5)
      {
         Helper = helper;
         Parameters = parameters;
      }

      public IDataStoreHelper Helper { get; }
      public Object[] Parameters { get; }
   }

   public interface ICursor
   {
      IEnumerable<Object[]> Execute(IGxContext context, int cursor, Object[] dynConstraints, Object[] values, Object[] buf);
   }

   public abstract class Cursor : ICursor
   {
      public abstract IEnumerable<Object[]> Execute(IGxContext context, int cursor, Object[] dynConstraints, Object[] values, Object[] buf);
   }

   public class ForEachCursor : Cursor
   {
      private readonly CursorDef def;

      public ForEachCursor(CursorDef def)
      {
         this.def = def;
      }

      // Yields buf once a row, after getResults has filled it.
      public override IEnumerable<Object[]> Execute(IGxContext context, int cursor, Object[] dynConstraints, Object[] values, Object[] buf)
      {
         Object[] statement = def.Helper.getDynamicStatement(cursor, context, dynConstraints);
         short[] flags = (short[])statement[1];
         using var command = context.Connection.CreateCommand();
         // SQLite has no table hints.
         command.CommandText = ((string)statement[0]).Replace(" WITH (NOLOCK)", "");
         Object[] parms = new Object[flags.Length + values.Length];
         Array.Copy(flags, parms, flags.Length);
         Array.Copy(values, 0, parms, flags.Length, values.Length);
         def.Helper.setParameters(cursor, new SqliteFieldSetter(command, def.Parameters, flags), parms);
         using var reader = command.ExecuteReader();
         var getter = new SqliteFieldGetter(reader);
         while (reader.Read())
         {
            def.Helper.getResults(cursor, getter, buf);
            yield return buf;
         }
      }
   }
}
