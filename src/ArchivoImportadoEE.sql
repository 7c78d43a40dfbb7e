-- Imported files read by gx01a0__default. Dates are 'yyyy-MM-dd HH:mm:ss' text.
CREATE TABLE ArchivoImportadoEE (
   EmpresaId INTEGER NOT NULL,
   ArchivoImportadoEEId INTEGER NOT NULL,
   ArchivoImportadoEETipo TEXT NOT NULL,
   ArchivoImportadoEEOk INTEGER NOT NULL,
   ArchivoImportadoFechaImportaci TEXT NOT NULL,
   ArchivoImportadoArhivo BLOB NOT NULL,
   PRIMARY KEY (EmpresaId, ArchivoImportadoEEId)
);
