namespace Galnelin.CuentasxCobrar
{
    // The controls are declared in frmSeleccioneFormaPago.cs ("Atributos").
    partial class frmSeleccioneFormaPago
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.PanelSuperior = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumeroFactura = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblNombreCliente = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblUsuario = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCodigoCajero = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCajeroLogueado = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCajera = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.lblFormaNegociado = new Infragistics.Win.Misc.UltraLabel();
            this.lblExtraF = new Infragistics.Win.Misc.UltraLabel();
            this.lblRefactura = new Infragistics.Win.Misc.UltraLabel();
            this.lblNotaCredito = new Infragistics.Win.Misc.UltraLabel();
            this.lblDescuentoAplicado = new System.Windows.Forms.Label();
            this.lblAcreditarPuntosCliente = new System.Windows.Forms.Label();
            this.PanelCentral = new System.Windows.Forms.Panel();
            this.grFormaPago = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PanelMedioInferior = new System.Windows.Forms.Panel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtValorInicial = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMontoACancelar = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCambio = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblSinDescuentoBanpais = new Infragistics.Win.Misc.UltraLabel();
            this.txtSinDescuentoBanpais = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkPostearPuntos = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkSeleccionado = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbFormaPago = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraNumericEditor1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.PanelInferior = new System.Windows.Forms.Panel();
            this.cmdAceptar = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
            this.button1 = new System.Windows.Forms.Button();
            this.btnAnular = new Infragistics.Win.Misc.UltraButton();
            this.cmdVerFormaPagoAnterior = new System.Windows.Forms.Button();
            this.cmdDescuentoBanpais = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerNotaCreditoAsociada = new System.ComponentModel.BackgroundWorker();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::Galnelin.Core.Compras_Dashboard.Componentes.frmEspera), true, true, typeof(System.Windows.Forms.Form));
            this.PanelSuperior.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoCajero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCajeroLogueado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCajera)).BeginInit();
            this.PanelCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grFormaPago)).BeginInit();
            this.PanelMedioInferior.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorInicial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoACancelar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCambio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSinDescuentoBanpais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPostearPuntos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSeleccionado)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).BeginInit();
            this.PanelInferior.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelSuperior
            // 
            this.PanelSuperior.Controls.Add(this.groupBox1);
            this.PanelSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSuperior.Location = new System.Drawing.Point(0, 0);
            this.PanelSuperior.Name = "PanelSuperior";
            this.PanelSuperior.Size = new System.Drawing.Size(700, 150);
            this.PanelSuperior.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Controls.Add(this.txtNumeroFactura);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.lblNombreCliente);
            this.groupBox1.Controls.Add(this.ultraLabel3);
            this.groupBox1.Controls.Add(this.lblUsuario);
            this.groupBox1.Controls.Add(this.ultraLabel8);
            this.groupBox1.Controls.Add(this.txtCodigoCajero);
            this.groupBox1.Controls.Add(this.txtCajeroLogueado);
            this.groupBox1.Controls.Add(this.ultraLabel7);
            this.groupBox1.Controls.Add(this.cmbCajera);
            this.groupBox1.Controls.Add(this.ultraLabel9);
            this.groupBox1.Controls.Add(this.lblFormaNegociado);
            this.groupBox1.Controls.Add(this.lblExtraF);
            this.groupBox1.Controls.Add(this.lblRefactura);
            this.groupBox1.Controls.Add(this.lblNotaCredito);
            this.groupBox1.Controls.Add(this.lblDescuentoAplicado);
            this.groupBox1.Controls.Add(this.lblAcreditarPuntosCliente);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "Documento";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(10, 22);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(80, 20);
            this.ultraLabel1.Text = "Número:";
            // 
            // txtNumeroFactura
            // 
            this.txtNumeroFactura.Location = new System.Drawing.Point(92, 19);
            this.txtNumeroFactura.Name = "txtNumeroFactura";
            this.txtNumeroFactura.ReadOnly = true;
            this.txtNumeroFactura.Size = new System.Drawing.Size(250, 21);
            this.txtNumeroFactura.TabIndex = 0;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(10, 48);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(80, 20);
            this.ultraLabel2.Text = "Cliente:";
            // 
            // lblNombreCliente
            // 
            this.lblNombreCliente.Location = new System.Drawing.Point(92, 48);
            this.lblNombreCliente.Name = "lblNombreCliente";
            this.lblNombreCliente.Size = new System.Drawing.Size(330, 20);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(10, 74);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(80, 20);
            this.ultraLabel3.Text = "Usuario:";
            // 
            // lblUsuario
            // 
            this.lblUsuario.Location = new System.Drawing.Point(92, 74);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(150, 20);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(10, 100);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(80, 20);
            this.ultraLabel8.Text = "Cajero:";
            // 
            // txtCodigoCajero
            // 
            this.txtCodigoCajero.Location = new System.Drawing.Point(92, 97);
            this.txtCodigoCajero.Name = "txtCodigoCajero";
            this.txtCodigoCajero.ReadOnly = true;
            this.txtCodigoCajero.Size = new System.Drawing.Size(60, 21);
            this.txtCodigoCajero.TabIndex = 1;
            // 
            // txtCajeroLogueado
            // 
            this.txtCajeroLogueado.Location = new System.Drawing.Point(156, 97);
            this.txtCajeroLogueado.Name = "txtCajeroLogueado";
            this.txtCajeroLogueado.ReadOnly = true;
            this.txtCajeroLogueado.Size = new System.Drawing.Size(186, 21);
            this.txtCajeroLogueado.TabIndex = 2;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(10, 124);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(80, 20);
            this.ultraLabel7.Text = "Cajera:";
            this.ultraLabel7.Visible = false;
            // 
            // cmbCajera
            // 
            this.cmbCajera.Location = new System.Drawing.Point(92, 122);
            this.cmbCajera.Name = "cmbCajera";
            this.cmbCajera.Size = new System.Drawing.Size(250, 22);
            this.cmbCajera.TabIndex = 3;
            this.cmbCajera.Visible = false;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(440, 22);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(120, 20);
            this.ultraLabel9.Text = "Forma negociada:";
            // 
            // lblFormaNegociado
            // 
            appearance1.ForeColor = System.Drawing.Color.Blue;
            this.lblFormaNegociado.Appearance = appearance1;
            this.lblFormaNegociado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblFormaNegociado.Location = new System.Drawing.Point(440, 44);
            this.lblFormaNegociado.Name = "lblFormaNegociado";
            this.lblFormaNegociado.Size = new System.Drawing.Size(250, 20);
            // 
            // lblExtraF
            // 
            this.lblExtraF.Location = new System.Drawing.Point(440, 66);
            this.lblExtraF.Name = "lblExtraF";
            this.lblExtraF.Size = new System.Drawing.Size(250, 18);
            this.lblExtraF.Visible = false;
            // 
            // lblRefactura
            // 
            this.lblRefactura.Location = new System.Drawing.Point(440, 86);
            this.lblRefactura.Name = "lblRefactura";
            this.lblRefactura.Size = new System.Drawing.Size(250, 18);
            this.lblRefactura.Visible = false;
            // 
            // lblNotaCredito
            // 
            appearance2.ForeColor = System.Drawing.Color.Blue;
            this.lblNotaCredito.Appearance = appearance2;
            this.lblNotaCredito.Location = new System.Drawing.Point(440, 106);
            this.lblNotaCredito.Name = "lblNotaCredito";
            this.lblNotaCredito.Size = new System.Drawing.Size(250, 18);
            this.lblNotaCredito.Visible = false;
            // 
            // lblDescuentoAplicado
            // 
            this.lblDescuentoAplicado.ForeColor = System.Drawing.Color.Green;
            this.lblDescuentoAplicado.Location = new System.Drawing.Point(440, 126);
            this.lblDescuentoAplicado.Name = "lblDescuentoAplicado";
            this.lblDescuentoAplicado.Size = new System.Drawing.Size(250, 18);
            this.lblDescuentoAplicado.Text = "DESCUENTO BANPAIS APLICADO";
            this.lblDescuentoAplicado.Visible = false;
            // 
            // lblAcreditarPuntosCliente
            // 
            this.lblAcreditarPuntosCliente.ForeColor = System.Drawing.Color.Red;
            this.lblAcreditarPuntosCliente.Location = new System.Drawing.Point(10, 128);
            this.lblAcreditarPuntosCliente.Name = "lblAcreditarPuntosCliente";
            this.lblAcreditarPuntosCliente.Size = new System.Drawing.Size(330, 18);
            this.lblAcreditarPuntosCliente.Text = "Esta factura no acredita puntos al cliente";
            this.lblAcreditarPuntosCliente.Visible = false;
            // 
            // PanelCentral
            // 
            this.PanelCentral.Controls.Add(this.grFormaPago);
            this.PanelCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelCentral.Name = "PanelCentral";
            this.PanelCentral.TabIndex = 1;
            // 
            // grFormaPago
            // 
            this.grFormaPago.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grFormaPago.Name = "grFormaPago";
            this.grFormaPago.TabIndex = 0;
            this.grFormaPago.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grFormaPago_AfterCellUpdate);
            this.grFormaPago.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grFormaPago_BeforeCellUpdate);
            this.grFormaPago.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grFormaPago_BeforeRowUpdate);
            this.grFormaPago.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grFormaPago_KeyDown);
            // 
            // PanelMedioInferior
            // 
            this.PanelMedioInferior.Controls.Add(this.ultraLabel4);
            this.PanelMedioInferior.Controls.Add(this.txtValorInicial);
            this.PanelMedioInferior.Controls.Add(this.ultraLabel5);
            this.PanelMedioInferior.Controls.Add(this.txtMontoACancelar);
            this.PanelMedioInferior.Controls.Add(this.ultraLabel6);
            this.PanelMedioInferior.Controls.Add(this.txtCambio);
            this.PanelMedioInferior.Controls.Add(this.lblSinDescuentoBanpais);
            this.PanelMedioInferior.Controls.Add(this.txtSinDescuentoBanpais);
            this.PanelMedioInferior.Controls.Add(this.chkPostearPuntos);
            this.PanelMedioInferior.Controls.Add(this.panel2);
            this.PanelMedioInferior.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelMedioInferior.Name = "PanelMedioInferior";
            this.PanelMedioInferior.Size = new System.Drawing.Size(700, 70);
            this.PanelMedioInferior.TabIndex = 2;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(10, 10);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(90, 20);
            this.ultraLabel4.Text = "Valor a pagar:";
            // 
            // txtValorInicial
            // 
            this.txtValorInicial.FormatString = "#,##0.00";
            this.txtValorInicial.Location = new System.Drawing.Point(102, 7);
            this.txtValorInicial.MaskInput = "nnnnnnnnn.nn";
            this.txtValorInicial.Name = "txtValorInicial";
            this.txtValorInicial.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtValorInicial.ReadOnly = true;
            this.txtValorInicial.Size = new System.Drawing.Size(110, 21);
            this.txtValorInicial.TabIndex = 0;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(226, 10);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(50, 20);
            this.ultraLabel5.Text = "Saldo:";
            // 
            // txtMontoACancelar
            // 
            this.txtMontoACancelar.FormatString = "#,##0.00";
            this.txtMontoACancelar.Location = new System.Drawing.Point(278, 7);
            this.txtMontoACancelar.MaskInput = "-nnnnnnnnn.nn";
            this.txtMontoACancelar.Name = "txtMontoACancelar";
            this.txtMontoACancelar.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtMontoACancelar.ReadOnly = true;
            this.txtMontoACancelar.Size = new System.Drawing.Size(110, 21);
            this.txtMontoACancelar.TabIndex = 1;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(402, 10);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(56, 20);
            this.ultraLabel6.Text = "Cambio:";
            // 
            // txtCambio
            // 
            this.txtCambio.FormatString = "#,##0.00";
            this.txtCambio.Location = new System.Drawing.Point(460, 7);
            this.txtCambio.MaskInput = "nnnnnnnnn.nn";
            this.txtCambio.Name = "txtCambio";
            this.txtCambio.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtCambio.ReadOnly = true;
            this.txtCambio.Size = new System.Drawing.Size(110, 21);
            this.txtCambio.TabIndex = 2;
            // 
            // lblSinDescuentoBanpais
            // 
            this.lblSinDescuentoBanpais.Location = new System.Drawing.Point(10, 40);
            this.lblSinDescuentoBanpais.Name = "lblSinDescuentoBanpais";
            this.lblSinDescuentoBanpais.Size = new System.Drawing.Size(90, 20);
            this.lblSinDescuentoBanpais.Text = "Sin descuento:";
            this.lblSinDescuentoBanpais.Visible = false;
            // 
            // txtSinDescuentoBanpais
            // 
            this.txtSinDescuentoBanpais.FormatString = "#,##0.00";
            this.txtSinDescuentoBanpais.Location = new System.Drawing.Point(102, 37);
            this.txtSinDescuentoBanpais.Name = "txtSinDescuentoBanpais";
            this.txtSinDescuentoBanpais.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtSinDescuentoBanpais.ReadOnly = true;
            this.txtSinDescuentoBanpais.Size = new System.Drawing.Size(110, 21);
            this.txtSinDescuentoBanpais.TabIndex = 3;
            this.txtSinDescuentoBanpais.Visible = false;
            // 
            // chkPostearPuntos
            // 
            this.chkPostearPuntos.Checked = true;
            this.chkPostearPuntos.Location = new System.Drawing.Point(402, 38);
            this.chkPostearPuntos.Name = "chkPostearPuntos";
            this.chkPostearPuntos.Size = new System.Drawing.Size(170, 20);
            this.chkPostearPuntos.TabIndex = 4;
            this.chkPostearPuntos.Text = "Acreditar puntos al cliente";
            this.chkPostearPuntos.CheckedChanged += new System.EventHandler(this.chkPostearPuntos_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkSeleccionado);
            this.panel2.Controls.Add(this.cmbFormaPago);
            this.panel2.Controls.Add(this.ultraNumericEditor1);
            this.panel2.Location = new System.Drawing.Point(580, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(110, 60);
            this.panel2.Visible = false;
            // 
            // chkSeleccionado
            // 
            this.chkSeleccionado.Location = new System.Drawing.Point(0, 0);
            this.chkSeleccionado.Name = "chkSeleccionado";
            this.chkSeleccionado.Size = new System.Drawing.Size(100, 20);
            // 
            // cmbFormaPago
            // 
            this.cmbFormaPago.Location = new System.Drawing.Point(0, 20);
            this.cmbFormaPago.Name = "cmbFormaPago";
            this.cmbFormaPago.Size = new System.Drawing.Size(100, 20);
            // 
            // ultraNumericEditor1
            // 
            this.ultraNumericEditor1.Location = new System.Drawing.Point(0, 40);
            this.ultraNumericEditor1.Name = "ultraNumericEditor1";
            this.ultraNumericEditor1.Size = new System.Drawing.Size(100, 20);
            // 
            // PanelInferior
            // 
            this.PanelInferior.Controls.Add(this.cmdAceptar);
            this.PanelInferior.Controls.Add(this.cmdCancelar);
            this.PanelInferior.Controls.Add(this.cmdLimpiar);
            this.PanelInferior.Controls.Add(this.button1);
            this.PanelInferior.Controls.Add(this.btnAnular);
            this.PanelInferior.Controls.Add(this.cmdVerFormaPagoAnterior);
            this.PanelInferior.Controls.Add(this.cmdDescuentoBanpais);
            this.PanelInferior.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelInferior.Name = "PanelInferior";
            this.PanelInferior.Size = new System.Drawing.Size(700, 50);
            this.PanelInferior.TabIndex = 3;
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.Location = new System.Drawing.Point(10, 10);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(90, 30);
            this.cmdAceptar.TabIndex = 0;
            this.cmdAceptar.Text = "Aceptar";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Location = new System.Drawing.Point(104, 10);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(90, 30);
            this.cmdCancelar.TabIndex = 1;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdLimpiar
            // 
            this.cmdLimpiar.Location = new System.Drawing.Point(198, 10);
            this.cmdLimpiar.Name = "cmdLimpiar";
            this.cmdLimpiar.Size = new System.Drawing.Size(90, 30);
            this.cmdLimpiar.TabIndex = 2;
            this.cmdLimpiar.Text = "Limpiar";
            this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Orange;
            this.button1.Location = new System.Drawing.Point(292, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 30);
            this.button1.TabIndex = 3;
            this.button1.Text = "Imprimir";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnAnular
            // 
            this.btnAnular.Location = new System.Drawing.Point(386, 10);
            this.btnAnular.Name = "btnAnular";
            this.btnAnular.Size = new System.Drawing.Size(90, 30);
            this.btnAnular.TabIndex = 4;
            this.btnAnular.Text = "Anular";
            this.btnAnular.Click += new System.EventHandler(this.btnAnular_Click);
            // 
            // cmdVerFormaPagoAnterior
            // 
            this.cmdVerFormaPagoAnterior.Location = new System.Drawing.Point(480, 10);
            this.cmdVerFormaPagoAnterior.Name = "cmdVerFormaPagoAnterior";
            this.cmdVerFormaPagoAnterior.Size = new System.Drawing.Size(100, 30);
            this.cmdVerFormaPagoAnterior.TabIndex = 5;
            this.cmdVerFormaPagoAnterior.Text = "Pago anterior";
            this.cmdVerFormaPagoAnterior.Visible = false;
            this.cmdVerFormaPagoAnterior.Click += new System.EventHandler(this.cmdVerFormaPagoAnterior_Click);
            // 
            // cmdDescuentoBanpais
            // 
            this.cmdDescuentoBanpais.Location = new System.Drawing.Point(584, 10);
            this.cmdDescuentoBanpais.Name = "cmdDescuentoBanpais";
            this.cmdDescuentoBanpais.Size = new System.Drawing.Size(106, 30);
            this.cmdDescuentoBanpais.TabIndex = 6;
            this.cmdDescuentoBanpais.Text = "DESCUENTO BANPAIS";
            this.cmdDescuentoBanpais.Visible = false;
            this.cmdDescuentoBanpais.Click += new System.EventHandler(this.cmdDescuentoBanpais_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // backgroundWorkerNotaCreditoAsociada
            // 
            this.backgroundWorkerNotaCreditoAsociada.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerNotaCreditoAsociada_DoWork);
            // 
            // frmSeleccioneFormaPago
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.PanelCentral);
            this.Controls.Add(this.PanelMedioInferior);
            this.Controls.Add(this.PanelInferior);
            this.Controls.Add(this.PanelSuperior);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSeleccioneFormaPago";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleccione la Forma de Pago";
            this.Activated += new System.EventHandler(this.frmSeleccioneFormaPago_Activated);
            this.Load += new System.EventHandler(this.frmSeleccioneFormaPago_Load);
            this.PanelSuperior.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoCajero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCajeroLogueado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCajera)).EndInit();
            this.PanelCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grFormaPago)).EndInit();
            this.PanelMedioInferior.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtValorInicial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoACancelar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCambio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSinDescuentoBanpais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPostearPuntos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSeleccionado)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).EndInit();
            this.PanelInferior.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
