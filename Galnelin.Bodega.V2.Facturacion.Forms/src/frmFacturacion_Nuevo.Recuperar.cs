/*
 * Loads existing documents into the invoicing form: a saved quote, the suggested work of a
 * workshop order, or an issued invoice that is being re-invoiced. It also runs the loyalty-card
 * swipe flow that attaches exclusive and expert clients. Menu clicks in uExplorer_ItemClick open a
 * search or input dialog and pass the chosen key to RecuperarCotizacion,
 * RecuperarCotizacionTrabajoSugerido or the invoice branch, which push the loaded data into the
 * header, detail and options controls. RecuperarCotizacion and the card cases call
 * LlamarFuncionAsignarCliente and read its result back through the shared field
 * ClienteLealtadIDEncontradoEnTarjeta. Every query goes through the shared pscConnection, which
 * the menu handler opens when it is not already open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Galnelin.Bodega.V2.Properties;
using GrapeCity.ActiveReports;
using Infragistics.Win.UltraWinGrid;
using DevExpress.XtraEditors;
using Devart.Data.PostgreSql;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using Galnelin.Core;
using Galnelin.Bodega.V2.Facturacion.Components;
using Galnelin.Core.InputBoxD;
using System.Web.Configuration;
using Core.Clases.CajaDialogo;
using MBDatos;
using sib_cdd.PrintingReport.utilities.ParametrosReportes;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using SistemaLealtad;
using Core.Facturacion.clases;
using System.Linq;
using SistemaLealtadCliente;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Galnelin.Bodega.V2.Facturacion.Forms
{
	public partial class frmFacturacion_Nuevo : System.Windows.Forms.Form
	{
        /// <summary>
        /// Loads quote pNumeroCotizacion into the whole form. The quote object feeds the header,
        /// detail and options controls, while the televentas ticket, the discount and any suggested
        /// credit account decide the client identification and whether a loyalty card must be
        /// swiped. Load errors are shown in a dialog and execution continues, so the later steps
        /// still run when the quote was not found (coCotizacion.Recuperado false).
        /// </summary>
        public void RecuperarCotizacion(string pNumeroCotizacion)
		{
            // Stored in the field because the parameter of the quote queries below is read from
            // sNumeroCotizacion, not from the argument.
            sNumeroCotizacion = pNumeroCotizacion;
			Galnelin.Core.Tools.ApplicationDataSet.dsCotizacion dsCotizacion1 = new Galnelin.Core.Tools.ApplicationDataSet.dsCotizacion();


			Galnelin.Core.Cotizacion coCotizacion;

			coCotizacion = new Galnelin.Core.Cotizacion(ref pscConnection);
			try
			{
				// A failure here is only reported. The method does not return, so the code below
				// works with an object that may be partly loaded or not loaded at all.
				coCotizacion.RecuperarRegistro(pNumeroCotizacion);
			}
			catch (Exception ex)
			{
				CajaDialogo.Error($"Error de carga de cotización {ex.Message}");
			}

            // Assigned even when null, so a quote without a ticket clears any ticket left over
            // from a previous document.
            ticket_televentas = coCotizacion.TicketTeleventasAsociado;

            // When the ticket names an expert loyalty client (ClienteIDExperto above 0), that
            // client's Cedula is preferred for the invoice identification. RTN_Cliente is used
            // only when Cedula is null or empty. If both are empty, the fields stay unchanged.
            if (coCotizacion.TicketTeleventasAsociado != null)
            {
                if (coCotizacion.TicketTeleventasAsociado.ClienteIDExperto > 0)
                {
                    global::Core.Lealtad.Clases.ClienteLealtad cliente = new global::Core.Lealtad.Clases.ClienteLealtad(pscConnection);
                    cliente.RecuperarRegistro(coCotizacion.TicketTeleventasAsociado.ClienteIDExperto);
                    if (cliente.Recuperado)
                    {
                        if (cliente.Cedula != null && cliente.Cedula != "")
                        {
                            cOpcionesFactura1.rtnCliente.Value = cliente.Cedula;
                            cOpcionesFactura1.cmbIdentificacion.Value = Galnelin.Core.Factura.TipoIdentificacionCliente.Cedula;
                        }
                        else if (cliente.RTN_Cliente != null && cliente.RTN_Cliente != "")
                        {
                            cOpcionesFactura1.rtnCliente.Value = cliente.RTN_Cliente;
                            cOpcionesFactura1.cmbIdentificacion.Value = Galnelin.Core.Factura.TipoIdentificacionCliente.RTN;
                        }
                    }
                }
            }


            // The detail query drops promotional lines. A null es_producto_promocional counts as
            // non-promotional, so only rows where it is explicitly true are excluded.
            string strSQLCotizacion = "SELECT * FROM cotizaciones WHERE numerocotizacion = :numerocotizacion;";
            string strSQLDetalle = "SELECT * FROM cotizacionesdetalle WHERE numerocotizacion = :numerocotizacion AND ( not es_producto_promocional or es_producto_promocional is null );";

            Devart.Data.PostgreSql.PgSqlDataAdapter dsAdapter = new PgSqlDataAdapter(strSQLCotizacion, pscConnection);
			// One named parameter serves both queries, because only CommandText is swapped between
			// the two Fill calls.
			dsAdapter.SelectCommand.Parameters.Add("numerocotizacion", PgSqlType.VarChar).Value = this.sNumeroCotizacion;

			try
			{
                // The header table is filled first. The command text is then replaced, and the
                // same adapter, with its parameter still bound, fills the detail table.
                dsAdapter.Fill(dsCotizacion1, "cotizaciones");
                dsAdapter.SelectCommand.CommandText = strSQLDetalle;
                dsAdapter.Fill(dsCotizacion1, "cotizacionesdetalle");
            }
			catch (Exception ex)
			{
				// Reported only. The controls below are loaded from the quote object, not from
				// these tables.
				CajaDialogo.Error("Error al cargar detalle de cotización " + ex.Message);
			}
			

			// The header is loaded from the quote before the discount check, so the credit account
			// it exposes is ready when the detail control copies it below.
			cEncabezadoFactura2.RecuperarCotizacion(coCotizacion);
			if (coCotizacion.Recuperado)
			{
                // A discounted quote without a credit account needs a loyalty card. Unless the
                // branch allows discounts without a card, the user is asked to swipe an exclusive
                // card, which also chains into an expert card swipe. Otherwise, the default store
                // client is loaded through the header's own handler.
                if (coCotizacion.Descuento > 0 && coCotizacion.CuentaCredito == null)
                {
                    if (!soSucursal.habilitar_descuentos_sin_tarjeta_lealtad)
                    {
                        CajaDialogo.Information("Esta cotizacion tiene descuentos.Para aprobarlos, favor pasar la tarjeta exclusivo o experto del cliente.");
                        LlamarFuncionAsignarCliente(global::Core.Lealtad.Clases.ClienteLealtad.TipoCliente_Lealtad.Exclusivo);
                    }else
                    {
                        cEncabezadoFactura2_OnCargarClienteTiendaDefault(this, new EventArgs());
                    }
                    

                }
            }
			// Set after the card flow, which replaces the header client with a new empty one, so
			// the quote's client is the one that remains.
			cEncabezadoFactura2.Cliente = coCotizacion.Cliente;
			// Copied from the header, which has just been loaded from the quote. The detail
			// control needs the account before it loads the quote lines.
			cDetalleFactura1.CuentaCredito = this.cEncabezadoFactura2.CuentaCredito;
			cDetalleFactura1.RecuperarCotizacion(coCotizacion);
            cOpcionesFactura1.RecuperarCotizacion(coCotizacion);

            // A quote tied to a non-CCP credit account takes the account's RTN as the invoice
            // identification, overriding anything the ticket step set above.
            if (coCotizacion.CuentaCredito != null && coCotizacion.CuentaCredito.CuentaCredito != null && !coCotizacion.CuentaCredito.Es_CCP)
			{
				cOpcionesFactura1.rtnCliente.Text = coCotizacion.CuentaCredito.Rtn;
				cOpcionesFactura1.cmbIdentificacion.Value = 2;
			}

            string CadenaCCSugerida = "";
            // Reset to 0 first, so a quote without a usable credit account is invoiced with no
            // credit term.
            cOpcionesFactura1.DiasPlazo = 0;
            // The empty catch absorbs the exception raised when the quote has no credit account
            // object. The string then stays empty and the block below is skipped.
            try
            {
                CadenaCCSugerida = coCotizacion.CuentaCredito.CuentaCredito;
            }
            catch { }
			// Only a non-empty account number loads the credit client, whose DiasPlazo becomes the
			// invoice term. When the branch requires loyalty cards for discounts, the card data
			// tied to that account is also loaded, but only if the account record was found.
			if (CadenaCCSugerida != "" && CadenaCCSugerida != null && CadenaCCSugerida != DBNull.Value.ToString())
			{
                Galnelin.Core.ClienteCredito CCSugerida = new Galnelin.Core.ClienteCredito(pscConnection);
                CCSugerida.RecuperarRegistro(coCotizacion.CuentaCredito.CuentaCredito);
                cOpcionesFactura1.DiasPlazo = CCSugerida.DiasPlazo;

                if(!soSucursal.habilitar_descuentos_sin_tarjeta_lealtad)
                {
                    if (CCSugerida.Recuperado)
                    {
                        CargarDatos_TarjetaLealtadParaCuentaCredito(CCSugerida);
                    }
                }
                
            }

			try
			{
				// Leaves the cursor in the product code cell of the grid's add row, ready for the
				// next line. Any grid error is caught and ignored so it cannot abort the load.
				cDetalleFactura1.grdDetalle.ActiveCell = cDetalleFactura1.grdDetalle.Rows.TemplateAddRow.Cells["codigoproducto"];
				cDetalleFactura1.grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
			}
			catch (Exception exc)
			{
				var ex = exc.Message;
			}

        }

        /// <summary>
        /// Menu dispatcher keyed on the item Key. Each case opens its own dialog and acts only on
        /// DialogResult.OK. Keys that match no case do nothing.
        /// </summary>
        private void uExplorer_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
		{
			// Opened here because every case below either queries through this connection or hands
			// it to a dialog.
			if (pscConnection.State != ConnectionState.Open)
			{
				pscConnection.Open();
			}

			switch (e.Item.Key)
			{
				case "recuperarcotizacion":
					Galnelin.Bodega.V2.Facturacion.Forms.frmBuscarDocumento frmRecuperarCotizacion = new Galnelin.Bodega.V2.Facturacion.Forms.frmBuscarDocumento(pscConnection, this.soSucursal.NumSucursal, false);

					// An OK with an empty selection only moves focus back to the header and loads
					// nothing.
					if (frmRecuperarCotizacion.ShowDialog(this) == DialogResult.OK)
					{
						if (!string.IsNullOrEmpty(frmRecuperarCotizacion.NumeroSeleccionado))
						{
							this.RecuperarCotizacion(frmRecuperarCotizacion.NumeroSeleccionado);
							// Any extra note attached to the quote is shown in a non-modal window
							// after the quote is loaded. A null or empty note shows nothing.
							var nota = RecueperarNotaAdicional(frmRecuperarCotizacion.NumeroSeleccionado);
							if (!string.IsNullOrEmpty(nota))
							{
								frmNotaAdicionalCallCenter notaAdicionalCallCenter = new frmNotaAdicionalCallCenter(nota);
								notaAdicionalCallCenter.Show();
							}
						}
                        else
                        {
                            cEncabezadoFactura2.Focus();
                        }
					}
					break;

                case "trabajosugerido":
                    // The chosen work order's suggested items are loaded as invoice lines.
                    // Cancelling leaves the form untouched.
                    frmBuscarVehiculoTrabajoSugerido frm_buscar = new frmBuscarVehiculoTrabajoSugerido(pscConnection, soSucursal.NumSucursal);
                    if (frm_buscar.ShowDialog() == DialogResult.OK)
                    {
                        int idOrdentrabajo = frm_buscar.OrdenTrabajoID_Seleccionado;
                        RecuperarCotizacionTrabajoSugerido(idOrdentrabajo);
                    }
                    break;
				// Both keys open the same quote-sending dialog, modal to this form.
				case "imprimir":
				case "enviarcorreo":
					frmEnviarCotizacion frm = new frmEnviarCotizacion(pscConnection, soSucursal.NumSucursal);
					frm.ShowDialog(this);
					break;
                // Available for detail invoicing only. The swipe flow records the card's client in
                // ClienteLealtadIDEncontradoEnTarjeta. When that client has quotes, they are
                // offered for loading. The field is then reset to 0 so the next swipe starts
                // fresh, since the expert step records an ID only while the field is 0.
                case "asignar_cliente_exclusivo":
                    if (tFacturacion == Tools.TipoFacturacion.Detalle)
                    {
                        LlamarFuncionAsignarCliente(global::Core.Lealtad.Clases.ClienteLealtad.TipoCliente_Lealtad.Exclusivo);

                        if (ClienteLealtadIDEncontradoEnTarjeta != 0)
                        {

                            // The picker opens only when the count returned for this client is
                            // above 0. A client with none gets no dialog.
                            if (TotalCotizacionesCliente(1, ClienteLealtadIDEncontradoEnTarjeta.ToString()) > 0)
                            {
                                var o = new object();
                                o = ClienteLealtadIDEncontradoEnTarjeta;
                                frmRecuperarCotizacionesDeCallCenter mostrarForm = new frmRecuperarCotizacionesDeCallCenter(pscConnection, o, frmRecuperarCotizacionesDeCallCenter.TipoClienteSolicitado.ClienteLealtad);

                                if (mostrarForm.ShowDialog(this) == DialogResult.OK)
                                {
                                    RecuperarCotizacion(mostrarForm.NumeroCotizacionSeleccionada);
                                    var nota = RecueperarNotaAdicional(mostrarForm.NumeroCotizacionSeleccionada);
                                    if (!string.IsNullOrEmpty(nota))
                                    {
                                        frmNotaAdicionalCallCenter notaAdicionalCallCenter = new frmNotaAdicionalCallCenter(nota);
                                        // Unlike the plain quote search, the note window here is
                                        // placed under the same MDI parent as this form.
                                        notaAdicionalCallCenter.MdiParent = this.MdiParent;
                                        notaAdicionalCallCenter.Show();
                                    }
                                }


                            }

                            // Cleared whether or not any quote was found or loaded.
                            ClienteLealtadIDEncontradoEnTarjeta = 0;
                        }
                    }
                    else
                    {
                        AlertasSistema.Error("Esta función solo esta habilitada para clientes de detalle.");
                    }

                    break;
                // Follows the exclusive case, but the swipe starts directly with the expert card,
                // so no exclusive card is asked for first.
                case "asignar_cliente_experto":
                    if (tFacturacion == Tools.TipoFacturacion.Detalle)
                    {
                        LlamarFuncionAsignarCliente(global::Core.Lealtad.Clases.ClienteLealtad.TipoCliente_Lealtad.Experto);
                        if (ClienteLealtadIDEncontradoEnTarjeta != 0)
                        {
                            if (TotalCotizacionesCliente(1, ClienteLealtadIDEncontradoEnTarjeta.ToString()) > 0)
                            {
                                var o = new object();
                                o = ClienteLealtadIDEncontradoEnTarjeta;
                                frmRecuperarCotizacionesDeCallCenter mostrarForm = new frmRecuperarCotizacionesDeCallCenter(pscConnection, o, frmRecuperarCotizacionesDeCallCenter.TipoClienteSolicitado.ClienteLealtad);

                                if (mostrarForm.ShowDialog(this) == DialogResult.OK)
                                {
                                    RecuperarCotizacion(mostrarForm.NumeroCotizacionSeleccionada);
                                    var nota = RecueperarNotaAdicional(mostrarForm.NumeroCotizacionSeleccionada);
                                    if (!string.IsNullOrEmpty(nota))
                                    {
                                        frmNotaAdicionalCallCenter notaAdicionalCallCenter = new frmNotaAdicionalCallCenter(nota);
                                        notaAdicionalCallCenter.MdiParent = this.MdiParent;
                                        notaAdicionalCallCenter.Show();
                                    }
                                }
                            }
                            // Reset so that a later swipe can be recorded again.
                            ClienteLealtadIDEncontradoEnTarjeta = 0;
                        }
                    }
                    else
                    {
                        AlertasSistema.Error("Esta función solo esta habilitada para clientes de detalle.");
                    }
                    break;
                case "cotizador_rapido":
                    AbrirCotizadorRapido();
                    break;
                // Re-invoicing. The typed number, which is not checked as an integer, must match
                // an invoice that allows re-invoicing and has already been pre-annulled. Each
                // rejection shows an error and leaves the handler through return.
                case "recuperar_factura":
                    frmInputBoxD oInputRecuperarFactura = new frmInputBoxD("Recuperar Factura", "Ingrese el numero de Factura", 12, 12);
                    oInputRecuperarFactura.ValidarEntero = false;
                    if (oInputRecuperarFactura.ShowDialog() == DialogResult.OK)
                    {
                        Galnelin.Core.Factura oRecuperarFactura = new Galnelin.Core.Factura(ref pscConnection);
                        // RecuperarRegistro returns false for an unknown number, which is reported
                        // as an incorrect invoice number.
                        if (oRecuperarFactura.RecuperarRegistro(oInputRecuperarFactura.ValorDigitado))
                        {
                            if (oRecuperarFactura.PermitirRefacturacion())
                            {
                                if (!oRecuperarFactura.FacturaPreAnulada)
                                {
                                    CajaDialogo.Error("Esta factura aun no ha sido pre anulada! Se requiere que la factura se pre-anule para poder efectuar la refactura!");
                                    return;
                                }

                                // The invoice's televentas ticket replaces the current one only
                                // when present. Otherwise the form keeps its existing ticket.
                                if (oRecuperarFactura.TicketTeleventasAsociado != null)
                                {
                                    this.ticket_televentas = oRecuperarFactura.TicketTeleventasAsociado;
                                }
								// The original number is kept as the reference for the new
								// invoice. Its lines are then loaded into the detail grid and the
								// form is flagged as a re-invoice.
								NumeroFacturaReferenciaRefactura = oRecuperarFactura.NumeroFactura;

                                cDetalleFactura1.RecuperarFactura(oRecuperarFactura.NumeroFactura);
                                EsRefacturacion = true;
                                // The title shows re-invoice mode for the three listed invoicing
                                // types. Any other type leaves the title text and color unchanged.
                                switch (this.tFacturacion)
                                {
                                    case Galnelin.Core.Tools.TipoFacturacion.Flota:
                                        lblTitulo.Text = "REFACTURACION - FACTURACION FLOTA";
                                        lblTitulo.Appearance.BackColor2 = Color.Blue;
                                        break;
                                    case Galnelin.Core.Tools.TipoFacturacion.Mayorista:
                                        lblTitulo.Text = "REFACTURACION - FACTURACION MAYORISTA";
                                        lblTitulo.Appearance.BackColor2 = Color.Blue;
                                        break;
                                    case Galnelin.Core.Tools.TipoFacturacion.Detalle:
                                        lblTitulo.Text = "REFACTURACION - FACTURACION DETALLE";
                                        lblTitulo.Appearance.BackColor2 = Color.Blue;
                                        break;
                                }

                                LabelRefacturacionEstado = EstadoLabelRefacturacion.Parpadeando;
                                Timer_lblTitulo.Start();


                            }
                            else
                            {
                                CajaDialogo.Error("Esta factura ya fue Refacturada ó tiene una Orden de Trabajo vinculada!");
                                return;
                            }
                        }
                        else
                        {
                            CajaDialogo.Error("El numero de factura ingresado no es correcto!");
                            return;
                        }
                    }


                    break;
            }
		}

        /// <summary>
        /// Loads only the lines of invoice pNUMERO_FACTURA into the detail grid. Unlike the menu
        /// path, it sets no reference number, flag or title.
        /// </summary>
        private void RecuperarFacturaRefacturacion(string pNUMERO_FACTURA)
        {
            cDetalleFactura1.RecuperarFactura(pNUMERO_FACTURA);
        }

        /// <summary>
        /// Runs the loyalty-card swipe for tipoCliente_Lealtad and applies the found client to the
        /// form. Exclusive cards reset the header client and credit account and reprice the lines;
        /// expert cards set the expert ID and decide the CCP indicator. Nothing happens when the
        /// branch allows discounts without a loyalty card. The swipe runs only for detail invoicing
        /// without a work order (iOrdenTrabajoId at or below 0), but the identification refresh at
        /// the end runs for every call that passes the first check.
        /// </summary>
        private void LlamarFuncionAsignarCliente(global::Core.Lealtad.Clases.ClienteLealtad.TipoCliente_Lealtad tipoCliente_Lealtad)
        {
            if (soSucursal.habilitar_descuentos_sin_tarjeta_lealtad)
            {
                return;
            }

            if (iOrdenTrabajoId <= 0)
            {
                if (tFacturacion == Tools.TipoFacturacion.Detalle)
                {
                    // Cleared on each swipe, so the expert ID is set again only if the expert step
                    // records a new card below.
                    Pro_ClienteExperto = 0;
                    switch (tipoCliente_Lealtad)
                    {
                        case global::Core.Lealtad.Clases.ClienteLealtad.TipoCliente_Lealtad.Exclusivo:
                            // Reset before the swipe and set back to true only when an exclusive
                            // client is applied below.
                            Pro_HayClienteExclusivo = false;
                            frmDeslizarTarjeta mostrarForm = new frmDeslizarTarjeta(pscConnection, global::Core.Lealtad.Clases.ClienteLealtad.TipoCliente_Lealtad.Exclusivo);

                            if (mostrarForm.ShowDialog() == DialogResult.OK)
                            {
                                // No exclusive client yet. The header's credit client, client and
                                // credit account are reset to empty, since the exclusive card
                                // replaces any credit sale, and the lines are repriced for the new
                                // client.
                                if (cEncabezadoFactura2.txtClienteExclusivo.Value == DBNull.Value || cEncabezadoFactura2.txtClienteExclusivo.Value == null)
                                {
                                    cEncabezadoFactura2.ClienteCredito = new Galnelin.Core.ClienteCredito(pscConnection);
                                    cEncabezadoFactura2.Cliente = new Galnelin.Core.Cliente(pscConnection);
                                    cEncabezadoFactura2.txtCuentaCredito.Value = DBNull.Value;
                                    cEncabezadoFactura2.txtClienteExclusivo.Value = mostrarForm.ClienteID_Encontrado;
                                    cDetalleFactura1.ClienteExclusivo = mostrarForm.ClienteID_Encontrado;
                                    cDetalleFactura1.ClienteExclusivoRecalcularPrecios();
                                    Pro_HayClienteExclusivo = true;
                                    global::Core.Lealtad.Clases.ClienteLealtad cliente = new global::Core.Lealtad.Clases.ClienteLealtad(pscConnection);
                                    // Identification comes from the loyalty record: Cedula first,
                                    // then BBPIN as RTN when Cedula is empty. With neither, the
                                    // fields keep their values.
                                    if (cliente.RecuperarRegistro(cDetalleFactura1.ClienteExclusivo))
                                    {
                                        if (cliente.Cedula != null && cliente.Cedula != "")
                                        {
                                            cOpcionesFactura1.rtnCliente.Text = cliente.Cedula.Trim();
                                            cOpcionesFactura1.cmbIdentificacion.Value = Convert.ToInt32(Galnelin.Core.Factura.TipoIdentificacionCliente.Cedula);
                                        }
                                        else if (cliente.BBPIN != null && cliente.BBPIN != "")
                                        {
                                            cOpcionesFactura1.rtnCliente.Text = cliente.BBPIN.Trim();
                                            cOpcionesFactura1.cmbIdentificacion.Value = Convert.ToInt32(Galnelin.Core.Factura.TipoIdentificacionCliente.RTN);
                                        }
                                    }
                                }
                                else if (Convert.ToInt32(cEncabezadoFactura2.txtClienteExclusivo.Value) != mostrarForm.ClienteID_Encontrado)
                                {
                                    cEncabezadoFactura2.txtClienteExclusivo.Value = mostrarForm.ClienteID_Encontrado;
                                    cDetalleFactura1.ClienteExclusivo = mostrarForm.ClienteID_Encontrado;
                                    cEncabezadoFactura2.ClienteCredito = new Galnelin.Core.ClienteCredito(pscConnection);
                                    cEncabezadoFactura2.Cliente = new Galnelin.Core.Cliente(pscConnection);
                                    cEncabezadoFactura2.txtCuentaCredito.Value = DBNull.Value;
                                    cDetalleFactura1.ClienteExclusivoRecalcularPrecios();
                                    ClienteLealtadIDEncontradoEnTarjeta = mostrarForm.ClienteID_Encontrado;
                                    Pro_HayClienteExclusivo = true;
                                    global::Core.Lealtad.Clases.ClienteLealtad cliente = new global::Core.Lealtad.Clases.ClienteLealtad(pscConnection);
                                    if (cliente.RecuperarRegistro(cDetalleFactura1.ClienteExclusivo))
                                    {
                                        if (cliente.Cedula != null && cliente.Cedula != "")
                                        {
                                            cOpcionesFactura1.rtnCliente.Text = cliente.Cedula.Trim();
                                            cOpcionesFactura1.cmbIdentificacion.Value = Convert.ToInt32(Galnelin.Core.Factura.TipoIdentificacionCliente.Cedula);
                                        }
                                        else if (cliente.BBPIN != null && cliente.BBPIN != "")
                                        {
                                            cOpcionesFactura1.rtnCliente.Text = cliente.BBPIN.Trim();
                                            cOpcionesFactura1.cmbIdentificacion.Value = Convert.ToInt32(Galnelin.Core.Factura.TipoIdentificacionCliente.RTN);
                                        }
                                    }
                                }

                                // The client summary opens for each accepted swipe as a non-modal
                                // child of this form's MDI parent, and the found ID is recorded
                                // for the caller.
                                global::Core.Lealtad.Clases.ClienteLealtad oCliente = new global::Core.Lealtad.Clases.ClienteLealtad(pscConnection);
                                oCliente.RecuperarRegistro(mostrarForm.ClienteID_Encontrado);

                                frmResumenDatosClienteLealtad oResumen = new frmResumenDatosClienteLealtad(pscConnection, oCliente, soSucursal.NumSucursal);
                                oResumen.MdiParent = this.MdiParent;
                                oResumen.Show();
                                ClienteLealtadIDEncontradoEnTarjeta = mostrarForm.ClienteID_Encontrado;
                            }
                            else
                            {
                                cEncabezadoFactura2.txtNombreCliente.Focus();
                            }


                            // Runs after the exclusive step whether it was accepted or cancelled,
                            // so asking for an exclusive card always leads into an expert card
                            // swipe too. After an accepted exclusive swipe with a nonzero ID,
                            // ClienteLealtadIDEncontradoEnTarjeta is already set, so the expert
                            // step takes its not-recorded branch.
                            LlamarFuncionAsignarCliente(global::Core.Lealtad.Clases.ClienteLealtad.TipoCliente_Lealtad.Experto);
                            break;
                        case global::Core.Lealtad.Clases.ClienteLealtad.TipoCliente_Lealtad.Experto:
                            // Reuses the variable declared in the exclusive case; all sections of
                            // a C# switch share one scope, so it is assigned here, not redeclared.
                            mostrarForm = new frmDeslizarTarjeta(pscConnection, global::Core.Lealtad.Clases.ClienteLealtad.TipoCliente_Lealtad.Experto);
                            if (mostrarForm.ShowDialog() == DialogResult.OK)
                            {
                                // First expert card. It sets the expert ID on the options and
                                // detail controls and reprices the lines. The identification is
                                // taken from this client only when no exclusive client is set, so
                                // an exclusive card keeps priority.
                                if (cOpcionesFactura1.txtClienteExpertoID.Value == null || cOpcionesFactura1.txtClienteExpertoID.Value == DBNull.Value)
                                {
                                    cOpcionesFactura1.txtClienteExpertoID.Value = mostrarForm.ClienteID_Encontrado;
                                    cDetalleFactura1.ClienteExperto = mostrarForm.ClienteID_Encontrado;
                                    cDetalleFactura1.ClienteExclusivoRecalcularPrecios();

                                    global::Core.Lealtad.Clases.ClienteLealtad cliente = new global::Core.Lealtad.Clases.ClienteLealtad(pscConnection);
                                    if (cliente.RecuperarRegistro(cDetalleFactura1.ClienteExperto) && cDetalleFactura1.ClienteExclusivo <= 0)
                                    {
                                        if (cliente.Cedula != null && cliente.Cedula != "")
                                        {
                                            cOpcionesFactura1.rtnCliente.Text = cliente.Cedula.Trim();
                                            cOpcionesFactura1.cmbIdentificacion.Value = Convert.ToInt32(Galnelin.Core.Factura.TipoIdentificacionCliente.Cedula);
                                        }
                                        else if (cliente.BBPIN != null && cliente.BBPIN != "")
                                        {
                                            cOpcionesFactura1.rtnCliente.Text = cliente.BBPIN.Trim();
                                            cOpcionesFactura1.cmbIdentificacion.Value = Convert.ToInt32(Galnelin.Core.Factura.TipoIdentificacionCliente.RTN);
                                        }
                                    }
                                }
                                else if (Convert.ToInt32(cOpcionesFactura1.txtClienteExpertoID.Value) != mostrarForm.ClienteID_Encontrado)
                                {
                                    cOpcionesFactura1.txtClienteExpertoID.Value = mostrarForm.ClienteID_Encontrado;
                                    cDetalleFactura1.ClienteExperto = mostrarForm.ClienteID_Encontrado;
                                    cDetalleFactura1.ClienteExclusivoRecalcularPrecios();

                                    global::Core.Lealtad.Clases.ClienteLealtad cliente = new global::Core.Lealtad.Clases.ClienteLealtad(pscConnection);
                                    if (cliente.RecuperarRegistro(cDetalleFactura1.ClienteExperto) && cDetalleFactura1.ClienteExclusivo <= 0)
                                    {
                                        if (cliente.BBPIN != null && cliente.BBPIN != "")
                                        {
                                            cOpcionesFactura1.rtnCliente.Text = cliente.BBPIN.Trim();
                                            cOpcionesFactura1.cmbIdentificacion.Value = 2;
                                        }
                                        else if (cliente.Cedula != null && cliente.Cedula != "")
                                        {
                                            cOpcionesFactura1.rtnCliente.Text = cliente.Cedula.Trim();
                                            cOpcionesFactura1.cmbIdentificacion.Value = 1;
                                        }
                                    }
                                }

                                // Records the expert only while no card client has been recorded;
                                // the second test only rules out a found ID of 0. Example: the
                                // exclusive swipe finds 5, so the field holds 5 when the expert
                                // card finds 9. The else branch then runs, Pro_ClienteExperto
                                // stays 0, and a CCP branch shows NO APLICA CCP.
                                if (ClienteLealtadIDEncontradoEnTarjeta == 0 &&
                                    ClienteLealtadIDEncontradoEnTarjeta != mostrarForm.ClienteID_Encontrado)
                                {
                                    ClienteLealtadIDEncontradoEnTarjeta = mostrarForm.ClienteID_Encontrado;

                                    Pro_ClienteExperto = mostrarForm.ClienteID_Encontrado;

                                    // The CCP panel appears only in CCP branches with an aval
                                    // seller. It reads APLICA CCP when
                                    // ValidarClienteExpertoAplicaCCP passes and no exclusive
                                    // client is flagged.
                                    if (Pro_SucursalFacturaCCP && Pro_Vendedor_EsAval)
                                    {
                                        pnlAplicaCCP.Visible = true;
                                        if ((ValidarClienteExpertoAplicaCCP() == true) && Pro_HayClienteExclusivo == false)
                                        {
                                            lblAplicaCCP.Text = "APLICA CCP";
                                            picNoAPlicaCCP.Visible = false;
                                            picAplicaCCP.Visible = true;
                                        }
                                        else
                                        {
                                            lblAplicaCCP.Text = "NO APLICA CCP";
                                            picAplicaCCP.Visible = false;
                                            picNoAPlicaCCP.Visible = true;
                                        }
                                    }
                                       
                                }
                                else
                                {
                                    // In a CCP branch, the panel shows NO APLICA CCP whenever the
                                    // expert was not recorded, whatever the seller.
                                    if (Pro_SucursalFacturaCCP)
                                    {
                                        pnlAplicaCCP.Visible = true;
                                        lblAplicaCCP.Text = "NO APLICA CCP";
                                        picAplicaCCP.Visible = false;
                                        picNoAPlicaCCP.Visible = true;
                                    }
                                }

                                // The summary window opens for each accepted expert swipe, whether
                                // or not the expert was recorded.
                                global::Core.Lealtad.Clases.ClienteLealtad oCliente = new global::Core.Lealtad.Clases.ClienteLealtad(pscConnection);
                                oCliente.RecuperarRegistro(mostrarForm.ClienteID_Encontrado);

                                frmResumenDatosClienteLealtad oResumen = new frmResumenDatosClienteLealtad(pscConnection, oCliente, soSucursal.NumSucursal);
                                oResumen.MdiParent = this.MdiParent;
                                oResumen.Show();
                            }

                            break;
                    }
                }
            }

            // Final refresh of the invoice identification from the loyalty record: the exclusive
            // client first, otherwise the expert client, with Cedula preferred over BBPIN. Any
            // conversion or lookup error is swallowed and leaves the fields as they are.
            if (cEncabezadoFactura2.txtClienteExclusivo.Value != null)
            {
                try
                {
                    global::Core.Lealtad.Clases.ClienteLealtad cliente = new global::Core.Lealtad.Clases.ClienteLealtad(pscConnection);
                    if (cliente.RecuperarRegistro(Convert.ToInt32(cEncabezadoFactura2.txtClienteExclusivo.Value)))
                    {
                        if (cliente.Cedula != null && cliente.Cedula != "")
                        {
                            cOpcionesFactura1.rtnCliente.Text = cliente.Cedula.Trim();
                            cOpcionesFactura1.cmbIdentificacion.Value = Convert.ToInt32(Galnelin.Core.Factura.TipoIdentificacionCliente.Cedula);
                        }
                        else if (cliente.BBPIN != null && cliente.BBPIN != "")
                        {
                            cOpcionesFactura1.rtnCliente.Text = cliente.BBPIN.Trim();
                            cOpcionesFactura1.cmbIdentificacion.Value = Convert.ToInt32(Galnelin.Core.Factura.TipoIdentificacionCliente.RTN);
                        }
                    }
                }
                catch
                {
                }
            }
            else if (cOpcionesFactura1.txtClienteExpertoID.Value != null)
            {
                try
                {
                    global::Core.Lealtad.Clases.ClienteLealtad cliente = new global::Core.Lealtad.Clases.ClienteLealtad(pscConnection);
                    if (cliente.RecuperarRegistro(Convert.ToInt32(cOpcionesFactura1.txtClienteExpertoID.Value)))
                    {
                        if (cliente.Cedula != null && cliente.Cedula != "")
                        {
                            cOpcionesFactura1.rtnCliente.Text = cliente.Cedula.Trim();
                            cOpcionesFactura1.cmbIdentificacion.Value = Convert.ToInt32(Galnelin.Core.Factura.TipoIdentificacionCliente.Cedula);
                        }
                        else if (cliente.BBPIN != null && cliente.BBPIN != "")
                        {
                            cOpcionesFactura1.rtnCliente.Text = cliente.BBPIN.Trim();
                            cOpcionesFactura1.cmbIdentificacion.Value = Convert.ToInt32(Galnelin.Core.Factura.TipoIdentificacionCliente.RTN);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Fills the invoice lines from a workshop order's suggested work instead of a quote. The
        /// query aliases columns so its rows fit the cotizacionesdetalle table: cantidadsugerida as
        /// cantidad, precio as precioventa, numerocotizacion as 0 and the branch as sucursal. It
        /// leaves out items already in the order and child rows that have a parent detail row.
        /// </summary>
        public void RecuperarCotizacionTrabajoSugerido(int OrdenTrabajoID)
        {
            dsCotizacion dsCotizacion1 = new dsCotizacion();

            string strSQLCotizacion = @"select t.codigoproducto,
	                               t.descripcion,
	                               t.cantidadsugerida as cantidad,
	                               t.precio as precioventa,
	                               t.descuento,
	                               t.permitir_cambio_precio,
	                               t.permitir_cambio_descuento,
	                               ot.cliente_exclusivo_id,
	                               ot.nombrecliente_enfactura,
	                               0 as numerocotizacion,
	                               :sucursal as sucursal
                            from taller.trabajosugerido t join
	                             taller.ordentrabajo ot on t.ordentrabajoid = ot.ordentrabajoid
                            where t.ordentrabajoid = :ordentrabajoid and
	                              not t.en_ordentrabajo and
	                              (t.fila_padre_ordentrabajodetalleid is null )";

            // Unlike the quote path, nothing here is inside try, so a query or grid error
            // propagates to the caller.
            Devart.Data.PostgreSql.PgSqlDataAdapter dsAdapter = new PgSqlDataAdapter(strSQLCotizacion, pscConnection);
            dsAdapter.SelectCommand.CommandText = strSQLCotizacion;
            dsAdapter.SelectCommand.Parameters.Add("ordentrabajoid", PgSqlType.Int).Value = OrdenTrabajoID;
            dsAdapter.SelectCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = soSucursal.NumSucursal;
            // Only the detail table is filled and there is no header row, so the detail control
            // receives the dataset rather than a quote object.
            dsAdapter.Fill(dsCotizacion1, "cotizacionesdetalle");

            cDetalleFactura1.RecuperarCotizacion(dsCotizacion1);

            // Same cursor placement as after a quote load: the add row's product code cell, in
            // edit mode.
            cDetalleFactura1.grdDetalle.ActiveCell = cDetalleFactura1.grdDetalle.Rows.TemplateAddRow.Cells["codigoproducto"];
            cDetalleFactura1.grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }
    }
}
