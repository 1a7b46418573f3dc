using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValidadorDeSalidaPrirenix.CapaNegocio;
using ValidadorDeSalidaPrirenix.DBJson;
using Xunit;

namespace ValidadorDeSalidaPrirenix.Tests
{
    // Con el sustituto del servidor web (stubs/web) en este proceso y el de la tarjeta en marcha.
    public class PruebasServidorWeb : IDisposable
    {
        const string direccion = "127.0.0.1:18080";
        /// <summary>
        /// GetTempFileName creates an empty file, but the added .json gives a path that doesn't
        /// exist yet, so the server starts with no saved data.
        /// </summary>
        ServidorWeb.ServidorWeb servidor = new ServidorWeb.ServidorWeb(direccion, Path.GetTempFileName() + ".json");
        BoletosLeidos bol = new BoletosLeidos();

        public PruebasServidorWeb()
        {
            Ventana.baseNueva();
            servidor.datos.espacioTotal = 10;
            servidor.datos.espaciosDisponibles = 3;
            servidor.datos.pensiones.Add(new Pension { pension = "5001", estado = "Activo", estadoDonde = "adentro" });
            servidor.datos.pensiones.Add(new Pension { pension = "5002", estado = "Suspendido", estadoDonde = "adentro" });
            servidor.iniciar();
        }

        public void Dispose()
        {
            // Closing the listener frees port 18080 for the next test's server.
            servidor.detener();
        }

        // Un boleto en el servidor; los minutos son hace cuánto entró, pagó o salió.
        string boleto(string estado, int entrada, int? pago = null, int? salida = null)
        {
            // Codes count up from 2000000000000 by list size, so the n-th ticket added is
            // boletos[n] in the server's list.
            string codigo = (2000000000000 + servidor.datos.boletos.Count).ToString();
            // Minutes ago in yyyy-MM-dd HH:mm:ss, which the server parses for its minute counts;
            // null leaves the time unset.
            Func<int?, string> hace = m => m == null ? null : DateTime.Now.AddMinutes(-m.Value).ToString("yyyy-MM-dd HH:mm:ss");
            servidor.datos.boletos.Add(new Boleto { boleto = codigo, estado = estado, dateTimeEntrada = hace(entrada), dateTimepago = hace(pago), dateTimeSalida = hace(salida) });
            return codigo;
        }

        Ventana abrir()
        {
            // The window validates through the web server at this address, with the PLC connected.
            var v = new Ventana();
            v.clic("rbServidorWeb");
            v.clic("chbUsarServidorWeb");
            v.salir("txtIpServidorWeb", direccion);
            v.conectarPLC();
            return v;
        }

        // Lee el código; devuelve el mensaje y, tras él, lo que recibió el relevador.
        string leer(Ventana v, string codigo)
        {
            var mensaje = v.control<Label>("lblCodigoValido");
            mensaje.Text = "";
            long antes = Ventana.posicionLog();
            v.enter("txtCodigoBarras", codigo);
            // Waits briefly for the label to fill before reading it.
            v.esperar(() => mensaje.Text != "", 50);
            return mensaje.Text + v.recibido(antes, "");
        }

        [Fact]
        public void boletoPorElServidorWeb()
        {
            // Paid 5 minutes ago; entered 5 minutes ago and unpaid; paid and gone out 1 minute
            // ago.
            string pagado = boleto("pagado", 60, 5), adentro = boleto("adentro", 5), afuera = boleto("afuera", 60, 30, 1);
            using (var v = abrir())
            {
                v.clic("chbValidarEspacios");
                v.clic("chbActivarModoPagado");
                // The paid ticket opens the barrier, is marked afuera on the server with terminal
                // A, is recorded locally once and frees a space: 3 becomes 4.
                Assert.Equal("GRACIAS POR SU VISITA!\n1011", leer(v, pagado));
                var enServidor = servidor.datos.boletos[0];
                Assert.Equal(new[] { "afuera", "A" }, new[] { enServidor.estado, enServidor.terminal_salida });
                Assert.Equal(1, bol.buscarBoleto(pagado).Single().vecesPasadas);
                Assert.Equal(4, servidor.datos.espaciosDisponibles);
                // In paid mode an unpaid ticket is refused.
                Assert.Equal("BOLETO NO PAGADO", leer(v, adentro));

                v.clic("chbActivarModoPagado");
                v.clic("chbValidarBoleto");
                // With paid mode off and ticket validation on, a ticket already out is refused.
                Assert.Equal("EL BOLETO YA SALIO", leer(v, afuera));
                Assert.Empty(v.mensajes);
            }
        }

        [Fact]
        public void reglasDeValidarPago()
        {
            // Without paid mode the time runs from payment if there is one, else from entry: 20
            // minutes since paying or 30 since entering exceed the 15, while 5 since entering
            // doesn't.
            string pagadoTarde = boleto("pagado", 60, 20), adentro = boleto("adentro", 5), adentroTarde = boleto("adentro", 30);
            string recienSalido = boleto("afuera", 60, salida: 1), salido = boleto("afuera", 60, 30, 5), pagadoAyer = boleto("pagado", 1500, 1440);
            using (var v = abrir())
            {
                Assert.Equal("SE HA PASADO DEL TIEMPO DE SALIDA,\nPASAR A CAJA NUEVAMENTE", leer(v, pagadoTarde));
                Assert.InRange(bol.buscarBoleto(pagadoTarde).Single().tiempoExcedido, 20, 21);
                Assert.Equal("GRACIAS POR SU VISITA!\n1011", leer(v, adentro));
                Assert.Equal("afuera", servidor.datos.boletos[1].estado);
                Assert.Matches("^SE HA PASADO DEL TIEMPO DE SALIDA,\nPASAR A CAJA NUEVAMENTE\nTIEMPO: 3[01] mins.$", leer(v, adentroTarde));
                // A ticket out 1 minute ago still passes and the label shows its state and the
                // minutes since it left; one out 5 minutes ago is refused.
                Assert.Equal("GRACIAS POR SU VISITA!\n1011", leer(v, recienSalido));
                Assert.Equal("ESTADO: afuera\nAFUERA HACE: 1 min.", v.control<Label>("lblCodigoDeBarrasPagado").Text);
                Assert.Equal("BOLETO AFUERA!\n", leer(v, salido));
                Assert.Equal("SE HA PASADO DEL TIEMPO DE SALIDA,\nPASAR A CAJA NUEVAMENTE", leer(v, pagadoAyer));
                Assert.Empty(v.mensajes);

                // Sin respuesta del servidor web se avisa y la barrera no se abre.
                v.salir("txtIpServidorWeb", "127.0.0.1:18081");
                // No server answers on 18081, so the reading gives no label text, no relay command
                // and a single warning.
                Assert.Equal("", leer(v, adentro));
                Assert.Single(v.mensajes);
            }
        }

        [Fact]
        public void pensionPorElServidorWeb()
        {
            using (var v = abrir())
            {
                // Turning on the web-server option also turns on cbValidarPensionAfuera.
                v.clic("chbServidorWeb");
                Assert.True(v.control<CheckBox>("cbValidarPensionAfuera").Checked);
                v.clic("chbRegMovPensiones");
                // An active pension inside opens the barrier, is marked afuera and logs one salida
                // movement; read again it is refused, and the suspended 5002 is refused as well.
                Assert.Equal("1011", leer(v, "5001"));
                Assert.Equal("afuera", servidor.datos.pensiones[0].estadoDonde);
                Assert.Equal("5001 salida", servidor.datos.movimientos.Select(m => m.pension + " " + m.tipo).Single());
                Assert.Equal("", leer(v, "5001"));
                Assert.Equal("", leer(v, "5002"));
            }
            using (var v = new Ventana())
            {
                // The movement-log option survives closing the window.
                Assert.True(v.control<CheckBox>("chbRegMovPensiones").Checked);
            }
        }

        [Fact]
        public void espaciosTotalYDisponibles()
        {
            using (var v = abrir())
            {
                v.clic("chbValidarEspacios");
                // Waits for the total to arrive; the free count must be shown by then.
                v.esperar(() => v.control<Label>("lblEspacioTotal").Text == "Total: 10");
                Assert.Equal("Disponible: 3", v.control<Label>("lblEspacioDisponible").Text);
            }
            using (var v = new Ventana())
            {
                Assert.True(v.control<Label>("lblDisponiblesPrincipal").Visible);
                // Changing the server data directly must reach the main label, which the window
                // refreshes without any click.
                servidor.datos.espaciosDisponibles = 7;
                Assert.True(v.esperar(() => v.control<Label>("lblDisponiblesPrincipal").Text == "Disponibles: 7"));
            }
        }

        [Fact]
        public void conexionEIpDelServidorWeb()
        {
            using (var v = new Ventana())
            {
                // The web server IP is stored in the same field as the database server IP, so both
                // boxes show it.
                v.salir("txtIpServidorWeb", "127.0.0.1");
                Assert.Equal("127.0.0.1", v.control<TextBox>("txtServidorIp").Text);
                Assert.Equal("127.0.0.1", new Configuracion().traerConfiguracion()[0].servidorIpServidor);
                v.clic("btnConexionWeb");
                Assert.Equal(new[] { "Conectado al servidor." }, v.mensajes);
            }
        }
    }
}
