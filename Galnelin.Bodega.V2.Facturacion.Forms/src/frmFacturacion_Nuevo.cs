/*
 * Builds and saves sales quotes from three child controls: a header (cEncabezadoFactura2), a
 * detail grid (cDetalleFactura1) and an options panel (cOpcionesFactura1), all working off the
 * typed dataset dsCotizacion1. Child controls raise LastControl events that move focus from header
 * to detail to options to the quote button, and Chain events that open a dialog with the hidden
 * totals. Cotizar checks the input, turns the controls and dataset rows into a
 * Galnelin.Core.Cotizacion through BuildCotizacion and BuildCotizacionDetalle, and saves it inside
 * a PostgreSQL transaction. It then previews, prints or emails the quote, and either closes the
 * form returning the number or resets it. The reset paths (cmdNuevo_Click, Clear, borrado,
 * ClearWindowAndControls) share the connection, the authorization token, ticket_televentas and the
 * loyalty ID, and outside work-order mode they can run a loyalty-card lookup that offers to
 * recover a recent quote for that customer.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Galnelin.Bodega.V2.Facturacion.Clases;
using Galnelin.Bodega.V2.Facturacion.Components;
using Galnelin.Core;
using Galnelin.Core.Televentas;
using Galnelin.Core.Utilidades;
using Galnelin.Reportes;
using Core.Clases.CajaDialogo;
using Core.Factura_y_Devoluciones.Forms;
using Core.Lealtad.Clases;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.Bodega.V2.Facturacion.Forms
{
    public partial class frmFacturacion_Nuevo : Form
    {
        #region ENUM

        /// <summary>
        /// Tracks the refacturation title label through LabelRefacturacionEstado; every reset path
        /// sets it back to Normal and stops Timer_lblTitulo in the same step.
        /// </summary>
        private enum EstadoLabelRefacturacion
        {
            Normal,
            Parpadeando
        }
        
        #endregion

        #region METODOS

        /// <summary>
        /// DataSet.Clear empties every table in dsCotizacion1, detail rows included, before one
        /// placeholder header row is added, so calling this also wipes any lines already entered.
        /// </summary>
        private void NewFactura()
        {
            this.dsCotizacion1.Clear();
            // The placeholder gets quote number "1", the current branch, empty texts and zero
            // totals, so bound controls always have a header row to show.
            dsCotizacion.cotizacionesRow nuevaFila = (dsCotizacion.cotizacionesRow)this.dsCotizacion1.cotizaciones.NewRow();
            nuevaFila.numerocotizacion = "1";
            nuevaFila.sucursal = soSucursal.NumSucursal;
            nuevaFila.nombrecliente = "";
            nuevaFila.observaciones = "";
            nuevaFila.total = decimal.Zero;
            nuevaFila.subtotal = decimal.Zero;
            nuevaFila.impuesto = decimal.Zero;
            nuevaFila.descuento = decimal.Zero;
            // An InvalidCastException while adding the row is swallowed, and in that case the
            // dataset is left with no header row.
            try
            {
                this.dsCotizacion1.cotizaciones.AddcotizacionesRow(nuevaFila);
            }
            catch(InvalidCastException)
            {

            }
        }

        /// <summary>
        /// uExplorer stays disabled while the user is in the detail grid and is enabled again once
        /// focus leaves for the options panel.
        /// </summary>
        private void cHeaderFactura1_LastControl()
        {
            uExplorer.Enabled = false;
            cDetalleFactura1.Focus();
        }

        private void cDetalleFactura1_LastControl()
        {
            uExplorer.Enabled = true;
            cOpcionesFactura1.Focus();
        }

        private void cOpcionesFactura1_LastControl()
        {
            cmdCotizar.Focus();
        }

        private void cClienteFactura1_LastControl()
        {
            cmdCotizar.Focus();
        }

        private void cClienteFactura1_Chain()
        {
            // Each of the four Chain handlers opens the same modal frmDatosReales with the detail
            // control's hidden subtotal, discount, tax and total values, whichever control raised
            // the event.
            frmDatosReales frm = new frmDatosReales(cDetalleFactura1.txtSubtotalHidden.Value,
                cDetalleFactura1.txtDescuentoHidden.Value, cDetalleFactura1.txtImpuestoHidden.Value, cDetalleFactura1.txtTotalHidden.Value);
            frm.ShowDialog(this);
        }

        private void cDetalleFactura1_Chain()
        {
            frmDatosReales frm = new frmDatosReales(cDetalleFactura1.txtSubtotalHidden.Value,
                cDetalleFactura1.txtDescuentoHidden.Value, cDetalleFactura1.txtImpuestoHidden.Value, cDetalleFactura1.txtTotalHidden.Value);
            frm.ShowDialog(this);
        }

        private void cOpcionesFactura1_Chain()
        {
            frmDatosReales frm = new frmDatosReales(cDetalleFactura1.txtSubtotalHidden.Value,
                cDetalleFactura1.txtDescuentoHidden.Value, cDetalleFactura1.txtImpuestoHidden.Value, cDetalleFactura1.txtTotalHidden.Value);
            frm.ShowDialog(this);
        }

        private void cHeaderFactura1_Chain()
        {
            frmDatosReales frm = new frmDatosReales(cDetalleFactura1.txtSubtotalHidden.Value,
                cDetalleFactura1.txtDescuentoHidden.Value, cDetalleFactura1.txtImpuestoHidden.Value, cDetalleFactura1.txtTotalHidden.Value);
            frm.ShowDialog(this);
        }

        private void cOpcionesFactura1_ExentoImpuestoChanged()
        {
            // Copies the exemption flag from the options panel into the detail control so both
            // sides agree on whether the document is tax exempt.
            cDetalleFactura1.EsExenta = cOpcionesFactura1.EsExenta;
        }

        private void cHeaderFactura1_InputError(string sControl, string sMessage)
        {
            // Header errors are shown to the user as the control name followed by the message.
            MessageBox.Show(sControl + " " + sMessage);
        }

        private void cDetalleFactura1_InputError(string sControl, string sMessage)
        {
            // Detail errors only put focus back on the detail control; the message is not
            // displayed.
            cDetalleFactura1.Focus();
        }

        /// <summary>
        /// Public full reset; unlike Clear and borrado, it leaves ticket_televentas as a new Ticket
        /// on the current connection rather than null.
        /// </summary>
        public void ClearWindowAndControls()
        {
            // Limpiamos variables
            ClienteLealtadIDEncontradoEnTarjeta = 0;

            // Limpiamos Controles
            uExplorer.Enabled = true;
            ticket_televentas = new Ticket(pscConnection);
            sNumeroCotizacion = "";
            dsCotizacion1.Clear();
            NewFactura();
            codigotipoprecio = 0;
            cOpcionesFactura1.Clear();
            // A fresh ClienteCredito replaces the options panel's credit client so no account
            // carries over to the next document.
            cOpcionesFactura1.ccClienteCredito = new global::Galnelin.Core.ClienteCredito(pscConnection);
            // The price type is zeroed both on the form and on the detail control before the grid
            // is cleared.
            cDetalleFactura1.CodigoTipoPrecio = 0;
            cDetalleFactura1.Clear();
            cDetalleFactura1.CuentaCredito = "";
            cDetalleFactura1.CombosPromosAplicadosAFactura.Clear();
            cEncabezadoFactura2.LimpiarControl();
            //Empezamos a usar
            cEncabezadoFactura2.Focus();
        }

        private void cmdNuevo_Click(object sender, EventArgs e)
        {
            // These first steps run before the confirmation, so the panel is hidden, the loyalty
            // ID zeroed and uExplorer enabled even when the user answers No.
            pnlAplicaCCP.Visible = false;
            // Limpiamos variables
            ClienteLealtadIDEncontradoEnTarjeta = 0;

            // Limpiamos Controles
            uExplorer.Enabled = true;
            if (AlertasSistema.Question("Esta seguro que desea borrar el contenido actual y crear una cotización/factura nueva?.") == DialogResult.Yes)
            {
                // Ends the current authorization token and drops the reference on both the form
                // and the detail control, so no authorization outlives the document being
                // discarded.
                AuthorizationApi.FinalizarToken(Pro_userToken, pscConnection);
                this.Pro_userToken = null;
                this.cDetalleFactura1.Pro_userToken = null;
                ticket_televentas = null;
                // In work-order mode only the detail and options are cleared; the header and the
                // dataset header row are kept.
                if (esOrdenTrabajo)
                {
                    cmdFacturar.Visible = false;
                    cDetalleFactura1.Clear();
                    cOpcionesFactura1.Clear();
                    EsRefacturacion = false;
                    NumeroFacturaReferenciaRefactura = "";
                    LabelRefacturacionEstado = EstadoLabelRefacturacion.Normal;
                    Timer_lblTitulo.Stop();
                    // When iTipoFactura is 2, the stored iDias term is restored into the options
                    // panel after its Clear.
                    if (iTipoFactura == 2)
                    {
                        cOpcionesFactura1.DiasPlazo = iDias;
                    }
                }
                else
                {
                    #region RESET Configuracion Original

                    // Reseteamos Refacturación /////////////
                    EsRefacturacion = false;
                    NumeroFacturaReferenciaRefactura = "";
                    LabelRefacturacionEstado = EstadoLabelRefacturacion.Normal;
                    Timer_lblTitulo.Stop();
                    // ///////////////////////////////////////

                    dsCotizacion1.Clear();
                    NewFactura();
                    codigotipoprecio = 0;
                    cDetalleFactura1.CodigoTipoPrecio = 0;
                    cDetalleFactura1.Clear();
                    cDetalleFactura1.CuentaCredito = "";
                    cDetalleFactura1.CombosPromosAplicadosAFactura.Clear();
                    cOpcionesFactura1.Clear();
                    cEncabezadoFactura2.LimpiarControl();
                    #endregion RESET Configuracion Original

                    #region CRM LEALTAD

                    // **********************************************************************************************
                    // PRIMERO: Buscamos si el Cliente que va a la factura esta Registrado con la tarjeta de Lealtad
                    // **********************************************************************************************
                    if (!soSucursal.habilitar_descuentos_sin_tarjeta_lealtad)
                    {
                        LlamarFuncionAsignarCliente(ClienteLealtad.TipoCliente_Lealtad.CONSUMIDOR_FINAL); //frmFacturacion
                        // The ID was zeroed at the start of this handler, so a nonzero value here
                        // can only have been set by LlamarFuncionAsignarCliente just above.
                        if (ClienteLealtadIDEncontradoEnTarjeta != 0)
                        {
                            // *************************************************************************************
                            // SEGUNDO: Buscamos alguna COTIZACIÓN del Día de Hoy que tenga el codigo del Cliente
                            // **************************************************************************************
                            if (TotalCotizacionesCliente((int)frmRecuperarCotizacionesDeCallCenter.TipoClienteSolicitado.ClienteLealtad, ClienteLealtadIDEncontradoEnTarjeta.ToString()) > 0)
                            {
                                // The loyalty ID is boxed into an object for the dialog
                                // constructor; the new object created first is simply replaced.
                                object objTemp = new object();
                                objTemp = ClienteLealtadIDEncontradoEnTarjeta;
                                frmRecuperarCotizacionesDeCallCenter frm = new frmRecuperarCotizacionesDeCallCenter(pscConnection, objTemp,
                                    frmRecuperarCotizacionesDeCallCenter.TipoClienteSolicitado.ClienteLealtad);

                                // Si el operador elige una de las cotizaciones entonces recuperamos la cotización
                                if (frm.ShowDialog(this) == DialogResult.OK)
                                {
                                    // Loads the chosen quote into the form, and any additional
                                    // note saved with it is opened as a non-modal window in the
                                    // same MDI parent.
                                    RecuperarCotizacion(frm.NumeroCotizacionSeleccionada);
                                    //Activar Nota adicional 
                                    string nota =RecueperarNotaAdicional(frm.NumeroCotizacionSeleccionada);
                                    if (!string.IsNullOrEmpty(nota))
                                    {
                                        new frmNotaAdicionalCallCenter(nota) { MdiParent = this.MdiParent }.Show();
                                    }
                                }
                            }

                            //Reseteamos esta variable para que no se arrastre la cosas
                            ClienteLealtadIDEncontradoEnTarjeta = 0;
                        }
                    }
                    #endregion CRM LEALTAD
                }

                cEncabezadoFactura2.Focus();
            }
        }

        /// <summary>
        /// Calls the database function with the customer type and code and converts the single
        /// returned value to int. The connection must already be open. Any exception is reported to
        /// the user and the method returns 0, so callers treat a failure the same as having no
        /// quotes.
        /// </summary>
        private int TotalCotizacionesCliente(int pTipoCliente, string pCodigoCliente)
        {
            int iTotalCotizaciones = 0;
            try
            {
                //Armamos la Consulta
                PgSqlCommand Command_ConsultaTotalCotizacionesCliente = new PgSqlCommand(
                    @"select * from public.ft_retorna_total_cotizaciones_cliente_resiente_call_center (:p_tipo_cliente, :p_codigo_cliente);", pscConnection);
                Command_ConsultaTotalCotizacionesCliente.Parameters.Add("p_tipo_cliente", PgSqlType.Int).Value = pTipoCliente;
                Command_ConsultaTotalCotizacionesCliente.Parameters.Add("p_codigo_cliente", PgSqlType.VarChar).Value = pCodigoCliente;
                iTotalCotizaciones = Convert.ToInt32(Command_ConsultaTotalCotizacionesCliente.ExecuteScalar());
            }
            catch (Exception ex)
            {
                CajaDialogo.Error("¡No se pudo contar el total de cotizaciones!", ex);
            }
            return iTotalCotizaciones;
        }

        /// <summary>
        /// Reset used for work orders as well as normal mode: Clear does the general work, and in
        /// work-order mode this then rebuilds the header row with payment type 1, the form's
        /// iTipoFactura as payment form and its sOrdenCompra.
        /// </summary>
        private void borrado()
        {
            uExplorer.Enabled = true;
            Clear();
            codigotipoprecio = 0;
            cDetalleFactura1.CodigoTipoPrecio = 0;
            ticket_televentas = null;
            if (esOrdenTrabajo)
            {
                cmdFacturar.Visible = false;
                // In work-order mode Clear does not call NewFactura, so this is where the
                // placeholder header row is put back before the header fields are set.
                NewFactura();
                cEncabezadoFactura2.TipoPago = 1;
                cEncabezadoFactura2.FormaPago = iTipoFactura;
                cEncabezadoFactura2.OrdenCompra = sOrdenCompra;
                if (iTipoFactura == 2)
                {
                    cOpcionesFactura1.DiasPlazo = iDias;
                }
            }
        }

        /// <summary>
        /// Reseta el formulario a su estado original en lo que a refacturacion se refiere
        /// </summary>
        private void ResetRefactura()
        {
            // TipoFactura is re-applied with the form's tFacturacion before the refacturation
            // flags are cleared; Clear always calls this first, so every Clear leaves
            // refacturation off.
            TipoFactura(tFacturacion); 
            this.NumeroFacturaReferenciaRefactura = "";
            this.LabelRefacturacionEstado = EstadoLabelRefacturacion.Normal;
            Timer_lblTitulo.Stop();
            this.EsRefacturacion = false;
        }

        /// <summary>
        /// Nulls ticket_televentas here, but on the normal-mode path ClearWindowAndControls then
        /// assigns a new Ticket, so after Clear only work-order mode leaves it null.
        /// </summary>
        private void Clear()
        {
            ticket_televentas = null;
            chkEntregaSucursal.Checked = false;
            ResetRefactura();
            if (esOrdenTrabajo)
            {
                cmdFacturar.Visible = false;
                cDetalleFactura1.Clear();
                cOpcionesFactura1.Clear();
                if (iTipoFactura == 2)
                {
                    cOpcionesFactura1.DiasPlazo = iDias;
                }
            }
            else
            {
                // ClearWindowAndControls already performs most of the resets that follow; they are
                // repeated here and give the same end state.
                ClearWindowAndControls();
                dsCotizacion1.Clear();
                NewFactura();
                codigotipoprecio = 0;
                cDetalleFactura1.CodigoTipoPrecio = 0;
                cDetalleFactura1.Clear();
                cDetalleFactura1.CuentaCredito = "";
                cOpcionesFactura1.Clear();
                cEncabezadoFactura2.LimpiarControl();

                #region CRM LEALTAD

                // **********************************************************************************************
                // PRIMERO: Buscamos si el Cliente que va a la factura esta Registrado con la tarjeta de Lealtad
                // **********************************************************************************************
                LlamarFuncionAsignarCliente(ClienteLealtad.TipoCliente_Lealtad.CONSUMIDOR_FINAL); //frmFacturacion
                if (ClienteLealtadIDEncontradoEnTarjeta != 0)
                {
                    // *************************************************************************************
                    // SEGUNDO: Buscamos alguna COTIZACIÓN del Día de Hoy que tenga el codigo del Cliente
                    // **************************************************************************************
                    if (TotalCotizacionesCliente((int)frmRecuperarCotizacionesDeCallCenter.TipoClienteSolicitado.ClienteLealtad, ClienteLealtadIDEncontradoEnTarjeta.ToString()) > 0)
                    {
                        object objTemp = new object();
                        objTemp = ClienteLealtadIDEncontradoEnTarjeta;
                        frmRecuperarCotizacionesDeCallCenter frm = new frmRecuperarCotizacionesDeCallCenter(pscConnection, objTemp,
                            frmRecuperarCotizacionesDeCallCenter.TipoClienteSolicitado.ClienteLealtad);

                        // Si el operador elige una de las cotizaciones entonces recuperamos la cotización
                        if (frm.ShowDialog(this) == DialogResult.OK)
                        {
                            RecuperarCotizacion(frm.NumeroCotizacionSeleccionada);
                            //Activar Nota adicional 
                            string nota = RecueperarNotaAdicional(frm.NumeroCotizacionSeleccionada);
                            if (!string.IsNullOrEmpty(nota))
                            {
                                new frmNotaAdicionalCallCenter(nota) { MdiParent = this.MdiParent }.Show();
                            }
                        }
                    }
                }
                #endregion CRM LEALTAD

            }

            cEncabezadoFactura2.Focus();
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            // Sets the header's bTeclaF12Presionada flag before closing the form.
            cEncabezadoFactura2.bTeclaF12Presionada = true ;
            this.Close();
        }

        private void cmdCotizar_Click(object sender, EventArgs e)
        {
            // A quote needs a positive subtotal; for example, a grid whose discounts bring the
            // subtotal to 0.00 is rejected here before any dialog opens.
            if (this.cDetalleFactura1.SubTotal <= decimal.Zero)
            {
                MessageBox.Show("El Subtotal debe ser mayor a Cero",
                "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The phone dialog starts with the header's current mobile number; only OK writes the
            // entered number back and continues to Cotizar, while Cancel drops the whole
            // operation.
            frmIngresarTelefono frm = new frmIngresarTelefono(cEncabezadoFactura2.txtCelular.Text);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                cEncabezadoFactura2.txtCelular.Text = frm.Telefono;
                Cotizar();
            }
        }

        private void Cotizar()
        {
            // Cotizar opens the connection itself if needed, because the count, build and save
            // steps below all run commands on it.
            if (pscConnection.State != ConnectionState.Open)
            {
                pscConnection.Open();
            }
            bool bMayorCero = false;
            // Any earlier authorization token is ended before the quote is built.
            AuthorizationApi.FinalizarToken(Pro_userToken, pscConnection);
            this.Pro_userToken = null;
            this.cDetalleFactura1.Pro_userToken = null;
            // In CodB mode a quick-options dialog, relabelled to Cotizar, asks for the seller; OK
            // copies its code and runs the seller field's Validated handler directly, Cancel sets
            // pasar to false so the block below is skipped.
            if (CodB)
            {
                frmOpcionesFacturacionRapida frmOpciones = new frmOpcionesFacturacionRapida();
                frmOpciones.cmdEfectivo.Text = "Cotizar";
                frmOpciones.ShowDialog();
                if (frmOpciones.DialogResult == DialogResult.OK)
                {
                    KeyEventArgs e = new KeyEventArgs(Keys.Return);
                    cOpcionesFactura1.txtCodigoVendedor.Text = frmOpciones.txtven.Text;
                    cOpcionesFactura1.txtCodigoVendedor_Validated(this, new EventArgs());
                }
                else{
                    pasar = false;
                }
            }

            if (pasar && IsOk())
            {
                // Stops at the first row for which VerificarGrid returns true. With rows A, B and
                // C where B returns true, bMayorCero ends true and the repeated-code or
                // zero-quantity message is shown. An empty grid leaves it false and the quote goes
                // ahead.
                foreach (UltraGridRow gRow in cDetalleFactura1.grdDetalle.Rows)
                {
                    if (cDetalleFactura1.VerificarGrid(Convert.ToString(gRow.Cells["codigoproducto"].Value), Convert.ToInt32(gRow.Cells["cantidad"].Value)))
                    {
                        bMayorCero = true;
                        break;
                    }
                    else
                    {
                        bMayorCero = false;
                    }
                }
                if (!bMayorCero)
                {
                    // When the branch does not allow short-term credit, payment forms 5 and 6,
                    // which the message ties to that credit, stop the quote before the
                    // confirmation is asked.
                    if (this.Pro_SucursalFacturaCCP == false)
                    {
                        var FormaPago = (int)cEncabezadoFactura2.cmbFormaPago.Value;
                        if (FormaPago == 5 || FormaPago == 6)
                        {
                            CajaDialogo.Show(this.FindForm(), "Facturación Credito Corto Plazo", "Esta sucursal no tiene habilitado la facturacion por Credito a Corto Plazo. Por favor cambie la forma de pago.", global::Core.Clases.CajaDialogo.CajaDialogo.BotonesDialogo.OK);
                            return;
                        }
                    }

                    // The confirmation defaults to No, so pressing Enter does not create a quote.
                    if (MessageBox.Show("Desea crear la cotizacion?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The instance created here is replaced by the result of BuildCotizacion.
                        // A NullReferenceException from building it or from CrearBackup aborts
                        // before any transaction is opened.
                        Galnelin.Core.Cotizacion cCotizacion = new global::Galnelin.Core.Cotizacion(ref pscConnection);
                        try
                        {
                            cCotizacion = BuildCotizacion(ref pscConnection);
                            cCotizacion.CrearBackup();
                        }
                        catch (NullReferenceException ex)
                        {
                            AlertasSistema.Error("Existe uno o mas errores en los datos ingresados, en este momento no se puede cotizar.\n" +  ex.Message);
                            return;
                        }

                        cCotizacion.TipoFacturacion = this.tFacturacion.ToString();
                        // The transaction is started only after the object is fully built, so a
                        // failed build leaves nothing to roll back.
                        PgSqlTransaction tr = pscConnection.BeginTransaction();
                        try
                        {
                            // On success the database transaction is committed first, then the
                            // header and detail objects are committed. On a false result all three
                            // are rolled back and the object's Message is shown.
                            if (cCotizacion.SalvarBaseDatos())
                            {
                                tr.Commit();
                                cCotizacion.Commit();
                                cCotizacion.Detalle.Commit();

                                #region tokenization

                                AuthorizationApi.FinalizarToken(Pro_userToken, pscConnection);
                                Pro_userToken = null;
                                #endregion
                                // The email address is read here, while the header still holds it,
                                // before Clear runs at the end of this block.
                                string correo = cEncabezadoFactura2.CorreoElectronico;

                                // Work orders skip the report, preview and email entirely.
                                if (esOrdenTrabajo == false)
                                {
                                    Galnelin.Reportes.rptCotizacion1_copia1 reporte1 = new global::Galnelin.Reportes.rptCotizacion1_copia1(pscConnection, cCotizacion.NumeroCotizacion, soSucursal.NumSucursal);
                                    reporte1.PageSettings.DefaultPaperSize = true;
                                    // The printer name and copy count come from the app settings
                                    // keys impresora_cotizaciones and numero_copias_cotizaciones;
                                    // a missing copy setting converts to 0.
                                    reporte1.Document.Printer.PrinterName = System.Configuration.ConfigurationSettings.AppSettings["impresora_cotizaciones"];
                                    reporte1.Document.Printer.PrinterSettings.Copies = Convert.ToInt16(System.Configuration.ConfigurationSettings.AppSettings["numero_copias_cotizaciones"]);
                                    reporte1.Document.Name = "Cotizacion No " + cCotizacion.NumeroCotizacion;

                                    // The report has to be run before the preview, the PDF export
                                    // and printing can use its Document.
                                    reporte1.Run();

                                    frmReporteador frmView = new frmReporteador(reporte1, reporte1.Document.Printer.PrinterName);
                                    // The preview also saves a PDF named after the quote number
                                    // and the customer name before the preview window is shown
                                    // modally.
                                    frmView.toPdf(cCotizacion.NumeroCotizacion + " " + cCotizacion.NombreCliente);
                                    frmView.ShowDialog();

                                    if (CajaDialogo.Question("Se ha creado la Cotización No. " + cCotizacion.NumeroCotizacion + "\n¿Desea Imprimirla?") == DialogResult.Yes)
                                    {
                                        try
                                        {
                                            // Printing errors only produce a warning; the quote is
                                            // already saved and committed by this point.
                                            GrapeCity.ActiveReports.PrintExtension.Print(reporte1.Document, false, false, true);
                                        }
                                        catch (Exception ex)
                                        {
                                            CajaDialogo.Warning("No se pudo enviar orden de impresión." + ex.Message);
                                        }
                                    }

                                    // Email only goes out when the header has an address. The PDF
                                    // is written to the application's startup folder as the quote
                                    // number plus .pdf and attached from there.
                                    if (correo != "" && correo != null)
                                    {
                                        try
                                        {
                                            this.Cursor = Cursors.WaitCursor;
                                            PdfExport pdfEx = new PdfExport();
                                            pdfEx.Export(reporte1.Document, Path.Combine(System.Windows.Forms.Application.StartupPath, cCotizacion.NumeroCotizacion + ".pdf"));
                                            Vendedor vendedor = new Vendedor(ref pscConnection);
                                            // The seller is looked up by the trimmed code only to
                                            // put the seller's name into the mail body.
                                            vendedor.RecuperarRegistro(cCotizacion.CodigoVendedor.Trim());
                                            MailUserConfiguration mTestConfig = new MailUserConfiguration(ref pscConnection);
                                            // The sender account and its settings are the outgoing
                                            // mail configuration linked to this branch.
                                            mTestConfig.Recuperar(mTestConfig.ObtenerCorreoSalida(soSucursal.NumSucursal));
                                            string mensajecorreo = CorreoElectronico.GetMailBodyV2(ref pscConnection, cCotizacion.NombreCliente.ToUpper(),
                                                                vendedor.Nombre.ToUpper(), soSucursal.Descripcion, CorreoElectronico.TipoDocumento_Correo.COTIZACION, mTestConfig.Email);

                                            CorreoElectronico correoelec = new CorreoElectronico(mTestConfig.Email, correo, "",
                                                    "Cotización GALNELIN - " + soSucursal.Descripcion.ToUpper().Trim() + " No." + cCotizacion.NumeroCotizacion,
                                                    mensajecorreo, mTestConfig);
                                            correoelec.Adjuntararchivo(Path.Combine(System.Windows.Forms.Application.StartupPath, cCotizacion.NumeroCotizacion + ".pdf"));

                                            correoelec.EnviarMensaje();
                                            // The cursor is restored in both the success path and
                                            // the catch, so a failed send does not leave the wait
                                            // cursor showing.
                                            this.Cursor = Cursors.Arrow;
                                        }
                                        catch (Exception ex)
                                        {
                                            this.Cursor = Cursors.Arrow;
                                            AlertasSistema.Error("No se pudo enviar la cotización por email! " + ex.Message);
                                        }
                                    }
                                }
                                // In Orden or Ticket mode, or for work orders, the form hands the
                                // new number back through sNumeroCotizacion with DialogResult OK
                                // and closes. Execution still continues into Clear after Close is
                                // called.
                                if (this.tFacturacion == Galnelin.Core.Tools.TipoFacturacion.Orden || this.tFacturacion == Galnelin.Core.Tools.TipoFacturacion.Ticket || esOrdenTrabajo == true)
                                {
                                    this.sNumeroCotizacion = cCotizacion.NumeroCotizacion;
                                    DialogResult = System.Windows.Forms.DialogResult.OK;
                                    this.Close();
                                }
                                Clear();
                            }
                            else
                            {
                                tr.Rollback();
                                cCotizacion.Rollback();
                                cCotizacion.Detalle.Rollback();
                                AlertasSistema.Error("Error al crear la cotización.\n" + cCotizacion.Message);
                            }
                        }
                        catch (GalnelinException ex)
                        {
                            // Only GalnelinException is caught here, and it rolls back only the
                            // database transaction, not the header or detail objects.
                            tr.Rollback();
                            AlertasSistema.Error("Error en la operación.\n" + ex.Message);
                        }
                    }
                }
                else
                {
                    AlertasSistema.Error("Verifique los siguientes datos en la factura:\n1. Que no existan codigos troncales repetidos.\n2. Que no existan cantidades en cero.");
                }
            }
            // pasar is turned back on whenever the method finishes. The early returns inside the
            // block can only be reached while pasar is already true, so they never skip this
            // reset.
            pasar = true;
        }

        /// <summary>
        /// Toma una captura jpg del formulario.
        /// </summary>
        private void tomarPrintPantalla(Form pForumulario)
        {
            // Captures the given form, not the whole screen, into a JPEG under the user's Pictures
            // folder in a printscreen subfolder, named by a timestamp down to the second, and
            // copies the file path to the clipboard. Every exception is silently ignored.
            try
            {
                Rectangle bounds = Screen.GetBounds(Point.Empty);

                string lsFecha = System.DateTime.Now.ToString("MMddyyHmmss");    
                string lsPath = System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "\\printscreen";
                Form frm = pForumulario;
                if (!Directory.Exists(lsPath))
                {
                    Directory.CreateDirectory(lsPath);
                }
                lsPath = lsPath + "\\" + lsFecha + ".jpg";
                using (Bitmap b = new Bitmap(frm.Width, frm.Height))
                {
                    frm.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
                    b.Save(lsPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Clipboard.SetText(lsPath);

                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion METODOS

        #region FUNCION AUXILIAR

        /// <summary>
        /// Gathers everything the quote needs from the three controls into a new Cotizacion. The
        /// detail lines are built inline through BuildCotizacionDetalle, and both dates are taken
        /// from Tools.Now on the given connection.
        /// </summary>
        private Galnelin.Core.Cotizacion BuildCotizacion(ref PgSqlConnection psConnTMP)
        {
            Galnelin.Core.Cotizacion cCotizacion = new global::Galnelin.Core.Cotizacion(ref psConnTMP);
            string sObservaciones;
            // When the header has a credit client with a non-empty account, the overdue-balance
            // text from VerificaSaldosVencidosCuentaCredito is appended to the typed observations
            // on a new line, or used alone if none were typed.
            if (cEncabezadoFactura2.ClienteCredito != null && cEncabezadoFactura2.ClienteCredito.CuentaCredito != null &&
                cEncabezadoFactura2.ClienteCredito.CuentaCredito != "")
            {
                    if (cOpcionesFactura1.Observaciones == "" || cOpcionesFactura1.Observaciones == System.DBNull.Value.ToString() || cOpcionesFactura1.Observaciones == null)
                    {
                        sObservaciones = VerificaSaldosVencidosCuentaCredito(cEncabezadoFactura2.ClienteCredito,ref psConnTMP);
                    }
                    else
                    {
                        sObservaciones = cOpcionesFactura1.Observaciones +
                                         "\n" + VerificaSaldosVencidosCuentaCredito(cEncabezadoFactura2.ClienteCredito, ref psConnTMP);
                    }
            }
            else
            {
                sObservaciones = cOpcionesFactura1.Observaciones;
                // Without a credit account, the header receives a clone of a ClienteCredito loaded
                // with an empty code, so the ClienteCredito.Clone() call below always has an
                // object to work on.
                ClienteCredito ccTemp = new global::Galnelin.Core.ClienteCredito(psConnTMP);
                ccTemp.RecuperarRegistro("");
                cEncabezadoFactura2.ClienteCredito = ccTemp.Clone();
            }

            try
            {
                // The two AgregarRegistro calls differ only in the quote number passed (the
                // current NumeroCotizacion when modifying, an empty string otherwise) and in their
                // final argument.
                if (bModificar)
                {
                    cCotizacion.AgregarRegistro(this.NumeroCotizacion,
            soSucursal.NumSucursal,
            cEncabezadoFactura2.Cliente.Clone(),
            cEncabezadoFactura2.ClienteCredito.Clone(),
            cEncabezadoFactura2.NombreCliente,
            Convert.ToInt32(cEncabezadoFactura2.TipoPago), cOpcionesFactura1.CarnetExoneracion, Galnelin.Core.Tools.Now(psConnTMP),
            Galnelin.Core.Tools.Now(psConnTMP), cDetalleFactura1.SubTotal,
            cDetalleFactura1.Descuento, cDetalleFactura1.Impuesto, cDetalleFactura1.Total, sObservaciones,
            cEncabezadoFactura2.Atencion, cOpcionesFactura1.CodigoVendedor, BuildCotizacionDetalle(ref psConnTMP), false,
            Convert.ToInt32(cEncabezadoFactura2.FormaPago), cEncabezadoFactura2.Telefono,
            cEncabezadoFactura2.Cliente.Telefono2, cEncabezadoFactura2.Cliente.Fax, cEncabezadoFactura2.Celular, cEncabezadoFactura2.CorreoElectronico, 1);
                }
                else
                {
                    cCotizacion.AgregarRegistro("",
                    soSucursal.NumSucursal,
                    cEncabezadoFactura2.Cliente.Clone(),
                    cEncabezadoFactura2.ClienteCredito.Clone(),
                    cEncabezadoFactura2.NombreCliente,
                    Convert.ToInt32(cEncabezadoFactura2.TipoPago), cOpcionesFactura1.CarnetExoneracion, Galnelin.Core.Tools.Now(psConnTMP),
                    Galnelin.Core.Tools.Now(psConnTMP), cDetalleFactura1.SubTotal,
                    cDetalleFactura1.Descuento, cDetalleFactura1.Impuesto, cDetalleFactura1.Total, sObservaciones,
                    cEncabezadoFactura2.Atencion, cOpcionesFactura1.CodigoVendedor, BuildCotizacionDetalle(ref psConnTMP), false,
                    Convert.ToInt32(cEncabezadoFactura2.FormaPago), cEncabezadoFactura2.Telefono,
                    cEncabezadoFactura2.Cliente.Telefono2, cEncabezadoFactura2.Cliente.Fax, cEncabezadoFactura2.Celular, cEncabezadoFactura2.CorreoElectronico, false);
                }
                // The expert and exclusive customer IDs are set only when their fields hold a
                // value that is neither null nor DBNull; otherwise the Cotizacion keeps its own
                // defaults.
                if (cOpcionesFactura1.txtClienteExpertoID.Value != null && cOpcionesFactura1.txtClienteExpertoID.Value != DBNull.Value)
                {
                    cCotizacion.Cliente_Experto_ID = Convert.ToInt32(cOpcionesFactura1.txtClienteExpertoID.Value);
                }
                if (cEncabezadoFactura2.txtClienteExclusivo.Value != null && cEncabezadoFactura2.txtClienteExclusivo.Value != DBNull.Value)
                {
                    cCotizacion.Cliente_Exclusivo_ID = Convert.ToInt32(cEncabezadoFactura2.txtClienteExclusivo.Value);
                }
                // A televentas ticket is attached whenever one is held, including the fresh Ticket
                // that ClearWindowAndControls creates.
                if (ticket_televentas != null)
                    cCotizacion.TicketTeleventasAsociado = ticket_televentas;
            }
            catch (NullReferenceException ex)
            {
                // Rethrows so Cotizar's NullReferenceException handler can report the bad input
                // and stop before saving.
                throw ex;
            }
            return cCotizacion;
        }

        /// <summary>
        /// Builds one CotizacionDetalle per row of the cotizacionesdetalle table, in row order,
        /// each with an empty quote number and the current branch. The product object is taken from
        /// the detail control's ProductosCache by product code.
        /// </summary>
        private Galnelin.Core.CotizacionDetalleCollection BuildCotizacionDetalle(ref PgSqlConnection psConnTMP)
        {
            Galnelin.Core.CotizacionDetalleCollection cCDC = new Galnelin.Core.CotizacionDetalleCollection(psConnTMP);
            Galnelin.Core.CotizacionDetalle cCD;
            foreach (dsCotizacion.cotizacionesdetalleRow cCDR in dsCotizacion1.cotizacionesdetalle.Rows)
            {
                cCD = new Galnelin.Core.CotizacionDetalle(psConnTMP);
                decimal dcosto_producto_especial;
                try{
                    // Any failure reading or converting costo_producto_especial, such as a null
                    // column, makes the special cost 0 instead of stopping the build.
                    dcosto_producto_especial = Convert.ToDecimal(cCDR.costo_producto_especial);
                }catch{dcosto_producto_especial = 0;}
                cCD.AgregarRegistro("", this.soSucursal.NumSucursal, cDetalleFactura1.ProductosCache.Get(cCDR.codigoproducto, true), cCDR.cantidad,
                    cCDR.descuento, cCDR.precioventa, cCDR.descripcion, cCDR.tipoprecioacordado, cCDR.objeto_detalle_promo,dcosto_producto_especial);
                try
                {
                    // A failure reading es_producto_promocional is ignored, and the line keeps
                    // whatever default the detail object already had for that flag.
                    cCD.EsProductoPromocional = cCDR.es_producto_promocional;
                }
                catch (Exception)
                {
                }
                cCDC.Add(cCD);
            }
            return cCDC;
        }
        #endregion FUNCION AUXILIAR
    }
}
