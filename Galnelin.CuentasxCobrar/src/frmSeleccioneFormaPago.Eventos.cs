/*
 * Event handlers and helpers for the payment-method form. They reset the payment grid, blink two
 * labels from background workers, and reprint the pending documents in documentosA with a
 * per-branch delay between them. They also apply a card discount through a database function and
 * run annulment, which first reprints any pending documents. Every database call uses the shared
 * psConnection, with sSucursal as the branch. proNumeroFactura links the steps: reprinting can
 * renumber it, and the discount and annulment read it.
 */
using Galnelin.Core;
using Galnelin.Core.ControlesBotonesAereo;
using Galnelin.Core.Constants;
using Galnelin.Core.Pinpad;
using Galnelin.Core.TarjetaCreditoPuntos;
using Galnelin.Core.Users_Login;
using Galnelin.Core.Utilidades;
using Galnelin.Core.Validation;
using Galnelin.Facturacion.PagoEfectivo;
using Galnelin.Reportes;
using Devart.Data.PostgreSql;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Galnelin.Core.Backup;
using Core.Clases.AlertasY_Mensajes;
using Core.Clases.CajaDialogo;
using Core.CodigosOferta;
using Core.LectorTarjetaBanpais;
using Core.Utilidades;
using DevExpress.XtraSplashScreen;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinCalcManager;
using Infragistics.Win.UltraWinEditors;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmSeleccioneFormaPago : Form
    {

        #region Propiedades

        public bool ProAcreditarPuntosCliente { get; private set; }

        #endregion

        #region Metodos

        //OnClick del boton cmdLimpiar
        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
            // Each row is unmarked and its amount, tax and commission are set to zero.
            foreach (UltraGridRow row in grFormaPago.Rows)
            {
                // Grid events are switched off while the four cells are written, so the resets
                // raise no CellChange or CellDataError events. They are switched back on at the
                // end of each row.
                grFormaPago.EventManager.SetEnabled(GridEventIds.CellChange, false);
                grFormaPago.EventManager.SetEnabled(GridEventIds.CellDataError, false);

                row.Cells["marcada"].Value = false;
                row.Cells["DetallePago"].Value = 0;
                row.Cells["Impuesto"].Value = 0;
                row.Cells["comision_extraf"].Value = 0;

                grFormaPago.EventManager.SetEnabled(GridEventIds.CellChange, true);
                grFormaPago.EventManager.SetEnabled(GridEventIds.CellDataError, true);
            }
            // Once every row is reset, the card-payment state is rebuilt from the trimmed
            // negotiated-form label, and then the balance and change are recomputed.
            InhabilitarPagoTarjetaCredito(lblFormaNegociado.Text.Trim());
            CalcularSaldo();
            CalcularCambio();

            /// vaciar DataTable...
            dtEfectivo.Clear();
            dtTarjetas.Clear();
            dtCheques.Clear();
        }

        private void grFormaPago_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            // Only DBNull cancels the commit, so a row with no tipoemisor stays uncommitted. A C#
            // null value would not match this test.
            if (e.Row.Cells["tipoemisor"].Value == DBNull.Value)
            {
                e.Cancel = true;
            }
        }

        private void frmSeleccioneFormaPago_Load(object sender, EventArgs e)
        {
        }

        private void AbrirCajaElectronica()
        {
            string sCmdDrawer = "";

            sCmdDrawer = (char)27 + "p" + (char)0 + (char)25 + (char)25;
            // The printer name comes from the impresora_billetera app setting. It goes to the raw
            // print as it is: printer settings would look it up among the installed printers,
            // which fails where the drawer's printer is not one of them.
            string printerName = ConfigurationSettings.AppSettings["impresora_billetera"];
            RawPrinterHelper.SendStringToPrinter(printerName, sCmdDrawer);
        }

        private void chkPostearPuntos_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPostearPuntos.Checked)
            {
                chkPostearPuntos.Appearance.ForeColor = Color.Blue;
            }
            else
            {
                chkPostearPuntos.Appearance.ForeColor = Color.Red;
            }
        }

        private void ImprimirCopiaParaRutero(Factura fFactura, string cajerox)
        {
        }

        // USAR EN 3PLG...
        private bool ImprimirFacturaRpt3Plg(NumeroAndTipoDocumento pTipoDocumento, string nFacturaImprimir, int Tipo)
        {
            // The method always returns false, so callers cannot use the result to tell whether
            // printing worked.
            bool ProcesoExitoso = false;
            // TipoDocumentoCargado is the type of the whole form, while Tipo belongs to this
            // document. The two tests below are separate ifs, so both can run. For example, with
            // "FACT" and Tipo 4, the invoice and the change/return report are both printed.
            TipoDocumentoCargado = this.TipoDocumento(this.TipoDocumentoRef).ToString().Trim();
            // If this lookup throws, the exception reaches button1_Click. Its catch shows a
            // warning and skips the documents still left in the loop.
            PgSqlCommand sql1 = new PgSqlCommand("select * from public.sp_devuelve_nombre_cajero(:p_cajero_id)",
                psConnection);
            sql1.Parameters.Add("p_cajero_id", PgSqlType.VarChar).Value = cajero_id.Trim();
            string NombreCajero = sql1.ExecuteScalar().ToString();

            if (TipoDocumentoCargado == "FACT" || Tipo == 1)
            {
                Factura fFactura = new Factura(ref psConnection);
                if (fFactura.RecuperarRegistro(nFacturaImprimir))
                {
                    // The number is kept before printing because ImprimirFactura can give the
                    // invoice a new number. The new number is then written to the passed entry, to
                    // proNumeroFactura and to the text box. For example, the text "F-100, F-101"
                    // with F-100 renumbered to F-102 becomes "F-102, F-101".
                    string strNumFacturaRespaldo = fFactura.NumeroFactura;

                    fFactura.ImprimirFactura(caja_id, NombreCajero, UserActual, false, fFactura.Es_CCP);

                    /// Verificamos si este numero de documento
                    /// corresponde a uno que haya sido cambiado
                    /// por repetido...
                    pTipoDocumento.NumeroDocumento = fFactura.NumeroFactura;
                    proNumeroFactura = fFactura.NumeroFactura;
                    txtNumeroFactura.Text = txtNumeroFactura.Text.Replace(strNumFacturaRespaldo, fFactura.NumeroFactura);

                    // The points voucher prints after the invoice. Its errors are handled inside
                    // the call and do not stop the loop.
                    ImprimirVoucherCodigoBarraPuntos(fFactura);
                }
            }

            if (TipoDocumentoCargado == "C/D" || Tipo == 4)
            {
                // The report is printed on the impresora_termica_caja printer, and the two false
                // flags suppress the print and progress dialogs.
                CambioDevolucion oCambioDevolucion = new CambioDevolucion(psConnection);
                if (oCambioDevolucion.RecuperarRegistro(nFacturaImprimir.Trim(), sSucursal))
                {
                    SectionReport rptCambioDevolucionNCND = new rptCambioDevolucionNCND3PLG(psConnection, nFacturaImprimir.Trim(), sSucursal);
                    rptCambioDevolucionNCND.Document.Name = "Cambio Devolucion " + nFacturaImprimir.Trim();
                    rptCambioDevolucionNCND.Document.Printer.PrinterName = ConfigurationSettings.AppSettings["impresora_termica_caja"];
                    rptCambioDevolucionNCND.Run();
                    GrapeCity.ActiveReports.PrintExtension.Print(rptCambioDevolucionNCND.Document, false, false);
                }
            }

            return ProcesoExitoso;
        }

        private void ImprimirVoucherCodigoBarraPuntos(Factura fFactura)
        {
            try
            {
                // The voucher uses fFactura.NumeroFactura, so it carries the invoice number as it
                // stands after any renumbering.
                SectionReport rptPuntos = new rptImprimirVoucher(psConnection, fFactura.NumeroFactura, rptImprimirVoucher.TiposDocumentos.FACTURA, sSucursal, 0, 0);
                rptPuntos.Document.Printer.PrinterName = ConfigurationSettings.AppSettings["impresora_termica_caja"].ToString();
                rptPuntos.Run();
                GrapeCity.ActiveReports.PrintExtension.Print(rptPuntos.Document, false, false);
            }
            catch (Exception ex)
            {
                // The failure is only reported, not rethrown, so reprinting continues with the
                // next document.
                CajaDialogo.Warning("No se pudo imprimir voucher de puntos . " + ex.Message);
            }
        }

        private void CargarListaClientesBanners(PgSqlConnection pConnection)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The Enabled check and the disabling below block a second click while printing runs.
            // Nothing here turns cmdDescuentoBanpais back on.
            if (button1.Enabled == true)
            {
                cmdDescuentoBanpais.Enabled = false;
                button1.Enabled = false;
                try
                {
                    int delayMS = ObtenerDelayMS();

                    foreach (NumeroAndTipoDocumento NumeroAndTipoDocumentoTmp in documentosA)
                    {
                        // A blank TipoDocumento gives Tipo 0, so only the form-level type decides.
                        // "1" selects the invoice and "4" selects the change/return. Text that is
                        // not a number throws, and the catch below then skips the remaining
                        // documents.
                        ImprimirFacturaRpt3Plg(NumeroAndTipoDocumentoTmp,NumeroAndTipoDocumentoTmp.NumeroDocumento.Trim(),
                            String.IsNullOrEmpty(NumeroAndTipoDocumentoTmp.TipoDocumento.Trim()) ? 0: Convert.ToInt32(NumeroAndTipoDocumentoTmp.TipoDocumento.Trim()));
                        // The pause blocks the UI thread after every document, including the last
                        // one. With 3 documents and a delay of 2000, the form freezes for about 6
                        // s on top of the printing time.
                        System.Threading.Thread.Sleep(delayMS);
                    }
                }
                catch (Exception exc)
                {
                    CajaDialogo.Warning("Ocurrio un fallo de impresión. " + exc.Message);
                }
            }
            button1.Enabled = true;
            button1.BackColor = Color.LightSkyBlue;
        }

        private int ObtenerDelayMS()
        {
            PgSqlCommand sql = new PgSqlCommand("select * from public.sp_devuelve_ajuste_delay_impresora_caja ( :sucursal )",
                psConnection);
            sql.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            object delay = sql.ExecuteScalar();
            // A SQL NULL gives 0. A missing row gives 0 as well, because Convert.ToInt32(null)
            // returns 0.
            return delay == DBNull.Value ? 0 : Convert.ToInt32(delay);
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // This loop blinks the label every 300 ms until the form is disposed. It changes
            // control colours from the worker thread.
            while (!this.Disposing && !this.IsDisposed)
            {
                // PintaColor flips on every pass, so a full blue/Control cycle takes 600 ms.
                if (PintaColor)
                {
                    PintaColor = false;
                    lblFormaNegociado.Appearance.ForeColor = Color.Blue;
                }
                else
                {
                    PintaColor = true;
                    lblFormaNegociado.Appearance.ForeColor = System.Drawing.SystemColors.Control;
                }
                System.Threading.Thread.Sleep(300);
            }
        }

        private void frmSeleccioneFormaPago_Activated(object sender, EventArgs e)
        {
            try
            {
                // Activated fires each time the form regains focus. The IsBusy checks keep
                // RunWorkerAsync from being called on a worker that is already running, which
                // would throw.
                if (!this.backgroundWorker1.IsBusy)
                {
                    this.backgroundWorker1.RunWorkerAsync();
                }
                if (!this.backgroundWorkerNotaCreditoAsociada.IsBusy && this.NotaCreditoAsociada == true)
                {
                    this.backgroundWorkerNotaCreditoAsociada.RunWorkerAsync();
                }
                // The empty catch swallows every error, so if starting a worker throws, this focus
                // move is skipped without notice.
                grFormaPago.PerformAction(UltraGridAction.NextCellByTab);
            }
            catch
            {

            }
        }

        private void backgroundWorkerNotaCreditoAsociada_DoWork(object sender, DoWorkEventArgs e)
        {
            // This is the same blink loop as backgroundWorker1. It uses its own flag and label, so
            // the two labels blink independently.
            while (!this.Disposing && !this.IsDisposed)
            {
                if (PintaColorNotaCredito)
                {
                    PintaColorNotaCredito = false;
                    lblNotaCredito.Appearance.ForeColor = Color.Blue;
                }
                else
                {
                    PintaColorNotaCredito = true;
                    lblNotaCredito.Appearance.ForeColor = System.Drawing.SystemColors.Control;
                }
                System.Threading.Thread.Sleep(300);
            }
        }

        private void cmdVerFormaPagoAnterior_Click(object sender, EventArgs e)
        {
            // Opens a modal view of the payments recorded for NumeroBaseRefactura.
            frmConsultaFormaPagoFactura frmConsulta = new frmConsultaFormaPagoFactura(psConnection, NumeroBaseRefactura, false);
            frmConsulta.ShowDialog();
        }

        private void cmdDescuentoBanpais_Click(object sender, EventArgs e)
        {
            frmLectorTarjetaBanpais frmLectorTarjetaBanpais = new frmLectorTarjetaBanpais(psConnection);
            // The discount goes ahead only when the reader dialog returns OK and it also sets
            // proAplicarDescuento.
            if (frmLectorTarjetaBanpais.ShowDialog() == DialogResult.OK && frmLectorTarjetaBanpais.proAplicarDescuento)
            {
                splashScreenManager1.ShowWaitForm();
                // The pre-discount total is copied before aplicarDescuentoBanpais overwrites
                // txtValorInicial, so the original amount stays visible.
                this.txtSinDescuentoBanpais.Value = this.txtValorInicial.Value;
                lblSinDescuentoBanpais.Visible = true;
                txtSinDescuentoBanpais.Visible = true;
                aplicarDescuentoBanpais();
                // The wait form stays up for at least 1.5 s after the discount call returns.
                System.Threading.Thread.Sleep(1500);
                splashScreenManager1.CloseWaitForm();
            }
        }

        private void aplicarDescuentoBanpais()
        {
            try
            {
                string ValorAjustado = "";
                verificarConexion();
                PgSqlCommand sql = new PgSqlCommand("SELECT * FROM public.ft_aplicar_descuento_banpais_en_facturas(:p_numero_factura)",
                    psConnection);
                sql.Parameters.Add("p_numero_factura", PgSqlType.VarChar).Value = proNumeroFactura;
                // The function returns the adjusted total for proNumeroFactura. For example,
                // "950.00" is written to both editors and parsed into ValorInicialFactura and
                // proNuevoValor. If the parse throws, the editors already show the new value, but
                // the button and proAplicoDescuentoBanpais stay unchanged.
                ValorAjustado = sql.ExecuteScalar().ToString();
                txtValorInicial.Value = ValorAjustado;
                txtMontoACancelar.Value = ValorAjustado;
                ValorInicialFactura = Convert.ToDecimal(ValorAjustado);

                // Disabling the button and setting proAplicoDescuentoBanpais keep the discount
                // from being applied twice from this form.
                cmdDescuentoBanpais.BackColor = System.Drawing.Color.White;
                cmdDescuentoBanpais.ForeColor = System.Drawing.Color.White;
                cmdDescuentoBanpais.FlatAppearance.BorderColor = Color.Green;
                cmdDescuentoBanpais.Text = "DESCUENTO APLICADO";
                cmdDescuentoBanpais.Enabled = false;
                proAplicoDescuentoBanpais = true;
                proNuevoValor = Convert.ToDecimal(ValorAjustado);

            }
            catch (Exception exc)
            {
                CajaDialogo.Error("Ocurrió un error\n " + exc.Message);
            }
        }

        private void btnAnular_Click(object sender, EventArgs e)
        {
            // Pending documents are printed through the same handler as the print button, before
            // the annulment dialog opens.
            if (DocumentosPendientesImpresion())
            {
                button1_Click(sender, e);
            }
            frmMotivosAnulacion frmMotivosAnulacion = new frmMotivosAnulacion(psConnection, sSucursal, UserActual,proNumeroFactura);
            frmMotivosAnulacion.ShowDialog();
            // Only a Yes from the reasons dialog closes this form with OK. Any other result leaves
            // it open.
            if (frmMotivosAnulacion.DialogResult == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }
        #endregion

    }

    /// <summary>
    /// Because this is a class, the renumbering in ImprimirFacturaRpt3Plg changes the same object
    /// held in documentosA. TipoDocumento holds a number as text, and blank text counts as 0.
    /// </summary>
    class NumeroAndTipoDocumento
    {
        public string NumeroDocumento;
        public string TipoDocumento;
    }
}
