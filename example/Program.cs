// The host's part: counts and lists the imported files that match the filters.
// Usage: example <database> <company from> <file id from> <type> <status> <date yyyy-MM-dd or "">
using System;
using System.Globalization;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs;

IGxContext context = new GxContext(args[0]);
long empresaId = long.Parse(args[1]);
long archivoId = long.Parse(args[2]);
string tipo = args[3];
short ok = short.Parse(args[4]);
DateTime fecha = args[5] == "" ? DateTime.MinValue : DateTime.ParseExact(args[5], "yyyy-MM-dd", CultureInfo.InvariantCulture);

Object[] dynConstraints = { tipo, ok, fecha, "", (short)0, DateTime.MinValue, empresaId, archivoId };
Object[] values = { empresaId, archivoId, tipo, ok, fecha };
ICursor[] cursors = new gx01a0__default().getCursors();

foreach (Object[] row in cursors[2].Execute(context, 2, dynConstraints, values, new Object[] { new int[1] }))
{
   Console.WriteLine("count: " + ((int[])row[0])[0]);
}
Object[] buf = { new DateTime[1], new short[1], new string[1], new long[1], new long[1], new string[1] };
foreach (Object[] row in cursors[0].Execute(context, 0, dynConstraints, values, buf))
{
   Console.WriteLine($"{((long[])row[4])[0]} {((long[])row[3])[0]} {((string[])row[2])[0]} {((short[])row[1])[0]} " +
                     $"{((DateTime[])row[0])[0]:yyyy-MM-dd HH:mm:ss} {((string[])row[5])[0]}");
}
