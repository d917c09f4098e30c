namespace ControlTareas
{
    partial class frmproyectoDetalle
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("empleados_proyecto", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("abiertas");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tareas");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trabajado");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tagsgrid", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tags");
            this.setusuarios1 = new ControlTareas.setusuarios();
            this.panelNavegacion = new System.Windows.Forms.Panel();
            this.btnInicio = new Reportes_ElvaNex.Controles.usrButton();
            this.lbTitulo = new System.Windows.Forms.Label();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.cbEstados = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lbProyecto = new Infragistics.Win.Misc.UltraLabel();
            this.lbDescripcion = new Infragistics.Win.Misc.UltraLabel();
            this.lbFechas = new Infragistics.Win.Misc.UltraLabel();
            this.lbResponsable = new Infragistics.Win.Misc.UltraLabel();
            this.lbEstadoProyecto = new Infragistics.Win.Misc.UltraLabel();
            this.lbTareas = new Infragistics.Win.Misc.UltraLabel();
            this.lbHoras = new Infragistics.Win.Misc.UltraLabel();
            this.ugridTareas = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lbPersonas = new Infragistics.Win.Misc.UltraLabel();
            this.ugridPersonas = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lbTags = new Infragistics.Win.Misc.UltraLabel();
            this.ugridTags = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnAgregarTarea = new Infragistics.Win.Misc.UltraButton();
            this.btnCerrarProyecto = new Infragistics.Win.Misc.UltraButton();
            this.btnSalir = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEstados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTareas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridPersonas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTags)).BeginInit();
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
            this.lbTitulo.Text = "Detalle del proyecto";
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
            // lbProyecto
            // 
            this.lbProyecto.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.lbProyecto.Location = new System.Drawing.Point(20, 58);
            this.lbProyecto.Name = "lbProyecto";
            this.lbProyecto.Size = new System.Drawing.Size(860, 26);
            this.lbProyecto.Text = "";
            // 
            // lbDescripcion
            // 
            this.lbDescripcion.Location = new System.Drawing.Point(20, 88);
            this.lbDescripcion.Name = "lbDescripcion";
            this.lbDescripcion.Size = new System.Drawing.Size(860, 36);
            this.lbDescripcion.Text = "";
            // 
            // lbFechas
            // 
            this.lbFechas.Location = new System.Drawing.Point(20, 128);
            this.lbFechas.Name = "lbFechas";
            this.lbFechas.Size = new System.Drawing.Size(440, 20);
            this.lbFechas.Text = "";
            // 
            // lbResponsable
            // 
            this.lbResponsable.Location = new System.Drawing.Point(470, 128);
            this.lbResponsable.Name = "lbResponsable";
            this.lbResponsable.Size = new System.Drawing.Size(410, 20);
            this.lbResponsable.Text = "";
            // 
            // lbEstadoProyecto
            // 
            this.lbEstadoProyecto.Location = new System.Drawing.Point(20, 150);
            this.lbEstadoProyecto.Name = "lbEstadoProyecto";
            this.lbEstadoProyecto.Size = new System.Drawing.Size(440, 20);
            this.lbEstadoProyecto.Text = "";
            // 
            // lbTareas
            // 
            this.lbTareas.Location = new System.Drawing.Point(470, 150);
            this.lbTareas.Name = "lbTareas";
            this.lbTareas.Size = new System.Drawing.Size(410, 20);
            this.lbTareas.Text = "";
            // 
            // lbHoras
            // 
            this.lbHoras.Location = new System.Drawing.Point(20, 172);
            this.lbHoras.Name = "lbHoras";
            this.lbHoras.Size = new System.Drawing.Size(860, 20);
            this.lbHoras.Text = "";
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
            ultraGridColumn7.Width = 200;
            ultraGridColumn8.Header.VisiblePosition = 5;
            ultraGridColumn8.Header.Caption = "Estado";
            ultraGridColumn8.Width = 90;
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
            ultraGridColumn13.Header.Caption = "Abierta";
            ultraGridColumn13.Width = 50;
            ultraGridColumn13.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn14.Header.VisiblePosition = 11;
            ultraGridColumn14.Hidden = true;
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
            this.ugridTareas.Location = new System.Drawing.Point(20, 200);
            this.ugridTareas.Name = "ugridTareas";
            this.ugridTareas.Size = new System.Drawing.Size(590, 330);
            this.ugridTareas.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugridTareas_DoubleClickCell);
            // 
            // lbPersonas
            // 
            this.lbPersonas.Location = new System.Drawing.Point(620, 200);
            this.lbPersonas.Name = "lbPersonas";
            this.lbPersonas.Size = new System.Drawing.Size(260, 20);
            this.lbPersonas.Text = "Personas";
            // 
            // ugridPersonas
            // 
            ultraGridColumn22.Header.VisiblePosition = 0;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn23.Header.VisiblePosition = 1;
            ultraGridColumn23.Header.Caption = "Nombre";
            ultraGridColumn23.Width = 100;
            ultraGridColumn24.Header.VisiblePosition = 2;
            ultraGridColumn24.Header.Caption = "Abiertas";
            ultraGridColumn24.Width = 50;
            ultraGridColumn25.Header.VisiblePosition = 3;
            ultraGridColumn25.Header.Caption = "Tareas";
            ultraGridColumn25.Width = 45;
            ultraGridColumn26.Header.VisiblePosition = 4;
            ultraGridColumn26.Header.Caption = "Horas";
            ultraGridColumn26.Width = 60;
            ultraGridBand3.Columns.AddRange(new object[] { ultraGridColumn22, ultraGridColumn23, ultraGridColumn24, ultraGridColumn25, ultraGridColumn26 });
            this.ugridPersonas.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ugridPersonas.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugridPersonas.DataSource = this.setusuarios1;
            this.ugridPersonas.DataMember = "empleados_proyecto";
            this.ugridPersonas.Location = new System.Drawing.Point(620, 222);
            this.ugridPersonas.Name = "ugridPersonas";
            this.ugridPersonas.Size = new System.Drawing.Size(260, 180);
            // 
            // lbTags
            // 
            this.lbTags.Location = new System.Drawing.Point(620, 410);
            this.lbTags.Name = "lbTags";
            this.lbTags.Size = new System.Drawing.Size(260, 20);
            this.lbTags.Text = "Tags";
            // 
            // ugridTags
            // 
            ultraGridColumn27.Header.VisiblePosition = 0;
            ultraGridColumn27.Header.Caption = "Tag";
            ultraGridColumn27.Width = 220;
            ultraGridBand4.Columns.AddRange(new object[] { ultraGridColumn27 });
            this.ugridTags.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.ugridTags.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugridTags.DataSource = this.setusuarios1;
            this.ugridTags.DataMember = "tagsgrid";
            this.ugridTags.Location = new System.Drawing.Point(620, 432);
            this.ugridTags.Name = "ugridTags";
            this.ugridTags.Size = new System.Drawing.Size(260, 98);
            // 
            // btnAgregarTarea
            // 
            this.btnAgregarTarea.Location = new System.Drawing.Point(20, 540);
            this.btnAgregarTarea.Name = "btnAgregarTarea";
            this.btnAgregarTarea.Size = new System.Drawing.Size(130, 30);
            this.btnAgregarTarea.Text = "Agregar tarea";
            this.btnAgregarTarea.Click += new System.EventHandler(this.btnAgregarTarea_Click);
            // 
            // btnCerrarProyecto
            // 
            this.btnCerrarProyecto.Location = new System.Drawing.Point(160, 540);
            this.btnCerrarProyecto.Name = "btnCerrarProyecto";
            this.btnCerrarProyecto.Size = new System.Drawing.Size(130, 30);
            this.btnCerrarProyecto.Text = "Cerrar proyecto";
            this.btnCerrarProyecto.Click += new System.EventHandler(this.btnCerrarProyecto_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(780, 540);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 30);
            this.btnSalir.Text = "Salir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmproyectoDetalle
            // 
            this.ClientSize = new System.Drawing.Size(900, 585);
            this.Controls.Add(this.panelNavegacion);
            this.panelNavegacion.Controls.Add(this.btnInicio);
            this.panelNavegacion.Controls.Add(this.lbTitulo);
            this.panelNavegacion.Controls.Add(this.lbUsuario);
            this.Controls.Add(this.cbEstados);
            this.Controls.Add(this.lbProyecto);
            this.Controls.Add(this.lbDescripcion);
            this.Controls.Add(this.lbFechas);
            this.Controls.Add(this.lbResponsable);
            this.Controls.Add(this.lbEstadoProyecto);
            this.Controls.Add(this.lbTareas);
            this.Controls.Add(this.lbHoras);
            this.Controls.Add(this.ugridTareas);
            this.Controls.Add(this.lbPersonas);
            this.Controls.Add(this.ugridPersonas);
            this.Controls.Add(this.lbTags);
            this.Controls.Add(this.ugridTags);
            this.Controls.Add(this.btnAgregarTarea);
            this.Controls.Add(this.btnCerrarProyecto);
            this.Controls.Add(this.btnSalir);
            this.Name = "frmproyectoDetalle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Detalle del proyecto";
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEstados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTareas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridPersonas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTags)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ControlTareas.setusuarios setusuarios1;
        private System.Windows.Forms.Panel panelNavegacion;
        private Reportes_ElvaNex.Controles.usrButton btnInicio;
        private System.Windows.Forms.Label lbTitulo;
        private System.Windows.Forms.Label lbUsuario;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbEstados;
        private Infragistics.Win.Misc.UltraLabel lbProyecto;
        private Infragistics.Win.Misc.UltraLabel lbDescripcion;
        private Infragistics.Win.Misc.UltraLabel lbFechas;
        private Infragistics.Win.Misc.UltraLabel lbResponsable;
        private Infragistics.Win.Misc.UltraLabel lbEstadoProyecto;
        private Infragistics.Win.Misc.UltraLabel lbTareas;
        private Infragistics.Win.Misc.UltraLabel lbHoras;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugridTareas;
        private Infragistics.Win.Misc.UltraLabel lbPersonas;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugridPersonas;
        private Infragistics.Win.Misc.UltraLabel lbTags;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugridTags;
        private Infragistics.Win.Misc.UltraButton btnAgregarTarea;
        private Infragistics.Win.Misc.UltraButton btnCerrarProyecto;
        private Infragistics.Win.Misc.UltraButton btnSalir;
    }
}
