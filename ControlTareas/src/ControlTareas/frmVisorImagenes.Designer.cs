namespace ControlTareas
{
    partial class frmVisorImagenes
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVisorImagenes));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.uPanelCintaImagenes = new Infragistics.Win.Misc.UltraTilePanel();
            this.lbNombreImagen = new Infragistics.Win.Misc.UltraLabel();
            this.lbProyecto = new Infragistics.Win.Misc.UltraLabel();
            this.lbTarea = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbLeft = new Infragistics.Win.Misc.UltraLabel();
            this.lbRight = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.uPanelCintaImagenes)).BeginInit();
            this.uPanelCintaImagenes.SuspendLayout();
            this.SuspendLayout();
            // 
            // uPanelCintaImagenes
            // 
            this.uPanelCintaImagenes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uPanelCintaImagenes.Location = new System.Drawing.Point(0, 383);
            this.uPanelCintaImagenes.Name = "uPanelCintaImagenes";
            this.uPanelCintaImagenes.NormalModeDimensions = new System.Drawing.Size(0, 0);
            this.uPanelCintaImagenes.Size = new System.Drawing.Size(603, 101);
            this.uPanelCintaImagenes.TabIndex = 0;
            this.uPanelCintaImagenes.TileSettings.MaximumSize = new System.Drawing.Size(70, 70);
            this.uPanelCintaImagenes.TileSettings.ShowCloseButton = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lbNombreImagen
            // 
            appearance1.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.lbNombreImagen.Appearance = appearance1;
            this.lbNombreImagen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbNombreImagen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNombreImagen.Location = new System.Drawing.Point(0, 342);
            this.lbNombreImagen.Name = "lbNombreImagen";
            this.lbNombreImagen.Size = new System.Drawing.Size(603, 41);
            this.lbNombreImagen.TabIndex = 1;
            // 
            // lbProyecto
            // 
            this.lbProyecto.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbProyecto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProyecto.Location = new System.Drawing.Point(0, 0);
            this.lbProyecto.Name = "lbProyecto";
            this.lbProyecto.Size = new System.Drawing.Size(603, 23);
            this.lbProyecto.TabIndex = 2;
            this.lbProyecto.Text = "Proyecto:";
            // 
            // lbTarea
            // 
            this.lbTarea.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTarea.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTarea.Location = new System.Drawing.Point(0, 23);
            this.lbTarea.Name = "lbTarea";
            this.lbTarea.Size = new System.Drawing.Size(603, 23);
            this.lbTarea.TabIndex = 3;
            this.lbTarea.Text = "Tarea:";
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.DefaultImage = ((System.Drawing.Image)(resources.GetObject("ultraPictureBox1.DefaultImage")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(39, 46);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(532, 296);
            this.ultraPictureBox1.TabIndex = 4;
            // 
            // lbLeft
            // 
            appearance3.Image = global::ControlTareas.Properties.Resources.left;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.lbLeft.Appearance = appearance3;
            this.lbLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbLeft.ImageSize = new System.Drawing.Size(70, 150);
            this.lbLeft.Location = new System.Drawing.Point(0, 46);
            this.lbLeft.Name = "lbLeft";
            this.lbLeft.Size = new System.Drawing.Size(33, 296);
            this.lbLeft.TabIndex = 5;
            this.lbLeft.Click += new System.EventHandler(this.lbLeft_Click);
            // 
            // lbRight
            // 
            appearance2.Image = global::ControlTareas.Properties.Resources.right;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.lbRight.Appearance = appearance2;
            this.lbRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbRight.ImageSize = new System.Drawing.Size(70, 150);
            this.lbRight.Location = new System.Drawing.Point(577, 46);
            this.lbRight.Name = "lbRight";
            this.lbRight.Size = new System.Drawing.Size(26, 296);
            this.lbRight.TabIndex = 6;
            this.lbRight.Click += new System.EventHandler(this.lbRight_Click);
            // 
            // frmVisorImagenes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 484);
            this.Controls.Add(this.lbRight);
            this.Controls.Add(this.lbLeft);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.lbTarea);
            this.Controls.Add(this.lbProyecto);
            this.Controls.Add(this.lbNombreImagen);
            this.Controls.Add(this.uPanelCintaImagenes);
            this.Name = "frmVisorImagenes";
            this.Text = "Visor Imagenes";
            ((System.ComponentModel.ISupportInitialize)(this.uPanelCintaImagenes)).EndInit();
            this.uPanelCintaImagenes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraTilePanel uPanelCintaImagenes;
        private Infragistics.Win.Misc.UltraLabel lbNombreImagen;
        private Infragistics.Win.Misc.UltraLabel lbProyecto;
        private Infragistics.Win.Misc.UltraLabel lbTarea;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Infragistics.Win.Misc.UltraLabel lbLeft;
        private Infragistics.Win.Misc.UltraLabel lbRight;
    }
}
