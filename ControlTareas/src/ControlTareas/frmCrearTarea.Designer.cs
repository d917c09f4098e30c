namespace ControlTareas
{
    partial class frmCrearTarea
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("proyectos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("titulo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacreado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechainicio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechameta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoresponsable");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo_creo_proyecto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("concatenacion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectovida");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacerrado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("emergencia");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("empleados_registrados_habilitados", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("habilitado");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("prioridad", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("prioridadid");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("grupos_tareas", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("grupo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("orden");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tags", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tags");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tagsgrid", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tags");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("quiet", 0);
            this.components = new System.ComponentModel.Container();
            this.setusuarios1 = new ControlTareas.setusuarios();
            this.panelNavegacion = new System.Windows.Forms.Panel();
            this.btnInicio = new Reportes_ElvaNex.Controles.usrButton();
            this.lbTitulo = new System.Windows.Forms.Label();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.lbNumero = new Infragistics.Win.Misc.UltraLabel();
            this.lbProyecto = new Infragistics.Win.Misc.UltraLabel();
            this.cbProyectos = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lbTituloTarea = new Infragistics.Win.Misc.UltraLabel();
            this.txtTitulo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbDescripcion = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescripcion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbAsignado = new Infragistics.Win.Misc.UltraLabel();
            this.cbUsuarios = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.btnClearAsignado = new Infragistics.Win.Misc.UltraButton();
            this.lbFechaMeta = new Infragistics.Win.Misc.UltraLabel();
            this.dtpFechaMeta = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lbTiempo = new Infragistics.Win.Misc.UltraLabel();
            this.tmHoras = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lbPrioridad = new Infragistics.Win.Misc.UltraLabel();
            this.cbPrioridad = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lbGrupo = new Infragistics.Win.Misc.UltraLabel();
            this.cbGrupos = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.chkPlanificacion = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbTags = new Infragistics.Win.Misc.UltraLabel();
            this.cbTags = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ugridTags = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnGuardar = new Infragistics.Win.Misc.UltraButton();
            this.btnSalir = new Infragistics.Win.Misc.UltraButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProyectos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFechaMeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrioridad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGrupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPlanificacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTags)).BeginInit();
            this.SuspendLayout();
            // 
            // panelNavegacion
            // 
            this.panelNavegacion.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNavegacion.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelNavegacion.Location = new System.Drawing.Point(0, 0);
            this.panelNavegacion.Name = "panelNavegacion";
            this.panelNavegacion.Size = new System.Drawing.Size(580, 50);
            // 
            // btnInicio
            // 
            this.btnInicio._imaAbajo = global::ControlTareas.Properties.Resources.Home_icon;
            this.btnInicio._imagArriba = global::ControlTareas.Properties.Resources.Home_icon;
            this.btnInicio.BackgroundImage = global::ControlTareas.Properties.Resources.Home_icon;
            this.btnInicio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInicio._txtAyuda = "Inicio";
            this.btnInicio.Location = new System.Drawing.Point(5, 3);
            this.btnInicio.Name = "btnInicio";
            this.btnInicio.Size = new System.Drawing.Size(44, 44);
            this.btnInicio.Click += new System.EventHandler(this.btnInicio_Click);
            // 
            // lbTitulo
            // 
            this.lbTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.lbTitulo.Location = new System.Drawing.Point(60, 13);
            this.lbTitulo.Name = "lbTitulo";
            this.lbTitulo.Size = new System.Drawing.Size(180, 24);
            this.lbTitulo.Text = "Nueva tarea";
            // 
            // lbUsuario
            // 
            this.lbUsuario.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbUsuario.Location = new System.Drawing.Point(250, 15);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new System.Drawing.Size(320, 20);
            // 
            // lbNumero
            // 
            this.lbNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.lbNumero.Location = new System.Drawing.Point(20, 60);
            this.lbNumero.Name = "lbNumero";
            this.lbNumero.Size = new System.Drawing.Size(120, 24);
            this.lbNumero.Text = "#";
            // 
            // lbProyecto
            // 
            this.lbProyecto.Location = new System.Drawing.Point(20, 95);
            this.lbProyecto.Name = "lbProyecto";
            this.lbProyecto.Size = new System.Drawing.Size(110, 20);
            this.lbProyecto.Text = "Proyecto";
            // 
            // cbProyectos
            // 
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Header.Caption = "titulo";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] { ultraGridColumn1, ultraGridColumn2, ultraGridColumn3, ultraGridColumn4, ultraGridColumn5, ultraGridColumn6, ultraGridColumn7, ultraGridColumn8, ultraGridColumn9, ultraGridColumn10, ultraGridColumn11, ultraGridColumn12, ultraGridColumn13 });
            this.cbProyectos.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cbProyectos.DataSource = this.setusuarios1;
            this.cbProyectos.DataMember = "proyectos";
            this.cbProyectos.DisplayMember = "titulo";
            this.cbProyectos.ValueMember = "proyectoid";
            this.cbProyectos.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbProyectos.Location = new System.Drawing.Point(140, 93);
            this.cbProyectos.Name = "cbProyectos";
            this.cbProyectos.Size = new System.Drawing.Size(420, 22);
            this.cbProyectos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.campo_KeyDown);
            // 
            // lbTituloTarea
            // 
            this.lbTituloTarea.Location = new System.Drawing.Point(20, 125);
            this.lbTituloTarea.Name = "lbTituloTarea";
            this.lbTituloTarea.Size = new System.Drawing.Size(110, 20);
            this.lbTituloTarea.Text = "Titulo";
            // 
            // txtTitulo
            // 
            this.txtTitulo.Location = new System.Drawing.Point(140, 123);
            this.txtTitulo.Name = "txtTitulo";
            this.txtTitulo.Size = new System.Drawing.Size(420, 22);
            this.txtTitulo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.campo_KeyDown);
            // 
            // lbDescripcion
            // 
            this.lbDescripcion.Location = new System.Drawing.Point(20, 155);
            this.lbDescripcion.Name = "lbDescripcion";
            this.lbDescripcion.Size = new System.Drawing.Size(110, 20);
            this.lbDescripcion.Text = "Descripcion";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Multiline = true;
            this.txtDescripcion.Location = new System.Drawing.Point(140, 153);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(420, 80);
            this.txtDescripcion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.campo_KeyDown);
            // 
            // lbAsignado
            // 
            this.lbAsignado.Location = new System.Drawing.Point(20, 245);
            this.lbAsignado.Name = "lbAsignado";
            this.lbAsignado.Size = new System.Drawing.Size(110, 20);
            this.lbAsignado.Text = "Asignar a";
            // 
            // cbUsuarios
            // 
            ultraGridColumn14.Header.VisiblePosition = 0;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 1;
            ultraGridColumn15.Header.Caption = "nombre";
            ultraGridColumn16.Header.VisiblePosition = 2;
            ultraGridColumn16.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] { ultraGridColumn14, ultraGridColumn15, ultraGridColumn16 });
            this.cbUsuarios.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cbUsuarios.DataSource = this.setusuarios1;
            this.cbUsuarios.DataMember = "empleados_registrados_habilitados";
            this.cbUsuarios.DisplayMember = "nombre";
            this.cbUsuarios.ValueMember = "codigo";
            this.cbUsuarios.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbUsuarios.Location = new System.Drawing.Point(140, 243);
            this.cbUsuarios.Name = "cbUsuarios";
            this.cbUsuarios.Size = new System.Drawing.Size(380, 22);
            this.cbUsuarios.KeyDown += new System.Windows.Forms.KeyEventHandler(this.campo_KeyDown);
            // 
            // btnClearAsignado
            // 
            this.btnClearAsignado.Location = new System.Drawing.Point(525, 243);
            this.btnClearAsignado.Name = "btnClearAsignado";
            this.btnClearAsignado.Size = new System.Drawing.Size(35, 22);
            this.btnClearAsignado.Text = "X";
            this.btnClearAsignado.Click += new System.EventHandler(this.btnClearAsignado_Click);
            // 
            // lbFechaMeta
            // 
            this.lbFechaMeta.Location = new System.Drawing.Point(20, 275);
            this.lbFechaMeta.Name = "lbFechaMeta";
            this.lbFechaMeta.Size = new System.Drawing.Size(110, 20);
            this.lbFechaMeta.Text = "Fecha meta";
            // 
            // dtpFechaMeta
            // 
            this.dtpFechaMeta.Location = new System.Drawing.Point(140, 273);
            this.dtpFechaMeta.Name = "dtpFechaMeta";
            this.dtpFechaMeta.Size = new System.Drawing.Size(150, 22);
            this.dtpFechaMeta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.campo_KeyDown);
            // 
            // lbTiempo
            // 
            this.lbTiempo.Location = new System.Drawing.Point(300, 275);
            this.lbTiempo.Name = "lbTiempo";
            this.lbTiempo.Size = new System.Drawing.Size(120, 20);
            this.lbTiempo.Text = "Estimado (hh:mm)";
            // 
            // tmHoras
            // 
            this.tmHoras.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Time;
            this.tmHoras.InputMask = "{LOC}hh:mm";
            this.tmHoras.Location = new System.Drawing.Point(430, 273);
            this.tmHoras.Name = "tmHoras";
            this.tmHoras.Size = new System.Drawing.Size(130, 22);
            this.tmHoras.KeyDown += new System.Windows.Forms.KeyEventHandler(this.campo_KeyDown);
            // 
            // lbPrioridad
            // 
            this.lbPrioridad.Location = new System.Drawing.Point(20, 305);
            this.lbPrioridad.Name = "lbPrioridad";
            this.lbPrioridad.Size = new System.Drawing.Size(110, 20);
            this.lbPrioridad.Text = "Prioridad";
            // 
            // cbPrioridad
            // 
            ultraGridColumn17.Header.VisiblePosition = 0;
            ultraGridColumn17.Header.Caption = "descripcion";
            ultraGridColumn18.Header.VisiblePosition = 1;
            ultraGridColumn18.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] { ultraGridColumn17, ultraGridColumn18 });
            this.cbPrioridad.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.cbPrioridad.DataSource = this.setusuarios1;
            this.cbPrioridad.DataMember = "prioridad";
            this.cbPrioridad.DisplayMember = "descripcion";
            this.cbPrioridad.ValueMember = "prioridadid";
            this.cbPrioridad.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbPrioridad.Location = new System.Drawing.Point(140, 303);
            this.cbPrioridad.Name = "cbPrioridad";
            this.cbPrioridad.Size = new System.Drawing.Size(150, 22);
            this.cbPrioridad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.campo_KeyDown);
            // 
            // lbGrupo
            // 
            this.lbGrupo.Location = new System.Drawing.Point(300, 305);
            this.lbGrupo.Name = "lbGrupo";
            this.lbGrupo.Size = new System.Drawing.Size(110, 20);
            this.lbGrupo.Text = "Grupo";
            // 
            // cbGrupos
            // 
            ultraGridColumn19.Header.VisiblePosition = 0;
            ultraGridColumn19.Header.Caption = "grupo";
            ultraGridColumn20.Header.VisiblePosition = 1;
            ultraGridColumn20.Hidden = true;
            ultraGridBand4.Columns.AddRange(new object[] { ultraGridColumn19, ultraGridColumn20 });
            this.cbGrupos.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.cbGrupos.DataSource = this.setusuarios1;
            this.cbGrupos.DataMember = "grupos_tareas";
            this.cbGrupos.DisplayMember = "grupo";
            this.cbGrupos.ValueMember = "grupo";
            this.cbGrupos.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbGrupos.Location = new System.Drawing.Point(430, 303);
            this.cbGrupos.Name = "cbGrupos";
            this.cbGrupos.Size = new System.Drawing.Size(130, 22);
            this.cbGrupos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.campo_KeyDown);
            // 
            // chkPlanificacion
            // 
            this.chkPlanificacion.Location = new System.Drawing.Point(140, 333);
            this.chkPlanificacion.Name = "chkPlanificacion";
            this.chkPlanificacion.Size = new System.Drawing.Size(200, 22);
            this.chkPlanificacion.Text = "En planificacion";
            // 
            // lbTags
            // 
            this.lbTags.Location = new System.Drawing.Point(20, 365);
            this.lbTags.Name = "lbTags";
            this.lbTags.Size = new System.Drawing.Size(110, 20);
            this.lbTags.Text = "Tags (Enter)";
            // 
            // cbTags
            // 
            ultraGridColumn21.Header.VisiblePosition = 0;
            ultraGridColumn21.Header.Caption = "tags";
            ultraGridBand5.Columns.AddRange(new object[] { ultraGridColumn21 });
            this.cbTags.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.cbTags.DataSource = this.setusuarios1;
            this.cbTags.DataMember = "tags";
            this.cbTags.DisplayMember = "tags";
            this.cbTags.ValueMember = "tags";
            this.cbTags.Location = new System.Drawing.Point(140, 363);
            this.cbTags.Name = "cbTags";
            this.cbTags.Size = new System.Drawing.Size(200, 22);
            this.cbTags.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbTags_KeyDown);
            // 
            // ugridTags
            // 
            ultraGridColumn22.Header.VisiblePosition = 0;
            ultraGridColumn22.Header.Caption = "Tag";
            ultraGridColumn22.Width = 140;
            ultraGridColumn23.Header.VisiblePosition = 1;
            ultraGridColumn23.Header.Caption = "";
            ultraGridColumn23.Width = 30;
            ultraGridColumn23.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridBand6.Columns.AddRange(new object[] { ultraGridColumn22, ultraGridColumn23 });
            this.ugridTags.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.ugridTags.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugridTags.DataSource = this.setusuarios1;
            this.ugridTags.DataMember = "tagsgrid";
            this.ugridTags.Location = new System.Drawing.Point(140, 393);
            this.ugridTags.Name = "ugridTags";
            this.ugridTags.Size = new System.Drawing.Size(200, 110);
            this.ugridTags.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugridTags_ClickCellButton);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(350, 470);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(100, 32);
            this.btnGuardar.Text = "Guardar (F2)";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(460, 470);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 32);
            this.btnSalir.Text = "Salir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // errorProvider1
            // 
            // 
            // frmCrearTarea
            // 
            this.ClientSize = new System.Drawing.Size(580, 520);
            this.Controls.Add(this.panelNavegacion);
            this.panelNavegacion.Controls.Add(this.btnInicio);
            this.panelNavegacion.Controls.Add(this.lbTitulo);
            this.panelNavegacion.Controls.Add(this.lbUsuario);
            this.Controls.Add(this.lbNumero);
            this.Controls.Add(this.lbProyecto);
            this.Controls.Add(this.cbProyectos);
            this.Controls.Add(this.lbTituloTarea);
            this.Controls.Add(this.txtTitulo);
            this.Controls.Add(this.lbDescripcion);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.lbAsignado);
            this.Controls.Add(this.cbUsuarios);
            this.Controls.Add(this.btnClearAsignado);
            this.Controls.Add(this.lbFechaMeta);
            this.Controls.Add(this.dtpFechaMeta);
            this.Controls.Add(this.lbTiempo);
            this.Controls.Add(this.tmHoras);
            this.Controls.Add(this.lbPrioridad);
            this.Controls.Add(this.cbPrioridad);
            this.Controls.Add(this.lbGrupo);
            this.Controls.Add(this.cbGrupos);
            this.Controls.Add(this.chkPlanificacion);
            this.Controls.Add(this.lbTags);
            this.Controls.Add(this.cbTags);
            this.Controls.Add(this.ugridTags);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnSalir);
            this.errorProvider1.ContainerControl = this;
            this.Name = "frmCrearTarea";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nueva tarea";
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProyectos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFechaMeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrioridad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGrupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPlanificacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTags)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ControlTareas.setusuarios setusuarios1;
        private System.Windows.Forms.Panel panelNavegacion;
        private Reportes_ElvaNex.Controles.usrButton btnInicio;
        private System.Windows.Forms.Label lbTitulo;
        private System.Windows.Forms.Label lbUsuario;
        private Infragistics.Win.Misc.UltraLabel lbNumero;
        private Infragistics.Win.Misc.UltraLabel lbProyecto;
        public Infragistics.Win.UltraWinGrid.UltraCombo cbProyectos;
        private Infragistics.Win.Misc.UltraLabel lbTituloTarea;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTitulo;
        private Infragistics.Win.Misc.UltraLabel lbDescripcion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescripcion;
        private Infragistics.Win.Misc.UltraLabel lbAsignado;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbUsuarios;
        private Infragistics.Win.Misc.UltraButton btnClearAsignado;
        private Infragistics.Win.Misc.UltraLabel lbFechaMeta;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpFechaMeta;
        private Infragistics.Win.Misc.UltraLabel lbTiempo;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit tmHoras;
        private Infragistics.Win.Misc.UltraLabel lbPrioridad;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbPrioridad;
        private Infragistics.Win.Misc.UltraLabel lbGrupo;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbGrupos;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPlanificacion;
        private Infragistics.Win.Misc.UltraLabel lbTags;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbTags;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugridTags;
        private Infragistics.Win.Misc.UltraButton btnGuardar;
        private Infragistics.Win.Misc.UltraButton btnSalir;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
