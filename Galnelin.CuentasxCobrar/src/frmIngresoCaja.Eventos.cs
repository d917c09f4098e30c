/*
 * Prints pending cash-desk documents and handles the cash-desk form's buttons and grid actions,
 * all through the form's shared psConnection, sSucursal, cajaid, cajeroid and UserLoginNew.
 * ImprimirDocumento is the central dispatcher: it picks a retrieval and print path by document
 * type. For exchanges and credit notes it prints only after Documento_Contables accepts an
 * increment of the print count. The workshop and credit-note buttons ask a stored procedure for
 * the branch's pending documents, buffer the numbers, print each with a configured pause, then
 * clear the pending counter and button colour. Other handlers open enrolment, payment-query and
 * annulment dialogs, print workshop purchase vouchers, and close the cash box on exit.
 */
using Galnelin.Bodega;
using Galnelin.Core;
using Galnelin.Core.Facturacion.Base;
using Galnelin.Core.Utilidades.Caja;
using Galnelin.Reportes;
using Core.Clases.CajaDialogo;
using Core.Reportes.Talller;
using DevExpress.XtraReports.UI;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmIngresoCaja : Form
    {
        /// <summary>
        /// Member names matter beyond their numbers: the button handlers send TIA.ToString() to the
        /// stored procedure, so "FACTURAS_TALLER" or "NOTAS_CREDITO" is the literal value passed
        /// and renaming a member changes the query.
        /// </summary>
        private enum TIPO_DOCUMENTO_ALARMA
        {
            NINGUNO = -1,
            FACTURAS_DOMICILIO = 0,
            FACTURAS_CREDITO = 1,
            CAMBIOS_DEVOLUCIONES = 2,
            FACTURAS_TALLER = 3,
            NOTAS_CREDITO = 4
        }

        public enum TiposDeVale
        {
            DepositoCajaSeguridad,
            EfectivoCorteCaja,
            Faltante,
            PrestamoEmpleado,
            GastosCompras
        }

        public enum TiposDocumentos
        {
            NoConfigurado,
            FacturaContado,
            FacturaCredito,
            Recibo,
            CambioDevolucion,
            NotaCredito,
            NotaDebito,
            Cheque
        }


        private enum AccionPuntos
        {
            Nada,
            Acreditar,
            Redimir
        }

        /// <summary>
        /// The numbers 1 and 2 are compared against the casted value of opGridSeleccionado, so the
        /// option control's item values must use these same numbers.
        /// </summary>
        private enum GridSeleccionado
        {
            grPendientes = 1,
            grCancelados = 2
        }

        /// <summary>
        /// Retrieves the document by number and sends it to the printer that suits its type. Only
        /// four types have a branch; NINGUNO or any other value falls through the switch and prints
        /// nothing.
        /// </summary>
        private void ImprimirDocumento(string numerodocumento, TIPO_DOCUMENTO_ALARMA tp)
        {
            switch (tp)
            {
                // Credit and workshop invoices share one path: the record is looked up by number
                // alone, without the branch, and printing happens only if Recuperado was set.
                case TIPO_DOCUMENTO_ALARMA.FACTURAS_CREDITO:
                case TIPO_DOCUMENTO_ALARMA.FACTURAS_TALLER:
                    Factura Fcre = new Factura(ref psConnection);
                    Fcre.RecuperarRegistro(numerodocumento);
                    if (Fcre.Recuperado)
                        Fcre.ImprimirFactura(cajaid, cajeroid, UserLoginNew, false, Fcre.Es_CCP);
                    break;
                case TIPO_DOCUMENTO_ALARMA.FACTURAS_DOMICILIO:
                    Factura Fto = new Factura(ref psConnection);
                    // Home-delivery invoices are looked up by number and branch; TipoFactura 1
                    // additionally gets a route copy right after the invoice, any other type
                    // prints the invoice only.
                    if (Fto.RecuperarRegistro(numerodocumento, sSucursal))
                    {
                        if (Fto.TipoFactura == 1)
                        {
                            Fto.ImprimirFactura(cajaid, cajeroid, UserLoginNew, false, Fto.Es_CCP);
                            ImprimirCopiaRutero(Fto);
                        }
                        else
                            Fto.ImprimirFactura(cajaid, cajeroid, UserLoginNew, false, Fto.Es_CCP);
                    }
                    break;
                case TIPO_DOCUMENTO_ALARMA.CAMBIOS_DEVOLUCIONES:
                    CambioDevolucion cyr = new CambioDevolucion(psConnection);
                    cyr.RecuperarRegistro(numerodocumento, sSucursal);
                    if (cyr.Recuperado)
                        if (new Documento_Contables(psConnection, numerodocumento, sSucursal, Documento_Contables.Enumerador_Documentos_Contables.CambioDevolucion).
                            IncrementarCantidadImpresiones(cyr.Cantidad_Impresiones_Con_Exito > 0, UserLoginNew))
                        {
                            string impresora = "";
                            try
                            {
                                // A missing key makes AppSettings return null, so ToString throws,
                                // the catch leaves the name empty, and the letter-size default
                                // path below is used.
                                impresora = System.Configuration.ConfigurationSettings.AppSettings["Impresora_Cambio_Devolucion"].ToString();
                            }
                            catch
                            {
                                impresora = "";
                            }
                            if (!String.IsNullOrEmpty(impresora))
                            {
                                // Only this exact text selects the 3-inch impact report; any other
                                // non-empty value behaves the same as no setting at all.
                                if (impresora== "3 pulgadas - impacto")
                                {
                                    rptCambioDevolucionNCND3PLG rpt = new rptCambioDevolucionNCND3PLG(psConnection, numerodocumento, sSucursal);
                                    rpt.Document.Name = numerodocumento;


                                    try
                                    {
                                        int delay = this.ObtenerDelayMS();
                                        // The report is rendered first, then the thermal printer
                                        // is assigned; the pause before and after Print spaces the
                                        // job from the previous and next ones.
                                        rpt.Run();
                                        rpt.Document.Printer.PrinterName = System.Configuration.ConfigurationSettings.AppSettings["impresora_termica_caja"];
                                        System.Threading.Thread.Sleep(delay);
                                        rpt.Document.Print(false, false);
                                        System.Threading.Thread.Sleep(delay);
                                    }

                                    catch (Exception ex)
                                    {
                                        // If direct printing fails, the rendered report is opened
                                        // in a preview window inside the same MDI parent so the
                                        // cashier can print it by hand.
                                        CajaDialogo.Warning("No se pudo enviar orden de impresión directa..." + ex.Message);

                                        frmReporteador reportadorvar = new frmReporteador(rpt);
                                        reportadorvar.MdiParent = this.MdiParent;
                                        reportadorvar.Show();
                                    }
                                }
                                else
                                {

                                    rptCambioDevolucion FC = new rptCambioDevolucion(psConnection, numerodocumento, sSucursal);
                                    FC.Document.Name = numerodocumento;
                                    ImprimirDocumentoPapelTamañoFacturaCredito(FC);
                                }
                               
                            }
                            else
                            {
                                rptCambioDevolucion FC = new rptCambioDevolucion(psConnection, numerodocumento, sSucursal);
                                FC.Document.Name = numerodocumento;
                                ImprimirDocumentoPapelTamañoFacturaCredito(FC);
                            }


                        }
                    break;
                case TIPO_DOCUMENTO_ALARMA.NOTAS_CREDITO:
                    NotaCredito notacredito = new NotaCredito(psConnection);
                    if (notacredito.RecuperarRegistro(numerodocumento))
                        if (new Documento_Contables(psConnection, numerodocumento, sSucursal, Documento_Contables.Enumerador_Documentos_Contables.NotasCredito).
                            IncrementarCantidadImpresiones(notacredito.Cantidad_Impresiones_Con_Exito > 0, UserLoginNew))
                        {
                            // A credit note is printed twice, first as Original and then as Copia,
                            // each on letter paper and sent to the inkjet printer from
                            // configuration.
                            rptNotaCreditoCarta rpt = new rptNotaCreditoCarta(psConnection, numerodocumento, rptNotaCreditoCarta.TipoImpresion.Original);
                            try
                            {
                                // If setting the paper size throws, the error is ignored and
                                // printing continues with whatever size the printer already has.
                                rpt.Document.Printer.PaperKind = PaperKind.Letter;
                            }
                            catch
                            {

                            }
                            int delay = 0;
                            delay = this.ObtenerDelayMS();
                            // The printer name is cleared before Run and the configured inkjet
                            // printer is assigned only afterwards, just before Print.
                            rpt.Document.Printer.PrinterName = "";
                            rpt.Run();
                            rpt.Document.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["impresora_inyeccion_caja"];

                            rpt.Document.Print(false, false);

                            System.Threading.Thread.Sleep(delay);

                            rptNotaCreditoCarta rpt2 = new rptNotaCreditoCarta(psConnection, numerodocumento, rptNotaCreditoCarta.TipoImpresion.Copia);
                            try
                            {
                                rpt2.Document.Printer.PaperKind = PaperKind.Letter;
                            }
                            catch
                            {

                            }
                            rpt2.Document.Printer.PrinterName = "";
                            rpt2.Run();
                            rpt2.Document.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["impresora_inyeccion_caja"];

                            rpt2.Document.Print(false, false);

                            System.Threading.Thread.Sleep(delay);
                        }
                    break;
            }




        }

        /// <summary>
        /// Prints one extra thermal copy of a delivery invoice, but only when the default invoice
        /// printer setting is "Termico_rpt_Dinamico" and the invoice has an expert-client id above
        /// 0 and an associated televentas ticket whose id is above 0; in every other case nothing
        /// is printed.
        /// </summary>
        private void ImprimirCopiaRutero(Factura fFactura)
        {
            // 2023-06-19 : Imprimir el rutero
            string impresora = "";
            try
            {
                impresora = System.Configuration.ConfigurationSettings.AppSettings["ImpresoraFacturaDefault"].ToString();
            }
            catch
            {
                impresora = "";
            }
            if (!String.IsNullOrEmpty(impresora))
            {
                if (impresora == "Termico_rpt_Dinamico")
                {
                    if (fFactura.Cliente_Experto_ID > 0 && fFactura.TicketTeleventasAsociado != null && fFactura.TicketTeleventasAsociado.TicketID > 0)
                    {
                        int delay = this.ObtenerDelayMS();
                        Reporte.rptFacturacionDinamico3plg2 Frpt = new Galnelin.CuentasxCobrar.Reporte.rptFacturacionDinamico3plg2(sSucursal, psConnection, fFactura.NumeroFactura, Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Copia);
                        // The banners chosen for the current client on this form are passed to the
                        // report, so the copy shows the same banners as the original.
                        Frpt.ListaBannerAplicar = this.ListaBannerAplicarACliente;
                        Frpt.Document.Name = "Copia Rutero " + fFactura.NumeroFactura;
                        Frpt.Document.Printer.PrinterName = System.Configuration.ConfigurationSettings.AppSettings["impresora_termica_caja"];
                        Frpt.Run();
                        Frpt.Document.Printer.PrinterSettings.Collate = true;
                        Frpt.Document.Printer.PrinterSettings.Copies = 1;
                        Frpt.Document.Print(false, false);
                        System.Threading.Thread.Sleep(delay);
                    }
                }
            }
        }
        /// <summary>
        /// On close the cash box is closed and both background workers are asked to cancel;
        /// CancelAsync only raises CancellationPending, so each worker stops only when its own work
        /// loop checks that flag.
        /// </summary>
        private void frmIngresoCaja_FormClosing(object sender, FormClosingEventArgs e)
        {
            AbrirCerrarCaja(false);

            bkgwInteraccion.CancelAsync();
            bkgwPendientesImprimir.CancelAsync();
        }


        /// <summary>
        /// Does nothing while the button's Tag is null. Otherwise prints every pending workshop
        /// invoice of this branch; any exception is shown and leaves the pending indicator as it
        /// was.
        /// </summary>
        private void cmdTaller_Click(object sender, EventArgs e)
        {
            if (cmdTaller.Tag != null)
            {
                TIPO_DOCUMENTO_ALARMA TIA = TIPO_DOCUMENTO_ALARMA.FACTURAS_TALLER;
                if (psConnection.State != System.Data.ConnectionState.Open)
                {
                    psConnection.Open();
                }
                try
                {
                    int delay = ObtenerDelayMS();
                    PgSqlCommand cmd = new PgSqlCommand("select * from public.sp_devuelve_documento_pendiente_imprimir " +
                           @"( :sucursal, :tipodocumento )", psConnection);
                    cmd.Parameters.Add("sucursal", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = sSucursal;
                    cmd.Parameters.Add("tipodocumento", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = TIA.ToString();
                    // The numbers are buffered and the reader closed before printing, because
                    // printing runs further commands on the same psConnection.
                    ArrayList lista = new ArrayList();
                    PgSqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        lista.Add(reader.GetString(0));
                    }
                    reader.Close();
                    foreach (string lst in lista)
                    {
                        ImprimirDocumento(lst, TIA);
                        // The configured delay separates consecutive print jobs; with three
                        // pending documents the loop pauses three times.
                        System.Threading.Thread.Sleep(delay);
                    }

                    // Index 1 of the ArrayList in the controller's Tag holds the pending count; it
                    // is reset to 0 and the button returns to the form's background colour only
                    // after all documents were printed without an exception.
                    if (ControladorPintadoBotonesDocumentosPendientes.Tag != null)
                        ((ArrayList)ControladorPintadoBotonesDocumentosPendientes.Tag)[1] = 0;
                    cmdTaller.BackColor = this.BackColor;

                }
                catch (Exception ex)
                {
                    CajaDialogo.Error(ex.Message);
                }
            }
        }


        /// <summary>
        /// For each pending credit note of the branch, prints the note and then the exchange or
        /// return document that recuperarcambioDevolucion finds for that note number, pausing after
        /// each job. Does nothing while the Tag is null.
        /// </summary>
        private void cmdNotasCredito_Click(object sender, EventArgs e)
        {
            if (cmdNotasCredito.Tag != null)
            {
                TIPO_DOCUMENTO_ALARMA TIA = TIPO_DOCUMENTO_ALARMA.NOTAS_CREDITO;
                if (psConnection.State != System.Data.ConnectionState.Open)
                {
                    psConnection.Open();
                }

                PgSqlCommand cmd = new PgSqlCommand("select * from public.sp_devuelve_documento_pendiente_imprimir " +
                           @"( :sucursal, :tipodocumento )", psConnection);
                cmd.Parameters.Add("sucursal", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = sSucursal;
                cmd.Parameters.Add("tipodocumento", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = TIA.ToString();
                ArrayList lista = new ArrayList();
                PgSqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    lista.Add(reader.GetString(0));
                }
                reader.Close();
                int delay = this.ObtenerDelayMS();
                foreach (string lst in lista)
                {
                    this.ImprimirDocumento(lst, TIA);

                    System.Threading.Thread.Sleep(delay);
                    this.ImprimirDocumento(recuperarcambioDevolucion(lst), TIPO_DOCUMENTO_ALARMA.CAMBIOS_DEVOLUCIONES);
                    System.Threading.Thread.Sleep(delay);
                }
                // Clears the pending indicator the same way as the workshop button once the loop
                // finishes.
                if (ControladorPintadoBotonesDocumentosPendientes.Tag != null)
                    ((ArrayList)ControladorPintadoBotonesDocumentosPendientes.Tag)[1] = 0;
                cmdNotasCredito.BackColor = this.BackColor;
            }

        }

        private void grFacturasPendientes_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {

        }

        private void tmVerificadorVales_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Prints one purchase voucher per row returned by the workshop voucher function for this
        /// branch, directly to the configured thermal printer through DevExpress ReportPrintTool.
        /// </summary>
        private void cmdValesTaller_Click(object sender, EventArgs e)
        {
            string sql = "select * from area_servicio.ft_proc_devuelve_datos_vale_taller(:p_sucursal)";

            try
            {
                PgSqlCommand cmd = new PgSqlCommand(sql, this.psConnection);
                cmd.Parameters.Add("p_sucursal", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = this.sSucursal;
                // The using covers the whole read loop, so the reader is disposed after the last
                // row or when any row throws.
                using (PgSqlDataReader DR = cmd.ExecuteReader())
                while (DR.Read())
                {
                    rptValeParaCompra a2r = new rptValeParaCompra(this.psConnection, DR.GetString("empleado_autorizo_firma"), DR.GetString("empleado_autoriza"),
                        DR.GetString("fecha"), DR.GetString("informacion_adicional"), DR.GetDecimal("Monto_vale"), DR.GetString("proveedor"), DR.GetString("tienda"),
                        DR.GetString("empleado_solicito"), DR.GetInt32("id_ordentrabajo"), DR.GetDecimal("impuesto"), DR.GetDecimal("total"));
                    // The printer key is read again for every row; a missing key throws inside the
                    // try and stops the loop.
                    string impresora_caja = ConfigurationManager.AppSettings["impresora_termica_caja"].ToString();

                    using (ReportPrintTool pt = new ReportPrintTool(a2r))
                    {
                        pt.Print(impresora_caja);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, on the query or on any voucher, shows the error and stops
                // tmVerificadorVales, so the timer does not keep retrying.
                CajaDialogo.Error("Error al intentar imprimir el vale de compra para el taller", ex);
                tmVerificadorVales.Stop();
            }


        }

        private void ctl_ingreso_recibos_ccp1_Load(object sender, EventArgs e)
        {

        }

        private void cmdCOnsultaFormaPago_Click(object sender, EventArgs e)
        {
            // Opens the payment-method query for the trimmed number typed in ultraTextEditor2 as a
            // non-modal window inside the same MDI parent.
            frmConsultaFormaPagoFactura fconsulta = new frmConsultaFormaPagoFactura(psConnection, this.ultraTextEditor2.Text.Trim(), false);
            fconsulta.MdiParent = this.MdiParent;

            fconsulta.Show();

        }
        private void btnEnrolar_Click(object sender, EventArgs e)
        {
            // The enrolment dialog is modal; afterwards the mechanic data is reloaded whatever the
            // dialog result, so the form reflects any change made.
            frmEnrolarCliente enrolar = new frmEnrolarCliente(tabla_cliente_experto, psConnection, sSucursal, UserLoginNew.CodigoEmpleado);
            enrolar.ShowDialog();
            obtenerDatosMecanico();
        }
        /// <summary>
        /// Marks an exchange or return for annulment. It acts only when the pending grid is
        /// selected and a row is active; the document type comes from the parent row's "tipo" cell.
        /// </summary>
        private void btnAnularFactura_Click(object sender, EventArgs e)
        {
            if ((GridSeleccionado)opGridSeleccionado.Value == GridSeleccionado.grPendientes && grFacturasPendientes.ActiveRow != null)
            {
                int i_TIPO = 0;
                try
                {
                    // A child row without a parent, or a value that does not convert, throws and
                    // is caught, leaving the type at 0, which hides the annul button.
                    i_TIPO = Convert.ToInt32(grFacturasPendientes.ActiveRow.ParentRow.Cells["tipo"].Value);
                }
                catch
                {
                    i_TIPO = 0;
                }
                if (i_TIPO > 0)
                {

                    // Only type 2 continues; other positive types fall through and nothing
                    // happens.
                    if (i_TIPO==2)
                    {
                        // A DarkGray row background is the mark of a document already flagged for
                        // annulment, so a second request is refused.
                        if (grFacturasPendientes.ActiveRow.CellAppearance.BackColor == Color.DarkGray)
                        {
                            AlertasSistema.Error("Éste Documento ya está Marcado para ser Anulado");
                            return;
                        }

                        //2023-05-26 : Validar si la venta tiene una comisión Pagada antes de anular.

                        try
                        {
                            string num_cambio_dev = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
                            PgSqlCommand fcm = new PgSqlCommand(@"select * from public.v2_dev_true_comision_pagada(:p_num_cambiodev)", psConnection);
                            fcm.Parameters.Add("p_num_cambiodev", PgSqlType.VarChar).Value = num_cambio_dev;
                            
                            // The function returns whether a paid commission is tied to this
                            // exchange; true, or any error during the check, stops the annulment
                            // before the reason dialog opens.
                            bool verificarsiPagada=Convert.ToBoolean(fcm.ExecuteScalar());
                            if (verificarsiPagada)
                            {
                                AlertasSistema.Error("¡No se puede anular éste Documento! \nHay una Comisión Pagada Asociada a él.");
                                return;
                            }
                        }
                        catch(Exception ex)
                        {
                            AlertasSistema.Error("No se pudo recuperar los datos para éste procedimiento" + ex.Message + ex.Source + ex.StackTrace);
                            return;
                        }

                        try
                        {
                            string num_cambio_dev = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
                            frmMotivosAnulacion motivosanulacion = new frmMotivosAnulacion(psConnection, sSucursal, UserLoginNew, num_cambio_dev);
                            motivosanulacion.ShowDialog();
                            // Only a Yes result from the reasons dialog counts as marked: the
                            // button is hidden and the grids are reloaded through CargarFacturas.
                            if (motivosanulacion.DialogResult == DialogResult.Yes)
                            {

                                btnAnularFactura.Visible = false;
                                CargarFacturas();
                            }
                        }
                        catch (Exception ex)
                        {
                            AlertasSistema.Warning("No se pudo marcar para Anular el documento...\n\nMotivo: \n" + ex.Message);

                        }
                    }
                }
                else
                {
                    btnAnularFactura.Visible = false;
                }
            }
        }

        /// <summary>
        /// Unenrolment is allowed only when relacionAprobada is true, and only after the cashier
        /// confirms.
        /// </summary>
        private void btnDesenrolar_Click(object sender, EventArgs e)
        {
            if (this.relacionAprobada == true)
            {
                if (CajaDialogo.Question("Esta seguro en querer desenrolar?") == DialogResult.Yes)
                {
                    // Row 0 of tabla_cliente_experto must exist; its columns 8 and 0 are converted
                    // to integers and passed to the contact dialog, and the mechanic data is
                    // reloaded after it closes.
                    frmInformacionContacto frmContacto = new frmInformacionContacto(Convert.ToInt32(this.tabla_cliente_experto.Rows[0][8]), 
                        Convert.ToInt32(tabla_cliente_experto.Rows[0][0]), this.sSucursal, this.UserLoginNew.CodigoEmpleado, psConnection);
                    frmContacto.ShowDialog();
                    obtenerDatosMecanico();
                }

            }
            else
            {
                CajaDialogo.Information("Este contacto no se puede desenrolar debido a que no esta relacionado con ningun taller");
            }
        }
    }
}
