// Sustituto del servidor web del estacionamiento (la api PHP del fabricante, que no se tiene):
// atiende solo lo que el validador llama en /api/boletos.php, /api/pensiones.php y /api/movimientos.php,
// con los mismos modelos de DBJson. Guarda boletos, pensiones, espacios y movimientos en un archivo JSON
// que lee al iniciar y escribe en cada cambio.
// Uso: mono ServidorWeb.exe [ip[:puerto]] [archivo.json]   (por defecto 127.0.0.1, puerto 80, datos.json)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using ValidadorDeSalidaPrirenix.DBJson;

namespace ServidorWeb
{
    public class Movimiento
    {
        public string pension { get; set; }
        public string dateTimeMovimiento { get; set; }
        public string tipo { get; set; }
    }

    public class Datos
    {
        public List<Boleto> boletos { get; set; } = new List<Boleto>();
        public List<Pension> pensiones { get; set; } = new List<Pension>();
        public int espacioTotal { get; set; }
        public int espaciosDisponibles { get; set; }
        public List<Movimiento> movimientos { get; set; } = new List<Movimiento>();
    }

    public class ServidorWeb
    {
        private HttpListener listener = new HttpListener();
        private string archivo;
        public Datos datos = new Datos();

        public ServidorWeb(string direccion, string archivo)
        {
            this.archivo = archivo;
            if (File.Exists(archivo))
            {
                datos = JsonConvert.DeserializeObject<Datos>(File.ReadAllText(archivo));
            }
            listener.Prefixes.Add("http://" + (direccion.Contains(":") ? direccion : direccion + ":80") + "/api/");
        }

        public static void Main(string[] args)
        {
            var servidor = new ServidorWeb(args.Length > 0 ? args[0] : "127.0.0.1", args.Length > 1 ? args[1] : "datos.json");
            servidor.iniciar();
            Console.WriteLine("Servidor web escuchando.");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        public void iniciar()
        {
            listener.Start();
            listener.BeginGetContext(atender, null);
        }

        public void detener()
        {
            listener.Close();
        }

        private void atender(IAsyncResult resultado)
        {
            HttpListenerContext contexto;
            try
            {
                contexto = listener.EndGetContext(resultado);
                listener.BeginGetContext(atender, null);
            }
            catch
            {
                return;
            }
            string cuerpo = new StreamReader(contexto.Request.InputStream).ReadToEnd();
            var campos = cuerpo.Split('&').Where(c => c.Contains("=")).ToDictionary(
                c => WebUtility.UrlDecode(c.Substring(0, c.IndexOf('='))),
                c => WebUtility.UrlDecode(c.Substring(c.IndexOf('=') + 1)));
            object respuesta;
            lock (datos)
            {
                respuesta = responder(contexto.Request.Url.AbsolutePath, campos);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(respuesta));
            contexto.Response.ContentType = "application/json";
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.Close();
        }

        private object responder(string ruta, Dictionary<string, string> campos)
        {
            string metodo = campos.ContainsKey("method") ? campos["method"] : "";
            Boleto boleto = campos.ContainsKey("boleto") ? datos.boletos.FirstOrDefault(b => b.boleto == campos["boleto"]) : null;
            Pension pension = campos.ContainsKey("pension") ? datos.pensiones.FirstOrDefault(p => p.pension == campos["pension"]) : null;

            if (ruta == "/api/boletos.php" && metodo == "obt_boleto")
            {
                if (boleto != null)
                {
                    boleto.minsPago = minutosDesde(boleto.dateTimepago);
                    boleto.tiempoPago = boleto.minsPago + " min.";
                    boleto.minsSalida = minutosDesde(boleto.dateTimeSalida);
                    boleto.tiempoSalida = boleto.minsSalida + " min.";
                }
                return new { status = "ok", boleto = boleto == null ? null : new[] { boleto } };
            }
            if (ruta == "/api/boletos.php" && metodo == "modificar_boleto_afuera" && boleto != null)
            {
                boleto.estado = "afuera";
                boleto.dateTimeSalida = campos["dateTimeSalida"];
                boleto.terminal_salida = campos["terminal"];
                return guardar();
            }
            if (ruta == "/api/pensiones.php" && metodo == "consultar_pension")
            {
                return new { status = "ok", Pension = pension == null ? null : new[] { pension } };
            }
            if (ruta == "/api/pensiones.php" && metodo == "actualizar_pension_donde" && pension != null)
            {
                pension.estadoDonde = campos["estadoDonde"];
                return guardar();
            }
            if (ruta == "/api/movimientos.php" && metodo == "consultar")
            {
                return new { status = "ok", espacioTotal = datos.espacioTotal, espaciosDisponibles = datos.espaciosDisponibles };
            }
            if (ruta == "/api/movimientos.php" && metodo == "sumar")
            {
                datos.espaciosDisponibles = Math.Min(datos.espaciosDisponibles + 1, datos.espacioTotal);
                return guardar();
            }
            if (ruta == "/api/movimientos.php" && metodo == "movimiento")
            {
                datos.movimientos.Add(new Movimiento { pension = campos["pension"], dateTimeMovimiento = campos["dateTimeMovimiento"], tipo = campos["tipo"] });
                return guardar();
            }
            return new { status = "error", description = "Solicitud no válida." };
        }

        private static int minutosDesde(string fecha)
        {
            return string.IsNullOrEmpty(fecha) ? 0 : (int)(DateTime.Now - DateTime.Parse(fecha)).TotalMinutes;
        }

        private object guardar()
        {
            File.WriteAllText(archivo, JsonConvert.SerializeObject(datos, Formatting.Indented));
            return new { status = "ok" };
        }
    }
}
