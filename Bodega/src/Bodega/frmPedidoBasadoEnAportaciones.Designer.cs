namespace Bodega
{
    public partial class frmPedidoBasadoEnAportaciones
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Devart.Data.PostgreSql.PgSqlConnection psConnection;
        private Galnelin.Core.Users_Login.UsersLogin UsuarioLogueado;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbDesde;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbHasta;
        private Infragistics.Win.Misc.UltraButton cmdCargarAportaciones;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdDetalle;
        private Bodega.Datasets.dsAportaciones dsAportaciones1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Infragistics.Win.Misc.UltraButton cmdLimpiar;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl uTabPrincipal;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Inventario cConsulta_Inventario1;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Transito cConsulta_Transito1;
        private System.ComponentModel.BackgroundWorker bgwCargarInfoProductoEquivalente;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter Exportador;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbEstados;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbEstadosDetalle;
        private Bodega.Control.cConsultaEstadisticasAportaciones cConsultaEstadisticasAportaciones1;
        private Galnelin.WorkShop.DataSets.dsEntregas dsEntregas1;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_DatosProducto cConsulta_DatosProducto1;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Proveedores cConsulta_Proveedores1;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Pedido cConsulta_Pedido1;
        private System.Windows.Forms.RadioButton rdMostrarTodas;
        private System.Windows.Forms.RadioButton rdOcultarAportaciones;
        private Galnelin.Bodega.AdminProductos.Componentes.cListadoProductosSolicitados cListadoProductosSolicitados1;
        private Infragistics.Win.Misc.UltraTilePanel ultraTilePanel1;
        private Infragistics.Win.Misc.UltraTile tile_inventario;
        private Infragistics.Win.Misc.UltraTile tile_listado_productos_solicitados;
        private System.Windows.Forms.CheckBox chkConsultaInventario;
        private System.Windows.Forms.CheckBox chkProductosSolicitados;
        private System.Windows.Forms.CheckBox chkTransito;
        private System.Windows.Forms.CheckBox chkProveedores;
        private Galnelin.Core.BarcodeReader.Compras.cControlPedidoAportaciones_Core cControlPedidoAportaciones_Core1;
        private Infragistics.Win.Misc.UltraButton cmdNuevaConsulta;
        private Infragistics.Win.Misc.UltraTile ultraTile1;
        private System.ComponentModel.BackgroundWorker bgCargarComponentes;
        private Infragistics.Win.Misc.UltraTile ultraTile2;
        private System.ComponentModel.BackgroundWorker bgCargarTabsProductosEquivalentes;
        private System.ComponentModel.BackgroundWorker bgCargarInventario;
        private Infragistics.Win.Misc.UltraTile tile_proveedores;
        private Infragistics.Win.Misc.UltraTile tile_transito;
        private Infragistics.Win.Misc.UltraTile utEstadisticasAPortaciones;
        private System.Windows.Forms.CheckBox checkBox1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDuplicados;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPedidoBasadoEnAportaciones));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estadoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estadoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estado_detalle_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("AportacionPedido2", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numero_parte");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("marca");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidadpedida");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trabajada");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aportacion_detalle_id");
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbDesde = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmbHasta = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmdCargarAportaciones = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.chkDuplicados = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.rdOcultarAportaciones = new System.Windows.Forms.RadioButton();
            this.rdMostrarTodas = new System.Windows.Forms.RadioButton();
            this.cmdNuevaConsulta = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
            this.uTabPrincipal = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.bgwCargarInfoProductoEquivalente = new System.ComponentModel.BackgroundWorker();
            this.Exportador = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbEstados = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cmbEstadosDetalle = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraTilePanel1 = new Infragistics.Win.Misc.UltraTilePanel();
            this.tile_inventario = new Infragistics.Win.Misc.UltraTile();
            this.cConsulta_Inventario1 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Inventario();
            this.tile_listado_productos_solicitados = new Infragistics.Win.Misc.UltraTile();
            this.cListadoProductosSolicitados1 = new Galnelin.Bodega.AdminProductos.Componentes.cListadoProductosSolicitados();
            this.tile_proveedores = new Infragistics.Win.Misc.UltraTile();
            this.cConsulta_Proveedores1 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Proveedores();
            this.tile_transito = new Infragistics.Win.Misc.UltraTile();
            this.cConsulta_Transito1 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Transito();
            this.utEstadisticasAPortaciones = new Infragistics.Win.Misc.UltraTile();
            this.cConsultaEstadisticasAportaciones1 = new Bodega.Control.cConsultaEstadisticasAportaciones();
            this.chkConsultaInventario = new System.Windows.Forms.CheckBox();
            this.chkProductosSolicitados = new System.Windows.Forms.CheckBox();
            this.chkTransito = new System.Windows.Forms.CheckBox();
            this.chkProveedores = new System.Windows.Forms.CheckBox();
            this.grdDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsAportaciones1 = new Bodega.Datasets.dsAportaciones();
            this.ultraTile1 = new Infragistics.Win.Misc.UltraTile();
            this.bgCargarComponentes = new System.ComponentModel.BackgroundWorker();
            this.ultraTile2 = new Infragistics.Win.Misc.UltraTile();
            this.bgCargarTabsProductosEquivalentes = new System.ComponentModel.BackgroundWorker();
            this.bgCargarInventario = new System.ComponentModel.BackgroundWorker();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.cControlPedidoAportaciones_Core1 = new Galnelin.Core.BarcodeReader.Compras.cControlPedidoAportaciones_Core();
            this.cConsulta_Pedido1 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Pedido();
            this.cConsulta_DatosProducto1 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_DatosProducto();
            this.dsEntregas1 = new Galnelin.WorkShop.DataSets.dsEntregas();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDuplicados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTabPrincipal)).BeginInit();
            this.uTabPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstadosDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTilePanel1)).BeginInit();
            this.ultraTilePanel1.SuspendLayout();
            this.tile_inventario.SuspendLayout();
            this.tile_listado_productos_solicitados.SuspendLayout();
            this.tile_proveedores.SuspendLayout();
            this.tile_transito.SuspendLayout();
            this.utEstadisticasAPortaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAportaciones1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEntregas1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Location = new System.Drawing.Point(17, 15);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(57, 27);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Desde:";
            // 
            // ultraLabel2
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.Location = new System.Drawing.Point(201, 17);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(57, 22);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Hasta:";
            // 
            // cmbDesde
            // 
            appearance3.TextHAlignAsString = "Center";
            this.cmbDesde.Appearance = appearance3;
            this.cmbDesde.DateButtons.Add(dateButton1);
            this.cmbDesde.Location = new System.Drawing.Point(61, 18);
            this.cmbDesde.Name = "cmbDesde";
            this.cmbDesde.NonAutoSizeHeight = 21;
            this.cmbDesde.Size = new System.Drawing.Size(134, 21);
            this.cmbDesde.TabIndex = 0;
            this.cmbDesde.Value = new System.DateTime(2016, 2, 19, 0, 0, 0, 0);
            // 
            // cmbHasta
            // 
            appearance4.TextHAlignAsString = "Center";
            this.cmbHasta.Appearance = appearance4;
            this.cmbHasta.DateButtons.Add(dateButton2);
            this.cmbHasta.Location = new System.Drawing.Point(240, 17);
            this.cmbHasta.Name = "cmbHasta";
            this.cmbHasta.NonAutoSizeHeight = 21;
            this.cmbHasta.Size = new System.Drawing.Size(134, 21);
            this.cmbHasta.TabIndex = 1;
            this.cmbHasta.Value = new System.DateTime(2016, 2, 19, 0, 0, 0, 0);
            this.cmbHasta.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbHasta_BeforeDropDown);
            // 
            // cmdCargarAportaciones
            // 
            appearance5.Image = global::Bodega.Properties.Resources.arrow_refresh_small;
            this.cmdCargarAportaciones.Appearance = appearance5;
            this.cmdCargarAportaciones.Location = new System.Drawing.Point(456, 17);
            this.cmdCargarAportaciones.Name = "cmdCargarAportaciones";
            this.cmdCargarAportaciones.Size = new System.Drawing.Size(197, 28);
            this.cmdCargarAportaciones.TabIndex = 2;
            this.cmdCargarAportaciones.Text = "Cargar Aportaciones";
            this.cmdCargarAportaciones.Click += new System.EventHandler(this.cmdCargarAportaciones_Click);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.chkDuplicados);
            this.ultraGroupBox1.Controls.Add(this.rdOcultarAportaciones);
            this.ultraGroupBox1.Controls.Add(this.rdMostrarTodas);
            this.ultraGroupBox1.Controls.Add(this.cmdNuevaConsulta);
            this.ultraGroupBox1.Controls.Add(this.cmbDesde);
            this.ultraGroupBox1.Controls.Add(this.cmbHasta);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.cmdCargarAportaciones);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(659, 64);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Buscar aportaciones";
            // 
            // chkDuplicados
            // 
            this.chkDuplicados.Location = new System.Drawing.Point(341, 43);
            this.chkDuplicados.Name = "chkDuplicados";
            this.chkDuplicados.Size = new System.Drawing.Size(120, 20);
            this.chkDuplicados.TabIndex = 21;
            this.chkDuplicados.Text = "Solo Duplicados";
            // 
            // rdOcultarAportaciones
            // 
            this.rdOcultarAportaciones.Checked = true;
            this.rdOcultarAportaciones.Location = new System.Drawing.Point(17, 40);
            this.rdOcultarAportaciones.Name = "rdOcultarAportaciones";
            this.rdOcultarAportaciones.Size = new System.Drawing.Size(188, 22);
            this.rdOcultarAportaciones.TabIndex = 20;
            this.rdOcultarAportaciones.TabStop = true;
            this.rdOcultarAportaciones.Text = "Ocultar Aportaciones Trabajadas";
            this.rdOcultarAportaciones.UseVisualStyleBackColor = true;
            this.rdOcultarAportaciones.CheckedChanged += new System.EventHandler(this.rdOcultarAportaciones_CheckedChanged);
            // 
            // rdMostrarTodas
            // 
            this.rdMostrarTodas.AutoSize = true;
            this.rdMostrarTodas.Location = new System.Drawing.Point(211, 43);
            this.rdMostrarTodas.Name = "rdMostrarTodas";
            this.rdMostrarTodas.Size = new System.Drawing.Size(93, 17);
            this.rdMostrarTodas.TabIndex = 19;
            this.rdMostrarTodas.Text = "Mostrar Todas";
            this.rdMostrarTodas.UseVisualStyleBackColor = true;
            this.rdMostrarTodas.CheckedChanged += new System.EventHandler(this.rdMostrarTodas_CheckedChanged);
            // 
            // cmdNuevaConsulta
            // 
            appearance8.Image = resources.GetObject("appearance8.Image");
            this.cmdNuevaConsulta.Appearance = appearance8;
            this.cmdNuevaConsulta.Location = new System.Drawing.Point(380, 16);
            this.cmdNuevaConsulta.Name = "cmdNuevaConsulta";
            this.cmdNuevaConsulta.Size = new System.Drawing.Size(70, 29);
            this.cmdNuevaConsulta.TabIndex = 3;
            this.cmdNuevaConsulta.Text = "Limpiar";
            this.cmdNuevaConsulta.Click += new System.EventHandler(this.cmdNuevaConsulta_Click);
            // 
            // cmdSalir
            // 
            this.cmdSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::Bodega.Properties.Resources.door_out1;
            this.cmdSalir.Appearance = appearance6;
            this.cmdSalir.Location = new System.Drawing.Point(1247, 705);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(129, 44);
            this.cmdSalir.TabIndex = 2;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // cmdLimpiar
            // 
            this.cmdLimpiar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.Image = global::Bodega.Properties.Resources.page_white;
            this.cmdLimpiar.Appearance = appearance7;
            this.cmdLimpiar.Location = new System.Drawing.Point(1116, 705);
            this.cmdLimpiar.Name = "cmdLimpiar";
            this.cmdLimpiar.Size = new System.Drawing.Size(129, 44);
            this.cmdLimpiar.TabIndex = 13;
            this.cmdLimpiar.Text = "Limpiar";
            this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
            // 
            // uTabPrincipal
            // 
            this.uTabPrincipal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uTabPrincipal.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTabPrincipal.Location = new System.Drawing.Point(12, 220);
            this.uTabPrincipal.Name = "uTabPrincipal";
            this.uTabPrincipal.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTabPrincipal.Size = new System.Drawing.Size(1362, 23);
            this.uTabPrincipal.TabIndex = 14;
            this.uTabPrincipal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.uTabPrincipal.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.uTabPrincipal_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(2, 21);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1358, 0);
            // 
            // bgwCargarInfoProductoEquivalente
            // 
            this.bgwCargarInfoProductoEquivalente.WorkerSupportsCancellation = true;
            this.bgwCargarInfoProductoEquivalente.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwCargarInfoProductoEquivalente_DoWork);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Archivos Excel|*.xls";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 192);
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.Color.Black;
            appearance9.BorderColor3DBase = System.Drawing.Color.Black;
            appearance9.FontData.SizeInPoints = 14F;
            appearance9.TextHAlignAsString = "Center";
            appearance9.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance9;
            this.ultraLabel3.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel3.Location = new System.Drawing.Point(677, 12);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(691, 22);
            this.ultraLabel3.TabIndex = 16;
            this.ultraLabel3.Text = "Lista de Precios";
            // 
            // cmbEstados
            // 
            this.cmbEstados.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbEstados.CheckedListSettings.CheckStateMember = "";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Estado";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(415, 0);
            ultraGridColumn2.Width = 350;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.cmbEstados.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbEstados.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbEstados.Location = new System.Drawing.Point(18, 705);
            this.cmbEstados.Name = "cmbEstados";
            this.cmbEstados.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbEstados.Size = new System.Drawing.Size(100, 22);
            this.cmbEstados.TabIndex = 10;
            this.cmbEstados.Visible = false;
            this.cmbEstados.ValueChanged += new System.EventHandler(this.cmbEstados_ValueChanged);
            // 
            // cmbEstadosDetalle
            // 
            this.cmbEstadosDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbEstadosDetalle.CheckedListSettings.CheckStateMember = "";
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.Caption = "Descripción";
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(459, 0);
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.cmbEstadosDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cmbEstadosDetalle.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbEstadosDetalle.Location = new System.Drawing.Point(18, 722);
            this.cmbEstadosDetalle.Name = "cmbEstadosDetalle";
            this.cmbEstadosDetalle.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbEstadosDetalle.Size = new System.Drawing.Size(100, 22);
            this.cmbEstadosDetalle.TabIndex = 11;
            this.cmbEstadosDetalle.Visible = false;
            // 
            // ultraTilePanel1
            // 
            this.ultraTilePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTilePanel1.LargeTileOrientation = Infragistics.Win.Misc.TileOrientation.Vertical;
            this.ultraTilePanel1.LargeTilePosition = Infragistics.Win.Misc.LargeTilePosition.Left;
            this.ultraTilePanel1.Location = new System.Drawing.Point(7, 394);
            this.ultraTilePanel1.MaximumColumns = 5;
            this.ultraTilePanel1.MaximumRows = 1;
            this.ultraTilePanel1.Name = "ultraTilePanel1";
            this.ultraTilePanel1.NormalModeDimensions = new System.Drawing.Size(5, 1);
            this.ultraTilePanel1.Size = new System.Drawing.Size(1365, 304);
            this.ultraTilePanel1.TabIndex = 22;
            this.ultraTilePanel1.Tiles.Add(this.tile_inventario);
            this.ultraTilePanel1.Tiles.Add(this.tile_listado_productos_solicitados);
            this.ultraTilePanel1.Tiles.Add(this.tile_proveedores);
            this.ultraTilePanel1.Tiles.Add(this.tile_transito);
            this.ultraTilePanel1.Tiles.Add(this.utEstadisticasAPortaciones);
            // 
            // tile_inventario
            // 
            this.tile_inventario.Caption = "Consulta Inventario";
            this.tile_inventario.Control = this.cConsulta_Inventario1;
            this.tile_inventario.Controls.Add(this.cConsulta_Inventario1);
            this.tile_inventario.Name = "tile_inventario";
            this.tile_inventario.PositionInNormalMode = new System.Drawing.Point(0, 0);
            this.tile_inventario.TabIndex = 0;
            // 
            // cConsulta_Inventario1
            // 
            this.cConsulta_Inventario1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cConsulta_Inventario1.Location = new System.Drawing.Point(0, 18);
            this.cConsulta_Inventario1.Name = "cConsulta_Inventario1";
            this.cConsulta_Inventario1.Size = new System.Drawing.Size(261, 266);
            this.cConsulta_Inventario1.TabIndex = 0;
            this.cConsulta_Inventario1.OnCantidadSolicitadaCorrectamente += new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Inventario.delegado(this.cConsulta_Inventario1_OnCantidadSolicitadaCorrectamente);
            // 
            // tile_listado_productos_solicitados
            // 
            this.tile_listado_productos_solicitados.Caption = "Productos Solicitados";
            this.tile_listado_productos_solicitados.Control = this.cListadoProductosSolicitados1;
            this.tile_listado_productos_solicitados.Controls.Add(this.cListadoProductosSolicitados1);
            this.tile_listado_productos_solicitados.Name = "tile_listado_productos_solicitados";
            this.tile_listado_productos_solicitados.PositionInNormalMode = new System.Drawing.Point(1, 0);
            this.tile_listado_productos_solicitados.TabIndex = 1;
            // 
            // cListadoProductosSolicitados1
            // 
            this.cListadoProductosSolicitados1.Conexion = null;
            this.cListadoProductosSolicitados1.Location = new System.Drawing.Point(0, 18);
            this.cListadoProductosSolicitados1.Name = "cListadoProductosSolicitados1";
            this.cListadoProductosSolicitados1.Size = new System.Drawing.Size(261, 266);
            this.cListadoProductosSolicitados1.Sucursal = null;
            this.cListadoProductosSolicitados1.TabIndex = 21;
            this.cListadoProductosSolicitados1.Load += new System.EventHandler(this.cListadoProductosSolicitados1_Load);
            // 
            // tile_proveedores
            // 
            this.tile_proveedores.Caption = "Proveedores";
            this.tile_proveedores.Control = this.cConsulta_Proveedores1;
            this.tile_proveedores.Controls.Add(this.cConsulta_Proveedores1);
            this.tile_proveedores.Name = "tile_proveedores";
            this.tile_proveedores.PositionInNormalMode = new System.Drawing.Point(2, 0);
            this.tile_proveedores.TabIndex = 2;
            // 
            // cConsulta_Proveedores1
            // 
            this.cConsulta_Proveedores1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cConsulta_Proveedores1.Location = new System.Drawing.Point(0, 18);
            this.cConsulta_Proveedores1.Name = "cConsulta_Proveedores1";
            this.cConsulta_Proveedores1.Size = new System.Drawing.Size(261, 266);
            this.cConsulta_Proveedores1.TabIndex = 17;
            // 
            // tile_transito
            // 
            this.tile_transito.Caption = "Transito";
            this.tile_transito.Control = this.cConsulta_Transito1;
            this.tile_transito.Controls.Add(this.cConsulta_Transito1);
            this.tile_transito.Name = "tile_transito";
            this.tile_transito.PositionInNormalMode = new System.Drawing.Point(3, 0);
            this.tile_transito.TabIndex = 3;
            // 
            // cConsulta_Transito1
            // 
            this.cConsulta_Transito1.CodigoProducto = null;
            this.cConsulta_Transito1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cConsulta_Transito1.Location = new System.Drawing.Point(0, 18);
            this.cConsulta_Transito1.Name = "cConsulta_Transito1";
            this.cConsulta_Transito1.numero_pedido_event = null;
            this.cConsulta_Transito1.Oem = null;
            this.cConsulta_Transito1.proveedor_event = null;
            this.cConsulta_Transito1.Size = new System.Drawing.Size(261, 266);
            this.cConsulta_Transito1.TabIndex = 1;
            // 
            // utEstadisticasAPortaciones
            // 
            this.utEstadisticasAPortaciones.Caption = "Estadisticas Aportaciones";
            this.utEstadisticasAPortaciones.Control = this.cConsultaEstadisticasAportaciones1;
            this.utEstadisticasAPortaciones.Controls.Add(this.cConsultaEstadisticasAportaciones1);
            this.utEstadisticasAPortaciones.Name = "utEstadisticasAPortaciones";
            this.utEstadisticasAPortaciones.PositionInNormalMode = new System.Drawing.Point(4, 0);
            this.utEstadisticasAPortaciones.TabIndex = 4;
            // 
            // cConsultaEstadisticasAportaciones1
            // 
            this.cConsultaEstadisticasAportaciones1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.cConsultaEstadisticasAportaciones1.Location = new System.Drawing.Point(0, 18);
            this.cConsultaEstadisticasAportaciones1.Name = "cConsultaEstadisticasAportaciones1";
            this.cConsultaEstadisticasAportaciones1.Size = new System.Drawing.Size(261, 266);
            this.cConsultaEstadisticasAportaciones1.TabIndex = 2;
            this.cConsultaEstadisticasAportaciones1.Load += new System.EventHandler(this.cConsultaEstadisticasAportaciones1_Load);
            // 
            // chkConsultaInventario
            // 
            this.chkConsultaInventario.AutoSize = true;
            this.chkConsultaInventario.Checked = true;
            this.chkConsultaInventario.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkConsultaInventario.Location = new System.Drawing.Point(14, 372);
            this.chkConsultaInventario.Name = "chkConsultaInventario";
            this.chkConsultaInventario.Size = new System.Drawing.Size(73, 17);
            this.chkConsultaInventario.TabIndex = 26;
            this.chkConsultaInventario.Text = "Inventario";
            this.chkConsultaInventario.UseVisualStyleBackColor = true;
            this.chkConsultaInventario.CheckedChanged += new System.EventHandler(this.chkConsultaInventario_CheckedChanged_1);
            // 
            // chkProductosSolicitados
            // 
            this.chkProductosSolicitados.AutoSize = true;
            this.chkProductosSolicitados.Checked = true;
            this.chkProductosSolicitados.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProductosSolicitados.Location = new System.Drawing.Point(94, 372);
            this.chkProductosSolicitados.Name = "chkProductosSolicitados";
            this.chkProductosSolicitados.Size = new System.Drawing.Size(128, 17);
            this.chkProductosSolicitados.TabIndex = 27;
            this.chkProductosSolicitados.Text = "Productos Solicitados";
            this.chkProductosSolicitados.UseVisualStyleBackColor = true;
            this.chkProductosSolicitados.CheckedChanged += new System.EventHandler(this.chkProductosSolicitados_CheckedChanged_1);
            // 
            // chkTransito
            // 
            this.chkTransito.AutoSize = true;
            this.chkTransito.Checked = true;
            this.chkTransito.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTransito.Location = new System.Drawing.Point(229, 372);
            this.chkTransito.Name = "chkTransito";
            this.chkTransito.Size = new System.Drawing.Size(64, 17);
            this.chkTransito.TabIndex = 28;
            this.chkTransito.Text = "Transito";
            this.chkTransito.UseVisualStyleBackColor = true;
            this.chkTransito.CheckedChanged += new System.EventHandler(this.chkTransito_CheckedChanged_1);
            // 
            // chkProveedores
            // 
            this.chkProveedores.AutoSize = true;
            this.chkProveedores.Checked = true;
            this.chkProveedores.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProveedores.Location = new System.Drawing.Point(447, 371);
            this.chkProveedores.Name = "chkProveedores";
            this.chkProveedores.Size = new System.Drawing.Size(86, 17);
            this.chkProveedores.TabIndex = 29;
            this.chkProveedores.Text = "Proveedores";
            this.chkProveedores.UseVisualStyleBackColor = true;
            this.chkProveedores.CheckedChanged += new System.EventHandler(this.chkProveedores_CheckedChanged_1);
            // 
            // grdDetalle
            // 
            this.grdDetalle.DataMember = "AportacionPedido2";
            this.grdDetalle.DataSource = this.dsAportaciones1;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn6.Header.Caption = "#Parte";
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.Width = 106;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn7.Header.Caption = "Marca";
            ultraGridColumn7.Header.VisiblePosition = 1;
            ultraGridColumn7.Width = 142;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn8.Header.Caption = "Descripción";
            ultraGridColumn8.Header.VisiblePosition = 2;
            ultraGridColumn8.Width = 156;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn9.Header.Caption = "Código Producto";
            ultraGridColumn9.Header.VisiblePosition = 4;
            ultraGridColumn9.Width = 113;
            ultraGridColumn10.Header.VisiblePosition = 3;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.Caption = "Trabajada";
            ultraGridColumn11.Header.VisiblePosition = 5;
            ultraGridColumn11.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn11.Width = 58;
            ultraGridColumn12.Header.VisiblePosition = 6;
            ultraGridColumn12.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12});
            ultraGridBand3.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grdDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.grdDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdDetalle.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.grdDetalle.Location = new System.Drawing.Point(12, 68);
            this.grdDetalle.Name = "grdDetalle";
            this.grdDetalle.Size = new System.Drawing.Size(659, 150);
            this.grdDetalle.TabIndex = 1;
            this.grdDetalle.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDetalle_AfterCellUpdate_1);
            this.grdDetalle.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdDetalle_InitializeLayout);
            this.grdDetalle.AfterRowActivate += new System.EventHandler(this.grdDetalle_AfterRowActivate_1);
            this.grdDetalle.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDetalle_CellChange_1);
            this.grdDetalle.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdDetalle_BeforeCellUpdate_1);
            this.grdDetalle.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.grdDetalle_ClickCell);
            this.grdDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetalle_KeyDown);
            // 
            // dsAportaciones1
            // 
            this.dsAportaciones1.DataSetName = "dsAportaciones";
            this.dsAportaciones1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraTile1
            // 
            this.ultraTile1.Name = "ultraTile1";
            this.ultraTile1.TabIndex = 0;
            // 
            // bgCargarComponentes
            // 
            this.bgCargarComponentes.WorkerSupportsCancellation = true;
            this.bgCargarComponentes.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgCargarComponentes_DoWork);
            // 
            // ultraTile2
            // 
            this.ultraTile2.Name = "ultraTile2";
            this.ultraTile2.TabIndex = 0;
            // 
            // bgCargarTabsProductosEquivalentes
            // 
            this.bgCargarTabsProductosEquivalentes.WorkerSupportsCancellation = true;
            this.bgCargarTabsProductosEquivalentes.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgCargarProductosEquivalentes_DoWork);
            // 
            // bgCargarInventario
            // 
            this.bgCargarInventario.WorkerSupportsCancellation = true;
            this.bgCargarInventario.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgCargarInventario_DoWork);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(299, 371);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(142, 17);
            this.checkBox1.TabIndex = 31;
            this.checkBox1.Text = "Estadistica Aportaciones";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // cControlPedidoAportaciones_Core1
            // 
            this.cControlPedidoAportaciones_Core1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cControlPedidoAportaciones_Core1.CotizacionID = 0;
            this.cControlPedidoAportaciones_Core1.Location = new System.Drawing.Point(675, 43);
            this.cControlPedidoAportaciones_Core1.Name = "cControlPedidoAportaciones_Core1";
            this.cControlPedidoAportaciones_Core1.Size = new System.Drawing.Size(697, 173);
            this.cControlPedidoAportaciones_Core1.TabIndex = 30;
            this.cControlPedidoAportaciones_Core1.RecargarDatos += new System.EventHandler(this.cControlPedidoAportaciones_Core1_RecargarDatos);
            // 
            // cConsulta_Pedido1
            // 
            this.cConsulta_Pedido1.ActualizarCostos = false;
            this.cConsulta_Pedido1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cConsulta_Pedido1.codigoempleado = null;
            this.cConsulta_Pedido1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cConsulta_Pedido1.Location = new System.Drawing.Point(7, 704);
            this.cConsulta_Pedido1.Name = "cConsulta_Pedido1";
            this.cConsulta_Pedido1.Size = new System.Drawing.Size(1049, 50);
            this.cConsulta_Pedido1.TabIndex = 18;
            this.cConsulta_Pedido1.PulsarF7 += new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Pedido.EventoTeclaF7(this.cConsulta_Pedido1_PulsarF7);
            this.cConsulta_Pedido1.PedidoRealizado += new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Pedido.PedidoRealizadoHandler(this.cConsulta_Pedido1_PedidoRealizado);
            this.cConsulta_Pedido1.Load += new System.EventHandler(this.cConsulta_Pedido1_Load);
            // 
            // cConsulta_DatosProducto1
            // 
            this.cConsulta_DatosProducto1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cConsulta_DatosProducto1.Connection = null;
            this.cConsulta_DatosProducto1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cConsulta_DatosProducto1.Location = new System.Drawing.Point(12, 244);
            this.cConsulta_DatosProducto1.Name = "cConsulta_DatosProducto1";
            this.cConsulta_DatosProducto1.Size = new System.Drawing.Size(1362, 121);
            this.cConsulta_DatosProducto1.TabIndex = 18;
            // 
            // dsEntregas1
            // 
            this.dsEntregas1.DataSetName = "dsEntregas";
            this.dsEntregas1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmPedidoBasadoEnAportaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1380, 756);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.ultraTilePanel1);
            this.Controls.Add(this.cControlPedidoAportaciones_Core1);
            this.Controls.Add(this.chkProveedores);
            this.Controls.Add(this.chkTransito);
            this.Controls.Add(this.chkProductosSolicitados);
            this.Controls.Add(this.chkConsultaInventario);
            this.Controls.Add(this.cConsulta_Pedido1);
            this.Controls.Add(this.cConsulta_DatosProducto1);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.uTabPrincipal);
            this.Controls.Add(this.cmdLimpiar);
            this.Controls.Add(this.cmbEstadosDetalle);
            this.Controls.Add(this.cmbEstados);
            this.Controls.Add(this.cmdSalir);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.grdDetalle);
            this.Name = "frmPedidoBasadoEnAportaciones";
            this.Text = "Ventana de pedidos basado en aportaciones";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMantenimientoAportaciones_FormClosing);
            this.Load += new System.EventHandler(this.frmMantenimientoAportaciones_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDuplicados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTabPrincipal)).EndInit();
            this.uTabPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstadosDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTilePanel1)).EndInit();
            this.ultraTilePanel1.ResumeLayout(false);
            this.tile_inventario.ResumeLayout(false);
            this.tile_listado_productos_solicitados.ResumeLayout(false);
            this.tile_proveedores.ResumeLayout(false);
            this.tile_transito.ResumeLayout(false);
            this.utEstadisticasAPortaciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAportaciones1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEntregas1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
