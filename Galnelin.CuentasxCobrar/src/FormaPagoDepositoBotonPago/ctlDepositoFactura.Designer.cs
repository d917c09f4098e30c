namespace Galnelin.CuentasxCobrar.FormaPagoDepositoBotonPago
{
    partial class ctlDepositoFactura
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblMonto = new System.Windows.Forms.Label();
            this.btnImprimirDeposito = new DevExpress.XtraEditors.SimpleButton();
            this.picEstado = new DevExpress.XtraEditors.PictureEdit();
            this.picImagenDeposito = new DevExpress.XtraEditors.PictureEdit();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblMontoUtilizar = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMontoDisponible = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEstado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImagenDeposito.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.lblMonto);
            this.panel2.Controls.Add(this.btnImprimirDeposito);
            this.panel2.Controls.Add(this.picEstado);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(2);
            this.panel2.Size = new System.Drawing.Size(312, 36);
            this.panel2.TabIndex = 1;
            // 
            // picEstado
            // 
            this.picEstado.Dock = System.Windows.Forms.DockStyle.Right;
            this.picEstado.Location = new System.Drawing.Point(268, 2);
            this.picEstado.Name = "picEstado";
            this.picEstado.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picEstado.Properties.Appearance.Options.UseBackColor = true;
            this.picEstado.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picEstado.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picEstado.Size = new System.Drawing.Size(42, 32);
            this.picEstado.TabIndex = 11;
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
            this.btnImprimirDeposito.Location = new System.Drawing.Point(2, 2);
            this.btnImprimirDeposito.Name = "btnImprimirDeposito";
            this.btnImprimirDeposito.Size = new System.Drawing.Size(50, 32);
            this.btnImprimirDeposito.TabIndex = 9;
            this.btnImprimirDeposito.ToolTip = "Imprimir";
            this.btnImprimirDeposito.Click += new System.EventHandler(this.btnImprimirDeposito_Click);
            // 
            // picImagenDeposito
            // 
            this.picImagenDeposito.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImagenDeposito.Location = new System.Drawing.Point(1, 37);
            this.picImagenDeposito.Name = "picImagenDeposito";
            this.picImagenDeposito.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.picImagenDeposito.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picImagenDeposito.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picImagenDeposito.Size = new System.Drawing.Size(312, 247);
            this.picImagenDeposito.TabIndex = 3;
            this.picImagenDeposito.ToolTip = "Deposito";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.picImagenDeposito);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(2, 2);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(1);
            this.panel3.Size = new System.Drawing.Size(314, 314);
            this.panel3.TabIndex = 2;
            // 
            // lblMontoUtilizar
            // 
            this.lblMontoUtilizar.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblMontoUtilizar.Location = new System.Drawing.Point(159, 0);
            this.lblMontoUtilizar.Name = "lblMontoUtilizar";
            this.lblMontoUtilizar.Size = new System.Drawing.Size(153, 29);
            this.lblMontoUtilizar.TabIndex = 12;
            this.lblMontoUtilizar.Text = "L 300.00";
            this.lblMontoUtilizar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.lblMontoUtilizar, "Monto a utilizar");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblMontoDisponible);
            this.panel1.Controls.Add(this.lblMontoUtilizar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(1, 284);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(312, 29);
            this.panel1.TabIndex = 14;
            // 
            // lblMonto
            // 
            this.lblMonto.BackColor = System.Drawing.Color.Transparent;
            this.lblMonto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMonto.Location = new System.Drawing.Point(52, 2);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Size = new System.Drawing.Size(216, 32);
            this.lblMonto.TabIndex = 13;
            this.lblMonto.Text = "L 1500.45";
            this.lblMonto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblMonto, "Monto del deposito");
            // 
            // lblMontoDisponible
            // 
            this.lblMontoDisponible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMontoDisponible.Location = new System.Drawing.Point(0, 0);
            this.lblMontoDisponible.Name = "lblMontoDisponible";
            this.lblMontoDisponible.Size = new System.Drawing.Size(159, 29);
            this.lblMontoDisponible.TabIndex = 13;
            this.lblMontoDisponible.Text = "L 300.00";
            this.lblMontoDisponible.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblMontoDisponible, "Monto Disponible");
            // 
            // ctlDepositoFactura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel3);
            this.Name = "ctlDepositoFactura";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(318, 318);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEstado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImagenDeposito.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.PictureEdit picImagenDeposito;
        private DevExpress.XtraEditors.SimpleButton btnImprimirDeposito;
        private DevExpress.XtraEditors.PictureEdit picEstado;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblMontoUtilizar;
        private System.Windows.Forms.Label lblMonto;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMontoDisponible;
    }
}
