/*
 * The constructor formats every value into a fixed array of text lines. OnPrintPage draws those
 * lines itself, top-down from the top margin, with the first in bold 12pt and the rest in 10pt,
 * all on one page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using Devart.Data.PostgreSql;
using DevExpress.XtraReports.UI;

namespace Core.Reportes.Talller
{
    /// <summary>
    /// The workshop's purchase voucher: who asked for it and who authorized it, the work order, the
    /// supplier and branch, and its amount, tax and total, with a line for the signature.
    /// </summary>
    public class rptValeParaCompra : XtraReport
    {
        private readonly string[] lineas;

        public rptValeParaCompra(PgSqlConnection psConnection, string empleadoAutorizoFirma, string empleadoAutoriza, string fecha,
            string informacionAdicional, decimal montoVale, string proveedor, string tienda, string empleadoSolicito,
            int idOrdenTrabajo, decimal impuesto, decimal total)
        {
            // Amounts use "N2" in the current culture; for example, 1234.5 becomes "1,234.50"
            // under en-US. The empty string leaves a blank gap above the signature rule.
            lineas = new[]
            {
                "VALE PARA COMPRA - TALLER",
                "Fecha: " + fecha,
                "Orden de trabajo: " + idOrdenTrabajo,
                "Tienda: " + tienda,
                "Proveedor: " + proveedor,
                "Solicitó: " + empleadoSolicito,
                "Autoriza: " + empleadoAutoriza,
                "Monto: " + montoVale.ToString("N2"),
                "Impuesto: " + impuesto.ToString("N2"),
                "Total: " + total.ToString("N2"),
                informacionAdicional,
                "",
                "______________________________",
                "Firma: " + empleadoAutorizoFirma
            };
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            using (Font titulo = new Font("Arial", 12f, FontStyle.Bold))
            using (Font texto = new Font("Arial", 10f))
            {
                // Each line moves y down by its font's height plus 4 units, so the bold title
                // takes more space than the text lines below it.
                float y = e.MarginBounds.Top;
                for (int i = 0; i < lineas.Length; i++)
                {
                    Font fuente = i == 0 ? titulo : texto;
                    // The ?? "" makes a null informacionAdicional print as an empty line.
                    e.Graphics.DrawString(lineas[i] ?? "", fuente, Brushes.Black, e.MarginBounds.Left, y);
                    y += fuente.GetHeight(e.Graphics) + 4;
                }
            }
            // The output is always one page; lines that run past the bottom margin are not carried
            // to another page.
            e.HasMorePages = false;
        }
    }
}
