/*
 * Reads and writes the application settings kept in the configuracion table through a
 * DBBoletosLeidos instance. Reads call createTables first and return null or 0 instead of
 * throwing. Every write goes through one of two updateConfProcess overloads, each of which builds
 * an UPDATE for one column of the row with id 1. Every public setter swallows exceptions and
 * discards the result, so a failed save goes unnoticed by the caller.
 */
using System;
using System.Collections.Generic;
using ValidadorDeSalidaPrirenix.CapaDatos;

namespace ValidadorDeSalidaPrirenix.CapaNegocio
{
    public class Configuracion
    {
        DBBoletosLeidos db = new DBBoletosLeidos();

        public List<ModelConfiguracion> traerConfiguracion()
        {
            try
            {
                // Runs before each read so the query does not fail on a database whose tables were
                // never created.
                db.createTables();
                List<ModelConfiguracion> datos = db.obtDatosConfiguracion("SELECT * FROM configuracion WHERE id = 1");
                // An empty table, a missing row with id 1, or any exception all fall through to
                // the final null.
                if (datos.Count > 0)
                {
                    return datos;

                }
            }
            catch
            {

            }
            return null;
        }

        public int getPulsos()
        {
            try
            {
                db.createTables();
                // Unlike traerConfiguracion, this query has no id filter and uses the first row
                // returned. It returns 0 for an empty table or any error, which a caller cannot
                // tell apart from a stored 0.
                List<ModelConfiguracion> datos = db.obtDatosConfiguracion("SELECT * FROM configuracion");
                if (datos.Count > 0)
                {
                    return datos[0].pulsos;
                }
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// column goes into the SQL text unquoted and unescaped, so it must be one of the fixed
        /// column names the setters pass. newData is quoted with single quotes doubled, and null is
        /// stored as an empty string.
        /// </summary>
        private int updateConfProcess(string newData, string column){
            try
            {
                string query = "UPDATE configuracion SET " + column + " = '" + (newData == null ? "" : newData.Replace("'", "''")) + "' WHERE id = 1";
                return db.executeNonQuery(query);
            }
            catch { }
            return 0;
        }
        /// <summary>
        /// The number is written unquoted. Returns db.executeNonQuery's result, or 0 if it throws.
        /// </summary>
        private int updateConfProcess(int newData, string column)
        {
            try
            {
                string query = "UPDATE configuracion SET " + column + " = " + newData.ToString() + " WHERE id = 1";
                return db.executeNonQuery(query);
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Each setter pairs its argument with one fixed column of the row with id 1. String
        /// arguments go through the quoting overload and int arguments through the numeric one.
        /// </summary>
        public void actualizarPuertoCOM(string puerto)
        {
            try
            {
                updateConfProcess(puerto, "puertoCOM");
            }
            catch{ }
        }

        public void actualizarBaudrate(int baudrate)
        {
            try
            {
                updateConfProcess(baudrate, "baudrate");
            }
            catch { }
        }

        public void actualizarRelevadorUsar(string relevador)
        {
            try
            {
                updateConfProcess(relevador, "relevadorUsar");
            }
            catch { }
        }

        /// <summary>
        /// Written as an int, though ModelConfiguracion exposes validarBoleto as bool; the
        /// conversion back happens inside db.obtDatosConfiguracion.
        /// </summary>
        public void actualizarValidarBoleto(int validarBoleto)
        {
            try
            {
                updateConfProcess(validarBoleto, "validarBoleto");
            }
            catch { }
        }

        public void actualizarTiempoSalida(int tiempoSalida)
        {
            try
            {
                updateConfProcess(tiempoSalida, "tiempoSalida");
            }
            catch { }
        }

        public void actualizarModoPagado(int modoPagado)
        {
            try
            {
                updateConfProcess(modoPagado, "modoPagado");
            }
            catch { }
        }

        public void actualizarInicioAutomatico(int inicioAutomatico)
        {
            try
            {
                updateConfProcess(inicioAutomatico, "inicioAutomatico");
            }
            catch { }
        }

        /// <summary>
        /// The column written is regMovPensiones, with a lowercase r, whatever the parameter's
        /// spelling.
        /// </summary>
        public void actualizarRegMovPensiones(int RegMovPensiones)
        {
            try
            {
                updateConfProcess(RegMovPensiones, "regMovPensiones");
            }
            catch { }
        }
        public void actualizarActivarSonido(int activarSonido)
        {
            try
            {
                updateConfProcess(activarSonido, "activarSonido");
            }
            catch { }
        }

        public void actualizargeneralTipoPension(string generalTipoPension)
        {
            try
            {
                updateConfProcess(generalTipoPension, "generalTipoPension");
            }
            catch { }
        }

        public void actualizarservidorIpServidor(string servidorIpServidor)
        {
            try
            {
                updateConfProcess(servidorIpServidor, "servidorIpServidor");
            }
            catch { }
        }

        public void actualizarservidorPuerto(string servidorPuerto)
        {
            try
            {
                updateConfProcess(servidorPuerto, "servidorPuerto");
            }
            catch { }
        }

        public void actualizarservidorUsuario(string servidorUsuario)
        {
            try
            {
                updateConfProcess(servidorUsuario, "servidorUsuario");
            }
            catch { }
        }

        public void actualizarservidorContrasena(string servidorContrasena)
        {
            try
            {
                updateConfProcess(servidorContrasena, "servidorContrasena");
            }
            catch { }
        }

        public void actualizarvalidarVehiculoAfuera(int validarVehiculoAfuera)
        {
            try
            {
                updateConfProcess(validarVehiculoAfuera, "validarVehiculoAfuera");
            }
            catch { }
        }
        public void actualizarPulsos(int pulsos)
        {
            try
            {
                updateConfProcess(pulsos, "pulsos");
            }
            catch { }
        }
        public void actualizarDigitoVerificador(int digitoVerificador)
        {
            try
            {
                updateConfProcess(digitoVerificador, "digitoVerificador");
            }
            catch { }
        }
        /// <summary>
        /// Writes the singular column cortesia, the same name ModelConfiguracion uses.
        /// </summary>
        public void actualizarCortesias(int cortesia)
        {
            try
            {
                updateConfProcess(cortesia, "cortesia");
            }
            catch { }
        }

        public void actualizarUsarServidorWeb(int usarSw)
        {
            try
            {
                updateConfProcess(usarSw, "usarServidorWeb");
            }
            catch { }
        }

        public void actualizarValidarEspacios(int validarEspacios)
        {
            try
            {
                updateConfProcess(validarEspacios, "validarEspacios");
            }
            catch { }
        }
        public void actualizarIdentificador(string identificador)
        {
            try
            {
                updateConfProcess(identificador, "identificador");
            }
            catch { }
        }
    }
}
