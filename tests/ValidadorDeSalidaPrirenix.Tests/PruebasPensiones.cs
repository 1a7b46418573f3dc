using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValidadorDeSalidaPrirenix.CapaNegocio;
using ValidadorDeSalidaPrirenix.CapaNegocio.TBLicencias;
using ValidadorDeSalidaPrirenix.CapaNegocio.TBPensiones;
using ValidadorDeSalidaPrirenix.MySQLPensiones;
using Xunit;

namespace ValidadorDeSalidaPrirenix.Tests
{
    // Las pruebas de las pensiones empiezan detrás de la licencia: llaman a los controles de la
    // pestaña Pensiones como quedan con una licencia válida. Con MariaDB (scripts/mariadb.sh) en marcha.
    public class PruebasPensiones
    {
        /// <summary>
        /// Shared connection settings; revisarPensionEnElServidor switches validarVehiculoAdentro
        /// on it during the test.
        /// </summary>
        ConfiguracionServidor servidor = new ConfiguracionServidor { ipServidor = "127.0.0.1", portServidor = "3306", username = "root", password = "" };
        MethodPensionesServidor mSer = new MethodPensionesServidor();

        /// <summary>
        /// Runs before every test, since xUnit builds a new instance for each.
        /// </summary>
        public PruebasPensiones()
        {
            Ventana.baseNueva();
        }

        /// <summary>
        /// Writes a temp file in the shape the window loads: archivoJson("1001", "1002") gives
        /// {"pensiones": ["1001", "1002"]}. Values are joined as they are, with no escaping.
        /// </summary>
        static string archivoJson(params string[] pensiones)
        {
            string archivo = Path.GetTempFileName();
            File.WriteAllText(archivo, "{\"pensiones\": [\"" + string.Join("\", \"", pensiones) + "\"]}");
            return archivo;
        }

        // Lee una pensión en la pestaña Código de barras y devuelve lo que recibió el relevador.
        static string leer(Ventana v, string pension)
        {
            // Log position before the reading; with an empty expectation recibido is compared
            // against what was sent after it, or empty when nothing was.
            long antes = Ventana.posicionLog();
            v.enter("txtCodigoBarras", pension);
            return v.recibido(antes, "");
        }

        [Fact]
        public void unaLicenciaEquivocadaNoMuestraLasPensiones()
        {
            using (var v = new Ventana())
            {
                // A well-formed but wrong key is refused, the license stays invalid and the
                // Pensions tabs stay hidden.
                v.enter("txtLicencia", "ABCDE-12345-ABCDE-12345-ABCDE");
                Assert.Equal(new[] { "La licencia NO es válida." }, v.mensajes);
                Assert.False(new MethodLicencias().obtEstadoLicencia());
                Assert.False(v.control<TabControl>("tcPensiones").Visible);
            }
        }

        [Fact]
        public void elOrigenDeLasPensionesSeGuardaYVuelveAlIniciar()
        {
            using (var v = new Ventana())
            {
                // Each source selects its own tab: the web server is tab 2, the database server
                // tab 1.
                v.clic("rbServidorWeb");
                Assert.Equal(2, v.control<TabControl>("tcPensiones").SelectedIndex);
                v.clic("rbServidor");
            }
            using (var v = new Ventana())
            {
                Assert.True(v.control<RadioButton>("rbServidor").Checked);
                Assert.Equal(1, v.control<TabControl>("tcPensiones").SelectedIndex);
            }
        }

        [Fact]
        public void listaLocalCargarExportarYValidar()
        {
            // Seeded so the load below must replace the list, not add to it.
            new MethodPensiones().guardarPensiones(new List<string> { "999" });
            string carpeta = Ventana.carpetaNueva();
            using (var v = new Ventana())
            {
                v.conectarPLC();
                // Loaded by btnCargarLocal, as the stored list then shows.
                v.archivo = archivoJson("1001", "1002");
                Ventana.abiertas.Clear();
                v.clic("btnCargarLocal");
                Assert.Empty(Ventana.abiertas);
                // The open dialog starts on the Desktop.
                Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), v.carpetaInicial);
                Assert.Equal(new[] { "1001", "1002" }, new MethodPensiones().pensiones());
                Assert.Equal("Cantidad de pensiones: 2", v.control<Label>("lblCantidadPensiones").Text);

                // With no folder chosen the first export writes nothing, so there is one CSV and
                // one message in the end.
                v.clic("btnExportarLocal");
                v.carpeta = carpeta;
                v.clic("btnExportarLocal");
                string csv = Directory.GetFiles(carpeta).Single();
                Assert.Equal(new[] { "Archivo CSV creado en: \n" + csv }, v.mensajes);
                // Each pension is wrapped in single quotes and every line ends with a comma.
                Assert.Equal("pensiones,\n'1001',\n'1002',\n", File.ReadAllText(csv));

                Ventana.abiertas.Clear();
                Assert.Equal("1011", leer(v, "1002"));
                // 999 was dropped by the load, so it no longer opens the barrier.
                Assert.Equal("", leer(v, "999"));
                Assert.Empty(Ventana.abiertas);
            }
        }

        [Fact]
        public void servidorConfiguracionConexionSubirExportarYValidar()
        {
            mSer.guardarInfo(new List<string> { "999" }, servidor);
            string carpeta = Ventana.carpetaNueva();
            using (var v = new Ventana())
            {
                v.clic("rbServidor");
                v.salir("txtServidorIp", "127.0.0.1");
                // The database server IP is copied into the web server IP box too.
                Assert.Equal("127.0.0.1", v.control<TextBox>("txtIpServidorWeb").Text);
                v.salir("txtServidorPuerto", "3306");
                v.salir("txtUsuario", "root");
                v.salir("txtContrasena", "");
                // The source type and all four connection fields are saved as they are entered.
                var conf = new Configuracion().traerConfiguracion()[0];
                Assert.Equal(new[] { "servidor", "127.0.0.1", "3306", "root", "" }, new[] { conf.generalTipoPension, conf.servidorIpServidor, conf.servidorPuerto, conf.servidorUsuario, conf.servidorContrasena });

                v.clic("btnConexion");
                v.archivo = archivoJson("1001", "1002", "1003");
                v.clic("btnSubir");
                v.clic("btnExportarServidor");
                v.carpeta = carpeta;
                v.clic("btnExportarServidor");
                string csv = Directory.GetFiles(carpeta).Single();
                // Connecting counts the seeded 999; the upload replaces it with the three from the
                // file, as the CSV shows.
                Assert.Equal(new[] { "Conectado al servidor.\nCantidad de pensiones: 1", "Cantidad subidos: 3", "Archivo CSV creado en: \n" + csv }, v.mensajes);
                // The estado column is empty for freshly uploaded pensions.
                Assert.Equal("pensiones,estado,\n'1001',,\n'1002',,\n'1003',,\n", File.ReadAllText(csv));

                v.conectarPLC();
                Assert.Equal("1011", leer(v, "1002"));
                Assert.Equal("", leer(v, "999"));
                // With this on, a pension read once is marked as out, so 1003 opens the barrier
                // the first time and not the second.
                v.clic("cbValidarPensionAfuera");
                Assert.Equal("1011", leer(v, "1003"));
                Assert.Equal("", leer(v, "1003"));

                // Sin conexión con el servidor, exportar muestra el error y no crea un CSV vacío.
                v.control<TextBox>("txtServidorPuerto").Text = "1";
                // Port 1 can't be reached, so the connector's error is shown and the folder still
                // holds only the first CSV.
                v.clic("btnExportarServidor");
                Assert.Equal("Unable to connect to any of the specified MySQL hosts.", v.mensajes.Last());
                Assert.Single(Directory.GetFiles(carpeta));
            }
        }

        [Fact]
        public void elPuertoDelServidorDebeSerUnNumeroEntre1y65535()
        {
            using (var v = new Ventana())
            {
                // Out of range clears the box and letters give a second message; neither value is
                // saved, so the stored port stays 3306.
                v.salir("txtServidorPuerto", "65536");
                Assert.Equal("", v.control<TextBox>("txtServidorPuerto").Text);
                v.salir("txtServidorPuerto", "33a");
                Assert.Equal(new[] { "El puerto debe estar entre 0 y 65535.", "Ingrese un puerto válido." }, v.mensajes);
                Assert.Equal("3306", new Configuracion().traerConfiguracion()[0].servidorPuerto);
            }
        }

        [Fact]
        public void revisarPensionEnElServidor()
        {
            mSer.guardarInfo(new List<string> { "1001", "1002" }, servidor);
            // Without tracking vehicles inside, the answer is only valida or no valido.
            Assert.Equal("valida", mSer.revisarPension("1001", servidor));
            Assert.Equal("no valido", mSer.revisarPension("1009", servidor));
            // With validarVehiculoAdentro, a valid read marks the pension afuera in the table, so
            // the next read of 1001 answers afuera.
            servidor.validarVehiculoAdentro = true;
            Assert.Equal("valida", mSer.revisarPension("1001", servidor));
            Assert.Equal("afuera", mSer.revisarPension("1001", servidor));
            Assert.Equal("afuera", mSer.obtPensiones(servidor).Single(p => p.pension == "1001").estado);
            // Turned off again, the afuera state is ignored and 1001 is valid.
            servidor.validarVehiculoAdentro = false;
            Assert.Equal("valida", mSer.revisarPension("1001", servidor));

            // Cada consulta devuelve su conexión: más lecturas que conexiones en el pool (100).
            for (int i = 0; i < 101; i++)
            {
                // 101 rounds of two reads are 202 queries, twice the pool size, so one kept
                // connection per query would exhaust it.
                Assert.Equal("valida", mSer.revisarPension("1001", servidor));
                Assert.Equal("no valido", mSer.revisarPension("1009", servidor));
            }
        }

        [Fact]
        public void subirPensionesSinPermisoDeBorrarNoLasDuplica()
        {
            mSer.guardarInfo(new List<string> { "1001" }, servidor);
            var db = new MySQLConPensiones();
            var con = db.connection(servidor.ipServidor, servidor.portServidor, servidor.username, servidor.password);
            // root creates a user that may only select and insert into pensiones, with no delete
            // right.
            Assert.True(db.executeNonQuery(con, "CREATE USER IF NOT EXISTS 'capturista'@'%'"));
            Assert.True(db.executeNonQuery(con, "GRANT SELECT, INSERT ON pensiones.* TO 'capturista'@'%'"));
            var capturista = new ConfiguracionServidor { ipServidor = servidor.ipServidor, portServidor = servidor.portServidor, username = "capturista", password = "" };
            // Without delete rights the upload is expected to fail and leave the table as it was:
            // one pension, not a repeated 1001.
            Assert.False(mSer.guardarInfo(new List<string> { "1001", "1002" }, capturista));
            Assert.Equal("1", mSer.obtCantPensiones(servidor));
        }
    }
}
