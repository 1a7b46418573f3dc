/*
 * Wraps a single list of pension strings, which stays null until it is assigned.
 */
using System.Collections.Generic;

namespace ValidadorDeSalidaPrirenix.DBJson
{
    public class ModelPensiones
    {
        public List<string> pensiones { get; set; }
    }
}
