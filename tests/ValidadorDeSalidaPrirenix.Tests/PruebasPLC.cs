/*
 * Exercises the PLC controls of the window: testing a relay, sending raw commands, connecting and
 * disconnecting, connecting at start, and the warnings when no connection is open. Tests that need
 * the board call conectarPLC, note the log position, act, then expect recibido to return what was
 * sent after that point. Saved choices such as the relay and automatic start are checked by
 * opening a second window.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace ValidadorDeSalidaPrirenix.Tests
{
    // Con el sustituto de la tarjeta de relevadores (stubs/plc) en marcha.
    public class PruebasPLC
    {
        /// <summary>
        /// xUnit makes one instance per test, so each test starts from the state baseNueva
        /// prepares.
        /// </summary>
        public PruebasPLC()
        {
            Ventana.baseNueva();
        }

        [Fact]
        public void probarEnviaElComandoDelRelevadorElegido()
        {
            using (var v = new Ventana())
            {
                v.conectarPLC();
                Assert.True(v.control<Button>("btnProbar").Enabled);
                long antes = Ventana.posicionLog();
                v.clic("btnProbar");
                // Relay 1 is sent as 1011; after choosing relay 2 the command is 1012.
                Assert.Equal("1011", v.recibido(antes, "1011"));

                v.clic("rbRelevador2");
                antes = Ventana.posicionLog();
                v.clic("btnProbar");
                Assert.Equal("1012", v.recibido(antes, "1012"));
                // Clicking Conectar while connected disconnects.
                v.clic("btnConectar");
                Assert.Equal("PLC: DESCONECTADO", v.control<Label>("lblConectado").Text);
            }
            using (var v = new Ventana())
            {
                // The relay choice survives closing the window.
                Assert.True(v.control<RadioButton>("rbRelevador2").Checked);
                Assert.Empty(v.mensajes);
            }
        }

        [Fact]
        public void enviarMuestraLaRespuesta()
        {
            using (var v = new Ventana())
            {
                v.conectarPLC();
                long antes = Ventana.posicionLog();
                v.enter("txtComando", "ABC");
                // Enter on txtComando sends it and the response box shows ABC.
                Assert.Equal("ABC", v.control<TextBox>("txtRespuesta").Text);
                Assert.Equal("ABC", v.recibido(antes, "ABC"));
                v.control<TextBox>("txtComando").Text = "D";
                v.clic("btnEnviar");
                // Responses are appended, so the second command adds D after ABC until Limpiar
                // empties the box.
                Assert.Equal("ABCD", v.control<TextBox>("txtRespuesta").Text);
                v.clic("btnLimpiar");
                Assert.Equal("", v.control<TextBox>("txtRespuesta").Text);
            }
        }

        [Fact]
        public void conInicioAutomaticoSeConectaAlIniciar()
        {
            using (var v = new Ventana())
            {
                v.conectarPLC();
                // Turned on while connected; the next window must connect and send without
                // conectarPLC.
                v.clic("chbInicioAutomatico");
            }
            using (var v = new Ventana())
            {
                Assert.Equal("PLC: CONECTADO", v.control<Label>("lblConectado").Text);
                long antes = Ventana.posicionLog();
                v.clic("btnProbar");
                Assert.Equal("1011", v.recibido(antes, "1011"));
            }
        }

        [Fact]
        public void sinConexionProbarYEnviarAvisan()
        {
            using (var v = new Ventana())
            {
                // btnProbar is disabled without a connection, yet both handlers are expected to
                // warn when invoked, so they check the connection themselves.
                Assert.False(v.control<Button>("btnProbar").Enabled);
                v.clic("btnProbar");
                v.clic("btnEnviar");
                Assert.Equal(new[] { "No se ha abierto la conexion al PLC.", "No se ha abierto la conexion al PLC." }, v.mensajes);
            }
        }
    }
}
