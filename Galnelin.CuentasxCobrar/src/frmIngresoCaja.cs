/*
 * Runs the cashier's intake screen. It fills the voucher-type and bank-account combos from
 * PostgreSQL, then turns pending-document rows into the matching payment, signature or release
 * flow; a row is picked by double-click or Enter, or several rows are picked with F2.
 * PagarDocumentoFilaActiva reads the document kind from the parent row's "tipo" cell and branches
 * on it. Each branch opens frmSeleccioneFormaPago or frmFirmaFacturaCredito modally, or releases
 * the document in the database, and then reloads the pending list. All database work goes through
 * the shared psConnection, and the branch and register identity come from the sSucursal, cajaid
 * and cajeroid fields. Credit notes and zero-value exchange/returns also redeem loyalty points
 * through MisPuntosProxy, and posting is refused when a closed settlement already exists for the
 * date.
 */
using Galnelin.Bodega;
using Galnelin.CuentasxCobrar.Properties;
using Galnelin.Pedidos.Preventa;
using Core.Clases.CajaDialogo;
using Core.Lealtad.Clases;
using Devart.Data.PostgreSql;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmIngresoCaja : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loads the enabled voucher types from the database function into cbxTipoVale. The combo's
        /// value is the "tipo" column, which is hidden, so the dropdown shows only the description
        /// under the caption "Tipo". Any failure shows an error dialog and returns without
        /// rethrowing.
        /// </summary>
        void CargarTiposDeVale()
        {
            try
            {
                PgSqlDataAdapter da = new PgSqlDataAdapter("select * from contabilidad.ft_carga_tipos_de_vale_habilitados();", psConnection);
                System.Data.DataTable tablaVales = new DataTable("dt3");
                da.Fill(tablaVales);
                cbxTipoVale.DataSource = tablaVales;
                cbxTipoVale.DisplayMember = "descripcion";
                cbxTipoVale.ValueMember = "tipo";
                // These column lookups by name throw if the function stops returning "tipo" or
                // "descripcion", and that exception lands in the catch below.
                cbxTipoVale.DisplayLayout.Bands[0].Columns["tipo"].Hidden = true;
                cbxTipoVale.DisplayLayout.Bands[0].Columns["descripcion"].Header.Caption = "Tipo";
                cbxTipoVale.DisplayLayout.Bands[0].Columns["descripcion"].Width = 225;
            }
            catch (Exception ex)
            {
                global::Core.Clases.CajaDialogo.CajaDialogo.Error("No se pudo cargar los tipos de Vales!", ex);
                return;
            }
        }
        /// <summary>
        /// Fills cmbNumeroCuenta with every bank account joined to its bank, ordered by account
        /// number. There is no try/catch here, so a query failure propagates to the caller.
        /// </summary>
        void CargarCuentas()
        {
            PgSqlDataAdapter da = new PgSqlDataAdapter("select numerocuenta,cba.codigobanco,bancodescripcion from public.b_cuentasbancarias cba,public.b_banco bco where bco.codigobanco = cba.codigobanco order by numerocuenta", psConnection);
            System.Data.DataTable tdtCuentasBancarias = new DataTable("dt1");
            da.Fill(tdtCuentasBancarias);
            cmbNumeroCuenta.DataSource = tdtCuentasBancarias;
            // The list shows the account number, but its value is the bank code, so two accounts
            // at the same bank yield the same Value.
            cmbNumeroCuenta.DisplayMember = "numerocuenta";
            cmbNumeroCuenta.ValueMember = "codigobanco";
        }
        /// <summary>
        /// Button handler that only closes this form.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs when a grid row becomes active. The document-kind branch applies only to child rows
        /// in band 1, whose kind lives on the parent row's "tipo" cell. obtenerDatosMecanico runs
        /// on every activation, including top-level rows.
        /// </summary>
        private void grFacturasPendientes_AfterRowActivate(object sender, EventArgs e)
        {
            if (grFacturasPendientes.ActiveRow != null &&
                 grFacturasPendientes.ActiveRow.Band == grFacturasPendientes.DisplayLayout.Bands[1])
            {

                int iTipoDocumento = 0;
                iTipoDocumento = (Convert.ToInt32(grFacturasPendientes.ActiveRow.ParentRow.Cells["tipo"].Value));
                // Kinds 1 and 2 are invoices, 3 receipts and 4 exchange/returns, as the inline
                // comments say; 5 and 6 map to the NotaCredito and NotaDebito classes, the same
                // numbering PagarDocumentoFilaActiva uses.
                if (iTipoDocumento == 1 || iTipoDocumento == 2)//Facturas
                {
                    Galnelin.Core.Factura lFactura = new Core.Factura(ref psConnection);
                    string sNumeroFactura = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
                }
                else if (iTipoDocumento == 3)//Recibos
                {
                    Galnelin.Core.Recibo lRecibo = new Core.Recibo(psConnection);
                }
                else if (iTipoDocumento == 4)//Cambio Devolucion
                {
                    Galnelin.Core.CambioDevolucion lCambioDevolucion = new Core.CambioDevolucion(psConnection);
                }
                else if (iTipoDocumento == 5)
                {
                    string snotacredito = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
                    Galnelin.Core.NotaCredito lnotacredito = new Core.NotaCredito(psConnection);
                }
                else if (iTipoDocumento == 6)
                {
                    string snotadebito = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
                    Galnelin.Core.NotaDebito lnotadebito = new Core.NotaDebito(psConnection);
                }
            }
            // The enrol and unenrol buttons work on the expert customer of the active row's invoice.
            obtenerDatosMecanico();
        }

        /// <summary>
        /// Double-click and the Enter key (through grFacturasPendientes_KeyDown) both pay the
        /// active row.
        /// </summary>
        private void grFacturasPendientes_DoubleClick(object sender, EventArgs e)
        {
            PagarDocumentoFilaActiva();
        }

        /// <summary>
        /// Dispatches the active row to its payment flow by document kind and keeps
        /// AtendiendoCLiente true for the whole call. The finally block clears the flag on every
        /// exit, including the early returns. Any exception is shown in a message box with its
        /// source and stack trace and is not rethrown.
        /// </summary>
        private void PagarDocumentoFilaActiva()
        {
          
            AtendiendoCLiente = true;
            try
            {
                if (this.grFacturasPendientes.ActiveRow != null)
                {
                    TiposDocumentos tipoDocumento = TiposDocumentos.NoConfigurado;
                    int documento = 0;
                    try
                    {
                        // The kind sits on the parent row, so the active row must be a child. A
                        // top-level row has no ParentRow; that exception, like a non-numeric
                        // "tipo", ends the method here without a message.
                        documento = Convert.ToInt32(grFacturasPendientes.ActiveRow.ParentRow.Cells["tipo"].Value);
                    }
                    catch
                    {
                        documento = 0;return;
                    }
                    // The number is cast to TiposDocumentos without a range check. For kinds 1 and
                    // 2, this enum value is what separates cash invoices from credit invoices
                    // below.
                    tipoDocumento = (TiposDocumentos)documento;

                    if (documento == 1 || documento == 2)//Facturas
                    {
                        Galnelin.Core.Factura lFactura = new Core.Factura(ref psConnection);
                        string sNumeroFactura = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
                        // If the invoice cannot be loaded, nothing else is checked, and the error
                        // shows the object's own ErrorMessageSet.
                        if(!lFactura.RecuperarRegistro(sNumeroFactura))
                        {
                            global::Core.Clases.CajaDialogo.CajaDialogo.Error("¡No se pudo cargar el objeto (Clase) Factura, (funcion) RecuperarRegistro!\n" + lFactura.ErrorMessageSet);
                            return;
                        }
                        // A DarkGray row background marks an invoice already flagged for
                        // annulment, so paying it is refused.
                        if (grFacturasPendientes.ActiveRow.CellAppearance.BackColor == System.Drawing.Color.DarkGray)
                        {
                            Galnelin.Bodega.AlertasSistema.Error("Esta Factura Ya Está Marcada para ser Anulada");
                            return;
                        }

                        if (tipoDocumento == TiposDocumentos.FacturaContado)
                        {
                            // The amount offered for payment is the invoice total loaded from the
                            // database, not a grid cell, while cliente and tiene_depositos come
                            // from the grid. The Boolean cast throws if tiene_depositos is DBNull,
                            // and the outer catch reports it.
                            decimal total = lFactura.Total;
                            string cliente = grFacturasPendientes.ActiveRow.Cells["cliente"].Text.Trim();
                            bool tiene_depositos = (Boolean)grFacturasPendientes.ActiveRow.Cells["tiene_depositos"].Value;

                            //Si la fecha ya existe, no permito cobrar doc. CONTADO, sepa Dios por que ???
                            if (EstaFechaTieneLiquidacionCerrada(lFactura.FechaEmision, sSucursal, cajaid))
                            {
                                global::Core.Clases.CajaDialogo.CajaDialogo.Error("¡No puede postear este documento en esta fecha: " +
                                   lFactura.FechaEmision.ToShortDateString() + "!\n¡Ya existe una liquidación Cerrada!");
                                return;
                            }
                            // A pre-annulled invoice cannot be paid. A re-invoice is paid only
                            // when the invoice it replaces was pre-annulled and the customer's
                            // returned goods have been received (RefacturaDevolucionCompletada).
                            // If the original was not pre-annulled, the message gives its number.
                            if (lFactura.FacturaPreAnulada == false)
                            {
                                    if (lFactura.Es_Refactura)
                                    {
                                        Galnelin.Core.Factura lFacturaReferencia = new Core.Factura(ref psConnection);
                                        if (lFacturaReferencia.RecuperarRegistro(lFactura.Numero_Factura_Referencia))
                                        {
                                            if (lFacturaReferencia.FacturaPreAnulada == true)
                                            {
                                                if (lFactura.RefacturaDevolucionCompletada == false)
                                                {
                                                    global::Core.Clases.CajaDialogo.CajaDialogo.Error("Esta es una Refactura y para poder procesar el pago, el departamento de Entregas debe recibir el producto que devuelve el cliente.");
                                                    return;
                                                }

                                            }
                                            else
                                            {
                                                global::Core.Clases.CajaDialogo.CajaDialogo.Error("Esta factura proviene de una refacturacion. La factura original no fue pre anulada! es la #: " + lFactura.Numero_Factura_Referencia);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            global::Core.Clases.CajaDialogo.CajaDialogo.Error("No se pudo recuperar el numero de Factura referencia de esta Pre Factura!");
                                        }
                                    }
                            }
                            else
                            {
                                global::Core.Clases.CajaDialogo.CajaDialogo.Error("Esta factura fue preanulada!");
                                return;
                            }

                            // The modal payment form is dated with the invoice's issue date, not
                            // the posting date chosen on screen. The cash-invoice rows are rebuilt
                            // after it closes, whatever the outcome.
                            frmSeleccioneFormaPago f = new frmSeleccioneFormaPago
                                (tipoDocumento, sNumeroFactura, cliente, sSucursal, total, psConnection, sUser, lFactura.FechaEmision,
                                   documento, sCodigoCajero, cajaid, cajeroid, UserLoginNew,
                                   tiene_depositos);
                            f.ShowDialog(this);

                            // Refreshes only the cash-invoice rows instead of reloading
                            // everything. Because AcceptChanges runs first, each Delete only marks
                            // an unchanged row as deleted and leaves it in Rows, so the indices
                            // collected in al stay valid while deleting in order.
                            ArrayList al = new ArrayList();
                            dsDocumentosPendientes.detalle.DefaultView.Sort = "valor_2 desc";
                            dsDocumentosPendientes.detalle.AcceptChanges();
                            foreach (DataRow row in dsDocumentosPendientes.detalle.Rows)
                            {
                                // Only rows whose tipo text is "1" are replaced, and rows of other
                                // kinds keep their current values.
                                if (row["tipo"].ToString() == "1")
                                {
                                    al.Add(row.Table.Rows.IndexOf(row));
                                }
                            }
                            foreach (object iIndex in al)
                            {
                                int index = Convert.ToInt32(iIndex);
                                dsDocumentosPendientes.detalle.Rows[index].Delete(); 
                            }
                            al.Clear();
                            // The extra concatenacion column joins tipo, numerofactura, valor_1,
                            // valor_2 and cliente into one text value for each row.
                            PgSqlCommand comSel = new PgSqlCommand("select *, \r\n" +
                                "tipo||numerofactura||valor_1||valor_2||cliente as concatenacion from public.v4_sp_carga_facturas_contado_pendientes(:p_fecha,:p_sucursal)", psConnection);
                            // p_fecha is the posting date on screen, so the refill follows
                            // cmbFechadePosteo, not the issue date of the invoice just paid.
                            comSel.Parameters.Add("p_fecha", PgSqlType.TimeStamp).Value = this.cmbFechadePosteo.Value;
                            comSel.Parameters.Add("p_sucursal", PgSqlType.Char).Value = sSucursal;
                            PgSqlDataAdapter daSel = new PgSqlDataAdapter(comSel);
                            // The cast reaches the typed detail table, so Fill appends the fresh
                            // cash-invoice rows. The following AcceptChanges then drops the rows
                            // marked deleted above and marks the new ones unchanged.
                            daSel.Fill((DataTable)dsDocumentosPendientes.detalle);
                            dsDocumentosPendientes.detalle.AcceptChanges();
                            NombrarEntregaYPago();
                        }
                        else//Facturas Credito
                        {
                            // Credit invoices are not paid at the till. They go to the modal
                            // signature form, dated with the posting date on screen, and the whole
                            // pending list is reloaded afterwards.
                            frmFirmaFacturaCredito fr = new frmFirmaFacturaCredito
                                (psConnection, lFactura.NumeroFactura, lFactura.Sucursal,
                                   (DateTime)cmbFechadePosteo.Value,
                                   documento, cajaid, cajeroid);
                            fr.ShowDialog(this);
                            CargarFacturas();
                        }
                    }else if (documento == 3)//Recibos
                    {
                        // For a receipt, the numerofactura cell holds the receipt number, and the
                        // amount is read from public.recibos for this branch. Convert.ToDecimal
                        // turns a missing row (null) into 0, while a NULL monto throws and reaches
                        // the outer catch.
                        string numerofactura = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
                        //Sacar el total del recibo
                        PgSqlCommand comSel = new PgSqlCommand("select monto from public.recibos where numerorecibo = :numerorecibo and sucursal = :sucursal", psConnection);
                        comSel.Parameters.Add("numerorecibo", PgSqlType.VarChar).Value = numerofactura;
                        comSel.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                        decimal total = Convert.ToDecimal(comSel.ExecuteScalar());

                        string cliente = "RECIBO - " + grFacturasPendientes.ActiveRow.Cells["cliente"].Value.ToString();
                        // The receipt is dated with the posting date on screen and passes false in
                        // the slot where the invoice branch passes its tiene_depositos flag.
                        frmSeleccioneFormaPago f = new frmSeleccioneFormaPago
                            (tipoDocumento, numerofactura, cliente, sSucursal, total, psConnection, sUser, 
                              (DateTime)cmbFechadePosteo.Value,documento, sCodigoCajero, cajaid, cajeroid, UserLoginNew,
                              false);
                        f.ShowDialog(this);
                        CargarFacturas();
                    }
                    else if (documento == 4)//Cambio Devolucion
                    {

                        // An exchange/return is released by the database function for the posting
                        // date rather than paid here. If RecuperarRegistro fails, nothing is shown
                        // and the list is not reloaded. If the release throws, only its message is
                        // shown, again without a reload.
                        string numerofactura = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
                        Galnelin.Core.CambioDevolucion lCambioDevolucion = new Core.CambioDevolucion(psConnection);
                        if(lCambioDevolucion.RecuperarRegistro(numerofactura, sSucursal))
                        {
                                PgSqlCommand comCD = new PgSqlCommand
                                        (@"SELECT * FROM public.ft_liberar_cambiodevolucion(:p_numero_cambiodevolucion,
                                                                                                      :p_fecha_liberado)", psConnection);
                                try
                                {
                                    comCD.Parameters.Add("p_numero_cambiodevolucion", PgSqlType.VarChar).Value = numerofactura;
                                    comCD.Parameters.Add("p_fecha_liberado", PgSqlType.Date).Value = cmbFechadePosteo.Value;
                                    comCD.ExecuteNonQuery();
                                    CargarFacturas();
                                }
                                catch (Exception exx)
                                {
                                    global::Core.Clases.CajaDialogo.CajaDialogo.Error( exx.Message);
                                }
                            
                        }
                    }
                    else if (documento == 5)
                    {
                        string snotacredito = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
                        Galnelin.Core.NotaCredito lnotacredito = new Core.NotaCredito(psConnection);
                        // A credit note enters this date's cut only when the cashier answers Yes,
                        // and the default button is No. The pending list is reloaded either way,
                        // and a failed lookup only shows a message.
                        if (lnotacredito.RecuperarRegistro(snotacredito, sSucursal))
                        {
                            decimal monto = lnotacredito.Monto;
                            System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show(
                                "Esta Nota de Credito, Desea que entre en el corte de esta fecha?",
                                "GALNELIN",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button2);
                            if (dr == System.Windows.Forms.DialogResult.Yes)
                            {
                                // LiberarDocumento also runs the loyalty-point redemption for the
                                // invoice the note refers to.
                                this.LiberarDocumento(snotacredito,sSucursal);
                                System.Windows.Forms.MessageBox.Show("Nota de Credito Liberada");
                            }
                            CargarFacturas();
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("No se puedo recuperar la nota de credito");
                        }
                    }
                    else if (documento == 6)
                    {
                        string snotadebito = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
                        Galnelin.Core.NotaDebito lnotadebito = new Core.NotaDebito(psConnection);
                        if (lnotadebito.RecuperarRegistro(snotadebito, sSucursal))
                        {
                            // A debit note without a credit account is paid at the till through
                            // the payment form, which is skipped when its amount is zero. One tied
                            // to a credit account goes to the signature form instead. The null
                            // test comes first, so the inner CuentaCredito field is read only on a
                            // non-null object.
                            if (lnotadebito.CuentaCredito == null || lnotadebito.CuentaCredito.CuentaCredito == "")
                            {
                                decimal monto = lnotadebito.Monto;
                                if (monto != 0)
                                {
                                    string cliente = "N/D " + grFacturasPendientes.ActiveRow.Cells["cliente"].Value.ToString();
                                    frmSeleccioneFormaPago f = new frmSeleccioneFormaPago
                                        (tipoDocumento, lnotadebito.NumeroNotaDebito, cliente, sSucursal, monto, psConnection, sUser, (DateTime)cmbFechadePosteo.Value,
                                           documento, sCodigoCajero, cajaid, cajeroid, UserLoginNew, false);
                                    f.ShowDialog(this);
                                }
                                CargarFacturas();
                            }
                            else
                            {
                                frmFirmaFacturaCredito fr = new frmFirmaFacturaCredito
                                    (psConnection, lnotadebito.NumeroNotaDebito, sSucursal,
                                       (DateTime)cmbFechadePosteo.Value,
                                       documento, cajaid, cajeroid );
                                fr.ShowDialog(this);
                                CargarFacturas();
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("No se puedo recuperar el registro!");
                        }
                    }
                }
            }
            catch (Exception exx)
            {
                System.Windows.Forms.MessageBox.Show(exx.Message + exx.Source + exx.StackTrace);
            }
            finally
            {
                AtendiendoCLiente = false;
            }
        }

        /// <summary>
        /// Looks up, for a credit note, the invoice it refers to, the snit value, the loyalty
        /// advisor number and a points flag. It then calls RedimirPuntos as a FACTURA/DEVOLUCION
        /// movement only when snit is non-empty and the flag is set. Only the first returned row is
        /// read; with no row, snit stays null and nothing is redeemed. A NULL in any of the four
        /// columns makes GetString or GetBoolean throw, which is shown as an error, like a proxy
        /// failure.
        /// </summary>
        private void redimirPuntosNotasdeCredito(string numeroNotaCredito)
        {
            string snumerofacturareferencia = null;
            string snit = null;
            string snumeroasesorlealtad = null;
            bool puntos = false;
            // The proxy is built before the try, so a failure in its constructor escapes this
            // method and is caught by LiberarDocumento, its caller here.
            global::Core.Lealtad.Clases.MisPuntosProxy l = new MisPuntosProxy(psConnection, sSucursal);
            l.sSucursal = sSucursal;
            try
            {
                PgSqlCommand cNC = new PgSqlCommand(@"SELECT * FROM public.ft_devuelve_numerofactura_de_nc(  :p_numero_notacredito, :p_sucursal)", psConnection);
                cNC.Parameters.Add("p_numero_notacredito", PgSqlType.VarChar).Value = numeroNotaCredito;
                cNC.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
                using (PgSqlDataReader drNC = cNC.ExecuteReader())
                {
                if (drNC.Read())
                {
                    snumerofacturareferencia = drNC.GetString(0);
                    snit = drNC.GetString(1);
                    snumeroasesorlealtad = drNC.GetString(2);
                    puntos = drNC.GetBoolean(3);
                }
                }
                if (!string.IsNullOrEmpty(snit))
                {
                    if (puntos)
                    {
                        l.RedimirPuntos(snumerofacturareferencia, snumeroasesorlealtad, "Caja sucursal " + sSucursal, snit,
                            Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.TipoDocumento.FACTURA,
                            Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.ConceptoAcreditacionPuntos.DEVOLUCION);
                    }
                }
            }
            catch (Exception exx) { global::Core.Clases.CajaDialogo.CajaDialogo.Error("Error al redimir puntos" + exx.Message); }
        }

        /// <summary>
        /// Marks the credit note as released on the posting date for this register and cashier
        /// through ft_liberar_notacredito, then runs the points redemption. If the release throws,
        /// the redemption is skipped and the error is shown in a message box. Redemption failures
        /// are handled inside redimirPuntosNotasdeCredito.
        /// </summary>
        private void LiberarDocumento(string snotacredito,string sucursal )
        {
            try
            {
                PgSqlCommand comNC = new PgSqlCommand(@"SELECT * FROM public.ft_liberar_notacredito (:p_sucursal,
                                                                            :p_numeronota,
                                                                            :p_fechaliberado,
                                                                            :p_caja,
                                                                            :p_cajero)", psConnection);
                comNC.Parameters.Add("p_sucursal",PgSqlType.VarChar).Value = sucursal;
                comNC.Parameters.Add("p_numeronota", PgSqlType.VarChar).Value = snotacredito;
                comNC.Parameters.Add("p_fechaliberado", PgSqlType.Date).Value = cmbFechadePosteo.Value;
                comNC.Parameters.Add("p_caja", PgSqlType.VarChar).Value = cajaid;
                comNC.Parameters.Add("p_cajero", PgSqlType.VarChar).Value = cajeroid;
                comNC.ExecuteNonQuery();
                redimirPuntosNotasdeCredito(snotacredito);
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message + exc.Source);
            }
        }

        /// <summary>
        /// Returns the invoice number behind an exchange/return. ExecuteScalar gives null when the
        /// function returns no row, and ToString on null throws. A NULL value comes back as DBNull
        /// and turns into an empty string.
        /// </summary>
        String ObtenerNumeroFacturaReferenciaCambioDevolucion(string pNumeroCambioDevolucion,string pSucursal)
        {
            PgSqlCommand cmdCD = new PgSqlCommand
                    (@"select * from lealtad.sp_devuelve_factura_referencia ( :numerodocumentocd,  :sucursal )", psConnection);
            cmdCD.Parameters.Add("numerodocumentocd", PgSqlType.VarChar).Value = pNumeroCambioDevolucion;
            cmdCD.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            return cmdCD.ExecuteScalar().ToString();
        }
        /// <summary>
        /// Closes a zero-value exchange/return without a payment form. It marks the record released
        /// and no longer pending for the given date, register and cashier, then redeems the loyalty
        /// points that the returned goods had on the original invoice. PuntosDevueltos always
        /// receives the points redeemed, or 0 when none. ClienteLealtadID_En_Transaccion is set
        /// only when points are actually redeemed; otherwise it keeps the caller's value.
        /// </summary>
        void PagarCambioDevolucionEnCero(string numerodocumento, string sucursal,DateTime fecha, ref int PuntosDevueltos, ref int ClienteLealtadID_En_Transaccion)
        {
            PgSqlCommand cmdCD = new PgSqlCommand
                    (@"update public.cambiosdevoluciones set fechacdliberado = :fecha ,cdpendiente = false, cajaid = :caja, cajeroid = :cajero 
                        where numerodocumento = :numerodocumento and sucursal = :sucursal", psConnection);
            cmdCD.Parameters.Add("fecha", PgSqlType.Date).Value = fecha;
            cmdCD.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = numerodocumento;
            cmdCD.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            cmdCD.Parameters.Add("caja", PgSqlType.VarChar).Value = cajaid;
            cmdCD.Parameters.Add("cajero", PgSqlType.VarChar).Value = cajeroid;
            cmdCD.ExecuteNonQuery();
            //redimiendo puntos
            string snumeroFactura = ObtenerNumeroFacturaReferenciaCambioDevolucion(numerodocumento, sSucursal);
            Core.Factura lFactura = new Core.Factura(ref psConnection);
            lFactura.RecuperarRegistro(snumeroFactura, sSucursal);
            bool bTieneLealtadExclusivo = false;
            bool bTieneLEalTadOCuentaExclusivo = false;
            bool bTieneLealtadExperto = false;
            int PuntosRedimir = 0;
            // At most one flag is set. A customer with both exclusive and expert ids counts as
            // exclusive. Exclusive alone sets bTieneLEalTadOCuentaExclusivo, and expert alone sets
            // bTieneLealtadExperto. With neither id, all flags stay false and no points move.
            if (lFactura.Cliente_Exclusivo_ID > 0 && lFactura.Cliente_Experto_ID > 0)
            {
                bTieneLealtadExclusivo = true;
            }
            else if (lFactura.Cliente_Exclusivo_ID > 0)
            {
                bTieneLEalTadOCuentaExclusivo = true;
            }
            else if (lFactura.Cliente_Experto_ID > 0)
            {
                bTieneLealtadExperto = true;
            }
            Core.CambioDevolucion lCambioDevolucion = new Core.CambioDevolucion(psConnection);
            lCambioDevolucion.RecuperarRegistro(numerodocumento, sSucursal);
            //cuento los puntos de la devolucion
            int puntoscd = Convert.ToInt32(lCambioDevolucion.SubTotal - lCambioDevolucion.Descuento);
            if (puntoscd < 0)
                puntoscd = puntoscd * -1;
            //puntos de comision exclusiva
            Core.ComisionMecanico MComision = new Core.ComisionMecanico(ref psConnection);
            MComision.RecuperarRegistro(snumeroFactura);
            int comision_exclusiva_puntos = 0;
            if (MComision.Recuperado)
            {
                comision_exclusiva_puntos = Convert.ToInt32(MComision.Comision);
            }
            // For exclusive customers, points are multiplied by Factor_Multiplicador_Puntos when
            // it is positive (150 with factor 2 gives 300). They are then redeemed against
            // Cliente_Exclusivo_ID, using the document number that ObtenerNumeroDocumento builds
            // for a CambioDevolucion.
            if (bTieneLealtadExclusivo || bTieneLEalTadOCuentaExclusivo)
            {
                //consultar tipo de pago del fc e multiplicar los puntos
                if (lFactura.Factor_Multiplicador_Puntos > 0)
                {
                    puntoscd = Convert.ToInt32(puntoscd * lFactura.Factor_Multiplicador_Puntos);
                }
                if (puntoscd > 0)
                {
                    PuntosRedimir = puntoscd;
                    ClienteLealtadID_En_Transaccion = lFactura.Cliente_Exclusivo_ID;
                    string snumerodoc = ObtenerNumeroDocumento(lCambioDevolucion.NumeroDocumento, TiposDocumentos.CambioDevolucion);
                    MisPuntosProxy prp = new MisPuntosProxy(psConnection, sSucursal);
                    prp.sSucursal = sSucursal;
                    prp.RedimirPuntos(snumerodoc, puntoscd.ToString(), "Caja Sucursal " + sSucursal, lFactura.Cliente_Exclusivo_ID.ToString(),
                     Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.TipoDocumento.CAMBIO_DEVOLUCION, Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.ConceptoAcreditacionPuntos.DEVOLUCION);
                }
            }
            else if (bTieneLealtadExperto == true)
            {    //ahora la devolucion la procesamos como comision exclusiva
                //restandole los doubles puntos.
                puntoscd = puntoscd - comision_exclusiva_puntos;
                // For example, 150 points minus 40 commission points gives 110, and factor 1.5
                // turns that into 165. A result of zero or below redeems nothing and leaves the
                // customer id untouched.
                if (lFactura.Factor_Multiplicador_Puntos > 0)
                {
                    puntoscd = Convert.ToInt32(puntoscd * lFactura.Factor_Multiplicador_Puntos);
                }
                if (puntoscd > 0)
                {
                    PuntosRedimir = puntoscd;
                    ClienteLealtadID_En_Transaccion = lFactura.Cliente_Experto_ID;
                    string snumerodoc = ObtenerNumeroDocumento(lCambioDevolucion.NumeroDocumento
                                       , TiposDocumentos.CambioDevolucion);
                    MisPuntosProxy prp = new MisPuntosProxy(psConnection, sSucursal);
                    prp.sSucursal = sSucursal;
                    prp.RedimirPuntos(snumerodoc, puntoscd.ToString(), "Caja Sucursal " + sSucursal, lFactura.Cliente_Experto_ID.ToString(),
                     Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.TipoDocumento.CAMBIO_DEVOLUCION, Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.ConceptoAcreditacionPuntos.DEVOLUCION);
                }
            }
            PuntosDevueltos = PuntosRedimir;
        }

        /// <summary>
        /// Refresh acts only while the first tab is selected. It reloads the pending documents and
        /// clears txtfiltropendientes and ultraTextEditor2.
        /// </summary>
        private void cmdRefrescar_Click(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinTabControl.UltraTabsCollection t = uTab.Tabs;
            if (uTab.SelectedTab == t[0])
            {
                CargarFacturas();
                txtfiltropendientes.Text = "";
                ultraTextEditor2.Text = "";
            }
        }

        /// <summary>
        /// Enter pays the active row through the double-click handler. F2 pays all selected rows
        /// through one payment form.
        /// </summary>
        private void grFacturasPendientes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                grFacturasPendientes_DoubleClick(sender, e);
            }
            if (e.KeyCode == Keys.F2)
            {
                try
                {
                    Selected fs = this.grFacturasPendientes.Selected;
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow ultraGridRow in fs.Rows)
                    {
                        // A selected row is rejected only when its tipo is other than 1, 3 or 4
                        // and its numerofactura is not DBNull, so rows without a document number
                        // pass whatever their kind. Here tipo is read from each selected row
                        // itself, not from a parent row.
                        if ((Convert.ToInt32(ultraGridRow.Cells["tipo"].Value) != 1) &&
                            (Convert.ToInt32(ultraGridRow.Cells["tipo"].Value) != 3) &&
                            (Convert.ToInt32(ultraGridRow.Cells["tipo"].Value) != 4) &&
                            ultraGridRow.Cells["numerofactura"].Value != System.DBNull.Value)
                        {
                            System.Windows.Forms.MessageBox.Show("Solo puede seleccionar filas de [Facturas, Cambios Devoluciones o Recibos]!!");
                            return;
                        }
                    }
                    // Batch payment needs at least two selected rows, and a single selection only
                    // gets a message.
                    if (fs.Rows.Count >= 2)
                    {
                        // The first row's valor_2 is the control date. Every row must fall on the
                        // same calendar day, compared as short date strings, so 10:00 and 17:30 on
                        // one day match.
                        DateTime fechacontrol = Convert.ToDateTime(fs.Rows[0].Cells["valor_2"].Value);
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow ultraGridRow in fs.Rows)
                        {
                            if (fechacontrol.ToShortDateString() != Convert.ToDateTime(ultraGridRow.Cells["valor_2"].Value).ToShortDateString())
                            {
                                global::Core.Clases.CajaDialogo.CajaDialogo.Error("¡Los documentos no pertenecen a la misma fecha!\nIntente postear cada uno de forma Individual.");
                                return;
                            }
                            
                            // A kind-1 invoice with a non-empty CarnetExoneracionImpuesto is
                            // tax-exempt and must be paid on its own. If RecuperarRegistro fails,
                            // the check is skipped for that row.
                            if(Convert.ToInt32(ultraGridRow.Cells["tipo"].Value) == 1)
                            {                           
                              Galnelin.Core.Factura lFactura = new Core.Factura(ref psConnection);
                              if (lFactura.RecuperarRegistro(ultraGridRow.Cells["numerofactura"].Value.ToString()))
                              {
                                    if(!(string.IsNullOrEmpty(lFactura.CarnetExoneracionImpuesto)))
                                    {
                                    global::Core.Clases.CajaDialogo.CajaDialogo.Error("¡Hay al menos una factura excenta de impuesto! \nDebe pagar dicha factura de forma individual.");
                                    return;
                                    }
                              }
                            }
                            
                        }

                        // The closed-settlement check runs once, for the shared control date,
                        // after every row has passed the checks above.
                        if (EstaFechaTieneLiquidacionCerrada(fechacontrol, sSucursal,cajaid))
                        {
                            global::Core.Clases.CajaDialogo.CajaDialogo.Error("¡No puede postear estos documentos en esta fecha: " +
                                fechacontrol.ToShortDateString() + "!\n¡Ya existe una liquidación Cerrada!");
                            return;
                        }
                        // This constructor takes the whole Selected collection and the control
                        // date. The list is reloaded after the modal form closes.
                        frmSeleccioneFormaPago frm = new frmSeleccioneFormaPago(psConnection,
                                                                   sSucursal, fs, sUser,
                                                                   fechacontrol,0, 1, sCodigoCajero,
                                                                   cajaid, cajeroid, UserLoginNew);
                        frm.ShowDialog(this);
                        CargarFacturas();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Esta funcion solo funciona para Pago de Facturas Multiples!!");
                    }
                }
                catch (Exception exx)
                {
                    System.Windows.Forms.MessageBox.Show("Error debe seleccionar" + exx.Message + exx.Source + exx.StackTrace);
                }
            }
        }
        /// <summary>
        /// Asks the database whether a closed settlement exists for the date, and the query is
        /// given the form's sSucursal and cajaid fields. On any failure it shows an error and
        /// returns false, so callers carry on as if the date were still open.
        /// </summary>
        private bool EstaFechaTieneLiquidacionCerrada(DateTime pFechaPosteo, string p1, string p2)
        {
            try
            {
                bool resultado = false;
                PgSqlCommand comando = new PgSqlCommand
                    ("select * from public.ft_hay_liquidacion_cerrada_para_esta_fecha_y_sucursal (:p_fecha, :p_sucursal, :p_cajaid);", psConnection);
                comando.Parameters.Add("p_fecha", PgSqlType.Date).Value = pFechaPosteo;
                comando.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
                comando.Parameters.Add("p_cajaid", PgSqlType.VarChar).Value = cajaid;
                // Convert.ToBoolean maps a null scalar to false.
                resultado = (Convert.ToBoolean(comando.ExecuteScalar()));
                return resultado;
            }
            catch (Exception ex)
            {
                global::Core.Clases.CajaDialogo.CajaDialogo.Error("¡No se pudo consultar si ya existe una liquidacion cerrada! para la caja: " +
                cajaid + " fecha: " + pFechaPosteo.ToShortDateString() , ex);
                return false;
            }
        }
    }
}
