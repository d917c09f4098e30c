/*
 * Prints a deposit by drawing it directly in OnPrintPage. The constructor formats seven text lines
 * and downloads the receipt image, then the page handler draws the lines down the page and scales
 * the image into the room that is left.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using DevExpress.XtraReports.UI;

namespace Galnelin.CuentasxCobrar.FormaPagoDepositoBotonPago
{
    /// <summary>
    /// A deposit's print: the customer, the reference, the amounts (deposited, available, to use,
    /// balance) and the receipt's image, downloaded from its address.
    /// </summary>
    public class rptImagenDeposito : XtraReport
    {
        private readonly string[] lineas;
        private readonly Image imagen;

        public rptImagenDeposito(string url, double monto, double montoDisponible, double montoUtilizar, double saldo,
            string numeroReferencia, string nombreCliente)
        {
            // Amounts use the "0.00" format, so 1234.5 prints as "L1234.50" with the current
            // culture's decimal separator.
            lineas = new[]
            {
                "DEPÓSITO",
                "Cliente: " + nombreCliente,
                "Referencia: " + numeroReferencia,
                "Monto: L" + monto.ToString("0.00"),
                "Disponible: L" + montoDisponible.ToString("0.00"),
                "Utilizar: L" + montoUtilizar.ToString("0.00"),
                "Saldo: L" + saldo.ToString("0.00")
            };
            // The download happens while the report is constructed, so an unreachable URL or data
            // that is not an image makes the constructor throw.
            using (WebClient cliente = new WebClient())
                imagen = Image.FromStream(new MemoryStream(cliente.DownloadData(url)));
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            float y = e.MarginBounds.Top;
            using (Font texto = new Font("Arial", 10f))
            {
                foreach (string linea in lineas)
                {
                    e.Graphics.DrawString(linea, texto, Brushes.Black, e.MarginBounds.Left, y);
                    // Each line moves y down by the font's height plus 4 units.
                    y += texto.GetHeight(e.Graphics) + 4;
                }
            }
            // The receipt fills the rest of the page, keeping its proportions.
            float escala = Math.Min(e.MarginBounds.Width / (float)imagen.Width, (e.MarginBounds.Bottom - y) / imagen.Height);
            // With 650 units of margin width, 700 left below y and a 1300×1000 image, the scale is
            // min(0.5, 0.7) = 0.5 and the image prints at 650×500.
            e.Graphics.DrawImage(imagen, e.MarginBounds.Left, y + 8, imagen.Width * escala, imagen.Height * escala);
            e.HasMorePages = false;
        }

        protected override void Dispose(bool disposing)
        {
            // The downloaded image is released together with the report.
            if (disposing) imagen.Dispose();
            base.Dispose(disposing);
        }
    }
}
