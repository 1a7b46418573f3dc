/*
 * Carries a status with a list of Pension entries, each with an id, name, estado and estadoDonde,
 * plus a separate status-and-description shape.
 */
using System.Collections.Generic;

namespace ValidadorDeSalidaPrirenix.DBJson
{
    public class ModelRequestPension
    {
        public string status { get; set; }
        /// <summary>
        /// The list property shares the name Pension with its element type.
        /// </summary>
        public List<Pension> Pension { get; set; }
    }

    public class Pension
    {
        public int idPension { get; set; }
        public string pension { get; set; }
        public string estado { get; set; }
        public string estadoDonde { get; set; }
    }

    public class ModelStandarRequestPension
    {
        public string status { get; set; }
        public string description { get; set; }
    }
}
