/*
 * Manages the pension names in the pensiones table through DBBoletosLeidos: counting, listing,
 * replacing and matching them, with each method opening and closing its own connection.
 */
using System.Collections.Generic;
using ValidadorDeSalidaPrirenix.CapaDatos;

namespace ValidadorDeSalidaPrirenix.CapaNegocio.TBPensiones
{
    public class MethodPensiones
    {

        private DBBoletosLeidos db = new DBBoletosLeidos();


        /// <summary>
        /// Counts by stepping through every row rather than with COUNT; an empty table gives 0.
        /// </summary>
        public int contPensiones()
        {
            using (var conn = db.connection())
            using (var cmd = new System.Data.SQLite.SQLiteCommand("SELECT * FROM pensiones", conn))
            using (var reader = cmd.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    int cont = 0;

                    while (reader.Read())
                    {
                        cont += 1;
                    }

                    conn.Close();
                    return cont;
                }
            }

            return 0;
        }
        /// <summary>
        /// Unlike the readers in DBBoletosLeidos, returns an empty list rather than null when the
        /// table has no rows.
        /// </summary>
        public List<string> pensiones()
        {
            List<string> pensiones = new List<string>();

            using (var conn = db.connection())
            using (var cmd = new System.Data.SQLite.SQLiteCommand("SELECT nombrePension FROM pensiones", conn))
            using (var reader = cmd.ExecuteReader())
            {                
                if (reader.HasRows)
                {                    
                    while (reader.Read())
                    {
                        pensiones.Add(reader["nombrePension"].ToString());
                    }
                }
                conn.Close();
            }
            return pensiones;
        }

        /// <summary>
        /// Replaces the whole list: old rows are deleted, then each name is inserted with a null id
        /// so SQLite assigns a new one. Duplicates are kept, and since every statement uses its own
        /// connection, a failure midway leaves only part of the list saved.
        /// </summary>
        public void guardarPensiones(List<string> pensiones)
        {
            if(contPensiones() > 0) 
            { 
                db.executeNonQuery("DELETE FROM pensiones");                   
            }

            

            foreach (var pension in pensiones)
            {
                db.executeNonQuery("INSERT INTO pensiones VALUES (null, @pension)", "@pension", pension);
            }
        }

        /// <summary>
        /// Matches through COLLATE NOCASE, which in SQLite folds only ASCII letters, so "Mensual"
        /// matches "MENSUAL"; returns true as soon as any row matches.
        /// </summary>
        public bool validarPension(string pension)
        {
            using (var conn = db.connection())
            using (var cmd = new System.Data.SQLite.SQLiteCommand("SELECT * FROM pensiones WHERE nombrePension = @pension COLLATE NOCASE", conn))
            {
                cmd.Parameters.AddWithValue("@pension", pension);

                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        conn.Close();
                        return true;
                    }

                    conn.Close();
                    return false;
                }
            }
        }



    }
}
