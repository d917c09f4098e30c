namespace ControlTareas
{
    partial class frmTareasProforma
    {
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tareas_proforma", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tareaid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacreada");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoempleado_creo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tiempoestimado");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tarea_generada");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gupo_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("eliminar");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("orden");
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
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTareasProforma));
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("proyectos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("titulo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacreado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechainicio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechameta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoresponsable");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo_creo_proyecto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("concatenacion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectovida");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacerrado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("emergencia");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            this.panelNavegacion = new System.Windows.Forms.Panel();
            this.lbInico = new System.Windows.Forms.Label();
            this.btnInicio = new Reportes_ElvaNex.Controles.usrButton();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.tbBarra = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.btnSalir = new Infragistics.Win.Misc.UltraButton();
            this.cmdGuardarDatos = new Infragistics.Win.Misc.UltraButton();
            this.btnAgregarGrupo = new Infragistics.Win.Misc.UltraButton();
            this.btnEliminarGrupo = new Infragistics.Win.Misc.UltraButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.nHoras = new System.Windows.Forms.NumericUpDown();
            this.nMinuto = new System.Windows.Forms.NumericUpDown();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsTareasProforma1 = new ControlTareas.dsTareasProforma();
            this.cmdGenerarTareas = new Infragistics.Win.Misc.UltraButton();
            this.lblTiempoTotal = new System.Windows.Forms.Label();
            this.cbProyectos = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.setusuarios1 = new ControlTareas.setusuarios();
            this.btnExportar = new Reportes_ElvaNex.Controles.usrButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelNavegacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarra)).BeginInit();
            this.tbBarra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nHoras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMinuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTareasProforma1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProyectos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelNavegacion
            // 
            this.panelNavegacion.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelNavegacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNavegacion.Controls.Add(this.lbInico);
            this.panelNavegacion.Controls.Add(this.btnInicio);
            this.panelNavegacion.Controls.Add(this.lbUsuario);
            this.panelNavegacion.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNavegacion.Location = new System.Drawing.Point(0, 0);
            this.panelNavegacion.Name = "panelNavegacion";
            this.panelNavegacion.Size = new System.Drawing.Size(870, 48);
            this.panelNavegacion.TabIndex = 57;
            // 
            // lbInico
            // 
            this.lbInico.AutoSize = true;
            this.lbInico.Location = new System.Drawing.Point(4, 33);
            this.lbInico.Name = "lbInico";
            this.lbInico.Size = new System.Drawing.Size(32, 13);
            this.lbInico.TabIndex = 60;
            this.lbInico.Text = "Inicio";
            // 
            // btnInicio
            // 
            this.btnInicio._imaAbajo = global::ControlTareas.Properties.Resources.Home_icon;
            this.btnInicio._imagArriba = global::ControlTareas.Properties.Resources.Home_icon;
            this.btnInicio._txtAyuda = "Inicio";
            this.btnInicio.BackColor = System.Drawing.Color.Transparent;
            this.btnInicio.BackgroundImage = global::ControlTareas.Properties.Resources.Home_icon;
            this.btnInicio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnInicio.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnInicio.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnInicio.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnInicio.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInicio.Location = new System.Drawing.Point(3, 0);
            this.btnInicio.Name = "btnInicio";
            this.btnInicio.Size = new System.Drawing.Size(35, 33);
            this.btnInicio.TabIndex = 53;
            this.btnInicio.Text = " ";
            this.btnInicio.UseVisualStyleBackColor = false;
            this.btnInicio.Click += new System.EventHandler(this.btnInicio_Click);
            // 
            // lbUsuario
            // 
            this.lbUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUsuario.AutoSize = true;
            this.lbUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsuario.Location = new System.Drawing.Point(722, 28);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new System.Drawing.Size(132, 15);
            this.lbUsuario.TabIndex = 3;
            this.lbUsuario.Text = "NOMBRE USUARIO";
            this.lbUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBarra
            // 
            this.tbBarra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBarra.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tbBarra.Location = new System.Drawing.Point(28, 48);
            this.tbBarra.Name = "tbBarra";
            this.tbBarra.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tbBarra.ShowButtonSeparators = true;
            this.tbBarra.Size = new System.Drawing.Size(809, 25);
            this.tbBarra.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.StateButtons;
            this.tbBarra.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.tbBarra.TabCloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Always;
            this.tbBarra.TabIndex = 60;
            this.tbBarra.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tbBarra_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(2, 21);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(805, 2);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::ControlTareas.Properties.Resources._out;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnSalir.Appearance = appearance1;
            this.btnSalir.ImageSize = new System.Drawing.Size(40, 40);
            this.btnSalir.Location = new System.Drawing.Point(787, 572);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(81, 68);
            this.btnSalir.TabIndex = 64;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // cmdGuardarDatos
            // 
            this.cmdGuardarDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::ControlTareas.Properties.Resources.save;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdGuardarDatos.Appearance = appearance2;
            this.cmdGuardarDatos.ImageSize = new System.Drawing.Size(50, 50);
            this.cmdGuardarDatos.Location = new System.Drawing.Point(700, 572);
            this.cmdGuardarDatos.Name = "cmdGuardarDatos";
            this.cmdGuardarDatos.Size = new System.Drawing.Size(81, 68);
            this.cmdGuardarDatos.TabIndex = 65;
            this.cmdGuardarDatos.Click += new System.EventHandler(this.cmdGuardarDatos_Click);
            // 
            // btnAgregarGrupo
            // 
            this.btnAgregarGrupo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::ControlTareas.Properties.Resources.add_new;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnAgregarGrupo.Appearance = appearance3;
            this.btnAgregarGrupo.ImageSize = new System.Drawing.Size(16, 13);
            this.btnAgregarGrupo.Location = new System.Drawing.Point(838, 47);
            this.btnAgregarGrupo.Name = "btnAgregarGrupo";
            this.btnAgregarGrupo.Size = new System.Drawing.Size(32, 27);
            this.btnAgregarGrupo.TabIndex = 66;
            this.toolTip1.SetToolTip(this.btnAgregarGrupo, "Agregar nuevo grupo");
            this.btnAgregarGrupo.Click += new System.EventHandler(this.btnAgregarGrupo_Click);
            // 
            // btnEliminarGrupo
            // 
            appearance4.Image = global::ControlTareas.Properties.Resources.cancel;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnEliminarGrupo.Appearance = appearance4;
            this.btnEliminarGrupo.ImageSize = new System.Drawing.Size(14, 12);
            this.btnEliminarGrupo.Location = new System.Drawing.Point(0, 48);
            this.btnEliminarGrupo.Name = "btnEliminarGrupo";
            this.btnEliminarGrupo.Size = new System.Drawing.Size(32, 27);
            this.btnEliminarGrupo.TabIndex = 72;
            this.toolTip1.SetToolTip(this.btnEliminarGrupo, "Elimina el grupo actual");
            this.btnEliminarGrupo.Click += new System.EventHandler(this.btnEliminarGrupo_Click);
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescripcion.Location = new System.Drawing.Point(12, 80);
            this.txtDescripcion.Multiline = true;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(539, 77);
            this.txtDescripcion.TabIndex = 73;
            this.txtDescripcion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDescripcion_KeyDown);
            // 
            // nHoras
            // 
            this.nHoras.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nHoras.Location = new System.Drawing.Point(561, 80);
            this.nHoras.Name = "nHoras";
            this.nHoras.Size = new System.Drawing.Size(52, 29);
            this.nHoras.TabIndex = 74;
            this.nHoras.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nHoras_KeyDown);
            // 
            // nMinuto
            // 
            this.nMinuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nMinuto.Location = new System.Drawing.Point(619, 80);
            this.nMinuto.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nMinuto.Name = "nMinuto";
            this.nMinuto.Size = new System.Drawing.Size(52, 29);
            this.nMinuto.TabIndex = 75;
            this.nMinuto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nMinuto_KeyDown);
            // 
            // ultraButton1
            // 
            this.ultraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::ControlTareas.Properties.Resources.save;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraButton1.Appearance = appearance5;
            this.ultraButton1.ImageSize = new System.Drawing.Size(50, 50);
            this.ultraButton1.Location = new System.Drawing.Point(787, 80);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(81, 77);
            this.ultraButton1.TabIndex = 76;
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // grDetalle
            // 
            this.grDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grDetalle.DataMember = "tareas_proforma";
            this.grDetalle.DataSource = this.dsTareasProforma1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grDetalle.DisplayLayout.Appearance = appearance6;
            this.grDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 106;
            appearance7.TextHAlignAsString = "Right";
            ultraGridColumn2.CellAppearance = appearance7;
            ultraGridColumn2.Header.Caption = "Fecha";
            ultraGridColumn2.Header.VisiblePosition = 3;
            ultraGridColumn2.Width = 87;
            ultraGridColumn3.Header.VisiblePosition = 4;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 195;
            appearance8.TextHAlignAsString = "Right";
            ultraGridColumn4.CellAppearance = appearance8;
            ultraGridColumn4.Format = "00:00:00";
            ultraGridColumn4.Header.Caption = "Estimado";
            ultraGridColumn4.Header.VisiblePosition = 5;
            ultraGridColumn4.Width = 72;
            ultraGridColumn5.Header.VisiblePosition = 6;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 122;
            ultraGridColumn6.Header.Caption = "Descripción";
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.Width = 626;
            ultraGridColumn7.Header.VisiblePosition = 7;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 69;
            appearance9.Image = global::ControlTareas.Properties.Resources.cancel;
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn8.CellAppearance = appearance9;
            appearance10.Image = global::ControlTareas.Properties.Resources.cancel;
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn8.CellButtonAppearance = appearance10;
            ultraGridColumn8.Header.Caption = "Eliminar";
            ultraGridColumn8.Header.VisiblePosition = 8;
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn8.Width = 44;
            ultraGridColumn9.Header.Caption = "Orden";
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.Width = 14;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            ultraGridBand1.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grDetalle.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grDetalle.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.grDetalle.DisplayLayout.GroupByBox.Appearance = appearance11;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grDetalle.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
            this.grDetalle.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grDetalle.DisplayLayout.GroupByBox.Hidden = true;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grDetalle.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
            this.grDetalle.DisplayLayout.MaxColScrollRegions = 1;
            this.grDetalle.DisplayLayout.MaxRowScrollRegions = 1;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grDetalle.DisplayLayout.Override.ActiveCellAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Highlight;
            appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grDetalle.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            this.grDetalle.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grDetalle.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            this.grDetalle.DisplayLayout.Override.CardAreaAppearance = appearance16;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grDetalle.DisplayLayout.Override.CellAppearance = appearance17;
            this.grDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grDetalle.DisplayLayout.Override.CellPadding = 0;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.grDetalle.DisplayLayout.Override.GroupByRowAppearance = appearance18;
            appearance19.TextHAlignAsString = "Left";
            this.grDetalle.DisplayLayout.Override.HeaderAppearance = appearance19;
            this.grDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grDetalle.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            this.grDetalle.DisplayLayout.Override.RowAppearance = appearance20;
            this.grDetalle.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grDetalle.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
            this.grDetalle.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grDetalle.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grDetalle.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grDetalle.Location = new System.Drawing.Point(4, 163);
            this.grDetalle.Name = "grDetalle";
            this.grDetalle.Size = new System.Drawing.Size(864, 381);
            this.grDetalle.TabIndex = 61;
            this.grDetalle.Text = "ultraGrid1";
            this.grDetalle.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grDetalle_ClickCellButton);
            // 
            // dsTareasProforma1
            // 
            this.dsTareasProforma1.DataSetName = "dsTareasProforma";
            this.dsTareasProforma1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmdGenerarTareas
            // 
            this.cmdGenerarTareas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance22.Image = ((object)(resources.GetObject("appearance1.Image")));
            appearance22.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance22.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdGenerarTareas.Appearance = appearance22;
            this.cmdGenerarTareas.ImageSize = new System.Drawing.Size(50, 50);
            this.cmdGenerarTareas.Location = new System.Drawing.Point(613, 572);
            this.cmdGenerarTareas.Name = "cmdGenerarTareas";
            this.cmdGenerarTareas.Size = new System.Drawing.Size(81, 68);
            this.cmdGenerarTareas.TabIndex = 77;
            this.cmdGenerarTareas.Click += new System.EventHandler(this.cmdGenerarTareas_Click);
            // 
            // lblTiempoTotal
            // 
            this.lblTiempoTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTiempoTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTiempoTotal.Location = new System.Drawing.Point(613, 547);
            this.lblTiempoTotal.Name = "lblTiempoTotal";
            this.lblTiempoTotal.Size = new System.Drawing.Size(220, 23);
            this.lblTiempoTotal.TabIndex = 78;
            this.lblTiempoTotal.Text = "00:00:00";
            this.lblTiempoTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbProyectos
            // 
            this.cbProyectos.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbProyectos.CheckedListSettings.CheckStateMember = "";
            this.cbProyectos.DataMember = "proyectos";
            this.cbProyectos.DataSource = this.setusuarios1;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbProyectos.DisplayLayout.Appearance = appearance23;
            ultraGridColumn10.Header.VisiblePosition = 0;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.Caption = "Titulo";
            ultraGridColumn11.Header.VisiblePosition = 1;
            ultraGridColumn11.Width = 324;
            ultraGridColumn12.Header.VisiblePosition = 2;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 3;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 4;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 5;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 6;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.VisiblePosition = 7;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Header.VisiblePosition = 8;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.VisiblePosition = 9;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 10;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 11;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn22.Header.VisiblePosition = 12;
            ultraGridColumn22.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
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
            this.cbProyectos.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cbProyectos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbProyectos.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.cbProyectos.DisplayLayout.GroupByBox.Appearance = appearance24;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbProyectos.DisplayLayout.GroupByBox.BandLabelAppearance = appearance25;
            this.cbProyectos.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance26.BackColor2 = System.Drawing.SystemColors.Control;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbProyectos.DisplayLayout.GroupByBox.PromptAppearance = appearance26;
            this.cbProyectos.DisplayLayout.MaxColScrollRegions = 1;
            this.cbProyectos.DisplayLayout.MaxRowScrollRegions = 1;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbProyectos.DisplayLayout.Override.ActiveCellAppearance = appearance27;
            appearance28.BackColor = System.Drawing.SystemColors.Highlight;
            appearance28.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbProyectos.DisplayLayout.Override.ActiveRowAppearance = appearance28;
            this.cbProyectos.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbProyectos.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            this.cbProyectos.DisplayLayout.Override.CardAreaAppearance = appearance29;
            appearance30.BorderColor = System.Drawing.Color.Silver;
            appearance30.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbProyectos.DisplayLayout.Override.CellAppearance = appearance30;
            this.cbProyectos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbProyectos.DisplayLayout.Override.CellPadding = 0;
            appearance31.BackColor = System.Drawing.SystemColors.Control;
            appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance31.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance31.BorderColor = System.Drawing.SystemColors.Window;
            this.cbProyectos.DisplayLayout.Override.GroupByRowAppearance = appearance31;
            appearance32.TextHAlignAsString = "Left";
            this.cbProyectos.DisplayLayout.Override.HeaderAppearance = appearance32;
            this.cbProyectos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbProyectos.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            this.cbProyectos.DisplayLayout.Override.RowAppearance = appearance33;
            this.cbProyectos.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance34.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbProyectos.DisplayLayout.Override.TemplateAddRowAppearance = appearance34;
            this.cbProyectos.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbProyectos.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbProyectos.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbProyectos.DisplayMember = "titulo";
            this.cbProyectos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.ScenicRibbon;
            this.cbProyectos.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbProyectos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbProyectos.Location = new System.Drawing.Point(557, 133);
            this.cbProyectos.Name = "cbProyectos";
            this.cbProyectos.NullText = "Sin proyecto";
            this.cbProyectos.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbProyectos.Size = new System.Drawing.Size(220, 24);
            this.cbProyectos.TabIndex = 79;
            this.cbProyectos.ValueMember = "proyectoid";
            // 
            // setusuarios1
            // 
            this.setusuarios1.DataSetName = "setusuarios";
            this.setusuarios1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnExportar
            // 
            this.btnExportar._imaAbajo = global::ControlTareas.Properties.Resources.Excel;
            this.btnExportar._imagArriba = global::ControlTareas.Properties.Resources.Excel;
            this.btnExportar._txtAyuda = null;
            this.btnExportar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportar.BackgroundImage = global::ControlTareas.Properties.Resources.Excel;
            this.btnExportar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportar.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnExportar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnExportar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportar.Location = new System.Drawing.Point(534, 582);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(61, 48);
            this.btnExportar.TabIndex = 80;
            this.btnExportar.Text = " ";
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click_1);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(524, 566);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(82, 74);
            this.groupBox1.TabIndex = 81;
            this.groupBox1.TabStop = false;
            // 
            // frmTareasProforma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 642);
            this.Controls.Add(this.btnExportar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbProyectos);
            this.Controls.Add(this.lblTiempoTotal);
            this.Controls.Add(this.cmdGenerarTareas);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.nMinuto);
            this.Controls.Add(this.nHoras);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.btnEliminarGrupo);
            this.Controls.Add(this.btnAgregarGrupo);
            this.Controls.Add(this.cmdGuardarDatos);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.grDetalle);
            this.Controls.Add(this.tbBarra);
            this.Controls.Add(this.panelNavegacion);
            this.MaximizeBox = false;
            this.Name = "frmTareasProforma";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tareas proforma";
            this.panelNavegacion.ResumeLayout(false);
            this.panelNavegacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarra)).EndInit();
            this.tbBarra.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nHoras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMinuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTareasProforma1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProyectos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panelNavegacion;
        private System.Windows.Forms.Label lbInico;
        private Reportes_ElvaNex.Controles.usrButton btnInicio;
        private System.Windows.Forms.Label lbUsuario;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tbBarra;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
        private Infragistics.Win.Misc.UltraButton btnSalir;
        private Infragistics.Win.Misc.UltraButton cmdGuardarDatos;
        private Infragistics.Win.Misc.UltraButton btnAgregarGrupo;
        private System.Windows.Forms.ToolTip toolTip1;
        private Infragistics.Win.Misc.UltraButton btnEliminarGrupo;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.NumericUpDown nHoras;
        private System.Windows.Forms.NumericUpDown nMinuto;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private dsTareasProforma dsTareasProforma1;
        private Infragistics.Win.Misc.UltraButton cmdGenerarTareas;
        private System.Windows.Forms.Label lblTiempoTotal;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbProyectos;
        private setusuarios setusuarios1;
        private Reportes_ElvaNex.Controles.usrButton btnExportar;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
