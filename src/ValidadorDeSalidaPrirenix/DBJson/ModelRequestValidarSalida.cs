/*
 * Carries only a status string and a description string, both null until they are set.
 */
namespace ValidadorDeSalidaPrirenix.DBJson
{
    public class ModelRequestValidarSalida
    {
        public string status { get; set; }
        public string description { get; set; }
    }
}
