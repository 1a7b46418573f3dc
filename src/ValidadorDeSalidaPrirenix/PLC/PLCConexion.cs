/*
 * Talks to a board over a serial port: lists port names, opens a port at a given baud rate, writes
 * a command and collects the reply, and closes the port.
 */
using System;

using System.IO.Ports;

namespace ValidadorDeSalidaPrirenix.PLC
{
    public class PLCConexion
    {
        
            
        //METODO PARA TRAER PUERTOS COM
        public String[] puertosCom()
        {
            return SerialPort.GetPortNames();
        }


        //CONECTAR TARJETA
        public SerialPort conectarPuerto(String puerto, int baudrate)
        {
            // The caller owns the opened port and must release it with cerrarPuerto. An exception
            // from Open reaches the caller.
            SerialPort sp = new SerialPort(puerto, baudrate);
            if (!sp.IsOpen)
            {
                sp.Open();
            }
            return sp;
        }

        //CERRAR PUERTO
        public void cerrarPuerto(SerialPort puerto)
        {
            puerto.Close();
            puerto.Dispose();
        }

        //ENVIAR COMANDOS A TARJETA
        public string enviarComando(SerialPort puerto, string mensaje)
        {
            // Returns an empty string for a null or closed port, the same result as when no reply
            // arrives.
            if (puerto != null)
            {
                if (puerto.IsOpen)
                {
                    string retorno = "";
                    puerto.Write(mensaje);
                    // Reply bytes are collected only if they arrive during this 100 ms wait or
                    // while earlier ones are being read. Anything later stays buffered and shows
                    // up in the next call's reply.
                    System.Threading.Thread.Sleep(100);
                    while (puerto.BytesToRead > 0)
                    {
                        retorno += Convert.ToChar(puerto.ReadChar()).ToString();
                    }
                    return retorno;
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }
    }
}
