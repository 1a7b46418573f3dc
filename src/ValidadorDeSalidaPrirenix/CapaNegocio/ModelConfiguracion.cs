/*
 * Carries the configuracion row that db.obtDatosConfiguracion fills for
 * Configuracion.traerConfiguracion. It holds serial port and baud rate, relay, exit time, pension
 * and server settings, the pulse count and an identifier. It also holds a set of switches kept as
 * bool, which Configuracion's setters write as ints.
 */
namespace ValidadorDeSalidaPrirenix.CapaNegocio
{
    public class ModelConfiguracion
    {
        public int id { get; set; }
        public string puertoCOM { get; set; }
        public int baudrate { get; set; }
        public string relevadorUsar { get; set; }
        public bool validarBoleto { get; set; }
        public int tiempoSalida { get; set; }
        public bool modoPagado { get; set; }
        public bool inicioAutomatico { get; set; }
        public bool activarSonido { get; set; }
        public string generalTipoPension { get; set; }
        public string servidorIpServidor { get; set; }
        public string servidorPuerto { get; set; }
        public string servidorUsuario { get; set; }
        public string servidorContrasena { get; set; }
        public bool validarVehiculoAfuera { get; set; }
        public int pulsos { get; set; }
        public bool digitoVerificador { get; set; }
        public bool cortesia { get; set; }
        public bool usarServidorWeb { get; set; }
        public bool regMovPensiones { get; set; }
        public bool validarEspacios { get; set; }
        public string identificador { get; set; }
    }
}
