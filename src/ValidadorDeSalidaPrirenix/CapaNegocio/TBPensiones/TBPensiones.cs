/*
 * Pension record with a private identifier and name, both stored as strings.
 */
namespace ValidadorDeSalidaPrirenix.CapaNegocio.TBPensiones
{
    public class TBPensiones
    {

        private string idPension { get; set; }
        private string nombrePension { get; set; }
    }
}
