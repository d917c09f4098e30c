namespace Galnelin.Bodega.V2.Catalogo.Formas
{
    partial class frmAportacionManual2
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbxSubGrupo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbxGrupo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraButton cmdCancelar;
        private Infragistics.Win.Misc.UltraButton cmdLimpiar;
        private Infragistics.Win.Misc.UltraButton cmdAceptar;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtSeleccion;
        private Devart.Data.PostgreSql.PgSqlConnection psConnection;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Galnelin.Bodega.V2.Busqueda.Catalogo.Datasets.dsVehiculosTiposSuspencion dsVehiculosTiposSuspencion1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescripcion;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtOEM;
        private Galnelin.Bodega.V2.Busqueda.Aportaciones_Manuales.dsAportacionManual dsAportacionManual1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtmarcaprod;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbxAportador;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        public Infragistics.Win.UltraWinGrid.UltraCombo cmbSuspencion;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor TipoSuspencion;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbxEspecificacion;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbxModelo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbxAnio;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbxVersion;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbxMarca;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtAportadoPor;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtMotor;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtModelo;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtAnio;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtVersion;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtMarca;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAportacionManual2));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("aportador", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tipo_suspencion", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo_suspencion_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("modelomotorid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo_suspencion");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            this.TipoSuspencion = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmdAceptar = new Infragistics.Win.Misc.UltraButton();
            this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtAportadoPor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMotor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtModelo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtAnio = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMarca = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.txtmarcaprod = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDescripcion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtOEM = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.cbxMarca = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbxVersion = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbxAnio = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbxModelo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbxEspecificacion = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSeleccion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbxSubGrupo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.cbxGrupo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip();
            this.cbxAportador = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dsAportacionManual1 = new Galnelin.Bodega.V2.Busqueda.Aportaciones_Manuales.dsAportacionManual();
            this.cmbSuspencion = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dsVehiculosTiposSuspencion1 = new Galnelin.Bodega.V2.Busqueda.Catalogo.Datasets.dsVehiculosTiposSuspencion();
            ((System.ComponentModel.ISupportInitialize)(this.TipoSuspencion)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAportadoPor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMotor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModelo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMarca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtmarcaprod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMarca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAnio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxModelo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxEspecificacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeleccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSubGrupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGrupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAportador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAportacionManual1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSuspencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsVehiculosTiposSuspencion1)).BeginInit();
            this.SuspendLayout();
            // 
            // TipoSuspencion
            // 
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "BAJA";
            valueListItem2.DataValue = 2;
            valueListItem2.DisplayText = "ALTA";
            valueListItem3.DataValue = resources.GetObject("valueListItem3.DataValue");
            valueListItem3.DisplayText = "(Mostrar todos los tipos de suspención)";
            this.TipoSuspencion.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.TipoSuspencion.Location = new System.Drawing.Point(425, 167);
            this.TipoSuspencion.Name = "TipoSuspencion";
            this.TipoSuspencion.Size = new System.Drawing.Size(156, 21);
            this.TipoSuspencion.TabIndex = 147;
            this.TipoSuspencion.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(594, 8);
            this.panel1.TabIndex = 40;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmdAceptar);
            this.panel3.Controls.Add(this.cmdLimpiar);
            this.panel3.Controls.Add(this.cmdCancelar);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 419);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(594, 40);
            this.panel3.TabIndex = 50;
            // 
            // cmdAceptar
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.cmdAceptar.Appearance = appearance1;
            this.cmdAceptar.Location = new System.Drawing.Point(254, 2);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(112, 36);
            this.cmdAceptar.TabIndex = 11;
            this.cmdAceptar.Text = "Aceptar [F5]";
            this.cmdAceptar.Visible = false;
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            this.cmdAceptar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdAceptar_KeyDown);
            // 
            // cmdLimpiar
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.cmdLimpiar.Appearance = appearance2;
            this.cmdLimpiar.Location = new System.Drawing.Point(366, 2);
            this.cmdLimpiar.Name = "cmdLimpiar";
            this.cmdLimpiar.Size = new System.Drawing.Size(112, 36);
            this.cmdLimpiar.TabIndex = 12;
            this.cmdLimpiar.Text = "Limpiar [F11]";
            this.cmdLimpiar.Visible = false;
            this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
            this.cmdLimpiar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdLimpiar_KeyDown);
            // 
            // cmdCancelar
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.Image = resources.GetObject("appearance3.Image");
            this.cmdCancelar.Appearance = appearance3;
            this.cmdCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancelar.Location = new System.Drawing.Point(478, 2);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(112, 36);
            this.cmdCancelar.TabIndex = 13;
            this.cmdCancelar.Text = "Cancelar [F12]";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            this.cmdCancelar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdCancelar_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ultraGroupBox2);
            this.panel2.Controls.Add(this.ultraGroupBox1);
            this.panel2.Controls.Add(this.ultraLabel9);
            this.panel2.Controls.Add(this.txtSeleccion);
            this.panel2.Controls.Add(this.cmbSuspencion);
            this.panel2.Controls.Add(this.cbxSubGrupo);
            this.panel2.Controls.Add(this.ultraLabel6);
            this.panel2.Controls.Add(this.cbxGrupo);
            this.panel2.Controls.Add(this.ultraLabel8);
            this.panel2.Controls.Add(this.ultraLabel7);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(594, 411);
            this.panel2.TabIndex = 70;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.txtAportadoPor);
            this.ultraGroupBox2.Controls.Add(this.txtMotor);
            this.ultraGroupBox2.Controls.Add(this.txtModelo);
            this.ultraGroupBox2.Controls.Add(this.txtAnio);
            this.ultraGroupBox2.Controls.Add(this.txtVersion);
            this.ultraGroupBox2.Controls.Add(this.txtMarca);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox2.Controls.Add(this.pictureBox1);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox2.Controls.Add(this.TipoSuspencion);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox2.Controls.Add(this.groupBox4);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Controls.Add(this.groupBox3);
            this.ultraGroupBox2.Controls.Add(this.groupBox1);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox2.Location = new System.Drawing.Point(1, 188);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(587, 204);
            this.ultraGroupBox2.TabIndex = 118;
            this.ultraGroupBox2.Text = "Datos del Vehiculo";
            // 
            // txtAportadoPor
            // 
            this.txtAportadoPor.Location = new System.Drawing.Point(131, 167);
            this.txtAportadoPor.Name = "txtAportadoPor";
            this.txtAportadoPor.ReadOnly = true;
            this.txtAportadoPor.Size = new System.Drawing.Size(288, 21);
            this.txtAportadoPor.TabIndex = 162;
            // 
            // txtMotor
            // 
            this.txtMotor.Location = new System.Drawing.Point(131, 133);
            this.txtMotor.Name = "txtMotor";
            this.txtMotor.ReadOnly = true;
            this.txtMotor.Size = new System.Drawing.Size(288, 21);
            this.txtMotor.TabIndex = 161;
            this.txtMotor.ValueChanged += new System.EventHandler(this.txtMotor_ValueChanged);
            // 
            // txtModelo
            // 
            this.txtModelo.Location = new System.Drawing.Point(131, 105);
            this.txtModelo.Name = "txtModelo";
            this.txtModelo.ReadOnly = true;
            this.txtModelo.Size = new System.Drawing.Size(288, 21);
            this.txtModelo.TabIndex = 160;
            this.txtModelo.ValueChanged += new System.EventHandler(this.txtModelo_ValueChanged);
            // 
            // txtAnio
            // 
            this.txtAnio.Location = new System.Drawing.Point(131, 69);
            this.txtAnio.Name = "txtAnio";
            this.txtAnio.ReadOnly = true;
            this.txtAnio.Size = new System.Drawing.Size(288, 21);
            this.txtAnio.TabIndex = 159;
            this.txtAnio.ValueChanged += new System.EventHandler(this.txtAnio_ValueChanged);
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(131, 42);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(288, 21);
            this.txtVersion.TabIndex = 158;
            this.txtVersion.ValueChanged += new System.EventHandler(this.ultraTextEditor2_ValueChanged);
            // 
            // txtMarca
            // 
            this.txtMarca.Location = new System.Drawing.Point(131, 19);
            this.txtMarca.Name = "txtMarca";
            this.txtMarca.ReadOnly = true;
            this.txtMarca.Size = new System.Drawing.Size(288, 21);
            this.txtMarca.TabIndex = 157;
            this.txtMarca.ValueChanged += new System.EventHandler(this.txtMarca_ValueChanged);
            // 
            // ultraLabel12
            // 
            appearance4.TextHAlignAsString = "Right";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel12.Appearance = appearance4;
            this.ultraLabel12.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel12.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel12.Location = new System.Drawing.Point(15, 168);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(111, 21);
            this.ultraLabel12.TabIndex = 156;
            this.ultraLabel12.Text = "Aportado por:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(426, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 149);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 155;
            this.pictureBox1.TabStop = false;
            // 
            // ultraLabel1
            // 
            appearance5.TextHAlignAsString = "Right";
            appearance5.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance5;
            this.ultraLabel1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel1.Location = new System.Drawing.Point(14, 19);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(111, 21);
            this.ultraLabel1.TabIndex = 150;
            this.ultraLabel1.Text = "Marca del Vehiculo:";
            // 
            // ultraLabel2
            // 
            appearance6.TextHAlignAsString = "Right";
            appearance6.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance6;
            this.ultraLabel2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel2.Location = new System.Drawing.Point(14, 43);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(111, 21);
            this.ultraLabel2.TabIndex = 149;
            this.ultraLabel2.Text = "Version:";
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(16, 189);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(568, 10);
            this.groupBox4.TabIndex = 153;
            this.groupBox4.TabStop = false;
            // 
            // ultraLabel5
            // 
            appearance7.TextHAlignAsString = "Right";
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance7;
            this.ultraLabel5.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel5.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel5.Location = new System.Drawing.Point(14, 69);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(111, 21);
            this.ultraLabel5.TabIndex = 148;
            this.ultraLabel5.Text = "Año:";
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(15, 157);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(573, 8);
            this.groupBox3.TabIndex = 145;
            this.groupBox3.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(19, 93);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(401, 8);
            this.groupBox1.TabIndex = 146;
            this.groupBox1.TabStop = false;
            // 
            // ultraLabel3
            // 
            appearance8.TextHAlignAsString = "Right";
            appearance8.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance8;
            this.ultraLabel3.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel3.Location = new System.Drawing.Point(14, 133);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(111, 21);
            this.ultraLabel3.TabIndex = 152;
            this.ultraLabel3.Text = "Motor:";
            // 
            // ultraLabel4
            // 
            appearance9.TextHAlignAsString = "Right";
            appearance9.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance9;
            this.ultraLabel4.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel4.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel4.Location = new System.Drawing.Point(14, 106);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(111, 21);
            this.ultraLabel4.TabIndex = 151;
            this.ultraLabel4.Text = "Modelo:";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox1.Controls.Add(this.txtmarcaprod);
            this.ultraGroupBox1.Controls.Add(this.txtDescripcion);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox1.Controls.Add(this.txtOEM);
            this.ultraGroupBox1.Controls.Add(this.cbxAportador);
            this.ultraGroupBox1.Controls.Add(this.ultraPictureBox1);
            this.ultraGroupBox1.Controls.Add(this.cbxMarca);
            this.ultraGroupBox1.Controls.Add(this.cbxVersion);
            this.ultraGroupBox1.Controls.Add(this.cbxAnio);
            this.ultraGroupBox1.Controls.Add(this.cbxModelo);
            this.ultraGroupBox1.Controls.Add(this.cbxEspecificacion);
            this.ultraGroupBox1.Location = new System.Drawing.Point(3, 24);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(587, 157);
            this.ultraGroupBox1.TabIndex = 113;
            this.ultraGroupBox1.Text = "Numero de Parte y Descripción";
            // 
            // ultraLabel13
            // 
            appearance10.TextHAlignAsString = "Right";
            appearance10.TextVAlignAsString = "Middle";
            this.ultraLabel13.Appearance = appearance10;
            this.ultraLabel13.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel13.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel13.Location = new System.Drawing.Point(12, 130);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(111, 21);
            this.ultraLabel13.TabIndex = 117;
            this.ultraLabel13.Text = "Marca:";
            // 
            // txtmarcaprod
            // 
            this.txtmarcaprod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmarcaprod.Location = new System.Drawing.Point(129, 130);
            this.txtmarcaprod.Name = "txtmarcaprod";
            this.txtmarcaprod.ReadOnly = true;
            this.txtmarcaprod.Size = new System.Drawing.Size(289, 21);
            this.txtmarcaprod.TabIndex = 3;
            this.txtmarcaprod.ValueChanged += new System.EventHandler(this.txtmarcaprod_ValueChanged);
            this.txtmarcaprod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtmarcaprod_KeyDown);
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescripcion.Location = new System.Drawing.Point(129, 46);
            this.txtDescripcion.Multiline = true;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.ReadOnly = true;
            this.txtDescripcion.Size = new System.Drawing.Size(289, 78);
            this.txtDescripcion.TabIndex = 2;
            this.txtDescripcion.ValueChanged += new System.EventHandler(this.txtDescripcion_ValueChanged);
            this.txtDescripcion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDescripcion_KeyDown);
            // 
            // ultraLabel11
            // 
            appearance11.TextHAlignAsString = "Right";
            appearance11.TextVAlignAsString = "Middle";
            this.ultraLabel11.Appearance = appearance11;
            this.ultraLabel11.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel11.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel11.Location = new System.Drawing.Point(12, 46);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(111, 21);
            this.ultraLabel11.TabIndex = 115;
            this.ultraLabel11.Text = "Descripción:";
            // 
            // ultraLabel10
            // 
            appearance12.TextHAlignAsString = "Right";
            appearance12.TextVAlignAsString = "Middle";
            this.ultraLabel10.Appearance = appearance12;
            this.ultraLabel10.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel10.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel10.Location = new System.Drawing.Point(12, 19);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(111, 21);
            this.ultraLabel10.TabIndex = 114;
            this.ultraLabel10.Text = "OEM:";
            // 
            // txtOEM
            // 
            this.txtOEM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOEM.Location = new System.Drawing.Point(129, 19);
            this.txtOEM.Name = "txtOEM";
            this.txtOEM.ReadOnly = true;
            this.txtOEM.Size = new System.Drawing.Size(289, 21);
            this.txtOEM.TabIndex = 1;
            this.txtOEM.ValueChanged += new System.EventHandler(this.txtOEM_ValueChanged);
            this.txtOEM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOEM_KeyDown);
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
            this.ultraPictureBox1.Location = new System.Drawing.Point(372, 19);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(22, 21);
            this.ultraPictureBox1.TabIndex = 102;
            this.ultraPictureBox1.Visible = false;
            // 
            // cbxMarca
            // 
            this.cbxMarca.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cbxMarca.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cbxMarca.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cbxMarca.Location = new System.Drawing.Point(424, 18);
            this.cbxMarca.Name = "cbxMarca";
            this.cbxMarca.Size = new System.Drawing.Size(66, 21);
            this.cbxMarca.TabIndex = 138;
            this.cbxMarca.Visible = false;
            this.cbxMarca.ValueChanged += new System.EventHandler(this.cbxMarca_ValueChanged_1);
            this.cbxMarca.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxMarca_KeyDown_1);
            // 
            // cbxVersion
            // 
            this.cbxVersion.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cbxVersion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cbxVersion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cbxVersion.Location = new System.Drawing.Point(495, 18);
            this.cbxVersion.Name = "cbxVersion";
            this.cbxVersion.Size = new System.Drawing.Size(86, 21);
            this.cbxVersion.TabIndex = 139;
            this.cbxVersion.Visible = false;
            this.cbxVersion.ValueChanged += new System.EventHandler(this.cbxVersion_ValueChanged_1);
            this.cbxVersion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxVersion_KeyDown_1);
            // 
            // cbxAnio
            // 
            this.cbxAnio.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cbxAnio.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cbxAnio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cbxAnio.Location = new System.Drawing.Point(424, 46);
            this.cbxAnio.Name = "cbxAnio";
            this.cbxAnio.Size = new System.Drawing.Size(66, 21);
            this.cbxAnio.TabIndex = 140;
            this.cbxAnio.Visible = false;
            this.cbxAnio.ValueChanged += new System.EventHandler(this.cbxAnio_ValueChanged_1);
            this.cbxAnio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxAnio_KeyDown_1);
            // 
            // cbxModelo
            // 
            this.cbxModelo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cbxModelo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cbxModelo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cbxModelo.Location = new System.Drawing.Point(496, 45);
            this.cbxModelo.Name = "cbxModelo";
            this.cbxModelo.Size = new System.Drawing.Size(85, 21);
            this.cbxModelo.TabIndex = 141;
            this.cbxModelo.Visible = false;
            this.cbxModelo.ValueChanged += new System.EventHandler(this.cbxModelo_ValueChanged_1);
            this.cbxModelo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxModelo_KeyDown_1);
            // 
            // cbxEspecificacion
            // 
            this.cbxEspecificacion.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cbxEspecificacion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cbxEspecificacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cbxEspecificacion.Location = new System.Drawing.Point(424, 73);
            this.cbxEspecificacion.Name = "cbxEspecificacion";
            this.cbxEspecificacion.Size = new System.Drawing.Size(66, 21);
            this.cbxEspecificacion.TabIndex = 142;
            this.cbxEspecificacion.Visible = false;
            this.cbxEspecificacion.ValueChanged += new System.EventHandler(this.cbxEspecificacion_ValueChanged_1);
            this.cbxEspecificacion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxEspecificacion_KeyDown_1);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(147, 0);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(303, 27);
            this.ultraLabel9.TabIndex = 107;
            this.ultraLabel9.Text = "Datos de la Aportación Manual";
            // 
            // txtSeleccion
            // 
            appearance13.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            appearance13.TextHAlignAsString = "Center";
            this.txtSeleccion.Appearance = appearance13;
            this.txtSeleccion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtSeleccion.Enabled = false;
            this.txtSeleccion.Location = new System.Drawing.Point(0, 390);
            this.txtSeleccion.Name = "txtSeleccion";
            this.txtSeleccion.Size = new System.Drawing.Size(594, 21);
            this.txtSeleccion.TabIndex = 101;
            // 
            // cbxSubGrupo
            // 
            this.cbxSubGrupo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cbxSubGrupo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cbxSubGrupo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbxSubGrupo.Location = new System.Drawing.Point(132, 520);
            this.cbxSubGrupo.Name = "cbxSubGrupo";
            this.cbxSubGrupo.Size = new System.Drawing.Size(408, 21);
            this.cbxSubGrupo.TabIndex = 7;
            this.cbxSubGrupo.Visible = false;
            this.cbxSubGrupo.Enter += new System.EventHandler(this.cbxSubGrupo_Enter);
            this.cbxSubGrupo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxSubGrupo_KeyDown);
            // 
            // ultraLabel6
            // 
            appearance14.TextHAlignAsString = "Right";
            appearance14.TextVAlignAsString = "Middle";
            this.ultraLabel6.Appearance = appearance14;
            this.ultraLabel6.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel6.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel6.Location = new System.Drawing.Point(36, 520);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(88, 21);
            this.ultraLabel6.TabIndex = 100;
            this.ultraLabel6.Text = "Partes:";
            this.ultraLabel6.Visible = false;
            // 
            // cbxGrupo
            // 
            this.cbxGrupo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cbxGrupo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cbxGrupo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbxGrupo.Location = new System.Drawing.Point(132, 496);
            this.cbxGrupo.Name = "cbxGrupo";
            this.cbxGrupo.Size = new System.Drawing.Size(408, 21);
            this.cbxGrupo.TabIndex = 6;
            this.cbxGrupo.Visible = false;
            this.cbxGrupo.ValueChanged += new System.EventHandler(this.cbxGrupo_ValueChanged);
            this.cbxGrupo.Enter += new System.EventHandler(this.cbxGrupo_Enter);
            this.cbxGrupo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxGrupo_KeyDown);
            // 
            // ultraLabel8
            // 
            appearance15.TextHAlignAsString = "Right";
            appearance15.TextVAlignAsString = "Middle";
            this.ultraLabel8.Appearance = appearance15;
            this.ultraLabel8.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel8.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel8.Location = new System.Drawing.Point(36, 469);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(87, 21);
            this.ultraLabel8.TabIndex = 154;
            this.ultraLabel8.Text = "Suspencion:";
            this.ultraLabel8.Visible = false;
            // 
            // ultraLabel7
            // 
            appearance16.TextHAlignAsString = "Right";
            appearance16.TextVAlignAsString = "Middle";
            this.ultraLabel7.Appearance = appearance16;
            this.ultraLabel7.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel7.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel7.Location = new System.Drawing.Point(36, 496);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(88, 21);
            this.ultraLabel7.TabIndex = 100;
            this.ultraLabel7.Text = "Grupo:";
            this.ultraLabel7.Visible = false;
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // cbxAportador
            // 
            this.cbxAportador.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cbxAportador.CheckedListSettings.CheckStateMember = "";
            this.cbxAportador.DataMember = "aportador";
            this.cbxAportador.DataSource = this.dsAportacionManual1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Aportación Realizada Por:";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.cbxAportador.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cbxAportador.DisplayMember = "nombre";
            this.cbxAportador.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbxAportador.Location = new System.Drawing.Point(496, 72);
            this.cbxAportador.Name = "cbxAportador";
            this.cbxAportador.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbxAportador.Size = new System.Drawing.Size(86, 22);
            this.cbxAportador.TabIndex = 144;
            this.cbxAportador.ValueMember = "codigo";
            this.cbxAportador.Visible = false;
            this.cbxAportador.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxAportador_KeyDown_2);
            // 
            // dsAportacionManual1
            // 
            this.dsAportacionManual1.DataSetName = "dsAportacionManual";
            this.dsAportacionManual1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmbSuspencion
            // 
            this.cmbSuspencion.CheckedListSettings.CheckStateMember = "";
            this.cmbSuspencion.DataMember = "tipo_suspencion";
            this.cmbSuspencion.DataSource = this.dsVehiculosTiposSuspencion1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbSuspencion.DisplayLayout.Appearance = appearance17;
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.EditorComponent = this.TipoSuspencion;
            ultraGridColumn5.Header.Caption = "Tipo de Suspención";
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn5.Width = 250;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.cmbSuspencion.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cmbSuspencion.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbSuspencion.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbSuspencion.DisplayLayout.GroupByBox.Appearance = appearance18;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbSuspencion.DisplayLayout.GroupByBox.BandLabelAppearance = appearance19;
            this.cmbSuspencion.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance20.BackColor2 = System.Drawing.SystemColors.Control;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbSuspencion.DisplayLayout.GroupByBox.PromptAppearance = appearance20;
            this.cmbSuspencion.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbSuspencion.DisplayLayout.MaxRowScrollRegions = 1;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbSuspencion.DisplayLayout.Override.ActiveCellAppearance = appearance21;
            appearance22.BackColor = System.Drawing.SystemColors.Highlight;
            appearance22.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbSuspencion.DisplayLayout.Override.ActiveRowAppearance = appearance22;
            this.cmbSuspencion.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbSuspencion.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSuspencion.DisplayLayout.Override.CardAreaAppearance = appearance23;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbSuspencion.DisplayLayout.Override.CellAppearance = appearance24;
            this.cmbSuspencion.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cmbSuspencion.DisplayLayout.Override.CellPadding = 0;
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbSuspencion.DisplayLayout.Override.GroupByRowAppearance = appearance25;
            appearance26.TextHAlignAsString = "Left";
            this.cmbSuspencion.DisplayLayout.Override.HeaderAppearance = appearance26;
            this.cmbSuspencion.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbSuspencion.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            this.cmbSuspencion.DisplayLayout.Override.RowAppearance = appearance27;
            this.cmbSuspencion.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbSuspencion.DisplayLayout.Override.TemplateAddRowAppearance = appearance28;
            this.cmbSuspencion.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbSuspencion.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbSuspencion.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbSuspencion.DisplayMember = "tipo_suspencion";
            this.cmbSuspencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cmbSuspencion.Location = new System.Drawing.Point(134, 468);
            this.cmbSuspencion.Name = "cmbSuspencion";
            this.cmbSuspencion.NullText = "(Mostrar todos los tipos de suspención)";
            this.cmbSuspencion.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbSuspencion.Size = new System.Drawing.Size(406, 22);
            this.cmbSuspencion.TabIndex = 143;
            this.cmbSuspencion.ValueMember = "tipo_suspencion_id";
            this.cmbSuspencion.Visible = false;
            this.cmbSuspencion.ValueChanged += new System.EventHandler(this.cmbSuspencion_ValueChanged_1);
            this.cmbSuspencion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSuspencion_KeyDown_1);
            // 
            // dsVehiculosTiposSuspencion1
            // 
            this.dsVehiculosTiposSuspencion1.DataSetName = "dsVehiculosTiposSuspencion";
            this.dsVehiculosTiposSuspencion1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmAportacionManual2
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(594, 459);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmAportacionManual2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aportación Manual";
            this.Activated += new System.EventHandler(this.frmAportacionManual_Activated);
            this.Load += new System.EventHandler(this.frmAportacionManual_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAportacionManual2_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.TipoSuspencion)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAportadoPor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMotor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModelo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMarca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtmarcaprod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMarca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAnio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxModelo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxEspecificacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeleccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSubGrupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGrupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAportador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAportacionManual1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSuspencion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsVehiculosTiposSuspencion1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
