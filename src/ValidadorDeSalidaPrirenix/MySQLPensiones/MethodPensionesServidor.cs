/*
 * Works on the b9310_pensiones table of a MySQL server whose address and credentials come from a
 * ConfiguracionServidor. It checks a pension at exit, lists or counts all pensions, and replaces
 * the whole list. Every method first assigns a new connection to the shared mSql field. A method
 * that calls another, as guardarInfo does, therefore continues with whichever connection was
 * assigned last. Writes go through MySQLConPensiones.executeNonQuery, which opens and closes the
 * connection it is given.
 */
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;

namespace ValidadorDeSalidaPrirenix.MySQLPensiones
{
    public class MethodPensionesServidor
    {
        MySQLConPensiones db = new MySQLConPensiones();
        /// <summary>
        /// Reassigned at the start of every method, so it only holds the connection of the call in
        /// progress.
        /// </summary>
        MySqlConnection mSql;
        public string revisarPension(string pension, ConfiguracionServidor serv)
        {
            // LIKE with the raw pension text: a % or _ in it acts as a wildcard, and otherwise the
            // whole value must match.
            string query = "SELECT estado FROM b9310_pensiones WHERE pension LIKE @pension";
            mSql = db.connection(serv.ipServidor, serv.portServidor, serv.username, serv.password);

            MySqlCommand cmd = new MySqlCommand(query, mSql);
            cmd.CommandTimeout = 60;
            cmd.Parameters.AddWithValue("@pension", pension ?? "");

            try
            {
                this.mSql.Open();
                MySqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    // With this check off, any existing pension is valid and its estado is left
                    // unchanged.
                    if (serv.validarVehiculoAdentro)
                    {
                        // Only the first row decides, since both branches return. A state other
                        // than afuera is changed to afuera and counts as valida, while a state of
                        // afuera returns afuera.
                        while (dr.Read())
                        {
                            if (dr.GetString(0) != "afuera")
                            {
                                // The connection is closed first because executeNonQuery opens the
                                // same mSql object again, and opening an already open connection
                                // throws.
                                this.mSql.Close();
                                string query2 = "UPDATE b9310_pensiones SET estado='afuera' WHERE pension LIKE @pension";
                                db.executeNonQuery(mSql, query2, new MySqlParameter[] { new MySqlParameter("@pension", pension ?? "") });
                                return "valida";
                            }
                            else
                            {
                                return "afuera";
                            }
                        }
                    }
                    else
                    {
                        return "valida";
                    }
                    this.mSql.Close();
                    return "no valido";
                }
            }
            catch
            {
                // Any error, such as an unreachable server, reads as no valido, and the finally
                // block still closes the connection.
                return "no valido";
            }
            finally
            {
                this.mSql.Close();
            }
            // Reached when no pension matched.
            return "no valido";

        }

        public List<TBPensionesServidor> obtPensiones(ConfiguracionServidor serv)
        {
            List<TBPensionesServidor> datos = new List<TBPensionesServidor>();
            string query = "SELECT * FROM b9310_pensiones";
            mSql = db.connection(serv.ipServidor, serv.portServidor, serv.username, serv.password);

            MySqlCommand cmd = new MySqlCommand(query, mSql);
            cmd.CommandTimeout = 60;

            // There is no catch, so connection or read errors reach the caller after finally
            // closes mSql. An empty table gives an empty list.
            try
            {
                mSql.Open();
                MySqlDataReader res = cmd.ExecuteReader();
                if (res.HasRows)
                {
                    while (res.Read())
                    {
                        datos.Add(new TBPensionesServidor(int.Parse(res["idPension"].ToString()), res["pension"].ToString(), res["estado"].ToString()));
                    }
                    mSql.Close();
                }
            }
            finally
            {
                mSql.Close();
            }
            return datos;
        }
        
        /// <summary>
        /// Returns the count as text, or None on any error.
        /// </summary>
        public string obtCantPensiones(ConfiguracionServidor serv)
        {
            string cant = "";
            string query = "SELECT COUNT(*) FROM b9310_pensiones";
            mSql = db.connection(serv.ipServidor, serv.portServidor, serv.username, serv.password);

            MySqlCommand cmd = new MySqlCommand(query, mSql);
            cmd.CommandTimeout = 60;

            try
            {
                this.mSql.Open();
                MySqlDataReader res = cmd.ExecuteReader();
                if (res.HasRows)
                {
                    while (res.Read())
                    {
                        cant = res.GetString(0);
                    }
                }
            }
            catch
            {
                this.mSql.Close();
                return "None";
            }
            this.mSql.Close();
            return cant;
        }

        public bool guardarInfo(List<string> pensiones, ConfiguracionServidor serv)
        {
            mSql = db.connection(serv.ipServidor, serv.portServidor, serv.username, serv.password);
            try
            {
                // If the count failed, int.Parse on None throws and the catch returns false before
                // anything is deleted. A count of zero skips the delete.
                if (int.Parse(obtCantPensiones(serv)) > 0)
                {
                    if (!eliminarInfo(serv))
                    {
                        return false;
                    }
                }
                // Rows are inserted one statement at a time, and the first failure returns false.
                // Rows inserted before it stay, and any old list is already deleted.
                foreach(string dato in pensiones)
                {
                    // Each row gets '' for idPension and estado; only pension is filled.
                    if (!db.executeNonQuery(mSql, "INSERT INTO b9310_pensiones VALUES ('', @pension, '')", new MySqlParameter[] { new MySqlParameter("@pension", dato ?? "") }))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        private bool eliminarInfo(ConfiguracionServidor serv)
        {
            mSql = db.connection(serv.ipServidor, serv.portServidor, serv.username, serv.password);
            try
            {
                string query = "DELETE FROM b9310_pensiones WHERE idPension > 0";
                return db.executeNonQuery(mSql, query);
            }
            catch
            {
                return false;
            }
        }
    }
}
