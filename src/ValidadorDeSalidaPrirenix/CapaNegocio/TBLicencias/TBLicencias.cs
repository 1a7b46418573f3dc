/*
 * Holds one license key and whether it is marked valid.
 */
namespace ValidadorDeSalidaPrirenix.CapaNegocio.TBLicencias
{
    public class TBLicencias
    {

        public string licencia { get; set; }
        public bool esValida { get; set; }
    }
}
