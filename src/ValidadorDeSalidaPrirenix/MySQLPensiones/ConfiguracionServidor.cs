/*
 * Groups server IP, port kept as a string, username and password, along with the
 * validarVehiculoAdentro flag.
 */
namespace ValidadorDeSalidaPrirenix.MySQLPensiones {
    public class ConfiguracionServidor {
        public string ipServidor { get; set; }
        public string portServidor { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public bool validarVehiculoAdentro { get; set; }
    }
}
