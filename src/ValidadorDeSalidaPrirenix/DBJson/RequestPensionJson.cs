/*
 * Talks to the server's pensiones.php and movimientos.php with form-encoded POSTs. It can look up
 * a pension, set where a pension is, or record an exit movement for one. The two update calls
 * parse the JSON reply and return true only when status is ok, while the lookup returns the parsed
 * reply unchecked.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;

using Newtonsoft.Json;

namespace ValidadorDeSalidaPrirenix.DBJson
{
    public class RequestPensionJson
    {
        /// <summary>
        /// Static, so all instances share one HttpClient.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();
        
        public async Task<ModelRequestPension> getData(String ip, String pension)
        {
            var values = new Dictionary<string, string>
            {
                   { "method", "consultar_pension" },
                   { "pension", pension }
            };


            var content = new FormUrlEncodedContent(values);

            var response = await client.PostAsync("http://"+ip+"/api/pensiones.php", content);


            return JsonConvert.DeserializeObject<ModelRequestPension>(await response.Content.ReadAsStringAsync());
           
        }

        public async Task<bool> actualizaEstadoDonde(String ip, String pension, String estadoDonde)
        {
            var values = new Dictionary<string, string>
            {
                   { "method", "actualizar_pension_donde" },
                   { "pension", pension },
                   { "estadoDonde", estadoDonde }
            };

            var content = new FormUrlEncodedContent(values);
            var response = await client.PostAsync("http://" + ip + "/api/pensiones.php", content);
            // The reply is parsed into the same model as the lookup, and only its status is
            // checked.
            ModelRequestPension jsonStatus =  JsonConvert.DeserializeObject<ModelRequestPension>(await response.Content.ReadAsStringAsync());
            if(jsonStatus.status == "ok")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public async Task<bool> regMovPensiones(string ip, string pension)
        {
            // The movement is stamped with the local clock at call time, formatted yyyy-MM-dd
            // HH:mm:ss, and is always sent with tipo salida.
            var values = new Dictionary<string, string>
            {
                   { "method", "movimiento" },
                   { "pension", pension },
                   { "dateTimeMovimiento", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                   { "tipo", "salida" }
            };

            var content = new FormUrlEncodedContent(values);
            var response = await client.PostAsync("http://" + ip + "/api/movimientos.php", content);
            // Any status other than exactly ok, including a change of letter case, returns false.
            ModelStandarRequestPension jsonStatus = JsonConvert.DeserializeObject<ModelStandarRequestPension>(await response.Content.ReadAsStringAsync());
            if (jsonStatus.status == "ok")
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
