using System;
using System.IO;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using GrapeCity.ActiveReports.Viewer.Win;

namespace Galnelin.Reportes
{
    /// <summary>
    /// Shows a report that has run in the viewer (whose toolbar prints it on its document's printer, or the one given),
    /// with buttons to save it as PDF and to close (Escape closes too).
    /// </summary>
    public class frmReporteador : Form
    {
        private readonly SectionReport reporte;
        private readonly Viewer viewer1 = new Viewer { Dock = DockStyle.Fill };
        private readonly ToolStrip barra = new ToolStrip();

        public frmReporteador(SectionReport pReporte)
        {
            reporte = pReporte;
            Text = string.IsNullOrEmpty(pReporte.Document.Name) ? "Reporte" : pReporte.Document.Name;
            Width = 900;
            Height = 700;
            barra.Items.Add("Exportar a PDF", null, cmdExportarPdf_Click);
            barra.Items.Add("Cerrar", null, (s, e) => Close());
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            Controls.Add(viewer1);
            Controls.Add(barra);
            viewer1.Document = pReporte.Document;
        }

        public frmReporteador(SectionReport pReporte, string pImpresora) : this(pReporte)
        {
            if (!string.IsNullOrEmpty(pImpresora))
                reporte.Document.Printer.PrinterName = pImpresora;
        }

        /// <summary>The report as PDF under this name in the user's documents folder; returns the file's path.</summary>
        public string toPdf(string pNombre)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                pNombre = pNombre.Replace(c, '_');
            string ruta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), pNombre.Trim() + ".pdf");
            new PdfExport().Export(reporte.Document, ruta);
            return ruta;
        }

        private void cmdExportarPdf_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialogo = new SaveFileDialog { Filter = "PDF (*.pdf)|*.pdf", FileName = Text + ".pdf" })
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                    new PdfExport().Export(reporte.Document, dialogo.FileName);
        }
    }
}
