/*
 * Two plain result shapes: one carries a status with total and available space counts as ints, and
 * the other pairs a status with a description.
 */
namespace ValidadorDeSalidaPrirenix.DBJson
{
    public class ModelEspacios
    {
        public string status { get; set; }
        public int espacioTotal { get; set; }
        public int espaciosDisponibles { get; set; }
    }
    public class ModelRequestEspacios
    {
        public string status { get; set; }
        public string description { get; set; }
    }
}
