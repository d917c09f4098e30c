/*
 * Takes a quote number of the branch and either prints the quote or exports it to PDF and e-mails
 * it. Both buttons first load the quote through CotizacionDigitada, which reports an unknown
 * number and stops. They then build the report with Reporte, which applies the printer settings
 * from the application configuration and runs it. Leaving the number box fills the e-mail box from
 * the quote only while that box is empty, so a typed address is kept.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Galnelin.Core.Utilidades;
using Galnelin.Reportes;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Pdf.Section;

namespace Galnelin.Bodega.V2.Facturacion.Forms
{
    /// <summary>Prints a saved quote of the branch, or sends it as PDF to an e-mail address (the quote's, unless another is typed).</summary>
    public class frmEnviarCotizacion : Form
    {
        /// <summary>
        /// Not readonly because it is passed by ref to the Cotizacion, Vendedor and
        /// MailUserConfiguration constructors, and C# allows a readonly field as a ref argument
        /// only inside a constructor.
        /// </summary>
        private PgSqlConnection pscConnection;
        private readonly string sSucursal;
        public TextBox txtNumeroCotizacion = new TextBox { Location = new Point(110, 12), Width = 150 };
        public TextBox txtCorreo = new TextBox { Location = new Point(110, 42), Width = 260 };

        public frmEnviarCotizacion(PgSqlConnection pConnection, string pSucursal)
        {
            pscConnection = pConnection;
            sSucursal = pSucursal;
            Text = "Imprimir o enviar cotización";
            ClientSize = new Size(390, 112);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Cotización No.", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Correo", Location = new Point(12, 45), AutoSize = true });
            Button cmdImprimir = new Button { Text = "Imprimir", Location = new Point(110, 76), Width = 90 };
            Button cmdEnviar = new Button { Text = "Enviar correo", Location = new Point(206, 76), Width = 100 };
            Button cmdCerrar = new Button { Text = "Cerrar", Location = new Point(312, 76), Width = 70, DialogResult = DialogResult.Cancel };
            cmdImprimir.Click += cmdImprimir_Click;
            cmdEnviar.Click += cmdEnviar_Click;
            Controls.AddRange(new Control[] { txtNumeroCotizacion, txtCorreo, cmdImprimir, cmdEnviar, cmdCerrar });
            CancelButton = cmdCerrar;
            txtNumeroCotizacion.Validated += (s, e) => CorreoDeLaCotizacion();
        }

        private Cotizacion CotizacionDigitada()
        {
            Cotizacion cotizacion = new Cotizacion(ref pscConnection);
            if (!cotizacion.RecuperarRegistro(txtNumeroCotizacion.Text, sSucursal))
            {
                AlertasSistema.Error("No existe la cotización " + txtNumeroCotizacion.Text.Trim() + " en esta sucursal.");
                return null;
            }
            return cotizacion;
        }

        /// <summary>
        /// An unknown number leaves the e-mail box unchanged and shows no message; the buttons
        /// report it when pressed.
        /// </summary>
        private void CorreoDeLaCotizacion()
        {
            Cotizacion cotizacion = new Cotizacion(ref pscConnection);
            if (txtCorreo.Text.Trim() == "" && cotizacion.RecuperarRegistro(txtNumeroCotizacion.Text, sSucursal))
                txtCorreo.Text = cotizacion.Correo;
        }

        private rptCotizacion1_copia1 Reporte(Cotizacion cotizacion)
        {
            rptCotizacion1_copia1 reporte = new rptCotizacion1_copia1(pscConnection, cotizacion.NumeroCotizacion, sSucursal);
            reporte.Document.Printer.PrinterName = ConfigurationManager.AppSettings["impresora_cotizaciones"];
            // Copies defaults to 1 when the setting is missing. A value that is not a number, or
            // one outside the Int16 range, makes Convert.ToInt16 throw.
            reporte.Document.Printer.PrinterSettings.Copies = Convert.ToInt16(ConfigurationManager.AppSettings["numero_copias_cotizaciones"] ?? "1");
            reporte.Document.Name = "Cotizacion No " + cotizacion.NumeroCotizacion;
            // Run lays out the pages; until it has run, the document has no pages to print or
            // export.
            reporte.Run();
            return reporte;
        }

        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            Cotizacion cotizacion = CotizacionDigitada();
            if (cotizacion == null)
                return;
            // Unlike in cmdEnviar_Click, no try block catches an error here from building or
            // printing the report.
            Reporte(cotizacion).Document.Print(false, false, true);
            global::Core.Clases.CajaDialogo.CajaDialogo.Information("Se envió a imprimir la cotización No. " + cotizacion.NumeroCotizacion);
        }

        private void cmdEnviar_Click(object sender, EventArgs e)
        {
            Cotizacion cotizacion = CotizacionDigitada();
            if (cotizacion == null)
                return;
            if (txtCorreo.Text.Trim() == "")
            {
                AlertasSistema.Error("Ingrese el correo al que se envía la cotización.");
                return;
            }
            try
            {
                // The PDF is written to the temp folder under the quote's number, for example
                // 123.pdf, so sending the same quote again reuses that path.
                string pdf = Path.Combine(Path.GetTempPath(), cotizacion.NumeroCotizacion + ".pdf");
                new PdfExport().Export(Reporte(cotizacion).Document, pdf);
                Sucursal sucursal = new Sucursal(pscConnection);
                sucursal.RecuperarRegistro(sSucursal);
                Vendedor vendedor = new Vendedor(ref pscConnection);
                vendedor.RecuperarRegistro(cotizacion.CodigoVendedor);
                MailUserConfiguration configuracion = new MailUserConfiguration(ref pscConnection);
                // The sender address and mail settings come from the outgoing mailbox set up for
                // the branch.
                configuracion.Recuperar(configuracion.ObtenerCorreoSalida(sSucursal));
                string cuerpo = CorreoElectronico.GetMailBodyV2(ref pscConnection, cotizacion.NombreCliente.ToUpper(), vendedor.Nombre.ToUpper(),
                    sucursal.Descripcion, CorreoElectronico.TipoDocumento_Correo.COTIZACION, configuracion.Email);
                // The subject puts the branch description in capitals: a branch "Centro" and quote
                // 123 give "Cotización GALNELIN - CENTRO No.123".
                CorreoElectronico correo = new CorreoElectronico(configuracion.Email, txtCorreo.Text.Trim(), "",
                    "Cotización GALNELIN - " + sucursal.Descripcion.ToUpper().Trim() + " No." + cotizacion.NumeroCotizacion, cuerpo, configuracion);
                correo.Adjuntararchivo(pdf);
                correo.EnviarMensaje();
                global::Core.Clases.CajaDialogo.CajaDialogo.Information("Se envió la cotización No. " + cotizacion.NumeroCotizacion + " a " + txtCorreo.Text.Trim());
            }
            catch (Exception ex)
            {
                // Any failure from the export through the sending shows one alert with the
                // exception's message, and the dialog stays open.
                AlertasSistema.Error("No se pudo enviar la cotización por email! " + ex.Message);
            }
        }
    }
}
