namespace ControlTareas
{
    partial class frmUsuariosControlTareas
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("empleados_no_registrados", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("empleados_registrados_habilitados", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("habilitado");
            this.setusuarios1 = new ControlTareas.setusuarios();
            this.panelNavegacion = new System.Windows.Forms.Panel();
            this.btnInicio = new Reportes_ElvaNex.Controles.usrButton();
            this.lbTitulo = new System.Windows.Forms.Label();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.lbNoRegistrados = new Infragistics.Win.Misc.UltraLabel();
            this.ugridNoRegistrados = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnRegistrar = new Infragistics.Win.Misc.UltraButton();
            this.lbRegistrados = new Infragistics.Win.Misc.UltraLabel();
            this.ugridRegistrados = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lbSeleccionado = new Infragistics.Win.Misc.UltraLabel();
            this.lbNivel = new Infragistics.Win.Misc.UltraLabel();
            this.nNivel = new System.Windows.Forms.NumericUpDown();
            this.chkHabilitado = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnActualizar = new Infragistics.Win.Misc.UltraButton();
            this.btnSalir = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridNoRegistrados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridRegistrados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNivel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHabilitado)).BeginInit();
            this.SuspendLayout();
            // 
            // panelNavegacion
            // 
            this.panelNavegacion.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNavegacion.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelNavegacion.Location = new System.Drawing.Point(0, 0);
            this.panelNavegacion.Name = "panelNavegacion";
            this.panelNavegacion.Size = new System.Drawing.Size(820, 50);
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
            this.lbTitulo.Size = new System.Drawing.Size(420, 24);
            this.lbTitulo.Text = "Registro de usuarios";
            // 
            // lbUsuario
            // 
            this.lbUsuario.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbUsuario.Location = new System.Drawing.Point(490, 15);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new System.Drawing.Size(320, 20);
            // 
            // lbNoRegistrados
            // 
            this.lbNoRegistrados.Location = new System.Drawing.Point(20, 60);
            this.lbNoRegistrados.Name = "lbNoRegistrados";
            this.lbNoRegistrados.Size = new System.Drawing.Size(300, 20);
            this.lbNoRegistrados.Text = "Empleados sin registrar";
            // 
            // ugridNoRegistrados
            // 
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Header.Caption = "Codigo";
            ultraGridColumn1.Width = 70;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Header.Caption = "Nombre";
            ultraGridColumn2.Width = 270;
            ultraGridBand1.Columns.AddRange(new object[] { ultraGridColumn1, ultraGridColumn2 });
            this.ugridNoRegistrados.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugridNoRegistrados.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugridNoRegistrados.DataSource = this.setusuarios1;
            this.ugridNoRegistrados.DataMember = "empleados_no_registrados";
            this.ugridNoRegistrados.Location = new System.Drawing.Point(20, 85);
            this.ugridNoRegistrados.Name = "ugridNoRegistrados";
            this.ugridNoRegistrados.Size = new System.Drawing.Size(380, 380);
            // 
            // btnRegistrar
            // 
            this.btnRegistrar.Location = new System.Drawing.Point(20, 475);
            this.btnRegistrar.Name = "btnRegistrar";
            this.btnRegistrar.Size = new System.Drawing.Size(180, 30);
            this.btnRegistrar.Text = "Registrar como usuario";
            this.btnRegistrar.Click += new System.EventHandler(this.btnRegistrar_Click);
            // 
            // lbRegistrados
            // 
            this.lbRegistrados.Location = new System.Drawing.Point(420, 60);
            this.lbRegistrados.Name = "lbRegistrados";
            this.lbRegistrados.Size = new System.Drawing.Size(300, 20);
            this.lbRegistrados.Text = "Usuarios (doble clic: editar)";
            // 
            // ugridRegistrados
            // 
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Header.Caption = "Codigo";
            ultraGridColumn3.Width = 70;
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Header.Caption = "Nombre";
            ultraGridColumn4.Width = 210;
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn5.Header.Caption = "Habilitado";
            ultraGridColumn5.Width = 70;
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridBand2.Columns.AddRange(new object[] { ultraGridColumn3, ultraGridColumn4, ultraGridColumn5 });
            this.ugridRegistrados.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugridRegistrados.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugridRegistrados.DataSource = this.setusuarios1;
            this.ugridRegistrados.DataMember = "empleados_registrados_habilitados";
            this.ugridRegistrados.Location = new System.Drawing.Point(420, 85);
            this.ugridRegistrados.Name = "ugridRegistrados";
            this.ugridRegistrados.Size = new System.Drawing.Size(380, 380);
            this.ugridRegistrados.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugridRegistrados_DoubleClickCell);
            // 
            // lbSeleccionado
            // 
            this.lbSeleccionado.Location = new System.Drawing.Point(420, 475);
            this.lbSeleccionado.Name = "lbSeleccionado";
            this.lbSeleccionado.Size = new System.Drawing.Size(380, 20);
            this.lbSeleccionado.Text = "";
            // 
            // lbNivel
            // 
            this.lbNivel.Location = new System.Drawing.Point(420, 503);
            this.lbNivel.Name = "lbNivel";
            this.lbNivel.Size = new System.Drawing.Size(40, 20);
            this.lbNivel.Text = "Nivel";
            // 
            // nNivel
            // 
            this.nNivel.Minimum = 1;
            this.nNivel.Maximum = 2;
            this.nNivel.Location = new System.Drawing.Point(465, 500);
            this.nNivel.Name = "nNivel";
            this.nNivel.Size = new System.Drawing.Size(50, 22);
            // 
            // chkHabilitado
            // 
            this.chkHabilitado.Location = new System.Drawing.Point(530, 500);
            this.chkHabilitado.Name = "chkHabilitado";
            this.chkHabilitado.Size = new System.Drawing.Size(100, 22);
            this.chkHabilitado.Text = "Habilitado";
            // 
            // btnActualizar
            // 
            this.btnActualizar.Location = new System.Drawing.Point(640, 497);
            this.btnActualizar.Name = "btnActualizar";
            this.btnActualizar.Size = new System.Drawing.Size(160, 30);
            this.btnActualizar.Text = "Actualizar usuario";
            this.btnActualizar.Click += new System.EventHandler(this.btnActualizar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(700, 540);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 30);
            this.btnSalir.Text = "Salir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmUsuariosControlTareas
            // 
            this.ClientSize = new System.Drawing.Size(820, 585);
            this.Controls.Add(this.panelNavegacion);
            this.panelNavegacion.Controls.Add(this.btnInicio);
            this.panelNavegacion.Controls.Add(this.lbTitulo);
            this.panelNavegacion.Controls.Add(this.lbUsuario);
            this.Controls.Add(this.lbNoRegistrados);
            this.Controls.Add(this.ugridNoRegistrados);
            this.Controls.Add(this.btnRegistrar);
            this.Controls.Add(this.lbRegistrados);
            this.Controls.Add(this.ugridRegistrados);
            this.Controls.Add(this.lbSeleccionado);
            this.Controls.Add(this.lbNivel);
            this.Controls.Add(this.nNivel);
            this.Controls.Add(this.chkHabilitado);
            this.Controls.Add(this.btnActualizar);
            this.Controls.Add(this.btnSalir);
            this.Name = "frmUsuariosControlTareas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registro de usuarios";
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridNoRegistrados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridRegistrados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNivel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHabilitado)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ControlTareas.setusuarios setusuarios1;
        private System.Windows.Forms.Panel panelNavegacion;
        private Reportes_ElvaNex.Controles.usrButton btnInicio;
        private System.Windows.Forms.Label lbTitulo;
        private System.Windows.Forms.Label lbUsuario;
        private Infragistics.Win.Misc.UltraLabel lbNoRegistrados;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugridNoRegistrados;
        private Infragistics.Win.Misc.UltraButton btnRegistrar;
        private Infragistics.Win.Misc.UltraLabel lbRegistrados;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugridRegistrados;
        private Infragistics.Win.Misc.UltraLabel lbSeleccionado;
        private Infragistics.Win.Misc.UltraLabel lbNivel;
        private System.Windows.Forms.NumericUpDown nNivel;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHabilitado;
        private Infragistics.Win.Misc.UltraButton btnActualizar;
        private Infragistics.Win.Misc.UltraButton btnSalir;
    }
}
