namespace ControlTareas
{
    partial class frmSeleccionarHistorial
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("sabados", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("date");
            this.setusuarios1 = new ControlTareas.setusuarios();
            this.lbSemana = new Infragistics.Win.Misc.UltraLabel();
            this.cbSabados = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.btnAceptar = new Infragistics.Win.Misc.UltraButton();
            this.btnCancelar = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSabados)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSemana
            // 
            this.lbSemana.Location = new System.Drawing.Point(12, 15);
            this.lbSemana.Name = "lbSemana";
            this.lbSemana.Size = new System.Drawing.Size(260, 20);
            this.lbSemana.Text = "Semana (sabado) a la que pasan las tareas:";
            // 
            // cbSabados
            // 
            this.cbSabados.DataMember = "sabados";
            this.cbSabados.DataSource = this.setusuarios1;
            ultraGridColumn2.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] { ultraGridColumn1, ultraGridColumn2 });
            this.cbSabados.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cbSabados.DisplayMember = "fecha";
            this.cbSabados.ValueMember = "date";
            this.cbSabados.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbSabados.Location = new System.Drawing.Point(12, 40);
            this.cbSabados.Name = "cbSabados";
            this.cbSabados.Size = new System.Drawing.Size(260, 22);
            this.cbSabados.TabIndex = 0;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(76, 76);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(95, 28);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(177, 76);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(95, 28);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmSeleccionarHistorial
            // 
            this.ClientSize = new System.Drawing.Size(284, 116);
            this.Controls.Add(this.lbSemana);
            this.Controls.Add(this.cbSabados);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmSeleccionarHistorial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Seleccionar semana";
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSabados)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private setusuarios setusuarios1;
        private Infragistics.Win.Misc.UltraLabel lbSemana;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbSabados;
        private Infragistics.Win.Misc.UltraButton btnAceptar;
        private Infragistics.Win.Misc.UltraButton btnCancelar;
    }
}
