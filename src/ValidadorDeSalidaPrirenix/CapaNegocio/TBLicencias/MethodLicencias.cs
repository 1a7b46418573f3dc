/*
 * Reads and sets license validity in the SQLite licencias table, with DBBoletosLeidos supplying
 * the connection and running updates. obtEstadoLicencia returns the stored flag, and
 * validarLicencia marks a matching license valid.
 */
using System;
using ValidadorDeSalidaPrirenix.CapaDatos;

namespace ValidadorDeSalidaPrirenix.CapaNegocio.TBLicencias
{
    public class MethodLicencias
    {
        private DBBoletosLeidos db = new DBBoletosLeidos();

        public bool obtEstadoLicencia()
        {            
            var con = new System.Data.SQLite.SQLiteConnection(db.connection());
            bool estado = false;

            using (var conn = con)
            using (var cmd = new System.Data.SQLite.SQLiteCommand("SELECT * FROM licencias", conn))
            using (var reader = cmd.ExecuteReader())
            { 
                if(reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // Each row overwrites estado, so the last row read decides. The column is
                        // parsed as an integer: any nonzero value gives true, and zero gives
                        // false.
                        estado = Convert.ToBoolean(int.Parse(reader["esValida"].ToString()));
                    }

                    return estado;
                }

                con.Close();
                return false;
            }
        }

        public bool validarLicencia(string licencia)
        {
            var query = "UPDATE licencias SET esValida=1 WHERE licencia = @licencia COLLATE NOCASE";

            // The license matches regardless of letter case. A zero result, as when no row
            // matches, returns false.
            if (db.executeNonQuery(query, "@licencia", licencia) != 0) { return true; } else { return false; }
        }
    }
}
