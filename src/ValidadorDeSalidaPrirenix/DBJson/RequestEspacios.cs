/*
 * Posts form-encoded requests to the server's api/movimientos.php, either to read the space data
 * or to add one space, and parses each JSON reply.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;

namespace ValidadorDeSalidaPrirenix.DBJson
{
    public class RequestEspacios
    {
        /// <summary>
        /// Static, so one HttpClient serves every instance and call.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();
        
        public async Task<ModelEspacios> consultarEspacios(String ip)
        {
            var values = new Dictionary<string, string>
            {
                   { "method", "consultar" },
            };


            var content = new FormUrlEncodedContent(values);

            var response = await client.PostAsync("http://"+ip+"/api/movimientos.php", content);


            ModelEspacios arrData =  JsonConvert.DeserializeObject<ModelEspacios>(await response.Content.ReadAsStringAsync());
            // A reply whose status is not exactly ok yields null, so callers cannot tell a refused
            // request from missing data.
            if(arrData.status == "ok")
            {
                return arrData;
            }
            else
            {
                return null;
            }
        }

        public async Task<ModelRequestEspacios> sumarEspacio(String ip)
        {
            var values = new Dictionary<string, string>
            {
                   { "method", "sumar" },
            };


            var content = new FormUrlEncodedContent(values);

            var response = await client.PostAsync("http://" + ip + "/api/movimientos.php", content);


            // Unlike consultarEspacios, this returns the parsed reply without checking its status.
            return JsonConvert.DeserializeObject<ModelRequestEspacios>(await response.Content.ReadAsStringAsync());
        }
        
    }
}
