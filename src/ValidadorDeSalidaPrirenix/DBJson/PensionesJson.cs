/*
 * Reads a whole JSON file and deserializes it into ModelPensiones, returning null when the path
 * does not exist. Read or parse errors reach the caller.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace ValidadorDeSalidaPrirenix.DBJson
{
    public class PensionesJson
    {
        public ModelPensiones getData(String path)
        {
            if (System.IO.File.Exists(path))
            {
                StreamReader reader = new StreamReader(path);
                string data = reader.ReadToEnd();
                reader.Close();
                return JsonConvert.DeserializeObject<ModelPensiones>(data);
            }
            else
            {
                return null;
            }
        }
    }
}
