namespace Galnelin.CuentasxCobrar
{
    partial class frmIngresoCaja
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            this.dsDocumentosPendientes = new Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja();
            this.tabPendientes = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grFacturasPendientes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabVales = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblTipoVale = new Infragistics.Win.Misc.UltraLabel();
            this.cbxTipoVale = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblNumeroCuenta = new Infragistics.Win.Misc.UltraLabel();
            this.cmbNumeroCuenta = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.PanelSuperior = new System.Windows.Forms.Panel();
            this.lblFechaPosteo = new Infragistics.Win.Misc.UltraLabel();
            this.cmbFechadePosteo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.opGridSeleccionado = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lblBuscar = new Infragistics.Win.Misc.UltraLabel();
            this.txtfiltropendientes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmdRefrescar = new Infragistics.Win.Misc.UltraButton();
            this.lblFacturaConsulta = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmdCOnsultaFormaPago = new Infragistics.Win.Misc.UltraButton();
            this.PanelBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.cmdTaller = new Infragistics.Win.Misc.UltraButton();
            this.cmdNotasCredito = new Infragistics.Win.Misc.UltraButton();
            this.cmdValesTaller = new Infragistics.Win.Misc.UltraButton();
            this.btnAnularFactura = new Infragistics.Win.Misc.UltraButton();
            this.btnEnrolar = new Infragistics.Win.Misc.UltraButton();
            this.btnDesenrolar = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.tmVerificadorVales = new System.Windows.Forms.Timer(this.components);
            this.ControladorPintadoBotonesDocumentosPendientes = new System.Windows.Forms.Timer(this.components);
            this.bkgwInteraccion = new System.ComponentModel.BackgroundWorker();
            this.bkgwPendientesImprimir = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dsDocumentosPendientes)).BeginInit();
            this.tabPendientes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grFacturasPendientes)).BeginInit();
            this.tabVales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTipoVale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNumeroCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.PanelSuperior.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechadePosteo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfiltropendientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            this.PanelBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // dsDocumentosPendientes
            // 
            this.dsDocumentosPendientes.DataSetName = "dsFacturasCaja";
            // 
            // tabPendientes
            // 
            this.tabPendientes.Controls.Add(this.grFacturasPendientes);
            this.tabPendientes.Location = new System.Drawing.Point(1, 23);
            this.tabPendientes.Name = "tabPendientes";
            this.tabPendientes.Size = new System.Drawing.Size(1096, 479);
            // 
            // grFacturasPendientes
            // 
            this.grFacturasPendientes.DataMember = "tipos";
            this.grFacturasPendientes.DataSource = this.dsDocumentosPendientes;
            this.grFacturasPendientes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grFacturasPendientes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grFacturasPendientes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grFacturasPendientes.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;
            this.grFacturasPendientes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grFacturasPendientes.Location = new System.Drawing.Point(0, 0);
            this.grFacturasPendientes.Name = "grFacturasPendientes";
            this.grFacturasPendientes.Size = new System.Drawing.Size(1096, 479);
            this.grFacturasPendientes.TabIndex = 0;
            this.grFacturasPendientes.AfterRowActivate += new System.EventHandler(this.grFacturasPendientes_AfterRowActivate);
            this.grFacturasPendientes.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.grFacturasPendientes_DoubleClickCell);
            this.grFacturasPendientes.DoubleClick += new System.EventHandler(this.grFacturasPendientes_DoubleClick);
            this.grFacturasPendientes.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grFacturasPendientes_InitializeRow);
            this.grFacturasPendientes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grFacturasPendientes_KeyDown);
            // 
            // tabVales
            // 
            this.tabVales.Controls.Add(this.lblTipoVale);
            this.tabVales.Controls.Add(this.cbxTipoVale);
            this.tabVales.Controls.Add(this.lblNumeroCuenta);
            this.tabVales.Controls.Add(this.cmbNumeroCuenta);
            this.tabVales.Location = new System.Drawing.Point(1, 23);
            this.tabVales.Name = "tabVales";
            this.tabVales.Size = new System.Drawing.Size(1096, 479);
            // 
            // lblTipoVale
            // 
            this.lblTipoVale.Location = new System.Drawing.Point(16, 20);
            this.lblTipoVale.Name = "lblTipoVale";
            this.lblTipoVale.Size = new System.Drawing.Size(120, 20);
            this.lblTipoVale.Text = "Tipo de vale:";
            // 
            // cbxTipoVale
            // 
            this.cbxTipoVale.Location = new System.Drawing.Point(140, 18);
            this.cbxTipoVale.Name = "cbxTipoVale";
            this.cbxTipoVale.Size = new System.Drawing.Size(260, 22);
            this.cbxTipoVale.TabIndex = 0;
            // 
            // lblNumeroCuenta
            // 
            this.lblNumeroCuenta.Location = new System.Drawing.Point(16, 52);
            this.lblNumeroCuenta.Name = "lblNumeroCuenta";
            this.lblNumeroCuenta.Size = new System.Drawing.Size(120, 20);
            this.lblNumeroCuenta.Text = "Cuenta bancaria:";
            // 
            // cmbNumeroCuenta
            // 
            this.cmbNumeroCuenta.Location = new System.Drawing.Point(140, 50);
            this.cmbNumeroCuenta.Name = "cmbNumeroCuenta";
            this.cmbNumeroCuenta.Size = new System.Drawing.Size(260, 22);
            this.cmbNumeroCuenta.TabIndex = 1;
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.tabPendientes);
            this.uTab.Controls.Add(this.tabVales);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Location = new System.Drawing.Point(0, 112);
            this.uTab.Name = "uTab";
            this.uTab.Size = new System.Drawing.Size(1100, 505);
            this.uTab.TabIndex = 1;
            ultraTab1.TabPage = this.tabPendientes;
            ultraTab1.Text = "Documentos Pendientes";
            ultraTab2.TabPage = this.tabVales;
            ultraTab2.Text = "Vales y Depósitos";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // PanelSuperior
            // 
            this.PanelSuperior.Controls.Add(this.lblFechaPosteo);
            this.PanelSuperior.Controls.Add(this.cmbFechadePosteo);
            this.PanelSuperior.Controls.Add(this.opGridSeleccionado);
            this.PanelSuperior.Controls.Add(this.lblBuscar);
            this.PanelSuperior.Controls.Add(this.txtfiltropendientes);
            this.PanelSuperior.Controls.Add(this.cmdRefrescar);
            this.PanelSuperior.Controls.Add(this.lblFacturaConsulta);
            this.PanelSuperior.Controls.Add(this.ultraTextEditor2);
            this.PanelSuperior.Controls.Add(this.cmdCOnsultaFormaPago);
            this.PanelSuperior.Controls.Add(this.PanelBotones);
            this.PanelSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSuperior.Location = new System.Drawing.Point(0, 0);
            this.PanelSuperior.Name = "PanelSuperior";
            this.PanelSuperior.Size = new System.Drawing.Size(1100, 112);
            this.PanelSuperior.TabIndex = 0;
            // 
            // lblFechaPosteo
            // 
            this.lblFechaPosteo.Location = new System.Drawing.Point(12, 12);
            this.lblFechaPosteo.Name = "lblFechaPosteo";
            this.lblFechaPosteo.Size = new System.Drawing.Size(100, 20);
            this.lblFechaPosteo.Text = "Fecha de posteo:";
            // 
            // cmbFechadePosteo
            // 
            this.cmbFechadePosteo.Location = new System.Drawing.Point(114, 9);
            this.cmbFechadePosteo.Name = "cmbFechadePosteo";
            this.cmbFechadePosteo.Size = new System.Drawing.Size(120, 21);
            this.cmbFechadePosteo.TabIndex = 0;
            // 
            // opGridSeleccionado
            // 
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "Pendientes";
            this.opGridSeleccionado.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.opGridSeleccionado.Location = new System.Drawing.Point(250, 10);
            this.opGridSeleccionado.Name = "opGridSeleccionado";
            this.opGridSeleccionado.Size = new System.Drawing.Size(110, 20);
            this.opGridSeleccionado.TabIndex = 1;
            this.opGridSeleccionado.Value = 1;
            // 
            // lblBuscar
            // 
            this.lblBuscar.Location = new System.Drawing.Point(372, 12);
            this.lblBuscar.Name = "lblBuscar";
            this.lblBuscar.Size = new System.Drawing.Size(50, 20);
            this.lblBuscar.Text = "Buscar:";
            // 
            // txtfiltropendientes
            // 
            this.txtfiltropendientes.Location = new System.Drawing.Point(424, 9);
            this.txtfiltropendientes.Name = "txtfiltropendientes";
            this.txtfiltropendientes.Size = new System.Drawing.Size(220, 21);
            this.txtfiltropendientes.TabIndex = 2;
            this.txtfiltropendientes.ValueChanged += new System.EventHandler(this.txtfiltropendientes_ValueChanged);
            // 
            // cmdRefrescar
            // 
            this.cmdRefrescar.Location = new System.Drawing.Point(654, 7);
            this.cmdRefrescar.Name = "cmdRefrescar";
            this.cmdRefrescar.Size = new System.Drawing.Size(90, 25);
            this.cmdRefrescar.TabIndex = 3;
            this.cmdRefrescar.Text = "Refrescar";
            this.cmdRefrescar.Click += new System.EventHandler(this.cmdRefrescar_Click);
            // 
            // lblFacturaConsulta
            // 
            this.lblFacturaConsulta.Location = new System.Drawing.Point(760, 12);
            this.lblFacturaConsulta.Name = "lblFacturaConsulta";
            this.lblFacturaConsulta.Size = new System.Drawing.Size(60, 20);
            this.lblFacturaConsulta.Text = "Factura:";
            // 
            // ultraTextEditor2
            // 
            this.ultraTextEditor2.Location = new System.Drawing.Point(822, 9);
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.Size = new System.Drawing.Size(110, 21);
            this.ultraTextEditor2.TabIndex = 4;
            // 
            // cmdCOnsultaFormaPago
            // 
            this.cmdCOnsultaFormaPago.Location = new System.Drawing.Point(938, 7);
            this.cmdCOnsultaFormaPago.Name = "cmdCOnsultaFormaPago";
            this.cmdCOnsultaFormaPago.Size = new System.Drawing.Size(150, 25);
            this.cmdCOnsultaFormaPago.TabIndex = 5;
            this.cmdCOnsultaFormaPago.Text = "Consultar forma de pago";
            this.cmdCOnsultaFormaPago.Click += new System.EventHandler(this.cmdCOnsultaFormaPago_Click);
            // 
            // PanelBotones
            // 
            this.PanelBotones.Controls.Add(this.cmdTaller);
            this.PanelBotones.Controls.Add(this.cmdNotasCredito);
            this.PanelBotones.Controls.Add(this.cmdValesTaller);
            this.PanelBotones.Controls.Add(this.btnAnularFactura);
            this.PanelBotones.Controls.Add(this.btnEnrolar);
            this.PanelBotones.Controls.Add(this.btnDesenrolar);
            this.PanelBotones.Controls.Add(this.ultraButton1);
            this.PanelBotones.Location = new System.Drawing.Point(8, 44);
            this.PanelBotones.Name = "PanelBotones";
            this.PanelBotones.Size = new System.Drawing.Size(1084, 60);
            this.PanelBotones.TabIndex = 6;
            // 
            // cmdTaller
            // 
            this.cmdTaller.Name = "cmdTaller";
            this.cmdTaller.Size = new System.Drawing.Size(140, 50);
            this.cmdTaller.TabIndex = 0;
            this.cmdTaller.Text = "Facturas Taller";
            this.cmdTaller.Click += new System.EventHandler(this.cmdTaller_Click);
            // 
            // cmdNotasCredito
            // 
            this.cmdNotasCredito.Name = "cmdNotasCredito";
            this.cmdNotasCredito.Size = new System.Drawing.Size(140, 50);
            this.cmdNotasCredito.TabIndex = 1;
            this.cmdNotasCredito.Text = "Notas de Crédito";
            this.cmdNotasCredito.Click += new System.EventHandler(this.cmdNotasCredito_Click);
            // 
            // cmdValesTaller
            // 
            this.cmdValesTaller.Name = "cmdValesTaller";
            this.cmdValesTaller.Size = new System.Drawing.Size(140, 50);
            this.cmdValesTaller.TabIndex = 2;
            this.cmdValesTaller.Text = "Vales Taller";
            this.cmdValesTaller.Click += new System.EventHandler(this.cmdValesTaller_Click);
            // 
            // btnAnularFactura
            // 
            this.btnAnularFactura.Name = "btnAnularFactura";
            this.btnAnularFactura.Size = new System.Drawing.Size(140, 50);
            this.btnAnularFactura.TabIndex = 3;
            this.btnAnularFactura.Text = "Anular";
            this.btnAnularFactura.Click += new System.EventHandler(this.btnAnularFactura_Click);
            // 
            // btnEnrolar
            // 
            this.btnEnrolar.Name = "btnEnrolar";
            this.btnEnrolar.Size = new System.Drawing.Size(140, 50);
            this.btnEnrolar.TabIndex = 4;
            this.btnEnrolar.Text = "Enrolar";
            this.btnEnrolar.Click += new System.EventHandler(this.btnEnrolar_Click);
            // 
            // btnDesenrolar
            // 
            this.btnDesenrolar.Name = "btnDesenrolar";
            this.btnDesenrolar.Size = new System.Drawing.Size(140, 50);
            this.btnDesenrolar.TabIndex = 5;
            this.btnDesenrolar.Text = "Desenrolar";
            this.btnDesenrolar.Click += new System.EventHandler(this.btnDesenrolar_Click);
            // 
            // ultraButton1
            // 
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(140, 50);
            this.ultraButton1.TabIndex = 6;
            this.ultraButton1.Text = "Cerrar";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // tmVerificadorVales
            // 
            this.tmVerificadorVales.Interval = 60000;
            this.tmVerificadorVales.Tick += new System.EventHandler(this.tmVerificadorVales_Tick);
            // 
            // ControladorPintadoBotonesDocumentosPendientes
            // 
            this.ControladorPintadoBotonesDocumentosPendientes.Interval = 10000;
            this.ControladorPintadoBotonesDocumentosPendientes.Tick += new System.EventHandler(this.ControladorPintadoBotonesDocumentosPendientes_Tick);
            // 
            // bkgwInteraccion
            // 
            this.bkgwInteraccion.WorkerSupportsCancellation = true;
            // 
            // bkgwPendientesImprimir
            // 
            this.bkgwPendientesImprimir.WorkerSupportsCancellation = true;
            // 
            // frmIngresoCaja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 617);
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.PanelSuperior);
            this.KeyPreview = true;
            this.Name = "frmIngresoCaja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ingreso de Caja";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIngresoCaja_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dsDocumentosPendientes)).EndInit();
            this.tabPendientes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grFacturasPendientes)).EndInit();
            this.tabVales.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxTipoVale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNumeroCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.PanelSuperior.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechadePosteo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfiltropendientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            this.PanelBotones.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja dsDocumentosPendientes;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl uTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPendientes;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabVales;
        private Infragistics.Win.UltraWinGrid.UltraGrid grFacturasPendientes;
        private Infragistics.Win.Misc.UltraLabel lblTipoVale;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbxTipoVale;
        private Infragistics.Win.Misc.UltraLabel lblNumeroCuenta;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbNumeroCuenta;
        private System.Windows.Forms.Panel PanelSuperior;
        private Infragistics.Win.Misc.UltraLabel lblFechaPosteo;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cmbFechadePosteo;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet opGridSeleccionado;
        private Infragistics.Win.Misc.UltraLabel lblBuscar;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtfiltropendientes;
        private Infragistics.Win.Misc.UltraButton cmdRefrescar;
        private Infragistics.Win.Misc.UltraLabel lblFacturaConsulta;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
        private Infragistics.Win.Misc.UltraButton cmdCOnsultaFormaPago;
        private System.Windows.Forms.FlowLayoutPanel PanelBotones;
        private Infragistics.Win.Misc.UltraButton cmdTaller;
        private Infragistics.Win.Misc.UltraButton cmdNotasCredito;
        private Infragistics.Win.Misc.UltraButton cmdValesTaller;
        private Infragistics.Win.Misc.UltraButton btnAnularFactura;
        private Infragistics.Win.Misc.UltraButton btnEnrolar;
        private Infragistics.Win.Misc.UltraButton btnDesenrolar;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private System.Windows.Forms.Timer tmVerificadorVales;
        private System.Windows.Forms.Timer ControladorPintadoBotonesDocumentosPendientes;
        private System.ComponentModel.BackgroundWorker bkgwInteraccion;
        private System.ComponentModel.BackgroundWorker bkgwPendientesImprimir;
    }
}
