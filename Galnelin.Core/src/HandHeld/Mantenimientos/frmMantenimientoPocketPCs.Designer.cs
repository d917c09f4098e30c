namespace Galnelin.Core.HandHeld.Mantenimientos
{
    partial class frmMantenimientoPocketPCs
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Detalle", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pc_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mac_address");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pc_descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal_predeterminada");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("hilo_escucha_requisiciones");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fila_modificada");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMantenimientoPocketPCs));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Servidores", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pc_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("direccionip");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("puertoimpresion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("puertorequisiciones");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("impresora_predeterminada");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("requisicion_ultima_sincronizacion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tiempo_refrescado_milisegundo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fila_modificada");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Mantenimiento", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo_empleado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre_empleado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pin");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdHandheld = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsDatos1 = new Galnelin.Core.HandHeld.Datasets.dsDatos();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdServidores = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPictureBox3 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.grdMantenimientoPins = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmdSucursal = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbPrincipal = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.cmdGuardarCambios = new Infragistics.Win.Misc.UltraButton();
            this.cmdRefrescarDatos = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdHandheld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDatos1)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdServidores)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMantenimientoPins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrincipal)).BeginInit();
            this.tbPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grdHandheld);
            this.ultraTabPageControl1.Controls.Add(this.ultraPictureBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(854, 300);
            // 
            // grdHandheld
            // 
            this.grdHandheld.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grdHandheld.DataMember = "Detalle";
            this.grdHandheld.DataSource = this.dsDatos1;
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.grdHandheld.DisplayLayout.Appearance = appearance2;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn25.Header.VisiblePosition = 5;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn25});
            this.grdHandheld.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdHandheld.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnBottom;
            this.grdHandheld.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdHandheld.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdHandheld.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.grdHandheld.Location = new System.Drawing.Point(229, 3);
            this.grdHandheld.Name = "grdHandheld";
            this.grdHandheld.Size = new System.Drawing.Size(622, 295);
            this.grdHandheld.TabIndex = 1;
            this.grdHandheld.Text = "Detalle de Handhelds Instaladas";
            this.grdHandheld.AfterRowsDeleted += new System.EventHandler(this.grdHandheld_AfterRowsDeleted);
            this.grdHandheld.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdHandheld_AfterRowInsert);
            this.grdHandheld.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdHandheld_AfterRowUpdate);
            this.grdHandheld.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdHandheld_BeforeCellUpdate);
            this.grdHandheld.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdHandheld_BeforeRowsDeleted);
            this.grdHandheld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdHandheld_KeyDown);
            // 
            // dsDatos1
            // 
            this.dsDatos1.DataSetName = "dsDatos";
            this.dsDatos1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraPictureBox1.BackColor = System.Drawing.Color.White;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(2, 1);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(227, 299);
            this.ultraPictureBox1.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.grdServidores);
            this.ultraTabPageControl2.Controls.Add(this.ultraPictureBox2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(854, 300);
            // 
            // grdServidores
            // 
            this.grdServidores.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grdServidores.DataMember = "Servidores";
            this.grdServidores.DataSource = this.dsDatos1;
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.grdServidores.DisplayLayout.Appearance = appearance5;
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn7.Header.VisiblePosition = 1;
            ultraGridColumn8.Header.VisiblePosition = 2;
            ultraGridColumn9.Header.VisiblePosition = 3;
            ultraGridColumn12.Header.VisiblePosition = 4;
            ultraGridColumn13.Header.VisiblePosition = 5;
            ultraGridColumn14.Header.VisiblePosition = 6;
            ultraGridColumn15.Header.VisiblePosition = 7;
            ultraGridColumn26.Header.VisiblePosition = 8;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn26});
            this.grdServidores.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdServidores.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnBottom;
            this.grdServidores.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdServidores.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdServidores.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.grdServidores.Location = new System.Drawing.Point(229, 3);
            this.grdServidores.Name = "grdServidores";
            this.grdServidores.Size = new System.Drawing.Size(622, 295);
            this.grdServidores.TabIndex = 2;
            this.grdServidores.Text = "Detalle de Handhelds Instaladas";
            this.grdServidores.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdServidores_AfterRowInsert);
            this.grdServidores.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdServidores_AfterRowUpdate);
            this.grdServidores.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdServidores_BeforeCellUpdate);
            this.grdServidores.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdServidores_BeforeRowsDeleted);
            this.grdServidores.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdServidores_KeyDown);
            // 
            // ultraPictureBox2
            // 
            this.ultraPictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraPictureBox2.BackColor = System.Drawing.Color.White;
            this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox2.Image = ((object)(resources.GetObject("ultraPictureBox2.Image")));
            this.ultraPictureBox2.Location = new System.Drawing.Point(-1, 0);
            this.ultraPictureBox2.Name = "ultraPictureBox2";
            this.ultraPictureBox2.Size = new System.Drawing.Size(228, 300);
            this.ultraPictureBox2.TabIndex = 1;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ultraPictureBox3);
            this.ultraTabPageControl3.Controls.Add(this.grdMantenimientoPins);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(854, 300);
            // 
            // grdMantenimientoPins
            // 
            this.grdMantenimientoPins.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grdMantenimientoPins.DataMember = "Mantenimiento";
            this.grdMantenimientoPins.DataSource = this.dsDatos1;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn16.Header.Caption = "ID";
            ultraGridColumn16.Header.VisiblePosition = 0;
            ultraGridColumn16.MaskInput = "";
            ultraGridColumn16.MaxLength = 4;
            ultraGridColumn17.Header.Caption = "Codigo de Empleado";
            ultraGridColumn17.Header.VisiblePosition = 1;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn18.Header.Caption = "Nombre";
            ultraGridColumn18.Header.VisiblePosition = 2;
            ultraGridColumn19.Header.Caption = "PIN";
            ultraGridColumn19.Header.VisiblePosition = 3;
            ultraGridColumn19.MaskInput = "";
            ultraGridColumn19.MaxLength = 4;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19});
            ultraGridBand3.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            ultraGridBand3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdMantenimientoPins.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grdMantenimientoPins.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnBottom;
            this.grdMantenimientoPins.Location = new System.Drawing.Point(233, 0);
            this.grdMantenimientoPins.Name = "grdMantenimientoPins";
            this.grdMantenimientoPins.Size = new System.Drawing.Size(624, 295);
            this.grdMantenimientoPins.TabIndex = 2;
            this.grdMantenimientoPins.Text = "Detalle de Handhelds Instaladas";
            this.grdMantenimientoPins.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdMantenimientoPins_InitializeLayout);
            this.grdMantenimientoPins.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdMantenimientoPins_InitializeRow);
            this.grdMantenimientoPins.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdMantenimientoPins_AfterRowUpdate);
            // 
            // cmdSucursal
            // 
            this.cmdSucursal.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cmdSucursal.CheckedListSettings.CheckStateMember = "";
            ultraGridColumn20.Header.Caption = "Sucursal";
            ultraGridColumn20.Header.VisiblePosition = 0;
            ultraGridColumn21.Header.Caption = "Descripción";
            ultraGridColumn21.Header.VisiblePosition = 1;
            ultraGridColumn21.Width = 250;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn20,
            ultraGridColumn21});
            this.cmdSucursal.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.cmdSucursal.DisplayMember = "descripcion";
            this.cmdSucursal.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmdSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSucursal.Location = new System.Drawing.Point(-24, 334);
            this.cmdSucursal.Name = "cmdSucursal";
            this.cmdSucursal.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmdSucursal.Size = new System.Drawing.Size(100, 22);
            this.cmdSucursal.TabIndex = 2;
            this.cmdSucursal.ValueMember = "sucursal";
            this.cmdSucursal.Visible = false;
            this.cmdSucursal.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmdSucursal_InitializeLayout);
            // 
            // tbPrincipal
            // 
            this.tbPrincipal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPrincipal.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tbPrincipal.Controls.Add(this.ultraTabPageControl1);
            this.tbPrincipal.Controls.Add(this.ultraTabPageControl2);
            this.tbPrincipal.Controls.Add(this.ultraTabPageControl3);
            this.tbPrincipal.Location = new System.Drawing.Point(1, 1);
            this.tbPrincipal.Name = "tbPrincipal";
            this.tbPrincipal.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tbPrincipal.Size = new System.Drawing.Size(858, 326);
            this.tbPrincipal.TabIndex = 2;
            ultraTab1.Key = "handhelds";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Dispositivos Móviles";
            ultraTab2.Key = "servidores";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Servidor de Impresión y Requisiciones";
            ultraTab3.Key = "pins";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Mantenimiento de PINs";
            this.tbPrincipal.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.tbPrincipal.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tbPrincipal_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(854, 300);
            // 
            // cmdGuardarCambios
            // 
            this.cmdGuardarCambios.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance25.Image = global::Galnelin.Core.Properties.Resources.disk;
            this.cmdGuardarCambios.Appearance = appearance25;
            this.cmdGuardarCambios.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdGuardarCambios.Location = new System.Drawing.Point(445, 328);
            this.cmdGuardarCambios.Name = "cmdGuardarCambios";
            this.cmdGuardarCambios.Size = new System.Drawing.Size(136, 40);
            this.cmdGuardarCambios.TabIndex = 3;
            this.cmdGuardarCambios.Text = "Guardar Cambios";
            this.cmdGuardarCambios.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdGuardarCambios.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdGuardarCambios.Click += new System.EventHandler(this.cmdGuardarCambios_Click);
            // 
            // cmdRefrescarDatos
            // 
            this.cmdRefrescarDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance20.Image = global::Galnelin.Core.Properties.Resources.arrow_refresh;
            this.cmdRefrescarDatos.Appearance = appearance20;
            this.cmdRefrescarDatos.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdRefrescarDatos.Location = new System.Drawing.Point(583, 328);
            this.cmdRefrescarDatos.Name = "cmdRefrescarDatos";
            this.cmdRefrescarDatos.Size = new System.Drawing.Size(136, 40);
            this.cmdRefrescarDatos.TabIndex = 4;
            this.cmdRefrescarDatos.Text = "Recargar Datos";
            this.cmdRefrescarDatos.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdRefrescarDatos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdRefrescarDatos.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // cmdSalir
            // 
            this.cmdSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance21.Image = global::Galnelin.Core.Properties.Resources.door_out;
            this.cmdSalir.Appearance = appearance21;
            this.cmdSalir.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdSalir.Location = new System.Drawing.Point(721, 328);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(136, 40);
            this.cmdSalir.TabIndex = 5;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdSalir.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // ultraPictureBox3
            // 
            this.ultraPictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraPictureBox3.BackColor = System.Drawing.Color.White;
            this.ultraPictureBox3.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox3.Image = ((object)(resources.GetObject("ultraPictureBox3.Image")));
            this.ultraPictureBox3.Location = new System.Drawing.Point(-1, 0);
            this.ultraPictureBox3.Name = "ultraPictureBox3";
            this.ultraPictureBox3.Size = new System.Drawing.Size(228, 300);
            this.ultraPictureBox3.TabIndex = 3;
            // 
            // frmMantenimientoPocketPCs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(859, 371);
            this.Controls.Add(this.cmdSucursal);
            this.Controls.Add(this.cmdSalir);
            this.Controls.Add(this.cmdRefrescarDatos);
            this.Controls.Add(this.cmdGuardarCambios);
            this.Controls.Add(this.tbPrincipal);
            this.Name = "frmMantenimientoPocketPCs";
            this.Text = "Mantenimiento del Sistema de Computadoras Portatiles";
            this.Load += new System.EventHandler(this.frmMantenimientoPocketPCs_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdHandheld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDatos1)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdServidores)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMantenimientoPins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrincipal)).EndInit();
            this.tbPrincipal.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Devart.Data.PostgreSql.PgSqlConnection psConnection;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tbPrincipal;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdHandheld;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmdSucursal;
        private Infragistics.Win.Misc.UltraButton cmdGuardarCambios;
        private Infragistics.Win.Misc.UltraButton cmdRefrescarDatos;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Datasets.dsDatos dsDatos1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdServidores;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdMantenimientoPins;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox3;
    }
}
