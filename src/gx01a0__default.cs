/*
 * Builds and runs filtered queries over the ArchivoImportadoEE table for three cursors: two return
 * the same six columns ordered by EmpresaId and ArchivoImportadoEEId, and one counts the matching
 * rows. For each cursor, getDynamicStatement calls a builder that always applies lower bounds on
 * EmpresaId and ArchivoImportadoEEId and adds the type, Ok and import-date filters only when their
 * values are set. Each builder returns the SQL text together with a five-entry short array marking
 * which parameters were left out. setParameters reads those same flags, in parms[0] to parms[4],
 * to bind only the values that are present, in placeholder order. getResults copies each fetched
 * row into the caller's buffers, and getCursors wraps the shared static definitions so that
 * positions 0 to 2 are the cursor numbers used by every switch.
 */
using System;
using System.Data;

using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;

namespace GeneXus.Programs
{
	/// <summary>
	/// Supplies the statement text, parameter metadata, binding and row reading for cursors 0 to 2;
	/// one query must use the same cursor number in every one of these methods.
	/// </summary>
	public class gx01a0__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
      /// <summary>
      /// Cursor definitions shared by every instance; null until cursorDefinitions first runs, then
      /// reused as is.
      /// </summary>
      private static CursorDef[] def;

      /// <summary>
      /// Builds the row query for cursor 0 and returns the SQL as element 0 of a two-element array,
      /// with the omission flags as element 1. Flags 0 and 1 stay 0 because the EmpresaId and
      /// ArchivoImportadoEEId bounds are always in the WHERE clause; flags 2 to 4 become 1 when the
      /// matching filter is skipped.
      /// </summary>
      protected object[] conditional_H00452(Application.IGxContext context , string AV8cArchivoImportadoEETipo ,
                                           short AV9cArchivoImportadoEEOk ,
                                           DateTime AV10cArchivoImportadoFechaImportacion ,
                                           string A274ArchivoImportadoEETipo ,
                                           short A275ArchivoImportadoEEOk ,
                                           DateTime A279ArchivoImportadoFechaImportaci ,
                                           long AV6cEmpresaId ,
                                           long AV7cArchivoImportadoEEId )
      {
			string sWhereString = "";
            String scmdbuf;
            Object[] GXv_Object2 = new Object[2];
            short[] GXv_int3 = new short[5];
            scmdbuf = "SELECT [ArchivoImportadoFechaImportaci], [ArchivoImportadoEEOk], [ArchivoImportadoEETipo],"+
                  " [ArchivoImportadoEEId], [EmpresaId], [ArchivoImportadoArhivo] FROM [ArchivoImportadoEE] WITH (NOLOCK)";
            // The two bounds apply separately, not as one combined key: with EmpresaId 5 and
            // ArchivoImportadoEEId 100, a row with EmpresaId 6 and ArchivoImportadoEEId 50 is
            // excluded.
            scmdbuf += " WHERE ([EmpresaId] >= @AV6cEmpresaId and [ArchivoImportadoEEId] >= @AV7cArchivoImportadoEEId)";
            // A type made only of trailing spaces trims to empty and counts as unset, so no LIKE
            // clause is added.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8cArchivoImportadoEETipo)) )
            {
               sWhereString = sWhereString + " and ([ArchivoImportadoEETipo] like @lV8cArchivoImportadoEETipo)";
            }
            else
            {
               // Marks the type parameter as absent, so setParameters skips it and the values
               // after it move up one position.
               GXv_int3[2] = 1;
            }
            // Zero means no Ok filter; any other value keeps rows whose Ok is at least that value.
            if ( ! (0==AV9cArchivoImportadoEEOk) )
            {
               sWhereString = sWhereString + " and ([ArchivoImportadoEEOk] >= @AV9cArchivoImportadoEEOk)";
            }
            else
            {
               GXv_int3[3] = 1;
            }
            // DateTime.MinValue means no date filter; any other date keeps rows imported on or
            // after it.
            if ( ! (DateTime.MinValue==AV10cArchivoImportadoFechaImportacion) )
            {
               sWhereString = sWhereString + " and ([ArchivoImportadoFechaImportaci] >= @AV10cArchivoImportadoFechaImportacion)";
            }
            else
            {
               GXv_int3[4] = 1;
            }
            // Every optional clause begins with and, so it can be appended directly after the
            // fixed WHERE condition.
            scmdbuf = scmdbuf + sWhereString;
            // Rows come back sorted by the same two columns that carry the lower bounds.
            scmdbuf += " ORDER BY [EmpresaId], [ArchivoImportadoEEId]";
            GXv_Object2[0] = scmdbuf;
            GXv_Object2[1] = GXv_int3;
            return GXv_Object2;
      }

      /// <summary>
      /// Builds the same statement and flags as conditional_H00452, for cursor 1.
      /// </summary>
      protected object[] conditional_H00453(Application.IGxContext context , string AV8cArchivoImportadoEETipo ,
                                           short AV9cArchivoImportadoEEOk ,
                                           DateTime AV10cArchivoImportadoFechaImportacion ,
                                           string A274ArchivoImportadoEETipo ,
                                           short A275ArchivoImportadoEEOk ,
                                           DateTime A279ArchivoImportadoFechaImportaci ,
                                           long AV6cEmpresaId ,
                                           long AV7cArchivoImportadoEEId )
      {
			string sWhereString = "";
            String scmdbuf;
            Object[] GXv_Object4 = new Object[2];
            short[] GXv_int5 = new short[5];
            scmdbuf = "SELECT [ArchivoImportadoFechaImportaci], [ArchivoImportadoEEOk], [ArchivoImportadoEETipo],"+
                  " [ArchivoImportadoEEId], [EmpresaId], [ArchivoImportadoArhivo] FROM [ArchivoImportadoEE] WITH (NOLOCK)";
            scmdbuf += " WHERE ([EmpresaId] >= @AV6cEmpresaId and [ArchivoImportadoEEId] >= @AV7cArchivoImportadoEEId)";
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8cArchivoImportadoEETipo)) )
            {
               sWhereString = sWhereString + " and ([ArchivoImportadoEETipo] like @lV8cArchivoImportadoEETipo)";
            }
            else
            {
               GXv_int5[2] = 1;
            }
            if ( ! (0==AV9cArchivoImportadoEEOk) )
            {
               sWhereString = sWhereString + " and ([ArchivoImportadoEEOk] >= @AV9cArchivoImportadoEEOk)";
            }
            else
            {
               GXv_int5[3] = 1;
            }
            if ( ! (DateTime.MinValue==AV10cArchivoImportadoFechaImportacion) )
            {
               sWhereString = sWhereString + " and ([ArchivoImportadoFechaImportaci] >= @AV10cArchivoImportadoFechaImportacion)";
            }
            else
            {
               GXv_int5[4] = 1;
            }
            scmdbuf = scmdbuf + sWhereString;
            scmdbuf += " ORDER BY [EmpresaId], [ArchivoImportadoEEId]";
            GXv_Object4[0] = scmdbuf;
            GXv_Object4[1] = GXv_int5;
            return GXv_Object4;
      }

      /// <summary>
      /// Builds the count query for cursor 2, applying the same filters and producing the same
      /// flags as the row queries.
      /// </summary>
      protected object[] conditional_H00454(Application.IGxContext context , string AV8cArchivoImportadoEETipo ,
                                           short AV9cArchivoImportadoEEOk ,
                                           DateTime AV10cArchivoImportadoFechaImportacion ,
                                           string A274ArchivoImportadoEETipo ,
                                           short A275ArchivoImportadoEEOk ,
                                           DateTime A279ArchivoImportadoFechaImportaci ,
                                           long AV6cEmpresaId ,
                                           long AV7cArchivoImportadoEEId )
      {
			string sWhereString = "";
            String scmdbuf;
            Object[] GXv_Object6 = new Object[2];
            short[] GXv_int7 = new short[5];
            // No ORDER BY is added because the query returns a single count row.
            scmdbuf = "SELECT COUNT(*) FROM [ArchivoImportadoEE] WITH (NOLOCK)";
            scmdbuf += " WHERE ([EmpresaId] >= @AV6cEmpresaId and [ArchivoImportadoEEId] >= @AV7cArchivoImportadoEEId)";
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8cArchivoImportadoEETipo)) )
            {
               sWhereString = sWhereString + " and ([ArchivoImportadoEETipo] like @lV8cArchivoImportadoEETipo)";
            }
            else
            {
               GXv_int7[2] = 1;
            }
            if ( ! (0==AV9cArchivoImportadoEEOk) )
            {
               sWhereString = sWhereString + " and ([ArchivoImportadoEEOk] >= @AV9cArchivoImportadoEEOk)";
            }
            else
            {
               GXv_int7[3] = 1;
            }
            if ( ! (DateTime.MinValue==AV10cArchivoImportadoFechaImportacion) )
            {
               sWhereString = sWhereString + " and ([ArchivoImportadoFechaImportaci] >= @AV10cArchivoImportadoFechaImportacion)";
            }
            else
            {
               GXv_int7[4] = 1;
            }
            scmdbuf = scmdbuf + sWhereString;
            scmdbuf = scmdbuf + "";
            GXv_Object6[0] = scmdbuf;
            GXv_Object6[1] = GXv_int7;
            return GXv_Object6;
      }

      /// <summary>
      /// Maps the cursor number to its builder. dynConstraints must hold, in order, the type, Ok
      /// and date filter values, the three row-field values, then the EmpresaId and
      /// ArchivoImportadoEEId bounds, each boxed as exactly the type cast here, or the cast throws
      /// InvalidCastException.
      /// </summary>
      public override Object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     return conditional_H00452(context, (string)dynConstraints[0] , (short)dynConstraints[1] , (DateTime)dynConstraints[2] , (string)dynConstraints[3] , (short)dynConstraints[4] , (DateTime)dynConstraints[5] , (long)dynConstraints[6] , (long)dynConstraints[7] );
               case 1 :
                     return conditional_H00453(context, (string)dynConstraints[0] , (short)dynConstraints[1] , (DateTime)dynConstraints[2] , (string)dynConstraints[3] , (short)dynConstraints[4] , (DateTime)dynConstraints[5] , (long)dynConstraints[6] , (long)dynConstraints[7] );
               case 2 :
                     return conditional_H00454(context, (string)dynConstraints[0] , (short)dynConstraints[1] , (DateTime)dynConstraints[2] , (string)dynConstraints[3] , (short)dynConstraints[4] , (DateTime)dynConstraints[5] , (long)dynConstraints[6] , (long)dynConstraints[7] );
         }
         // Any other cursor number falls back to the base class.
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// Fills def before reading it, because def stays null until cursorDefinitions runs; the
      /// order of this array fixes cursor numbers 0, 1 and 2.
      /// </summary>
      public  ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
       };
      }

      private void cursorDefinitions( )
      {
         // Definitions are built only on the first call; later calls leave def unchanged.
         if ( def == null )
         {
            Object[] prmH00452;
            // Entry i of each parameter list corresponds to flag i in the builders' short array,
            // and the entries follow the order of the placeholders in the SQL.
            prmH00452 = new Object[] {
            new Object[] {"@AV6cEmpresaId",SqlDbType.Decimal,18,0} ,
            new Object[] {"@AV7cArchivoImportadoEEId",SqlDbType.Decimal,12,0} ,
            new Object[] {"@lV8cArchivoImportadoEETipo",SqlDbType.VarChar,1,0} ,
            new Object[] {"@AV9cArchivoImportadoEEOk",SqlDbType.SmallInt,1,0} ,
            new Object[] {"@AV10cArchivoImportadoFechaImportacion",SqlDbType.DateTime,8,5}
            } ;
            Object[] prmH00453;
            prmH00453 = new Object[] {
            new Object[] {"@AV6cEmpresaId",SqlDbType.Decimal,18,0} ,
            new Object[] {"@AV7cArchivoImportadoEEId",SqlDbType.Decimal,12,0} ,
            new Object[] {"@lV8cArchivoImportadoEETipo",SqlDbType.VarChar,1,0} ,
            new Object[] {"@AV9cArchivoImportadoEEOk",SqlDbType.SmallInt,1,0} ,
            new Object[] {"@AV10cArchivoImportadoFechaImportacion",SqlDbType.DateTime,8,5}
            } ;
            Object[] prmH00454;
            prmH00454 = new Object[] {
            new Object[] {"@AV6cEmpresaId",SqlDbType.Decimal,18,0} ,
            new Object[] {"@AV7cArchivoImportadoEEId",SqlDbType.Decimal,12,0} ,
            new Object[] {"@lV8cArchivoImportadoEETipo",SqlDbType.VarChar,1,0} ,
            new Object[] {"@AV9cArchivoImportadoEEOk",SqlDbType.SmallInt,1,0} ,
            new Object[] {"@AV10cArchivoImportadoFechaImportacion",SqlDbType.DateTime,8,5}
            } ;
            // Each definition is paired with its own parameter list and with this helper object,
            // whose getDynamicStatement builds the SQL text for it.
            def = new CursorDef[] {
                new CursorDef("H00452", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00452,11, 0,false,false )
               ,new CursorDef("H00453", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00453,11, 0,false,false )
               ,new CursorDef("H00454", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00454,1, 0,false,false )
            };
         }
      }

      /// <summary>
      /// Copies the current row into element 0 of each single-element array in buf, using 1-based
      /// column positions that follow the order of the SELECT list.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Rows for cursors 0 and 1 fill six buffers in this order: date, Ok, type,
               // ArchivoImportadoEEId, EmpresaId, and then the sixth column, read through
               // getBLOBFile into a string.
               case 0 :
                  ((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((long[]) buf[3])[0] = rslt.getLong(4);
                  ((long[]) buf[4])[0] = rslt.getLong(5);
                  ((string[]) buf[5])[0] = rslt.getBLOBFile(6, "tmp", "");
                  break;
               case 1 :
                  ((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((long[]) buf[3])[0] = rslt.getLong(4);
                  ((long[]) buf[4])[0] = rslt.getLong(5);
                  ((string[]) buf[5])[0] = rslt.getBLOBFile(6, "tmp", "");
                  break;
               // The count cursor has a single column, read as an int.
               case 2 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  break;
         }
      }

      /// <summary>
      /// parms[0] to parms[4] are the omission flags from the builder, and parms[5] to parms[9] are
      /// the values in the same order. A value is bound only when its flag is 0, at the next
      /// 1-based position, so the positions stay in step with the placeholders actually present in
      /// the SQL.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         short iGXParmIndx;
         switch ( cursor )
         {
               case 0 :
                  // Example: an empty type, Ok 3 and a MinValue date give flags 0,0,1,0,1.
                  // EmpresaId then binds at position 1, ArchivoImportadoEEId at 2 and Ok at 3, and
                  // the type and date are skipped.
                  iGXParmIndx = 0;
                  if ( (short)parms[0] == 0 )
                  {
                     ++iGXParmIndx;
                     stmt.SetParameter(iGXParmIndx, (long)parms[5]);
                  }
                  if ( (short)parms[1] == 0 )
                  {
                     ++iGXParmIndx;
                     stmt.SetParameter(iGXParmIndx, (long)parms[6]);
                  }
                  // Binds parms[7] to the LIKE placeholder as given; this code adds no wildcard
                  // characters.
                  if ( (short)parms[2] == 0 )
                  {
                     ++iGXParmIndx;
                     stmt.SetParameter(iGXParmIndx, (string)parms[7]);
                  }
                  if ( (short)parms[3] == 0 )
                  {
                     ++iGXParmIndx;
                     stmt.SetParameter(iGXParmIndx, (short)parms[8]);
                  }
                  if ( (short)parms[4] == 0 )
                  {
                     ++iGXParmIndx;
                     // Dates go through SetParameterDatetime rather than the generic SetParameter.
                     stmt.SetParameterDatetime(iGXParmIndx, (DateTime)parms[9]);
                  }
                  break;
               // Cursor 1 binds the same way as cursor 0.
               case 1 :
                  iGXParmIndx = 0;
                  if ( (short)parms[0] == 0 )
                  {
                     ++iGXParmIndx;
                     stmt.SetParameter(iGXParmIndx, (long)parms[5]);
                  }
                  if ( (short)parms[1] == 0 )
                  {
                     ++iGXParmIndx;
                     stmt.SetParameter(iGXParmIndx, (long)parms[6]);
                  }
                  if ( (short)parms[2] == 0 )
                  {
                     ++iGXParmIndx;
                     stmt.SetParameter(iGXParmIndx, (string)parms[7]);
                  }
                  if ( (short)parms[3] == 0 )
                  {
                     ++iGXParmIndx;
                     stmt.SetParameter(iGXParmIndx, (short)parms[8]);
                  }
                  if ( (short)parms[4] == 0 )
                  {
                     ++iGXParmIndx;
                     stmt.SetParameterDatetime(iGXParmIndx, (DateTime)parms[9]);
                  }
                  break;
               // The count cursor binds the same way, since its WHERE clause has the same
               // placeholders.
               case 2 :
                  iGXParmIndx = 0;
                  if ( (short)parms[0] == 0 )
                  {
                     ++iGXParmIndx;
                     stmt.SetParameter(iGXParmIndx, (long)parms[5]);
                  }
                  if ( (short)parms[1] == 0 )
                  {
                     ++iGXParmIndx;
                     stmt.SetParameter(iGXParmIndx, (long)parms[6]);
                  }
                  if ( (short)parms[2] == 0 )
                  {
                     ++iGXParmIndx;
                     stmt.SetParameter(iGXParmIndx, (string)parms[7]);
                  }
                  if ( (short)parms[3] == 0 )
                  {
                     ++iGXParmIndx;
                     stmt.SetParameter(iGXParmIndx, (short)parms[8]);
                  }
                  if ( (short)parms[4] == 0 )
                  {
                     ++iGXParmIndx;
                     stmt.SetParameterDatetime(iGXParmIndx, (DateTime)parms[9]);
                  }
                  break;
         }
      }

   }

}
