namespace Galnelin.CuentasxCobrar.FormaPagoDepositoBotonPago
{
    partial class frmRevisionDepositoBotonPago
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picImagenDeposito = new DevExpress.XtraEditors.PictureEdit();
            this.panel10 = new System.Windows.Forms.Panel();
            this.picEstado = new DevExpress.XtraEditors.PictureEdit();
            this.btnAdjuntarImagen = new DevExpress.XtraEditors.SimpleButton();
            this.btnPegarImagen = new DevExpress.XtraEditors.SimpleButton();
            this.btnImprimirDeposito = new DevExpress.XtraEditors.SimpleButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.calFecha = new DevExpress.XtraEditors.DateEdit();
            this.cmbNumeroCuenta = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.bancosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsFormaPagoDepositos = new dsFormaPagoDepositos();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.txtObervaciones = new DevExpress.XtraEditors.MemoEdit();
            this.txtMonto = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtReferencia = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.cmdRechazar = new DevExpress.XtraEditors.SimpleButton();
            this.cmdAutorizar = new DevExpress.XtraEditors.SimpleButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImagenDeposito.Properties)).BeginInit();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEstado.Properties)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calFecha.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calFecha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNumeroCuenta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bancosBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFormaPagoDepositos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObervaciones.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferencia.Properties)).BeginInit();
            this.panel12.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picImagenDeposito);
            this.panel1.Controls.Add(this.panel10);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(302, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(693, 581);
            this.panel1.TabIndex = 0;
            // 
            // picImagenDeposito
            // 
            this.picImagenDeposito.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImagenDeposito.Location = new System.Drawing.Point(0, 34);
            this.picImagenDeposito.Name = "picImagenDeposito";
            this.picImagenDeposito.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.picImagenDeposito.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picImagenDeposito.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picImagenDeposito.Size = new System.Drawing.Size(693, 547);
            this.picImagenDeposito.TabIndex = 2;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.picEstado);
            this.panel10.Controls.Add(this.btnAdjuntarImagen);
            this.panel10.Controls.Add(this.btnPegarImagen);
            this.panel10.Controls.Add(this.btnImprimirDeposito);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(3);
            this.panel10.Size = new System.Drawing.Size(693, 34);
            this.panel10.TabIndex = 27;
            // 
            // picEstado
            // 
            this.picEstado.Dock = System.Windows.Forms.DockStyle.Right;
            this.picEstado.Location = new System.Drawing.Point(648, 3);
            this.picEstado.Name = "picEstado";
            this.picEstado.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picEstado.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picEstado.Size = new System.Drawing.Size(42, 28);
            this.picEstado.TabIndex = 10;
            // 
            // btnAdjuntarImagen
            // 
            this.btnAdjuntarImagen.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAdjuntarImagen.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdjuntarImagen.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnAdjuntarImagen.Appearance.Options.UseBackColor = true;
            this.btnAdjuntarImagen.Appearance.Options.UseFont = true;
            this.btnAdjuntarImagen.Appearance.Options.UseForeColor = true;
            this.btnAdjuntarImagen.Appearance.Options.UseTextOptions = true;
            this.btnAdjuntarImagen.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnAdjuntarImagen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnAdjuntarImagen.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAdjuntarImagen.ImageOptions.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.adjuntar;
            this.btnAdjuntarImagen.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnAdjuntarImagen.Location = new System.Drawing.Point(103, 3);
            this.btnAdjuntarImagen.Name = "btnAdjuntarImagen";
            this.btnAdjuntarImagen.Size = new System.Drawing.Size(50, 28);
            this.btnAdjuntarImagen.TabIndex = 10;
            this.btnAdjuntarImagen.ToolTip = "Adjuntar del explorador de archivos";
            this.btnAdjuntarImagen.Click += new System.EventHandler(this.btnAdjuntarImagen_Click);
            // 
            // btnPegarImagen
            // 
            this.btnPegarImagen.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnPegarImagen.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPegarImagen.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnPegarImagen.Appearance.Options.UseBackColor = true;
            this.btnPegarImagen.Appearance.Options.UseFont = true;
            this.btnPegarImagen.Appearance.Options.UseForeColor = true;
            this.btnPegarImagen.Appearance.Options.UseTextOptions = true;
            this.btnPegarImagen.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnPegarImagen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnPegarImagen.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPegarImagen.ImageOptions.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.paste_image;
            this.btnPegarImagen.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnPegarImagen.Location = new System.Drawing.Point(53, 3);
            this.btnPegarImagen.Name = "btnPegarImagen";
            this.btnPegarImagen.Size = new System.Drawing.Size(50, 28);
            this.btnPegarImagen.TabIndex = 9;
            this.btnPegarImagen.ToolTip = "Pegar imagen del portapapeles";
            this.btnPegarImagen.Click += new System.EventHandler(this.btnPegarImagen_Click);
            // 
            // btnImprimirDeposito
            // 
            this.btnImprimirDeposito.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnImprimirDeposito.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImprimirDeposito.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnImprimirDeposito.Appearance.Options.UseBackColor = true;
            this.btnImprimirDeposito.Appearance.Options.UseFont = true;
            this.btnImprimirDeposito.Appearance.Options.UseForeColor = true;
            this.btnImprimirDeposito.Appearance.Options.UseTextOptions = true;
            this.btnImprimirDeposito.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnImprimirDeposito.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnImprimirDeposito.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnImprimirDeposito.ImageOptions.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.printer;
            this.btnImprimirDeposito.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnImprimirDeposito.Location = new System.Drawing.Point(3, 3);
            this.btnImprimirDeposito.Name = "btnImprimirDeposito";
            this.btnImprimirDeposito.Size = new System.Drawing.Size(50, 28);
            this.btnImprimirDeposito.TabIndex = 8;
            this.btnImprimirDeposito.ToolTip = "Imprimir";
            this.btnImprimirDeposito.Visible = false;
            this.btnImprimirDeposito.Click += new System.EventHandler(this.btnImprimirDeposito_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.calFecha);
            this.panel4.Controls.Add(this.cmbNumeroCuenta);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.txtObervaciones);
            this.panel4.Controls.Add(this.txtMonto);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.txtReferencia);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.panel12);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(302, 581);
            this.panel4.TabIndex = 7;
            // 
            // calFecha
            // 
            this.calFecha.EditValue = null;
            this.calFecha.Location = new System.Drawing.Point(17, 131);
            this.calFecha.Name = "calFecha";
            this.calFecha.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.calFecha.Properties.Appearance.Options.UseFont = true;
            this.calFecha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calFecha.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calFecha.Size = new System.Drawing.Size(268, 22);
            this.calFecha.TabIndex = 3;
            // 
            // cmbNumeroCuenta
            // 
            this.cmbNumeroCuenta.EditValue = "";
            this.cmbNumeroCuenta.Location = new System.Drawing.Point(16, 84);
            this.cmbNumeroCuenta.Name = "cmbNumeroCuenta";
            this.cmbNumeroCuenta.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbNumeroCuenta.Properties.Appearance.Options.UseFont = true;
            this.cmbNumeroCuenta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbNumeroCuenta.Properties.DataSource = this.bancosBindingSource;
            this.cmbNumeroCuenta.Properties.DisplayMember = "cuenta_banco";
            this.cmbNumeroCuenta.Properties.PopupView = this.searchLookUpEdit1View;
            this.cmbNumeroCuenta.Properties.ValueMember = "id_numero_cuenta";
            this.cmbNumeroCuenta.Size = new System.Drawing.Size(269, 22);
            this.cmbNumeroCuenta.TabIndex = 2;
            // 
            // bancosBindingSource
            // 
            this.bancosBindingSource.DataMember = "bancos";
            this.bancosBindingSource.DataSource = this.dsFormaPagoDepositos;
            // 
            // dsFormaPagoDepositos
            // 
            this.dsFormaPagoDepositos.DataSetName = "dsFormaPagoDepositos";
            this.dsFormaPagoDepositos.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Cuenta";
            this.gridColumn1.FieldName = "cuenta_banco";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Banco";
            this.gridColumn2.FieldName = "nombre";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(13, 203);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(122, 19);
            this.label5.TabIndex = 25;
            this.label5.Text = "OBSERVACIONES";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtObervaciones
            // 
            this.txtObervaciones.Location = new System.Drawing.Point(17, 226);
            this.txtObervaciones.Name = "txtObervaciones";
            this.txtObervaciones.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.txtObervaciones.Properties.Appearance.Options.UseFont = true;
            this.txtObervaciones.Properties.LookAndFeel.SkinMaskColor = System.Drawing.Color.DodgerBlue;
            this.txtObervaciones.Properties.LookAndFeel.SkinName = "Office 2010 Blue";
            this.txtObervaciones.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtObervaciones.Size = new System.Drawing.Size(268, 80);
            this.txtObervaciones.TabIndex = 5;
            // 
            // txtMonto
            // 
            this.txtMonto.EditValue = "";
            this.txtMonto.Location = new System.Drawing.Point(17, 178);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
            this.txtMonto.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtMonto.Properties.Appearance.Options.UseBorderColor = true;
            this.txtMonto.Properties.Appearance.Options.UseFont = true;
            this.txtMonto.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMonto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtMonto.Properties.Mask.BeepOnError = true;
            this.txtMonto.Properties.Mask.EditMask = "n";
            this.txtMonto.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtMonto.Properties.Mask.PlaceHolder = '0';
            this.txtMonto.Size = new System.Drawing.Size(268, 22);
            this.txtMonto.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(13, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 19);
            this.label4.TabIndex = 26;
            this.label4.Text = "FECHA";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(13, 156);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 19);
            this.label3.TabIndex = 26;
            this.label3.Text = "MONTO";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 19);
            this.label2.TabIndex = 26;
            this.label2.Text = "NUMERO CUENTA";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtReferencia
            // 
            this.txtReferencia.Location = new System.Drawing.Point(16, 37);
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtReferencia.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtReferencia.Properties.Appearance.Options.UseBorderColor = true;
            this.txtReferencia.Properties.Appearance.Options.UseFont = true;
            this.txtReferencia.Size = new System.Drawing.Size(269, 22);
            this.txtReferencia.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 19);
            this.label1.TabIndex = 26;
            this.label1.Text = "REFERENCIA";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.cmdRechazar);
            this.panel12.Controls.Add(this.cmdAutorizar);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel12.Location = new System.Drawing.Point(0, 524);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(302, 57);
            this.panel12.TabIndex = 22;
            // 
            // cmdRechazar
            // 
            this.cmdRechazar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cmdRechazar.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cmdRechazar.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 13F, System.Drawing.FontStyle.Bold);
            this.cmdRechazar.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdRechazar.Appearance.Options.UseBackColor = true;
            this.cmdRechazar.Appearance.Options.UseFont = true;
            this.cmdRechazar.Appearance.Options.UseForeColor = true;
            this.cmdRechazar.Appearance.Options.UseTextOptions = true;
            this.cmdRechazar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.cmdRechazar.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.cmdRechazar.ImageOptions.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.decision_cancelar1;
            this.cmdRechazar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.cmdRechazar.Location = new System.Drawing.Point(153, 9);
            this.cmdRechazar.Name = "cmdRechazar";
            this.cmdRechazar.Size = new System.Drawing.Size(131, 36);
            this.cmdRechazar.TabIndex = 7;
            this.cmdRechazar.Text = "RECHAZAR";
            this.cmdRechazar.Click += new System.EventHandler(this.cmdRechazar_Click);
            // 
            // cmdAutorizar
            // 
            this.cmdAutorizar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cmdAutorizar.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cmdAutorizar.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAutorizar.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdAutorizar.Appearance.Options.UseBackColor = true;
            this.cmdAutorizar.Appearance.Options.UseFont = true;
            this.cmdAutorizar.Appearance.Options.UseForeColor = true;
            this.cmdAutorizar.Appearance.Options.UseTextOptions = true;
            this.cmdAutorizar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.cmdAutorizar.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.cmdAutorizar.ImageOptions.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.decision_comprobado1;
            this.cmdAutorizar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.cmdAutorizar.Location = new System.Drawing.Point(17, 9);
            this.cmdAutorizar.Name = "cmdAutorizar";
            this.cmdAutorizar.Size = new System.Drawing.Size(121, 36);
            this.cmdAutorizar.TabIndex = 6;
            this.cmdAutorizar.Text = "VALIDAR";
            this.cmdAutorizar.Click += new System.EventHandler(this.cmdAutorizar_Click);
            // 
            // frmRevisionDepositoBotonPago
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(995, 581);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "frmRevisionDepositoBotonPago";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Revision Pago Ingresado";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImagenDeposito.Properties)).EndInit();
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEstado.Properties)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calFecha.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calFecha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNumeroCuenta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bancosBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFormaPagoDepositos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObervaciones.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferencia.Properties)).EndInit();
            this.panel12.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraEditors.SimpleButton cmdRechazar;
        private DevExpress.XtraEditors.SimpleButton cmdAutorizar;
        private System.Windows.Forms.BindingSource bancosBindingSource;
        private dsFormaPagoDepositos dsFormaPagoDepositos;
        private DevExpress.XtraEditors.PictureEdit picImagenDeposito;
        private System.Windows.Forms.Panel panel12;
        private DevExpress.XtraEditors.MemoEdit txtObervaciones;
        private DevExpress.XtraEditors.PictureEdit picEstado;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel10;
        private DevExpress.XtraEditors.SimpleButton btnImprimirDeposito;
        private DevExpress.XtraEditors.SimpleButton btnPegarImagen;
        private DevExpress.XtraEditors.SimpleButton btnAdjuntarImagen;
        private DevExpress.XtraEditors.TextEdit txtMonto;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit txtReferencia;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.SearchLookUpEdit cmbNumeroCuenta;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.DateEdit calFecha;
    }
}
