/*
 * Pairs a status string with a list of Boleto entries, each holding terminal names, folio, estado,
 * and entry, payment and exit details.
 */
using System.Collections.Generic;

namespace ValidadorDeSalidaPrirenix.DBJson
{
    public class ModelRequestBoletos
    {
        public string status { get; set; }
        public List<Boleto> boleto { get; set; }
    }

    public class Boleto
    {
        public string boleto { get; set; }
        public string terminal_entrada { get; set; }
        public string terminal_salida { get; set; }
        public string terminal_pago { get; set; }
        public string folio { get; set; }
        public string estado { get; set; }
        /// <summary>
        /// Entry, payment and exit times are kept as strings rather than DateTime, so any parsing
        /// is left to whoever reads them.
        /// </summary>
        public string dateTimeEntrada { get; set; }
        public string dateTimepago { get; set; }
        public string dateTimeSalida { get; set; }
        /// <summary>
        /// Payment and exit each have a text time and a separate int minute count, and this class
        /// does not keep the two consistent.
        /// </summary>
        public string tiempoPago { get; set; }
        public int minsPago { get; set; }
        public string tiempoSalida { get; set; }
        public int minsSalida { get; set; }
    }
}
