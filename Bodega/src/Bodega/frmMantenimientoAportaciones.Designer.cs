namespace Bodega
{
    partial class frmMantenimientoAportaciones
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estadoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estadoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estado_detalle_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Aportaciones", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aportacion_detalle_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha_hora_posteo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numero_parte");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("marca");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aportante");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estadoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estado_aportacion_detalle");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("crear_nuevo_producto");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMantenimientoAportaciones));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("editar_producto");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ver_foto", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aportacionmanual");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trabajada");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("inventario_total");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cadena_");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("detalle", 0);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("productos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("oem");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidad");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estado_inhabilitacion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aportacion_procesada");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("id", 0);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton5 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton6 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.cmbEstados = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cmbEstadosDetalle = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cmdCargarAportaciones = new Infragistics.Win.Misc.UltraButton();
            this.lblLog = new Infragistics.Win.Misc.UltraLabel();
            this.Loading = new System.Windows.Forms.PictureBox();
            this.grdDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.menuContextualGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copiarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dsAportaciones1 = new Bodega.Datasets.dsAportaciones();
            this.cmdExportarExcelAportacionesTrabajadas = new Infragistics.Win.Misc.UltraButton();
            this.txtDescripcionProducto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmdExportarExcel = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmdDetener = new Infragistics.Win.Misc.UltraButton();
            this.cmdProcesarArchivo = new Infragistics.Win.Misc.UltraButton();
            this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdGuardar = new Infragistics.Win.Misc.UltraButton();
            this.uTabPrincipal = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.cConsulta_Transito1 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Transito();
            this.cConsulta_Inventario1 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Inventario();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdRealizarBusqueda = new Infragistics.Win.Misc.UltraButton();
            this.utTabPrincipalTab2 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage5 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkAportacionesPorSucursal = new System.Windows.Forms.CheckBox();
            this.chkListaPrecio = new System.Windows.Forms.CheckBox();
            this.chkProductosSolicitados = new System.Windows.Forms.CheckBox();
            this.chkHistorialCosto = new System.Windows.Forms.CheckBox();
            this.ckrequicisiones = new System.Windows.Forms.CheckBox();
            this.chkproveedores = new System.Windows.Forms.CheckBox();
            this.chktransito = new System.Windows.Forms.CheckBox();
            this.chkInventarios = new System.Windows.Forms.CheckBox();
            this.cmbColorMarcadosParaInhabilitar = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraTilePanel1 = new Infragistics.Win.Misc.UltraTilePanel();
            this.tile_inventarios = new Infragistics.Win.Misc.UltraTile();
            this.cConsulta_Inventario2 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Inventario();
            this.tile_proveedores = new Infragistics.Win.Misc.UltraTile();
            this.cConsulta_Proveedores1 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Proveedores();
            this.tile_productos_solicitados = new Infragistics.Win.Misc.UltraTile();
            this.cListadoProductosSolicitados1 = new Galnelin.Bodega.AdminProductos.Componentes.cListadoProductosSolicitados();
            this.tile_transito = new Infragistics.Win.Misc.UltraTile();
            this.cConsulta_Transito2 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Transito();
            this.tileHistorialCosto = new Infragistics.Win.Misc.UltraTile();
            this.cHistorial_Costos1 = new Galnelin.Bodega.V2.Compra.Componentes.cHistorial_Costos();
            this.tile_requisiciones = new Infragistics.Win.Misc.UltraTile();
            this.cConsulta_Requisiciones1 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Requisiciones();
            this.tile_Lista_de_Precios = new Infragistics.Win.Misc.UltraTile();
            this.cListaPrecios = new Galnelin.Core.BarcodeReader.Compras.cControlPedidoAportaciones_Core();
            this.TileAportacionesPorSucursalVP = new Infragistics.Win.Misc.UltraTile();
            this.cConsultaEstadisticasAportacionesVentaPerdida1 = new Galnelin.Bodega.V2.Compra.Componentes.cConsultaEstadisticasAportacionesVentaPerdida();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitter5 = new System.Windows.Forms.Splitter();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.cConsulta_DatosProducto1 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_DatosProducto();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.grdDetalleVP = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsConsultaProductoCAAP1 = new Galnelin.Bodega.AdminProductos.dsConsultaProductoCAAP();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.cmdGenerarRequisiciones = new Infragistics.Win.Misc.UltraButton();
            this.cConsulta_Pedido1 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Pedido();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbDesde = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmbHasta = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.bkgTrabajador = new System.ComponentModel.BackgroundWorker();
            this.bgwCargarInfoProductoEquivalente = new System.ComponentModel.BackgroundWorker();
            this.Exportador = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraTabControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstadosDetalle)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Loading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).BeginInit();
            this.menuContextualGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsAportaciones1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcionProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTabPrincipal)).BeginInit();
            this.uTabPrincipal.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            this.ultraPanel4.ClientArea.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utTabPrincipalTab2)).BeginInit();
            this.utTabPrincipalTab2.SuspendLayout();
            this.ultraTabSharedControlsPage5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColorMarcadosParaInhabilitar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTilePanel1)).BeginInit();
            this.ultraTilePanel1.SuspendLayout();
            this.tile_inventarios.SuspendLayout();
            this.tile_proveedores.SuspendLayout();
            this.tile_productos_solicitados.SuspendLayout();
            this.tile_transito.SuspendLayout();
            this.tileHistorialCosto.SuspendLayout();
            this.tile_requisiciones.SuspendLayout();
            this.tile_Lista_de_Precios.SuspendLayout();
            this.TileAportacionesPorSucursalVP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalleVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultaProductoCAAP1)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl3)).BeginInit();
            this.SuspendLayout();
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
            this.cmbEstados.Location = new System.Drawing.Point(563, 536);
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
            this.cmbEstadosDetalle.Location = new System.Drawing.Point(563, 553);
            this.cmbEstadosDetalle.Name = "cmbEstadosDetalle";
            this.cmbEstadosDetalle.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbEstadosDetalle.Size = new System.Drawing.Size(100, 22);
            this.cmbEstadosDetalle.TabIndex = 11;
            this.cmbEstadosDetalle.Visible = false;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.cmdCargarAportaciones);
            this.ultraTabPageControl2.Controls.Add(this.lblLog);
            this.ultraTabPageControl2.Controls.Add(this.Loading);
            this.ultraTabPageControl2.Controls.Add(this.grdDetalle);
            this.ultraTabPageControl2.Controls.Add(this.cmdExportarExcelAportacionesTrabajadas);
            this.ultraTabPageControl2.Controls.Add(this.txtDescripcionProducto);
            this.ultraTabPageControl2.Controls.Add(this.cmdExportarExcel);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl2.Controls.Add(this.cmdLimpiar);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl2.Controls.Add(this.cmdGuardar);
            this.ultraTabPageControl2.Controls.Add(this.uTabPrincipal);
            this.ultraTabPageControl2.Controls.Add(this.cmbEstadosDetalle);
            this.ultraTabPageControl2.Controls.Add(this.cmdSalir);
            this.ultraTabPageControl2.Controls.Add(this.cmbEstados);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1148, 588);
            this.ultraTabPageControl2.Paint += new System.Windows.Forms.PaintEventHandler(this.ultraTabPageControl2_Paint);
            // 
            // cmdCargarAportaciones
            // 
            appearance1.Image = global::Bodega.Properties.Resources.arrow_refresh_small;
            this.cmdCargarAportaciones.Appearance = appearance1;
            this.cmdCargarAportaciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCargarAportaciones.Location = new System.Drawing.Point(15, 15);
            this.cmdCargarAportaciones.Name = "cmdCargarAportaciones";
            this.cmdCargarAportaciones.Size = new System.Drawing.Size(121, 65);
            this.cmdCargarAportaciones.TabIndex = 2;
            this.cmdCargarAportaciones.Text = "Cargar Aportaciones";
            this.cmdCargarAportaciones.Click += new System.EventHandler(this.cmdCargarAportaciones_Click);
            // 
            // lblLog
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.lblLog.Appearance = appearance2;
            this.lblLog.Location = new System.Drawing.Point(142, 15);
            this.lblLog.Name = "lblLog";
            this.lblLog.Size = new System.Drawing.Size(230, 39);
            this.lblLog.TabIndex = 9;
            // 
            // Loading
            // 
            this.Loading.Image = global::Bodega.Properties.Resources.ajax_loader__1_;
            this.Loading.Location = new System.Drawing.Point(142, 56);
            this.Loading.Name = "Loading";
            this.Loading.Size = new System.Drawing.Size(24, 24);
            this.Loading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Loading.TabIndex = 8;
            this.Loading.TabStop = false;
            this.Loading.Visible = false;
            // 
            // grdDetalle
            // 
            this.grdDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetalle.ContextMenuStrip = this.menuContextualGrid;
            this.grdDetalle.DataMember = "Aportaciones";
            this.grdDetalle.DataSource = this.dsAportaciones1;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.Header.Caption = "#Registro";
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(59, 0);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.Format = "dd/MM/yy";
            ultraGridColumn7.Header.Caption = "Fecha";
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(63, 0);
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn8.Header.Caption = "#Parte";
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(67, 0);
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn8.Width = 86;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn9.Header.Caption = "Marca";
            ultraGridColumn9.Header.VisiblePosition = 3;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(72, 0);
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.Width = 77;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn10.Header.Caption = "Descripción";
            ultraGridColumn10.Header.VisiblePosition = 4;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(134, 0);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.Width = 172;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn11.Header.Caption = "Aportante";
            ultraGridColumn11.Header.VisiblePosition = 5;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(101, 0);
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.Header.Caption = "Código Producto";
            ultraGridColumn12.Header.VisiblePosition = 6;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(132, 0);
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn13.EditorComponent = this.cmbEstados;
            ultraGridColumn13.Header.Caption = "Estado";
            ultraGridColumn13.Header.VisiblePosition = 7;
            ultraGridColumn13.RowLayoutColumnInfo.OriginX = 20;
            ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(102, 0);
            ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn14.EditorComponent = this.cmbEstadosDetalle;
            ultraGridColumn14.Header.Caption = "Estado Detalle";
            ultraGridColumn14.Header.VisiblePosition = 8;
            ultraGridColumn14.RowLayoutColumnInfo.OriginX = 22;
            ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn14.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(109, 0);
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
            appearance3.Image = ((object)(resources.GetObject("appearance18.Image")));
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn15.CellAppearance = appearance3;
            appearance4.Image = ((object)(resources.GetObject("appearance19.Image")));
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn15.CellButtonAppearance = appearance4;
            ultraGridColumn15.Header.Caption = "Crear Nuevo Producto";
            ultraGridColumn15.Header.VisiblePosition = 9;
            ultraGridColumn15.RowLayoutColumnInfo.OriginX = 16;
            ultraGridColumn15.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn15.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(39, 0);
            ultraGridColumn15.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn15.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            appearance5.Image = ((object)(resources.GetObject("appearance20.Image")));
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn16.CellAppearance = appearance5;
            appearance6.Image = ((object)(resources.GetObject("appearance21.Image")));
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn16.CellButtonAppearance = appearance6;
            ultraGridColumn16.Header.Caption = "Editar Producto";
            ultraGridColumn16.Header.VisiblePosition = 10;
            ultraGridColumn16.RowLayoutColumnInfo.OriginX = 18;
            ultraGridColumn16.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn16.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(35, 0);
            ultraGridColumn16.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn16.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            appearance7.Image = ((object)(resources.GetObject("appearance22.Image")));
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn17.CellAppearance = appearance7;
            appearance8.Image = ((object)(resources.GetObject("appearance23.Image")));
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn17.CellButtonAppearance = appearance8;
            ultraGridColumn17.Header.Caption = "Ver Foto";
            ultraGridColumn17.Header.VisiblePosition = 11;
            ultraGridColumn17.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn17.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(28, 0);
            ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn17.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn18.Header.VisiblePosition = 12;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.Caption = "Trabajada";
            ultraGridColumn19.Header.VisiblePosition = 13;
            ultraGridColumn19.RowLayoutColumnInfo.OriginX = 26;
            ultraGridColumn19.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn19.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(55, 0);
            ultraGridColumn19.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn19.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn20.Header.VisiblePosition = 14;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 15;
            ultraGridColumn21.Hidden = true;
            appearance9.Image = ((object)(resources.GetObject("appearance24.Image")));
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn22.CellAppearance = appearance9;
            appearance10.Image = ((object)(resources.GetObject("appearance25.Image")));
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn22.CellButtonAppearance = appearance10;
            ultraGridColumn22.Header.Caption = "Detalle";
            ultraGridColumn22.Header.VisiblePosition = 16;
            ultraGridColumn22.RowLayoutColumnInfo.OriginX = 24;
            ultraGridColumn22.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn22.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(39, 0);
            ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn22.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22});
            ultraGridBand3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grdDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.grdDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdDetalle.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.grdDetalle.Location = new System.Drawing.Point(15, 256);
            this.grdDetalle.Name = "grdDetalle";
            this.grdDetalle.Size = new System.Drawing.Size(1122, 269);
            this.grdDetalle.TabIndex = 1;
            this.grdDetalle.Text = "Detalle";
            this.grdDetalle.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDetalle_AfterCellUpdate);
            this.grdDetalle.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdDetalle_InitializeLayout);
            this.grdDetalle.AfterRowActivate += new System.EventHandler(this.grdDetalle_AfterRowActivate);
            this.grdDetalle.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdDetalle_AfterRowUpdate);
            this.grdDetalle.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grdDetalle_BeforeRowUpdate);
            this.grdDetalle.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDetalle_CellChange);
            this.grdDetalle.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDetalle_ClickCellButton);
            this.grdDetalle.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.grdDetalle_BeforeEnterEditMode);
            this.grdDetalle.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.grdDetalle_BeforeExitEditMode);
            this.grdDetalle.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdDetalle_BeforeCellUpdate);
            this.grdDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetalle_KeyDown);
            // 
            // menuContextualGrid
            // 
            this.menuContextualGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copiarToolStripMenuItem});
            this.menuContextualGrid.Name = "menuContextualGrid";
            this.menuContextualGrid.Size = new System.Drawing.Size(110, 26);
            // 
            // copiarToolStripMenuItem
            // 
            this.copiarToolStripMenuItem.Name = "copiarToolStripMenuItem";
            this.copiarToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.copiarToolStripMenuItem.Text = "Copiar";
            this.copiarToolStripMenuItem.Click += new System.EventHandler(this.copiarToolStripMenuItem_Click);
            // 
            // dsAportaciones1
            // 
            this.dsAportaciones1.DataSetName = "dsAportaciones";
            this.dsAportaciones1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmdExportarExcelAportacionesTrabajadas
            // 
            this.cmdExportarExcelAportacionesTrabajadas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance11.Image = global::Bodega.Properties.Resources.page_excel;
            this.cmdExportarExcelAportacionesTrabajadas.Appearance = appearance11;
            this.cmdExportarExcelAportacionesTrabajadas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdExportarExcelAportacionesTrabajadas.Location = new System.Drawing.Point(185, 531);
            this.cmdExportarExcelAportacionesTrabajadas.Name = "cmdExportarExcelAportacionesTrabajadas";
            this.cmdExportarExcelAportacionesTrabajadas.Size = new System.Drawing.Size(246, 44);
            this.cmdExportarExcelAportacionesTrabajadas.TabIndex = 17;
            this.cmdExportarExcelAportacionesTrabajadas.Text = "Exportar Aportaciones Trabajadas para Cotizar con proveedores";
            this.cmdExportarExcelAportacionesTrabajadas.Click += new System.EventHandler(this.cmdExportarExcelAportacionesTrabajadas_Click);
            // 
            // txtDescripcionProducto
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            this.txtDescripcionProducto.Appearance = appearance12;
            this.txtDescripcionProducto.BackColor = System.Drawing.Color.White;
            this.txtDescripcionProducto.Location = new System.Drawing.Point(15, 195);
            this.txtDescripcionProducto.Multiline = true;
            this.txtDescripcionProducto.Name = "txtDescripcionProducto";
            this.txtDescripcionProducto.ReadOnly = true;
            this.txtDescripcionProducto.Size = new System.Drawing.Size(357, 55);
            this.txtDescripcionProducto.TabIndex = 19;
            // 
            // cmdExportarExcel
            // 
            this.cmdExportarExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance13.Image = global::Bodega.Properties.Resources.page_excel;
            this.cmdExportarExcel.Appearance = appearance13;
            this.cmdExportarExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdExportarExcel.Location = new System.Drawing.Point(15, 531);
            this.cmdExportarExcel.Name = "cmdExportarExcel";
            this.cmdExportarExcel.Size = new System.Drawing.Size(164, 44);
            this.cmdExportarExcel.TabIndex = 15;
            this.cmdExportarExcel.Text = "Exportar Cuadro a Excel";
            this.cmdExportarExcel.Click += new System.EventHandler(this.cmdExportarExcel_Click);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.cmdDetener);
            this.ultraGroupBox2.Controls.Add(this.cmdProcesarArchivo);
            this.ultraGroupBox2.Location = new System.Drawing.Point(107, 115);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(252, 54);
            this.ultraGroupBox2.TabIndex = 9;
            this.ultraGroupBox2.Text = "Procesar aportaciones";
            this.ultraGroupBox2.Visible = false;
            // 
            // cmdDetener
            // 
            appearance14.Image = global::Bodega.Properties.Resources.cancel;
            this.cmdDetener.Appearance = appearance14;
            this.cmdDetener.Enabled = false;
            this.cmdDetener.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDetener.Location = new System.Drawing.Point(137, 19);
            this.cmdDetener.Name = "cmdDetener";
            this.cmdDetener.Size = new System.Drawing.Size(80, 38);
            this.cmdDetener.TabIndex = 10;
            this.cmdDetener.Text = "Detener";
            this.cmdDetener.Click += new System.EventHandler(this.cmdDetener_Click);
            // 
            // cmdProcesarArchivo
            // 
            appearance15.Image = global::Bodega.Properties.Resources.lightning;
            this.cmdProcesarArchivo.Appearance = appearance15;
            this.cmdProcesarArchivo.Enabled = false;
            this.cmdProcesarArchivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdProcesarArchivo.Location = new System.Drawing.Point(15, 19);
            this.cmdProcesarArchivo.Name = "cmdProcesarArchivo";
            this.cmdProcesarArchivo.Size = new System.Drawing.Size(86, 38);
            this.cmdProcesarArchivo.TabIndex = 7;
            this.cmdProcesarArchivo.Text = "Procesar";
            this.cmdProcesarArchivo.Click += new System.EventHandler(this.cmdProcesarArchivo_Click);
            // 
            // cmdLimpiar
            // 
            this.cmdLimpiar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance16.Image = global::Bodega.Properties.Resources.page_white;
            this.cmdLimpiar.Appearance = appearance16;
            this.cmdLimpiar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdLimpiar.Location = new System.Drawing.Point(832, 531);
            this.cmdLimpiar.Name = "cmdLimpiar";
            this.cmdLimpiar.Size = new System.Drawing.Size(129, 44);
            this.cmdLimpiar.TabIndex = 13;
            this.cmdLimpiar.Text = "Limpiar y Recargar";
            this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
            // 
            // ultraLabel3
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this.ultraLabel3.Appearance = appearance17;
            this.ultraLabel3.Location = new System.Drawing.Point(15, 180);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(164, 18);
            this.ultraLabel3.TabIndex = 18;
            this.ultraLabel3.Text = "Descripción del producto:";
            // 
            // cmdGuardar
            // 
            this.cmdGuardar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance18.Image = global::Bodega.Properties.Resources.disk;
            this.cmdGuardar.Appearance = appearance18;
            this.cmdGuardar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGuardar.Location = new System.Drawing.Point(697, 531);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(129, 44);
            this.cmdGuardar.TabIndex = 12;
            this.cmdGuardar.Text = "Guardar";
            this.cmdGuardar.Visible = false;
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // uTabPrincipal
            // 
            this.uTabPrincipal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uTabPrincipal.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTabPrincipal.Location = new System.Drawing.Point(378, 5);
            this.uTabPrincipal.Name = "uTabPrincipal";
            this.uTabPrincipal.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.cConsulta_Transito1,
            this.cConsulta_Inventario1});
            this.uTabPrincipal.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTabPrincipal.Size = new System.Drawing.Size(759, 245);
            this.uTabPrincipal.TabIndex = 14;
            this.uTabPrincipal.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.uTabPrincipal_ActiveTabChanged);
            this.uTabPrincipal.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.uTabPrincipal_SelectedTabChanged);
            this.uTabPrincipal.PropertyChanged += new Infragistics.Win.PropertyChangedEventHandler(this.uTabPrincipal_PropertyChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.cConsulta_Transito1);
            this.ultraTabSharedControlsPage1.Controls.Add(this.cConsulta_Inventario1);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(755, 222);
            // 
            // cConsulta_Transito1
            // 
            this.cConsulta_Transito1.CodigoProducto = null;
            this.cConsulta_Transito1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cConsulta_Transito1.Location = new System.Drawing.Point(386, 5);
            this.cConsulta_Transito1.Name = "cConsulta_Transito1";
            this.cConsulta_Transito1.numero_pedido_event = null;
            this.cConsulta_Transito1.Oem = null;
            this.cConsulta_Transito1.proveedor_event = null;
            this.cConsulta_Transito1.Size = new System.Drawing.Size(326, 214);
            this.cConsulta_Transito1.TabIndex = 1;
            // 
            // cConsulta_Inventario1
            // 
            this.cConsulta_Inventario1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cConsulta_Inventario1.Location = new System.Drawing.Point(5, 5);
            this.cConsulta_Inventario1.Name = "cConsulta_Inventario1";
            this.cConsulta_Inventario1.Size = new System.Drawing.Size(377, 214);
            this.cConsulta_Inventario1.TabIndex = 0;
            this.cConsulta_Inventario1.OnCantidadSolicitadaCorrectamente += new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Inventario.delegado(this.cConsulta_Inventario1_OnCantidadSolicitadaCorrectamente);
            // 
            // cmdSalir
            // 
            this.cmdSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance19.Image = global::Bodega.Properties.Resources.door_out1;
            this.cmdSalir.Appearance = appearance19;
            this.cmdSalir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSalir.Location = new System.Drawing.Point(967, 531);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(129, 44);
            this.cmdSalir.TabIndex = 2;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel3);
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel2);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1148, 588);
            this.ultraTabPageControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.ultraTabPageControl1_Paint);
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraPanel4);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(1148, 529);
            this.ultraPanel3.TabIndex = 2;
            // 
            // ultraPanel4
            // 
            // 
            // ultraPanel4.ClientArea
            // 
            this.ultraPanel4.ClientArea.Controls.Add(this.ultraPanel1);
            this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel4.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(1148, 529);
            this.ultraPanel4.TabIndex = 13;
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.panel2);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1148, 529);
            this.ultraPanel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdRealizarBusqueda);
            this.panel2.Controls.Add(this.utTabPrincipalTab2);
            this.panel2.Controls.Add(this.splitter4);
            this.panel2.Controls.Add(this.grdDetalleVP);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1148, 529);
            this.panel2.TabIndex = 13;
            // 
            // cmdRealizarBusqueda
            // 
            this.cmdRealizarBusqueda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.BackColor2 = System.Drawing.SystemColors.Control;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance20.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.cmdRealizarBusqueda.Appearance = appearance20;
            this.cmdRealizarBusqueda.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.cmdRealizarBusqueda.ImageSize = new System.Drawing.Size(18, 18);
            this.cmdRealizarBusqueda.Location = new System.Drawing.Point(293, 95);
            this.cmdRealizarBusqueda.Name = "cmdRealizarBusqueda";
            this.cmdRealizarBusqueda.Size = new System.Drawing.Size(146, 60);
            this.cmdRealizarBusqueda.TabIndex = 26;
            this.cmdRealizarBusqueda.Text = "Cargar Datos";
            this.cmdRealizarBusqueda.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdRealizarBusqueda.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdRealizarBusqueda.Visible = false;
            this.cmdRealizarBusqueda.Click += new System.EventHandler(this.cmdRealizarBusqueda_Click);
            // 
            // utTabPrincipalTab2
            // 
            this.utTabPrincipalTab2.Controls.Add(this.ultraTabSharedControlsPage5);
            this.utTabPrincipalTab2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utTabPrincipalTab2.Location = new System.Drawing.Point(465, 0);
            this.utTabPrincipalTab2.Name = "utTabPrincipalTab2";
            this.utTabPrincipalTab2.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.panel3});
            this.utTabPrincipalTab2.SharedControlsPage = this.ultraTabSharedControlsPage5;
            this.utTabPrincipalTab2.Size = new System.Drawing.Size(683, 529);
            this.utTabPrincipalTab2.TabIndex = 11;
            this.utTabPrincipalTab2.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowTabsPerRow;
            this.utTabPrincipalTab2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.utTabPrincipalTab2.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio2005;
            this.utTabPrincipalTab2.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.utTabPrincipalTab2_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage5
            // 
            this.ultraTabSharedControlsPage5.Controls.Add(this.panel3);
            this.ultraTabSharedControlsPage5.Location = new System.Drawing.Point(2, 21);
            this.ultraTabSharedControlsPage5.Name = "ultraTabSharedControlsPage5";
            this.ultraTabSharedControlsPage5.Size = new System.Drawing.Size(679, 506);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.cmbColorMarcadosParaInhabilitar);
            this.panel3.Controls.Add(this.ultraTilePanel1);
            this.panel3.Controls.Add(this.splitContainer1);
            this.panel3.Controls.Add(this.cConsulta_DatosProducto1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(679, 506);
            this.panel3.TabIndex = 10;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chkAportacionesPorSucursal);
            this.panel4.Controls.Add(this.chkListaPrecio);
            this.panel4.Controls.Add(this.chkProductosSolicitados);
            this.panel4.Controls.Add(this.chkHistorialCosto);
            this.panel4.Controls.Add(this.ckrequicisiones);
            this.panel4.Controls.Add(this.chkproveedores);
            this.panel4.Controls.Add(this.chktransito);
            this.panel4.Controls.Add(this.chkInventarios);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 481);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(679, 25);
            this.panel4.TabIndex = 10;
            // 
            // chkAportacionesPorSucursal
            // 
            this.chkAportacionesPorSucursal.AutoSize = true;
            this.chkAportacionesPorSucursal.Location = new System.Drawing.Point(580, 4);
            this.chkAportacionesPorSucursal.Name = "chkAportacionesPorSucursal";
            this.chkAportacionesPorSucursal.Size = new System.Drawing.Size(116, 17);
            this.chkAportacionesPorSucursal.TabIndex = 19;
            this.chkAportacionesPorSucursal.Text = "Aport. por Sucursal";
            this.chkAportacionesPorSucursal.UseVisualStyleBackColor = true;
            // 
            // chkListaPrecio
            // 
            this.chkListaPrecio.AutoSize = true;
            this.chkListaPrecio.Checked = true;
            this.chkListaPrecio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkListaPrecio.Location = new System.Drawing.Point(493, 4);
            this.chkListaPrecio.Name = "chkListaPrecio";
            this.chkListaPrecio.Size = new System.Drawing.Size(86, 17);
            this.chkListaPrecio.TabIndex = 6;
            this.chkListaPrecio.Text = "Lista Precios";
            this.chkListaPrecio.UseVisualStyleBackColor = true;
            // 
            // chkProductosSolicitados
            // 
            this.chkProductosSolicitados.AutoSize = true;
            this.chkProductosSolicitados.Checked = true;
            this.chkProductosSolicitados.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProductosSolicitados.Location = new System.Drawing.Point(0, 18);
            this.chkProductosSolicitados.Name = "chkProductosSolicitados";
            this.chkProductosSolicitados.Size = new System.Drawing.Size(105, 17);
            this.chkProductosSolicitados.TabIndex = 5;
            this.chkProductosSolicitados.Text = "Prod. Solicitados";
            this.chkProductosSolicitados.UseVisualStyleBackColor = true;
            // 
            // chkHistorialCosto
            // 
            this.chkHistorialCosto.AutoSize = true;
            this.chkHistorialCosto.Location = new System.Drawing.Point(291, 4);
            this.chkHistorialCosto.Name = "chkHistorialCosto";
            this.chkHistorialCosto.Size = new System.Drawing.Size(98, 17);
            this.chkHistorialCosto.TabIndex = 4;
            this.chkHistorialCosto.Text = "Historial Costos";
            this.chkHistorialCosto.UseVisualStyleBackColor = true;
            // 
            // ckrequicisiones
            // 
            this.ckrequicisiones.AutoSize = true;
            this.ckrequicisiones.Checked = true;
            this.ckrequicisiones.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckrequicisiones.Location = new System.Drawing.Point(241, 4);
            this.ckrequicisiones.Name = "ckrequicisiones";
            this.ckrequicisiones.Size = new System.Drawing.Size(49, 17);
            this.ckrequicisiones.TabIndex = 3;
            this.ckrequicisiones.Text = "Req.";
            this.ckrequicisiones.UseVisualStyleBackColor = true;
            // 
            // chkproveedores
            // 
            this.chkproveedores.AutoSize = true;
            this.chkproveedores.Checked = true;
            this.chkproveedores.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkproveedores.Location = new System.Drawing.Point(156, 4);
            this.chkproveedores.Name = "chkproveedores";
            this.chkproveedores.Size = new System.Drawing.Size(86, 17);
            this.chkproveedores.TabIndex = 2;
            this.chkproveedores.Text = "Proveedores";
            this.chkproveedores.UseVisualStyleBackColor = true;
            // 
            // chktransito
            // 
            this.chktransito.AutoSize = true;
            this.chktransito.Checked = true;
            this.chktransito.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chktransito.Location = new System.Drawing.Point(91, 4);
            this.chktransito.Name = "chktransito";
            this.chktransito.Size = new System.Drawing.Size(64, 17);
            this.chktransito.TabIndex = 1;
            this.chktransito.Text = "Transito";
            this.chktransito.UseVisualStyleBackColor = true;
            // 
            // chkInventarios
            // 
            this.chkInventarios.AutoSize = true;
            this.chkInventarios.Checked = true;
            this.chkInventarios.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInventarios.Location = new System.Drawing.Point(12, 4);
            this.chkInventarios.Name = "chkInventarios";
            this.chkInventarios.Size = new System.Drawing.Size(78, 17);
            this.chkInventarios.TabIndex = 0;
            this.chkInventarios.Text = "Inventarios";
            this.chkInventarios.UseVisualStyleBackColor = true;
            // 
            // cmbColorMarcadosParaInhabilitar
            // 
            this.cmbColorMarcadosParaInhabilitar.Color = System.Drawing.Color.Red;
            this.cmbColorMarcadosParaInhabilitar.Location = new System.Drawing.Point(5, 30);
            this.cmbColorMarcadosParaInhabilitar.Name = "cmbColorMarcadosParaInhabilitar";
            this.cmbColorMarcadosParaInhabilitar.Size = new System.Drawing.Size(45, 21);
            this.cmbColorMarcadosParaInhabilitar.TabIndex = 6;
            this.cmbColorMarcadosParaInhabilitar.Text = "Red";
            this.cmbColorMarcadosParaInhabilitar.Visible = false;
            // 
            // ultraTilePanel1
            // 
            this.ultraTilePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTilePanel1.Location = new System.Drawing.Point(0, 118);
            this.ultraTilePanel1.Name = "ultraTilePanel1";
            this.ultraTilePanel1.NormalModeDimensions = new System.Drawing.Size(3, 3);
            this.ultraTilePanel1.Size = new System.Drawing.Size(679, 371);
            this.ultraTilePanel1.TabIndex = 5;
            this.ultraTilePanel1.Tiles.Add(this.tile_inventarios);
            this.ultraTilePanel1.Tiles.Add(this.tile_proveedores);
            this.ultraTilePanel1.Tiles.Add(this.tile_productos_solicitados);
            this.ultraTilePanel1.Tiles.Add(this.tile_transito);
            this.ultraTilePanel1.Tiles.Add(this.tileHistorialCosto);
            this.ultraTilePanel1.Tiles.Add(this.tile_requisiciones);
            this.ultraTilePanel1.Tiles.Add(this.tile_Lista_de_Precios);
            this.ultraTilePanel1.Tiles.Add(this.TileAportacionesPorSucursalVP);
            this.ultraTilePanel1.TileSettings.ShowCloseButton = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTilePanel1.TileSettings.ShowStateChangeButton = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTilePanel1.TileSettings.ShowTileShadow = Infragistics.Win.DefaultableBoolean.True;
            // 
            // tile_inventarios
            // 
            this.tile_inventarios.Caption = "Inventarios";
            this.tile_inventarios.Control = this.cConsulta_Inventario2;
            this.tile_inventarios.Controls.Add(this.cConsulta_Inventario2);
            this.tile_inventarios.Name = "tile_inventarios";
            this.tile_inventarios.PositionInNormalMode = new System.Drawing.Point(0, 0);
            this.tile_inventarios.TabIndex = 0;
            // 
            // cConsulta_Inventario2
            // 
            this.cConsulta_Inventario2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cConsulta_Inventario2.Location = new System.Drawing.Point(0, 18);
            this.cConsulta_Inventario2.Name = "cConsulta_Inventario2";
            this.cConsulta_Inventario2.Size = new System.Drawing.Size(163, 82);
            this.cConsulta_Inventario2.TabIndex = 4;
            // 
            // tile_proveedores
            // 
            this.tile_proveedores.Caption = "Proveedores";
            this.tile_proveedores.Control = this.cConsulta_Proveedores1;
            this.tile_proveedores.Controls.Add(this.cConsulta_Proveedores1);
            this.tile_proveedores.Name = "tile_proveedores";
            this.tile_proveedores.PositionInNormalMode = new System.Drawing.Point(0, 1);
            this.tile_proveedores.TabIndex = 1;
            // 
            // cConsulta_Proveedores1
            // 
            this.cConsulta_Proveedores1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cConsulta_Proveedores1.Location = new System.Drawing.Point(0, 18);
            this.cConsulta_Proveedores1.Name = "cConsulta_Proveedores1";
            this.cConsulta_Proveedores1.Size = new System.Drawing.Size(163, 82);
            this.cConsulta_Proveedores1.TabIndex = 16;
            // 
            // tile_productos_solicitados
            // 
            this.tile_productos_solicitados.Caption = "Lista productos solicitados";
            this.tile_productos_solicitados.Control = this.cListadoProductosSolicitados1;
            this.tile_productos_solicitados.Controls.Add(this.cListadoProductosSolicitados1);
            this.tile_productos_solicitados.Name = "tile_productos_solicitados";
            this.tile_productos_solicitados.PositionInNormalMode = new System.Drawing.Point(2, 1);
            this.tile_productos_solicitados.TabIndex = 2;
            // 
            // cListadoProductosSolicitados1
            // 
            this.cListadoProductosSolicitados1.Conexion = null;
            this.cListadoProductosSolicitados1.Location = new System.Drawing.Point(0, 18);
            this.cListadoProductosSolicitados1.Name = "cListadoProductosSolicitados1";
            this.cListadoProductosSolicitados1.Size = new System.Drawing.Size(163, 82);
            this.cListadoProductosSolicitados1.Sucursal = null;
            this.cListadoProductosSolicitados1.TabIndex = 0;
            // 
            // tile_transito
            // 
            this.tile_transito.Caption = "Transito";
            this.tile_transito.Control = this.cConsulta_Transito2;
            this.tile_transito.Controls.Add(this.cConsulta_Transito2);
            this.tile_transito.Name = "tile_transito";
            this.tile_transito.PositionInNormalMode = new System.Drawing.Point(1, 0);
            this.tile_transito.TabIndex = 3;
            // 
            // cConsulta_Transito2
            // 
            this.cConsulta_Transito2.CodigoProducto = null;
            this.cConsulta_Transito2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cConsulta_Transito2.Location = new System.Drawing.Point(0, 18);
            this.cConsulta_Transito2.Name = "cConsulta_Transito2";
            this.cConsulta_Transito2.numero_pedido_event = null;
            this.cConsulta_Transito2.Oem = null;
            this.cConsulta_Transito2.proveedor_event = null;
            this.cConsulta_Transito2.Size = new System.Drawing.Size(163, 82);
            this.cConsulta_Transito2.TabIndex = 14;
            // 
            // tileHistorialCosto
            // 
            this.tileHistorialCosto.Caption = "Historial de Costos";
            this.tileHistorialCosto.Control = this.cHistorial_Costos1;
            this.tileHistorialCosto.Controls.Add(this.cHistorial_Costos1);
            this.tileHistorialCosto.Name = "tileHistorialCosto";
            this.tileHistorialCosto.PositionInNormalMode = new System.Drawing.Point(2, 0);
            this.tileHistorialCosto.TabIndex = 4;
            this.tileHistorialCosto.Visible = false;
            // 
            // cHistorial_Costos1
            // 
            this.cHistorial_Costos1.Location = new System.Drawing.Point(0, 18);
            this.cHistorial_Costos1.Name = "cHistorial_Costos1";
            this.cHistorial_Costos1.Size = new System.Drawing.Size(163, 82);
            this.cHistorial_Costos1.TabIndex = 17;
            // 
            // tile_requisiciones
            // 
            this.tile_requisiciones.Caption = "Requisiciones";
            this.tile_requisiciones.Control = this.cConsulta_Requisiciones1;
            this.tile_requisiciones.Controls.Add(this.cConsulta_Requisiciones1);
            this.tile_requisiciones.Name = "tile_requisiciones";
            this.tile_requisiciones.PositionInNormalMode = new System.Drawing.Point(1, 1);
            this.tile_requisiciones.TabIndex = 5;
            // 
            // cConsulta_Requisiciones1
            // 
            this.cConsulta_Requisiciones1.CodigoProducto = null;
            this.cConsulta_Requisiciones1.Conexion = null;
            this.cConsulta_Requisiciones1.Location = new System.Drawing.Point(0, 18);
            this.cConsulta_Requisiciones1.Name = "cConsulta_Requisiciones1";
            this.cConsulta_Requisiciones1.Size = new System.Drawing.Size(163, 82);
            this.cConsulta_Requisiciones1.TabIndex = 19;
            // 
            // tile_Lista_de_Precios
            // 
            this.tile_Lista_de_Precios.Caption = "Lista de Precios";
            this.tile_Lista_de_Precios.Control = this.cListaPrecios;
            this.tile_Lista_de_Precios.Controls.Add(this.cListaPrecios);
            this.tile_Lista_de_Precios.IndexInLargeTileCollection = 0;
            this.tile_Lista_de_Precios.Name = "tile_Lista_de_Precios";
            this.tile_Lista_de_Precios.PositionInNormalMode = new System.Drawing.Point(0, 2);
            this.tile_Lista_de_Precios.State = Infragistics.Win.Misc.TileState.Large;
            this.tile_Lista_de_Precios.TabIndex = 6;
            // 
            // cListaPrecios
            // 
            this.cListaPrecios.CodigoProveedor = null;
            this.cListaPrecios.CotizacionID = 0;
            this.cListaPrecios.DetallePedidoID = 0;
            this.cListaPrecios.Location = new System.Drawing.Point(0, 18);
            this.cListaPrecios.Name = "cListaPrecios";
            this.cListaPrecios.NumeroPedido = null;
            this.cListaPrecios.Size = new System.Drawing.Size(459, 333);
            this.cListaPrecios.TabIndex = 0;
            // 
            // TileAportacionesPorSucursalVP
            // 
            this.TileAportacionesPorSucursalVP.Caption = "Aportaciones por Sucursal - Aportaciones por Venta Perdida";
            this.TileAportacionesPorSucursalVP.Control = this.cConsultaEstadisticasAportacionesVentaPerdida1;
            this.TileAportacionesPorSucursalVP.Controls.Add(this.cConsultaEstadisticasAportacionesVentaPerdida1);
            this.TileAportacionesPorSucursalVP.Name = "TileAportacionesPorSucursalVP";
            this.TileAportacionesPorSucursalVP.PositionInNormalMode = new System.Drawing.Point(1, 2);
            this.TileAportacionesPorSucursalVP.TabIndex = 7;
            this.TileAportacionesPorSucursalVP.Visible = false;
            // 
            // cConsultaEstadisticasAportacionesVentaPerdida1
            // 
            this.cConsultaEstadisticasAportacionesVentaPerdida1.Location = new System.Drawing.Point(0, 18);
            this.cConsultaEstadisticasAportacionesVentaPerdida1.Name = "cConsultaEstadisticasAportacionesVentaPerdida1";
            this.cConsultaEstadisticasAportacionesVentaPerdida1.Size = new System.Drawing.Size(163, 82);
            this.cConsultaEstadisticasAportacionesVentaPerdida1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(601, 449);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitter2);
            this.splitContainer1.Panel1.Controls.Add(this.splitter1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitter5);
            this.splitContainer1.Panel2.Controls.Add(this.splitter3);
            this.splitContainer1.Size = new System.Drawing.Size(72, 43);
            this.splitContainer1.SplitterDistance = 40;
            this.splitContainer1.TabIndex = 4;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 3);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(40, 3);
            this.splitter2.TabIndex = 17;
            this.splitter2.TabStop = false;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(40, 3);
            this.splitter1.TabIndex = 9;
            this.splitter1.TabStop = false;
            // 
            // splitter5
            // 
            this.splitter5.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter5.Location = new System.Drawing.Point(0, 3);
            this.splitter5.Name = "splitter5";
            this.splitter5.Size = new System.Drawing.Size(28, 3);
            this.splitter5.TabIndex = 18;
            this.splitter5.TabStop = false;
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter3.Location = new System.Drawing.Point(0, 0);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(28, 3);
            this.splitter3.TabIndex = 16;
            this.splitter3.TabStop = false;
            // 
            // cConsulta_DatosProducto1
            // 
            this.cConsulta_DatosProducto1.Connection = null;
            this.cConsulta_DatosProducto1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cConsulta_DatosProducto1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cConsulta_DatosProducto1.Location = new System.Drawing.Point(0, 0);
            this.cConsulta_DatosProducto1.Name = "cConsulta_DatosProducto1";
            this.cConsulta_DatosProducto1.Size = new System.Drawing.Size(679, 118);
            this.cConsulta_DatosProducto1.TabIndex = 3;
            // 
            // splitter4
            // 
            this.splitter4.Location = new System.Drawing.Point(462, 0);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(3, 529);
            this.splitter4.TabIndex = 5;
            this.splitter4.TabStop = false;
            // 
            // grdDetalleVP
            // 
            this.grdDetalleVP.DataMember = "productos";
            this.grdDetalleVP.DataSource = this.dsConsultaProductoCAAP1;
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.BackColor2 = System.Drawing.SystemColors.Control;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdDetalleVP.DisplayLayout.Appearance = appearance21;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn23.Header.Caption = "Codigo Producto";
            ultraGridColumn23.Header.VisiblePosition = 0;
            ultraGridColumn23.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn23.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn23.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(94, 0);
            ultraGridColumn23.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn23.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn24.Header.Caption = "OEM";
            ultraGridColumn24.Header.VisiblePosition = 1;
            ultraGridColumn24.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn24.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn24.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(65, 0);
            ultraGridColumn24.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn25.Header.Caption = "Descripción";
            ultraGridColumn25.Header.VisiblePosition = 2;
            ultraGridColumn25.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn25.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn25.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(134, 0);
            ultraGridColumn25.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn25.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance22.TextHAlignAsString = "Right";
            ultraGridColumn26.CellAppearance = appearance22;
            ultraGridColumn26.Format = "#,##0";
            ultraGridColumn26.Header.Caption = "Cant.";
            ultraGridColumn26.Header.VisiblePosition = 3;
            ultraGridColumn26.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(46, 0);
            ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn27.Header.VisiblePosition = 4;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.Header.Caption = "Procesada";
            ultraGridColumn28.Header.VisiblePosition = 5;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(38, 0);
            ultraGridColumn28.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn29.Header.VisiblePosition = 6;
            ultraGridColumn29.Hidden = true;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29});
            ultraGridBand4.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdDetalleVP.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            appearance23.BackColor = System.Drawing.SystemColors.Highlight;
            appearance23.BackColor2 = System.Drawing.SystemColors.Highlight;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance23.ForeColor = System.Drawing.Color.White;
            this.grdDetalleVP.DisplayLayout.Override.ActiveRowAppearance = appearance23;
            this.grdDetalleVP.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdDetalleVP.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalleVP.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grdDetalleVP.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdDetalleVP.DisplayLayout.Override.MaxSelectedRows = 1;
            this.grdDetalleVP.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grdDetalleVP.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.grdDetalleVP.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdDetalleVP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdDetalleVP.Location = new System.Drawing.Point(0, 0);
            this.grdDetalleVP.Name = "grdDetalleVP";
            this.grdDetalleVP.Size = new System.Drawing.Size(462, 529);
            this.grdDetalleVP.TabIndex = 2;
            this.grdDetalleVP.Text = "Listado de Productos Afectados en la Busqueda";
            this.grdDetalleVP.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdDetalleVP_InitializeLayout);
            this.grdDetalleVP.AfterRowActivate += new System.EventHandler(this.ultraGrid1_AfterRowActivate);
            this.grdDetalleVP.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDetalleVP_CellChange);
            this.grdDetalleVP.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.grdDetalleVP_MouseEnterElement);
            // 
            // dsConsultaProductoCAAP1
            // 
            this.dsConsultaProductoCAAP1.DataSetName = "dsConsultaProductoCAAP";
            this.dsConsultaProductoCAAP1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.cmdGenerarRequisiciones);
            this.ultraPanel2.ClientArea.Controls.Add(this.cConsulta_Pedido1);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 529);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(1148, 59);
            this.ultraPanel2.TabIndex = 1;
            // 
            // cmdGenerarRequisiciones
            // 
            this.cmdGenerarRequisiciones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance24.BackColor = System.Drawing.Color.White;
            appearance24.BackColor2 = System.Drawing.SystemColors.Control;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance24.Image = ((object)(resources.GetObject("appearance8.Image")));
            this.cmdGenerarRequisiciones.Appearance = appearance24;
            this.cmdGenerarRequisiciones.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.cmdGenerarRequisiciones.Location = new System.Drawing.Point(978, 7);
            this.cmdGenerarRequisiciones.Name = "cmdGenerarRequisiciones";
            this.cmdGenerarRequisiciones.Size = new System.Drawing.Size(161, 40);
            this.cmdGenerarRequisiciones.TabIndex = 11;
            this.cmdGenerarRequisiciones.Text = "Generar Requisiciones según Listado Trabajado";
            this.cmdGenerarRequisiciones.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdGenerarRequisiciones.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdGenerarRequisiciones.Click += new System.EventHandler(this.cmdGenerarRequisiciones_Click);
            // 
            // cConsulta_Pedido1
            // 
            this.cConsulta_Pedido1.ActualizarCostos = false;
            this.cConsulta_Pedido1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cConsulta_Pedido1.codigoempleado = null;
            this.cConsulta_Pedido1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cConsulta_Pedido1.Location = new System.Drawing.Point(3, 3);
            this.cConsulta_Pedido1.Name = "cConsulta_Pedido1";
            this.cConsulta_Pedido1.Size = new System.Drawing.Size(969, 44);
            this.cConsulta_Pedido1.TabIndex = 12;
            this.cConsulta_Pedido1.PedidoRealizado += new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Pedido.PedidoRealizadoHandler(this.cConsulta_Pedido1_PedidoRealizado);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(28, 27);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(57, 17);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Desde:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(28, 50);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(57, 17);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Hasta:";
            // 
            // cmbDesde
            // 
            appearance25.TextHAlignAsString = "Center";
            this.cmbDesde.Appearance = appearance25;
            this.cmbDesde.DateButtons.Add(dateButton5);
            this.cmbDesde.Location = new System.Drawing.Point(72, 23);
            this.cmbDesde.Name = "cmbDesde";
            this.cmbDesde.NonAutoSizeHeight = 21;
            this.cmbDesde.Size = new System.Drawing.Size(134, 21);
            this.cmbDesde.TabIndex = 0;
            this.cmbDesde.Value = new System.DateTime(2015, 10, 22, 0, 0, 0, 0);
            // 
            // cmbHasta
            // 
            appearance26.TextHAlignAsString = "Center";
            this.cmbHasta.Appearance = appearance26;
            this.cmbHasta.DateButtons.Add(dateButton6);
            this.cmbHasta.Location = new System.Drawing.Point(72, 46);
            this.cmbHasta.Name = "cmbHasta";
            this.cmbHasta.NonAutoSizeHeight = 21;
            this.cmbHasta.Size = new System.Drawing.Size(134, 21);
            this.cmbHasta.TabIndex = 1;
            this.cmbHasta.Value = new System.DateTime(2015, 10, 22, 0, 0, 0, 0);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.cmbDesde);
            this.ultraGroupBox1.Controls.Add(this.cmbHasta);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 18);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(10, 10);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Buscar aportaciones";
            this.ultraGroupBox1.Visible = false;
            // 
            // bkgTrabajador
            // 
            this.bkgTrabajador.WorkerSupportsCancellation = true;
            this.bkgTrabajador.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgTrabajador_DoWork);
            this.bkgTrabajador.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkgTrabajador_RunWorkerCompleted);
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
            // ultraTabControl1
            // 
            this.ultraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Location = new System.Drawing.Point(12, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.ultraTabControl1.Size = new System.Drawing.Size(1152, 614);
            this.ultraTabControl1.TabIndex = 20;
            ultraTab1.Key = "Aportaciones";
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "Aportaciones";
            ultraTab2.Key = "Ventas Perdidas";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Ventas Perdidas";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1148, 588);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 0;
            // 
            // ultraTabControl2
            // 
            this.ultraTabControl2.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl2.Name = "ultraTabControl2";
            this.ultraTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.ultraTabControl2.Size = new System.Drawing.Size(200, 100);
            this.ultraTabControl2.TabIndex = 0;
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(196, 77);
            // 
            // ultraTabControl3
            // 
            this.ultraTabControl3.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl3.Name = "ultraTabControl3";
            this.ultraTabControl3.SharedControlsPage = this.ultraTabSharedControlsPage4;
            this.ultraTabControl3.Size = new System.Drawing.Size(200, 100);
            this.ultraTabControl3.TabIndex = 0;
            // 
            // ultraTabSharedControlsPage4
            // 
            this.ultraTabSharedControlsPage4.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage4.Name = "ultraTabSharedControlsPage4";
            this.ultraTabSharedControlsPage4.Size = new System.Drawing.Size(196, 77);
            // 
            // frmMantenimientoAportaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1168, 626);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "frmMantenimientoAportaciones";
            this.Text = "Mantenimiento de Aportaciones y Ventas Perdidas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMantenimientoAportaciones_FormClosing);
            this.Load += new System.EventHandler(this.frmMantenimientoAportaciones_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstadosDetalle)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Loading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).EndInit();
            this.menuContextualGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsAportaciones1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcionProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTabPrincipal)).EndInit();
            this.uTabPrincipal.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utTabPrincipalTab2)).EndInit();
            this.utTabPrincipalTab2.ResumeLayout(false);
            this.ultraTabSharedControlsPage5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColorMarcadosParaInhabilitar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTilePanel1)).EndInit();
            this.ultraTilePanel1.ResumeLayout(false);
            this.tile_inventarios.ResumeLayout(false);
            this.tile_proveedores.ResumeLayout(false);
            this.tile_productos_solicitados.ResumeLayout(false);
            this.tile_transito.ResumeLayout(false);
            this.tileHistorialCosto.ResumeLayout(false);
            this.tile_requisiciones.ResumeLayout(false);
            this.tile_Lista_de_Precios.ResumeLayout(false);
            this.TileAportacionesPorSucursalVP.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalleVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultaProductoCAAP1)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
