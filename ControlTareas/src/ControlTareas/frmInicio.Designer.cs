namespace ControlTareas
{
    partial class frmInicio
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("todas_tareas", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tareaid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacreada");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechameta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("titulo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("prioridad");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("intervalo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tiempoestimado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tiemporestante");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("abiertocerrado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ptitulo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("essubtarea");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("concatenacion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("secuencia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectocerrado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechatrabajo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ultimolog");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("motivos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("motivoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("menciones", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mencionid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tareaid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("titulo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ptitulo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comentario");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("crea");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
            this.components = new System.ComponentModel.Container();
            this.setusuarios1 = new ControlTareas.setusuarios();
            this.panelNavegacion = new System.Windows.Forms.Panel();
            this.btnInicio = new Reportes_ElvaNex.Controles.usrButton();
            this.lbTitulo = new System.Windows.Forms.Label();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.btnMensajes = new Infragistics.Win.Misc.UltraButton();
            this.btnNuevaTarea = new Infragistics.Win.Misc.UltraButton();
            this.btnListTareas = new Infragistics.Win.Misc.UltraButton();
            this.btnProyectos = new Infragistics.Win.Misc.UltraButton();
            this.btnCrearProyecto = new Infragistics.Win.Misc.UltraButton();
            this.btnRegistro = new Infragistics.Win.Misc.UltraButton();
            this.btnAdministrador = new Infragistics.Win.Misc.UltraButton();
            this.btnSemanal = new Infragistics.Win.Misc.UltraButton();
            this.btnProforma = new Infragistics.Win.Misc.UltraButton();
            this.cbEstados = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lbMisTareas = new Infragistics.Win.Misc.UltraLabel();
            this.ugridTareas = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lbTareaActiva = new Infragistics.Win.Misc.UltraLabel();
            this.lbCronometro = new Infragistics.Win.Misc.UltraLabel();
            this.cbMotivos = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.btnIniciar = new Infragistics.Win.Misc.UltraButton();
            this.btnPausar = new Infragistics.Win.Misc.UltraButton();
            this.btnFinalizar = new Infragistics.Win.Misc.UltraButton();
            this.lbNotas = new Infragistics.Win.Misc.UltraLabel();
            this.txtAnotaciones = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnGuardarNotas = new Infragistics.Win.Misc.UltraButton();
            this.lbMenciones = new Infragistics.Win.Misc.UltraLabel();
            this.ugridMenciones = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEstados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTareas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMotivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnotaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridMenciones)).BeginInit();
            this.SuspendLayout();
            // 
            // panelNavegacion
            // 
            this.panelNavegacion.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNavegacion.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelNavegacion.Location = new System.Drawing.Point(0, 0);
            this.panelNavegacion.Name = "panelNavegacion";
            this.panelNavegacion.Size = new System.Drawing.Size(1100, 50);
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
            this.lbTitulo.Size = new System.Drawing.Size(700, 24);
            this.lbTitulo.Text = "Control de tareas";
            // 
            // lbUsuario
            // 
            this.lbUsuario.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbUsuario.Location = new System.Drawing.Point(770, 15);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new System.Drawing.Size(320, 20);
            // 
            // btnMensajes
            // 
            this.btnMensajes.Location = new System.Drawing.Point(10, 60);
            this.btnMensajes.Name = "btnMensajes";
            this.btnMensajes.Size = new System.Drawing.Size(180, 38);
            this.btnMensajes.Text = "Mensajes";
            this.btnMensajes.Click += new System.EventHandler(this.btnMensajes_Click);
            // 
            // btnNuevaTarea
            // 
            this.btnNuevaTarea.Location = new System.Drawing.Point(10, 105);
            this.btnNuevaTarea.Name = "btnNuevaTarea";
            this.btnNuevaTarea.Size = new System.Drawing.Size(180, 38);
            this.btnNuevaTarea.Text = "Nueva tarea";
            this.btnNuevaTarea.Click += new System.EventHandler(this.btnNuevaTarea_Click);
            // 
            // btnListTareas
            // 
            this.btnListTareas.Location = new System.Drawing.Point(10, 150);
            this.btnListTareas.Name = "btnListTareas";
            this.btnListTareas.Size = new System.Drawing.Size(180, 38);
            this.btnListTareas.Text = "Lista de tareas";
            this.btnListTareas.Click += new System.EventHandler(this.btnListTareas_Click);
            // 
            // btnProyectos
            // 
            this.btnProyectos.Location = new System.Drawing.Point(10, 195);
            this.btnProyectos.Name = "btnProyectos";
            this.btnProyectos.Size = new System.Drawing.Size(180, 38);
            this.btnProyectos.Text = "Proyectos";
            this.btnProyectos.Click += new System.EventHandler(this.btnProyectos_Click);
            // 
            // btnCrearProyecto
            // 
            this.btnCrearProyecto.Location = new System.Drawing.Point(10, 240);
            this.btnCrearProyecto.Name = "btnCrearProyecto";
            this.btnCrearProyecto.Size = new System.Drawing.Size(180, 38);
            this.btnCrearProyecto.Text = "Nuevo proyecto";
            this.btnCrearProyecto.Click += new System.EventHandler(this.btnCrearProyecto_Click);
            // 
            // btnRegistro
            // 
            this.btnRegistro.Location = new System.Drawing.Point(10, 285);
            this.btnRegistro.Name = "btnRegistro";
            this.btnRegistro.Size = new System.Drawing.Size(180, 38);
            this.btnRegistro.Text = "Registro de usuarios";
            this.btnRegistro.Click += new System.EventHandler(this.btnRegistro_Click);
            // 
            // btnAdministrador
            // 
            this.btnAdministrador.Location = new System.Drawing.Point(10, 330);
            this.btnAdministrador.Name = "btnAdministrador";
            this.btnAdministrador.Size = new System.Drawing.Size(180, 38);
            this.btnAdministrador.Text = "Asignar tareas";
            this.btnAdministrador.Click += new System.EventHandler(this.btnAdministrador_Click);
            // 
            // btnSemanal
            // 
            this.btnSemanal.Location = new System.Drawing.Point(10, 375);
            this.btnSemanal.Name = "btnSemanal";
            this.btnSemanal.Size = new System.Drawing.Size(180, 38);
            this.btnSemanal.Text = "Revision semanal";
            this.btnSemanal.Click += new System.EventHandler(this.btnSemanal_Click);
            // 
            // btnProforma
            // 
            this.btnProforma.Location = new System.Drawing.Point(10, 420);
            this.btnProforma.Name = "btnProforma";
            this.btnProforma.Size = new System.Drawing.Size(180, 38);
            this.btnProforma.Text = "Tareas proforma";
            this.btnProforma.Click += new System.EventHandler(this.btnProforma_Click);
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
            this.cbEstados.Location = new System.Drawing.Point(565, 500);
            this.cbEstados.Name = "cbEstados";
            this.cbEstados.Size = new System.Drawing.Size(10, 22);
            // 
            // lbMisTareas
            // 
            this.lbMisTareas.Location = new System.Drawing.Point(200, 60);
            this.lbMisTareas.Name = "lbMisTareas";
            this.lbMisTareas.Size = new System.Drawing.Size(560, 20);
            this.lbMisTareas.Text = "Mis tareas (doble clic: detalle)";
            // 
            // ugridTareas
            // 
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Header.Caption = "ID";
            ultraGridColumn4.Width = 45;
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 3;
            ultraGridColumn6.Header.Caption = "Fecha meta";
            ultraGridColumn6.Width = 80;
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn7.Header.VisiblePosition = 4;
            ultraGridColumn7.Header.Caption = "Titulo";
            ultraGridColumn7.Width = 180;
            ultraGridColumn8.Header.VisiblePosition = 5;
            ultraGridColumn8.Header.Caption = "Estado";
            ultraGridColumn8.Width = 80;
            ultraGridColumn8.EditorComponent = this.cbEstados;
            ultraGridColumn9.Header.VisiblePosition = 6;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 7;
            ultraGridColumn10.Header.Caption = "Trabajado";
            ultraGridColumn10.Width = 70;
            ultraGridColumn11.Header.VisiblePosition = 8;
            ultraGridColumn11.Header.Caption = "Estimado";
            ultraGridColumn11.Width = 60;
            ultraGridColumn12.Header.VisiblePosition = 9;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 10;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 11;
            ultraGridColumn14.Header.Caption = "Proyecto";
            ultraGridColumn14.Width = 120;
            ultraGridColumn15.Header.VisiblePosition = 12;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 13;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.VisiblePosition = 14;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Header.VisiblePosition = 15;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.VisiblePosition = 16;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 17;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 18;
            ultraGridColumn21.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] { ultraGridColumn3, ultraGridColumn4, ultraGridColumn5, ultraGridColumn6, ultraGridColumn7, ultraGridColumn8, ultraGridColumn9, ultraGridColumn10, ultraGridColumn11, ultraGridColumn12, ultraGridColumn13, ultraGridColumn14, ultraGridColumn15, ultraGridColumn16, ultraGridColumn17, ultraGridColumn18, ultraGridColumn19, ultraGridColumn20, ultraGridColumn21 });
            this.ugridTareas.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugridTareas.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugridTareas.DataSource = this.setusuarios1;
            this.ugridTareas.DataMember = "todas_tareas";
            this.ugridTareas.Location = new System.Drawing.Point(200, 85);
            this.ugridTareas.Name = "ugridTareas";
            this.ugridTareas.Size = new System.Drawing.Size(560, 330);
            this.ugridTareas.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugridTareas_DoubleClickCell);
            // 
            // lbTareaActiva
            // 
            this.lbTareaActiva.Location = new System.Drawing.Point(200, 425);
            this.lbTareaActiva.Name = "lbTareaActiva";
            this.lbTareaActiva.Size = new System.Drawing.Size(560, 22);
            this.lbTareaActiva.Text = "Ninguna tarea en curso";
            // 
            // lbCronometro
            // 
            this.lbCronometro.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            this.lbCronometro.Location = new System.Drawing.Point(200, 450);
            this.lbCronometro.Name = "lbCronometro";
            this.lbCronometro.Size = new System.Drawing.Size(200, 40);
            this.lbCronometro.Text = "00:00:00";
            // 
            // cbMotivos
            // 
            ultraGridColumn22.Header.VisiblePosition = 0;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn23.Header.VisiblePosition = 1;
            ultraGridColumn23.Header.Caption = "descripcion";
            ultraGridBand3.Columns.AddRange(new object[] { ultraGridColumn22, ultraGridColumn23 });
            this.cbMotivos.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.cbMotivos.DataSource = this.setusuarios1;
            this.cbMotivos.DataMember = "motivos";
            this.cbMotivos.DisplayMember = "descripcion";
            this.cbMotivos.ValueMember = "motivoid";
            this.cbMotivos.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbMotivos.Location = new System.Drawing.Point(410, 458);
            this.cbMotivos.Name = "cbMotivos";
            this.cbMotivos.Size = new System.Drawing.Size(150, 22);
            // 
            // btnIniciar
            // 
            this.btnIniciar.Location = new System.Drawing.Point(200, 500);
            this.btnIniciar.Name = "btnIniciar";
            this.btnIniciar.Size = new System.Drawing.Size(110, 32);
            this.btnIniciar.Text = "Iniciar";
            this.btnIniciar.Click += new System.EventHandler(this.btnIniciar_Click);
            // 
            // btnPausar
            // 
            this.btnPausar.Location = new System.Drawing.Point(315, 500);
            this.btnPausar.Name = "btnPausar";
            this.btnPausar.Size = new System.Drawing.Size(110, 32);
            this.btnPausar.Text = "Pausar";
            this.btnPausar.Click += new System.EventHandler(this.btnPausar_Click);
            // 
            // btnFinalizar
            // 
            this.btnFinalizar.Location = new System.Drawing.Point(430, 500);
            this.btnFinalizar.Name = "btnFinalizar";
            this.btnFinalizar.Size = new System.Drawing.Size(110, 32);
            this.btnFinalizar.Text = "Finalizar";
            this.btnFinalizar.Click += new System.EventHandler(this.btnFinalizar_Click);
            // 
            // lbNotas
            // 
            this.lbNotas.Location = new System.Drawing.Point(770, 60);
            this.lbNotas.Name = "lbNotas";
            this.lbNotas.Size = new System.Drawing.Size(320, 20);
            this.lbNotas.Text = "Mis notas";
            // 
            // txtAnotaciones
            // 
            this.txtAnotaciones.Multiline = true;
            this.txtAnotaciones.Location = new System.Drawing.Point(770, 85);
            this.txtAnotaciones.Name = "txtAnotaciones";
            this.txtAnotaciones.Size = new System.Drawing.Size(320, 150);
            // 
            // btnGuardarNotas
            // 
            this.btnGuardarNotas.Location = new System.Drawing.Point(770, 240);
            this.btnGuardarNotas.Name = "btnGuardarNotas";
            this.btnGuardarNotas.Size = new System.Drawing.Size(150, 30);
            this.btnGuardarNotas.Text = "Guardar notas";
            this.btnGuardarNotas.Click += new System.EventHandler(this.btnGuardarNotas_Click);
            // 
            // lbMenciones
            // 
            this.lbMenciones.Location = new System.Drawing.Point(770, 280);
            this.lbMenciones.Name = "lbMenciones";
            this.lbMenciones.Size = new System.Drawing.Size(320, 20);
            this.lbMenciones.Text = "Mis menciones (doble clic: ver tarea)";
            // 
            // ugridMenciones
            // 
            ultraGridColumn24.Header.VisiblePosition = 0;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn25.Header.VisiblePosition = 1;
            ultraGridColumn25.Header.Caption = "Tipo";
            ultraGridColumn25.Width = 80;
            ultraGridColumn26.Header.VisiblePosition = 2;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.Header.VisiblePosition = 3;
            ultraGridColumn27.Header.Caption = "Tarea";
            ultraGridColumn27.Width = 120;
            ultraGridColumn28.Header.VisiblePosition = 4;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn29.Header.VisiblePosition = 5;
            ultraGridColumn29.Header.Caption = "Proyecto";
            ultraGridColumn29.Width = 100;
            ultraGridColumn30.Header.VisiblePosition = 6;
            ultraGridColumn30.Header.Caption = "Comentario";
            ultraGridColumn30.Width = 150;
            ultraGridColumn31.Header.VisiblePosition = 7;
            ultraGridColumn31.Header.Caption = "De";
            ultraGridColumn31.Width = 100;
            ultraGridColumn32.Header.VisiblePosition = 8;
            ultraGridColumn32.Header.Caption = "Fecha";
            ultraGridColumn32.Width = 90;
            ultraGridColumn32.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridBand4.Columns.AddRange(new object[] { ultraGridColumn24, ultraGridColumn25, ultraGridColumn26, ultraGridColumn27, ultraGridColumn28, ultraGridColumn29, ultraGridColumn30, ultraGridColumn31, ultraGridColumn32 });
            this.ugridMenciones.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.ugridMenciones.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugridMenciones.DataSource = this.setusuarios1;
            this.ugridMenciones.DataMember = "menciones";
            this.ugridMenciones.Location = new System.Drawing.Point(770, 305);
            this.ugridMenciones.Name = "ugridMenciones";
            this.ugridMenciones.Size = new System.Drawing.Size(320, 360);
            this.ugridMenciones.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugridMenciones_DoubleClickCell);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmInicio
            // 
            this.ClientSize = new System.Drawing.Size(1100, 680);
            this.Controls.Add(this.panelNavegacion);
            this.panelNavegacion.Controls.Add(this.btnInicio);
            this.panelNavegacion.Controls.Add(this.lbTitulo);
            this.panelNavegacion.Controls.Add(this.lbUsuario);
            this.Controls.Add(this.btnMensajes);
            this.Controls.Add(this.btnNuevaTarea);
            this.Controls.Add(this.btnListTareas);
            this.Controls.Add(this.btnProyectos);
            this.Controls.Add(this.btnCrearProyecto);
            this.Controls.Add(this.btnRegistro);
            this.Controls.Add(this.btnAdministrador);
            this.Controls.Add(this.btnSemanal);
            this.Controls.Add(this.btnProforma);
            this.Controls.Add(this.cbEstados);
            this.Controls.Add(this.lbMisTareas);
            this.Controls.Add(this.ugridTareas);
            this.Controls.Add(this.lbTareaActiva);
            this.Controls.Add(this.lbCronometro);
            this.Controls.Add(this.cbMotivos);
            this.Controls.Add(this.btnIniciar);
            this.Controls.Add(this.btnPausar);
            this.Controls.Add(this.btnFinalizar);
            this.Controls.Add(this.lbNotas);
            this.Controls.Add(this.txtAnotaciones);
            this.Controls.Add(this.btnGuardarNotas);
            this.Controls.Add(this.lbMenciones);
            this.Controls.Add(this.ugridMenciones);
            this.Name = "frmInicio";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmInicio_FormClosed);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Control de tareas";
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEstados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTareas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMotivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnotaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridMenciones)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ControlTareas.setusuarios setusuarios1;
        private System.Windows.Forms.Panel panelNavegacion;
        private Reportes_ElvaNex.Controles.usrButton btnInicio;
        private System.Windows.Forms.Label lbTitulo;
        private System.Windows.Forms.Label lbUsuario;
        private Infragistics.Win.Misc.UltraButton btnMensajes;
        private Infragistics.Win.Misc.UltraButton btnNuevaTarea;
        private Infragistics.Win.Misc.UltraButton btnListTareas;
        private Infragistics.Win.Misc.UltraButton btnProyectos;
        private Infragistics.Win.Misc.UltraButton btnCrearProyecto;
        private Infragistics.Win.Misc.UltraButton btnRegistro;
        private Infragistics.Win.Misc.UltraButton btnAdministrador;
        private Infragistics.Win.Misc.UltraButton btnSemanal;
        private Infragistics.Win.Misc.UltraButton btnProforma;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbEstados;
        private Infragistics.Win.Misc.UltraLabel lbMisTareas;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugridTareas;
        private Infragistics.Win.Misc.UltraLabel lbTareaActiva;
        private Infragistics.Win.Misc.UltraLabel lbCronometro;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbMotivos;
        private Infragistics.Win.Misc.UltraButton btnIniciar;
        private Infragistics.Win.Misc.UltraButton btnPausar;
        private Infragistics.Win.Misc.UltraButton btnFinalizar;
        private Infragistics.Win.Misc.UltraLabel lbNotas;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAnotaciones;
        private Infragistics.Win.Misc.UltraButton btnGuardarNotas;
        private Infragistics.Win.Misc.UltraLabel lbMenciones;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugridMenciones;
        private System.Windows.Forms.Timer timer1;
    }
}
