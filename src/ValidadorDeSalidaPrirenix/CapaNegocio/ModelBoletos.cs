/*
 * Holds one boleto record as plain settable properties: an int id, the boleto string, its
 * DateTime, two int counters, and an identifier string.
 */
using System;

namespace ValidadorDeSalidaPrirenix.CapaNegocio
{
    public class ModelBoletos
    {
        public int id { get; set; }
        public string boleto { get; set; }
        public DateTime dateTimeBoleto { get; set;}
        public int vecesPasadas { get; set; }
        public int tiempoExcedido { get; set; }
        public string identificador { get; set; }
    }
}
