namespace ControlTareas
{
    partial class frmComentarios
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("comentarios", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comentarioid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tareaid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("usuario");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comentario");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("imagenes");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("menciones", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mencionid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tareaid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("titulo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ptitulo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comentario");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("crea");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("visto", 0);
            this.setusuarios1 = new ControlTareas.setusuarios();
            this.panelNavegacion = new System.Windows.Forms.Panel();
            this.btnInicio = new Reportes_ElvaNex.Controles.usrButton();
            this.lbTitulo = new System.Windows.Forms.Label();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.lbProyecto = new Infragistics.Win.Misc.UltraLabel();
            this.cbProyectos = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ugridComentarios = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.txtComentario = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnComentar = new Infragistics.Win.Misc.UltraButton();
            this.lbMenciones = new Infragistics.Win.Misc.UltraLabel();
            this.ugridMenciones = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnSalir = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProyectos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridComentarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridMenciones)).BeginInit();
            this.SuspendLayout();
            // 
            // panelNavegacion
            // 
            this.panelNavegacion.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNavegacion.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelNavegacion.Location = new System.Drawing.Point(0, 0);
            this.panelNavegacion.Name = "panelNavegacion";
            this.panelNavegacion.Size = new System.Drawing.Size(1000, 50);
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
            this.lbTitulo.Size = new System.Drawing.Size(600, 24);
            this.lbTitulo.Text = "Mensajes";
            // 
            // lbUsuario
            // 
            this.lbUsuario.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbUsuario.Location = new System.Drawing.Point(670, 15);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new System.Drawing.Size(320, 20);
            // 
            // lbProyecto
            // 
            this.lbProyecto.Location = new System.Drawing.Point(20, 62);
            this.lbProyecto.Name = "lbProyecto";
            this.lbProyecto.Size = new System.Drawing.Size(70, 20);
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
            this.cbProyectos.Location = new System.Drawing.Point(95, 60);
            this.cbProyectos.Name = "cbProyectos";
            this.cbProyectos.Size = new System.Drawing.Size(395, 22);
            this.cbProyectos.ValueChanged += new System.EventHandler(this.cbProyectos_ValueChanged);
            // 
            // ugridComentarios
            // 
            ultraGridColumn14.Header.VisiblePosition = 0;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 1;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 2;
            ultraGridColumn16.Header.Caption = "Tarea";
            ultraGridColumn16.Width = 50;
            ultraGridColumn17.Header.VisiblePosition = 3;
            ultraGridColumn17.Header.Caption = "Usuario";
            ultraGridColumn17.Width = 110;
            ultraGridColumn18.Header.VisiblePosition = 4;
            ultraGridColumn18.Header.Caption = "Fecha";
            ultraGridColumn18.Width = 110;
            ultraGridColumn18.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn19.Header.VisiblePosition = 5;
            ultraGridColumn19.Header.Caption = "Comentario";
            ultraGridColumn19.Width = 190;
            ultraGridColumn20.Header.VisiblePosition = 6;
            ultraGridColumn20.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] { ultraGridColumn14, ultraGridColumn15, ultraGridColumn16, ultraGridColumn17, ultraGridColumn18, ultraGridColumn19, ultraGridColumn20 });
            this.ugridComentarios.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugridComentarios.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugridComentarios.DataSource = this.setusuarios1;
            this.ugridComentarios.DataMember = "comentarios";
            this.ugridComentarios.Location = new System.Drawing.Point(20, 90);
            this.ugridComentarios.Name = "ugridComentarios";
            this.ugridComentarios.Size = new System.Drawing.Size(470, 330);
            // 
            // txtComentario
            // 
            this.txtComentario.Multiline = true;
            this.txtComentario.Location = new System.Drawing.Point(20, 430);
            this.txtComentario.Name = "txtComentario";
            this.txtComentario.Size = new System.Drawing.Size(360, 60);
            // 
            // btnComentar
            // 
            this.btnComentar.Location = new System.Drawing.Point(390, 430);
            this.btnComentar.Name = "btnComentar";
            this.btnComentar.Size = new System.Drawing.Size(100, 30);
            this.btnComentar.Text = "Comentar";
            this.btnComentar.Click += new System.EventHandler(this.btnComentar_Click);
            // 
            // lbMenciones
            // 
            this.lbMenciones.Location = new System.Drawing.Point(510, 62);
            this.lbMenciones.Name = "lbMenciones";
            this.lbMenciones.Size = new System.Drawing.Size(300, 20);
            this.lbMenciones.Text = "Mis menciones (doble clic: ver tarea)";
            // 
            // ugridMenciones
            // 
            ultraGridColumn21.Header.VisiblePosition = 0;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn22.Header.VisiblePosition = 1;
            ultraGridColumn22.Header.Caption = "Tipo";
            ultraGridColumn22.Width = 80;
            ultraGridColumn23.Header.VisiblePosition = 2;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.Header.VisiblePosition = 3;
            ultraGridColumn24.Header.Caption = "Tarea";
            ultraGridColumn24.Width = 110;
            ultraGridColumn25.Header.VisiblePosition = 4;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.Header.VisiblePosition = 5;
            ultraGridColumn26.Header.Caption = "Proyecto";
            ultraGridColumn26.Width = 90;
            ultraGridColumn27.Header.VisiblePosition = 6;
            ultraGridColumn27.Header.Caption = "Comentario";
            ultraGridColumn27.Width = 120;
            ultraGridColumn28.Header.VisiblePosition = 7;
            ultraGridColumn28.Header.Caption = "De";
            ultraGridColumn28.Width = 90;
            ultraGridColumn29.Header.VisiblePosition = 8;
            ultraGridColumn29.Header.Caption = "Fecha";
            ultraGridColumn29.Width = 90;
            ultraGridColumn29.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn30.Header.VisiblePosition = 0;
            ultraGridColumn30.Header.Caption = "Vista";
            ultraGridColumn30.Width = 40;
            ultraGridColumn30.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridBand3.Columns.AddRange(new object[] { ultraGridColumn21, ultraGridColumn22, ultraGridColumn23, ultraGridColumn24, ultraGridColumn25, ultraGridColumn26, ultraGridColumn27, ultraGridColumn28, ultraGridColumn29, ultraGridColumn30 });
            this.ugridMenciones.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ugridMenciones.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugridMenciones.DataSource = this.setusuarios1;
            this.ugridMenciones.DataMember = "menciones";
            this.ugridMenciones.Location = new System.Drawing.Point(510, 90);
            this.ugridMenciones.Name = "ugridMenciones";
            this.ugridMenciones.Size = new System.Drawing.Size(470, 400);
            this.ugridMenciones.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugridMenciones_ClickCellButton);
            this.ugridMenciones.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugridMenciones_DoubleClickCell);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(880, 500);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 30);
            this.btnSalir.Text = "Salir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmComentarios
            // 
            this.ClientSize = new System.Drawing.Size(1000, 545);
            this.Controls.Add(this.panelNavegacion);
            this.panelNavegacion.Controls.Add(this.btnInicio);
            this.panelNavegacion.Controls.Add(this.lbTitulo);
            this.panelNavegacion.Controls.Add(this.lbUsuario);
            this.Controls.Add(this.lbProyecto);
            this.Controls.Add(this.cbProyectos);
            this.Controls.Add(this.ugridComentarios);
            this.Controls.Add(this.txtComentario);
            this.Controls.Add(this.btnComentar);
            this.Controls.Add(this.lbMenciones);
            this.Controls.Add(this.ugridMenciones);
            this.Controls.Add(this.btnSalir);
            this.Name = "frmComentarios";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mensajes";
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProyectos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridComentarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridMenciones)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ControlTareas.setusuarios setusuarios1;
        private System.Windows.Forms.Panel panelNavegacion;
        private Reportes_ElvaNex.Controles.usrButton btnInicio;
        private System.Windows.Forms.Label lbTitulo;
        private System.Windows.Forms.Label lbUsuario;
        private Infragistics.Win.Misc.UltraLabel lbProyecto;
        public Infragistics.Win.UltraWinGrid.UltraCombo cbProyectos;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugridComentarios;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtComentario;
        private Infragistics.Win.Misc.UltraButton btnComentar;
        private Infragistics.Win.Misc.UltraLabel lbMenciones;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugridMenciones;
        private Infragistics.Win.Misc.UltraButton btnSalir;
    }
}
