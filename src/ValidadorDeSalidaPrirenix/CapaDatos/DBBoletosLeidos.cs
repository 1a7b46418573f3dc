/*
 * Keeps a local SQLite database file holding tickets, pension names, licence rows and
 * configuration. createTables builds the schema and default rows when the file is absent, and the
 * other methods run SQL against it. Each method opens its own connection through connection(),
 * runs its statement and disposes the connection, so no connection or transaction is shared
 * between calls. The two readers map rows into ModelConfiguracion or ModelBoletos by column name
 * and return null instead of an empty list when nothing matches.
 */
using ValidadorDeSalidaPrirenix.CapaNegocio;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;


namespace ValidadorDeSalidaPrirenix.CapaDatos
{
    public class DBBoletosLeidos
    {

        /// <summary>
        /// Relative file name, so the database is resolved against the process's current working
        /// directory, the same place the File.Exists check in createTables looks.
        /// </summary>
        public string nameDatabase
        {
            get
            {
                return "boletosleidos.db";
            }
        }

        private string getDataSource
        {
            get
            {
                return "Data Source=" + nameDatabase + ";" + "Version=3;" + "New=True;" + "Compress=True;";
            }
        }

        /// <summary>
        /// Returns a connection that is already open; the caller owns it and must dispose it, as
        /// every method here does with using.
        /// </summary>
        public SQLiteConnection connection()
        {
            SQLiteConnection con = new SQLiteConnection(getDataSource);

            con.Open();

            return con;
        }

        /// <summary>
        /// Runs only when the database file does not exist; if the file is there, even without
        /// these tables, nothing is created or altered.
        /// </summary>
        public void createTables()
        {
            // The check must come before any connection opens, because the first executeNonQuery
            // below opens one and that creates the file.
            if (!File.Exists(nameDatabase))
            {
                var boleto = "CREATE TABLE boletos (id INTEGER PRIMARY KEY AUTOINCREMENT," +
                    "boleto TEXT," +
                    "dateTimeBoleto TEXT," +
                    "vecesPasadas INTEGER, " +
                    "tiempoExcedido INTEGER," +
                    "identificador TEXT)";

                var pension = "CREATE TABLE pensiones (idPension INTEGER PRIMARY KEY AUTOINCREMENT," +
                    "nombrePension TEXT)";

                var licencia = "CREATE TABLE licencias (licencia TEXT," +
                    "esValida TINYINT)";

                var configuracion = "CREATE TABLE configuracion (id INTEGER PRIMARY KEY," +
                    "puertoCOM VARCHAR(6)," +
                    "baudrate INTEGER," +
                    "relevadorUsar TEXT," +
                    "validarBoleto TINYINT," + //0 false, 1 es true
                    "tiempoSalida INTEGER," +
                    "modoPagado TINYINT," + //0 false, 1 es true
                    "inicioAutomatico TINYINT," + //0 false, 1 es true
                    "activarSonido TINYINT," + //0 false, 1 es true
                    "generalTipoPension TEXT," +
                    "servidorIpServidor TEXT," +
                    "servidorPuerto TEXT," +
                    "servidorUsuario TEXT," +
                    "servidorContrasena TEXT," +
                    "validarVehiculoAfuera TINYINT," +
                    "pulsos INTEGER," +
                    "digitoVerificador TINYINT," +
                    "cortesia TINYINT," +
                    "usarServidorWeb TINYINT," +
                    "regMovPensiones TINYINT," +
                    "validarEspacios TINYINT," +
                    "identificador TEXT)";

                var licenciaInsert = "INSERT INTO licencias VALUES ('XXXXX-XXXXX-XXXXX-XXXXX-XXXXX', 0)";
                
                // Values are positional with no column list, so they must stay in step with the 22
                // columns of configuracion in declaration order; id is fixed at 1.
                var configInsert = "INSERT INTO configuracion VALUES (1,'COM1',9600,'Relevador 1',0,15,0,0,0,'local', '127.0.0.1', '3306', 'root', '', 0, 0, 0, 0, 0, 0, 0, 'A')";


                // Tables are created before the inserts that need them; each statement runs on its
                // own connection, so a failure partway keeps what was already done, and since the
                // file then exists createTables will not run again.
                executeNonQuery(boleto);                                
                executeNonQuery(configuracion);
                executeNonQuery(pension);
                executeNonQuery(licencia);

                executeNonQuery(configInsert);                
                executeNonQuery(licenciaInsert);
                
            }
        }

        /// <summary>
        /// Returns the row count SQLite reports for the statement; the SQL runs exactly as given,
        /// with no parameters bound.
        /// </summary>
        public int executeNonQuery(string sql)
        {
            using (SQLiteConnection cnn = connection())
            {
                SQLiteCommand cmd = new SQLiteCommand(cnn);
                cmd.CommandText = sql;
                int rows = cmd.ExecuteNonQuery();
                cnn.Close();
                return rows;
            }
        }

        public int executeNonQuery(string sql, string parametro, object valor)
        {
            using (SQLiteConnection cnn = connection())
            {
                SQLiteCommand cmd = new SQLiteCommand(cnn);
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue(parametro, valor);
                int rows = cmd.ExecuteNonQuery();
                cnn.Close();
                return rows;
            }
        }

        /// <summary>
        /// The query must return every column read below, by name, so SELECT * on configuracion
        /// fits; a missing column throws when the row is read.
        /// </summary>
        public List<ModelConfiguracion> obtDatosConfiguracion(string query)
        {
            using (var conn = connection())
            {
                List<ModelConfiguracion> datos = new List<ModelConfiguracion>();

                using (var cmd = new SQLiteCommand(query, conn))
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {                
                    // With no rows the code falls through to the null return, so callers get null,
                    // not an empty list.
                    if (reader.HasRows)
                    {
                    
                        while (reader.Read())
                        {
                            // Flags are stored as 0 or 1 and go text to int to bool, e.g. "1" to 1
                            // to true; any nonzero number gives true, while a NULL cell reads as
                            // an empty string and makes int.Parse throw.
                            datos.Add(new ModelConfiguracion()
                            {
                                id = Convert.ToInt32(reader["id"].ToString()),
                                puertoCOM = reader["puertoCOM"].ToString(),
                                baudrate = Convert.ToInt32(reader["baudrate"].ToString()),
                                relevadorUsar = reader["relevadorUsar"].ToString(),
                                validarBoleto = Convert.ToBoolean(int.Parse(reader["validarBoleto"].ToString())),
                                tiempoSalida = Convert.ToInt32(reader["tiempoSalida"].ToString()),
                                modoPagado = Convert.ToBoolean(int.Parse(reader["modoPagado"].ToString())),
                                inicioAutomatico = Convert.ToBoolean(int.Parse(reader["inicioAutomatico"].ToString())),
                                activarSonido = Convert.ToBoolean(int.Parse(reader["activarSonido"].ToString())),
                                generalTipoPension = reader["generalTipoPension"].ToString(),
                                servidorIpServidor = reader["servidorIpServidor"].ToString(),
                                servidorPuerto = reader["servidorPuerto"].ToString(),
                                servidorUsuario = reader["servidorUsuario"].ToString(),
                                servidorContrasena = reader["servidorContrasena"].ToString(),
                                validarVehiculoAfuera = Convert.ToBoolean(int.Parse(reader["validarVehiculoAfuera"].ToString())),
                                pulsos = Convert.ToInt32(reader["pulsos"].ToString()),
                                digitoVerificador = Convert.ToBoolean(int.Parse(reader["digitoVerificador"].ToString())),
                                cortesia = Convert.ToBoolean(int.Parse(reader["cortesia"].ToString())),
                                usarServidorWeb = Convert.ToBoolean(int.Parse(reader["usarServidorWeb"].ToString())),
                                regMovPensiones = Convert.ToBoolean(int.Parse(reader["regMovPensiones"].ToString())),
                                validarEspacios = Convert.ToBoolean(int.Parse(reader["validarEspacios"].ToString())),
                                identificador = reader["identificador"].ToString()
                            });
                        }

                        conn.Close();
                        return datos;
                    }
                }

                conn.Close();
                return null;
            }
        }

        /// <summary>
        /// Expects the id, boleto, dateTimeBoleto, vecesPasadas, tiempoExcedido and identificador
        /// columns in the result; returns null when no row matches.
        /// </summary>
        public List<ModelBoletos> obtBoletos(string query)
        {
            using (var conn = connection())
            {
                List<ModelBoletos> datos = new List<ModelBoletos>();

                using (var cmd = new SQLiteCommand(query, conn))
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.HasRows)
                    {

                        while (reader.Read())
                        {
                            // dateTimeBoleto is stored as TEXT and parsed with DateTime.Parse
                            // under the current culture, so the stored text must be in a format
                            // that culture accepts.
                            datos.Add(new ModelBoletos()
                            {
                                id = Convert.ToInt32(reader["id"].ToString()),
                                boleto = reader["boleto"].ToString(),
                                dateTimeBoleto = DateTime.Parse(reader["dateTimeBoleto"].ToString()),
                                vecesPasadas = Convert.ToInt32(reader["vecesPasadas"].ToString()),
                                tiempoExcedido = Convert.ToInt32(reader["tiempoExcedido"].ToString()),
                                identificador = reader["identificador"].ToString()
                            });
                        }

                        conn.Close();
                        return datos;
                    }
                }

                conn.Close();
                return null;
            }
        }
    }
}
