/*
 * Drives the main window through the Ventana helper to check ticket reading, the validation
 * options, saved settings, search, the date report, CSV export and the pulse reset against the
 * local boletosleidos.db. The tests read back what the window stored through BoletosLeidos and
 * Configuracion, not only what the screen shows. Ticket codes come from boleto, a time plus a
 * check digit, so the same helper gives valid codes and, by changing the last digit, invalid ones.
 * Persistence is proven by disposing one Ventana and opening another.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValidadorDeSalidaPrirenix.CapaNegocio;
using Xunit;

namespace ValidadorDeSalidaPrirenix.Tests
{
    public class PruebasBoletos
    {
        /// <summary>
        /// Reads the rows the window writes, so assertions can check the database as well as the
        /// labels.
        /// </summary>
        BoletosLeidos bol = new BoletosLeidos();

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one and no test
        /// sees records or settings written by another.
        /// </summary>
        public PruebasBoletos()
        {
            Ventana.baseNueva();
        }

        // Código de boleto: la hora del boleto (yyyyMMddHHmm) y su dígito verificador.
        static string boleto(DateTime hora)
        {
            // Weights alternate 1 and 3 from the first digit. For 2026-01-01 10:00 the code
            // 202601011000 sums to 2+2+18+3+3+1 = 29, so the digit is (10 - 9) % 10 = 1, giving
            // 2026010110001, the code other tests save by hand.
            string codigo = hora.ToString("yyyyMMddHHmm");
            int suma = 0;
            for (int i = 0; i < codigo.Length; i++)
            {
                suma += (codigo[i] - '0') * (i % 2 == 0 ? 1 : 3);
            }
            // The outer % 10 turns a sum ending in 0 into digit 0 instead of 10, so the code stays
            // 13 characters.
            return codigo + (10 - suma % 10) % 10;
        }

        string leer(Ventana v, string codigo)
        {
            // Clearing the label first means an empty result is "no message for this reading", not
            // text left from the one before.
            v.control<Label>("lblCodigoValido").Text = "";
            v.enter("txtCodigoBarras", codigo);
            return v.control<Label>("lblCodigoValido").Text;
        }

        [Fact]
        public void unBoletoEnTiempoAbreLaBarreraYQuedaRegistrado()
        {
            // Built from the current minute, so it is inside the default exit time and opens the
            // barrier.
            string codigo = boleto(DateTime.Now);
            using (var v = new Ventana())
            {
                v.conectarPLC();
                // Log position before the reading, passed to recibido so only later relay output
                // is compared.
                long antes = Ventana.posicionLog();
                // Cleared here so the Assert.Empty further down covers only what these readings
                // leave.
                Ventana.abiertas.Clear();
                Assert.Equal("", leer(v, codigo));
                Assert.Equal("1011", v.recibido(antes, "1011"));
                // The same code is read a second time through the button; Single shows it keeps
                // one row, and vecesPasadas 2 shows both passes counted.
                v.control<TextBox>("txtCodigoBarras").Text = codigo;
                v.clic("btnValidarCodigo");
                var registro = bol.buscarBoleto(codigo).Single();
                Assert.Empty(Ventana.abiertas);
                Assert.Equal(2, registro.vecesPasadas);
                Assert.Equal(0, registro.tiempoExcedido);
                Assert.Equal("A", registro.identificador);
                // Two barrier openings, one from Enter and one from the button, give two pulses.
                Assert.Equal(2, new Configuracion().getPulsos());
                // A code never saved in this fresh database updates nothing, so the call is
                // expected to return 0.
                Assert.Equal(0, bol.actualizarVecesPasadas("2026010110001"));

                // El mensaje se muestra y timerLimpiador lo oculta 3.5 s después, sin detener la ventana mientras tanto.
                var mensaje = v.control<Label>("lblCodigoValido");
                // Records each change of Visible so the test can prove the label was shown once
                // and hidden once, with nothing in between.
                var visible = new System.Collections.Generic.List<bool>();
                mensaje.VisibleChanged += (s, e) => visible.Add(mensaje.Visible);
                var reloj = System.Diagnostics.Stopwatch.StartNew();
                Assert.Equal("CÓDIGO NO VÁLIDO", leer(v, "ABC"));
                Assert.False(v.esperar(() => !mensaje.Visible, 50));
                // Under 3 s has passed by now, so the hide checked next comes later from the timer
                // and the window kept answering meanwhile.
                Assert.InRange(reloj.ElapsedMilliseconds, 0, 3000);
                Assert.True(v.esperar(() => !mensaje.Visible));
                Assert.Equal(new[] { true, false }, visible);
                // The invalid code is reported only on the label; no message was raised.
                Assert.Empty(v.mensajes);
            }
        }

        [Fact]
        public void reglasDeValidacionDelBoleto()
        {
            using (var v = new Ventana())
            {
                // Pasado el tiempo de salida: se registra con los minutos excedidos.
                string tarde = boleto(DateTime.Now.AddMinutes(-20));
                Assert.Equal("SE HA PASADO DEL TIEMPO,\nPASAR A CAJA NUEVAMENTE", leer(v, tarde));
                Assert.InRange(bol.buscarBoleto(tarde).Single().tiempoExcedido, 20, 21);
                // Otro día: se rechaza sin registrarse.
                string ayer = boleto(DateTime.Now.AddDays(-1));
                Assert.Equal("SE HA PASADO DEL TIEMPO,\nPASAR A CAJA NUEVAMENTE", leer(v, ayer));
                // buscarBoleto gives null, not an empty sequence, when the code has no row.
                Assert.Null(bol.buscarBoleto(ayer));
                // Un código de un dígito no es boleto: se limpia sin error.
                Assert.Equal("", leer(v, "5"));

                // Validar boleto: la segunda lectura se rechaza.
                v.clic("chbValidarBoleto");
                // A fresh code: with the option on, the first reading passes and the second of the
                // same code is refused.
                string codigo = boleto(DateTime.Now);
                Assert.Equal("", leer(v, codigo));
                Assert.Equal("BOLETO YA LEÍDO", leer(v, codigo));

                // Dígito verificador.
                v.clic("chbDigitoVerificador");
                // Five minutes old, still in time, so only the check digit decides.
                string otro = boleto(DateTime.Now.AddMinutes(-5));
                // Raises the check digit by one and wraps 9 to 0, so the result always differs
                // from the right digit; a code ending in 4 becomes one ending in 5.
                string malo = otro.Substring(0, 12) + (otro[12] == '9' ? '0' : (char)(otro[12] + 1));
                Assert.Equal("DIGITO NO VÁLIDO", leer(v, malo));
                Assert.Equal("", leer(v, otro));
                // Only the accepted reading counted as a pass.
                Assert.Equal(1, bol.buscarBoleto(otro).Single().vecesPasadas);
                // Turned off again so the paid-mode codes below are not checked for a digit.
                v.clic("chbDigitoVerificador");

                // Modo pagado: solo pasa el boleto marcado con 0 tras la hora; la cortesía con Cortesías.
                v.clic("chbActivarModoPagado");
                // The current minute as yyyyMMddHHmm; the accepted suffixes end in 0 and the
                // refused ones in 1, both with two and with nine extra characters.
                string hora = DateTime.Now.ToString("yyyyMMddHHmm");
                Assert.Equal("", leer(v, hora + "10"));
                // Accepted paid-mode codes are registered like ordinary tickets.
                Assert.NotNull(bol.buscarBoleto(hora + "10"));
                Assert.Equal("CÓDIGO NO VÁLIDO", leer(v, hora + "11"));
                Assert.Equal("", leer(v, hora + "123456780"));
                Assert.Equal("CÓDIGO NO VÁLIDO", leer(v, hora + "123456781"));
                // With Cortesías off the courtesy code passes with no message; after the click it
                // shows CORTESÍA.
                Assert.Equal("", leer(v, hora + "CORTESIA"));
                v.clic("chbCortesias");
                Assert.Equal("CORTESÍA", leer(v, hora + "CORTESIA"));
                Assert.Empty(v.mensajes);
            }
        }

        [Fact]
        public void laConfiguracionDelValidadorSeGuardaYVuelveAlIniciar()
        {
            // Each option is clicked once from a fresh base, so all five end checked and must read
            // back checked in the second window.
            string[] casillas = { "chbValidarBoleto", "chbActivarModoPagado", "chbSonido", "chbDigitoVerificador", "chbCortesias" };
            using (var v = new Ventana())
            {
                foreach (string casilla in casillas)
                {
                    v.clic(casilla);
                }
                // Values entered with salir are expected to be stored, as the second window reads
                // them back.
                v.salir("txtTiempoSalida", "30");
                v.salir("cbIdentificador", "B");
            }
            using (var v = new Ventana())
            {
                foreach (string casilla in casillas)
                {
                    Assert.True(v.control<CheckBox>(casilla).Checked, casilla);
                }
                Assert.Equal("30", v.control<TextBox>("txtTiempoSalida").Text);
                Assert.Equal("B", v.control<ComboBox>("cbIdentificador").Text);

                // Each rejected value puts the box back to 15, not to the saved 30, and raises its
                // own message.
                v.salir("txtTiempoSalida", "61");
                Assert.Equal("15", v.control<TextBox>("txtTiempoSalida").Text);
                v.salir("txtTiempoSalida", "1a");
                Assert.Equal("15", v.control<TextBox>("txtTiempoSalida").Text);
                // Eleven digits don't fit in an int; the range message is expected here, not the
                // "only numbers" one.
                v.salir("txtTiempoSalida", "99999999999");
                Assert.Equal("15", v.control<TextBox>("txtTiempoSalida").Text);
                Assert.Equal(new[] { "Los minutos debe de estar entre 1 y 60 minutos.", "Solo debe de ingresar numeros", "Los minutos debe de estar entre 1 y 60 minutos." }, v.mensajes);
                // None of the rejected entries was saved: the stored exit time is still 30.
                Assert.Equal(30, new Configuracion().traerConfiguracion()[0].tiempoSalida);
            }
        }

        [Fact]
        public void buscarMuestraCuandoSeLeyoElBoleto()
        {
            // guardarBoleto takes code, date, passes, exceeded minutes and identifier as strings;
            // the search message shows the date as dd/MM/yyyy.
            bol.guardarBoleto("2026010110001", "2026-01-01 10:05:00", "3", "7", "A");
            using (var v = new Ventana())
            {
                // Enter and the button both search; the second code has no row, so it gives the
                // not-found message.
                v.enter("txtValidarBoleto", "2026010110001");
                v.control<TextBox>("txtValidarBoleto").Text = "2026010110002";
                v.clic("btnBuscarBoleto");
                // A code with a letter is refused as not valid rather than searched.
                v.enter("txtValidarBoleto", "20260101X");
                Assert.Equal(new[] {
                    "BOLETO LEÍDO EL DÍA 01/01/2026 A LAS 10:05:00\nCANTIDAD DE VECES PASADAS: 3\nTIEMPO EXCEDIDO: 7 MINUTOS",
                    "BOLETO NO ENCONTRADO",
                    "BOLETO NO VÁLIDO" }, v.mensajes);
            }
        }

        [Fact]
        public void elReporteCuentaLosBoletosEntreLasFechas()
        {
            // Three tickets around midnight of 2 January: the one at 23:30 on the 2nd belongs to
            // that day and the one at 00:10 on the 3rd does not, so the single-day report counts
            // 1.
            bol.guardarBoleto("2026010110001", "2026-01-01 10:00:00", "1", "0", "A");
            bol.guardarBoleto("2026010223301", "2026-01-02 23:30:00", "1", "0", "A");
            bol.guardarBoleto("2026010300101", "2026-01-03 00:10:00", "1", "0", "A");
            using (var v = new Ventana())
            {
                var desde = v.control<DateTimePicker>("dtpDesde");
                var hasta = v.control<DateTimePicker>("dtpHasta");
                desde.Value = hasta.Value = new DateTime(2026, 1, 2);
                Ventana.abiertas.Clear();
                v.clic("btnVerReporte");
                // Showing a report adds nothing to abiertas.
                Assert.Empty(Ventana.abiertas);
                desde.Value = new DateTime(2026, 1, 1);
                v.clic("btnVerReporte");
                // Desde is now after hasta and the count is still 2, so a reversed range is not
                // reported as zero.
                desde.Value = new DateTime(2026, 1, 3);
                v.clic("btnVerReporte");
                Assert.Equal(3, v.mensajes.Count);
                Assert.Equal("CANTIDAD DE BOLETOS LEÍDOS DESDE 02/01/2026 HASTA 02/01/2026: 1", v.mensajes[0]);
                Assert.EndsWith(": 2", v.mensajes[1]);
                Assert.EndsWith(": 2", v.mensajes[2]);

                // Sin acceso a boletosleidos.db se muestra el error de SQLite al abrirla.
                File.Delete("boletosleidos.db");
                // A folder with the database's name makes SQLite fail to open it; finally removes
                // the folder so later tests can create the file again.
                Directory.CreateDirectory("boletosleidos.db");
                try
                {
                    v.clic("btnVerReporte");
                }
                finally
                {
                    Directory.Delete("boletosleidos.db");
                }
                // The fourth message is SQLite's own error text, shown unchanged.
                Assert.Equal("unable to open database file", v.mensajes[3]);
            }
        }

        [Fact]
        public void exportarMueveElCsvALaCarpetaElegida()
        {
            bol.guardarBoleto("2026010110001", "2026-01-01 10:00:00", "2", "0", "A");
            // An empty folder, so the one file found in it afterwards is the exported CSV.
            string carpeta = Ventana.carpetaNueva();
            using (var v = new Ventana())
            {
                v.control<DateTimePicker>("dtpDesde").Value = v.control<DateTimePicker>("dtpHasta").Value = new DateTime(2026, 1, 1);
                // Cancelar no deja el CSV en la carpeta de trabajo ni avisa.
                v.clic("btnExportar");
                Assert.Empty(Directory.GetFiles(".", "boletosleidos_*.csv"));
                Assert.Empty(v.mensajes);
                // Setting carpeta makes the second export land in this folder, as the single file
                // there shows.
                v.carpeta = carpeta;
                Ventana.abiertas.Clear();
                v.clic("btnExportar");
                Assert.Empty(Ventana.abiertas);
                string csv = Directory.GetFiles(carpeta).Single();
                Assert.Equal(new[] { "Archivo CSV creado en: \n" + csv }, v.mensajes);
                // The header and every row end with a comma, and the date is written as dd/MM/yyyy
                // HH:mm:ss.
                Assert.Equal("id,boleto,fechaHora,vecesPasadas,tiempoExcedido,\n1,2026010110001,01/01/2026 10:00:00,2,0,\n", File.ReadAllText(csv));
            }
        }

        [Fact]
        public void losPulsosSeMuestranYSeReinician()
        {
            // Stored directly so the label must show the saved count when the window opens.
            new Configuracion().actualizarPulsos(7);
            using (var v = new Ventana())
            {
                // Answering No keeps the count at 7; answering Yes sets both the label and the
                // stored value to 0.
                v.respuesta = DialogResult.No;
                v.clic("btnReiniciar");
                Assert.Equal("Pulsos: 7", v.control<Label>("lblPulsos").Text);
                Assert.Equal(7, new Configuracion().getPulsos());
                v.respuesta = DialogResult.Yes;
                v.clic("btnReiniciar");
                Assert.Equal("Pulsos: 0", v.control<Label>("lblPulsos").Text);
                Assert.Equal(0, new Configuracion().getPulsos());
            }
        }
    }
}
