/*
 * Holds one row of idPension, pension and estado, which can be built empty or with all three
 * values set at once.
 */
namespace ValidadorDeSalidaPrirenix.MySQLPensiones {
    public class TBPensionesServidor {
        public int idPension { get; set; }
        public string pension { get; set; }
        public string estado { get; set; }

        /// <summary>
        /// Declaring the three-argument constructor removes the implicit parameterless one, so this
        /// restores it.
        /// </summary>
        public TBPensionesServidor() { }
        public TBPensionesServidor(int idPension, string pension, string estado) {
            this.idPension = idPension;
            this.pension = pension;
            this.estado = estado;
        }
    }
}
