namespace Galnelin.Core.Compras_Dashboard.Componentes
{
    partial class ctlListarProductos
    {
        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlListarProductos));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Auditar nivel de certificación como correcta,", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Auditar nivel de certificación", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Auditar nivel de certificación como incorrecta,", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Auditar nivel de certificación", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("detalle_pedido", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("detalleid");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("oem");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("clasificacion_r");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn100 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cant_pedido");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn115 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cant_sistema");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn128 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("analizado");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn140 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("porcentaje_diferencia");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn143 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("seleccionar");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn164 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo_sugerido");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn178 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("es_reemplazo");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn194 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("utilidad_adicional");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn201 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("marca");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn205 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numero_aportacion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn209 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion_aportacion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn214 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ultima_fecha_ingreso_stock_seguridad");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn224 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("base_denominador", 0);
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("dtListadoProductos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn229 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("detalleid");
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn231 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn239 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("oem");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn242 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("marca");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn246 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("variabilidad");
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn249 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidad_pedido");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn251 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidad_inventario");
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn254 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidad_transito", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn258 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidad_sugerida");
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn260 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ventas_x_3");
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn264 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("es_reemplazo");
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn268 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("seleccionar");
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn271 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numero_aportacion");
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn275 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion_aportacion");
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn287 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ultima_fecha_ingreso_stock_seguridad");
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn288 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("analizado");
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn290 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("color");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn331 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("id_certificacion", 0);
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn333 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nivel_certificacion", 1);
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn335 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("accion_realizada", 2);
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn337 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("id_reporte", 3);
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::Galnelin.Core.Compras_Dashboard.Componentes.frmEspera), true, true, typeof(System.Windows.Forms.UserControl));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitulo = new Infragistics.Win.Misc.UltraLabel();
            this.cmdIrAtras = new DevExpress.XtraEditors.PictureEdit();
            this.popupAplicarCantSugerida = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            this.cmdCantidadSugerid = new DevExpress.XtraEditors.SimpleButton();
            this.txtPorcentajeIncremento = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdAuditarCorrecto = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.cmdAuditarIncorrecto = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.ToggleFiltroAnalisisPedido = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cmdCantidadSugerida = new DevExpress.XtraEditors.PictureEdit();
            this.cmdGuardar = new DevExpress.XtraEditors.PictureEdit();
            this.cmdAnalizadorPedidos = new DevExpress.XtraEditors.PictureEdit();
            this.tt_ListaProductos = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.popupBusqueda = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl2 = new DevExpress.Utils.FlyoutPanelControl();
            this.txtOem = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtBusquedaCodigoProducto = new DevExpress.XtraEditors.TextEdit();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblEstadoAnalisis = new Infragistics.Win.Misc.UltraLabel();
            this.lblRegistrosPendientesTrabajar = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRegistrosTrabajados = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRegistrosTotales = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsAnalizadorPedido1 = new global::Galnelin.Core.Compras_Dashboard.DataSet.dsAnalizadorPedido();
            this.grdListadoProductos1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bgEjecutaAnalizadordePedido = new System.ComponentModel.BackgroundWorker();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.dsListarProductos1 = new global::Galnelin.Core.Compras_Dashboard.DataSet.dsListarProductos();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdIrAtras.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupAplicarCantSugerida)).BeginInit();
            this.popupAplicarCantSugerida.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).BeginInit();
            this.flyoutPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeIncremento.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAuditarCorrecto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAuditarIncorrecto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToggleFiltroAnalisisPedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdCantidadSugerida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdGuardar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAnalizadorPedidos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupBusqueda)).BeginInit();
            this.popupBusqueda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl2)).BeginInit();
            this.flyoutPanelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusquedaCodigoProducto.Properties)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAnalizadorPedido1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdListadoProductos1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsListarProductos1)).BeginInit();
            this.SuspendLayout();
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // panel1
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this.panel1, DevExpress.Utils.DefaultBoolean.Default);
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Controls.Add(this.cmdIrAtras);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(516, 28);
            this.panel1.TabIndex = 1;
            // 
            // lblTitulo
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this.lblTitulo, DevExpress.Utils.DefaultBoolean.Default);
            appearance36.TextHAlignAsString = "Center";
            appearance36.TextVAlignAsString = "Middle";
            this.lblTitulo.Appearance = appearance36;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitulo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(41, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(475, 28);
            this.lblTitulo.TabIndex = 1;
            this.lblTitulo.Text = "LISTA DE PRODUCTOS";
            // 
            // cmdIrAtras
            // 
            this.cmdIrAtras.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdIrAtras.EditValue = ((object)(resources.GetObject("cmdIrAtras.EditValue")));
            this.cmdIrAtras.Location = new System.Drawing.Point(0, 0);
            this.cmdIrAtras.Name = "cmdIrAtras";
            this.cmdIrAtras.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmdIrAtras.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.cmdIrAtras.Size = new System.Drawing.Size(41, 28);
            this.cmdIrAtras.TabIndex = 0;
            this.cmdIrAtras.Click += new System.EventHandler(this.cmdIrAtras_Click);
            // 
            // popupAplicarCantSugerida
            // 
            this.popupAplicarCantSugerida.Appearance.BackColor = System.Drawing.Color.White;
            this.popupAplicarCantSugerida.Appearance.Options.UseBackColor = true;
            this.popupAplicarCantSugerida.Controls.Add(this.flyoutPanelControl1);
            this.popupAplicarCantSugerida.Location = new System.Drawing.Point(505, 232);
            this.popupAplicarCantSugerida.LookAndFeel.UseDefaultLookAndFeel = false;
            this.popupAplicarCantSugerida.Name = "popupAplicarCantSugerida";
            this.popupAplicarCantSugerida.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Center;
            this.popupAplicarCantSugerida.OptionsBeakPanel.BackColor = System.Drawing.Color.White;
            this.popupAplicarCantSugerida.OwnerControl = this;
            this.popupAplicarCantSugerida.Size = new System.Drawing.Size(272, 72);
            this.popupAplicarCantSugerida.TabIndex = 19;
            this.popupAplicarCantSugerida.Hidden += new DevExpress.Utils.FlyoutPanelEventHandler(this.popupAplicarCantSugerida_Hidden);
            this.popupAplicarCantSugerida.KeyDown += new System.Windows.Forms.KeyEventHandler(this.popupAplicarCantSugerida_KeyDown);
            // 
            // flyoutPanelControl1
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this.flyoutPanelControl1, DevExpress.Utils.DefaultBoolean.Default);
            this.flyoutPanelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.flyoutPanelControl1.Appearance.Options.UseBackColor = true;
            this.flyoutPanelControl1.Controls.Add(this.cmdCantidadSugerid);
            this.flyoutPanelControl1.Controls.Add(this.txtPorcentajeIncremento);
            this.flyoutPanelControl1.Controls.Add(this.labelControl3);
            this.flyoutPanelControl1.Controls.Add(this.labelControl2);
            this.flyoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl1.FlyoutPanel = this.popupAplicarCantSugerida;
            this.flyoutPanelControl1.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControl1.LookAndFeel.SkinMaskColor = System.Drawing.Color.White;
            this.flyoutPanelControl1.LookAndFeel.TouchUIMode = DevExpress.Utils.DefaultBoolean.False;
            this.flyoutPanelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.flyoutPanelControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.flyoutPanelControl1.Name = "flyoutPanelControl1";
            this.flyoutPanelControl1.Size = new System.Drawing.Size(272, 72);
            this.flyoutPanelControl1.TabIndex = 0;
            // 
            // cmdCantidadSugerid
            // 
            this.cmdCantidadSugerid.Appearance.BackColor = System.Drawing.Color.White;
            this.cmdCantidadSugerid.Appearance.Options.UseBackColor = true;
            this.cmdCantidadSugerid.Location = new System.Drawing.Point(177, 31);
            this.cmdCantidadSugerid.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.cmdCantidadSugerid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmdCantidadSugerid.Name = "cmdCantidadSugerid";
            this.cmdCantidadSugerid.Size = new System.Drawing.Size(75, 23);
            this.cmdCantidadSugerid.TabIndex = 10;
            this.cmdCantidadSugerid.Text = "APLICAR";
            this.cmdCantidadSugerid.Click += new System.EventHandler(this.cmdCantidadSugerid_Click);
            this.cmdCantidadSugerid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdCantidadSugerid_KeyDown);
            this.cmdCantidadSugerid.Leave += new System.EventHandler(this.cmdCantidadSugerid_Leave);
            // 
            // txtPorcentajeIncremento
            // 
            this.txtPorcentajeIncremento.Location = new System.Drawing.Point(117, 34);
            this.txtPorcentajeIncremento.Name = "txtPorcentajeIncremento";
            this.txtPorcentajeIncremento.Size = new System.Drawing.Size(54, 20);
            this.txtPorcentajeIncremento.TabIndex = 2;
            this.txtPorcentajeIncremento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPorcentajeIncremento_KeyDown);
            this.txtPorcentajeIncremento.Validating += new System.ComponentModel.CancelEventHandler(this.txtPorcentajeIncremento_Validating);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(20, 41);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(80, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "% INCREMENTO";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(248)))), ((int)(((byte)(200)))));
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl2.Location = new System.Drawing.Point(4, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(264, 21);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "APLICAR CANT. SUGERIDA SISTEMA";
            // 
            // panel2
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this.panel2, DevExpress.Utils.DefaultBoolean.Default);
            this.panel2.Controls.Add(this.cmdAuditarCorrecto);
            this.panel2.Controls.Add(this.pictureEdit2);
            this.panel2.Controls.Add(this.cmdAuditarIncorrecto);
            this.panel2.Controls.Add(this.pictureEdit1);
            this.panel2.Controls.Add(this.ToggleFiltroAnalisisPedido);
            this.panel2.Controls.Add(this.labelControl9);
            this.panel2.Controls.Add(this.labelControl1);
            this.panel2.Controls.Add(this.cmdCantidadSugerida);
            this.panel2.Controls.Add(this.cmdGuardar);
            this.panel2.Controls.Add(this.cmdAnalizadorPedidos);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 28);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(516, 56);
            this.panel2.TabIndex = 3;
            this.panel2.Click += new System.EventHandler(this.panel2_Click);
            this.panel2.DoubleClick += new System.EventHandler(this.panel2_DoubleClick);
            // 
            // cmdAuditarCorrecto
            // 
            this.cmdAuditarCorrecto.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdAuditarCorrecto.EditValue = global::Galnelin.Core.Properties.Resources.correct;
            this.cmdAuditarCorrecto.Location = new System.Drawing.Point(404, 0);
            this.cmdAuditarCorrecto.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.cmdAuditarCorrecto.Name = "cmdAuditarCorrecto";
            this.cmdAuditarCorrecto.Properties.AllowFocused = false;
            this.cmdAuditarCorrecto.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmdAuditarCorrecto.Properties.PictureAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.cmdAuditarCorrecto.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.cmdAuditarCorrecto.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.cmdAuditarCorrecto.Size = new System.Drawing.Size(30, 56);
            this.cmdAuditarCorrecto.TabIndex = 19;
            ultraToolTipInfo2.ToolTipText = "Auditar nivel de certificación como correcta,";
            this.ultraToolTipManager1.SetUltraToolTip(this.cmdAuditarCorrecto, ultraToolTipInfo2);
            this.cmdAuditarCorrecto.Visible = false;
            this.cmdAuditarCorrecto.Click += new System.EventHandler(this.cmdAuditarCorrecto_Click);
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureEdit2.EditValue = global::Galnelin.Core.Properties.Resources.white;
            this.pictureEdit2.Location = new System.Drawing.Point(434, 0);
            this.pictureEdit2.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.AllowFocused = false;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit2.Size = new System.Drawing.Size(10, 56);
            this.pictureEdit2.TabIndex = 18;
            ultraToolTipInfo6.ToolTipText = "Auditar nivel de certificación";
            this.ultraToolTipManager1.SetUltraToolTip(this.pictureEdit2, ultraToolTipInfo6);
            // 
            // cmdAuditarIncorrecto
            // 
            this.cmdAuditarIncorrecto.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdAuditarIncorrecto.EditValue = global::Galnelin.Core.Properties.Resources.incorrect;
            this.cmdAuditarIncorrecto.Location = new System.Drawing.Point(444, 0);
            this.cmdAuditarIncorrecto.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.cmdAuditarIncorrecto.Name = "cmdAuditarIncorrecto";
            this.cmdAuditarIncorrecto.Properties.AllowFocused = false;
            this.cmdAuditarIncorrecto.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmdAuditarIncorrecto.Properties.PictureAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.cmdAuditarIncorrecto.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.cmdAuditarIncorrecto.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.cmdAuditarIncorrecto.Size = new System.Drawing.Size(30, 56);
            this.cmdAuditarIncorrecto.TabIndex = 17;
            ultraToolTipInfo4.ToolTipText = "Auditar nivel de certificación como incorrecta,";
            this.ultraToolTipManager1.SetUltraToolTip(this.cmdAuditarIncorrecto, ultraToolTipInfo4);
            this.cmdAuditarIncorrecto.Visible = false;
            this.cmdAuditarIncorrecto.Click += new System.EventHandler(this.cmdAuditarIncorrecto_Click);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureEdit1.EditValue = global::Galnelin.Core.Properties.Resources.white;
            this.pictureEdit1.Location = new System.Drawing.Point(474, 0);
            this.pictureEdit1.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Size = new System.Drawing.Size(10, 56);
            this.pictureEdit1.TabIndex = 14;
            ultraToolTipInfo5.ToolTipText = "Auditar nivel de certificación";
            this.ultraToolTipManager1.SetUltraToolTip(this.pictureEdit1, ultraToolTipInfo5);
            // 
            // ToggleFiltroAnalisisPedido
            // 
            this.ToggleFiltroAnalisisPedido.Dock = System.Windows.Forms.DockStyle.Right;
            this.ToggleFiltroAnalisisPedido.EditValue = global::Galnelin.Core.Properties.Resources.funnel_verde;
            this.ToggleFiltroAnalisisPedido.Location = new System.Drawing.Point(484, 0);
            this.ToggleFiltroAnalisisPedido.Name = "ToggleFiltroAnalisisPedido";
            this.ToggleFiltroAnalisisPedido.Properties.AllowFocused = false;
            this.ToggleFiltroAnalisisPedido.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ToggleFiltroAnalisisPedido.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.ToggleFiltroAnalisisPedido.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.ToggleFiltroAnalisisPedido.Size = new System.Drawing.Size(32, 56);
            this.ToggleFiltroAnalisisPedido.TabIndex = 12;
            this.ToggleFiltroAnalisisPedido.Click += new System.EventHandler(this.ToggleFiltroAnalisisPedido_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl9.Appearance.Options.UseBackColor = true;
            this.labelControl9.Location = new System.Drawing.Point(280, 0);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(103, 13);
            this.labelControl9.TabIndex = 11;
            this.labelControl9.Text = "F4 [% INCREMENTO]";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(139, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(136, 13);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "F2 [BÚSQUEDA PRODUCTO]";
            // 
            // cmdCantidadSugerida
            // 
            this.cmdCantidadSugerida.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdCantidadSugerida.EditValue = ((object)(resources.GetObject("cmdCantidadSugerida.EditValue")));
            this.cmdCantidadSugerida.Location = new System.Drawing.Point(64, 0);
            this.cmdCantidadSugerida.Name = "cmdCantidadSugerida";
            this.cmdCantidadSugerida.Properties.AllowFocused = false;
            this.cmdCantidadSugerida.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmdCantidadSugerida.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.cmdCantidadSugerida.Size = new System.Drawing.Size(32, 56);
            this.cmdCantidadSugerida.TabIndex = 7;
            this.cmdCantidadSugerida.Click += new System.EventHandler(this.cmdCantidadSugerida_Click);
            // 
            // cmdGuardar
            // 
            this.cmdGuardar.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdGuardar.EditValue = ((object)(resources.GetObject("cmdGuardar.EditValue")));
            this.cmdGuardar.Location = new System.Drawing.Point(32, 0);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Properties.AllowFocused = false;
            this.cmdGuardar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmdGuardar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.cmdGuardar.Size = new System.Drawing.Size(32, 56);
            this.cmdGuardar.TabIndex = 9;
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // cmdAnalizadorPedidos
            // 
            this.cmdAnalizadorPedidos.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdAnalizadorPedidos.EditValue = global::Galnelin.Core.Properties.Resources.corriente;
            this.cmdAnalizadorPedidos.Location = new System.Drawing.Point(0, 0);
            this.cmdAnalizadorPedidos.Name = "cmdAnalizadorPedidos";
            this.cmdAnalizadorPedidos.Properties.AllowFocused = false;
            this.cmdAnalizadorPedidos.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmdAnalizadorPedidos.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.cmdAnalizadorPedidos.Size = new System.Drawing.Size(32, 56);
            this.cmdAnalizadorPedidos.TabIndex = 8;
            this.cmdAnalizadorPedidos.Click += new System.EventHandler(this.CmdAnalizadorPedidos_Click);
            // 
            // tt_ListaProductos
            // 
            this.tt_ListaProductos.DefaultController.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tt_ListaProductos.DefaultController.Appearance.Options.UseFont = true;
            // 
            // popupBusqueda
            // 
            this.popupBusqueda.Appearance.BackColor = System.Drawing.Color.White;
            this.popupBusqueda.Appearance.Options.UseBackColor = true;
            this.popupBusqueda.Controls.Add(this.flyoutPanelControl2);
            this.popupBusqueda.Location = new System.Drawing.Point(505, 187);
            this.popupBusqueda.LookAndFeel.SkinMaskColor = System.Drawing.Color.White;
            this.popupBusqueda.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.popupBusqueda.LookAndFeel.UseDefaultLookAndFeel = false;
            this.popupBusqueda.Name = "popupBusqueda";
            this.popupBusqueda.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Center;
            this.popupBusqueda.OptionsBeakPanel.BackColor = System.Drawing.Color.White;
            this.popupBusqueda.OwnerControl = this;
            this.popupBusqueda.Size = new System.Drawing.Size(303, 80);
            this.popupBusqueda.TabIndex = 19;
            this.popupBusqueda.Hidden += new DevExpress.Utils.FlyoutPanelEventHandler(this.popupBusqueda_Hidden);
            this.popupBusqueda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.popupBusqueda_KeyDown);
            // 
            // flyoutPanelControl2
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this.flyoutPanelControl2, DevExpress.Utils.DefaultBoolean.Default);
            this.flyoutPanelControl2.Controls.Add(this.txtOem);
            this.flyoutPanelControl2.Controls.Add(this.labelControl4);
            this.flyoutPanelControl2.Controls.Add(this.labelControl8);
            this.flyoutPanelControl2.Controls.Add(this.labelControl5);
            this.flyoutPanelControl2.Controls.Add(this.txtBusquedaCodigoProducto);
            this.flyoutPanelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl2.FlyoutPanel = this.popupBusqueda;
            this.flyoutPanelControl2.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControl2.Name = "flyoutPanelControl2";
            this.flyoutPanelControl2.Size = new System.Drawing.Size(303, 80);
            this.flyoutPanelControl2.TabIndex = 0;
            // 
            // txtOem
            // 
            this.txtOem.Location = new System.Drawing.Point(141, 51);
            this.txtOem.Name = "txtOem";
            this.txtOem.Size = new System.Drawing.Size(138, 22);
            this.txtOem.TabIndex = 4;
            this.txtOem.TextChanged += new System.EventHandler(this.txtOem_TextChanged);
            this.txtOem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOem_KeyDown);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(101, 55);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(22, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "OEM";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(248)))), ((int)(((byte)(200)))));
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl8.Appearance.Options.UseBackColor = true;
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseTextOptions = true;
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl8.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl8.Location = new System.Drawing.Point(3, 3);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(297, 11);
            this.labelControl8.TabIndex = 2;
            this.labelControl8.Text = "BUSQUEDA DE PRODUCTO";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(23, 24);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(100, 13);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "CÓDIGO PRODUCTO";
            // 
            // txtBusquedaCodigoProducto
            // 
            this.txtBusquedaCodigoProducto.Location = new System.Drawing.Point(141, 20);
            this.txtBusquedaCodigoProducto.Name = "txtBusquedaCodigoProducto";
            this.txtBusquedaCodigoProducto.Size = new System.Drawing.Size(138, 22);
            this.txtBusquedaCodigoProducto.TabIndex = 0;
            this.txtBusquedaCodigoProducto.TextChanged += new System.EventHandler(this.textEdit1_TextChanged);
            this.txtBusquedaCodigoProducto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBusquedaCodigoProducto_KeyDown);
            // 
            // panel4
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this.panel4, DevExpress.Utils.DefaultBoolean.Default);
            this.panel4.Controls.Add(this.lblEstadoAnalisis);
            this.panel4.Controls.Add(this.lblRegistrosPendientesTrabajar);
            this.panel4.Controls.Add(this.ultraLabel3);
            this.panel4.Controls.Add(this.lblRegistrosTrabajados);
            this.panel4.Controls.Add(this.ultraLabel2);
            this.panel4.Controls.Add(this.lblRegistrosTotales);
            this.panel4.Controls.Add(this.ultraLabel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 84);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(516, 27);
            this.panel4.TabIndex = 5;
            // 
            // lblEstadoAnalisis
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this.lblEstadoAnalisis, DevExpress.Utils.DefaultBoolean.Default);
            appearance55.ForeColor = System.Drawing.Color.Green;
            this.lblEstadoAnalisis.Appearance = appearance55;
            this.lblEstadoAnalisis.Location = new System.Drawing.Point(269, 0);
            this.lblEstadoAnalisis.Name = "lblEstadoAnalisis";
            this.lblEstadoAnalisis.Size = new System.Drawing.Size(114, 13);
            this.lblEstadoAnalisis.TabIndex = 20;
            this.lblEstadoAnalisis.Text = "Análisis Completo!";
            this.lblEstadoAnalisis.Visible = false;
            // 
            // lblRegistrosPendientesTrabajar
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this.lblRegistrosPendientesTrabajar, DevExpress.Utils.DefaultBoolean.Default);
            this.lblRegistrosPendientesTrabajar.Location = new System.Drawing.Point(145, 0);
            this.lblRegistrosPendientesTrabajar.Name = "lblRegistrosPendientesTrabajar";
            this.lblRegistrosPendientesTrabajar.Size = new System.Drawing.Size(26, 16);
            this.lblRegistrosPendientesTrabajar.TabIndex = 12;
            this.lblRegistrosPendientesTrabajar.Text = "P:";
            // 
            // ultraLabel3
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this.ultraLabel3, DevExpress.Utils.DefaultBoolean.Default);
            this.ultraLabel3.Location = new System.Drawing.Point(118, 0);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(21, 16);
            this.ultraLabel3.TabIndex = 11;
            this.ultraLabel3.Text = "P:";
            // 
            // lblRegistrosTrabajados
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this.lblRegistrosTrabajados, DevExpress.Utils.DefaultBoolean.Default);
            this.lblRegistrosTrabajados.Location = new System.Drawing.Point(92, 0);
            this.lblRegistrosTrabajados.Name = "lblRegistrosTrabajados";
            this.lblRegistrosTrabajados.Size = new System.Drawing.Size(26, 16);
            this.lblRegistrosTrabajados.TabIndex = 10;
            this.lblRegistrosTrabajados.Text = "0";
            // 
            // ultraLabel2
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this.ultraLabel2, DevExpress.Utils.DefaultBoolean.Default);
            this.ultraLabel2.Location = new System.Drawing.Point(60, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(26, 16);
            this.ultraLabel2.TabIndex = 9;
            this.ultraLabel2.Text = "TA:";
            // 
            // lblRegistrosTotales
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this.lblRegistrosTotales, DevExpress.Utils.DefaultBoolean.Default);
            this.lblRegistrosTotales.Location = new System.Drawing.Point(32, 0);
            this.lblRegistrosTotales.Name = "lblRegistrosTotales";
            this.lblRegistrosTotales.Size = new System.Drawing.Size(22, 16);
            this.lblRegistrosTotales.TabIndex = 8;
            this.lblRegistrosTotales.Text = "0";
            // 
            // ultraLabel1
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this.ultraLabel1, DevExpress.Utils.DefaultBoolean.Default);
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(26, 16);
            this.ultraLabel1.TabIndex = 7;
            this.ultraLabel1.Text = "RT:";
            // 
            // grDetalle
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this.grDetalle, DevExpress.Utils.DefaultBoolean.Default);
            this.grDetalle.DataMember = "detalle_pedido";
            this.grDetalle.DataSource = this.dsAnalizadorPedido1;
            appearance56.BackColor = System.Drawing.Color.White;
            this.grDetalle.DisplayLayout.Appearance = appearance56;
            this.grDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance1.FontData.BoldAsString = "True";
            ultraGridColumn36.Header.Appearance = appearance1;
            ultraGridColumn36.Header.VisiblePosition = 0;
            ultraGridColumn36.Hidden = true;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance3.FontData.BoldAsString = "True";
            ultraGridColumn52.Header.Appearance = appearance3;
            ultraGridColumn52.Header.Caption = "CÓDIGO";
            ultraGridColumn52.Header.VisiblePosition = 2;
            ultraGridColumn52.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn52.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn52.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(137, 0);
            ultraGridColumn52.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn52.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn52.Width = 83;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance5.FontData.BoldAsString = "True";
            ultraGridColumn68.Header.Appearance = appearance5;
            ultraGridColumn68.Header.Caption = "OEM";
            ultraGridColumn68.Header.VisiblePosition = 3;
            ultraGridColumn68.RowLayoutColumnInfo.OriginX = 3;
            ultraGridColumn68.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn68.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(62, 0);
            ultraGridColumn68.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn68.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn68.Width = 98;
            appearance7.TextHAlignAsString = "Center";
            ultraGridColumn84.CellAppearance = appearance7;
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance9.FontData.BoldAsString = "True";
            ultraGridColumn84.Header.Appearance = appearance9;
            ultraGridColumn84.Header.Caption = "CLAS R";
            ultraGridColumn84.Header.VisiblePosition = 4;
            ultraGridColumn84.RowLayoutColumnInfo.OriginX = 5;
            ultraGridColumn84.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn84.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(25, 0);
            ultraGridColumn84.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn84.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn84.Width = 28;
            appearance11.TextHAlignAsString = "Right";
            ultraGridColumn100.CellAppearance = appearance11;
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance13.FontData.BoldAsString = "True";
            ultraGridColumn100.Header.Appearance = appearance13;
            ultraGridColumn100.Header.Caption = "P";
            ultraGridColumn100.Header.VisiblePosition = 5;
            ultraGridColumn100.RowLayoutColumnInfo.OriginX = 7;
            ultraGridColumn100.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn100.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(26, 0);
            ultraGridColumn100.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn100.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn100.Width = 31;
            appearance15.TextHAlignAsString = "Right";
            ultraGridColumn115.CellAppearance = appearance15;
            appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance16.FontData.BoldAsString = "True";
            ultraGridColumn115.Header.Appearance = appearance16;
            ultraGridColumn115.Header.Caption = "SS";
            ultraGridColumn115.Header.VisiblePosition = 6;
            ultraGridColumn115.RowLayoutColumnInfo.OriginX = 9;
            ultraGridColumn115.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn115.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(25, 0);
            ultraGridColumn115.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn115.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn115.Width = 24;
            appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance17.FontData.BoldAsString = "True";
            ultraGridColumn128.Header.Appearance = appearance17;
            ultraGridColumn128.Header.VisiblePosition = 7;
            ultraGridColumn128.Hidden = true;
            ultraGridColumn140.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance19.TextHAlignAsString = "Right";
            ultraGridColumn140.CellAppearance = appearance19;
            ultraGridColumn140.Format = "";
            appearance20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance20.FontData.BoldAsString = "True";
            ultraGridColumn140.Header.Appearance = appearance20;
            ultraGridColumn140.Header.Caption = "%";
            ultraGridColumn140.Header.VisiblePosition = 8;
            ultraGridColumn140.RowLayoutColumnInfo.OriginX = 11;
            ultraGridColumn140.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn140.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(21, 0);
            ultraGridColumn140.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn140.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn140.Width = 31;
            ultraGridColumn143.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance22.FontData.BoldAsString = "True";
            ultraGridColumn143.Header.Appearance = appearance22;
            ultraGridColumn143.Header.Caption = "SELEC.";
            ultraGridColumn143.Header.VisiblePosition = 1;
            ultraGridColumn143.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn143.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn143.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(17, 0);
            ultraGridColumn143.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn143.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn143.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn143.Width = 18;
            ultraGridColumn164.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
            ultraGridColumn164.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance24.FontData.BoldAsString = "True";
            ultraGridColumn164.Header.Appearance = appearance24;
            ultraGridColumn164.Header.Caption = "TS";
            ultraGridColumn164.Header.VisiblePosition = 9;
            ultraGridColumn164.RowLayoutColumnInfo.OriginX = 13;
            ultraGridColumn164.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn164.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(28, 0);
            ultraGridColumn164.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn164.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn164.Width = 37;
            appearance26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance26.FontData.BoldAsString = "True";
            ultraGridColumn178.Header.Appearance = appearance26;
            ultraGridColumn178.Header.VisiblePosition = 10;
            ultraGridColumn178.Hidden = true;
            ultraGridColumn178.Width = 73;
            appearance28.TextHAlignAsString = "Right";
            ultraGridColumn194.CellAppearance = appearance28;
            appearance29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance29.FontData.BoldAsString = "True";
            ultraGridColumn194.Header.Appearance = appearance29;
            ultraGridColumn194.Header.Caption = "UA";
            ultraGridColumn194.Header.VisiblePosition = 11;
            ultraGridColumn194.RowLayoutColumnInfo.OriginX = 15;
            ultraGridColumn194.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn194.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(34, 0);
            ultraGridColumn194.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn194.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn194.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn194.Width = 26;
            ultraGridColumn201.Header.Caption = "MARCA";
            ultraGridColumn201.Header.VisiblePosition = 12;
            ultraGridColumn201.Hidden = true;
            ultraGridColumn201.Width = 71;
            ultraGridColumn205.Header.Caption = "APORTACION";
            ultraGridColumn205.Header.VisiblePosition = 13;
            ultraGridColumn205.Hidden = true;
            ultraGridColumn209.Header.Caption = "DESCRIP.";
            ultraGridColumn209.Header.VisiblePosition = 14;
            ultraGridColumn209.Hidden = true;
            ultraGridColumn214.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance39.FontData.BoldAsString = "True";
            ultraGridColumn214.Header.Appearance = appearance39;
            ultraGridColumn214.Header.Caption = "FECHA INGRESO SS";
            ultraGridColumn214.Header.VisiblePosition = 15;
            ultraGridColumn214.Hidden = true;
            ultraGridColumn224.DataType = typeof(decimal);
            appearance40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance40.FontData.BoldAsString = "True";
            ultraGridColumn224.Header.Appearance = appearance40;
            ultraGridColumn224.Header.VisiblePosition = 16;
            ultraGridColumn224.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn36,
            ultraGridColumn52,
            ultraGridColumn68,
            ultraGridColumn84,
            ultraGridColumn100,
            ultraGridColumn115,
            ultraGridColumn128,
            ultraGridColumn140,
            ultraGridColumn143,
            ultraGridColumn164,
            ultraGridColumn178,
            ultraGridColumn194,
            ultraGridColumn201,
            ultraGridColumn205,
            ultraGridColumn209,
            ultraGridColumn214,
            ultraGridColumn224});
            appearance41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            ultraGridBand2.Header.Appearance = appearance41;
            ultraGridBand2.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand2.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand2.Override.ColumnHeaderTextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridBand2.Override.FilterOperandDropDownItems = Infragistics.Win.UltraWinGrid.FilterOperandDropDownItems.All;
            ultraGridBand2.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.FilterUIProvider;
            ultraGridBand2.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            ultraGridBand2.Override.FilterOperatorDropDownItems = Infragistics.Win.UltraWinGrid.FilterOperatorDropDownItems.All;
            ultraGridBand2.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            appearance42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            ultraGridBand2.Override.HeaderAppearance = appearance42;
            ultraGridBand2.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ultraGridBand2.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grDetalle.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grDetalle.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Black;
            appearance43.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance43.BorderColor = System.Drawing.Color.Black;
            appearance43.BorderColor3DBase = System.Drawing.Color.Black;
            appearance43.FontData.BoldAsString = "True";
            this.grDetalle.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            appearance44.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance44.BorderColor = System.Drawing.Color.Black;
            appearance44.BorderColor3DBase = System.Drawing.Color.Black;
            this.grDetalle.DisplayLayout.Override.ActiveRowCellAppearance = appearance44;
            this.grDetalle.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
            this.grDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grDetalle.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.grDetalle.DisplayLayout.Override.FilterOperandDropDownItems = Infragistics.Win.UltraWinGrid.FilterOperandDropDownItems.CellValues;
            this.grDetalle.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
            this.grDetalle.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            this.grDetalle.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(250)))), ((int)(((byte)(200)))));
            appearance45.FontData.BoldAsString = "False";
            appearance45.ForeColor = System.Drawing.Color.Black;
            this.grDetalle.DisplayLayout.Override.HotTrackRowAppearance = appearance45;
            this.grDetalle.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grDetalle.DisplayLayout.Override.RowLayoutCellNavigationVertical = Infragistics.Win.UltraWinGrid.RowLayoutCellNavigation.WithinColumn;
            appearance46.BackColor = System.Drawing.Color.White;
            this.grDetalle.DisplayLayout.Override.RowSelectorAppearance = appearance46;
            this.grDetalle.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.grDetalle.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance47.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(209)))), ((int)(((byte)(142)))));
            appearance47.ForeColor = System.Drawing.Color.Black;
            this.grDetalle.DisplayLayout.Override.SelectedRowAppearance = appearance47;
            this.grDetalle.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grDetalle.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grDetalle.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.grDetalle.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grDetalle.Location = new System.Drawing.Point(483, 321);
            this.grDetalle.Name = "grDetalle";
            this.grDetalle.Size = new System.Drawing.Size(516, 76);
            this.grDetalle.TabIndex = 4;
            this.grDetalle.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.grDetalle.Visible = false;
            this.grDetalle.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grDetalle_AfterCellUpdate);
            this.grDetalle.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grDetalle_BeforeCellUpdate);
            this.grDetalle.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.grDetalle_ClickCell);
            this.grDetalle.Click += new System.EventHandler(this.grDetalle_Click);
            this.grDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetalle_KeyDown);
            this.grDetalle.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grDetalle_KeyUp);
            // 
            // dsAnalizadorPedido1
            // 
            this.dsAnalizadorPedido1.DataSetName = "dsAnalizadorPedido";
            this.dsAnalizadorPedido1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grdListadoProductos1
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this.grdListadoProductos1, DevExpress.Utils.DefaultBoolean.Default);
            this.grdListadoProductos1.DataMember = "dtListadoProductos";
            this.grdListadoProductos1.DataSource = this.dsAnalizadorPedido1;
            appearance48.BackColor = System.Drawing.Color.White;
            this.grdListadoProductos1.DisplayLayout.Appearance = appearance48;
            this.grdListadoProductos1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance49.FontData.BoldAsString = "True";
            appearance49.FontData.SizeInPoints = 8F;
            ultraGridColumn229.Header.Appearance = appearance49;
            ultraGridColumn229.Header.VisiblePosition = 0;
            ultraGridColumn229.Hidden = true;
            appearance51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance51.FontData.BoldAsString = "True";
            appearance51.FontData.SizeInPoints = 8F;
            ultraGridColumn231.Header.Appearance = appearance51;
            ultraGridColumn231.Header.Caption = "CÓDIGO";
            ultraGridColumn231.Header.VisiblePosition = 2;
            ultraGridColumn231.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn231.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn231.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(140, 0);
            ultraGridColumn231.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn231.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn231.Width = 83;
            appearance53.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance53.FontData.BoldAsString = "True";
            appearance53.FontData.SizeInPoints = 8F;
            ultraGridColumn239.Header.Appearance = appearance53;
            ultraGridColumn239.Header.Caption = "OEM";
            ultraGridColumn239.Header.VisiblePosition = 3;
            ultraGridColumn239.RowLayoutColumnInfo.OriginX = 3;
            ultraGridColumn239.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn239.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(85, 0);
            ultraGridColumn239.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn239.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn239.Width = 98;
            appearance54.FontData.SizeInPoints = 8F;
            ultraGridColumn242.Header.Appearance = appearance54;
            ultraGridColumn242.Header.Caption = "MARCA";
            ultraGridColumn242.Header.VisiblePosition = 12;
            ultraGridColumn242.Hidden = true;
            ultraGridColumn242.Width = 71;
            appearance57.FontData.BoldAsString = "True";
            appearance57.FontData.SizeInPoints = 8F;
            ultraGridColumn246.Header.Appearance = appearance57;
            ultraGridColumn246.Header.Caption = "VAR";
            ultraGridColumn246.Header.VisiblePosition = 4;
            ultraGridColumn246.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(37, 0);
            appearance58.FontData.BoldAsString = "True";
            appearance58.FontData.SizeInPoints = 8F;
            ultraGridColumn249.Header.Appearance = appearance58;
            ultraGridColumn249.Header.Caption = "CP";
            ultraGridColumn249.Header.VisiblePosition = 5;
            ultraGridColumn249.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(39, 0);
            appearance60.FontData.BoldAsString = "True";
            appearance60.FontData.SizeInPoints = 8F;
            ultraGridColumn251.Header.Appearance = appearance60;
            ultraGridColumn251.Header.Caption = "INV";
            ultraGridColumn251.Header.VisiblePosition = 6;
            ultraGridColumn251.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(40, 0);
            appearance63.FontData.BoldAsString = "True";
            appearance63.FontData.SizeInPoints = 8F;
            ultraGridColumn254.Header.Appearance = appearance63;
            ultraGridColumn254.Header.Caption = "TRA";
            ultraGridColumn254.Header.VisiblePosition = 7;
            ultraGridColumn254.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(35, 0);
            appearance65.FontData.BoldAsString = "True";
            appearance65.FontData.SizeInPoints = 8F;
            ultraGridColumn258.Header.Appearance = appearance65;
            ultraGridColumn258.Header.Caption = "SUG";
            ultraGridColumn258.Header.VisiblePosition = 9;
            ultraGridColumn258.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(42, 0);
            appearance66.FontData.BoldAsString = "True";
            appearance66.FontData.SizeInPoints = 8F;
            ultraGridColumn260.Header.Appearance = appearance66;
            ultraGridColumn260.Header.Caption = "VX3";
            ultraGridColumn260.Header.VisiblePosition = 10;
            ultraGridColumn260.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(32, 0);
            appearance68.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance68.FontData.BoldAsString = "True";
            appearance68.FontData.SizeInPoints = 8F;
            ultraGridColumn264.Header.Appearance = appearance68;
            ultraGridColumn264.Header.VisiblePosition = 11;
            ultraGridColumn264.Hidden = true;
            ultraGridColumn264.Width = 73;
            ultraGridColumn268.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance70.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance70.FontData.BoldAsString = "True";
            appearance70.FontData.SizeInPoints = 8F;
            ultraGridColumn268.Header.Appearance = appearance70;
            ultraGridColumn268.Header.Caption = "SEL";
            ultraGridColumn268.Header.VisiblePosition = 1;
            ultraGridColumn268.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn268.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn268.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(17, 0);
            ultraGridColumn268.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn268.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn268.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn268.Width = 17;
            appearance71.FontData.SizeInPoints = 8F;
            ultraGridColumn271.Header.Appearance = appearance71;
            ultraGridColumn271.Header.Caption = "APORTACION";
            ultraGridColumn271.Header.VisiblePosition = 13;
            ultraGridColumn271.Hidden = true;
            appearance73.FontData.SizeInPoints = 8F;
            ultraGridColumn275.Header.Appearance = appearance73;
            ultraGridColumn275.Header.Caption = "DESCRIP.";
            ultraGridColumn275.Header.VisiblePosition = 14;
            ultraGridColumn275.Hidden = true;
            ultraGridColumn287.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance75.FontData.BoldAsString = "True";
            appearance75.FontData.SizeInPoints = 8F;
            ultraGridColumn287.Header.Appearance = appearance75;
            ultraGridColumn287.Header.Caption = "FECHA INGRESO SS";
            ultraGridColumn287.Header.VisiblePosition = 15;
            ultraGridColumn287.Hidden = true;
            appearance77.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            appearance77.FontData.BoldAsString = "True";
            appearance77.FontData.SizeInPoints = 8F;
            ultraGridColumn288.Header.Appearance = appearance77;
            ultraGridColumn288.Header.VisiblePosition = 8;
            ultraGridColumn288.Hidden = true;
            ultraGridColumn290.Header.Caption = " ";
            ultraGridColumn290.Header.VisiblePosition = 16;
            ultraGridColumn290.Hidden = true;
            ultraGridColumn290.MinWidth = 5;
            ultraGridColumn290.Width = 5;
            appearance78.FontData.BoldAsString = "True";
            appearance78.FontData.SizeInPoints = 8F;
            ultraGridColumn331.Header.Appearance = appearance78;
            ultraGridColumn331.Header.Caption = "CERTIFICACION";
            ultraGridColumn331.Header.VisiblePosition = 17;
            ultraGridColumn331.Hidden = true;
            appearance79.FontData.BoldAsString = "True";
            appearance79.FontData.SizeInPoints = 8F;
            ultraGridColumn333.Header.Appearance = appearance79;
            ultraGridColumn333.Header.Caption = "NIVEL";
            ultraGridColumn333.Header.VisiblePosition = 18;
            ultraGridColumn333.Hidden = true;
            appearance80.FontData.BoldAsString = "True";
            appearance80.FontData.SizeInPoints = 8F;
            ultraGridColumn335.Header.Appearance = appearance80;
            ultraGridColumn335.Header.Caption = "ACCION REALIZADA";
            ultraGridColumn335.Header.VisiblePosition = 19;
            ultraGridColumn335.Hidden = true;
            ultraGridColumn337.Header.VisiblePosition = 20;
            ultraGridColumn337.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn229,
            ultraGridColumn231,
            ultraGridColumn239,
            ultraGridColumn242,
            ultraGridColumn246,
            ultraGridColumn249,
            ultraGridColumn251,
            ultraGridColumn254,
            ultraGridColumn258,
            ultraGridColumn260,
            ultraGridColumn264,
            ultraGridColumn268,
            ultraGridColumn271,
            ultraGridColumn275,
            ultraGridColumn287,
            ultraGridColumn288,
            ultraGridColumn290,
            ultraGridColumn331,
            ultraGridColumn333,
            ultraGridColumn335,
            ultraGridColumn337});
            appearance82.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            ultraGridBand1.Header.Appearance = appearance82;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand1.Override.ColumnHeaderTextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridBand1.Override.FilterOperandDropDownItems = Infragistics.Win.UltraWinGrid.FilterOperandDropDownItems.All;
            ultraGridBand1.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.FilterUIProvider;
            ultraGridBand1.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            ultraGridBand1.Override.FilterOperatorDropDownItems = Infragistics.Win.UltraWinGrid.FilterOperatorDropDownItems.All;
            ultraGridBand1.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            appearance83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(240)))));
            ultraGridBand1.Override.HeaderAppearance = appearance83;
            ultraGridBand1.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ultraGridBand1.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdListadoProductos1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdListadoProductos1.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grdListadoProductos1.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Black;
            appearance84.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance84.BorderColor = System.Drawing.Color.Black;
            appearance84.BorderColor3DBase = System.Drawing.Color.Black;
            appearance84.FontData.BoldAsString = "True";
            this.grdListadoProductos1.DisplayLayout.Override.ActiveRowAppearance = appearance84;
            appearance85.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance85.BorderColor = System.Drawing.Color.Black;
            appearance85.BorderColor3DBase = System.Drawing.Color.Black;
            this.grdListadoProductos1.DisplayLayout.Override.ActiveRowCellAppearance = appearance85;
            this.grdListadoProductos1.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
            this.grdListadoProductos1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdListadoProductos1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdListadoProductos1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.grdListadoProductos1.DisplayLayout.Override.FilterOperandDropDownItems = Infragistics.Win.UltraWinGrid.FilterOperandDropDownItems.CellValues;
            this.grdListadoProductos1.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
            this.grdListadoProductos1.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            this.grdListadoProductos1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance86.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(250)))), ((int)(((byte)(200)))));
            appearance86.FontData.BoldAsString = "False";
            appearance86.ForeColor = System.Drawing.Color.Black;
            this.grdListadoProductos1.DisplayLayout.Override.HotTrackRowAppearance = appearance86;
            this.grdListadoProductos1.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grdListadoProductos1.DisplayLayout.Override.RowLayoutCellNavigationVertical = Infragistics.Win.UltraWinGrid.RowLayoutCellNavigation.WithinColumn;
            appearance87.BackColor = System.Drawing.Color.White;
            this.grdListadoProductos1.DisplayLayout.Override.RowSelectorAppearance = appearance87;
            this.grdListadoProductos1.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.grdListadoProductos1.DisplayLayout.Override.RowSelectorWidth = 30;
            this.grdListadoProductos1.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance88.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(209)))), ((int)(((byte)(142)))));
            appearance88.ForeColor = System.Drawing.Color.Black;
            this.grdListadoProductos1.DisplayLayout.Override.SelectedRowAppearance = appearance88;
            this.grdListadoProductos1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdListadoProductos1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdListadoProductos1.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.grdListadoProductos1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdListadoProductos1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdListadoProductos1.Location = new System.Drawing.Point(0, 111);
            this.grdListadoProductos1.Name = "grdListadoProductos1";
            this.grdListadoProductos1.Size = new System.Drawing.Size(516, 238);
            this.grdListadoProductos1.TabIndex = 21;
            this.grdListadoProductos1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.grdListadoProductos1.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdListadoProductos_AfterCellUpdate);
            this.grdListadoProductos1.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.grdListadoProductos_ClickCell);
            this.grdListadoProductos1.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.grdListadoProductos_MouseEnterElement);
            this.grdListadoProductos1.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.grdListadoProductos_MouseLeaveElement);
            this.grdListadoProductos1.Click += new System.EventHandler(this.grdListadoProductos_Click);
            this.grdListadoProductos1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdListadoProductos_KeyDown);
            this.grdListadoProductos1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdListadoProductos_KeyUp);
            // 
            // bgEjecutaAnalizadordePedido
            // 
            this.bgEjecutaAnalizadordePedido.WorkerSupportsCancellation = true;
            this.bgEjecutaAnalizadordePedido.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgEjecutaAnalizadordePedido_DoWork);
            this.bgEjecutaAnalizadordePedido.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgEjecutaAnalizadordePedido_RunWorkerCompleted);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // dsListarProductos1
            // 
            this.dsListarProductos1.DataSetName = "dsListarProductos";
            this.dsListarProductos1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ctlListarProductos
            // 
            this.tt_ListaProductos.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grdListadoProductos1);
            this.Controls.Add(this.popupBusqueda);
            this.Controls.Add(this.popupAplicarCantSugerida);
            this.Controls.Add(this.grDetalle);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ctlListarProductos";
            this.Size = new System.Drawing.Size(516, 349);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlListarProductos_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdIrAtras.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupAplicarCantSugerida)).EndInit();
            this.popupAplicarCantSugerida.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).EndInit();
            this.flyoutPanelControl1.ResumeLayout(false);
            this.flyoutPanelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeIncremento.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAuditarCorrecto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAuditarIncorrecto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToggleFiltroAnalisisPedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdCantidadSugerida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdGuardar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAnalizadorPedidos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupBusqueda)).EndInit();
            this.popupBusqueda.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl2)).EndInit();
            this.flyoutPanelControl2.ResumeLayout(false);
            this.flyoutPanelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusquedaCodigoProducto.Properties)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAnalizadorPedido1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdListadoProductos1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsListarProductos1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
