/*
 * Runs a parking exit validator window. Codes typed or scanned into txtCodigoBarras are sorted
 * into dated tickets or pension numbers, then checked against local records, a database server
 * (through mSer) or a web server; on success a relay is fired on the PLC over a serial port. Each
 * setting edited in the tabs is written back through config as soon as it is clicked or loses
 * focus, and Form1_Load reads those settings back into the controls at start. Results appear in
 * lblCodigoValido and lblCodigoDeBarrasPagado, which timerLimpiador hides again a few seconds
 * later. Several checks run as async void methods, so their server calls can finish after the
 * handler that started them has returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.IO;
using System.Linq;
using System.Media;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValidadorDeSalidaPrirenix.CapaNegocio;
using ValidadorDeSalidaPrirenix.MySQLPensiones;
using ValidadorDeSalidaPrirenix.PLC;
using ValidadorDeSalidaPrirenix.DBJson;

namespace ValidadorDeSalidaPrirenix
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Serial connection to the PLC, shared by the connect, test, command and relay paths. It
        /// stays null until conectarDesconectarPLC first connects, which is why the test and
        /// command handlers check for null before IsOpen.
        /// </summary>
        SerialPort puerto;

        public Form1()
        {
            InitializeComponent();



        }
        /// <summary>
        /// Restores the saved settings into the controls, then prepares the PLC tab, the pension
        /// module and the timers, in that order.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // Each configuration row overwrites the same controls, so if traerConfiguracion
                // yields several rows the last one wins. If it yields none, the designer defaults
                // stay.
                foreach (ModelConfiguracion model in config.traerConfiguracion())
                {
                    cbPuertoCOM.Text = model.puertoCOM;
                    cbBaudrate.Text = model.baudrate.ToString();
                    // The stored text is compared with the radio captions that rbRelevador1_Click
                    // and rbRelevador2_Click save, so changing a caption breaks this match. Any
                    // other value leaves the designer default, Relevador 1.
                    if (model.relevadorUsar == "Relevador 1")
                    {
                        rbRelevador1.Checked = true;
                    }
                    else if (model.relevadorUsar == "Relevador 2")
                    {
                        rbRelevador2.Checked = true;
                    }

                    // Each check box maps to one stored flag, which its own Click handler below
                    // writes back.
                    chbValidarBoleto.Checked = model.validarBoleto;
                    txtTiempoSalida.Text = model.tiempoSalida.ToString();
                    chbActivarModoPagado.Checked = model.modoPagado;
                    chbInicioAutomatico.Checked = model.inicioAutomatico;
                    chbSonido.Checked = model.activarSonido;
                    chbDigitoVerificador.Checked = model.digitoVerificador;
                    chbCortesias.Checked = model.cortesia;
                    // These three strings must match the ones written by rbLocal_Click,
                    // rbServidor_Click and rbServidorWeb_Click. The tab index follows the order of
                    // tpLocal, tpServidor and tpServidorWeb inside tcPensiones.
                    if (model.generalTipoPension == "local")
                    {
                        rbLocal.Checked = true;
                        tcPensiones.SelectedIndex = 0;
                    }
                    else if (model.generalTipoPension == "servidor")
                    {
                        rbServidor.Checked = true;
                        tcPensiones.SelectedIndex = 1;
                    }
                    else if (model.generalTipoPension == "servidorweb")
                    {
                        rbServidorWeb.Checked = true;
                        tcPensiones.SelectedIndex = 2;
                    }
                    // Both boxes mirror the single stored flag validarVehiculoAfuera, and their
                    // click handlers keep them equal afterwards.
                    cbValidarPensionAfuera.Checked = model.validarVehiculoAfuera;
                    chbServidorWeb.Checked = model.validarVehiculoAfuera;
                    // Both IP boxes load servidorIpServidor, one value shared by the database
                    // server path and the web server path.
                    txtServidorIp.Text = model.servidorIpServidor;
                    txtServidorPuerto.Text = model.servidorPuerto;
                    txtUsuario.Text = model.servidorUsuario;
                    txtContrasena.Text = model.servidorContrasena;
                    txtIpServidorWeb.Text = model.servidorIpServidor;
                    chbUsarServidorWeb.Checked = model.usarServidorWeb;
                    chbRegMovPensiones.Checked = model.regMovPensiones;
                    chbValidarEspacios.Checked = model.validarEspacios;
                    cbIdentificador.Text = model.identificador;


                }
                // The form starts with the PLC test controls disabled and the port selectors
                // enabled. conectarDesconectarPLC flips them once the port opens.
                deshabilitarControles();
                llenarCBPuertosCOM();

                // Any exception from here on jumps to the catch below, for example a non-numeric
                // baud rate or a missing image file. The remaining load steps, including the
                // licence check and the timers, are then skipped.
                if (chbInicioAutomatico.Checked)
                {
                    conectarDesconectarPLC();
                }
                estadoModuloPension();
                // The local database image is chosen by whether any pensions are stored. The image
                // paths are relative to the working directory, and Image.FromFile throws if a file
                // is missing.
                int contPensiones = mPen.contPensiones();
                if (contPensiones > 0)
                {
                    pbBDLocal.Image = Image.FromFile(Path.Combine("images", "database.png"));
                    lblCantidadPensiones.Text = "Cantidad de pensiones: "+contPensiones;
                }
                else
                {
                    pbBDLocal.Image = Image.FromFile(Path.Combine("images", "update.png"));
                }

                // Applies the same visibility rule as chbUsarServidorWeb_Click_1, once, for the
                // stored setting.
                if (chbUsarServidorWeb.Checked)
                {
                    chbValidarEspacios.Visible = true;
                    gbValidarEspacios.Visible = true;
                    lblDisponiblesPrincipal.Visible = true;
                }
                else
                {
                    chbValidarEspacios.Visible = false;
                    gbValidarEspacios.Visible = false;
                    lblDisponiblesPrincipal.Visible = false;
                }

                // Starts the timer that hides the result labels some seconds after each
                // validation.
                timerLimpiador.Start();
                // Periodic polling of free spaces starts only here. Turning chbValidarEspacios on
                // later fetches the counts once but starts no timer until the next start of the
                // program.
                if (chbValidarEspacios.Checked)
                {
                    iniciarTimerEspacios();
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The designer sets no Interval, so this timer ticks at the Windows Forms default of 100
        /// ms. When a result is visible, the handler stops the timer, waits 3.5 s, hides both
        /// result labels and restarts it. Stopping first keeps further ticks during the wait from
        /// starting more overlapping delays. A new result shown during the wait is hidden when that
        /// same wait ends.
        /// </summary>
        private async void timerLimpiador_Tick(object sender, EventArgs e)
        {
            try
            {
                if (lblCodigoValido.Visible)
                {
                    timerLimpiador.Stop();
                    await Task.Delay(3500);
                    lblCodigoValido.Visible = false;
                    lblCodigoDeBarrasPagado.Visible = false;
                    timerLimpiador.Start();
                }
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // Puts the cursor in the scan box as soon as the window appears, so the first scan
            // lands there.
            txtCodigoBarras.Focus();
        }

        /// <summary>
        /// Returns keyboard focus to the scan box whenever its tab is selected again.
        /// </summary>
        private void tbPrincipal_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage.Name == "tpCodigoBarras")
            {
                txtCodigoBarras.Select();
            }
        }


        /// <summary>
        /// Closes the serial port only when one was created and is still open, then releases the
        /// label-clearing timer.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            if (puerto != null)
            {
                if (puerto.IsOpen)
                {
                    plc.cerrarPuerto(puerto);
                }
            }

            timerLimpiador.Dispose();
        }

        /// <summary>
        /// Enter submits the code, and other keys pass through untouched. Exceptions from the
        /// validation chain are reported here, for example a ticket code too short for the check
        /// digit.
        /// </summary>
        private void txtCodigoBarras_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    validarCodigoSalida(txtCodigoBarras.Text);
                    return;
                }
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }

        /// <summary>
        /// The button runs the same validation as pressing Enter in the scan box.
        /// </summary>
        private void btnValidarCodigo_Click(object sender, EventArgs e)
        {
            try
            {
                validarCodigoSalida(txtCodigoBarras.Text);
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }

        /// <summary>
        /// Used by both the designer timer and the 3-second timer created in iniciarTimerEspacios.
        /// Any failure, including an unreachable server, is swallowed so that a polling tick never
        /// opens a dialog; the labels simply keep their last values.
        /// </summary>
        private async void timerEspacios_Tick(object sender, EventArgs e)
        {
            try
            {
                ModelEspacios model = await rEspacios.consultarEspacios(txtIpServidorWeb.Text);
                lblEspacioDisponible.Text = "Disponibles: " + model.espaciosDisponibles;
                lblDisponiblesPrincipal.Text = "Disponibles: " + model.espaciosDisponibles;
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the port list on each click, so ports plugged in after start appear.
        /// </summary>
        private void cbPuertoCOM_Click(object sender, EventArgs e)
        {
            llenarCBPuertosCOM();
        }

        /// <summary>
        /// Click fires after the radio becomes checked, so the stored value is the caption of the
        /// radio now selected. Form1_Load compares against these same captions.
        /// </summary>
        private void rbRelevador1_Click(object sender, EventArgs e)
        {
            if (rbRelevador1.Checked)
            {
                config.actualizarRelevadorUsar(rbRelevador1.Text);
            }
        }

        private void rbRelevador2_Click(object sender, EventArgs e)
        {
            if (rbRelevador2.Checked)
            {
                config.actualizarRelevadorUsar(rbRelevador2.Text);
            }
        }

        /// <summary>
        /// Toggles the connection. Failures such as a non-numeric baud rate are shown as errors.
        /// </summary>
        private void btnConectar_Click(object sender, EventArgs e)
        {
            try
            {
                conectarDesconectarPLC();
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }

        /// <summary>
        /// Fires the selected relay as a test. A port that was never opened and a port that is
        /// closed get separate messages.
        /// </summary>
        private void btnProbar_Click(object sender, EventArgs e)
        {
            try
            {
                if (puerto != null)
                {
                    if (puerto.IsOpen)
                    {
                        lanzarRelevador();
                    }
                    else
                    {
                        mostrarError("PLC no conectado.");
                    }
                }
                else
                {
                    mostrarError("No se ha abierto la conexion al PLC.");
                }
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }

        /// <summary>
        /// Only the null case is checked here, and leerPuerto itself reports a closed port.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            try
            {
                if (puerto != null)
                {
                    leerPuerto(txtComando.Text);
                }
                else
                {
                    mostrarError("No se ha abierto la conexion al PLC.");
                }
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }

        /// <summary>
        /// Enter sends the typed command, as btnEnviar_Click does.
        /// </summary>
        private void txtComando_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (puerto != null)
                {
                    leerPuerto(txtComando.Text);
                }
                else
                {
                    mostrarError("No se ha abierto la conexion al PLC.");
                }
            }
        }

        /// <summary>
        /// Clears both the command line and the accumulated response log.
        /// </summary>
        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            txtComando.Text = "";
            txtRespuesta.Text = "";
        }

        /// <summary>
        /// For check boxes, Click runs after Checked has toggled, so the value written is the new
        /// state as 1 or 0. The other setting boxes below follow the same pattern.
        /// </summary>
        private void chbValidarBoleto_Click(object sender, EventArgs e)
        {
            if (chbValidarBoleto.Checked)
            {
                config.actualizarValidarBoleto(1);
            }
            else
            {
                config.actualizarValidarBoleto(0);
            }
        }

        /// <summary>
        /// Accepts 1 to 60 minutes and saves the value. Anything else shows an error and puts "15"
        /// back in the box without saving it. For example, "90" fails the range check, an empty box
        /// fails validarNumeros, and "99999999999" passes the digit test but overflows TryParse to
        /// 0 and then fails the range check.
        /// </summary>
        private void txtTiempoSalida_Leave(object sender, EventArgs e)
        {
            if (validarNumeros(txtTiempoSalida.Text))
            {
                if (txtTiempoSalida.Text.Length > 0)
                {
                    // TryParse leaves minutos at 0 on failure, and the range check then rejects
                    // it. This also covers text containing "cortesia", which validarNumeros lets
                    // through.
                    int.TryParse(txtTiempoSalida.Text, out int minutos);
                    if (minutos > 0 && minutos <= 60)
                    {
                        config.actualizarTiempoSalida(minutos);
                    }
                    else
                    {
                        mostrarError("Los minutos debe de estar entre 1 y 60 minutos.");
                        txtTiempoSalida.Text = "15";
                    }
                }
            }
            else
            {
                mostrarError("Solo debe de ingresar numeros");
                txtTiempoSalida.Text = "15";
            }
        }

        private void chbActivarModoPagado_Click(object sender, EventArgs e)
        {
            if (chbActivarModoPagado.Checked)
            {
                config.actualizarModoPagado(1);
            }
            else
            {
                config.actualizarModoPagado(0);
            }
        }

        private void chbInicioAutomatico_Click(object sender, EventArgs e)
        {
            if (chbInicioAutomatico.Checked)
            {
                config.actualizarInicioAutomatico(1);
            }
            else
            {
                config.actualizarInicioAutomatico(0);
            }
        }

        private void chbSonido_Click(object sender, EventArgs e)
        {
            if (chbSonido.Checked)
            {
                config.actualizarActivarSonido(1);
            }
            else
            {
                config.actualizarActivarSonido(0);
            }
        }


        /// <summary>
        /// Saves the flag that validarServidorWeb reads to decide whether to log pension movements
        /// on the web server.
        /// </summary>
        private void chbRegMovPensiones_Click(object sender, EventArgs e)
        {
            if (chbRegMovPensiones.Checked)
            {
                config.actualizarRegMovPensiones(1);
            }
            else
            {
                config.actualizarRegMovPensiones(0);
            }

        }

        /// <summary>
        /// The designer wires these _1 handlers, and each one forwards to the handler of the same
        /// name without the suffix.
        /// </summary>
        private void btnVerReporte_Click_1(object sender, EventArgs e)
        {
            btnVerReporte_Click(sender, e);
        }

        private void btnExportar_Click_1(object sender, EventArgs e)
        {
            btnExportar_Click(sender, e);
        }

        private void btnBuscarBoleto_Click_1(object sender, EventArgs e)
        {
            btnBuscarBoleto_Click(sender, e);
        }

        private void txtValidarBoleto_KeyDown_1(object sender, KeyEventArgs e)
        {
            txtValidarBoleto_KeyDown(sender, e);
        }

        private void btnReiniciar_Click_1(object sender, EventArgs e)
        {
            btnReiniciar_Click(sender, e);
        }

        private void txtValidarBoleto_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    buscarBoleto(txtValidarBoleto.Text);
                }
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }

        private void btnBuscarBoleto_Click(object sender, EventArgs e)
        {
            try
            {
                buscarBoleto(txtValidarBoleto.Text);
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }

        /// <summary>
        /// Puts the earlier picker date first, so the range passed to obtNumBoletosLeidos is
        /// ascending. The message still shows the pickers' own dd/MM/yyyy text.
        /// </summary>
        private void btnVerReporte_Click(object sender, EventArgs e)
        {
            try
            {
                string desde = "";
                string hasta = "";
                if (dtpDesde.Value > dtpHasta.Value)
                {
                    hasta = dtpDesde.Value.ToString("yyyy-MM-dd");
                    desde = dtpHasta.Value.ToString("yyyy-MM-dd");
                }
                else
                {
                    desde = dtpDesde.Value.ToString("yyyy-MM-dd");
                    hasta = dtpHasta.Value.ToString("yyyy-MM-dd");
                }
                // Both dates are sent as yyyy-MM-dd strings with no time part.
                int numBoletosLeidos = bol.obtNumBoletosLeidos(desde, hasta);
                MessageBox.Show("CANTIDAD DE BOLETOS LEÍDOS DESDE " + dtpDesde.Text + " HASTA " + dtpHasta.Text + ": " + numBoletosLeidos, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            try
            {
                string desde = "";
                string hasta = "";
                if (dtpDesde.Value > dtpHasta.Value)
                {
                    desde = dtpDesde.Value.ToString("yyyy-MM-dd");
                    hasta = dtpHasta.Value.ToString("yyyy-MM-dd");
                }
                else
                {
                    hasta = dtpDesde.Value.ToString("yyyy-MM-dd");
                    desde = dtpHasta.Value.ToString("yyyy-MM-dd");
                }
                // exportCSV writes the file in the working directory and returns its name and full
                // path, or returns null when obtBoletos gives null.
                Dictionary<string, string> dic = exportCSV(hasta, desde);
                if (dic != null)
                {
                    FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
                    folderBrowser.Description = "Exportar archivo CSV a:";
                    string contentFile = "";
                    // The file is moved rather than copied, so no copy stays behind, and if the
                    // dialog is cancelled the temporary CSV is deleted. File.Move throws if a file
                    // of that name already exists in the chosen folder, and the catch reports it.
                    if (folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        contentFile = Path.Combine(folderBrowser.SelectedPath, dic["nombre"]);
                        File.Move(dic["ruta"], contentFile);
                        MessageBox.Show("Archivo CSV creado en: \n" + contentFile, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        File.Delete(dic["ruta"]);
                    }
                }
                else
                {
                    mostrarError("Base de datos no encontrada.");
                }
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }

        /// <summary>
        /// Asks for confirmation first, because resetting the stored pulse counter to 0 cannot be
        /// undone from the form.
        /// </summary>
        private void btnReiniciar_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Este opcion reiniciará los pulsos, ¿Desea continuar?", "Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    config.actualizarPulsos(0);
                    lblPulsos.Text = "Pulsos: 0";
                }
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the pulse count each time the tab is entered, because validations increment it
        /// while other tabs are showing.
        /// </summary>
        private void tpConfigurarValidador_Enter(object sender, EventArgs e)
        {
            try
            {
                int pulso = config.getPulsos();
                lblPulsos.Text = "Pulsos: " + pulso;
            }
            catch (Exception ex)
            {
                mostrarError("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Saves the flag that validarBoleto reads to decide whether the 13th character must match
        /// checkDigit.
        /// </summary>
        private void chbDigitoVerificador_Click(object sender, EventArgs e)
        {
            if (chbDigitoVerificador.Checked)
            {
                config.actualizarDigitoVerificador(1);
            }
            else
            {
                config.actualizarDigitoVerificador(0);
            }
        }

        /// <summary>
        /// Saves the flag that validarBoletoPt2 reads before letting a courtesy code through.
        /// </summary>
        private void chbCortesias_Click(object sender, EventArgs e)
        {
            if (chbCortesias.Checked)
            {
                config.actualizarCortesias(1);
            }
            else
            {
                config.actualizarCortesias(0);
            }
        }

        private void chbUsarServidorWeb_Click(object sender, EventArgs e)
        {
            
        }

        private void chbValidarEspacios_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Saves the flag, then shows or hides the space controls and the main-tab counter to
        /// match. This is the same rule Form1_Load applies at start.
        /// </summary>
        private void chbUsarServidorWeb_Click_1(object sender, EventArgs e)
        {
            if (chbUsarServidorWeb.Checked)
            {
                config.actualizarUsarServidorWeb(1);
            }
            else
            {
                config.actualizarUsarServidorWeb(0);
            }

            if (chbUsarServidorWeb.Checked)
            {
                chbValidarEspacios.Visible = true;
                gbValidarEspacios.Visible = true;
                lblDisponiblesPrincipal.Visible = true;
            }
            else
            {
                chbValidarEspacios.Visible = false;
                gbValidarEspacios.Visible = false;
                lblDisponiblesPrincipal.Visible = false;
            }
        }

        /// <summary>
        /// Saves the flag and, when it is checked, fetches total and free spaces once from the web
        /// server. When it is unchecked, the three labels go back to 0. No polling timer is started
        /// here.
        /// </summary>
        private async void chbValidarEspacios_Click(object sender, EventArgs e)
        {
            try
            {
                if (chbValidarEspacios.Checked)
                {
                    config.actualizarValidarEspacios(1);
                }
                else
                {
                    config.actualizarValidarEspacios(0);
                }

                if (chbValidarEspacios.Checked)
                {
                    ModelEspacios model = await rEspacios.consultarEspacios(txtIpServidorWeb.Text);
                    lblEspacioTotal.Text = "Total: " + model.espacioTotal;
                    lblEspacioDisponible.Text = "Disponible: " + model.espaciosDisponibles;
                    lblDisponiblesPrincipal.Text = "Disponible: " + model.espaciosDisponibles;
                }
                else
                {
                    lblEspacioTotal.Text = "Total: 0";
                    lblEspacioDisponible.Text = "Disponible: 0";
                    lblDisponiblesPrincipal.Text = "Disponible: 0";
                }
            }
            catch (Exception ex)
            {
                mostrarError("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Saves whatever text the box holds when it loses focus, so a value typed outside the A to
        /// Z list is kept as typed. The value is stored with every ticket record.
        /// </summary>
        private void cbIdentificador_Leave(object sender, EventArgs e)
        {
            try
            {
                config.actualizarIdentificador(cbIdentificador.Text);
            }
            catch (Exception ex)
            {
                mostrarError("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// The button and Enter in the licence box run the same validation.
        /// </summary>
        private void btnValidarLicencia_Click(object sender, EventArgs e)
        {
            validarLicencia(txtLicencia.Text);
        }

        private void txtLicencia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                validarLicencia(txtLicencia.Text);
            }
        }

        /// <summary>
        /// Stores the pension source as "local" and shows its tab. validarCodigoSalida reads which
        /// radio is checked to route pension codes.
        /// </summary>
        private void rbLocal_Click(object sender, EventArgs e)
        {
            config.actualizargeneralTipoPension("local");
            tcPensiones.SelectedIndex = 0;
        }

        private void rbServidor_Click(object sender, EventArgs e)
        {
            config.actualizargeneralTipoPension("servidor");
            tcPensiones.SelectedIndex = 1;
        }
        private void rbServidorWeb_Click(object sender, EventArgs e)
        {
            config.actualizargeneralTipoPension("servidorweb");
            tcPensiones.SelectedIndex = 2;
        }


        /// <summary>
        /// Builds a one-column CSV with a header line and each pension wrapped in single quotes.
        /// The file is written to the working directory only after a folder is chosen and is then
        /// moved there, so cancelling leaves nothing on disk.
        /// </summary>
        private void btnExportarLocal_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> cPen = mPen.pensiones();
                string nom = DateTime.Now.ToString("yyyyMMddhhmmss");
                string contentFileName = "export" + nom + "_pensiones.csv";
                string contentFile = "pensiones,\n";
                foreach (var pen in cPen)
                {
                    // For example, pensions "123" and "456" give the lines pensiones, then '123',
                    // then '456', each ending with a comma.
                    contentFile += "\'" + pen + "\'" + ",\n";
                }
                if (cPen != null)
                {
                    FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
                    folderBrowser.Description = "Exportar archivo CSV a:";
                    string contentFilePath = "";
                    if (folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        contentFilePath = Path.Combine(folderBrowser.SelectedPath, contentFileName);
                        using (FileStream fsAppend = File.Create(contentFileName))
                        {
                            byte[] data = new UTF8Encoding(true).GetBytes(contentFile);
                            fsAppend.Write(data, 0, data.Length);
                        }
                        File.Move(Path.GetFullPath(contentFileName), contentFilePath);
                        showInformationMessage("Archivo CSV creado en: \n" + contentFilePath);
                    }
                }
                else
                {
                    mostrarError("No se encontraron pensiones.");
                }
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }



        private void btnCargarLocal_Click(object sender, EventArgs e)
        {
            guardarPensiones("local");
        }

        /// <summary>
        /// Saves the server IP and copies it into the web server box. txtIpServidorWeb_Leave does
        /// the reverse, so both tabs edit one stored value.
        /// </summary>
        private void txtServidorIp_Leave(object sender, EventArgs e)
        {
            try
            {
                config.actualizarservidorIpServidor(txtServidorIp.Text);
                txtIpServidorWeb.Text = txtServidorIp.Text;
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }

        private void txtIpServidorWeb_Leave(object sender, EventArgs e)
        {
            try
            {
                config.actualizarservidorIpServidor(txtIpServidorWeb.Text);
                txtServidorIp.Text = txtIpServidorWeb.Text;
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }


        /// <summary>
        /// Accepts digits only, in the range 1 to 65535, and saves the text; otherwise the box is
        /// cleared. A digit string too large for int makes int.Parse throw, and the catch reports
        /// it while leaving the text in place.
        /// </summary>
        private void txtServidorPuerto_Leave(object sender, EventArgs e)
        {
            try
            {
                if (validarNumeros(txtServidorPuerto.Text))
                {
                    int puerto = int.Parse(txtServidorPuerto.Text);
                    if (puerto > 0 && puerto <= 65535)
                    {
                        config.actualizarservidorPuerto(txtServidorPuerto.Text);
                    }
                    else
                    {
                        mostrarError("El puerto debe estar entre 0 y 65535.");
                        txtServidorPuerto.Text = "";
                    }
                }
                else
                {
                    mostrarError("Ingrese un puerto válido.");
                    txtServidorPuerto.Text = "";
                }
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }

        /// <summary>
        /// Saved when the box loses focus. The database server calls build their connection from
        /// the boxes themselves.
        /// </summary>
        private void txtUsuario_Leave(object sender, EventArgs e)
        {
            config.actualizarservidorUsuario(txtUsuario.Text);
        }

        private void txtContrasena_Leave(object sender, EventArgs e)
        {
            config.actualizarservidorContrasena(txtContrasena.Text);
        }

        /// <summary>
        /// Builds the connection from the current box values, fetches every pension with its state,
        /// and writes a two-column CSV the same way btnExportarLocal_Click does.
        /// </summary>
        private void btnExportarServidor_Click(object sender, EventArgs e)
        {
            try
            {
                ConfiguracionServidor cServidor = new ConfiguracionServidor();
                cServidor.ipServidor = txtServidorIp.Text;
                cServidor.portServidor = txtServidorPuerto.Text;
                cServidor.username = txtUsuario.Text;
                cServidor.password = txtContrasena.Text;

                List<TBPensionesServidor> cPen = mSer.obtPensiones(cServidor);
                string nom = DateTime.Now.ToString("yyyyMMddhhmmss");
                string contentFileName = "export" + nom + "_pensiones.csv";
                string contentFile = "pensiones,estado,\n";
                foreach (var pen in cPen)
                {
                    contentFile += "\'" + pen.pension + "\'" + "," + pen.estado + ",\n";
                }
                if (cPen != null)
                {
                    FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
                    folderBrowser.Description = "Exportar archivo CSV a:";
                    string contentFilePath = "";
                    if (folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        contentFilePath = Path.Combine(folderBrowser.SelectedPath, contentFileName);
                        using (FileStream fsAppend = File.Create(contentFileName))
                        {
                            byte[] data = new UTF8Encoding(true).GetBytes(contentFile);
                            fsAppend.Write(data, 0, data.Length);
                        }
                        File.Move(Path.GetFullPath(contentFileName), contentFilePath);
                        showInformationMessage("Archivo CSV creado en: \n" + contentFilePath);
                    }
                }
                else
                {
                    mostrarError("No se encontraron pensiones.");
                }
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }

        private void btnSubir_Click(object sender, EventArgs e)
        {
            guardarPensiones("servidor");
        }

        /// <summary>
        /// Pings first, so an unreachable host gives a warning instead of a database error. The
        /// ping blocks the window until it returns.
        /// </summary>
        private void btnConexion_Click(object sender, EventArgs e)
        {
            try
            {
                if (hacerPing(txtServidorIp.Text))
                {
                    ConfiguracionServidor cServidor = new ConfiguracionServidor();
                    cServidor.ipServidor = txtServidorIp.Text;
                    cServidor.portServidor = txtServidorPuerto.Text;
                    cServidor.username = txtUsuario.Text;
                    cServidor.password = txtContrasena.Text;
                    string cantPensiones = mSer.obtCantPensiones(cServidor);
                    showInformationMessage("Conectado al servidor.\nCantidad de pensiones: " + cantPensiones);
                }
                else
                {
                    showWarningMessage("No se encontró el servidor.");
                }
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }


        /// <summary>
        /// Only checks that the host answers a ping. It reads txtServidorIp, which the Leave
        /// handlers keep equal to txtIpServidorWeb.
        /// </summary>
        private void btnConexionWeb_Click(object sender, EventArgs e)
        {
            if (hacerPing(txtServidorIp.Text))
            {
                showInformationMessage("Conectado al servidor.");
            }
            else
            {
                showWarningMessage("No se encontró el servidor.");
            }
        }

        /// <summary>
        /// Saves the shared flag and sets the twin box on the web tab to the same state. Setting
        /// Checked in code does not raise Click, so the two handlers do not call each other.
        /// </summary>
        private void cbValidarPensionAfuera_Click(object sender, EventArgs e)
        {
            config.actualizarvalidarVehiculoAfuera(cbValidarPensionAfuera.Checked ? 1 : 0);
            if (cbValidarPensionAfuera.Checked)
            {
                chbServidorWeb.Checked = true;
            }
            else
            {
                chbServidorWeb.Checked = false;
            }
        }

        private void chbServidorWeb_Click(object sender, EventArgs e)
        {
            config.actualizarvalidarVehiculoAfuera(chbServidorWeb.Checked ? 1 : 0);
            if (chbServidorWeb.Checked)
            {
                cbValidarPensionAfuera.Checked = true;
            }
            else
            {
                cbValidarPensionAfuera.Checked = false;
            }
        }

        #region METODOS
        /// <summary>
        /// Clears the list first so repeated calls do not duplicate entries, then adds each port
        /// name that plc reports.
        /// </summary>
        void llenarCBPuertosCOM()
        {
            cbPuertoCOM.Items.Clear();
            foreach (string puertos in plc.puertosCom())
            {
                cbPuertoCOM.Items.Add(puertos);
            }
        }
        /// <summary>
        /// The button caption doubles as the connection state: "Conectar" means closed. The port
        /// and baud rate are saved before connecting, so they persist even if opening fails. A
        /// non-numeric baud rate makes int.Parse throw before any port is opened, but after the
        /// port name has been saved.
        /// </summary>
        void conectarDesconectarPLC()
        {
            if (btnConectar.Text == "Conectar")
            {

                config.actualizarPuertoCOM(cbPuertoCOM.Text);
                config.actualizarBaudrate(int.Parse(cbBaudrate.Text));
                puerto = plc.conectarPuerto(cbPuertoCOM.Text, int.Parse(cbBaudrate.Text));
                // If the port does not open, the caption stays "Conectar" and the controls stay
                // disabled, so the next press tries again.
                if (puerto.IsOpen)
                {
                    lblConectado.Text = "PLC: CONECTADO";
                    lblConectado.ForeColor = Color.Green;
                    btnConectar.Text = "Desconectar";
                    habilitarControles();
                }
            }
            else
            {
                // Disconnecting closes the port and returns the label, caption and controls to
                // their start state.
                plc.cerrarPuerto(puerto);
                lblConectado.Text = "PLC: DESCONECTADO";
                lblConectado.ForeColor = Color.Red;
                btnConectar.Text = "Conectar";
                deshabilitarControles();
            }
        }

        /// <summary>
        /// Returns true for any text containing "cortesia" in any letter case; otherwise it returns
        /// true only for one or more ASCII digits. For example, "Cortesia7" and "0042" pass, while
        /// "" and "12a" fail.
        /// </summary>
        bool validarNumeros(string numeros)
        {
            numeros = numeros.ToLower();
            Regex rgx = new Regex("^[0-9]+$");
            if (numeros.Contains("cortesia"))
            {
                return true;
            }
            return rgx.IsMatch(numeros);
        }

        /// <summary>
        /// Sends one of two fixed command strings, depending on which relay radio is checked. If
        /// neither is checked, nothing is sent.
        /// </summary>
        void lanzarRelevador()
        {
            if (rbRelevador1.Checked)
            {
                plc.enviarComando(puerto, "1011");
            }
            else if (rbRelevador2.Checked)
            {
                plc.enviarComando(puerto, "1012");
            }
        }

        /// <summary>
        /// Appends the PLC reply to the response box, so successive commands build a log, then
        /// clears the command line for the next entry. Callers must make sure puerto is not null.
        /// </summary>
        void leerPuerto(string comando)
        {
            if (puerto.IsOpen)
            {
                txtRespuesta.Text += plc.enviarComando(puerto, comando);
                txtComando.Text = "";
            }
            else
            {
                mostrarError("PLC no conectado.");
            }
        }

        /// <summary>
        /// Entry point for every scanned or typed code. Codes starting with "20" are handled as
        /// dated tickets. Any other accepted code is a pension number, sent to the source chosen on
        /// the Pensiones tab; if no source radio is checked, nothing happens.
        /// </summary>
        void validarCodigoSalida(string boleto)
        {
            if (validarNumeros(boleto))
            {
                
                if (boleto.StartsWith("20"))
                {
                    // Ticket codes carry their issue date and time in the first 12 characters,
                    // which validarCodigoSalidaPt2 reads.
                    validarBoleto(boleto);
                }
                else if (rbLocal.Checked)
                {
                    //metodo de pensiones
                    validarLocal(boleto);
                }
                else if (rbServidor.Checked)
                {
                    //metodo de pensiones
                    validarServidor(boleto);
                }
                else if (rbServidorWeb.Checked)
                {
                    // The web server check is async void, so it is still running when the box is
                    // cleared below.
                    validarServidorWeb(boleto);
                }
            }
            else
            {
                // Text that is neither all digits nor a courtesy code is refused at once.
                lblCodigoValido.Visible = true;
                lblCodigoValido.Text = "CÓDIGO NO VÁLIDO";
                if (chbSonido.Checked)
                {
                    sonar("novalido");
                }
            }
            // The box is cleared once the synchronous checks return without an exception, ready
            // for the next scan.
            txtCodigoBarras.Text = "";
        }
        /// <summary>
        /// With the check digit option on, the first 12 characters must produce the 13th through
        /// checkDigit. A code shorter than 13 characters makes Substring throw, and the calling
        /// handler reports it.
        /// </summary>
        void validarBoleto(string boleto)
        {
            if (chbDigitoVerificador.Checked)
            {
                if (checkDigit(boleto.Substring(0, 12)) == int.Parse(boleto.Substring(12, 1)))
                {
                    validarBoletoPt2(boleto);
                }
                else
                {

                    lblCodigoValido.Visible = true;
                    lblCodigoValido.Text = "DIGITO NO VÁLIDO";
                    if (chbSonido.Checked)
                    {
                        sonar("novalido");
                    }
                }

            }
            else
            {
                validarBoletoPt2(boleto);
            }
        }

        /// <summary>
        /// Lower-cases the code so that a "CORTESIA" marker in any letter case is found, then
        /// decides whether the code is a normal ticket, a courtesy or neither. The branches return
        /// as soon as one of them accepts the code.
        /// </summary>
        public void validarBoletoPt2(string boleto)
        {

            boleto = boleto.ToLower();

            // In paid mode, a '0' at a fixed position accepts the code directly: index 20 for
            // codes of 21 or more characters, index 13 for codes of 14 to 19. A code of exactly 20
            // characters matches neither position and goes on to the checks below.
            if (boleto.Length >= 21)
            {
                if (chbActivarModoPagado.Checked)
                {
                    if (boleto[20] == '0')
                    {
                        validarCodigoSalidaPt2(boleto, false);
                        return;
                    }
                }

            }
            else if (boleto.Length >= 14 && boleto.Length < 20)
            {
                if (chbActivarModoPagado.Checked)
                {
                    if (boleto[13] == '0')
                    {
                        validarCodigoSalidaPt2(boleto, false);

                        return;
                    }
                }
            }

            // With paid mode off, any code of 13 or more characters goes straight to the time
            // check.
            if (boleto.Length >= 13)
            {
                if (!chbActivarModoPagado.Checked)
                {
                    validarCodigoSalidaPt2(boleto, false);
                    return;
                }
            }

            // A courtesy code is accepted only when courtesies are enabled. Otherwise it leaves
            // the method with no message or sound.
            if (boleto.Contains("cortesia"))
            {
                if (chbCortesias.Checked)
                {
                    validarCodigoSalidaPt2(boleto, true);
                    return;
                }
            }
            else
            {
                // In paid mode, a code with no marker is still accepted when both
                // chbUsarServidorWeb and rbServidorWeb are on. validarBoletoPorServidorWeb then
                // checks the payment.
                if (boleto.Length >= 13)
                {
                    if (chbActivarModoPagado.Checked)
                    {
                        if (chbUsarServidorWeb.Checked)
                        {
                            if (rbServidorWeb.Checked)
                            {
                                //llamar a metodos del servidor.
                                validarCodigoSalidaPt2(boleto, false);
                                return;
                            }
                        }
                    }
                }
                // Reached by codes shorter than 13 characters and by paid-mode codes that neither
                // a marker nor the web server accepted.
                lblCodigoValido.Visible = true;
                lblCodigoValido.Text = "CÓDIGO NO VÁLIDO";
                if (chbSonido.Checked)
                {
                    sonar("novalido");
                }
            }

        }

        /// <summary>
        /// async void, so callers do not wait for it. The current time is taken once at the start,
        /// so every comparison and saved timestamp in this run uses the same instant.
        /// </summary>
        async void validarCodigoSalidaPt2(string boleto, bool cortesia)
        {

            DateTime timeNow = DateTime.Now;

            // Courtesies open the relay without the read-once check or the time check, and they
            // are neither saved nor counted as a pulse.
            if (cortesia)
            {
                lblCodigoValido.Visible = true;
                lblCodigoValido.Text = "CORTESÍA";
                lanzarRelevador();
                if (chbSonido.Checked)
                {
                    sonar("gracias");
                }
            }
            else
            {
                // In read-once mode, any ticket already stored by bol is refused. Late tickets are
                // stored as well, so a ticket refused for lateness is also refused on the next
                // try.
                if (chbValidarBoleto.Checked)
                {
                    if (bol.boletoLeido(boleto))
                    {
                        lblCodigoValido.Visible = true;
                        lblCodigoValido.Text = "BOLETO YA LEÍDO";
                        if (chbSonido.Checked)
                        {
                            sonar("leido");
                        }
                        return;
                    }
                }

                // When the web server is in charge, it decides. A result of false means the server
                // path has already handled the ticket, so the local time check is skipped; only a
                // ticket the server does not know (true) continues below.
                if (chbUsarServidorWeb.Checked)
                {
                    if (rbServidorWeb.Checked)
                    {
                        if (await validarBoletoPorServidorWeb(boleto, timeNow) == false)
                        {
                            return;
                        }
                    }
                }

                // The first 8 characters are compared with today's date as yyyyMMdd. A ticket from
                // another day goes straight to the exceeded message and is not saved.
                if (timeNow.ToString("yyyyMMdd") == boleto.Substring(0, 8))
                {
                    // Characters 8 to 11 are read as HHmm. For example, "1030" gives 630 minutes;
                    // at 10:45 the current value is 645, so 15 minutes have passed, and with a
                    // limit of 15 the ticket is refused because the test is >=. A ticket time
                    // later than the clock gives a negative difference and is refused as well.
                    int boletoHoras = int.Parse(boleto.Substring(8, 2));
                    int boletoMins = int.Parse(boleto.Substring(10, 2));
                    int boletoMinTotal = boletoHoras * 60 + boletoMins;
                    int timeNowHoras = int.Parse(timeNow.ToString("HH"));
                    int timeNowMins = int.Parse(timeNow.ToString("mm"));
                    int timeNowMinTotal = timeNowHoras * 60 + timeNowMins;
                    if ((timeNowMinTotal - boletoMinTotal) >= int.Parse(txtTiempoSalida.Text) || (timeNowMinTotal - boletoMinTotal) < 0)
                    {
                        lblCodigoValido.Visible = true;
                        lblCodigoValido.Text = "SE HA PASADO DEL TIEMPO,\nPASAR A CAJA NUEVAMENTE";
                        if (chbSonido.Checked)
                        {
                            sonar("excedido");
                        }

                        // Late tickets are recorded too. An existing row has its pass count
                        // updated; a new row is saved with the elapsed minutes as the fourth
                        // argument and the station letter from cbIdentificador.
                        if (bol.boletoLeido(boleto))
                        {
                            bol.actualizarVecesPasadas(boleto);
                        }
                        else
                        {
                            bol.guardarBoleto(boleto, timeNow.ToString("yyyy-MM-dd HH:mm:ss"), "1", (timeNowMinTotal - boletoMinTotal).ToString(), cbIdentificador.Text);
                        }
                    }
                    else
                    {
                        // On success the relay fires first. Then the ticket is recorded with "0"
                        // in place of the elapsed minutes, the thank-you sound plays, and the
                        // stored pulse counter goes up by one.
                        lanzarRelevador();
                        if (bol.boletoLeido(boleto))
                        {
                            bol.actualizarVecesPasadas(boleto);
                        }
                        else
                        {
                            bol.guardarBoleto(boleto, timeNow.ToString("yyyy-MM-dd HH:mm:ss"), "1", "0", cbIdentificador.Text);
                        }
                        if (chbSonido.Checked)
                        {
                            sonar("gracias");
                        }
                        // Reads the counter, then writes it back plus one. lblPulsos is not
                        // updated here but on the next entry into the validator tab.
                        int pulso = config.getPulsos();
                        config.actualizarPulsos(pulso + 1);

                    }
                }
                else
                {
                    lblCodigoValido.Visible = true;
                    lblCodigoValido.Text = "SE HA PASADO DEL TIEMPO,\nPASAR A CAJA NUEVAMENTE";
                    if (chbSonido.Checked)
                    {
                        sonar("excedido");
                    }
                }
            }

        }

        /// <summary>
        /// Asks the web server about the ticket. It returns true only when the reply has no boleto
        /// list, which lets the caller fall back to the local time check. Every other outcome
        /// returns false: after showing a result, after starting validarPago, or with nothing shown
        /// when status is not "ok". Network or parsing failures show an error and also return
        /// false.
        /// </summary>
        public async Task<bool> validarBoletoPorServidorWeb(string boleto, DateTime timeNow)
        {
            try
            {
                ModelRequestBoletos resBol = await rBolJson.getData(txtIpServidorWeb.Text, boleto);

                if (resBol.boleto != null)
                {

                    if (resBol.status == "ok")
                    {
                        // In paid mode, only the state "pagado" may leave, and validarPago checks
                        // the payment time.
                        if (chbActivarModoPagado.Checked)
                        {
                            if (resBol.boleto[0].estado == "pagado")
                            {
                                validarPago(resBol, boleto, timeNow, Convert.ToDateTime(resBol.boleto[0].dateTimepago));
                            }
                            else
                            {
                                lblCodigoValido.Visible = true;
                                lblCodigoValido.Text = "BOLETO NO PAGADO";
                                if (chbSonido.Checked)
                                {
                                    sonar("nopagado");
                                }
                            }
                            // validarPago is async void and is not awaited, so it keeps running
                            // after this method returns false.
                            return false;
                        }
                        else
                        {
                            // Outside paid mode, the reference time depends on the state: the
                            // payment time for "pagado", the entry time for "adentro" and
                            // "afuera". Any other state falls through and returns false with
                            // nothing shown.
                            if (resBol.boleto[0].estado == "pagado")
                            {
                                validarPago(resBol, boleto, timeNow, Convert.ToDateTime(resBol.boleto[0].dateTimepago));
                                return false;
                            }
                            else if (resBol.boleto[0].estado == "adentro")
                            {
                                validarPago(resBol, boleto, timeNow, Convert.ToDateTime(resBol.boleto[0].dateTimeEntrada));
                                return false;
                            }
                            else if (resBol.boleto[0].estado == "afuera")
                            {
                                // With read-once mode on, a ticket the server already marks as out
                                // is refused before any timing.
                                if (chbValidarBoleto.Checked)
                                {
                                    lblCodigoValido.Visible = true;
                                    lblCodigoValido.Text = "EL BOLETO YA SALIO";
                                    if (chbSonido.Checked)
                                    {
                                        sonar("afuera");
                                    }
                                    return false;
                                }
                                validarPago(resBol, boleto, timeNow, Convert.ToDateTime(resBol.boleto[0].dateTimeEntrada));
                                return false;
                            }
                        }

                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Decides from the server record whether the vehicle may leave. The reference time must be
        /// today; otherwise the exceeded message is shown and nothing is saved. The minutes
        /// compared with the limit depend on the state: "adentro" computes them from the reference
        /// time, "afuera" uses the server's minsSalida, and "pagado" uses its minsPago.
        /// </summary>
        private async void validarPago(ModelRequestBoletos mBol, string boleto, DateTime timeNow, DateTime timePago)
        {
            if (timePago.ToString("yyyyMMdd") == timeNow.ToString("yyyyMMdd"))
            {
                int minTranscurridos = 0;
                // Converts the current time to minutes since midnight; for example, 14:05 gives
                // 845. Both times fall on the same day, so the difference never crosses midnight.
                int timeNowMinTotal = (int.Parse(timeNow.ToString("HH")) * 60) + int.Parse(timeNow.ToString("mm"));

                if (mBol.boleto[0].estado == "adentro")
                {
                    // For example, an entry at 13:50 (830) checked at 14:05 (845) gives 15
                    // minutes.
                    int timePagoMinTotal = (int.Parse(timePago.ToString("HH")) * 60) + int.Parse(timePago.ToString("mm"));
                    minTranscurridos = (timeNowMinTotal) - (timePagoMinTotal);
                }
                else if (mBol.boleto[0].estado == "afuera")
                {
                    minTranscurridos = mBol.boleto[0].minsSalida;
                }
                else
                {
                    minTranscurridos = mBol.boleto[0].minsPago;
                }

                // Extra lines for the status label, added only when the server reports a positive
                // minute count. The text comes from the server's preformatted tiempoPago and
                // tiempoSalida values.
                string pagado = "";
                string afuera = "";
                if (mBol.boleto[0].minsPago > 0)
                {
                    pagado = "\nPAGADO HACE: " + mBol.boleto[0].tiempoPago;
                }
                if (mBol.boleto[0].minsSalida > 0)
                {
                    afuera = "\nAFUERA HACE: " + mBol.boleto[0].tiempoSalida;
                }

                if (mBol.boleto[0].estado == "adentro")
                {
                    lblCodigoDeBarrasPagado.Visible = true;
                    lblCodigoDeBarrasPagado.Text = "ESTADO: NO PAGADO\n";
                }
                if (mBol.boleto[0].estado == "pagado")
                {
                    lblCodigoDeBarrasPagado.Visible = true;
                    lblCodigoDeBarrasPagado.Text = "ESTADO: " + mBol.boleto[0].estado + pagado;
                }
                if (mBol.boleto[0].estado == "afuera")
                {
                    lblCodigoDeBarrasPagado.Visible = true;
                    lblCodigoDeBarrasPagado.Text = "ESTADO: " + mBol.boleto[0].estado + afuera;
                }
                // Only a count strictly above the limit is late here, so with a limit of 15,
                // exactly 15 minutes still passes.
                if (minTranscurridos > int.Parse(txtTiempoSalida.Text))
                {
                    if (mBol.boleto[0].estado == "adentro" || mBol.boleto[0].estado == "pagado" || mBol.boleto[0].estado == "afuera")
                    {
                        lblCodigoValido.Visible = true;
                        string tiempoTranscurrido = "";
                        if (mBol.boleto[0].estado == "adentro")
                        {
                            tiempoTranscurrido = "\nTIEMPO: " + minTranscurridos + " mins.";
                        }
                        lblCodigoValido.Text = "SE HA PASADO DEL TIEMPO DE SALIDA,\nPASAR A CAJA NUEVAMENTE" + tiempoTranscurrido;
                        if (chbSonido.Checked)
                        {
                            sonar("excedido");
                        }

                        // Late tickets are recorded with their elapsed minutes, as in the local
                        // time check.
                        if (bol.boletoLeido(boleto))
                        {
                            bol.actualizarVecesPasadas(boleto);
                        }
                        else
                        {
                            bol.guardarBoleto(boleto, timeNow.ToString("yyyy-MM-dd HH:mm:ss"), "1", minTranscurridos.ToString(), cbIdentificador.Text);
                        }
                    }
                }
                else if (minTranscurridos < 2 || mBol.boleto[0].estado != "afuera")
                {
                    lanzarRelevador();
                    if (bol.boletoLeido(boleto))
                    {
                        bol.actualizarVecesPasadas(boleto);
                    }
                    else
                    {
                        bol.guardarBoleto(boleto, timeNow.ToString("yyyy-MM-dd HH:mm:ss"), "1", "0", cbIdentificador.Text);
                    }
                    if (chbSonido.Checked)
                    {
                        sonar("gracias");
                    }
                    int pulso = config.getPulsos();
                    config.actualizarPulsos(pulso + 1);

                    // Only vehicles still inside or just paid are reported to the server as having
                    // left. This call uses txtServidorIp, which the Leave handlers keep equal to
                    // the web server box.
                    if (mBol.boleto[0].estado == "adentro" || mBol.boleto[0].estado == "pagado")
                    {
                        await rBolJson.actualizaEstadoPagado(txtServidorIp.Text, boleto, timeNow, cbIdentificador.Text);
                    }

                    // A freed space is reported back only when space checking is on.
                    if (chbValidarEspacios.Checked)
                        await rEspacios.sumarEspacio(txtIpServidorWeb.Text);

                    lblCodigoValido.Visible = true;
                    lblCodigoValido.Text = "GRACIAS POR SU VISITA!\n";
                }
                else
                {
                    lblCodigoValido.Visible = true;
                    lblCodigoValido.Text = "BOLETO AFUERA!\n";
                }
            }
            else
            {
                lblCodigoValido.Visible = true;
                lblCodigoValido.Text = "SE HA PASADO DEL TIEMPO DE SALIDA,\nPASAR A CAJA NUEVAMENTE";
                if (chbSonido.Checked)
                {
                    sonar("excedido");
                }
            }

        }

        /// <summary>
        /// Computes the check digit. Digits at even indexes (first, third and so on) get weight 1,
        /// digits at odd indexes get weight 3, and the result is 10 minus the last digit of the
        /// total, or 0 when the total ends in 0. For example, "000000000001" has its 1 at index 11
        /// with weight 3, so the total is 3 and the digit is 7. A non-digit character makes
        /// int.Parse throw.
        /// </summary>
        int checkDigit(string boleto)
        {
            int impares = 0;
            int pares = 0;

            bool uni = true;
            for (int x = 0; x < boleto.Length; x++)
            {
                if (uni)
                {
                    uni = false;
                    impares = impares + int.Parse(boleto[x].ToString());
                }
                else
                {
                    uni = true;
                    pares = pares + int.Parse(boleto[x].ToString());
                }
            }

            int resultado = (pares * 3) + impares;

            if ((resultado % 10) != 0)
            {
                // Reduces the total to its last digit, then counts up to 10, which gives 10 minus
                // the total modulo 10; a total of 23 gives 3 and then 7.
                while (resultado >= 10)
                {
                    resultado = resultado - 10;
                }
                int diffTo10 = 0;
                while (resultado != 10)
                {
                    resultado++;
                    diffTo10++;
                }
                return diffTo10;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// Looks up a ticket in the local record and shows one dialog per matching row. Non-numeric
        /// input and no match each give an error message, and the box is cleared either way.
        /// </summary>
        void buscarBoleto(string boleto)
        {
            if (validarNumeros(boleto))
            {
                List<ModelBoletos> msBol = bol.buscarBoleto(boleto);

                if (msBol != null && msBol.Count > 0)
                {
                    foreach (ModelBoletos mBol in msBol)
                    {
                        MessageBox.Show("BOLETO LEÍDO EL DÍA " + mBol.dateTimeBoleto.ToString("dd/MM/yyyy") + " A LAS " + mBol.dateTimeBoleto.ToString("HH:mm:ss") + "\n" + "CANTIDAD DE VECES PASADAS: " + mBol.vecesPasadas + "\n" + "TIEMPO EXCEDIDO: " + mBol.tiempoExcedido + " MINUTOS", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    mostrarError("BOLETO NO ENCONTRADO");
                }

            }
            else
            {
                mostrarError("BOLETO NO VÁLIDO");
            }
            txtValidarBoleto.Text = "";
        }

        /// <summary>
        /// Writes the read-ticket rows between the two dates to a CSV in the working directory,
        /// named with a 24-hour timestamp, and returns its "nombre" and full "ruta". It returns
        /// null when obtBoletos returns null; an empty list still produces a file containing only
        /// the header. The caller moves or deletes the file.
        /// </summary>
        public Dictionary<string, string> exportCSV(string desde, string hasta)
        {
            string contentFileName = "boletosleidos_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            string contentFile = "id,boleto,fechaHora,vecesPasadas,tiempoExcedido,\n";

            List<ModelBoletos> msBol = bol.obtBoletos(desde, hasta);
            if (msBol != null)
            {
                foreach (ModelBoletos m in msBol)
                {
                    // Values are written without quotes, and dates use dd/MM/yyyy HH:mm:ss.
                    contentFile += m.id + "," + m.boleto + "," + m.dateTimeBoleto.ToString("dd/MM/yyyy HH:mm:ss") + "," + m.vecesPasadas + "," + m.tiempoExcedido + ",\n";
                }
                using (FileStream fsAppend = File.Create(contentFileName))
                {
                    byte[] data = new UTF8Encoding(true).GetBytes(contentFile);
                    fsAppend.Write(data, 0, data.Length);
                }
                return new Dictionary<string, string>() { { "nombre", contentFileName }, { "ruta", Path.GetFullPath(contentFileName) } };
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Maps a short key to a WAV file under the relative audios folder. An unknown key leaves
        /// only the folder path, which File.Exists rejects, so nothing plays. Play returns at once
        /// and does not block the window.
        /// </summary>
        void sonar(string audio)
        {
            string strDir = "audios\\";

            if (audio == "gracias")
            {
                strDir += "gracias.wav";
            }
            else if (audio == "excedido")
            {
                strDir += "tiempoexcedido.wav";
            }
            else if (audio == "novalido")
            {
                strDir += "boletonovalido.wav";
            }
            else if (audio == "leido")
            {
                strDir += "boletoyaleido.wav";
            }
            else if (audio == "nopagado")
            {
                strDir += "boletonopagado.wav";

            }
            else if (audio == "noencontrado")
            {
                strDir += "boletonoencontrado.wav";
            }
            else if (audio == "afuera")
            {
                strDir += "vehiculoafuera.wav";
            }

            if (File.Exists(strDir))
            {
                SoundPlayer my_audio = new SoundPlayer(strDir);
                my_audio.Play();
            }
        }

        /// <summary>
        /// On a valid licence, hides the entry box and reveals the pension source choice and the
        /// web server options. estadoModuloPension does the same at start, from the stored licence
        /// state.
        /// </summary>
        void validarLicencia(string licencia)
        {
            try
            {
                if (mLic.validarLicencia(licencia))
                {
                    txtLicencia.Visible = false;
                    btnValidarLicencia.Visible = false;
                    lblLicenciaValida.Visible = true;
                    lblPreguntaPensiones.Visible = true;
                    rbLocal.Visible = true;
                    rbServidor.Visible = true;
                    rbServidorWeb.Visible = true;
                    tcPensiones.Visible = true;
                    chbServidorWeb.Visible = true;
                    chbUsarServidorWeb.Visible = true;
                    chbRegMovPensiones.Visible = true;
                    showInformationMessage("Licencia válida.");
                }
                else
                {
                    mostrarError("La licencia NO es válida.");
                }
            }
            catch(Exception ex)
            {
                mostrarError(ex.Message);
            }
        }

        /// <summary>
        /// Runs at load: if the stored licence is valid, it shows the pension controls that the
        /// designer starts hidden.
        /// </summary>
        void estadoModuloPension()
        {
            if (mLic.obtEstadoLicencia())
            {
                txtLicencia.Visible = false;
                btnValidarLicencia.Visible = false;
                lblLicenciaValida.Visible = true;
                lblPreguntaPensiones.Visible = true;
                rbLocal.Visible = true;
                rbServidor.Visible = true;
                rbServidorWeb.Visible = true;
                tcPensiones.Visible = true;
                chbUsarServidorWeb.Visible = true;
                chbRegMovPensiones.Visible = true;
            }
        }


        /// <summary>
        /// Lets the user pick a JSON file, reads its pension list through PensionesJson, and stores
        /// the list locally or on the database server depending on donde. A cancelled dialog, or
        /// any other value of donde, does nothing.
        /// </summary>
        public void guardarPensiones(string donde)
        {
            try
            {
                string path = string.Empty;
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    openFileDialog.Filter = "json files (*.json)|*.json";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = true;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        PensionesJson pJson = new PensionesJson();

                        //Get the path of specified file
                        path = openFileDialog.FileName;
                        ModelPensiones pensiones = pJson.getData(path);

                        if (donde == "local")
                        {
                            guardarPensionesDBLocal(pensiones.pensiones);
                        }
                        else if (donde == "servidor")
                        {
                            guardarPensionesDBServidor(pensiones.pensiones);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }
        /// <summary>
        /// After saving, sets the database image and refreshes the count label only when at least
        /// one pension is stored.
        /// </summary>
        public void guardarPensionesDBLocal(List<string> info)
        {
            mPen.guardarPensiones(info);

            pbBDLocal.Image = Image.FromFile(Path.Combine("images", "database.png"));
            int contPensiones = mPen.contPensiones();
            if (contPensiones > 0)
            {
                lblCantidadPensiones.Text = "Cantidad de pensiones: " + contPensiones;
            }

        }

        /// <summary>
        /// Takes the connection details from the text boxes, uploads the list, then re-reads the
        /// count from the server to show it.
        /// </summary>
        public void guardarPensionesDBServidor(List<string> info)
        {
            ConfiguracionServidor cServidor = new ConfiguracionServidor();
            cServidor.ipServidor = txtServidorIp.Text;
            cServidor.portServidor = txtServidorPuerto.Text;
            cServidor.username = txtUsuario.Text;
            cServidor.password = txtContrasena.Text;
            mSer.guardarInfo(info, cServidor);
            showInformationMessage("Cantidad subidos: " + mSer.obtCantPensiones(cServidor));
        }

        /// <summary>
        /// Static and synchronous: it shows a wait cursor while Ping.Send blocks the UI thread. It
        /// returns true only on a Success reply, and a PingException becomes false.
        /// </summary>
        public static bool hacerPing(string ipServidor)
        {
            Cursor.Current = Cursors.WaitCursor;
            bool result = false;
            Ping ping = null;

            try
            {
                ping = new Ping();
                PingReply reply = ping.Send(ipServidor);
                result = reply.Status == IPStatus.Success;
            }
            catch (PingException)
            {
                // Discard PingExceptions and return false;
            }
            finally
            {
                if (ping != null) ping.Dispose();
            }

            Cursor.Current = Cursors.Default;
            return result;
        }

        /// <summary>
        /// Local pensions give only the relay and a sound; no result label is shown.
        /// </summary>
        void validarLocal(string pension)
        {
            if (mPen.validarPension(pension))
            {
                lanzarRelevador();
                if (chbSonido.Checked)
                {
                    sonarPension(true, false);
                }
            }
            else
            {
                if (chbSonido.Checked)
                {
                    sonarPension(false, false);
                }
            }
        }

        /// <summary>
        /// Sends the current connection details and the outside-check flag to revisarPension, then
        /// acts on its text answer. "valida" fires the relay and "no valido" plays the refusal
        /// sound.
        /// </summary>
        void validarServidor(string pension)
        {
            ConfiguracionServidor cServidor = new ConfiguracionServidor();
            cServidor.ipServidor = txtServidorIp.Text;
            cServidor.portServidor = txtServidorPuerto.Text;
            cServidor.username = txtUsuario.Text;
            cServidor.password = txtContrasena.Text;
            cServidor.validarVehiculoAdentro = cbValidarPensionAfuera.Checked;
            string valido = mSer.revisarPension(pension, cServidor);
            if (valido == "valida")
            {
                lanzarRelevador();
                if (chbSonido.Checked)
                {
                    sonarPension(true, false);
                }
            }
            else if (valido == "afuera" && cbValidarPensionAfuera.Checked)
            {
                if (chbSonido.Checked)
                {
                    sonarPension(false, true);
                }
            }
            else if (valido == "afuera" && !cbValidarPensionAfuera.Checked)
            {
                if (chbSonido.Checked)
                {
                    sonarPension(true, false);
                }
            }
            else if (valido == "no valido")
            {
                if (chbSonido.Checked)
                {
                    sonarPension(false, false);
                }
            }
        }

        /// <summary>
        /// async void: asks the web server about the pension and handles each returned entry in
        /// turn. An active pension opens the relay unless outside-checking is on and the server
        /// already marks it "afuera". After opening, it may add a free space, mark the pension as
        /// out and log the movement, each controlled by its own setting. Suspended pensions and an
        /// empty list play the refusal sound; a status other than "ok" does nothing.
        /// </summary>
        async void validarServidorWeb(string pension)
        {
            try
            {
                RequestPensionJson rPension = new RequestPensionJson();
                ModelRequestPension model = await rPension.getData(txtIpServidorWeb.Text, pension);
                if (model.status == "ok")
                {
                    if (model.Pension != null)
                    {
                        foreach (Pension p in model.Pension)
                        {
                            if (p.estado == "Activo")
                            {
                                if (chbServidorWeb.Checked)
                                {
                                    if (p.estadoDonde == "afuera")
                                    {
                                        
                                        if (chbSonido.Checked)
                                        {
                                            sonarPension(false, true);
                                        }
                                        return;
                                    }
                                }
                                lanzarRelevador();

                                if (chbValidarEspacios.Checked)
                                    await rEspacios.sumarEspacio(txtIpServidorWeb.Text);
                                if (chbSonido.Checked)
                                {
                                    sonarPension(true, false);
                                }
                                if (chbServidorWeb.Checked)
                                {
                                    //actualizar estado pension a afuera
                                    await rPension.actualizaEstadoDonde(txtIpServidorWeb.Text, pension, "afuera");
                                }
                                if (chbRegMovPensiones.Checked)
                                {
                                    await rPension.regMovPensiones(txtIpServidorWeb.Text, pension);
                                }
                            }
                            else if (p.estado == "Suspendido")
                            {
                                if (chbSonido.Checked)
                                {
                                    sonarPension(false, false);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (chbSonido.Checked)
                        {
                            sonarPension(false, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mostrarError(ex.Message);
            }
        }


        /// <summary>
        /// Plays with PlaySync, so the window is blocked until the sound ends, and nothing here is
        /// awaited. Only the folder's existence is checked; a missing file raises an error that the
        /// empty catch swallows.
        /// </summary>
        async private void sonarPension(bool entrada, bool servidorVal)
        {
            try
            {
                string strDir = "audios\\";
                if (Directory.Exists(strDir))
                {

                    if (entrada)
                    {
                        strDir += "gracias.wav";
                    }
                    else if (servidorVal)
                    {
                        strDir += "vehiculoafuera.wav";
                    }
                    else
                    {
                        strDir += "pensionnovalida.wav";
                    }
                    SoundPlayer player = new SoundPlayer(strDir);
                    player.PlaySync();
                }
            }
            catch { }
        }

        /// <summary>
        /// Each call creates and starts a new timer that polls every 3000 ms through
        /// timerEspacios_Tick.
        /// </summary>
        void iniciarTimerEspacios()
        {
            System.Windows.Forms.Timer timerE = new System.Windows.Forms.Timer { Interval = 3000 };
            timerE.Tick += new EventHandler(timerEspacios_Tick);
            timerE.Start();
        }

        /// <summary>
        /// While connected, the port and baud selectors are locked, because the open port keeps the
        /// values it was opened with; the test and command controls are enabled.
        /// deshabilitarControles reverses each setting.
        /// </summary>
        void habilitarControles()
        {
            cbPuertoCOM.Enabled = false;
            cbBaudrate.Enabled = false;
            btnProbar.Enabled = true;
            txtComando.Enabled = true;
            btnEnviar.Enabled = true;
            btnLimpiar.Enabled = true;
        }
        void deshabilitarControles()
        {
            cbPuertoCOM.Enabled = true;
            cbBaudrate.Enabled = true;
            btnProbar.Enabled = false;
            txtComando.Enabled = false;
            btnEnviar.Enabled = false;
            btnLimpiar.Enabled = false;
        }

        /// <summary>
        /// Shared dialog helpers, so every error, warning and notice uses the same caption and
        /// icon.
        /// </summary>
        void mostrarError(string mensaje)
        {
            MessageBox.Show(mensaje, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        void showWarningMessage(string message)
        {
            MessageBox.Show(message, "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        void showInformationMessage(string message)
        {
            MessageBox.Show(message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion


    }
}
