namespace ValidadorDeSalidaPrirenix
{
    partial class Form1
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblConectado;
        private System.Windows.Forms.Timer timerLimpiador;
        private System.Windows.Forms.Timer timerEspacios;
        private System.Windows.Forms.TabPage tpContacto;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblContacto;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TabPage tpPensiones;
        private System.Windows.Forms.RadioButton rbServidorWeb;
        private System.Windows.Forms.Label lblLicenciaValida;
        private System.Windows.Forms.Label lblPreguntaPensiones;
        private System.Windows.Forms.RadioButton rbServidor;
        private System.Windows.Forms.RadioButton rbLocal;
        private System.Windows.Forms.Button btnValidarLicencia;
        private System.Windows.Forms.TabControl tcPensiones;
        private System.Windows.Forms.TabPage tpLocal;
        private System.Windows.Forms.Label lblCantidadPensiones;
        private System.Windows.Forms.Button btnExportarLocal;
        private System.Windows.Forms.Button btnCargarLocal;
        private System.Windows.Forms.PictureBox pbBDLocal;
        private System.Windows.Forms.TabPage tpServidor;
        private System.Windows.Forms.CheckBox cbValidarPensionAfuera;
        private System.Windows.Forms.Button btnExportarServidor;
        private System.Windows.Forms.Button btnSubir;
        private System.Windows.Forms.Button btnConexion;
        private System.Windows.Forms.TextBox txtServidorPuerto;
        private System.Windows.Forms.TextBox txtContrasena;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.TextBox txtServidorIp;
        private System.Windows.Forms.Label lblContrasena;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.Label lblPuertoServidor;
        private System.Windows.Forms.Label lblServidorIp;
        private System.Windows.Forms.TabPage tpServidorWeb;
        private System.Windows.Forms.CheckBox chbRegMovPensiones;
        private System.Windows.Forms.CheckBox chbUsarServidorWeb;
        private System.Windows.Forms.GroupBox gbValidarEspacios;
        private System.Windows.Forms.Label lblEspacioDisponible;
        private System.Windows.Forms.Label lblEspacioTotal;
        private System.Windows.Forms.CheckBox chbValidarEspacios;
        private System.Windows.Forms.Button btnConexionWeb;
        private System.Windows.Forms.Label lblServidorWeb;
        private System.Windows.Forms.CheckBox chbServidorWeb;
        private System.Windows.Forms.TextBox txtIpServidorWeb;
        private System.Windows.Forms.TextBox txtLicencia;
        private System.Windows.Forms.Label lblLicencia;
        private System.Windows.Forms.TabPage tpConfigurarValidador;
        private System.Windows.Forms.Button btnReiniciar;
        private System.Windows.Forms.Label lblPulsos;
        private System.Windows.Forms.Label lblHasta;
        private System.Windows.Forms.Label lblDesde;
        private System.Windows.Forms.DateTimePicker dtpHasta;
        private System.Windows.Forms.DateTimePicker dtpDesde;
        private System.Windows.Forms.Label lblReporte;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Button btnVerReporte;
        private System.Windows.Forms.Button btnBuscarBoleto;
        private System.Windows.Forms.TextBox txtValidarBoleto;
        private System.Windows.Forms.TextBox txtTiempoSalida;
        private System.Windows.Forms.Label lblBuscarBoleto;
        private System.Windows.Forms.CheckBox chbCortesias;
        private System.Windows.Forms.Label lblCortesias;
        private System.Windows.Forms.CheckBox chbDigitoVerificador;
        private System.Windows.Forms.Label lblDigitoVerificador;
        private System.Windows.Forms.CheckBox chbSonido;
        private System.Windows.Forms.Label lblSonido;
        private System.Windows.Forms.CheckBox chbValidarBoleto;
        private System.Windows.Forms.Label lblValidarBoleto;
        private System.Windows.Forms.Label lblMinutos;
        private System.Windows.Forms.Label lblTiempoSalida;
        private System.Windows.Forms.CheckBox chbInicioAutomatico;
        private System.Windows.Forms.Label lblAutomatico;
        private System.Windows.Forms.CheckBox chbActivarModoPagado;
        private System.Windows.Forms.Label lblPagado;
        private System.Windows.Forms.TabPage tpConfigurarPLC;
        private System.Windows.Forms.Button btnLimpiar;
        private System.Windows.Forms.Button btnProbar;
        private System.Windows.Forms.Button btnConectar;
        private System.Windows.Forms.Label lblBaudrate;
        private System.Windows.Forms.Label lblPuerto;
        private System.Windows.Forms.ComboBox cbBaudrate;
        private System.Windows.Forms.ComboBox cbPuertoCOM;
        private System.Windows.Forms.Label lblConfPuerto;
        private System.Windows.Forms.Button btnEnviar;
        private System.Windows.Forms.TextBox txtRespuesta;
        private System.Windows.Forms.TextBox txtComando;
        private System.Windows.Forms.Label lblComandos;
        private System.Windows.Forms.RadioButton rbRelevador2;
        private System.Windows.Forms.RadioButton rbRelevador1;
        private System.Windows.Forms.Label lblRelevadorUsar;
        private System.Windows.Forms.TabPage tpCodigoBarras;
        private System.Windows.Forms.Label lblDisponiblesPrincipal;
        private System.Windows.Forms.Label lblCodigoValido;
        private System.Windows.Forms.Button btnValidarCodigo;
        private System.Windows.Forms.Label lblCodigoBarras;
        private System.Windows.Forms.TextBox txtCodigoBarras;
        private System.Windows.Forms.TabControl tbPrincipal;
        private System.Windows.Forms.ComboBox cbIdentificador;
        private System.Windows.Forms.Label lblIdentificador;
        private System.Windows.Forms.Label lblCodigoDeBarrasPagado;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.lblConectado = new System.Windows.Forms.Label();
            this.timerLimpiador = new System.Windows.Forms.Timer(this.components);
            this.timerEspacios = new System.Windows.Forms.Timer(this.components);
            this.tpContacto = new System.Windows.Forms.TabPage();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblContacto = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tpPensiones = new System.Windows.Forms.TabPage();
            this.rbServidorWeb = new System.Windows.Forms.RadioButton();
            this.lblLicenciaValida = new System.Windows.Forms.Label();
            this.lblPreguntaPensiones = new System.Windows.Forms.Label();
            this.rbServidor = new System.Windows.Forms.RadioButton();
            this.rbLocal = new System.Windows.Forms.RadioButton();
            this.btnValidarLicencia = new System.Windows.Forms.Button();
            this.tcPensiones = new System.Windows.Forms.TabControl();
            this.tpLocal = new System.Windows.Forms.TabPage();
            this.lblCantidadPensiones = new System.Windows.Forms.Label();
            this.btnExportarLocal = new System.Windows.Forms.Button();
            this.btnCargarLocal = new System.Windows.Forms.Button();
            this.pbBDLocal = new System.Windows.Forms.PictureBox();
            this.tpServidor = new System.Windows.Forms.TabPage();
            this.cbValidarPensionAfuera = new System.Windows.Forms.CheckBox();
            this.btnExportarServidor = new System.Windows.Forms.Button();
            this.btnSubir = new System.Windows.Forms.Button();
            this.btnConexion = new System.Windows.Forms.Button();
            this.txtServidorPuerto = new System.Windows.Forms.TextBox();
            this.txtContrasena = new System.Windows.Forms.TextBox();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.txtServidorIp = new System.Windows.Forms.TextBox();
            this.lblContrasena = new System.Windows.Forms.Label();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.lblPuertoServidor = new System.Windows.Forms.Label();
            this.lblServidorIp = new System.Windows.Forms.Label();
            this.tpServidorWeb = new System.Windows.Forms.TabPage();
            this.chbRegMovPensiones = new System.Windows.Forms.CheckBox();
            this.chbUsarServidorWeb = new System.Windows.Forms.CheckBox();
            this.gbValidarEspacios = new System.Windows.Forms.GroupBox();
            this.lblEspacioDisponible = new System.Windows.Forms.Label();
            this.lblEspacioTotal = new System.Windows.Forms.Label();
            this.chbValidarEspacios = new System.Windows.Forms.CheckBox();
            this.btnConexionWeb = new System.Windows.Forms.Button();
            this.lblServidorWeb = new System.Windows.Forms.Label();
            this.chbServidorWeb = new System.Windows.Forms.CheckBox();
            this.txtIpServidorWeb = new System.Windows.Forms.TextBox();
            this.txtLicencia = new System.Windows.Forms.TextBox();
            this.lblLicencia = new System.Windows.Forms.Label();
            this.tpConfigurarValidador = new System.Windows.Forms.TabPage();
            this.cbIdentificador = new System.Windows.Forms.ComboBox();
            this.lblIdentificador = new System.Windows.Forms.Label();
            this.btnReiniciar = new System.Windows.Forms.Button();
            this.lblPulsos = new System.Windows.Forms.Label();
            this.lblHasta = new System.Windows.Forms.Label();
            this.lblDesde = new System.Windows.Forms.Label();
            this.dtpHasta = new System.Windows.Forms.DateTimePicker();
            this.dtpDesde = new System.Windows.Forms.DateTimePicker();
            this.lblReporte = new System.Windows.Forms.Label();
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnVerReporte = new System.Windows.Forms.Button();
            this.btnBuscarBoleto = new System.Windows.Forms.Button();
            this.txtValidarBoleto = new System.Windows.Forms.TextBox();
            this.txtTiempoSalida = new System.Windows.Forms.TextBox();
            this.lblBuscarBoleto = new System.Windows.Forms.Label();
            this.chbCortesias = new System.Windows.Forms.CheckBox();
            this.lblCortesias = new System.Windows.Forms.Label();
            this.chbDigitoVerificador = new System.Windows.Forms.CheckBox();
            this.lblDigitoVerificador = new System.Windows.Forms.Label();
            this.chbSonido = new System.Windows.Forms.CheckBox();
            this.lblSonido = new System.Windows.Forms.Label();
            this.chbValidarBoleto = new System.Windows.Forms.CheckBox();
            this.lblValidarBoleto = new System.Windows.Forms.Label();
            this.lblMinutos = new System.Windows.Forms.Label();
            this.lblTiempoSalida = new System.Windows.Forms.Label();
            this.chbInicioAutomatico = new System.Windows.Forms.CheckBox();
            this.lblAutomatico = new System.Windows.Forms.Label();
            this.chbActivarModoPagado = new System.Windows.Forms.CheckBox();
            this.lblPagado = new System.Windows.Forms.Label();
            this.tpConfigurarPLC = new System.Windows.Forms.TabPage();
            this.btnLimpiar = new System.Windows.Forms.Button();
            this.btnProbar = new System.Windows.Forms.Button();
            this.btnConectar = new System.Windows.Forms.Button();
            this.lblBaudrate = new System.Windows.Forms.Label();
            this.lblPuerto = new System.Windows.Forms.Label();
            this.cbBaudrate = new System.Windows.Forms.ComboBox();
            this.cbPuertoCOM = new System.Windows.Forms.ComboBox();
            this.lblConfPuerto = new System.Windows.Forms.Label();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.txtRespuesta = new System.Windows.Forms.TextBox();
            this.txtComando = new System.Windows.Forms.TextBox();
            this.lblComandos = new System.Windows.Forms.Label();
            this.rbRelevador2 = new System.Windows.Forms.RadioButton();
            this.rbRelevador1 = new System.Windows.Forms.RadioButton();
            this.lblRelevadorUsar = new System.Windows.Forms.Label();
            this.tpCodigoBarras = new System.Windows.Forms.TabPage();
            this.lblDisponiblesPrincipal = new System.Windows.Forms.Label();
            this.lblCodigoValido = new System.Windows.Forms.Label();
            this.btnValidarCodigo = new System.Windows.Forms.Button();
            this.lblCodigoBarras = new System.Windows.Forms.Label();
            this.txtCodigoBarras = new System.Windows.Forms.TextBox();
            this.tbPrincipal = new System.Windows.Forms.TabControl();
            this.lblCodigoDeBarrasPagado = new System.Windows.Forms.Label();
            this.tpContacto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tpPensiones.SuspendLayout();
            this.tcPensiones.SuspendLayout();
            this.tpLocal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBDLocal)).BeginInit();
            this.tpServidor.SuspendLayout();
            this.tpServidorWeb.SuspendLayout();
            this.gbValidarEspacios.SuspendLayout();
            this.tpConfigurarValidador.SuspendLayout();
            this.tpConfigurarPLC.SuspendLayout();
            this.tpCodigoBarras.SuspendLayout();
            this.tbPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblConectado
            // 
            this.lblConectado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConectado.AutoSize = true;
            this.lblConectado.ForeColor = System.Drawing.Color.Red;
            this.lblConectado.Location = new System.Drawing.Point(285, 431);
            this.lblConectado.Name = "lblConectado";
            this.lblConectado.Size = new System.Drawing.Size(122, 13);
            this.lblConectado.TabIndex = 18;
            this.lblConectado.Text = "PLC: DESCONECTADO";
            this.lblConectado.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timerLimpiador
            // 
            this.timerLimpiador.Tick += new System.EventHandler(this.timerLimpiador_Tick);
            // 
            // timerEspacios
            // 
            this.timerEspacios.Tick += new System.EventHandler(this.timerEspacios_Tick);
            // 
            // tpContacto
            // 
            this.tpContacto.Controls.Add(this.lblVersion);
            this.tpContacto.Controls.Add(this.lblContacto);
            this.tpContacto.Controls.Add(this.pictureBox1);
            this.tpContacto.Location = new System.Drawing.Point(4, 22);
            this.tpContacto.Name = "tpContacto";
            this.tpContacto.Padding = new System.Windows.Forms.Padding(3);
            this.tpContacto.Size = new System.Drawing.Size(404, 399);
            this.tpContacto.TabIndex = 3;
            this.tpContacto.Text = "Contacto";
            this.tpContacto.UseVisualStyleBackColor = true;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(206, 383);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(192, 13);
            this.lblVersion.TabIndex = 4;
            this.lblVersion.Text = "Versión: 1.4.0 - Compilación: 20250304\r\n";
            // 
            // lblContacto
            // 
            this.lblContacto.AutoSize = true;
            this.lblContacto.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContacto.Location = new System.Drawing.Point(57, 95);
            this.lblContacto.Name = "lblContacto";
            this.lblContacto.Size = new System.Drawing.Size(291, 170);
            this.lblContacto.TabIndex = 3;
            this.lblContacto.Text = resources.GetString("lblContacto.Text");
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(93, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(216, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // tpPensiones
            // 
            this.tpPensiones.Controls.Add(this.rbServidorWeb);
            this.tpPensiones.Controls.Add(this.lblLicenciaValida);
            this.tpPensiones.Controls.Add(this.lblPreguntaPensiones);
            this.tpPensiones.Controls.Add(this.rbServidor);
            this.tpPensiones.Controls.Add(this.rbLocal);
            this.tpPensiones.Controls.Add(this.btnValidarLicencia);
            this.tpPensiones.Controls.Add(this.tcPensiones);
            this.tpPensiones.Controls.Add(this.txtLicencia);
            this.tpPensiones.Controls.Add(this.lblLicencia);
            this.tpPensiones.Location = new System.Drawing.Point(4, 22);
            this.tpPensiones.Name = "tpPensiones";
            this.tpPensiones.Padding = new System.Windows.Forms.Padding(3);
            this.tpPensiones.Size = new System.Drawing.Size(404, 399);
            this.tpPensiones.TabIndex = 4;
            this.tpPensiones.Text = "Pensiones";
            this.tpPensiones.UseVisualStyleBackColor = true;
            // 
            // rbServidorWeb
            // 
            this.rbServidorWeb.AutoSize = true;
            this.rbServidorWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbServidorWeb.Location = new System.Drawing.Point(304, 55);
            this.rbServidorWeb.Name = "rbServidorWeb";
            this.rbServidorWeb.Size = new System.Drawing.Size(87, 17);
            this.rbServidorWeb.TabIndex = 6;
            this.rbServidorWeb.TabStop = true;
            this.rbServidorWeb.Text = "Servidor web";
            this.rbServidorWeb.UseVisualStyleBackColor = true;
            this.rbServidorWeb.Visible = false;
            this.rbServidorWeb.Click += new System.EventHandler(this.rbServidorWeb_Click);
            // 
            // lblLicenciaValida
            // 
            this.lblLicenciaValida.AutoSize = true;
            this.lblLicenciaValida.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicenciaValida.ForeColor = System.Drawing.Color.Green;
            this.lblLicenciaValida.Location = new System.Drawing.Point(155, 7);
            this.lblLicenciaValida.Name = "lblLicenciaValida";
            this.lblLicenciaValida.Size = new System.Drawing.Size(103, 15);
            this.lblLicenciaValida.TabIndex = 5;
            this.lblLicenciaValida.Text = "Licencia válida";
            this.lblLicenciaValida.Visible = false;
            // 
            // lblPreguntaPensiones
            // 
            this.lblPreguntaPensiones.AutoSize = true;
            this.lblPreguntaPensiones.Location = new System.Drawing.Point(68, 29);
            this.lblPreguntaPensiones.Name = "lblPreguntaPensiones";
            this.lblPreguntaPensiones.Size = new System.Drawing.Size(279, 13);
            this.lblPreguntaPensiones.TabIndex = 5;
            this.lblPreguntaPensiones.Text = "¿Dónde se encuentra la base de datos de las pensiones?";
            this.lblPreguntaPensiones.Visible = false;
            // 
            // rbServidor
            // 
            this.rbServidor.AutoSize = true;
            this.rbServidor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbServidor.Location = new System.Drawing.Point(171, 55);
            this.rbServidor.Name = "rbServidor";
            this.rbServidor.Size = new System.Drawing.Size(64, 17);
            this.rbServidor.TabIndex = 4;
            this.rbServidor.TabStop = true;
            this.rbServidor.Text = "Servidor";
            this.rbServidor.UseVisualStyleBackColor = true;
            this.rbServidor.Visible = false;
            this.rbServidor.Click += new System.EventHandler(this.rbServidor_Click);
            // 
            // rbLocal
            // 
            this.rbLocal.AutoSize = true;
            this.rbLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbLocal.Location = new System.Drawing.Point(13, 55);
            this.rbLocal.Name = "rbLocal";
            this.rbLocal.Size = new System.Drawing.Size(51, 17);
            this.rbLocal.TabIndex = 4;
            this.rbLocal.TabStop = true;
            this.rbLocal.Text = "Local";
            this.rbLocal.UseVisualStyleBackColor = true;
            this.rbLocal.Visible = false;
            this.rbLocal.Click += new System.EventHandler(this.rbLocal_Click);
            // 
            // btnValidarLicencia
            // 
            this.btnValidarLicencia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnValidarLicencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValidarLicencia.Location = new System.Drawing.Point(171, 52);
            this.btnValidarLicencia.Name = "btnValidarLicencia";
            this.btnValidarLicencia.Size = new System.Drawing.Size(75, 23);
            this.btnValidarLicencia.TabIndex = 2;
            this.btnValidarLicencia.Text = "Validar";
            this.btnValidarLicencia.UseVisualStyleBackColor = true;
            this.btnValidarLicencia.Click += new System.EventHandler(this.btnValidarLicencia_Click);
            // 
            // tcPensiones
            // 
            this.tcPensiones.Controls.Add(this.tpLocal);
            this.tcPensiones.Controls.Add(this.tpServidor);
            this.tcPensiones.Controls.Add(this.tpServidorWeb);
            this.tcPensiones.Location = new System.Drawing.Point(13, 86);
            this.tcPensiones.Name = "tcPensiones";
            this.tcPensiones.SelectedIndex = 0;
            this.tcPensiones.Size = new System.Drawing.Size(382, 307);
            this.tcPensiones.TabIndex = 3;
            this.tcPensiones.Visible = false;
            // 
            // tpLocal
            // 
            this.tpLocal.Controls.Add(this.lblCantidadPensiones);
            this.tpLocal.Controls.Add(this.btnExportarLocal);
            this.tpLocal.Controls.Add(this.btnCargarLocal);
            this.tpLocal.Controls.Add(this.pbBDLocal);
            this.tpLocal.Location = new System.Drawing.Point(4, 22);
            this.tpLocal.Name = "tpLocal";
            this.tpLocal.Padding = new System.Windows.Forms.Padding(3);
            this.tpLocal.Size = new System.Drawing.Size(374, 281);
            this.tpLocal.TabIndex = 0;
            this.tpLocal.Text = "Local";
            this.tpLocal.UseVisualStyleBackColor = true;
            // 
            // lblCantidadPensiones
            // 
            this.lblCantidadPensiones.AutoSize = true;
            this.lblCantidadPensiones.Location = new System.Drawing.Point(188, 7);
            this.lblCantidadPensiones.Name = "lblCantidadPensiones";
            this.lblCantidadPensiones.Size = new System.Drawing.Size(127, 13);
            this.lblCantidadPensiones.TabIndex = 3;
            this.lblCantidadPensiones.Text = "Cantidad de pensiones: 0";
            // 
            // btnExportarLocal
            // 
            this.btnExportarLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportarLocal.Location = new System.Drawing.Point(7, 92);
            this.btnExportarLocal.Name = "btnExportarLocal";
            this.btnExportarLocal.Size = new System.Drawing.Size(75, 23);
            this.btnExportarLocal.TabIndex = 2;
            this.btnExportarLocal.Text = "Exportar";
            this.btnExportarLocal.UseVisualStyleBackColor = true;
            this.btnExportarLocal.Click += new System.EventHandler(this.btnExportarLocal_Click);
            // 
            // btnCargarLocal
            // 
            this.btnCargarLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCargarLocal.Location = new System.Drawing.Point(106, 92);
            this.btnCargarLocal.Name = "btnCargarLocal";
            this.btnCargarLocal.Size = new System.Drawing.Size(75, 23);
            this.btnCargarLocal.TabIndex = 1;
            this.btnCargarLocal.Text = "Cargar";
            this.btnCargarLocal.UseVisualStyleBackColor = true;
            this.btnCargarLocal.Click += new System.EventHandler(this.btnCargarLocal_Click);
            // 
            // pbBDLocal
            // 
            this.pbBDLocal.Location = new System.Drawing.Point(7, 7);
            this.pbBDLocal.Name = "pbBDLocal";
            this.pbBDLocal.Size = new System.Drawing.Size(174, 78);
            this.pbBDLocal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBDLocal.TabIndex = 0;
            this.pbBDLocal.TabStop = false;
            // 
            // tpServidor
            // 
            this.tpServidor.Controls.Add(this.cbValidarPensionAfuera);
            this.tpServidor.Controls.Add(this.btnExportarServidor);
            this.tpServidor.Controls.Add(this.btnSubir);
            this.tpServidor.Controls.Add(this.btnConexion);
            this.tpServidor.Controls.Add(this.txtServidorPuerto);
            this.tpServidor.Controls.Add(this.txtContrasena);
            this.tpServidor.Controls.Add(this.txtUsuario);
            this.tpServidor.Controls.Add(this.txtServidorIp);
            this.tpServidor.Controls.Add(this.lblContrasena);
            this.tpServidor.Controls.Add(this.lblUsuario);
            this.tpServidor.Controls.Add(this.lblPuertoServidor);
            this.tpServidor.Controls.Add(this.lblServidorIp);
            this.tpServidor.Location = new System.Drawing.Point(4, 22);
            this.tpServidor.Name = "tpServidor";
            this.tpServidor.Padding = new System.Windows.Forms.Padding(3);
            this.tpServidor.Size = new System.Drawing.Size(374, 281);
            this.tpServidor.TabIndex = 1;
            this.tpServidor.Text = "Servidor";
            this.tpServidor.UseVisualStyleBackColor = true;
            // 
            // cbValidarPensionAfuera
            // 
            this.cbValidarPensionAfuera.AutoSize = true;
            this.cbValidarPensionAfuera.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbValidarPensionAfuera.Location = new System.Drawing.Point(12, 194);
            this.cbValidarPensionAfuera.Name = "cbValidarPensionAfuera";
            this.cbValidarPensionAfuera.Size = new System.Drawing.Size(131, 17);
            this.cbValidarPensionAfuera.TabIndex = 7;
            this.cbValidarPensionAfuera.Text = "Validar pensión afuera";
            this.cbValidarPensionAfuera.UseVisualStyleBackColor = true;
            this.cbValidarPensionAfuera.Click += new System.EventHandler(this.cbValidarPensionAfuera_Click);
            // 
            // btnExportarServidor
            // 
            this.btnExportarServidor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportarServidor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportarServidor.Location = new System.Drawing.Point(12, 150);
            this.btnExportarServidor.Name = "btnExportarServidor";
            this.btnExportarServidor.Size = new System.Drawing.Size(75, 23);
            this.btnExportarServidor.TabIndex = 6;
            this.btnExportarServidor.Text = "Exportar";
            this.btnExportarServidor.UseVisualStyleBackColor = true;
            this.btnExportarServidor.Click += new System.EventHandler(this.btnExportarServidor_Click);
            // 
            // btnSubir
            // 
            this.btnSubir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubir.Location = new System.Drawing.Point(126, 150);
            this.btnSubir.Name = "btnSubir";
            this.btnSubir.Size = new System.Drawing.Size(75, 23);
            this.btnSubir.TabIndex = 5;
            this.btnSubir.Text = "Subir";
            this.btnSubir.UseVisualStyleBackColor = true;
            this.btnSubir.Click += new System.EventHandler(this.btnSubir_Click);
            // 
            // btnConexion
            // 
            this.btnConexion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConexion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConexion.Location = new System.Drawing.Point(245, 151);
            this.btnConexion.Name = "btnConexion";
            this.btnConexion.Size = new System.Drawing.Size(75, 23);
            this.btnConexion.TabIndex = 4;
            this.btnConexion.Text = "Conexión";
            this.btnConexion.UseVisualStyleBackColor = true;
            this.btnConexion.Click += new System.EventHandler(this.btnConexion_Click);
            // 
            // txtServidorPuerto
            // 
            this.txtServidorPuerto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServidorPuerto.Location = new System.Drawing.Point(176, 48);
            this.txtServidorPuerto.Name = "txtServidorPuerto";
            this.txtServidorPuerto.Size = new System.Drawing.Size(83, 21);
            this.txtServidorPuerto.TabIndex = 3;
            this.txtServidorPuerto.Leave += new System.EventHandler(this.txtServidorPuerto_Leave);
            // 
            // txtContrasena
            // 
            this.txtContrasena.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContrasena.Location = new System.Drawing.Point(176, 111);
            this.txtContrasena.Name = "txtContrasena";
            this.txtContrasena.Size = new System.Drawing.Size(145, 21);
            this.txtContrasena.TabIndex = 3;
            this.txtContrasena.UseSystemPasswordChar = true;
            this.txtContrasena.Leave += new System.EventHandler(this.txtContrasena_Leave);
            // 
            // txtUsuario
            // 
            this.txtUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsuario.Location = new System.Drawing.Point(12, 111);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(145, 21);
            this.txtUsuario.TabIndex = 3;
            this.txtUsuario.Leave += new System.EventHandler(this.txtUsuario_Leave);
            // 
            // txtServidorIp
            // 
            this.txtServidorIp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServidorIp.Location = new System.Drawing.Point(12, 48);
            this.txtServidorIp.Name = "txtServidorIp";
            this.txtServidorIp.Size = new System.Drawing.Size(145, 21);
            this.txtServidorIp.TabIndex = 3;
            this.txtServidorIp.Leave += new System.EventHandler(this.txtServidorIp_Leave);
            // 
            // lblContrasena
            // 
            this.lblContrasena.AutoSize = true;
            this.lblContrasena.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContrasena.Location = new System.Drawing.Point(173, 92);
            this.lblContrasena.Name = "lblContrasena";
            this.lblContrasena.Size = new System.Drawing.Size(90, 16);
            this.lblContrasena.TabIndex = 2;
            this.lblContrasena.Text = "Contraseña:";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuario.Location = new System.Drawing.Point(9, 92);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(65, 16);
            this.lblUsuario.TabIndex = 1;
            this.lblUsuario.Text = "Usuario:";
            // 
            // lblPuertoServidor
            // 
            this.lblPuertoServidor.AutoSize = true;
            this.lblPuertoServidor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuertoServidor.Location = new System.Drawing.Point(173, 29);
            this.lblPuertoServidor.Name = "lblPuertoServidor";
            this.lblPuertoServidor.Size = new System.Drawing.Size(56, 16);
            this.lblPuertoServidor.TabIndex = 0;
            this.lblPuertoServidor.Text = "Puerto:";
            // 
            // lblServidorIp
            // 
            this.lblServidorIp.AutoSize = true;
            this.lblServidorIp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServidorIp.Location = new System.Drawing.Point(9, 29);
            this.lblServidorIp.Name = "lblServidorIp";
            this.lblServidorIp.Size = new System.Drawing.Size(111, 16);
            this.lblServidorIp.TabIndex = 0;
            this.lblServidorIp.Text = "Ip del servidor:";
            // 
            // tpServidorWeb
            // 
            this.tpServidorWeb.Controls.Add(this.chbRegMovPensiones);
            this.tpServidorWeb.Controls.Add(this.chbUsarServidorWeb);
            this.tpServidorWeb.Controls.Add(this.gbValidarEspacios);
            this.tpServidorWeb.Controls.Add(this.chbValidarEspacios);
            this.tpServidorWeb.Controls.Add(this.btnConexionWeb);
            this.tpServidorWeb.Controls.Add(this.lblServidorWeb);
            this.tpServidorWeb.Controls.Add(this.chbServidorWeb);
            this.tpServidorWeb.Controls.Add(this.txtIpServidorWeb);
            this.tpServidorWeb.Location = new System.Drawing.Point(4, 22);
            this.tpServidorWeb.Name = "tpServidorWeb";
            this.tpServidorWeb.Padding = new System.Windows.Forms.Padding(3);
            this.tpServidorWeb.Size = new System.Drawing.Size(374, 281);
            this.tpServidorWeb.TabIndex = 2;
            this.tpServidorWeb.Text = "Servidor Web";
            this.tpServidorWeb.UseVisualStyleBackColor = true;
            // 
            // chbRegMovPensiones
            // 
            this.chbRegMovPensiones.AutoSize = true;
            this.chbRegMovPensiones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbRegMovPensiones.Location = new System.Drawing.Point(10, 160);
            this.chbRegMovPensiones.Name = "chbRegMovPensiones";
            this.chbRegMovPensiones.Size = new System.Drawing.Size(211, 17);
            this.chbRegMovPensiones.TabIndex = 64;
            this.chbRegMovPensiones.Text = "Registrar movimientos de las pensiones";
            this.chbRegMovPensiones.UseVisualStyleBackColor = true;
            this.chbRegMovPensiones.Visible = false;
            this.chbRegMovPensiones.Click += new System.EventHandler(this.chbRegMovPensiones_Click);
            // 
            // chbUsarServidorWeb
            // 
            this.chbUsarServidorWeb.AutoSize = true;
            this.chbUsarServidorWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbUsarServidorWeb.Location = new System.Drawing.Point(10, 114);
            this.chbUsarServidorWeb.Name = "chbUsarServidorWeb";
            this.chbUsarServidorWeb.Size = new System.Drawing.Size(111, 17);
            this.chbUsarServidorWeb.TabIndex = 65;
            this.chbUsarServidorWeb.Text = "Usar servidor web";
            this.chbUsarServidorWeb.UseVisualStyleBackColor = true;
            this.chbUsarServidorWeb.Visible = false;
            this.chbUsarServidorWeb.Click += new System.EventHandler(this.chbUsarServidorWeb_Click_1);
            // 
            // gbValidarEspacios
            // 
            this.gbValidarEspacios.Controls.Add(this.lblEspacioDisponible);
            this.gbValidarEspacios.Controls.Add(this.lblEspacioTotal);
            this.gbValidarEspacios.Location = new System.Drawing.Point(10, 206);
            this.gbValidarEspacios.Name = "gbValidarEspacios";
            this.gbValidarEspacios.Size = new System.Drawing.Size(358, 69);
            this.gbValidarEspacios.TabIndex = 12;
            this.gbValidarEspacios.TabStop = false;
            this.gbValidarEspacios.Visible = false;
            // 
            // lblEspacioDisponible
            // 
            this.lblEspacioDisponible.AutoSize = true;
            this.lblEspacioDisponible.Location = new System.Drawing.Point(41, 41);
            this.lblEspacioDisponible.Name = "lblEspacioDisponible";
            this.lblEspacioDisponible.Size = new System.Drawing.Size(68, 13);
            this.lblEspacioDisponible.TabIndex = 0;
            this.lblEspacioDisponible.Text = "Disponible: 0";
            // 
            // lblEspacioTotal
            // 
            this.lblEspacioTotal.AutoSize = true;
            this.lblEspacioTotal.Location = new System.Drawing.Point(41, 16);
            this.lblEspacioTotal.Name = "lblEspacioTotal";
            this.lblEspacioTotal.Size = new System.Drawing.Size(43, 13);
            this.lblEspacioTotal.TabIndex = 0;
            this.lblEspacioTotal.Text = "Total: 0";
            // 
            // chbValidarEspacios
            // 
            this.chbValidarEspacios.AutoSize = true;
            this.chbValidarEspacios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbValidarEspacios.Location = new System.Drawing.Point(10, 183);
            this.chbValidarEspacios.Name = "chbValidarEspacios";
            this.chbValidarEspacios.Size = new System.Drawing.Size(103, 17);
            this.chbValidarEspacios.TabIndex = 11;
            this.chbValidarEspacios.Text = "Validar espacios";
            this.chbValidarEspacios.UseVisualStyleBackColor = true;
            this.chbValidarEspacios.Visible = false;
            this.chbValidarEspacios.Click += new System.EventHandler(this.chbValidarEspacios_Click);
            // 
            // btnConexionWeb
            // 
            this.btnConexionWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConexionWeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConexionWeb.Location = new System.Drawing.Point(122, 54);
            this.btnConexionWeb.Name = "btnConexionWeb";
            this.btnConexionWeb.Size = new System.Drawing.Size(75, 23);
            this.btnConexionWeb.TabIndex = 10;
            this.btnConexionWeb.Text = "Conexión";
            this.btnConexionWeb.UseVisualStyleBackColor = true;
            this.btnConexionWeb.Click += new System.EventHandler(this.btnConexionWeb_Click);
            // 
            // lblServidorWeb
            // 
            this.lblServidorWeb.AutoSize = true;
            this.lblServidorWeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServidorWeb.Location = new System.Drawing.Point(7, 9);
            this.lblServidorWeb.Name = "lblServidorWeb";
            this.lblServidorWeb.Size = new System.Drawing.Size(99, 15);
            this.lblServidorWeb.TabIndex = 9;
            this.lblServidorWeb.Text = "IP del servidor";
            // 
            // chbServidorWeb
            // 
            this.chbServidorWeb.AutoSize = true;
            this.chbServidorWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbServidorWeb.Location = new System.Drawing.Point(10, 137);
            this.chbServidorWeb.Name = "chbServidorWeb";
            this.chbServidorWeb.Size = new System.Drawing.Size(131, 17);
            this.chbServidorWeb.TabIndex = 8;
            this.chbServidorWeb.Text = "Validar pensión afuera";
            this.chbServidorWeb.UseVisualStyleBackColor = true;
            this.chbServidorWeb.Click += new System.EventHandler(this.chbServidorWeb_Click);
            // 
            // txtIpServidorWeb
            // 
            this.txtIpServidorWeb.Location = new System.Drawing.Point(7, 27);
            this.txtIpServidorWeb.Name = "txtIpServidorWeb";
            this.txtIpServidorWeb.Size = new System.Drawing.Size(191, 20);
            this.txtIpServidorWeb.TabIndex = 0;
            this.txtIpServidorWeb.Leave += new System.EventHandler(this.txtIpServidorWeb_Leave);
            // 
            // txtLicencia
            // 
            this.txtLicencia.Location = new System.Drawing.Point(13, 26);
            this.txtLicencia.Name = "txtLicencia";
            this.txtLicencia.Size = new System.Drawing.Size(382, 20);
            this.txtLicencia.TabIndex = 1;
            this.txtLicencia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLicencia_KeyDown);
            // 
            // lblLicencia
            // 
            this.lblLicencia.AutoSize = true;
            this.lblLicencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicencia.Location = new System.Drawing.Point(10, 7);
            this.lblLicencia.Name = "lblLicencia";
            this.lblLicencia.Size = new System.Drawing.Size(65, 15);
            this.lblLicencia.TabIndex = 0;
            this.lblLicencia.Text = "Licencia:";
            // 
            // tpConfigurarValidador
            // 
            this.tpConfigurarValidador.Controls.Add(this.cbIdentificador);
            this.tpConfigurarValidador.Controls.Add(this.lblIdentificador);
            this.tpConfigurarValidador.Controls.Add(this.btnReiniciar);
            this.tpConfigurarValidador.Controls.Add(this.lblPulsos);
            this.tpConfigurarValidador.Controls.Add(this.lblHasta);
            this.tpConfigurarValidador.Controls.Add(this.lblDesde);
            this.tpConfigurarValidador.Controls.Add(this.dtpHasta);
            this.tpConfigurarValidador.Controls.Add(this.dtpDesde);
            this.tpConfigurarValidador.Controls.Add(this.lblReporte);
            this.tpConfigurarValidador.Controls.Add(this.btnExportar);
            this.tpConfigurarValidador.Controls.Add(this.btnVerReporte);
            this.tpConfigurarValidador.Controls.Add(this.btnBuscarBoleto);
            this.tpConfigurarValidador.Controls.Add(this.txtValidarBoleto);
            this.tpConfigurarValidador.Controls.Add(this.txtTiempoSalida);
            this.tpConfigurarValidador.Controls.Add(this.lblBuscarBoleto);
            this.tpConfigurarValidador.Controls.Add(this.chbCortesias);
            this.tpConfigurarValidador.Controls.Add(this.lblCortesias);
            this.tpConfigurarValidador.Controls.Add(this.chbDigitoVerificador);
            this.tpConfigurarValidador.Controls.Add(this.lblDigitoVerificador);
            this.tpConfigurarValidador.Controls.Add(this.chbSonido);
            this.tpConfigurarValidador.Controls.Add(this.lblSonido);
            this.tpConfigurarValidador.Controls.Add(this.chbValidarBoleto);
            this.tpConfigurarValidador.Controls.Add(this.lblValidarBoleto);
            this.tpConfigurarValidador.Controls.Add(this.lblMinutos);
            this.tpConfigurarValidador.Controls.Add(this.lblTiempoSalida);
            this.tpConfigurarValidador.Controls.Add(this.chbInicioAutomatico);
            this.tpConfigurarValidador.Controls.Add(this.lblAutomatico);
            this.tpConfigurarValidador.Controls.Add(this.chbActivarModoPagado);
            this.tpConfigurarValidador.Controls.Add(this.lblPagado);
            this.tpConfigurarValidador.Location = new System.Drawing.Point(4, 22);
            this.tpConfigurarValidador.Name = "tpConfigurarValidador";
            this.tpConfigurarValidador.Padding = new System.Windows.Forms.Padding(3);
            this.tpConfigurarValidador.Size = new System.Drawing.Size(404, 399);
            this.tpConfigurarValidador.TabIndex = 2;
            this.tpConfigurarValidador.Text = "Configurar validador";
            this.tpConfigurarValidador.UseVisualStyleBackColor = true;
            this.tpConfigurarValidador.Enter += new System.EventHandler(this.tpConfigurarValidador_Enter);
            // 
            // cbIdentificador
            // 
            this.cbIdentificador.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbIdentificador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbIdentificador.FormattingEnabled = true;
            this.cbIdentificador.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z"});
            this.cbIdentificador.Location = new System.Drawing.Point(147, 211);
            this.cbIdentificador.Name = "cbIdentificador";
            this.cbIdentificador.Size = new System.Drawing.Size(69, 21);
            this.cbIdentificador.TabIndex = 63;
            this.cbIdentificador.Text = "A";
            this.cbIdentificador.Leave += new System.EventHandler(this.cbIdentificador_Leave);
            // 
            // lblIdentificador
            // 
            this.lblIdentificador.AutoSize = true;
            this.lblIdentificador.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdentificador.Location = new System.Drawing.Point(48, 210);
            this.lblIdentificador.Name = "lblIdentificador";
            this.lblIdentificador.Size = new System.Drawing.Size(87, 15);
            this.lblIdentificador.TabIndex = 62;
            this.lblIdentificador.Text = "Identificador";
            this.lblIdentificador.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnReiniciar
            // 
            this.btnReiniciar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReiniciar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReiniciar.Location = new System.Drawing.Point(324, 251);
            this.btnReiniciar.Name = "btnReiniciar";
            this.btnReiniciar.Size = new System.Drawing.Size(62, 19);
            this.btnReiniciar.TabIndex = 61;
            this.btnReiniciar.Text = "Reinciar";
            this.btnReiniciar.UseVisualStyleBackColor = true;
            this.btnReiniciar.Click += new System.EventHandler(this.btnReiniciar_Click_1);
            // 
            // lblPulsos
            // 
            this.lblPulsos.AutoSize = true;
            this.lblPulsos.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPulsos.Location = new System.Drawing.Point(239, 252);
            this.lblPulsos.Name = "lblPulsos";
            this.lblPulsos.Size = new System.Drawing.Size(79, 18);
            this.lblPulsos.TabIndex = 60;
            this.lblPulsos.Text = "Pulsos: 0";
            // 
            // lblHasta
            // 
            this.lblHasta.AutoSize = true;
            this.lblHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHasta.Location = new System.Drawing.Point(130, 352);
            this.lblHasta.Name = "lblHasta";
            this.lblHasta.Size = new System.Drawing.Size(53, 16);
            this.lblHasta.TabIndex = 58;
            this.lblHasta.Text = "HASTA";
            // 
            // lblDesde
            // 
            this.lblDesde.AutoSize = true;
            this.lblDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesde.Location = new System.Drawing.Point(23, 352);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.Size = new System.Drawing.Size(54, 16);
            this.lblDesde.TabIndex = 59;
            this.lblDesde.Text = "DESDE";
            // 
            // dtpHasta
            // 
            this.dtpHasta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dtpHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpHasta.CustomFormat = "dd/MM/yyyy";
            this.dtpHasta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHasta.Location = new System.Drawing.Point(133, 371);
            this.dtpHasta.Name = "dtpHasta";
            this.dtpHasta.Size = new System.Drawing.Size(101, 22);
            this.dtpHasta.TabIndex = 56;
            // 
            // dtpDesde
            // 
            this.dtpDesde.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dtpDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDesde.CustomFormat = "dd/MM/yyyy";
            this.dtpDesde.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDesde.Location = new System.Drawing.Point(26, 371);
            this.dtpDesde.Name = "dtpDesde";
            this.dtpDesde.Size = new System.Drawing.Size(101, 22);
            this.dtpDesde.TabIndex = 57;
            // 
            // lblReporte
            // 
            this.lblReporte.AutoSize = true;
            this.lblReporte.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReporte.Location = new System.Drawing.Point(9, 324);
            this.lblReporte.Name = "lblReporte";
            this.lblReporte.Size = new System.Drawing.Size(68, 18);
            this.lblReporte.TabIndex = 55;
            this.lblReporte.Text = "Reporte";
            // 
            // btnExportar
            // 
            this.btnExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportar.Location = new System.Drawing.Point(311, 370);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(75, 23);
            this.btnExportar.TabIndex = 52;
            this.btnExportar.Text = "Exportar";
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click_1);
            // 
            // btnVerReporte
            // 
            this.btnVerReporte.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVerReporte.Location = new System.Drawing.Point(240, 370);
            this.btnVerReporte.Name = "btnVerReporte";
            this.btnVerReporte.Size = new System.Drawing.Size(65, 23);
            this.btnVerReporte.TabIndex = 53;
            this.btnVerReporte.Text = "Ver";
            this.btnVerReporte.UseVisualStyleBackColor = true;
            this.btnVerReporte.Click += new System.EventHandler(this.btnVerReporte_Click_1);
            // 
            // btnBuscarBoleto
            // 
            this.btnBuscarBoleto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBuscarBoleto.Location = new System.Drawing.Point(311, 291);
            this.btnBuscarBoleto.Name = "btnBuscarBoleto";
            this.btnBuscarBoleto.Size = new System.Drawing.Size(75, 23);
            this.btnBuscarBoleto.TabIndex = 54;
            this.btnBuscarBoleto.Text = "Buscar";
            this.btnBuscarBoleto.UseVisualStyleBackColor = true;
            this.btnBuscarBoleto.Click += new System.EventHandler(this.btnBuscarBoleto_Click_1);
            // 
            // txtValidarBoleto
            // 
            this.txtValidarBoleto.Location = new System.Drawing.Point(26, 293);
            this.txtValidarBoleto.Name = "txtValidarBoleto";
            this.txtValidarBoleto.Size = new System.Drawing.Size(279, 20);
            this.txtValidarBoleto.TabIndex = 51;
            this.txtValidarBoleto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtValidarBoleto_KeyDown_1);
            // 
            // txtTiempoSalida
            // 
            this.txtTiempoSalida.Location = new System.Drawing.Point(147, 17);
            this.txtTiempoSalida.Name = "txtTiempoSalida";
            this.txtTiempoSalida.Size = new System.Drawing.Size(69, 20);
            this.txtTiempoSalida.TabIndex = 24;
            this.txtTiempoSalida.Leave += new System.EventHandler(this.txtTiempoSalida_Leave);
            // 
            // lblBuscarBoleto
            // 
            this.lblBuscarBoleto.AutoSize = true;
            this.lblBuscarBoleto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuscarBoleto.Location = new System.Drawing.Point(9, 270);
            this.lblBuscarBoleto.Name = "lblBuscarBoleto";
            this.lblBuscarBoleto.Size = new System.Drawing.Size(113, 18);
            this.lblBuscarBoleto.TabIndex = 50;
            this.lblBuscarBoleto.Text = "Buscar boleto";
            // 
            // chbCortesias
            // 
            this.chbCortesias.AutoSize = true;
            this.chbCortesias.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbCortesias.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCortesias.Location = new System.Drawing.Point(147, 186);
            this.chbCortesias.Name = "chbCortesias";
            this.chbCortesias.Size = new System.Drawing.Size(113, 19);
            this.chbCortesias.TabIndex = 39;
            this.chbCortesias.Text = "Activar cortesías";
            this.chbCortesias.UseVisualStyleBackColor = true;
            this.chbCortesias.Click += new System.EventHandler(this.chbCortesias_Click);
            // 
            // lblCortesias
            // 
            this.lblCortesias.AutoSize = true;
            this.lblCortesias.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCortesias.Location = new System.Drawing.Point(68, 186);
            this.lblCortesias.Name = "lblCortesias";
            this.lblCortesias.Size = new System.Drawing.Size(67, 15);
            this.lblCortesias.TabIndex = 38;
            this.lblCortesias.Text = "Cortesías";
            this.lblCortesias.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chbDigitoVerificador
            // 
            this.chbDigitoVerificador.AutoSize = true;
            this.chbDigitoVerificador.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbDigitoVerificador.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbDigitoVerificador.Location = new System.Drawing.Point(147, 161);
            this.chbDigitoVerificador.Name = "chbDigitoVerificador";
            this.chbDigitoVerificador.Size = new System.Drawing.Size(192, 19);
            this.chbDigitoVerificador.TabIndex = 37;
            this.chbDigitoVerificador.Text = "Validar con el dígito verificador";
            this.chbDigitoVerificador.UseVisualStyleBackColor = true;
            this.chbDigitoVerificador.Click += new System.EventHandler(this.chbDigitoVerificador_Click);
            // 
            // lblDigitoVerificador
            // 
            this.lblDigitoVerificador.AutoSize = true;
            this.lblDigitoVerificador.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDigitoVerificador.Location = new System.Drawing.Point(23, 165);
            this.lblDigitoVerificador.Name = "lblDigitoVerificador";
            this.lblDigitoVerificador.Size = new System.Drawing.Size(116, 15);
            this.lblDigitoVerificador.TabIndex = 36;
            this.lblDigitoVerificador.Text = "Dígito verificador";
            this.lblDigitoVerificador.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chbSonido
            // 
            this.chbSonido.AutoSize = true;
            this.chbSonido.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbSonido.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSonido.Location = new System.Drawing.Point(147, 111);
            this.chbSonido.Name = "chbSonido";
            this.chbSonido.Size = new System.Drawing.Size(101, 19);
            this.chbSonido.TabIndex = 35;
            this.chbSonido.Text = "Activar sonido";
            this.chbSonido.UseVisualStyleBackColor = true;
            this.chbSonido.Click += new System.EventHandler(this.chbSonido_Click);
            // 
            // lblSonido
            // 
            this.lblSonido.AutoSize = true;
            this.lblSonido.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSonido.Location = new System.Drawing.Point(83, 115);
            this.lblSonido.Name = "lblSonido";
            this.lblSonido.Size = new System.Drawing.Size(52, 15);
            this.lblSonido.TabIndex = 34;
            this.lblSonido.Text = "Sonido";
            this.lblSonido.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chbValidarBoleto
            // 
            this.chbValidarBoleto.AutoSize = true;
            this.chbValidarBoleto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbValidarBoleto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbValidarBoleto.Location = new System.Drawing.Point(147, 38);
            this.chbValidarBoleto.Name = "chbValidarBoleto";
            this.chbValidarBoleto.Size = new System.Drawing.Size(222, 49);
            this.chbValidarBoleto.TabIndex = 27;
            this.chbValidarBoleto.Text = "Activar el modo validador del boleto;\r\nEsto hace que si se leyó el boleto \r\nuna ve" +
    "z no se vuelva a validar.";
            this.chbValidarBoleto.UseVisualStyleBackColor = true;
            this.chbValidarBoleto.Click += new System.EventHandler(this.chbValidarBoleto_Click);
            // 
            // lblValidarBoleto
            // 
            this.lblValidarBoleto.AutoSize = true;
            this.lblValidarBoleto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValidarBoleto.Location = new System.Drawing.Point(39, 54);
            this.lblValidarBoleto.Name = "lblValidarBoleto";
            this.lblValidarBoleto.Size = new System.Drawing.Size(96, 15);
            this.lblValidarBoleto.TabIndex = 26;
            this.lblValidarBoleto.Text = "Validar boleto";
            this.lblValidarBoleto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMinutos
            // 
            this.lblMinutos.AutoSize = true;
            this.lblMinutos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinutos.Location = new System.Drawing.Point(222, 21);
            this.lblMinutos.Name = "lblMinutos";
            this.lblMinutos.Size = new System.Drawing.Size(53, 16);
            this.lblMinutos.TabIndex = 25;
            this.lblMinutos.Text = "Minutos";
            // 
            // lblTiempoSalida
            // 
            this.lblTiempoSalida.AutoSize = true;
            this.lblTiempoSalida.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTiempoSalida.Location = new System.Drawing.Point(9, 19);
            this.lblTiempoSalida.Name = "lblTiempoSalida";
            this.lblTiempoSalida.Size = new System.Drawing.Size(136, 18);
            this.lblTiempoSalida.TabIndex = 23;
            this.lblTiempoSalida.Text = "Tiempo de salida";
            this.lblTiempoSalida.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chbInicioAutomatico
            // 
            this.chbInicioAutomatico.AutoSize = true;
            this.chbInicioAutomatico.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbInicioAutomatico.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbInicioAutomatico.Location = new System.Drawing.Point(147, 136);
            this.chbInicioAutomatico.Name = "chbInicioAutomatico";
            this.chbInicioAutomatico.Size = new System.Drawing.Size(157, 19);
            this.chbInicioAutomatico.TabIndex = 22;
            this.chbInicioAutomatico.Text = "Activar inicio automático";
            this.chbInicioAutomatico.UseVisualStyleBackColor = true;
            this.chbInicioAutomatico.Click += new System.EventHandler(this.chbInicioAutomatico_Click);
            // 
            // lblAutomatico
            // 
            this.lblAutomatico.AutoSize = true;
            this.lblAutomatico.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutomatico.Location = new System.Drawing.Point(21, 140);
            this.lblAutomatico.Name = "lblAutomatico";
            this.lblAutomatico.Size = new System.Drawing.Size(117, 15);
            this.lblAutomatico.TabIndex = 21;
            this.lblAutomatico.Text = "Inicio Automatico";
            this.lblAutomatico.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chbActivarModoPagado
            // 
            this.chbActivarModoPagado.AutoSize = true;
            this.chbActivarModoPagado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbActivarModoPagado.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbActivarModoPagado.Location = new System.Drawing.Point(147, 86);
            this.chbActivarModoPagado.Name = "chbActivarModoPagado";
            this.chbActivarModoPagado.Size = new System.Drawing.Size(141, 19);
            this.chbActivarModoPagado.TabIndex = 22;
            this.chbActivarModoPagado.Text = "Activar modo pagado";
            this.chbActivarModoPagado.UseVisualStyleBackColor = true;
            this.chbActivarModoPagado.Click += new System.EventHandler(this.chbActivarModoPagado_Click);
            // 
            // lblPagado
            // 
            this.lblPagado.AutoSize = true;
            this.lblPagado.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPagado.Location = new System.Drawing.Point(40, 90);
            this.lblPagado.Name = "lblPagado";
            this.lblPagado.Size = new System.Drawing.Size(95, 15);
            this.lblPagado.TabIndex = 21;
            this.lblPagado.Text = "Modo pagado";
            this.lblPagado.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpConfigurarPLC
            // 
            this.tpConfigurarPLC.Controls.Add(this.btnLimpiar);
            this.tpConfigurarPLC.Controls.Add(this.btnProbar);
            this.tpConfigurarPLC.Controls.Add(this.btnConectar);
            this.tpConfigurarPLC.Controls.Add(this.lblBaudrate);
            this.tpConfigurarPLC.Controls.Add(this.lblPuerto);
            this.tpConfigurarPLC.Controls.Add(this.cbBaudrate);
            this.tpConfigurarPLC.Controls.Add(this.cbPuertoCOM);
            this.tpConfigurarPLC.Controls.Add(this.lblConfPuerto);
            this.tpConfigurarPLC.Controls.Add(this.btnEnviar);
            this.tpConfigurarPLC.Controls.Add(this.txtRespuesta);
            this.tpConfigurarPLC.Controls.Add(this.txtComando);
            this.tpConfigurarPLC.Controls.Add(this.lblComandos);
            this.tpConfigurarPLC.Controls.Add(this.rbRelevador2);
            this.tpConfigurarPLC.Controls.Add(this.rbRelevador1);
            this.tpConfigurarPLC.Controls.Add(this.lblRelevadorUsar);
            this.tpConfigurarPLC.Location = new System.Drawing.Point(4, 22);
            this.tpConfigurarPLC.Name = "tpConfigurarPLC";
            this.tpConfigurarPLC.Padding = new System.Windows.Forms.Padding(3);
            this.tpConfigurarPLC.Size = new System.Drawing.Size(404, 399);
            this.tpConfigurarPLC.TabIndex = 1;
            this.tpConfigurarPLC.Text = "Configurar PLC";
            this.tpConfigurarPLC.UseVisualStyleBackColor = true;
            // 
            // btnLimpiar
            // 
            this.btnLimpiar.Location = new System.Drawing.Point(311, 242);
            this.btnLimpiar.Name = "btnLimpiar";
            this.btnLimpiar.Size = new System.Drawing.Size(75, 23);
            this.btnLimpiar.TabIndex = 20;
            this.btnLimpiar.Text = "Limpiar";
            this.btnLimpiar.UseVisualStyleBackColor = true;
            this.btnLimpiar.Click += new System.EventHandler(this.btnLimpiar_Click);
            // 
            // btnProbar
            // 
            this.btnProbar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProbar.Location = new System.Drawing.Point(262, 145);
            this.btnProbar.Name = "btnProbar";
            this.btnProbar.Size = new System.Drawing.Size(88, 23);
            this.btnProbar.TabIndex = 19;
            this.btnProbar.Text = "Probar";
            this.btnProbar.UseVisualStyleBackColor = true;
            this.btnProbar.Click += new System.EventHandler(this.btnProbar_Click);
            // 
            // btnConectar
            // 
            this.btnConectar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConectar.Location = new System.Drawing.Point(262, 53);
            this.btnConectar.Name = "btnConectar";
            this.btnConectar.Size = new System.Drawing.Size(88, 23);
            this.btnConectar.TabIndex = 17;
            this.btnConectar.Text = "Conectar";
            this.btnConectar.UseVisualStyleBackColor = true;
            this.btnConectar.Click += new System.EventHandler(this.btnConectar_Click);
            // 
            // lblBaudrate
            // 
            this.lblBaudrate.AutoSize = true;
            this.lblBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaudrate.Location = new System.Drawing.Point(139, 34);
            this.lblBaudrate.Name = "lblBaudrate";
            this.lblBaudrate.Size = new System.Drawing.Size(62, 16);
            this.lblBaudrate.TabIndex = 16;
            this.lblBaudrate.Text = "Baudrate";
            // 
            // lblPuerto
            // 
            this.lblPuerto.AutoSize = true;
            this.lblPuerto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuerto.Location = new System.Drawing.Point(19, 34);
            this.lblPuerto.Name = "lblPuerto";
            this.lblPuerto.Size = new System.Drawing.Size(79, 16);
            this.lblPuerto.TabIndex = 16;
            this.lblPuerto.Text = "Puerto COM";
            // 
            // cbBaudrate
            // 
            this.cbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBaudrate.FormattingEnabled = true;
            this.cbBaudrate.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbBaudrate.Location = new System.Drawing.Point(142, 53);
            this.cbBaudrate.Name = "cbBaudrate";
            this.cbBaudrate.Size = new System.Drawing.Size(114, 23);
            this.cbBaudrate.TabIndex = 15;
            this.cbBaudrate.Text = "9600";
            // 
            // cbPuertoCOM
            // 
            this.cbPuertoCOM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPuertoCOM.FormattingEnabled = true;
            this.cbPuertoCOM.Location = new System.Drawing.Point(22, 53);
            this.cbPuertoCOM.Name = "cbPuertoCOM";
            this.cbPuertoCOM.Size = new System.Drawing.Size(114, 23);
            this.cbPuertoCOM.TabIndex = 15;
            this.cbPuertoCOM.Click += new System.EventHandler(this.cbPuertoCOM_Click);
            // 
            // lblConfPuerto
            // 
            this.lblConfPuerto.AutoSize = true;
            this.lblConfPuerto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfPuerto.Location = new System.Drawing.Point(6, 14);
            this.lblConfPuerto.Name = "lblConfPuerto";
            this.lblConfPuerto.Size = new System.Drawing.Size(150, 20);
            this.lblConfPuerto.TabIndex = 14;
            this.lblConfPuerto.Text = "Configurar puerto";
            // 
            // btnEnviar
            // 
            this.btnEnviar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviar.Location = new System.Drawing.Point(230, 242);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(75, 23);
            this.btnEnviar.TabIndex = 10;
            this.btnEnviar.Text = "Enviar";
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // txtRespuesta
            // 
            this.txtRespuesta.Location = new System.Drawing.Point(10, 271);
            this.txtRespuesta.Multiline = true;
            this.txtRespuesta.Name = "txtRespuesta";
            this.txtRespuesta.ReadOnly = true;
            this.txtRespuesta.Size = new System.Drawing.Size(376, 117);
            this.txtRespuesta.TabIndex = 9;
            // 
            // txtComando
            // 
            this.txtComando.Location = new System.Drawing.Point(10, 245);
            this.txtComando.Name = "txtComando";
            this.txtComando.Size = new System.Drawing.Size(214, 20);
            this.txtComando.TabIndex = 8;
            this.txtComando.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComando_KeyDown);
            // 
            // lblComandos
            // 
            this.lblComandos.AutoSize = true;
            this.lblComandos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComandos.Location = new System.Drawing.Point(6, 217);
            this.lblComandos.Name = "lblComandos";
            this.lblComandos.Size = new System.Drawing.Size(85, 20);
            this.lblComandos.TabIndex = 7;
            this.lblComandos.Text = "Comando";
            // 
            // rbRelevador2
            // 
            this.rbRelevador2.AutoSize = true;
            this.rbRelevador2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbRelevador2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbRelevador2.Location = new System.Drawing.Point(142, 124);
            this.rbRelevador2.Name = "rbRelevador2";
            this.rbRelevador2.Size = new System.Drawing.Size(99, 20);
            this.rbRelevador2.TabIndex = 2;
            this.rbRelevador2.Text = "Relevador 2";
            this.rbRelevador2.UseVisualStyleBackColor = true;
            this.rbRelevador2.Click += new System.EventHandler(this.rbRelevador2_Click);
            // 
            // rbRelevador1
            // 
            this.rbRelevador1.AutoSize = true;
            this.rbRelevador1.Checked = true;
            this.rbRelevador1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbRelevador1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbRelevador1.Location = new System.Drawing.Point(22, 124);
            this.rbRelevador1.Name = "rbRelevador1";
            this.rbRelevador1.Size = new System.Drawing.Size(99, 20);
            this.rbRelevador1.TabIndex = 1;
            this.rbRelevador1.TabStop = true;
            this.rbRelevador1.Text = "Relevador 1";
            this.rbRelevador1.UseVisualStyleBackColor = true;
            this.rbRelevador1.Click += new System.EventHandler(this.rbRelevador1_Click);
            // 
            // lblRelevadorUsar
            // 
            this.lblRelevadorUsar.AutoSize = true;
            this.lblRelevadorUsar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRelevadorUsar.Location = new System.Drawing.Point(6, 101);
            this.lblRelevadorUsar.Name = "lblRelevadorUsar";
            this.lblRelevadorUsar.Size = new System.Drawing.Size(155, 20);
            this.lblRelevadorUsar.TabIndex = 0;
            this.lblRelevadorUsar.Text = "Relevador a usar: ";
            // 
            // tpCodigoBarras
            // 
            this.tpCodigoBarras.Controls.Add(this.lblCodigoDeBarrasPagado);
            this.tpCodigoBarras.Controls.Add(this.lblDisponiblesPrincipal);
            this.tpCodigoBarras.Controls.Add(this.lblCodigoValido);
            this.tpCodigoBarras.Controls.Add(this.btnValidarCodigo);
            this.tpCodigoBarras.Controls.Add(this.lblCodigoBarras);
            this.tpCodigoBarras.Controls.Add(this.txtCodigoBarras);
            this.tpCodigoBarras.Location = new System.Drawing.Point(4, 22);
            this.tpCodigoBarras.Name = "tpCodigoBarras";
            this.tpCodigoBarras.Padding = new System.Windows.Forms.Padding(3);
            this.tpCodigoBarras.Size = new System.Drawing.Size(404, 399);
            this.tpCodigoBarras.TabIndex = 0;
            this.tpCodigoBarras.Text = "Código de barras";
            this.tpCodigoBarras.UseVisualStyleBackColor = true;
            // 
            // lblDisponiblesPrincipal
            // 
            this.lblDisponiblesPrincipal.AutoSize = true;
            this.lblDisponiblesPrincipal.Location = new System.Drawing.Point(9, 383);
            this.lblDisponiblesPrincipal.Name = "lblDisponiblesPrincipal";
            this.lblDisponiblesPrincipal.Size = new System.Drawing.Size(73, 13);
            this.lblDisponiblesPrincipal.TabIndex = 4;
            this.lblDisponiblesPrincipal.Text = "Disponibles: 0";
            this.lblDisponiblesPrincipal.Visible = false;
            // 
            // lblCodigoValido
            // 
            this.lblCodigoValido.AutoSize = true;
            this.lblCodigoValido.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCodigoValido.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoValido.Location = new System.Drawing.Point(9, 200);
            this.lblCodigoValido.Name = "lblCodigoValido";
            this.lblCodigoValido.Size = new System.Drawing.Size(112, 24);
            this.lblCodigoValido.TabIndex = 3;
            this.lblCodigoValido.Text = "NO VALIDO";
            this.lblCodigoValido.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCodigoValido.Visible = false;
            // 
            // btnValidarCodigo
            // 
            this.btnValidarCodigo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnValidarCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValidarCodigo.Location = new System.Drawing.Point(89, 138);
            this.btnValidarCodigo.Name = "btnValidarCodigo";
            this.btnValidarCodigo.Size = new System.Drawing.Size(217, 48);
            this.btnValidarCodigo.TabIndex = 2;
            this.btnValidarCodigo.Text = "Validar Código";
            this.btnValidarCodigo.UseVisualStyleBackColor = true;
            this.btnValidarCodigo.Click += new System.EventHandler(this.btnValidarCodigo_Click);
            // 
            // lblCodigoBarras
            // 
            this.lblCodigoBarras.AutoSize = true;
            this.lblCodigoBarras.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoBarras.Location = new System.Drawing.Point(48, 50);
            this.lblCodigoBarras.Name = "lblCodigoBarras";
            this.lblCodigoBarras.Size = new System.Drawing.Size(297, 39);
            this.lblCodigoBarras.TabIndex = 1;
            this.lblCodigoBarras.Text = "Código de barras";
            // 
            // txtCodigoBarras
            // 
            this.txtCodigoBarras.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoBarras.Location = new System.Drawing.Point(5, 92);
            this.txtCodigoBarras.Name = "txtCodigoBarras";
            this.txtCodigoBarras.Size = new System.Drawing.Size(395, 40);
            this.txtCodigoBarras.TabIndex = 0;
            this.txtCodigoBarras.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoBarras_KeyDown);
            // 
            // tbPrincipal
            // 
            this.tbPrincipal.Controls.Add(this.tpCodigoBarras);
            this.tbPrincipal.Controls.Add(this.tpConfigurarPLC);
            this.tbPrincipal.Controls.Add(this.tpConfigurarValidador);
            this.tbPrincipal.Controls.Add(this.tpPensiones);
            this.tbPrincipal.Controls.Add(this.tpContacto);
            this.tbPrincipal.Location = new System.Drawing.Point(-1, 3);
            this.tbPrincipal.Name = "tbPrincipal";
            this.tbPrincipal.SelectedIndex = 0;
            this.tbPrincipal.Size = new System.Drawing.Size(412, 425);
            this.tbPrincipal.TabIndex = 2;
            this.tbPrincipal.Selected += new System.Windows.Forms.TabControlEventHandler(this.tbPrincipal_Selected);
            // 
            // lblCodigoDeBarrasPagado
            // 
            this.lblCodigoDeBarrasPagado.AutoSize = true;
            this.lblCodigoDeBarrasPagado.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoDeBarrasPagado.ForeColor = System.Drawing.Color.Red;
            this.lblCodigoDeBarrasPagado.Location = new System.Drawing.Point(13, 282);
            this.lblCodigoDeBarrasPagado.Name = "lblCodigoDeBarrasPagado";
            this.lblCodigoDeBarrasPagado.Size = new System.Drawing.Size(90, 24);
            this.lblCodigoDeBarrasPagado.TabIndex = 5;
            this.lblCodigoDeBarrasPagado.Text = "PAGADO";
            this.lblCodigoDeBarrasPagado.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 450);
            this.Controls.Add(this.tbPrincipal);
            this.Controls.Add(this.lblConectado);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Validador de salida";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.tpContacto.ResumeLayout(false);
            this.tpContacto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tpPensiones.ResumeLayout(false);
            this.tpPensiones.PerformLayout();
            this.tcPensiones.ResumeLayout(false);
            this.tpLocal.ResumeLayout(false);
            this.tpLocal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBDLocal)).EndInit();
            this.tpServidor.ResumeLayout(false);
            this.tpServidor.PerformLayout();
            this.tpServidorWeb.ResumeLayout(false);
            this.tpServidorWeb.PerformLayout();
            this.gbValidarEspacios.ResumeLayout(false);
            this.gbValidarEspacios.PerformLayout();
            this.tpConfigurarValidador.ResumeLayout(false);
            this.tpConfigurarValidador.PerformLayout();
            this.tpConfigurarPLC.ResumeLayout(false);
            this.tpConfigurarPLC.PerformLayout();
            this.tpCodigoBarras.ResumeLayout(false);
            this.tpCodigoBarras.PerformLayout();
            this.tbPrincipal.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PLC.PLCConexion plc = new PLC.PLCConexion();

        CapaNegocio.Configuracion config = new CapaNegocio.Configuracion();

        CapaNegocio.BoletosLeidos bol = new CapaNegocio.BoletosLeidos();

        CapaNegocio.TBLicencias.MethodLicencias mLic = new CapaNegocio.TBLicencias.MethodLicencias();

        CapaNegocio.TBPensiones.MethodPensiones mPen = new CapaNegocio.TBPensiones.MethodPensiones();

        MySQLPensiones.MethodPensionesServidor mSer = new MySQLPensiones.MethodPensionesServidor();

        DBJson.RequestBoletoJson rBolJson = new DBJson.RequestBoletoJson();

        DBJson.RequestEspacios rEspacios = new DBJson.RequestEspacios();
    }
}
