using System;

namespace Galnelin.CuentasxCobrar
{
    partial class frmInformacionContacto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInformacionContacto));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.lblNombreContacto = new System.Windows.Forms.Label();
            this.lblIdentificacionContacto = new System.Windows.Forms.Label();
            this.tabIdentificacionesContacto = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.imgTomadaTaller = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.imgTomadaCaja = new System.Windows.Forms.PictureBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.imgDesenrolamiento = new DevExpress.XtraEditors.Controls.ImageSlider();
            this.imgFotoContacto = new System.Windows.Forms.PictureBox();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnDesenrolar = new System.Windows.Forms.Button();
            this.pbTomarImagen = new System.Windows.Forms.PictureBox();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.tabIdentificacionesContacto.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgTomadaTaller)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgTomadaCaja)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDesenrolamiento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFotoContacto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTomarImagen)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNombreContacto
            // 
            this.lblNombreContacto.AutoSize = true;
            this.lblNombreContacto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreContacto.Location = new System.Drawing.Point(145, 32);
            this.lblNombreContacto.Name = "lblNombreContacto";
            this.lblNombreContacto.Size = new System.Drawing.Size(0, 20);
            this.lblNombreContacto.TabIndex = 0;
            // 
            // lblIdentificacionContacto
            // 
            this.lblIdentificacionContacto.AutoSize = true;
            this.lblIdentificacionContacto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdentificacionContacto.Location = new System.Drawing.Point(145, 68);
            this.lblIdentificacionContacto.Name = "lblIdentificacionContacto";
            this.lblIdentificacionContacto.Size = new System.Drawing.Size(0, 20);
            this.lblIdentificacionContacto.TabIndex = 1;
            // 
            // tabIdentificacionesContacto
            // 
            this.tabIdentificacionesContacto.Controls.Add(this.tabPage1);
            this.tabIdentificacionesContacto.Controls.Add(this.tabPage2);
            this.tabIdentificacionesContacto.Controls.Add(this.tabPage3);
            this.tabIdentificacionesContacto.Location = new System.Drawing.Point(12, 183);
            this.tabIdentificacionesContacto.Name = "tabIdentificacionesContacto";
            this.tabIdentificacionesContacto.SelectedIndex = 0;
            this.tabIdentificacionesContacto.Size = new System.Drawing.Size(307, 187);
            this.tabIdentificacionesContacto.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.imgTomadaTaller);
            this.tabPage1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(299, 161);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Taller";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // imgTomadaTaller
            // 
            this.imgTomadaTaller.Location = new System.Drawing.Point(0, 0);
            this.imgTomadaTaller.Name = "imgTomadaTaller";
            this.imgTomadaTaller.Size = new System.Drawing.Size(299, 161);
            this.imgTomadaTaller.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgTomadaTaller.TabIndex = 0;
            this.imgTomadaTaller.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.imgTomadaCaja);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(299, 161);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Caja";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // imgTomadaCaja
            // 
            this.imgTomadaCaja.Location = new System.Drawing.Point(0, 0);
            this.imgTomadaCaja.Name = "imgTomadaCaja";
            this.imgTomadaCaja.Size = new System.Drawing.Size(299, 161);
            this.imgTomadaCaja.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgTomadaCaja.TabIndex = 1;
            this.imgTomadaCaja.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.imgDesenrolamiento);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(299, 161);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Desenrolamiento";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // imgDesenrolamiento
            // 
            this.imgDesenrolamiento.Location = new System.Drawing.Point(0, 0);
            this.imgDesenrolamiento.Name = "imgDesenrolamiento";
            this.imgDesenrolamiento.Size = new System.Drawing.Size(299, 161);
            this.imgDesenrolamiento.TabIndex = 61;
            this.imgDesenrolamiento.Text = "imageSlider1";
            // 
            // imgFotoContacto
            // 
            this.imgFotoContacto.Location = new System.Drawing.Point(12, 32);
            this.imgFotoContacto.Name = "imgFotoContacto";
            this.imgFotoContacto.Size = new System.Drawing.Size(112, 133);
            this.imgFotoContacto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgFotoContacto.TabIndex = 3;
            this.imgFotoContacto.TabStop = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.LightCoral;
            this.btnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Location = new System.Drawing.Point(229, 384);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(90, 30);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnDesenrolar
            // 
            this.btnDesenrolar.BackColor = System.Drawing.Color.LightCoral;
            this.btnDesenrolar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDesenrolar.Location = new System.Drawing.Point(340, 384);
            this.btnDesenrolar.Name = "btnDesenrolar";
            this.btnDesenrolar.Size = new System.Drawing.Size(90, 30);
            this.btnDesenrolar.TabIndex = 5;
            this.btnDesenrolar.Text = "Desenrolar";
            this.btnDesenrolar.UseVisualStyleBackColor = false;
            this.btnDesenrolar.Click += new System.EventHandler(this.btnDesenrolar_Click);
            // 
            // pbTomarImagen
            // 
            this.pbTomarImagen.Image = ((System.Drawing.Image)(resources.GetObject("pbTomarImagen.Image")));
            this.pbTomarImagen.Location = new System.Drawing.Point(340, 205);
            this.pbTomarImagen.Name = "pbTomarImagen";
            this.pbTomarImagen.Size = new System.Drawing.Size(299, 161);
            this.pbTomarImagen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTomarImagen.TabIndex = 6;
            this.pbTomarImagen.TabStop = false;
            this.pbTomarImagen.Click += new System.EventHandler(this.pbTomarImagen_Click);
            // 
            // ultraLabel13
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            appearance2.BackColor2 = System.Drawing.Color.White;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.TextHAlignAsString = "Center";
            this.ultraLabel13.Appearance = appearance2;
            this.ultraLabel13.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel13.Location = new System.Drawing.Point(123, 2);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(431, 25);
            this.ultraLabel13.TabIndex = 59;
            this.ultraLabel13.Text = "INFORMACION DEL CONTACTO";
            // 
            // frmInformacionContacto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 416);
            this.Controls.Add(this.ultraLabel13);
            this.Controls.Add(this.pbTomarImagen);
            this.Controls.Add(this.btnDesenrolar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.imgFotoContacto);
            this.Controls.Add(this.tabIdentificacionesContacto);
            this.Controls.Add(this.lblIdentificacionContacto);
            this.Controls.Add(this.lblNombreContacto);
            this.Name = "frmInformacionContacto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmInformacionContacto";
            this.tabIdentificacionesContacto.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgTomadaTaller)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgTomadaCaja)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgDesenrolamiento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFotoContacto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTomarImagen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNombreContacto;
        private System.Windows.Forms.Label lblIdentificacionContacto;
        private System.Windows.Forms.TabControl tabIdentificacionesContacto;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.PictureBox imgFotoContacto;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnDesenrolar;
        private System.Windows.Forms.PictureBox pbTomarImagen;
        private System.Windows.Forms.PictureBox imgTomadaTaller;
        private System.Windows.Forms.PictureBox imgTomadaCaja;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private DevExpress.XtraEditors.Controls.ImageSlider imgDesenrolamiento;
    }
}
