namespace ControlTareas
{
    partial class frmTareas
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("estados", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estadoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("prioridad", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("prioridadid");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("proyectos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("titulo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacreado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechainicio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechameta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoresponsable");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo_creo_proyecto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("concatenacion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectovida");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacerrado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("emergencia");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("todas_tareas", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tareaid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacreada");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechameta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("titulo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("prioridad");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("intervalo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tiempoestimado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tiemporestante");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("abiertocerrado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ptitulo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("essubtarea");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("concatenacion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("secuencia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectocerrado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechatrabajo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ultimolog");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("empleados_registrados_habilitados", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("habilitado");
            this.setusuarios1 = new ControlTareas.setusuarios();
            this.panelNavegacion = new System.Windows.Forms.Panel();
            this.btnInicio = new Reportes_ElvaNex.Controles.usrButton();
            this.lbTitulo = new System.Windows.Forms.Label();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.cbEstados = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbPrioridad = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.rbMias = new System.Windows.Forms.RadioButton();
            this.rbAsignadas = new System.Windows.Forms.RadioButton();
            this.rbCreadas = new System.Windows.Forms.RadioButton();
            this.lbProyecto = new Infragistics.Win.Misc.UltraLabel();
            this.cbProyectos = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.btnClearProyecto = new Infragistics.Win.Misc.UltraButton();
            this.ugridTareas = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnSubir = new Infragistics.Win.Misc.UltraButton();
            this.btnBajar = new Infragistics.Win.Misc.UltraButton();
            this.lbReasignar = new Infragistics.Win.Misc.UltraLabel();
            this.cbReasignar = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.btnReasignar = new Infragistics.Win.Misc.UltraButton();
            this.btnSalir = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEstados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrioridad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProyectos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTareas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbReasignar)).BeginInit();
            this.SuspendLayout();
            // 
            // panelNavegacion
            // 
            this.panelNavegacion.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNavegacion.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelNavegacion.Location = new System.Drawing.Point(0, 0);
            this.panelNavegacion.Name = "panelNavegacion";
            this.panelNavegacion.Size = new System.Drawing.Size(900, 50);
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
            this.lbTitulo.Size = new System.Drawing.Size(500, 24);
            this.lbTitulo.Text = "Lista de tareas";
            // 
            // lbUsuario
            // 
            this.lbUsuario.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbUsuario.Location = new System.Drawing.Point(570, 15);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new System.Drawing.Size(320, 20);
            // 
            // cbEstados
            // 
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Header.Caption = "descripcion";
            ultraGridBand1.Columns.AddRange(new object[] { ultraGridColumn1, ultraGridColumn2 });
            this.cbEstados.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cbEstados.DataSource = this.setusuarios1;
            this.cbEstados.DataMember = "estados";
            this.cbEstados.DisplayMember = "descripcion";
            this.cbEstados.ValueMember = "estadoid";
            this.cbEstados.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbEstados.Visible = false;
            this.cbEstados.Location = new System.Drawing.Point(0, 0);
            this.cbEstados.Name = "cbEstados";
            this.cbEstados.Size = new System.Drawing.Size(10, 22);
            // 
            // cbPrioridad
            // 
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Header.Caption = "descripcion";
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] { ultraGridColumn3, ultraGridColumn4 });
            this.cbPrioridad.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cbPrioridad.DataSource = this.setusuarios1;
            this.cbPrioridad.DataMember = "prioridad";
            this.cbPrioridad.DisplayMember = "descripcion";
            this.cbPrioridad.ValueMember = "prioridadid";
            this.cbPrioridad.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbPrioridad.Visible = false;
            this.cbPrioridad.Location = new System.Drawing.Point(0, 0);
            this.cbPrioridad.Name = "cbPrioridad";
            this.cbPrioridad.Size = new System.Drawing.Size(10, 22);
            // 
            // rbMias
            // 
            this.rbMias.Location = new System.Drawing.Point(20, 60);
            this.rbMias.Name = "rbMias";
            this.rbMias.Size = new System.Drawing.Size(140, 22);
            this.rbMias.Text = "Mis tareas";
            this.rbMias.CheckedChanged += new System.EventHandler(this.vista_CheckedChanged);
            // 
            // rbAsignadas
            // 
            this.rbAsignadas.Location = new System.Drawing.Point(170, 60);
            this.rbAsignadas.Name = "rbAsignadas";
            this.rbAsignadas.Size = new System.Drawing.Size(140, 22);
            this.rbAsignadas.Text = "Asignadas por mi";
            this.rbAsignadas.CheckedChanged += new System.EventHandler(this.vista_CheckedChanged);
            // 
            // rbCreadas
            // 
            this.rbCreadas.Location = new System.Drawing.Point(320, 60);
            this.rbCreadas.Name = "rbCreadas";
            this.rbCreadas.Size = new System.Drawing.Size(140, 22);
            this.rbCreadas.Text = "Creadas por mi";
            this.rbCreadas.CheckedChanged += new System.EventHandler(this.vista_CheckedChanged);
            // 
            // lbProyecto
            // 
            this.lbProyecto.Location = new System.Drawing.Point(480, 62);
            this.lbProyecto.Name = "lbProyecto";
            this.lbProyecto.Size = new System.Drawing.Size(60, 20);
            this.lbProyecto.Text = "Proyecto";
            // 
            // cbProyectos
            // 
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Header.Caption = "titulo";
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 4;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 5;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 6;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 7;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 8;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 9;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 10;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 11;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.VisiblePosition = 12;
            ultraGridColumn17.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] { ultraGridColumn5, ultraGridColumn6, ultraGridColumn7, ultraGridColumn8, ultraGridColumn9, ultraGridColumn10, ultraGridColumn11, ultraGridColumn12, ultraGridColumn13, ultraGridColumn14, ultraGridColumn15, ultraGridColumn16, ultraGridColumn17 });
            this.cbProyectos.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.cbProyectos.DataSource = this.setusuarios1;
            this.cbProyectos.DataMember = "proyectos";
            this.cbProyectos.DisplayMember = "titulo";
            this.cbProyectos.ValueMember = "proyectoid";
            this.cbProyectos.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbProyectos.Location = new System.Drawing.Point(545, 60);
            this.cbProyectos.Name = "cbProyectos";
            this.cbProyectos.Size = new System.Drawing.Size(300, 22);
            this.cbProyectos.ValueChanged += new System.EventHandler(this.cbProyectos_ValueChanged);
            // 
            // btnClearProyecto
            // 
            this.btnClearProyecto.Location = new System.Drawing.Point(850, 60);
            this.btnClearProyecto.Name = "btnClearProyecto";
            this.btnClearProyecto.Size = new System.Drawing.Size(30, 22);
            this.btnClearProyecto.Text = "X";
            this.btnClearProyecto.Click += new System.EventHandler(this.btnClearProyecto_Click);
            // 
            // ugridTareas
            // 
            ultraGridColumn18.Header.VisiblePosition = 0;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.VisiblePosition = 1;
            ultraGridColumn19.Header.Caption = "ID";
            ultraGridColumn19.Width = 45;
            ultraGridColumn20.Header.VisiblePosition = 2;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 3;
            ultraGridColumn21.Header.Caption = "Fecha meta";
            ultraGridColumn21.Width = 80;
            ultraGridColumn21.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn22.Header.VisiblePosition = 4;
            ultraGridColumn22.Header.Caption = "Titulo";
            ultraGridColumn22.Width = 200;
            ultraGridColumn23.Header.VisiblePosition = 5;
            ultraGridColumn23.Header.Caption = "Estado";
            ultraGridColumn23.Width = 90;
            ultraGridColumn23.EditorComponent = this.cbEstados;
            ultraGridColumn24.Header.VisiblePosition = 6;
            ultraGridColumn24.Header.Caption = "Prioridad";
            ultraGridColumn24.Width = 80;
            ultraGridColumn24.EditorComponent = this.cbPrioridad;
            ultraGridColumn25.Header.VisiblePosition = 7;
            ultraGridColumn25.Header.Caption = "Trabajado";
            ultraGridColumn25.Width = 70;
            ultraGridColumn26.Header.VisiblePosition = 8;
            ultraGridColumn26.Header.Caption = "Estimado";
            ultraGridColumn26.Width = 60;
            ultraGridColumn27.Header.VisiblePosition = 9;
            ultraGridColumn27.Header.Caption = "Restante";
            ultraGridColumn27.Width = 60;
            ultraGridColumn28.Header.VisiblePosition = 10;
            ultraGridColumn28.Header.Caption = "Abierta";
            ultraGridColumn28.Width = 55;
            ultraGridColumn28.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn29.Header.VisiblePosition = 11;
            ultraGridColumn29.Header.Caption = "Proyecto";
            ultraGridColumn29.Width = 140;
            ultraGridColumn30.Header.VisiblePosition = 12;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn31.Header.VisiblePosition = 13;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn32.Header.VisiblePosition = 14;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn33.Header.VisiblePosition = 15;
            ultraGridColumn33.Header.Caption = "Orden";
            ultraGridColumn33.Width = 45;
            ultraGridColumn34.Header.VisiblePosition = 16;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn35.Header.VisiblePosition = 17;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn36.Header.VisiblePosition = 18;
            ultraGridColumn36.Hidden = true;
            ultraGridBand4.Columns.AddRange(new object[] { ultraGridColumn18, ultraGridColumn19, ultraGridColumn20, ultraGridColumn21, ultraGridColumn22, ultraGridColumn23, ultraGridColumn24, ultraGridColumn25, ultraGridColumn26, ultraGridColumn27, ultraGridColumn28, ultraGridColumn29, ultraGridColumn30, ultraGridColumn31, ultraGridColumn32, ultraGridColumn33, ultraGridColumn34, ultraGridColumn35, ultraGridColumn36 });
            this.ugridTareas.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.ugridTareas.DataSource = this.setusuarios1;
            this.ugridTareas.DataMember = "todas_tareas";
            this.ugridTareas.Location = new System.Drawing.Point(20, 90);
            this.ugridTareas.Name = "ugridTareas";
            this.ugridTareas.Size = new System.Drawing.Size(860, 420);
            this.ugridTareas.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugridTareas_AfterCellUpdate);
            this.ugridTareas.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugridTareas_DoubleClickCell);
            // 
            // btnSubir
            // 
            this.btnSubir.Location = new System.Drawing.Point(20, 520);
            this.btnSubir.Name = "btnSubir";
            this.btnSubir.Size = new System.Drawing.Size(90, 30);
            this.btnSubir.Text = "Subir";
            this.btnSubir.Click += new System.EventHandler(this.btnSubir_Click);
            // 
            // btnBajar
            // 
            this.btnBajar.Location = new System.Drawing.Point(115, 520);
            this.btnBajar.Name = "btnBajar";
            this.btnBajar.Size = new System.Drawing.Size(90, 30);
            this.btnBajar.Text = "Bajar";
            this.btnBajar.Click += new System.EventHandler(this.btnBajar_Click);
            // 
            // lbReasignar
            // 
            this.lbReasignar.Location = new System.Drawing.Point(300, 525);
            this.lbReasignar.Name = "lbReasignar";
            this.lbReasignar.Size = new System.Drawing.Size(80, 20);
            this.lbReasignar.Text = "Reasignar a";
            // 
            // cbReasignar
            // 
            ultraGridColumn37.Header.VisiblePosition = 0;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn38.Header.VisiblePosition = 1;
            ultraGridColumn38.Header.Caption = "nombre";
            ultraGridColumn39.Header.VisiblePosition = 2;
            ultraGridColumn39.Hidden = true;
            ultraGridBand5.Columns.AddRange(new object[] { ultraGridColumn37, ultraGridColumn38, ultraGridColumn39 });
            this.cbReasignar.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.cbReasignar.DataSource = this.setusuarios1;
            this.cbReasignar.DataMember = "empleados_registrados_habilitados";
            this.cbReasignar.DisplayMember = "nombre";
            this.cbReasignar.ValueMember = "codigo";
            this.cbReasignar.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbReasignar.Location = new System.Drawing.Point(385, 523);
            this.cbReasignar.Name = "cbReasignar";
            this.cbReasignar.Size = new System.Drawing.Size(250, 22);
            // 
            // btnReasignar
            // 
            this.btnReasignar.Location = new System.Drawing.Point(640, 520);
            this.btnReasignar.Name = "btnReasignar";
            this.btnReasignar.Size = new System.Drawing.Size(110, 30);
            this.btnReasignar.Text = "Reasignar";
            this.btnReasignar.Click += new System.EventHandler(this.btnReasignar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(770, 520);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(110, 30);
            this.btnSalir.Text = "Salir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmTareas
            // 
            this.ClientSize = new System.Drawing.Size(900, 565);
            this.Controls.Add(this.panelNavegacion);
            this.panelNavegacion.Controls.Add(this.btnInicio);
            this.panelNavegacion.Controls.Add(this.lbTitulo);
            this.panelNavegacion.Controls.Add(this.lbUsuario);
            this.Controls.Add(this.cbEstados);
            this.Controls.Add(this.cbPrioridad);
            this.Controls.Add(this.rbMias);
            this.Controls.Add(this.rbAsignadas);
            this.Controls.Add(this.rbCreadas);
            this.Controls.Add(this.lbProyecto);
            this.Controls.Add(this.cbProyectos);
            this.Controls.Add(this.btnClearProyecto);
            this.Controls.Add(this.ugridTareas);
            this.Controls.Add(this.btnSubir);
            this.Controls.Add(this.btnBajar);
            this.Controls.Add(this.lbReasignar);
            this.Controls.Add(this.cbReasignar);
            this.Controls.Add(this.btnReasignar);
            this.Controls.Add(this.btnSalir);
            this.Name = "frmTareas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista de tareas";
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEstados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrioridad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProyectos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTareas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbReasignar)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ControlTareas.setusuarios setusuarios1;
        private System.Windows.Forms.Panel panelNavegacion;
        private Reportes_ElvaNex.Controles.usrButton btnInicio;
        private System.Windows.Forms.Label lbTitulo;
        private System.Windows.Forms.Label lbUsuario;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbEstados;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbPrioridad;
        private System.Windows.Forms.RadioButton rbMias;
        private System.Windows.Forms.RadioButton rbAsignadas;
        private System.Windows.Forms.RadioButton rbCreadas;
        private Infragistics.Win.Misc.UltraLabel lbProyecto;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbProyectos;
        private Infragistics.Win.Misc.UltraButton btnClearProyecto;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugridTareas;
        private Infragistics.Win.Misc.UltraButton btnSubir;
        private Infragistics.Win.Misc.UltraButton btnBajar;
        private Infragistics.Win.Misc.UltraLabel lbReasignar;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbReasignar;
        private Infragistics.Win.Misc.UltraButton btnReasignar;
        private Infragistics.Win.Misc.UltraButton btnSalir;
    }
}
