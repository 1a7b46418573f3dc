/*
 * Calls the server's api/boletos.php with form-encoded POSTs. One call fetches a ticket's data by
 * its code. The other reports the ticket as exited, with a time and a terminal, and turns the
 * server's status into a bool.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;

namespace ValidadorDeSalidaPrirenix.DBJson
{
    public class RequestBoletoJson
    {
        /// <summary>
        /// A single static HttpClient is shared by all instances and all calls of this class.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();
        
        public async Task<ModelRequestBoletos> getData(String ip, String boleto)
        {
            var values = new Dictionary<string, string>
            {
                   { "method", "obt_boleto" },
                   { "boleto", boleto }
            };


            var content = new FormUrlEncodedContent(values);

            // The HTTP status is not checked; whatever body comes back is handed to the JSON
            // parser.
            var response = await client.PostAsync("http://"+ip+"/api/boletos.php", content);


            return JsonConvert.DeserializeObject<ModelRequestBoletos>(await response.Content.ReadAsStringAsync());
           
        }

        public async Task<bool> actualizaEstadoPagado(string ip, string boleto, DateTime dateTimeSalida, string terminal)
        {
            // The exit time is sent as yyyy-MM-dd HH:mm:ss on a 24-hour clock.
            var values = new Dictionary<string, string>
            {
                   { "method", "modificar_boleto_afuera" },
                   { "boleto", boleto },
                   { "dateTimeSalida", dateTimeSalida.ToString("yyyy-MM-dd HH:mm:ss") },
                   { "terminal", terminal }
            };


            var content = new FormUrlEncodedContent(values);
            var response = await client.PostAsync("http://" + ip + "/api/boletos.php", content);
            ModelRequestValidarSalida jsonStatus = JsonConvert.DeserializeObject<ModelRequestValidarSalida>(await response.Content.ReadAsStringAsync());
            // Only the exact string ok counts as success; any other status returns false.
            if(jsonStatus.status == "ok")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
