/*
 * A test harness that opens Form1 and drives it from the test thread. It sets control text and
 * calls the protected OnClick, OnKeyDown or OnLeave through reflection, pumping messages with
 * Application.DoEvents between steps. A 50 ms timer answers any other open form: it records
 * message box text and replies with respuesta, types archivo into file dialogs, or picks carpeta
 * in folder dialogs. Static members hold the SQLite connections left open and the PLC port and log
 * path from the environment. Before an action, read posicionLog, then pass it to recibido.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValidadorDeSalidaPrirenix.Tests
{
    // Abre Form1 como lo hace Program.Main y contesta los diálogos que la ventana abre:
    // guarda el texto de cada MessageBox y elige la carpeta o el archivo que la prueba indica.
    public class Ventana : IDisposable
    {
        public Form1 form = new Form1();
        public List<string> mensajes = new List<string>();
        /// <summary>
        /// Every message box gets this result, so set it before the action that shows the box.
        /// </summary>
        public DialogResult respuesta = DialogResult.OK;
        public string carpeta;
        public string archivo;
        /// <summary>
        /// Holds the InitialDirectory of the last file dialog that was answered.
        /// </summary>
        public string carpetaInicial;
        /// <summary>
        /// A WinForms timer ticks on the UI thread, and a modal dialog runs its own message loop,
        /// so ticks still reach contestarDialogos while the dialog blocks the test.
        /// </summary>
        private System.Windows.Forms.Timer timerDialogos = new System.Windows.Forms.Timer { Interval = 50 };

        static string puerto = Environment.GetEnvironmentVariable("PLC_PUERTO");
        /// <summary>
        /// These are read once per process. If PLC_LOG is unset, File.Exists(null) is false and
        /// posicionLog returns 0.
        /// </summary>
        static string log = Environment.GetEnvironmentVariable("PLC_LOG");

        // Conexiones a boletosleidos.db que se abrieron y no se han cerrado.
        public static HashSet<object> abiertas = new HashSet<object>();

        static Ventana()
        {
            // Subscribes once to the global Changed event. The sender is the connection, so the
            // set holds every connection that was opened and not yet closed.
            System.Data.SQLite.SQLiteConnection.Changed += (s, e) =>
            {
                if (e.EventType == System.Data.SQLite.SQLiteConnectionEventType.Opened) abiertas.Add(s);
                if (e.EventType == System.Data.SQLite.SQLiteConnectionEventType.Closed) abiertas.Remove(s);
            };
        }

        public static void baseNueva()
        {
            // File.Delete does not throw when the file is absent, so the tables always start from
            // an empty file.
            File.Delete("boletosleidos.db");
            new CapaDatos.DBBoletosLeidos().createTables();
        }

        // Carpeta vacía que la prueba elige en el diálogo de exportar.
        public static string carpetaNueva()
        {
            // The "N" format gives 32 hex digits without dashes, so each call gets a new folder.
            string carpeta = Path.Combine(Path.GetTempPath(), "exportar" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            return carpeta;
        }

        public Ventana()
        {
            // The timer starts before Show, so dialogs that appear while the form loads are also
            // answered.
            timerDialogos.Tick += contestarDialogos;
            timerDialogos.Start();
            form.Show();
            Application.DoEvents();
        }

        public T control<T>(string nombre) where T : Control
        {
            // Searches all descendants and takes the first match. No match throws
            // IndexOutOfRangeException.
            return (T)form.Controls.Find(nombre, true)[0];
        }

        // Conecta con el sustituto de la tarjeta de relevadores (stubs/plc), que debe estar en marcha.
        public void conectarPLC()
        {
            // The port only appears in the list while the stub is running.
            Assert.Contains(puerto, control<ComboBox>("cbPuertoCOM").Items.Cast<string>());
            control<ComboBox>("cbPuertoCOM").Text = puerto;
            clic("btnConectar");
            Assert.Equal("PLC: CONECTADO", control<Label>("lblConectado").Text);
        }

        public static long posicionLog()
        {
            return File.Exists(log) ? new FileInfo(log).Length : 0;
        }

        // Lo que la tarjeta recibió desde la posición dada del log, una vez que llegó lo esperado.
        public string recibido(long desde, string esperado)
        {
            // Waits until the log grew by at least the expected length, for example desde 100 and
            // "ABC" waits for 103 bytes. Then it pauses about 300 ms, so trailing bytes are
            // included.
            esperar(() => posicionLog() - desde >= esperado.Length);
            esperar(() => false, 15);
            return File.ReadAllText(log).Substring((int)desde);
        }

        // Muestra la pestaña del control y lo pulsa como el usuario (una casilla cambia de estado).
        public void clic(string nombre)
        {
            evento(nombre, "OnClick", EventArgs.Empty);
        }

        public void enter(string nombre, string texto)
        {
            control<Control>(nombre).Text = texto;
            evento(nombre, "OnKeyDown", new KeyEventArgs(Keys.Return));
        }

        public void salir(string nombre, string texto)
        {
            control<Control>(nombre).Text = texto;
            evento(nombre, "OnLeave", EventArgs.Empty);
        }

        private void evento(string nombre, string metodo, EventArgs args)
        {
            var c = control<Control>(nombre);
            // Selects every enclosing TabPage from the inside out, so nested tabs end up visible
            // too.
            for (var p = c; p != null; p = p.Parent)
            {
                if (p is TabPage) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
            }
            Application.DoEvents();
            // The lookup matches on the argument type, so KeyEventArgs finds
            // OnKeyDown(KeyEventArgs) and EventArgs finds OnClick or OnLeave.
            typeof(Control).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(c, new object[] { args });
            Application.DoEvents();
        }

        /// <summary>
        /// This does not assert. It returns the final check, and with an always-false condition it
        /// is a fixed delay of intentos × 20 ms.
        /// </summary>
        public bool esperar(Func<bool> condicion, int intentos = 250)
        {
            for (int i = 0; i < intentos && !condicion(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condicion();
        }

        private void contestarDialogos(object sender, EventArgs e)
        {
            foreach (Form dialogo in Application.OpenForms)
            {
                // Handles only the first form other than Form1 on each tick. The return below ends
                // the tick even when that form matches neither field.
                if (dialogo == form) continue;
                var texto = dialogo.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                var dueno = dialogo.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                if (texto != null)
                {
                    mensajes.Add((string)texto.GetValue(dialogo));
                    // Setting DialogResult on a modal form closes it.
                    dialogo.DialogResult = respuesta;
                }
                else if (dueno != null)
                {
                    var comun = dueno.GetValue(dialogo);
                    if (comun is FileDialog)
                    {
                        // Escribe el nombre del archivo y pulsa Abrir.
                        carpetaInicial = ((FileDialog)comun).InitialDirectory;
                        ((Control)campo(comun, "fileNameComboBox")).Text = archivo;
                        ((Button)campo(comun, "openSaveButton")).PerformClick();
                    }
                    else
                    {
                        // Sin carpeta, pulsa Cancelar.
                        ((FolderBrowserDialog)comun).SelectedPath = carpeta;
                        dialogo.DialogResult = carpeta == null ? DialogResult.Cancel : DialogResult.OK;
                    }
                }
                return;
            }
        }

        private static object campo(object dialogo, string nombre)
        {
            // The field is looked up on FileDialog itself, so it works for any dialog instance
            // derived from it.
            return typeof(FileDialog).GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo);
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            timerDialogos.Dispose();
            // Pumps the pending close and dispose messages before the next test builds a new
            // window.
            Application.DoEvents();
        }
    }
}
