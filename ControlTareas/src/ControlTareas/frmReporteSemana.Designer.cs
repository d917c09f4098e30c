namespace ControlTareas
{
    partial class frmReporteSemana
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
            this.viewer1 = new GrapeCity.ActiveReports.Viewer.Win.Viewer();
            this.SuspendLayout();
            // 
            // viewer1
            // 
            this.viewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewer1.Name = "viewer1";
            // 
            // frmReporteSemana
            // 
            this.ClientSize = new System.Drawing.Size(900, 650);
            this.Controls.Add(this.viewer1);
            this.Name = "frmReporteSemana";
            this.Text = "Reporte semanal";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        #endregion

        public GrapeCity.ActiveReports.Viewer.Win.Viewer viewer1;
    }
}
