namespace ControlTareas
{
    partial class frmProyectos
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("proyectos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_proyectos_proyectoid = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectoid");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_proyectos_titulo = new Infragistics.Win.UltraWinGrid.UltraGridColumn("titulo");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_proyectos_descripcion = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_proyectos_fechacreado = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacreado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_proyectos_fechainicio = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechainicio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_proyectos_fechameta = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechameta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_proyectos_estado = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_proyectos_codigoresponsable = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoresponsable");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_proyectos_codigo_creo_proyecto = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo_creo_proyecto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_proyectos_concatenacion = new Infragistics.Win.UltraWinGrid.UltraGridColumn("concatenacion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_proyectos_proyectovida = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectovida");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_proyectos_fechacerrado = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacerrado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_proyectos_emergencia = new Infragistics.Win.UltraWinGrid.UltraGridColumn("emergencia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_proyectos_comentar = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comentar", 0);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProyectos));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_proyectos_agregar = new Infragistics.Win.UltraWinGrid.UltraGridColumn("agregar", 1);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("sabados", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_sabados_fecha = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_sabados_date = new Infragistics.Win.UltraWinGrid.UltraGridColumn("date");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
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
            this.uGridProyectos = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.setusuarios1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.setusuarios1 = new ControlTareas.setusuarios();
            this.lbProyectos = new System.Windows.Forms.Label();
            this.lbBusqueda = new System.Windows.Forms.Label();
            this.panelNavegacion = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCrearTarea = new Reportes_ElvaNex.Controles.usrButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btnInicio = new Reportes_ElvaNex.Controles.usrButton();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnExportar = new Reportes_ElvaNex.Controles.usrButton();
            this.utxtBusqueda = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkOcultos = new System.Windows.Forms.CheckBox();
            this.cbSabados = new Infragistics.Win.UltraWinGrid.UltraCombo();
            ((System.ComponentModel.ISupportInitialize)(this.uGridProyectos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).BeginInit();
            this.panelNavegacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBusqueda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSabados)).BeginInit();
            this.SuspendLayout();
            // 
            // uGridProyectos
            // 
            this.uGridProyectos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uGridProyectos.DataMember = "proyectos";
            this.uGridProyectos.DataSource = this.setusuarios1BindingSource;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridProyectos.DisplayLayout.Appearance = appearance1;
            this.uGridProyectos.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance2.FontData.SizeInPoints = 12F;
            ugc_proyectos_proyectoid.CellAppearance = appearance2;
            ugc_proyectos_proyectoid.Header.Caption = "Id";
            ugc_proyectos_proyectoid.Header.VisiblePosition = 0;
            ugc_proyectos_proyectoid.RowLayoutColumnInfo.OriginX = 0;
            ugc_proyectos_proyectoid.RowLayoutColumnInfo.OriginY = 0;
            ugc_proyectos_proyectoid.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(41, 0);
            ugc_proyectos_proyectoid.RowLayoutColumnInfo.SpanX = 1;
            ugc_proyectos_proyectoid.RowLayoutColumnInfo.SpanY = 2;
            appearance3.FontData.SizeInPoints = 12F;
            ugc_proyectos_titulo.CellAppearance = appearance3;
            ugc_proyectos_titulo.Header.Caption = "Proyecto";
            ugc_proyectos_titulo.Header.VisiblePosition = 2;
            ugc_proyectos_titulo.RowLayoutColumnInfo.OriginX = 1;
            ugc_proyectos_titulo.RowLayoutColumnInfo.OriginY = 0;
            ugc_proyectos_titulo.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(296, 0);
            ugc_proyectos_titulo.RowLayoutColumnInfo.SpanX = 4;
            ugc_proyectos_titulo.RowLayoutColumnInfo.SpanY = 2;
            appearance4.FontData.SizeInPoints = 12F;
            ugc_proyectos_descripcion.CellAppearance = appearance4;
            ugc_proyectos_descripcion.Header.Caption = "Descripcion";
            ugc_proyectos_descripcion.Header.VisiblePosition = 4;
            ugc_proyectos_descripcion.RowLayoutColumnInfo.OriginX = 5;
            ugc_proyectos_descripcion.RowLayoutColumnInfo.OriginY = 0;
            ugc_proyectos_descripcion.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(266, 0);
            ugc_proyectos_descripcion.RowLayoutColumnInfo.SpanX = 3;
            ugc_proyectos_descripcion.RowLayoutColumnInfo.SpanY = 2;
            ugc_proyectos_fechacreado.Header.VisiblePosition = 5;
            ugc_proyectos_fechacreado.Hidden = true;
            ugc_proyectos_fechacreado.RowLayoutColumnInfo.OriginX = 8;
            ugc_proyectos_fechacreado.RowLayoutColumnInfo.OriginY = 0;
            ugc_proyectos_fechacreado.RowLayoutColumnInfo.SpanX = 2;
            ugc_proyectos_fechacreado.RowLayoutColumnInfo.SpanY = 2;
            ugc_proyectos_fechainicio.Header.VisiblePosition = 6;
            ugc_proyectos_fechainicio.Hidden = true;
            ugc_proyectos_fechainicio.RowLayoutColumnInfo.OriginX = 10;
            ugc_proyectos_fechainicio.RowLayoutColumnInfo.OriginY = 0;
            ugc_proyectos_fechainicio.RowLayoutColumnInfo.SpanX = 2;
            ugc_proyectos_fechainicio.RowLayoutColumnInfo.SpanY = 2;
            ugc_proyectos_fechameta.Header.VisiblePosition = 7;
            ugc_proyectos_fechameta.Hidden = true;
            ugc_proyectos_fechameta.RowLayoutColumnInfo.OriginX = 12;
            ugc_proyectos_fechameta.RowLayoutColumnInfo.OriginY = 0;
            ugc_proyectos_fechameta.RowLayoutColumnInfo.SpanX = 2;
            ugc_proyectos_fechameta.RowLayoutColumnInfo.SpanY = 2;
            ugc_proyectos_estado.Header.VisiblePosition = 8;
            ugc_proyectos_estado.Hidden = true;
            ugc_proyectos_codigoresponsable.Header.VisiblePosition = 9;
            ugc_proyectos_codigoresponsable.Hidden = true;
            ugc_proyectos_codigo_creo_proyecto.Header.VisiblePosition = 10;
            ugc_proyectos_codigo_creo_proyecto.Hidden = true;
            ugc_proyectos_concatenacion.Header.VisiblePosition = 11;
            ugc_proyectos_concatenacion.Hidden = true;
            ugc_proyectos_proyectovida.Header.VisiblePosition = 12;
            ugc_proyectos_proyectovida.Hidden = true;
            ugc_proyectos_fechacerrado.Header.VisiblePosition = 13;
            ugc_proyectos_fechacerrado.Hidden = true;
            ugc_proyectos_emergencia.Header.VisiblePosition = 14;
            ugc_proyectos_emergencia.Hidden = true;
            appearance5.FontData.SizeInPoints = 12F;
            appearance5.Image = ((object)(resources.GetObject("appearance43.Image")));
            ugc_proyectos_comentar.CellAppearance = appearance5;
            appearance6.Image = ((object)(resources.GetObject("appearance44.Image")));
            ugc_proyectos_comentar.CellButtonAppearance = appearance6;
            ugc_proyectos_comentar.Header.Caption = "";
            ugc_proyectos_comentar.Header.VisiblePosition = 1;
            ugc_proyectos_comentar.RowLayoutColumnInfo.OriginX = 14;
            ugc_proyectos_comentar.RowLayoutColumnInfo.OriginY = 0;
            ugc_proyectos_comentar.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(43, 36);
            ugc_proyectos_comentar.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ugc_proyectos_comentar.RowLayoutColumnInfo.SpanX = 1;
            ugc_proyectos_comentar.RowLayoutColumnInfo.SpanY = 2;
            ugc_proyectos_comentar.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            appearance7.FontData.SizeInPoints = 12F;
            appearance7.Image = ((object)(resources.GetObject("appearance45.Image")));
            ugc_proyectos_agregar.CellAppearance = appearance7;
            appearance8.Image = ((object)(resources.GetObject("appearance46.Image")));
            ugc_proyectos_agregar.CellButtonAppearance = appearance8;
            ugc_proyectos_agregar.Header.Caption = "";
            ugc_proyectos_agregar.Header.VisiblePosition = 3;
            ugc_proyectos_agregar.RowLayoutColumnInfo.OriginX = 15;
            ugc_proyectos_agregar.RowLayoutColumnInfo.OriginY = 0;
            ugc_proyectos_agregar.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(38, 0);
            ugc_proyectos_agregar.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ugc_proyectos_agregar.RowLayoutColumnInfo.SpanX = 1;
            ugc_proyectos_agregar.RowLayoutColumnInfo.SpanY = 2;
            ugc_proyectos_agregar.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridBand1.Columns.AddRange(new object[] {
            ugc_proyectos_proyectoid,
            ugc_proyectos_titulo,
            ugc_proyectos_descripcion,
            ugc_proyectos_fechacreado,
            ugc_proyectos_fechainicio,
            ugc_proyectos_fechameta,
            ugc_proyectos_estado,
            ugc_proyectos_codigoresponsable,
            ugc_proyectos_codigo_creo_proyecto,
            ugc_proyectos_concatenacion,
            ugc_proyectos_proyectovida,
            ugc_proyectos_fechacerrado,
            ugc_proyectos_emergencia,
            ugc_proyectos_comentar,
            ugc_proyectos_agregar});
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridBand1.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.uGridProyectos.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGridProyectos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridProyectos.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridProyectos.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridProyectos.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.uGridProyectos.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridProyectos.DisplayLayout.GroupByBox.Hidden = true;
            this.uGridProyectos.DisplayLayout.GroupByBox.Prompt = "Arrastre las culumnas para agrupar";
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridProyectos.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.uGridProyectos.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridProyectos.DisplayLayout.MaxRowScrollRegions = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridProyectos.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Highlight;
            appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGridProyectos.DisplayLayout.Override.ActiveRowAppearance = appearance13;
            this.uGridProyectos.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGridProyectos.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uGridProyectos.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridProyectos.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.uGridProyectos.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGridProyectos.DisplayLayout.Override.CellAppearance = appearance15;
            this.uGridProyectos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGridProyectos.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.uGridProyectos.DisplayLayout.Override.CellPadding = 0;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridProyectos.DisplayLayout.Override.GroupByRowAppearance = appearance16;
            appearance17.TextHAlignAsString = "Left";
            this.uGridProyectos.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.uGridProyectos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridProyectos.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this.uGridProyectos.DisplayLayout.Override.RowAppearance = appearance18;
            this.uGridProyectos.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridProyectos.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
            this.uGridProyectos.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridProyectos.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridProyectos.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uGridProyectos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uGridProyectos.Location = new System.Drawing.Point(8, 113);
            this.uGridProyectos.Name = "uGridProyectos";
            this.uGridProyectos.Size = new System.Drawing.Size(686, 477);
            this.uGridProyectos.TabIndex = 28;
            this.uGridProyectos.Text = "ultraGrid1";
            this.uGridProyectos.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridProyectos_ClickCellButton);
            this.uGridProyectos.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.uGridProyectos_DoubleClickCell);
            this.uGridProyectos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uGridProyectos_KeyDown);
            // 
            // setusuarios1BindingSource
            // 
            this.setusuarios1BindingSource.DataSource = this.setusuarios1;
            this.setusuarios1BindingSource.Position = 0;
            // 
            // setusuarios1
            // 
            this.setusuarios1.DataSetName = "setusuarios";
            this.setusuarios1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lbProyectos
            // 
            this.lbProyectos.AutoSize = true;
            this.lbProyectos.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProyectos.Location = new System.Drawing.Point(12, 53);
            this.lbProyectos.Name = "lbProyectos";
            this.lbProyectos.Size = new System.Drawing.Size(117, 25);
            this.lbProyectos.TabIndex = 27;
            this.lbProyectos.Text = "Proyectos";
            // 
            // lbBusqueda
            // 
            this.lbBusqueda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbBusqueda.AutoSize = true;
            this.lbBusqueda.Location = new System.Drawing.Point(449, 62);
            this.lbBusqueda.Name = "lbBusqueda";
            this.lbBusqueda.Size = new System.Drawing.Size(55, 13);
            this.lbBusqueda.TabIndex = 35;
            this.lbBusqueda.Text = "Busqueda";
            // 
            // panelNavegacion
            // 
            this.panelNavegacion.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelNavegacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNavegacion.Controls.Add(this.label2);
            this.panelNavegacion.Controls.Add(this.btnCrearTarea);
            this.panelNavegacion.Controls.Add(this.label1);
            this.panelNavegacion.Controls.Add(this.btnInicio);
            this.panelNavegacion.Controls.Add(this.lbUsuario);
            this.panelNavegacion.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNavegacion.Location = new System.Drawing.Point(0, 0);
            this.panelNavegacion.Name = "panelNavegacion";
            this.panelNavegacion.Size = new System.Drawing.Size(706, 48);
            this.panelNavegacion.TabIndex = 55;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 62;
            this.label2.Text = "Crear proyecto";
            // 
            // btnCrearTarea
            // 
            this.btnCrearTarea._imaAbajo = global::ControlTareas.Properties.Resources.proyecto;
            this.btnCrearTarea._imagArriba = global::ControlTareas.Properties.Resources.proyecto;
            this.btnCrearTarea._txtAyuda = "Inicio";
            this.btnCrearTarea.BackColor = System.Drawing.Color.Transparent;
            this.btnCrearTarea.BackgroundImage = global::ControlTareas.Properties.Resources.proyecto;
            this.btnCrearTarea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCrearTarea.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnCrearTarea.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCrearTarea.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCrearTarea.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCrearTarea.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCrearTarea.Location = new System.Drawing.Point(67, -1);
            this.btnCrearTarea.Name = "btnCrearTarea";
            this.btnCrearTarea.Size = new System.Drawing.Size(35, 33);
            this.btnCrearTarea.TabIndex = 61;
            this.btnCrearTarea.Text = " ";
            this.toolTip1.SetToolTip(this.btnCrearTarea, "Crear nuevo proyecto");
            this.btnCrearTarea.UseVisualStyleBackColor = false;
            this.btnCrearTarea.Click += new System.EventHandler(this.btnCrearTarea_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 60;
            this.label1.Text = "Inicio";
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
            this.toolTip1.SetToolTip(this.btnInicio, "Volver a inicio");
            this.btnInicio.UseVisualStyleBackColor = false;
            this.btnInicio.Click += new System.EventHandler(this.btnInicio_Click);
            // 
            // lbUsuario
            // 
            this.lbUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUsuario.AutoSize = true;
            this.lbUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsuario.Location = new System.Drawing.Point(569, 29);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new System.Drawing.Size(132, 15);
            this.lbUsuario.TabIndex = 3;
            this.lbUsuario.Text = "NOMBRE USUARIO";
            this.lbUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnExportar
            // 
            this.btnExportar._imaAbajo = global::ControlTareas.Properties.Resources.Excel;
            this.btnExportar._imagArriba = null;
            this.btnExportar._txtAyuda = "Exportar a excel";
            this.btnExportar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportar.BackgroundImage = global::ControlTareas.Properties.Resources.Excel;
            this.btnExportar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportar.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnExportar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnExportar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportar.Location = new System.Drawing.Point(647, 62);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(47, 45);
            this.btnExportar.TabIndex = 33;
            this.btnExportar.Text = " ";
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // utxtBusqueda
            // 
            this.utxtBusqueda.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.utxtBusqueda.Location = new System.Drawing.Point(452, 78);
            this.utxtBusqueda.Name = "utxtBusqueda";
            this.utxtBusqueda.NullText = "Escriba el parametro";
            appearance20.FontData.ItalicAsString = "True";
            appearance20.ForeColor = System.Drawing.Color.Gray;
            this.utxtBusqueda.NullTextAppearance = appearance20;
            this.utxtBusqueda.Size = new System.Drawing.Size(189, 24);
            this.utxtBusqueda.TabIndex = 56;
            this.utxtBusqueda.ValueChanged += new System.EventHandler(this.utxtBusqueda_ValueChanged);
            this.utxtBusqueda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.utxtBusqueda_KeyDown);
            // 
            // chkOcultos
            // 
            this.chkOcultos.AutoSize = true;
            this.chkOcultos.Location = new System.Drawing.Point(17, 90);
            this.chkOcultos.Name = "chkOcultos";
            this.chkOcultos.Size = new System.Drawing.Size(118, 17);
            this.chkOcultos.TabIndex = 58;
            this.chkOcultos.Text = "Ocultar Terminados";
            this.chkOcultos.UseVisualStyleBackColor = true;
            this.chkOcultos.CheckedChanged += new System.EventHandler(this.chkOcultos_CheckedChanged);
            // 
            // cbSabados
            // 
            this.cbSabados.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbSabados.CheckedListSettings.CheckStateMember = "";
            this.cbSabados.DataMember = "sabados";
            this.cbSabados.DataSource = this.setusuarios1;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbSabados.DisplayLayout.Appearance = appearance21;
            ugc_sabados_fecha.Header.VisiblePosition = 0;
            ugc_sabados_date.Header.VisiblePosition = 1;
            ugc_sabados_date.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ugc_sabados_fecha,
            ugc_sabados_date});
            this.cbSabados.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cbSabados.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbSabados.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.cbSabados.DisplayLayout.GroupByBox.Appearance = appearance22;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbSabados.DisplayLayout.GroupByBox.BandLabelAppearance = appearance23;
            this.cbSabados.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance24.BackColor2 = System.Drawing.SystemColors.Control;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbSabados.DisplayLayout.GroupByBox.PromptAppearance = appearance24;
            this.cbSabados.DisplayLayout.MaxColScrollRegions = 1;
            this.cbSabados.DisplayLayout.MaxRowScrollRegions = 1;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbSabados.DisplayLayout.Override.ActiveCellAppearance = appearance25;
            appearance26.BackColor = System.Drawing.SystemColors.Highlight;
            appearance26.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbSabados.DisplayLayout.Override.ActiveRowAppearance = appearance26;
            this.cbSabados.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbSabados.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            this.cbSabados.DisplayLayout.Override.CardAreaAppearance = appearance27;
            appearance28.BorderColor = System.Drawing.Color.Silver;
            appearance28.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbSabados.DisplayLayout.Override.CellAppearance = appearance28;
            this.cbSabados.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbSabados.DisplayLayout.Override.CellPadding = 0;
            appearance29.BackColor = System.Drawing.SystemColors.Control;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            this.cbSabados.DisplayLayout.Override.GroupByRowAppearance = appearance29;
            appearance30.TextHAlignAsString = "Left";
            this.cbSabados.DisplayLayout.Override.HeaderAppearance = appearance30;
            this.cbSabados.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbSabados.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            this.cbSabados.DisplayLayout.Override.RowAppearance = appearance31;
            this.cbSabados.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbSabados.DisplayLayout.Override.TemplateAddRowAppearance = appearance32;
            this.cbSabados.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbSabados.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbSabados.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbSabados.DisplayMember = "fecha";
            this.cbSabados.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.System;
            this.cbSabados.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbSabados.Location = new System.Drawing.Point(141, 85);
            this.cbSabados.Name = "cbSabados";
            this.cbSabados.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbSabados.Size = new System.Drawing.Size(125, 22);
            this.cbSabados.TabIndex = 87;
            this.cbSabados.ValueMember = "date";
            this.cbSabados.ValueChanged += new System.EventHandler(this.cbSabados_ValueChanged);
            // 
            // frmProyectos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 594);
            this.Controls.Add(this.cbSabados);
            this.Controls.Add(this.chkOcultos);
            this.Controls.Add(this.utxtBusqueda);
            this.Controls.Add(this.panelNavegacion);
            this.Controls.Add(this.lbBusqueda);
            this.Controls.Add(this.btnExportar);
            this.Controls.Add(this.uGridProyectos);
            this.Controls.Add(this.lbProyectos);
            this.Name = "frmProyectos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Proyectos";
            this.Load += new System.EventHandler(this.frmProyectos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uGridProyectos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).EndInit();
            this.panelNavegacion.ResumeLayout(false);
            this.panelNavegacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBusqueda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSabados)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Infragistics.Win.UltraWinGrid.UltraGrid uGridProyectos;
        private System.Windows.Forms.Label lbProyectos;
        private Reportes_ElvaNex.Controles.usrButton btnExportar;
        private setusuarios setusuarios1;
        private System.Windows.Forms.BindingSource setusuarios1BindingSource;
        private System.Windows.Forms.Label lbBusqueda;
        private System.Windows.Forms.Panel panelNavegacion;
        private System.Windows.Forms.Label label1;
        private Reportes_ElvaNex.Controles.usrButton btnInicio;
        private System.Windows.Forms.Label lbUsuario;
        private System.Windows.Forms.Label label2;
        private Reportes_ElvaNex.Controles.usrButton btnCrearTarea;
        private System.Windows.Forms.ToolTip toolTip1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtBusqueda;
        private System.Windows.Forms.CheckBox chkOcultos;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbSabados;
    }
}
