/*
 * Keeps the local SQLite record of read tickets in the boletos table: it stores each read, checks
 * whether a ticket was already seen, bumps its pass counter, and lists or counts reads, optionally
 * within a date range. Every method works through one DBBoletosLeidos instance. The date-range
 * methods take a connection from it and run parameterized queries, while the others build SQL text
 * and hand it over, with each text value passed through escapar first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using ValidadorDeSalidaPrirenix.CapaDatos;

namespace ValidadorDeSalidaPrirenix.CapaNegocio
{
    public class BoletosLeidos
    {
        /// <summary>
        /// Shared by every method. The date-range methods open their own connection from it, and
        /// the rest pass it finished SQL text.
        /// </summary>
        DBBoletosLeidos db = new DBBoletosLeidos();

        /// <summary>
        /// Makes a value usable inside a single-quoted SQL literal by doubling each quote, so a'b
        /// becomes a''b. A null becomes an empty string, so a missing value is stored or searched
        /// as ''.
        /// </summary>
        private string escapar(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        public List<ModelBoletos> obtBoletos()
        {
            return db.obtBoletos("SELECT * FROM boletos");
        }

        /// <summary>
        /// hasta always gets 23:59:59 so the whole last day is included. Only when both days are
        /// the same does desde also get 00:00:00, giving "D 00:00:00" to "D 23:59:59" for a day D.
        /// </summary>
        public List<ModelBoletos> obtBoletos(string desde, string hasta)
        {
            List<ModelBoletos> boletos = new List<ModelBoletos>();
            if(desde == hasta)
            {
                hasta += " 23:59:59" ;
                desde += " 00:00:00" ;
            }
            else
            {
                hasta += " 23:59:59";
            }
            using (SQLiteConnection connection = db.connection())
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM boletos WHERE dateTimeBoleto BETWEEN @desde AND @hasta", connection))
                {
                    command.Parameters.AddWithValue("@desde", desde);
                    command.Parameters.AddWithValue("@hasta", hasta);
                    using (SQLiteDataReader dr = command.ExecuteReader())
                    {
                        // With no matching rows this returns null rather than an empty list, so
                        // callers must test for null.
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                // Each column is read as text and then converted, so a value that
                                // Convert.ToInt32 or DateTime.Parse cannot read throws out of the
                                // method.
                                boletos.Add(new ModelBoletos()
                                {
                                    id = Convert.ToInt32(dr["id"].ToString()),
                                    boleto = dr["boleto"].ToString(),
                                    dateTimeBoleto = DateTime.Parse(dr["dateTimeBoleto"].ToString()),
                                    vecesPasadas = Convert.ToInt32(dr["vecesPasadas"].ToString()),
                                    tiempoExcedido = Convert.ToInt32(dr["tiempoExcedido"].ToString()),
                                    identificador = dr["identificador"].ToString()
                                });
                            }
                        }
                        else
                        {
                            connection.Close();
                            return null;
                        }
                    }
                }

                connection.Close();
            }
            return boletos;
        }

        public int obtNumBoletosLeidos()
        {
            int cant = 0;
            using (SQLiteConnection connection = db.connection())
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT COUNT(*) FROM boletos", connection))
                {
                    // COUNT(*) yields a single row, so the loop runs once and cant stays 0 only if
                    // no row is read.
                    using (SQLiteDataReader dr = command.ExecuteReader())
                    {
                        if (dr != null)
                            while (dr.Read())
                            {
                                cant = Convert.ToInt32(dr.GetValue(0));
                            }
                    }
                }
                connection.Close();
            }
            return cant;

        }

        public int obtNumBoletosLeidos(string desde, string hasta)
        {
            int cant = 0;
            if (desde == hasta)
            {
                hasta += " 23:59:59";
                desde += " 00:00:00";
            }
            else
            {
                hasta += " 23:59:59";
            }
            using (SQLiteConnection connection = db.connection())
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT COUNT(*) FROM boletos WHERE dateTimeBoleto BETWEEN @desde AND @hasta", connection))
                {
                    command.Parameters.AddWithValue("@desde", desde);
                    command.Parameters.AddWithValue("@hasta", hasta);
                    using (SQLiteDataReader dr = command.ExecuteReader())
                    {
                        if (dr != null)
                            while (dr.Read())
                            {
                                cant = Convert.ToInt32(dr.GetValue(0));
                            }
                    }
                }
                connection.Close();
            }
            return cant;

        }

        public int guardarBoleto(string boleto, string dateTimeBoletoLeido, string vecesPasadas, string tiempoExcedido, string identificador)
        {
            // Columns are positional: the first is left null and the five values follow in table
            // order, each written as a quoted text literal, including vecesPasadas and
            // tiempoExcedido.
            string query = "INSERT INTO boletos VALUES (null, '" + escapar(boleto) + "', '" + escapar(dateTimeBoletoLeido) + "', '" + escapar(vecesPasadas) + "', '" + escapar(tiempoExcedido) + "', '" + escapar(identificador) + "')";
            return db.executeNonQuery(query);
        }

        public bool boletoLeido(string boleto)
        {
            // True whenever buscarBoleto returns any list, so this depends on db.obtBoletos
            // returning null, not an empty list, when nothing matches.
            return buscarBoleto(boleto) != null;
        }

        public List<ModelBoletos> buscarBoleto(String boleto)
        {
            // No wildcards are added, so the whole text must match, but a % or _ inside boleto
            // still acts as a LIKE wildcard.
            return db.obtBoletos("SELECT * FROM boletos WHERE boleto LIKE '" + escapar(boleto) + "'");
        }

        public int actualizarVecesPasadas(String boleto)
        {
            int vecesPasadas = 0;
            // A null result counts as no rows. When several rows match, the last row's count wins.
            foreach (ModelBoletos bol in buscarBoleto(boleto) ?? new List<ModelBoletos>())
            {
                vecesPasadas = bol.vecesPasadas;
            }
            // Writes the same value to every matching row, so counts of 2 and 5 both become 6.
            // With no match the statement changes nothing.
            string query = "UPDATE boletos SET vecesPasadas = " + (vecesPasadas + 1).ToString() + " WHERE boleto LIKE '" + escapar(boleto) + "'";
            return db.executeNonQuery(query);
        }

    }
}
