/*
 * Handles the invoice button of the new-invoice form. A chain of checks runs first, and any of
 * them can stop the click with a message: the subtotal, short-term credit for forms of payment 5
 * and 6 (aval, expert client, credit limit, overdue balance, authorization dialog), the billing
 * type, credit accounts and authorization level 15 for spare-sheet or forced billing. After
 * confirmation, a Core.Factura is built on a second PostgreSQL connection. Counter sales can
 * rewrite the form of payment and detail rows through dialogs before the invoice is rebuilt. The
 * invoice, commissions and quote are then saved inside one transaction on that connection, and
 * follow-up dialogs and a form reset run after the commit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinDock;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using CajaDialogo = Core.Clases.CajaDialogo;

namespace Galnelin.Bodega.V2.Facturacion.Forms
{
    public partial class frmFacturacion_Nuevo : Form
    {
        /// <summary>
        /// The checks run in order, and the first failing one returns, so no invoice object is
        /// built before the confirmation prompt. The form-level flags Pro_Es_Factura_CCP and pasar
        /// are set during this click and read later in the same click.
        /// </summary>
        private void cmdFacturar_Click(object sender, EventArgs e)
        {

            // The form of payment is read once here. Later branches compare against this copy, and
            // rejections write it back into cmbFormaPago, as does the CCP reset at the end.
            var formaPago = (int)cEncabezadoFactura2.cmbFormaPago.Value;

            // pscConnection has to be open because the authorization dialogs below receive it
            // directly.
            if (pscConnection.State != ConnectionState.Open)
            {
                pscConnection.Open();
            }

            // Reset on every click so a CCP approval from an earlier attempt can't carry over.
            // Only the approved short-term credit path sets it true, and it decides whether CCP
            // fields are stamped on the invoice and whether the payment combos are reset at the
            // end.
            Pro_Es_Factura_CCP = false;
            // Subtotals up to and including 0.01 are rejected, so 0.01 stops here and 0.02 goes
            // on. Convert.ToDecimal(0.01) turns the double literal into 0.01m.
            if (cDetalleFactura1.SubTotal <= Convert.ToDecimal(0.01))
            {
                MessageBox.Show("El subtotal debe ser mayor a Cero", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The total, not the subtotal, is compared with the aval's available credit and passed
            // to the authorization dialog.
            decimal totalFactura = cDetalleFactura1.Total;

            // The short-term credit path passes only when the branch allows CCP, the current
            // vendor is an aval, an expert client card was read, the total fits the available
            // amount, the client has no overdue balance, the authorization dialog returns OK and
            // the chosen aval qualifies. Any other outcome shows a dialog and returns.
            if (formaPago == 5 || formaPago == 6)
            {
                if (Pro_SucursalFacturaCCP)
                {
                    if (Pro_Vendedor_EsAval)
                    {
                        if (Pro_ClienteExperto != 0)
                        {
                            // The comparison is strict. With 1,000.00 available, a total of
                            // 1,000.00 passes and 1,000.01 is rejected.
                            if (totalFactura > Pro_Monto_Disponible_Vendedor)
                            {

                                CajaDialogo.CajaDialogo.Show(this.FindForm(), "Facturación Credito Corto Plazo", "No se puede facturar por Credito Corto Plazo. El aval no tiene el suficiente crédito para realizar la transacción, intente con otra forma de pago. ", CajaDialogo.CajaDialogo.BotonesDialogo.BotonAceptar);
                                // On rejection the payment type combo is set to 1 and the form of
                                // payment combo gets back the value read at entry. Several of the
                                // other CCP rejections below repeat this same pair of writes.
                                cEncabezadoFactura2.cmbTipoPago.Value = 1;
                                cEncabezadoFactura2.cmbFormaPago.Value = formaPago;
                                return;
                            }
                            else
                            {
                                // From here on this click counts as a short-term credit sale. The
                                // steps that follow can still return, and in that case the flag
                                // stays true until the next click resets it.
                                Pro_Es_Factura_CCP = true;
                                ValidacionCreacionCuentaCreditoExperto(formaPago);
                                cOpcionesFactura1.txtCodigoVendedor.Text = Pro_CodigoVendedor;
                                // Pro_CuentaCredito_CCP is read only after
                                // ValidacionCreacionCuentaCreditoExperto has run for this form of
                                // payment. The overdue check reports through Pro_TieneSaldoVencido
                                // and Pro_Monto_Vencido, which the next lines read.
                                ValidarClienteTieneSaldosVencidos(Pro_CuentaCredito_CCP.Trim());

                                if (Pro_TieneSaldoVencido)
                                {
                                    // The overdue amount is formatted with {0:C}, so the symbol
                                    // and decimals follow the current culture.
                                    CajaDialogo.CajaDialogo.Show(this.FindForm(), "Facturación Credito Corto Plazo", "No se puede facturar por Crédito Corto Plazo. El cliente tiene saldo de " + string.Format("{0:C}", Pro_Monto_Vencido) + " intente con otra forma de pago. ", CajaDialogo.CajaDialogo.BotonesDialogo.BotonAceptar);
                                    cEncabezadoFactura2.cmbTipoPago.Value = 1;
                                    cEncabezadoFactura2.cmbFormaPago.Value = formaPago;
                                    return;
                                }


                                // The authorization dialog gets the open pscConnection, level 31,
                                // the branch, the trimmed credit account and the invoice total.
                                // Only an OK result lets the sale continue, and the dialog
                                // supplies the chief and aval codes read below.
                                global::Core.Credito_Corto_Plazo.frmValidarNivelAutorizacion fv = new global::Core.Credito_Corto_Plazo.frmValidarNivelAutorizacion(pscConnection, 31, soSucursal.NumSucursal, Pro_CuentaCredito_CCP.Trim(), totalFactura, UserActual);
                                fv.ShowDialog();
                                if (fv.DialogResult != DialogResult.OK)
                                {
                                    cEncabezadoFactura2.cmbTipoPago.Value = 1;
                                    cEncabezadoFactura2.cmbFormaPago.Value = formaPago;
                                    return;
                                }
                                Pro_JefeComercial_Autorizo = fv.Pro_CodigoJefeComercialSeleccionado;
                                Pro_VendedorAval = fv.Pro_CodigoVendedorSeleccionado;
                                // Cleared before ValidarVendedorEsAval and read right after it, so
                                // only a true set during this call lets the chosen aval through. A
                                // value left from an earlier check can't approve it.
                                Pro_VendedorAvalAplicaCCP = false;
                                ValidarVendedorEsAval(Pro_VendedorAval, true);
                                if (!Pro_VendedorAvalAplicaCCP)
                                {
                                    CajaDialogo.CajaDialogo.Show(this.FindForm(), "Facturación Credito Corto Plazo", "El aval que ingresó claves no está habilitado para facturar con Credito a Corto Plazo.", CajaDialogo.CajaDialogo.BotonesDialogo.BotonAceptar);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // A lone "0" in the exclusive-client field counts as empty. After
                            // that, any remaining text means an exclusive client's card was read,
                            // which blocks CCP. An empty field means no expert card was read, and
                            // the user is asked to swipe one.
                            if (cEncabezadoFactura2.txtClienteExclusivo.Text == "0")
                            {
                                cEncabezadoFactura2.txtClienteExclusivo.Text = "";
                            }
                            if (!string.IsNullOrEmpty(cEncabezadoFactura2.txtClienteExclusivo.Text) || cEncabezadoFactura2.txtClienteExclusivo.Text.Length == 1)
                            {
                                CajaDialogo.CajaDialogo.Show(this.FindForm(), "Facturación Credito Corto Plazo", "No se puede facturar porque se deslizó la  tarjeta de un cliente exclusivo", CajaDialogo.CajaDialogo.BotonesDialogo.BotonAceptar);
                                cEncabezadoFactura2.cmbTipoPago.Value = 1;
                                cEncabezadoFactura2.cmbFormaPago.Value = formaPago;
                                return;
                            }
                            else
                            {
                                CajaDialogo.CajaDialogo.Show(this.FindForm(), "Facturación Credito Corto Plazo", "Es necesario que deslice la tarjeta de un cliente experto para poder facturar con Credito a Corto Plazo. ", CajaDialogo.CajaDialogo.BotonesDialogo.BotonAceptar);
                                cEncabezadoFactura2.cmbTipoPago.Value = 1;
                                cEncabezadoFactura2.cmbFormaPago.Value = formaPago;
                                return;
                            }

                        }
                    }
                    else
                    {
                        // Reached when the logged-in vendor is not an aval. The whole CCP path
                        // needs the user to be one before any client check runs.
                        CajaDialogo.CajaDialogo.Show(this.FindForm(), "Facturación Credito Corto Plazo", "Usted no está habilitado como aval para otorgar creditos a corto plazo. Por favor comuníquelo a su jefe inmediato. ", CajaDialogo.CajaDialogo.BotonesDialogo.BotonAceptar);
                        cEncabezadoFactura2.cmbTipoPago.Value = 1;
                        cEncabezadoFactura2.cmbFormaPago.Value = formaPago;
                        return;
                    }
                }
                else
                {
                    // When the branch doesn't allow CCP, forms of payment 5 and 6 are refused and
                    // the combos are left as they are.
                    if (formaPago == 5 || formaPago == 6)
                    {
                        CajaDialogo.CajaDialogo.Show(this.FindForm(), "Facturación Credito Corto Plazo", "Esta sucursal no tiene habilitada la facturación por Credito a Corto Plazo. Por favor cambie la forma de pago.", CajaDialogo.CajaDialogo.BotonesDialogo.BotonAceptar);
                        return;
                    }
                }
            }

            // A billing type of Nada stops the click with an error. Any other type goes on to the
            // credit account checks.
            if (cEncabezadoFactura2.TipoFacturacion != Core.Tools.TipoFacturacion.Nada)
            {
                // The inner credit checks run only when the header is not marked CCP and holds a
                // client credit with a non-empty account number. Sales without such an account
                // skip them.
                if (!(formaPago == 5 && formaPago == 6 || cEncabezadoFactura2.Es_CCP || cEncabezadoFactura2.ClienteCredito == null || cEncabezadoFactura2.ClienteCredito.CuentaCredito == null || cEncabezadoFactura2.ClienteCredito.CuentaCredito == ""))
                {
                    // Incobrable accounts are refused outright. The others need a purchase order
                    // number and then a positive day count in txtDias, checked in that order.
                    if (cEncabezadoFactura2.ClienteCredito.Es_Incobrable == true)
                    {
                        MessageBox.Show("Esta es una cuenta incobrable y como tiene saldos vencidos no se le puede facturar.\nPara mayor informacion consulte al Departamento de Creditos!!!", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        if (cEncabezadoFactura2.OrdenCompra == "" || cEncabezadoFactura2.OrdenCompra == null || cEncabezadoFactura2.OrdenCompra == DBNull.Value.ToString())
                        {
                            MessageBox.Show("Esta compra es al credito, Favor ingrese el Numero de Orden de Compra!", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            cEncabezadoFactura2.txtOrdenCompra.Focus();
                            return;
                        }
                        else
                        {
                            // The editor value goes through Convert.ToInt32, and zero or a
                            // negative number of days stops the sale with the credit department
                            // message.
                            if (Convert.ToInt32(cOpcionesFactura1.txtDias.Value) <= 0)
                            {
                                CajaDialogo.CajaDialogo.Error("Esta cuenta no tiene configurado los dias credito...Consulte departamento de credito.");
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                AlertasSistema.Error("No se ha asignado el tipo de facturacion!");
                return;
            }
            // ValidarCuentaCredito runs for every invoice with a non-empty credit account,
            // including CCP sales that skipped the checks above. A false result returns without a
            // message from this method.
            if (cEncabezadoFactura2.ClienteCredito != null && cEncabezadoFactura2.ClienteCredito.CuentaCredito != null && cEncabezadoFactura2.ClienteCredito.CuentaCredito != "")
            {
                if (!ValidarCuentaCredito(cEncabezadoFactura2.ClienteCredito))
                {
                    return;
                }
            }
            // From here on, exceptions not handled inside are caught at the end of the method and
            // shown with AlertasSistema.Error.
            try
            {
                // Spare-sheet and forced billing without a credit account need authorization level
                // 15 at this branch. That comes either from the user's own rights or from the key
                // dialog.
                if (tFacturacion == Core.Tools.TipoFacturacion.HojaRepuesto || tFacturacion == Core.Tools.TipoFacturacion.Forzada)
                {
                    if (cEncabezadoFactura2.ClienteCredito == null || cEncabezadoFactura2.ClienteCredito.CuentaCredito == null || cEncabezadoFactura2.ClienteCredito.CuentaCredito == "")
                    {
                        try
                        {
                            // Throwing here sends the missing-permission case into the same catch
                            // as a `GalnelinException` raised by the permission check itself. Both
                            // cases end at the key prompt.
                            if (!UserActual.TieneAutorizacionEnEsteNivel(UserActual.CodigoEmpleado.Trim(), 15, soSucursal.NumSucursal))
                                throw new Core.GalnelinException("No posee permisos para efectuar esta acción");
                        }
                        catch (Core.GalnelinException)
                        {
                            // Declining the question, or closing the key dialog without OK, ends
                            // the click before anything is built.
                            if (AlertasSistema.Question("Usted no tiene permisos para efectuar esta acción, ¿Desea ingresar clave?") != DialogResult.Yes)
                                return;
                            else
                            {
                                var ff = new Core.Users_Login.frmValidarNivelAutorizacionConClave(pscConnection, 15, soSucursal.NumSucursal);
                                if (ff.ShowDialog() != DialogResult.OK)
                                    return;
                            }
                        }
                    }
                }
                // The connection is opened again if needed, because the new connection below
                // copies its connection string and password.
                if (pscConnection.State != ConnectionState.Open)
                {
                    pscConnection.Open();
                }
                // With CodB set, the quick invoicing dialog supplies the client name and vendor
                // code. The header's Validating and KeyDown handlers and the vendor Validated
                // handler are then called directly, with a fresh CancelEventArgs and an Enter key
                // event, so the same lookups run as when the user types and presses Enter.
                if (CodB)
                {
                    frmOpcionesFacturacionRapida frm = new frmOpcionesFacturacionRapida();

                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {

                        cEncabezadoFactura2.NombreCliente = frm.txtcli.Text;
                        CancelEventArgs konchetumare = new CancelEventArgs(false);
                        cEncabezadoFactura2.txtNombreCliente_Validating(sender, konchetumare);
                        KeyEventArgs argumento_prueba = new KeyEventArgs(Keys.Enter);

                        cEncabezadoFactura2.txtNombreCliente_KeyDown(sender, argumento_prueba);
                        cOpcionesFactura1.txtCodigoVendedor.Text = frm.txtven.Text;
                        this.cOpcionesFactura1.txtCodigoVendedor_Validated(sender, e);
                    }
                    else
                    {
                        // A cancelled quick dialog sets pasar to false, which skips the whole
                        // invoicing block below. pasar is set back to true after that block.
                        pasar = false;
                    }
                }


                Boolean ExistenProductosEnExceso;

                // IsOk is evaluated only when pasar is true, and both must hold before the detail
                // grid is checked.
                if (pasar)
                    if (this.IsOk())
                    {
                        ExistenProductosEnExceso = false;
                        // Each row's codigoproducto is passed as a string and its cantidad as an
                        // int. The loop stops at the first row for which VerificarGrid returns
                        // true, and an empty grid leaves the flag false.
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow fila in cDetalleFactura1.grdDetalle.Rows)
                        {
                            if (cDetalleFactura1.VerificarGrid(Convert.ToString(fila.Cells["codigoproducto"].Value), Convert.ToInt32(fila.Cells["cantidad"].Value)))
                            {
                                ExistenProductosEnExceso = true;
                                break;
                            }
                            else
                            {
                                ExistenProductosEnExceso = false;
                            }
                        }

                        if (ExistenProductosEnExceso == false || false)
                        {

                            // Answering No skips the build but still reaches the CCP combo reset
                            // that follows this block.
                            if (AlertasSistema.Question("¿Esta seguro que desea facturar los productos actuales?") == DialogResult.Yes)
                            {
                                // A separate connection is opened from pscConnection's connection
                                // string, with the password copied across separately. Every object
                                // below is built on it, and the transaction is begun on it.
                                PgSqlConnection Nconnection = new PgSqlConnection(pscConnection.ConnectionString);
                                Nconnection.Password = pscConnection.Password;
                                Nconnection.Open();
                                // ClienteCredito here is a Core.Factura used only as the source of
                                // the client's name, RTN and fiscal fields, and for the DEI
                                // requirement check. Its CuentaCredito comes from the header.
                                Core.Factura ClienteCredito = new Core.Factura(ref Nconnection);
                                ClienteCredito.CuentaCredito = cEncabezadoFactura2.ClienteCredito;
                                Core.Factura miFactura = null;
                                // A NullReferenceException while building or filling the invoice
                                // is taken to mean missing required fields. The message includes
                                // the exception text, and the click ends.
                                try
                                {
                                    miFactura = BuildFactura(ref Nconnection);
                                    // Asignar datos del cliente
                                    miFactura.NombreCliente = ClienteCredito.NombreCliente;
                                    miFactura.RTN_Cliente = ClienteCredito.RTN_Cliente;
                                    miFactura.CambiosFiscales_NombreyApellidoCliente = ClienteCredito.CambiosFiscales_NombreyApellidoCliente;
                                    miFactura.CambiosFiscales_NumeroIdentificacionCliente = ClienteCredito.CambiosFiscales_NumeroIdentificacionCliente;
                                    miFactura.CambiosFiscales_TipoDocumentoCliente = ClienteCredito.CambiosFiscales_TipoDocumentoCliente;
                                    miFactura.DestinoFiscal = ClienteCredito.DestinoFiscal;
                                }
                                catch (NullReferenceException nre)
                                {
                                    AlertasSistema.Error("No se puede facturar en este momento ya que faltan algunos campos indispensables, favor revise la factura y vuelva a intentar.\n" + nre.Message);
                                    return;
                                }
                                // A total of zero or less is refused with AlertasSistema.Fatal,
                                // and nothing is saved.
                                if (miFactura.Total > 0)
                                {
                                    Boolean Cero = false;
                                    // For payment type 2 the commission date is pushed 1,000 years
                                    // ahead and Cero is set. A date in year N is recorded in year
                                    // N+1000, and the mechanic commission is not counted as
                                    // created.
                                    DateTime fechaactual = Core.Tools.FacturacionDate(ref Nconnection, soSucursal.NumSucursal);
                                    if ((int)cEncabezadoFactura2.TipoPago == 2)
                                    {
                                        Cero = true;
                                        fechaactual = fechaactual.AddYears(1000);
                                    }
                                    decimal ctcjp = 0;
                                    // dCTC enters the commission calculations only for form of
                                    // payment 3. Every other form passes 0.
                                    if ((int)cEncabezadoFactura2.FormaPago == 3)
                                    {
                                        ctcjp = dCTC;
                                    }
                                    else
                                    {
                                        ctcjp = 0;
                                    }
                                    Core.ComisionMecanico MecanicoComision = new Core.ComisionMecanico(ref Nconnection);
                                    Boolean ComisionMecanicoCreada = false;
                                    if (cOpcionesFactura1.CodigoMecanico.Trim() != "")
                                    {
                                        Core.Mecanico elMecanico = new Core.Mecanico(ref Nconnection);
                                        if (elMecanico.RecuperarRegistro(cOpcionesFactura1.CodigoMecanico.Trim()))
                                        {
                                            // The mechanic's own rate, dISC and the card charge
                                            // feed CalcularComisionMecanico. The record is added
                                            // only when the mechanic code is found.
                                            decimal micomision = miFactura.Detalle.CalcularComisionMecanico(elMecanico.Comision, dISC, ctcjp);
                                            MecanicoComision.AgregarRegistro("", cOpcionesFactura1.CodigoMecanico.Trim(), fechaactual, micomision, Cero, miFactura.Sucursal);
                                            ComisionMecanicoCreada = !Cero;
                                        }
                                    }
                                    // The vendor's AgregarRegistro takes its arguments in a
                                    // different order from the mechanic's: amount before date, and
                                    // no branch argument.
                                    Core.ComisionVendedor VendedorComision = new Core.ComisionVendedor(ref Nconnection);
                                    decimal elcomision = miFactura.Detalle.CalcularComisionVendedor(soSucursal.NumSucursal, tFacturacion, dISC, ctcjp, miFactura.TipoFactura);
                                    VendedorComision.AgregarRegistro("", cOpcionesFactura1.CodigoVendedor.Trim(), elcomision, fechaactual, Cero);
                                    Core.Cotizacion MiCotizacion = new Core.Cotizacion(ref Nconnection);
                                    // When the form has a quote number, that quote is marked as
                                    // invoiced if it can be loaded for this branch. An empty
                                    // number skips it.
                                    if (this.sNumeroCotizacion != "")
                                    {
                                        if (MiCotizacion.RecuperarRegistro(this.sNumeroCotizacion, this.soSucursal.NumSucursal))
                                        {
                                            MiCotizacion.Facturada = true;
                                            MiCotizacion.ModificarRegistro();
                                        }
                                    }
                                    // Exceptions raised here before the transaction starts go to
                                    // FacturaRollback with whatever commission and quote objects
                                    // the variables hold at that moment.
                                    try
                                    {
                                        string codigoVendedor = "";
                                        // codigoVendedor starts as the untrimmed mechanic code.
                                        // Later a non-empty mechanic code replaces it with its
                                        // trimmed form, and a non-empty result chooses the
                                        // mechanic commission function. A code of two spaces trims
                                        // to "" and goes to generar_comisiones instead.
                                        codigoVendedor = cOpcionesFactura1.CodigoMecanico;
                                        
                                        // The extra-financing fields come from the detail control
                                        // first. The counter dialog below can replace the bank and
                                        // term.
                                        miFactura.CodigoEmisorExtraFinanciamiento = cDetalleFactura1.CodigoEmisorExtraF;
                                        miFactura.TasaInteresExtraFinanciamientoComision = cDetalleFactura1.TasaInteresExtraF;
                                        miFactura.NumMesesExtraF = cDetalleFactura1.NumMesesExtraF;
                                        miFactura.CodigoVendedor = cOpcionesFactura1.CodigoVendedor.Trim();
                                        // Counter sales (cash type, POS billing) take the RTN,
                                        // identification type and client name typed on the form.
                                        // They then go through a payment pre-selection dialog and
                                        // the counter confirmation dialog, and cancelling the
                                        // confirmation ends the click.
                                        if (miFactura.Tipo_Factura == Core.Factura.Tipo_Factura_.Contado && miFactura.Tipo_Facturacion == Core.Factura.Tipo_Facturacion_.POS)
                                        {// actualizar datos fiscales del cliente a facturar
                                            miFactura.CambiosFiscales_NumeroIdentificacionCliente = cOpcionesFactura1.rtnCliente.Text;
                                            // An unset identification combo gives type 0.
                                            var tipoDocumentoCliente = 0; if (cOpcionesFactura1.cmbIdentificacion.Value != null) tipoDocumentoCliente = (int)cOpcionesFactura1.cmbIdentificacion.Value;
                                            miFactura.CambiosFiscales_TipoDocumentoCliente = tipoDocumentoCliente;
                                            miFactura.NombreCliente = cEncabezadoFactura2.txtNombreCliente.Text;
                                            var frmOptPrevs = new frmOpcionesPreviasFormaPagoFacturacion();
                                            Core.Tools.TiposPago formaPagoSeleccionada = default(Core.Tools.TiposPago);
                                            // If the pre-selection dialog is not confirmed, the
                                            // default TiposPago value is passed on to the
                                            // confirmation dialog.
                                            if (frmOptPrevs.ShowDialog() == DialogResult.OK) formaPagoSeleccionada = frmOptPrevs.FormaPagoSeleccionado;
                                            var miFormaPago = new Core.Facturacion.Formas.frmConfirmacionFacturaMostrador(ref Nconnection, formaPagoSeleccionada, miFactura, dsCotizacion1.cotizacionesdetalle, soSucursal.NumSucursal, cEncabezadoFactura2.CodigoEmisorExtraF, cEncabezadoFactura2.NumMeses, cDetalleFactura1);
                                            if (miFormaPago.ShowDialog() != DialogResult.OK) return;
                                            cDetalleFactura1.TipoPago = miFormaPago.FormaPagoDefinitiva;
                                            // The confirmed payment sets both the invoice's
                                            // Forma_Pago and the header combo: cash 1, electronic
                                            // wallet 2, external card 3, extra financing 4. A
                                            // value outside these four cases leaves both
                                            // unchanged. Extra financing also copies the chosen
                                            // bank and term into the header and the invoice.
                                            switch (miFormaPago.FormaPagoDefinitiva)
                                            {
                                                case Core.Tools.TiposPago.Efectivo: miFactura.Forma_Pago = Core.Factura.Forma_Pago_.Efectivo; cEncabezadoFactura2.cmbFormaPago.Value = 1; break;
                                                case Core.Tools.TiposPago.MonederoElectronico: miFactura.Forma_Pago = Core.Factura.Forma_Pago_.Tarjeta_Debito; cEncabezadoFactura2.cmbFormaPago.Value = 2; break;
                                                case Core.Tools.TiposPago.TarjetaExterna: miFactura.Forma_Pago = Core.Factura.Forma_Pago_.Tarjeta_Credito; cEncabezadoFactura2.cmbFormaPago.Value = 3; break;
                                                case Core.Tools.TiposPago.ExtraFinanciamiento:
                                                    miFactura.Forma_Pago = Core.Factura.Forma_Pago_.Extra_Financiamiento; cEncabezadoFactura2.cmbFormaPago.Value = 4; cEncabezadoFactura2.CodigoEmisorExtraF = miFactura.CodigoEmisorExtraFinanciamiento = miFormaPago.ExtraFinanciamiento_CodigoBancoSeleccionado;
                                                    cEncabezadoFactura2.NumMeses = miFactura.NumMesesExtraF = miFormaPago.ExtraFinanciamiento_PlazoMeses;
                                                    break;
                                            }
                                             // The form's detail rows are replaced by the rows in
                                             // the confirmation dialog's dataset, so edits made
                                             // there become the invoice detail. Rows.Add fills
                                             // columns by position, so the value order must follow
                                             // the cotizacionesdetalle column order. AsignarColumn
                                             // is applied to the six promotion columns.
                                             cDetalleFactura1.dsCotizacion1.cotizacionesdetalle.Clear();
                                            if (miFormaPago.FormaPagoDefinitiva == Core.Tools.TiposPago.Efectivo)
                                            {
                                                foreach (dsCotizacion.cotizacionesdetalleRow rowFacturaDetalle in miFormaPago.dsCotizacion1.cotizacionesdetalle.Rows)
                                                {
                                                    cDetalleFactura1.dsCotizacion1.cotizacionesdetalle.Rows.Add(rowFacturaDetalle.numerotransaccion, rowFacturaDetalle.numerocotizacion, rowFacturaDetalle.sucursal, rowFacturaDetalle.codigoproducto,
                                                    rowFacturaDetalle.cantidad, rowFacturaDetalle.descuento, rowFacturaDetalle.precioventa, rowFacturaDetalle.subtotal, rowFacturaDetalle.descripcion, rowFacturaDetalle.inventario,
                                                    rowFacturaDetalle.tipo, rowFacturaDetalle.tipoprecioacordado, rowFacturaDetalle.permitir_cambio_precio, rowFacturaDetalle.permitir_cambio_descuento,
                                                    rowFacturaDetalle.unidadventa, rowFacturaDetalle.porcentaje_descuento_obligatorio,
                                                    AsignarColumn(rowFacturaDetalle.Table.Columns["objeto_promocion"]), AsignarColumn(rowFacturaDetalle.Table.Columns["celda_padre"]), AsignarColumn(rowFacturaDetalle.Table.Columns["fila_padre_detalle"]),
                                                    AsignarColumn(rowFacturaDetalle.Table.Columns["es_producto_promocional"]), AsignarColumn(rowFacturaDetalle.Table.Columns["objeto_detalle_promo"]),
                                                    AsignarColumn(rowFacturaDetalle.Table.Columns["costo_producto_especial"]));
                                                }
                                            }
                                            else
                                            {
                                                foreach (dsCotizacion.cotizacionesdetalleRow rowFacturaDetalle in miFormaPago.dsCotizacion1.cotizacionesdetalle.Rows)
                                                {
                                                    cDetalleFactura1.dsCotizacion1.cotizacionesdetalle.Rows.Add(rowFacturaDetalle.numerotransaccion, rowFacturaDetalle.numerocotizacion, rowFacturaDetalle.sucursal, rowFacturaDetalle.codigoproducto,
                                                    rowFacturaDetalle.cantidad, rowFacturaDetalle.descuento, rowFacturaDetalle.precioventa, rowFacturaDetalle.subtotal, rowFacturaDetalle.descripcion, rowFacturaDetalle.inventario,
                                                    rowFacturaDetalle.tipo, rowFacturaDetalle.tipoprecioacordado, rowFacturaDetalle.permitir_cambio_precio, rowFacturaDetalle.permitir_cambio_descuento,
                                                    rowFacturaDetalle.unidadventa, rowFacturaDetalle.porcentaje_descuento_obligatorio,
                                                    AsignarColumn(rowFacturaDetalle.Table.Columns["objeto_promocion"]), AsignarColumn(rowFacturaDetalle.Table.Columns["celda_padre"]), AsignarColumn(rowFacturaDetalle.Table.Columns["fila_padre_detalle"]),
                                                    AsignarColumn(rowFacturaDetalle.Table.Columns["es_producto_promocional"]), AsignarColumn(rowFacturaDetalle.Table.Columns["objeto_detalle_promo"]),
                                                    AsignarColumn(rowFacturaDetalle.Table.Columns["costo_producto_especial"]));
                                                }
                                            }
                                        }
                                        // For a re-invoice, the DEI requirements are checked
                                        // against the fiscal data of the referenced invoice. If
                                        // that invoice can't be loaded, the check is skipped and
                                        // the re-invoice fields are still set. Otherwise the
                                        // form's RTN, identification and client name are checked.
                                        // The amount is subtotal minus discount, so 1,000 less 100
                                        // is checked as 900.
                                        if (EsRefacturacion)
                                        {
                                            var miFacturaRef = new Core.Factura(ref Nconnection);
                                            if (miFacturaRef.RecuperarRegistro(NumeroFacturaReferenciaRefactura))
                                                if (!ClienteCredito.ValidarRequisitosDEI(cDetalleFactura1.SubTotal - cDetalleFactura1.Descuento, miFacturaRef.CambiosFiscales_NumeroIdentificacionCliente, miFacturaRef.CambiosFiscales_TipoDocumentoCliente, miFacturaRef.CambiosFiscales_NombreyApellidoCliente))
                                                    return;
                                            miFactura.Es_Refactura = EsRefacturacion;
                                            miFactura.Numero_Factura_Referencia = NumeroFacturaReferenciaRefactura;
                                        }
                                        else if (!ClienteCredito.ValidarRequisitosDEI(cDetalleFactura1.SubTotal - cDetalleFactura1.Descuento, cOpcionesFactura1.rtnCliente.Text.Trim(), cOpcionesFactura1.cmbIdentificacion.Value, cEncabezadoFactura2.txtNombreCliente.Text.Trim()))
                                            return;
                                        try
                                        {
                                            // The invoice is built again from the form after the
                                            // counter dialog may have replaced detail rows and
                                            // payment fields. Values set on the earlier object are
                                            // not carried over; this build sets its own from the
                                            // header and ClienteCredito.
                                            miFactura = BuildFactura(ref Nconnection);
                                            miFactura.CodigoVendedor = cOpcionesFactura1.CodigoVendedor.Trim();
                                            miFactura.NombreCliente = ClienteCredito.NombreCliente;
                                            miFactura.RTN_Cliente = ClienteCredito.RTN_Cliente;
                                            miFactura.CambiosFiscales_NombreyApellidoCliente = ClienteCredito.CambiosFiscales_NombreyApellidoCliente;
                                            miFactura.CambiosFiscales_NumeroIdentificacionCliente = ClienteCredito.CambiosFiscales_NumeroIdentificacionCliente;
                                            miFactura.CambiosFiscales_TipoDocumentoCliente = ClienteCredito.CambiosFiscales_TipoDocumentoCliente;
                                            miFactura.DestinoFiscal = ClienteCredito.DestinoFiscal;
                                            miFactura.TicketTeleventasAsociado = ticket_televentas;
                                            miFactura.NumMesesExtraF = cEncabezadoFactura2.NumMeses;
                                            miFactura.CodigoEmisorExtraFinanciamiento = cEncabezadoFactura2.CodigoEmisorExtraF;
                                            // CCP fields are stamped only when the branch allows
                                            // CCP and this click passed the short-term credit
                                            // checks.
                                            if (Pro_SucursalFacturaCCP && Pro_Es_Factura_CCP)
                                            {
                                                miFactura.Es_CCP = Pro_Es_Factura_CCP;
                                                miFactura.CodigoVendedor_Aval = Pro_VendedorAval;
                                                miFactura.CCP_CodigoJefeComercial = Pro_JefeComercial_Autorizo;
                                            }
                                            if (EsRefacturacion)
                                            {
                                                miFactura.Es_Refactura = EsRefacturacion;
                                                miFactura.Numero_Factura_Referencia = NumeroFacturaReferenciaRefactura;
                                            }
                                        }
                                        catch (NullReferenceException nre)
                                        {
                                            AlertasSistema.Error("No se puede facturar en este momento ya que faltan algunos campos indispensables, favor revise la factura y vuelva a intentar.\n" + nre.Message);
                                            return;
                                        }

                                        // Branch "80" always gets DISTRIBUCION. Every other branch
                                        // takes CREDITO or CONTADO from the invoice type.
                                        if (soSucursal.NumSucursal.Trim() != "80")
                                        {
                                            if (miFactura.Tipo_Factura == Core.Factura.Tipo_Factura_.Credito)
                                            {
                                                miFactura.Origen_Facturacion = Core.Factura.ORIGEN_FACTURACION.CREDITO; 
                                            }
                                            else
                                            {
                                                miFactura.Origen_Facturacion = Core.Factura.ORIGEN_FACTURACION.CONTADO;
                                            }                                            
                                        }
                                        else
                                        {
                                            miFactura.Origen_Facturacion = Core.Factura.ORIGEN_FACTURACION.DISTRIBUCION;
                                        }

                                        // The commission date, card charge, mechanic commission,
                                        // vendor commission and quote are worked out again for the
                                        // rebuilt invoice, by the same rules as before the counter
                                        // dialog. The variables now hold new objects, and these
                                        // are the ones the transaction saves.
                                        Boolean CeroMecUsuario = false;
                                        DateTime FechaCifrarOrdenMsec = Core.Tools.FacturacionDate(ref Nconnection, soSucursal.NumSucursal);

                                        if ((int)cEncabezadoFactura2.TipoPago == 2)                                        
                                        {
                                            CeroMecUsuario = true;
                                            FechaCifrarOrdenMsec = FechaCifrarOrdenMsec.AddYears(1000);
                                        }

                                        decimal ctcjpfp = 0;

                                        if ((int)cEncabezadoFactura2.FormaPago == 3)
                                        {
                                            ctcjpfp = dCTC;
                                        }
                                        else
                                        {
                                            ctcjpfp = 0;
                                        }

                                        MecanicoComision = new Core.ComisionMecanico(ref Nconnection);
                                        ComisionMecanicoCreada = false;

                                        if (cOpcionesFactura1.CodigoMecanico.Trim() != "")
                                        {
                                            Core.Mecanico elMecanicoFP = new Core.Mecanico(ref Nconnection);

                                            if (elMecanicoFP.RecuperarRegistro(cOpcionesFactura1.CodigoMecanico.Trim()))
                                            {
                                                decimal micomisionfp = miFactura.Detalle.CalcularComisionMecanico(elMecanicoFP.Comision, dISC, ctcjpfp);
                                                MecanicoComision.AgregarRegistro("", cOpcionesFactura1.CodigoMecanico.Trim(), FechaCifrarOrdenMsec, micomisionfp, CeroMecUsuario, miFactura.Sucursal);
                                                ComisionMecanicoCreada = !CeroMecUsuario;
                                            }
                                        }

                                        VendedorComision = new Core.ComisionVendedor(ref Nconnection);
                                        decimal elcomisionfp = miFactura.Detalle.CalcularComisionVendedor(soSucursal.NumSucursal, tFacturacion, dISC, ctcjpfp, miFactura.TipoFactura);
                                        VendedorComision.AgregarRegistro("", cOpcionesFactura1.CodigoVendedor.Trim(), elcomisionfp, FechaCifrarOrdenMsec, CeroMecUsuario);
                                        MiCotizacion = new Core.Cotizacion(ref Nconnection);

                                        if (this.sNumeroCotizacion != "")
                                        {
                                            if (MiCotizacion.RecuperarRegistro(this.sNumeroCotizacion, this.soSucursal.NumSucursal))
                                            {
                                                MiCotizacion.Facturada = true;
                                                MiCotizacion.ModificarRegistro();
                                            }
                                        }

                                        // Every object is pointed at Nconnection right before the
                                        // transaction is begun on it.
                                        miFactura.Connection = Nconnection;
                                        VendedorComision.Connection = Nconnection;
                                        MecanicoComision.Connection = Nconnection;
                                        MiCotizacion.Connection = Nconnection;

                                        var myTransaccion = Nconnection.BeginTransaction();
                                        var TodoBienFacturar = false;
                                        try
                                        {
                                            // The saves run in this order: invoice, promotions,
                                            // vendor commission, quote, then the commission
                                            // function and loyalty points. A false result from any
                                            // save throws a message, which the catch shows after
                                            // rolling back.
                                            if (miFactura.SalvarBaseDatos(mcCambio))
                                            {
                                                // The user token is finalized on pscConnection, not
                                                // Nconnection, and cleared from the form. The detail
                                                // control's fiscal fields and extra-data flag are
                                                // reset at the same point.
                                                Clases.AuthorizationApi.FinalizarToken(Pro_userToken, pscConnection);
                                                Pro_userToken = null;
                                                VendedorComision.NumeroFactura = miFactura.NumeroFactura;
                                                cDetalleFactura1.CambiosFiscales_TipoDocumentoIdentificacionCliente = 0;
                                                cDetalleFactura1.CambiosFiscales_Numero_documento = "";
                                                cDetalleFactura1.CambiosFiscales_Nombre_y_Apellido = "";
                                                cDetalleFactura1.LlegoATopeParaPedirDatosExtras = false;

                                                // Each applied promotion is tagged with the trimmed
                                                // invoice number before its header row is written on
                                                // Nconnection.
                                                foreach (Clases.FacturaPromocionTipo promoAplicada in cDetalleFactura1.CombosPromosAplicadosAFactura)
                                                {
                                                    promoAplicada.NumeroFactura = miFactura.NumeroFactura.Trim();
                                                    promoAplicada.GrabarEncabezadoTablaIntermedia(ref Nconnection);
                                                }
                                                
                                                if (VendedorComision.SalvarBaseDatos())
                                                {
                                                    // The mechanic commission gets the invoice number
                                                    // here but is not saved in this chain. It is handed
                                                    // to FacturaCommit after the commit.
                                                    MecanicoComision.NumeroFactura = miFactura.NumeroFactura;
                                                    if (MiCotizacion.SalvarBaseDatos())
                                                    {
                                                        bool flag = true;
                                                        // si se tiene mecanico, se calculan las comisiones de talleres
                                                        if (!String.IsNullOrEmpty(cOpcionesFactura1.CodigoMecanico))
                                                        {
                                                            codigoVendedor = cOpcionesFactura1.CodigoMecanico.Trim();
                                                        }
                                                        // A non-empty code calls generar_comision_mecanico
                                                        // for that mechanic. An empty one calls
                                                        // generar_comisiones for the invoice.
                                                        if (codigoVendedor != "")
                                                        {
                                                            decimal comisionMecanico;
                                                            comisionMecanico = 0;
                                                            PgSqlCommand PgCommmand = new PgSqlCommand("SELECT * FROM funciones.generar_comision_mecanico(:numerofactura, :sucursal, :codigomecanico);", Nconnection);
                                                            PgCommmand.Parameters.Add("numerofactura", PgSqlType.VarChar).Value = miFactura.NumeroFactura;
                                                            PgCommmand.Parameters.Add("sucursal", PgSqlType.Char).Value = miFactura.Sucursal;
                                                            PgCommmand.Parameters.Add("codigomecanico", PgSqlType.VarChar).Value = codigoVendedor;
                                                            ComisionMecanicoCreada = false;
                                                            // The mechanic function runs only when
                                                            // opcionGenerarComision is checked; otherwise
                                                            // Comision is left untouched and
                                                            // ComisionMecanicoCreada stays false. A result of 0
                                                            // also leaves it false. A PgSqlException clears
                                                            // flag, which later throws before the commit.
                                                            if ((bool)cOpcionesFactura1.opcionGenerarComision.Value == true)
                                                            {
                                                                try
                                                                {
                                                                    comisionMecanico = Convert.ToDecimal(PgCommmand.ExecuteScalar());
                                                                }
                                                                catch (PgSqlException ex)
                                                                {
                                                                    string el = ex.Message;
                                                                    flag = false;
                                                                    Console.WriteLine(ex.Message);
                                                                }
                                                                if (comisionMecanico != 0)
                                                                {
                                                                    ComisionMecanicoCreada = true;
                                                                }
                                                                MecanicoComision.Comision = comisionMecanico;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            decimal comisionVendedor;
                                                            comisionVendedor = 0;
                                                            // The call text uses :numerofactura twice, and one
                                                            // parameter of that name is added, typed Char here
                                                            // rather than VarChar as in the mechanic call. A
                                                            // PgSqlException leaves the commission at 0 and
                                                            // clears flag.
                                                            PgSqlCommand PgCommmand = new PgSqlCommand("SELECT * FROM funciones.generar_comisiones(:numerofactura, :numerofactura, :sucursal);", Nconnection);
                                                            PgCommmand.Parameters.Add("numerofactura", PgSqlType.Char).Value = miFactura.NumeroFactura;
                                                            PgCommmand.Parameters.Add("sucursal", PgSqlType.Char).Value = miFactura.Sucursal;
                                                            try
                                                            {
                                                                comisionVendedor = Convert.ToDecimal(PgCommmand.ExecuteScalar());
                                                            }
                                                            catch (PgSqlException ex)
                                                            {
                                                                string el = ex.Message;
                                                                flag = false;
                                                                Console.WriteLine(ex.Message);
                                                            }
                                                            VendedorComision.Comision = comisionVendedor;
                                                        }
                                                        // Loyalty points are handled on Nconnection after
                                                        // the commission step and before the final check,
                                                        // whatever flag holds.
                                                        miFactura.Revisar_Actualiza_Puntos_Lealtad_Factura_Credito_Cuenta_Acumula_Puntos(0, ref Nconnection);

                                                        // The commit needs flag to be true and
                                                        // ValidadFacturaGrabacion to accept the saved
                                                        // invoice. Either failure throws, and the catch
                                                        // rolls back.
                                                        if (flag)
                                                        {
                                                            if (miFactura.ValidadFacturaGrabacion(ref Nconnection))
                                                            {
                                                                myTransaccion.Commit();
                                                                TodoBienFacturar = true;
                                                            }
                                                            else
                                                            {
                                                                throw new Exception("No se genero correctamente la factura, favor comunicarse con sistemas.");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            throw new Exception("No se pudo salvar el registro de la comisión del mecánico en la base de datos.");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        throw new Exception("No se pudo salvar la cotizacion.");
                                                    }
                                                }
                                                else
                                                {
                                                    throw new Exception("No se pudo salvar comision del vendedor.");
                                                }
                                            }
                                            else
                                            {
                                                throw new Exception("No se pudo salvar el registro de la factura y factura detalle en la base de datos.");
                                            }

                                            // Everything from here on runs only after a successful
                                            // commit. An exception in these follow-up steps is only
                                            // reported, because the transaction has already
                                            // committed.
                                            if (TodoBienFacturar)
                                            {
                                                // FacturaCommit receives ComisionMecanicoCreada as
                                                // last set, which can come from the commission
                                                // function result rather than the earlier
                                                // calculation.
                                                FacturaCommit(miFactura, VendedorComision, MecanicoComision, MiCotizacion, ComisionMecanicoCreada, ref Nconnection);
                                                if (Pro_SucursalFacturaCCP)
                                                {
                                                    // On CCP branches the vendor's CCP credit is
                                                    // requested again through
                                                    // ObtenerMontoCreditoCCPVendedor, and the CCP panel
                                                    // is hidden.
                                                    ObtenerMontoCreditoCCPVendedor(Pro_CodigoVendedor, false);
                                                    if (pnlAplicaCCP.Visible)
                                                    {
                                                        pnlAplicaCCP.Visible = false;
                                                    }
                                                }

                                                // Applied promotions are cleared only after they
                                                // were written and the commit succeeded.
                                                cDetalleFactura1.CombosPromosAplicadosAFactura.Clear();

                                                if (miFactura.Cliente_Exclusivo_ID > 0 || miFactura.Cliente_Experto_ID > 0)
                                                {
                                                    // The client update question defaults to No. When
                                                    // both IDs are set, the exclusive ID is used.
                                                    if (MessageBox.Show("¿Desea Actualizar los datos del Cliente?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                                    {
                                                        if (miFactura.Cliente_Exclusivo_ID > 0)
                                                        {
                                                            frmActualizarDatosClienteLealtadBoletos frm = new frmActualizarDatosClienteLealtadBoletos(miFactura.Cliente_Exclusivo_ID, ref Nconnection);
                                                            frm.ShowDialog();
                                                        }
                                                        else
                                                        {
                                                            frmActualizarDatosClienteLealtadBoletos frm = new frmActualizarDatosClienteLealtadBoletos(miFactura.Cliente_Experto_ID, ref Nconnection);
                                                            frm.ShowDialog();
                                                        }
                                                    }
                                                }
                                                
                                                if (tFacturacion == Core.Tools.TipoFacturacion.Normal)
                                                {                                                    
                                                    // Normal billing opens the automatic requisition
                                                    // form when verificarProductosSinInventarios reports
                                                    // items for this invoice or branch delivery is
                                                    // checked. The form gets the detail grid and the
                                                    // invoice number.
                                                    if (verificarProductosSinInventarios(miFactura.NumeroFactura) || chkEntregaSucursal.Checked)
                                                    {
                                                        Core.Requisicion.RequisicionesAutomaticas.FrmRequisicionAutomaticaPorVenta frmrqau = new Core.Requisicion.RequisicionesAutomaticas.FrmRequisicionAutomaticaPorVenta();
                                                        frmrqau.ConstruirControl(Nconnection, soSucursal.NumSucursal, UserActual, cDetalleFactura1.grdDetalle, miFactura.NumeroFactura, false);
                                                        frmrqau.ShowDialog();
                                                    }
                                                }

                                                // The home service form opens only for Normal
                                                // invoices that carry an expert client ID.
                                                if (miFactura.Cliente_Experto_ID > 0 && tFacturacion == Core.Tools.TipoFacturacion.Normal)
                                                {
                                                    Core.AdministracionRuteros.FrmServicioADomicilioFactura fsadom = new Core.AdministracionRuteros.FrmServicioADomicilioFactura();
                                                    fsadom.ConstruirControl(Nconnection, miFactura.Sucursal, UserActual.CodigoEmpleado, miFactura.NumeroFactura);
                                                    fsadom.ShowDialog();
                                                }

                                                // Nconnection is closed after the last follow-up
                                                // dialog that uses it. Spare-sheet and forced
                                                // invoices also close the form, and Clear runs in
                                                // both cases.
                                                Nconnection.Close();
                                                Nconnection.Dispose();
                                                if (tFacturacion == Core.Tools.TipoFacturacion.HojaRepuesto || tFacturacion == Core.Tools.TipoFacturacion.Forzada)
                                                {
                                                    Close();
                                                }                                                
                                                Clear();
                                                
                                            }
                                        }
                                        catch (Exception myEx)
                                        {
                                            // Exceptions thrown inside this try stop here and
                                            // don't reach the FacturaRollback catch. After a
                                            // commit there is nothing to roll back, so only the
                                            // message is shown.
                                            if (!TodoBienFacturar) myTransaccion.Rollback();
                                            CajaDialogo.CajaDialogo.Error(myEx.Message);
                                        }
                                    }
                                    catch (Exception eFact)
                                    {
                                        // Reached by exceptions raised between the start of this
                                        // try and BeginTransaction, and by any raised from the
                                        // catch above. FacturaRollback gets the current objects
                                        // and a prefixed message.
                                        FacturaRollback(miFactura, VendedorComision, MecanicoComision, MiCotizacion, "Error en la operación.\n" + eFact.Message);
                                    }
                                }
                                else
                                {
                                    AlertasSistema.Fatal("No se puede facturar si el total de la factura es igual a 0, ingrese algun producto para poder crear la factura.");
                                }
                            }
                            // Runs whether the user confirmed or declined the invoice prompt, and
                            // after both success and failure. A CCP sale sets the header back to
                            // payment type 1 with the form of payment read at entry.
                            if (Pro_SucursalFacturaCCP && Pro_Es_Factura_CCP)
                            {
                                cEncabezadoFactura2.TipoPago = 1;
                                cEncabezadoFactura2.FormaPago = formaPago;
                            }
                        }
                        else
                        {
                            // Shown when VerificarGrid flags a row of the detail grid.
                            AlertasSistema.Error("Verifique los siguientes datos en la factura:\n1. Que no existan codigos troncales repetidos.\n2. Que no existan cantidades en cero.");
                        }
                    }
                // Set back to true after the invoicing block so a cancelled quick dialog affects
                // only this click.
                pasar = true;
            }
            catch (Exception ex)
            {
                // Errors from the permission checks, the quick dialog and the grid loop, and any
                // left over from the inner blocks, end here as an error message.
                AlertasSistema.Error(ex.Message);
            }
        }
    }
}
