/*
 * With the database file deleted, opening the window must create the default configuration (COM1,
 * 15 minutes, identifier A), show the exit time and raise no message.
 */
using System.IO;
using System.Windows.Forms;
using ValidadorDeSalidaPrirenix.CapaNegocio;
using Xunit;

namespace ValidadorDeSalidaPrirenix.Tests
{
    public class PruebasInicio
    {
        [Fact]
        public void alIniciarCreaLaConfiguracionPorDefectoYLaMuestra()
        {
            File.Delete("boletosleidos.db");
            using (var v = new Ventana())
            {
                var conf = new Configuracion().traerConfiguracion()[0];
                Assert.Equal("COM1", conf.puertoCOM);
                Assert.Equal(15, conf.tiempoSalida);
                Assert.Equal("A", conf.identificador);
                Assert.Equal("15", v.control<TextBox>("txtTiempoSalida").Text);
                Assert.Empty(v.mensajes);
            }
        }
    }
}
