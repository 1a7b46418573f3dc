/*
 * Builds MySQL connections to the pensiones database on a given server and runs single statements
 * on a connection the caller passes in.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace ValidadorDeSalidaPrirenix.MySQLPensiones
{
    public class MySQLConPensiones
    {
        /// <summary>
        /// Set by connection and read by sqlStringConnection, so the string reflects the last
        /// connection call.
        /// </summary>
        string ip = "", port = "", username = "", password = "";
        public string sqlStringConnection
        {
            get { return "datasource=" + ip + ";port=" + port + ";username=" + username + ";password=" + password + ";database=pensiones;"; }
        }

        public MySqlConnection connection(string ip, string port, string username, string password)
        {
            this.ip = ip;
            this.port = port;
            this.username = username;
            this.password = password;
            // The connection is returned closed; the executeNonQuery methods open it themselves.
            return new MySqlConnection(sqlStringConnection);
        }

        /// <summary>
        /// Opens con, runs the statement through ExecuteReader without reading any results, and
        /// closes con again. Returns true on success, or false after closing con on any exception.
        /// con must be closed on entry, since it is opened here.
        /// </summary>
        public bool executeNonQuery(MySqlConnection con, string query)
        {
            MySqlCommand cmd = new MySqlCommand(query, con);
            cmd.CommandTimeout = 60;
            try
            {
                con.Open();
                cmd.ExecuteReader();
                con.Close();
                return true;
            }
            catch
            {
                con.Close();
            }
            return false;
        }

        /// <summary>
        /// Works like the overload above, but adds parametros to the command first.
        /// </summary>
        public bool executeNonQuery(MySqlConnection con, string query, MySqlParameter[] parametros)
        {
            MySqlCommand cmd = new MySqlCommand(query, con);
            cmd.CommandTimeout = 60;
            cmd.Parameters.AddRange(parametros);
            try
            {
                con.Open();
                cmd.ExecuteReader();
                con.Close();
                return true;
            }
            catch
            {
                con.Close();
            }
            return false;
        }
    }
}
