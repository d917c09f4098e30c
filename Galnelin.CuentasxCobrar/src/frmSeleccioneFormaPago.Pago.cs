/*
 * Drives a payment-selection dialog in which the cashier enters one or more payment rows in the
 * grFormaPago grid against a starting amount held in ValorInicialFactura. The txtMontoACancelar
 * box holds the balance still to pay, and the change is derived from it. On accept, the payment is
 * validated and saved inside one PostgreSQL transaction on psConnection. That save also credits
 * loyalty points per invoice and stamps each document in documentosA with the till and cashier
 * before the commit. After the commit the code creates and prints raffle tickets, opens the cash
 * drawer and closes the dialog with OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar
{
    partial class frmSeleccioneFormaPago
    {

        /// <summary>
        /// Returns one more than the highest "index" value in the grid, with 1 as the floor, so a
        /// new payment row gets an index above every existing one. For example, rows holding 2, 5
        /// and DBNull give Max 5 and a result of 6. An empty grid gives 2.
        /// </summary>
        private int ObtenerIndex()
        {
            Int32 Max = 1;
            Int32 Index = 1;
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in grFormaPago.Rows)
            {
                // A DBNull cell leaves Index at the previous row's value, so that row can never
                // raise the maximum by itself.
                if (r.Cells["index"].Value != DBNull.Value)
                {
                    Index = Convert.ToInt32(r.Cells["index"].Value);
                }

                if (Index > Max)
                {
                    Max = Index;
                }
            }
            return ++Max;
        }

        /// <summary>
        /// Turns a negative balance into change. If txtMontoACancelar is -15.50, txtCambio becomes
        /// 15.50 and the balance is clamped to 0. A zero or positive balance leaves the balance as
        /// it is and sets the change to 0.
        /// </summary>
        private void CalcularCambio()
        {
            if (Convert.ToDecimal(txtMontoACancelar.Value) < 0)
            {
                txtCambio.Value = (Convert.ToDecimal(txtMontoACancelar.Value) * -1);
                txtMontoACancelar.Value = 0;
            }
            else
            {
                txtCambio.Value = 0;
            }
        }

        /// <summary>
        /// Recomputes the balance from scratch rather than adjusting it. It resets
        /// txtMontoACancelar to ValorInicialFactura and then subtracts every row's payment, tax and
        /// extra commission. For example, an invoice of 1000 with rows 600+0+0 and 300+50+0 leaves
        /// 1000 - 950 = 50. Overpayment leaves a negative value, which CalcularCambio converts into
        /// change.
        /// </summary>
        private void CalcularSaldo()
        {
            txtMontoACancelar.Value = ValorInicialFactura;
            decimal Total;

            Total = 0;

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in grFormaPago.Rows)
            {
                // Every row must hold values in all three cells that Convert.ToDecimal accepts; a
                // DBNull cell makes the conversion throw, and a null cell counts as 0.
                Total = Total + Convert.ToDecimal(r.Cells["DetallePago"].Value) + Convert.ToDecimal(r.Cells["Impuesto"].Value) + Convert.ToDecimal(r.Cells["comision_extraf"].Value);
            }
            txtMontoACancelar.Value = Convert.ToDecimal(txtMontoACancelar.Value) - Total;
          
        }

        /// <summary>
        /// Enter puts the active grid cell into edit mode, and Ctrl+Enter moves focus to the accept
        /// button. Both checks run independently, so Ctrl+Enter also satisfies the second test and
        /// requests edit mode after the focus change.
        /// </summary>
        private void grFormaPago_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Return)
            {
                cmdAceptar.Focus();
            }

            if (e.KeyCode == Keys.Return)
            {
                grFormaPago.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                
            }
        }

        /// <summary>
        /// Only edits to the DetallePago column are checked. The cell is remembered in
        /// CeldaConError when ValidarMonto rejects the new value and cleared when it accepts it.
        /// The edit itself is not cancelled here.
        /// </summary>
        private void grFormaPago_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {

            if (e.Cell.Column.Key == "DetallePago")
            {
                // Convert.ToDecimal must accept the proposed value; for example, text that is not
                // a number throws at this point.
                if (ValidarMonto(Convert.ToDecimal(e.NewValue)))
                {
                    CeldaConError = null;
                }
                else
                {
                    CeldaConError = e.Cell;

                }
            }
        }

        /// <summary>
        /// Compares the proposed amount with the current balance in txtMontoACancelar. Only when
        /// the amount is larger does it read tipoemisor from grFormaPago.ActiveRow, so an active
        /// row with a non-null tipoemisor value is required in that case.
        /// </summary>
        private bool ValidarMonto(decimal Monto1)
        {
            if (Monto1 > Convert.ToDecimal(txtMontoACancelar.Value))
            {
                if (grFormaPago.ActiveRow.Cells["tipoemisor"].Value.ToString() != "0")
                {
                    return true;
                }
                
            }
            return true;
        }

        /// <summary>
        /// Closes the dialog with Cancel, so nothing is saved and no transaction is started.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Asks the database which raffle is active for the branch in sSucursal and returns its id.
        /// The value 0 means none. Any failure, including a result that cannot be converted to an
        /// integer, shows an error box and also yields 0, so callers only need to test for a value
        /// greater than 0.
        /// </summary>
        private Int32 SorteoActivo()
        {
            Int32 dbResult = 0;

            try
            {
                Devart.Data.PostgreSql.PgSqlCommand pgCmd_Select = new Devart.Data.PostgreSql.PgSqlCommand("select * from lealtad.sp_devuelve_sorteo_activo_para_sucursal(:p_sucursal)", psConnection);
                pgCmd_Select.Parameters.Add("p_sucursal", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = sSucursal;
                // Convert.ToInt32 turns a null scalar (no row returned) into 0, which the caller
                // treats as "no active raffle".
                dbResult = Convert.ToInt32(pgCmd_Select.ExecuteScalar());
            }
            catch (Exception ex)
            {
                dbResult = 0;
                MessageBox.Show("¡No se pudo Consultar si hay algún sorteo activo!\n" + ex.Message, "Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }

            return dbResult;

        }

        /// <summary>
        /// Validates the entered payment, then saves it inside a transaction in a fixed order:
        /// loyalty points, payment header, payment detail, paid documents, till and cashier stamps,
        /// and then the commit. Raffle tickets, the cash drawer and the closing message come after
        /// the commit, so a failure there cannot undo the saved payment. Any exception inside the
        /// outer try reaches the final catch, which reports the error.
        /// </summary>
        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            Devart.Data.PostgreSql.PgSqlTransaction tran;
            Decimal DetallePago = 0;
            string TipoDocTemp = "";
            // The value taken here is the remaining balance, not the change; it is used below to
            // require an exact settlement when the discount flag is set.
            Decimal CambioIngresado = Convert.ToDecimal(txtMontoACancelar.Value);



            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in grFormaPago.Rows)
            {
                // Rows whose DetallePago or Impuesto text is blank are left out of the total, but
                // a counted row still needs a convertible comision_extraf cell.
                if (!string.IsNullOrEmpty(r.Cells["DetallePago"].Text) && !string.IsNullOrEmpty(r.Cells["Impuesto"].Text))
                {
                    DetallePago = DetallePago + Convert.ToDecimal(r.Cells["DetallePago"].Value) + Convert.ToDecimal(r.Cells["Impuesto"].Value) + Convert.ToDecimal(r.Cells["comision_extraf"].Value);
                }

            }
            // Two acceptance rules apply. With proAplicoDescuentoBanpais set, the balance box must
            // be exactly 0. Otherwise the summed payments must reach ValorInicialFactura, so
            // overpaying passes.
            if (proAplicoDescuentoBanpais)
            {
                // For example, a balance of 0.01 blocks the save. The warning shows the collected
                // total rounded to 2 decimals next to proNuevoValor.
                if (CambioIngresado != 0)
                {
                    DetallePago = Math.Round(DetallePago, 2);
                    MessageBox.Show("Todavia queda saldo en la Factura!\nCobrado: " + DetallePago + " Valor a Pagar: " + proNuevoValor, "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                // For example, with ValorInicialFactura 500, rows totalling 499.99 are rejected
                // while rows totalling 520 pass.
                if (DetallePago < ValorInicialFactura)
                {
                    MessageBox.Show("Todavia queda saldo en la Factura!\nDebe elegir un tipo de pago e ingresar el monto restante por cancelar!", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // A logged-in cashier is required because its code is passed to every points credit
            // below.
            if (string.IsNullOrEmpty(cCajero.CodigoCajero))
            {
                MessageBox.Show("¡No hay un Cajero Logueado!", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            

            // The next three scans look for payment kinds that are recorded only in grid cells.
            // They let the check further down accept a payment even when dtEfectivo, dtCheques and
            // dtTarjetas are all empty.
            bool hayTarjetaConIGVReducido = false;

            foreach (var row in grFormaPago.Rows)
            {
                if (row.Cells["codigo_emisor_extraf"].Value != null && row.Cells["codigo_emisor_extraf"].Value != DBNull.Value)
                {
                    hayTarjetaConIGVReducido = true;
                    break;
                }
            }

            bool hayCertificado = false;
            foreach (var row in grFormaPago.Rows)
            {
                // A certificate counts only when the row's emitter type equals
                // TipoEmisor.Certificados, its amount is above 0 and its marcada cell is true. An
                // unmarked or zero-amount certificate row does not count.
                if(row.Cells["tipoemisor"].Value != DBNull.Value && row.Cells["tipoemisor"].Value != null && Convert.ToInt32(row.Cells["tipoemisor"].Value) == (int)Galnelin_Utilerias.TipoEmisor.Certificados)
                {
                    if(row.Cells["DetallePago"].Value != DBNull.Value && 
                        Convert.ToDecimal(row.Cells["DetallePago"].Value) > 0 &&
                        row.Cells["marcada"].Value != DBNull.Value &&
                        Convert.ToBoolean(row.Cells["marcada"].Value))
                    {
                        hayCertificado = true;
                        break;
                    }
                }
            }

            bool hayBanpais = false;
            foreach (var row in grFormaPago.Rows)
            {
                if (row.Cells["cuenta"].Value != null && row.Cells["cuenta"].Value != DBNull.Value)
                {
                    hayBanpais = true;
                    break;
                }
            }

            // The save is refused only when all three detail tables are empty and none of the
            // three grid-based kinds was found.
            if (dtEfectivo.Rows.Count == 0 && dtCheques.Rows.Count == 0 && dtTarjetas.Rows.Count == 0 && !hayTarjetaConIGVReducido && !hayBanpais && !hayCertificado)
            {
                MessageBox.Show("No se ha especificado el detalle del pago");
                return;
            }

            //SE IMPRIME EL VOUCHER PENDIENTE, AL CIERRE DE CAJA LANZA LA EXCEPCION. 
            //VERIFICO SI HAY VOUCHER PENDIENTES DE IMPRESION, DE ESTAR ASI LOS IMPRIMO.
            if (DocumentosPendientesImpresion())
            {
                // The handler is called directly, so pending documents are printed before the
                // pre-annulment check and the confirmation prompt.
                button1_Click(sender, e);

            }

            //NO SE PUEDEN PROCESAR FACTURAS PREANULADAS
            foreach(NumeroAndTipoDocumento NumDoc in documentosA)
            {
                 // Each document in documentosA is loaded by number. One that cannot be loaded is
                 // skipped, while a pre-annulled one stops the whole payment before any database
                 // write.
                 Galnelin.Core.Factura cFactura = new Galnelin.Core.Factura(ref psConnection);
                if (cFactura.RecuperarRegistro(NumDoc.NumeroDocumento))
                {
                    if (cFactura.FacturaPreAnulada)
                    {
                        global::Core.Clases.CajaDialogo.CajaDialogo.Error("Esta factura fue preanulada! No se puede procesar el pago.");
                        return;
                    }
                }
                
            }
            

            // The default button is No, so pressing Enter at this prompt cancels without saving.
            if (MessageBox.Show("Esta seguro de que los datos estan correctos?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            // Everything from here to tran.Commit runs inside this transaction; an exception in
            // between reaches the catch at the end.
            tran = psConnection.BeginTransaction();

            try
            {
              



                int indexFP = 1;
                string Tipo = "";
                // filtro del tipo de documento segun el combo. y me aseguro de que el valor recibido sea el correcto en numeros enteros
                switch (TipoDocumentoRef)
                {
                    // Maps the numeric document type to a short code. Types 1 and 2 share "FACT",
                    // and any value outside 1 to 7 leaves Tipo as an empty string, which is then
                    // passed to GuardarEncabezado and GuardarDocumentosPagados.
                    case 1:
                    case 2:
                        Tipo = "FACT"; break;
                    case 3:
                        Tipo = "REC";
                        break;
                    case 4:
                        Tipo = "C/D";
                        break;
                    case 5:
                        Tipo = "N/C";
                        break;
                    case 6:
                        Tipo = "N/D";
                        break;
                    case 7:
                        Tipo = "CHQ";
                        break;
                }
                // The code is also kept in the field TipoDocumentoCargado.
                TipoDocumentoCargado = Tipo;

                int Puntos = 0;
                int Cliente_Lealtad = 0;

                bool EsClienteExclusivo = false;
                bool EsLocal = false;
                bool EsExpertos = false;

                int MontoFactura = 0;

                int MontoComisionMecanico = 0;

                // Accumulates the points from every invoice processed below; the total decides the
                // success message shown after the save.
                int TotalPuntosAcreditados = 0;

                // Filled by AgregarAColaImpresionVoucherCliente with one entry per document that
                // receives points.
                ArrayList documentosImpresion = new ArrayList(); // A cada documento que acreditamos puntos, se añade dicho documento en este ArrayList.

                // Points are credited only when the checkbox is ticked and
                // ProAcreditarPuntosCliente is true; otherwise the switch is skipped and the save
                // goes straight to the header.
                if (chkPostearPuntos.Checked && ProAcreditarPuntosCliente)
                {
                    switch (tTipo_Documento)
                    {
                        //Crear puntos desde caja: 1.-Contado, 2.-Credito
                        case CuentasxCobrar.frmIngresoCaja.TiposDocumentos.FacturaContado:
                        case CuentasxCobrar.frmIngresoCaja.TiposDocumentos.FacturaCredito:

                            // The invoice box may hold several comma-separated numbers. Each one
                            // is loaded, checked for pre-annulment and credited in turn.
                            foreach (string numero_factura in txtNumeroFactura.Text.Trim().Split(','))
                            {
                                Galnelin.Core.Factura cFactura_ = new Core.Factura(ref psConnection);
                                cFactura_.RecuperarRegistro(numero_factura);
                                //si la factura fue marcada para anular en la app Android no podra ser cobrada
                                if (cFactura_.FacturaPreAnulada)
                                {
                                    global::Core.Clases.CajaDialogo.CajaDialogo.Warning("La factura No. '" + numero_factura + "' fue marcada para anular por el Jefe Comercial. No puede ser cobrada.");
                                    // The transaction is rolled back, with the points credited to
                                    // earlier invoices in the list.
                                    tran.Rollback();
                                    return;
                                }
                                //ahora si postear los puntos de la factura, que no este preanulada.
                                if (cFactura_.Tipo_Factura == Core.Factura.Tipo_Factura_.Factura)
                                {
                                    // The flags are reset for each invoice. Both customer ids
                                    // above 0 give EsClienteExclusivo, only the exclusive id gives
                                    // EsLocal, only the expert id gives EsExpertos, and neither id
                                    // leaves all three false, so no points are credited.
                                    EsClienteExclusivo = false;
                                    EsLocal = false;
                                    EsExpertos = false;
                                    // The single & evaluates both comparisons; with plain boolean
                                    // operands the result is the same as with &&.
                                    if (cFactura_.Cliente_Exclusivo_ID > 0 & cFactura_.Cliente_Experto_ID > 0)
                                    {
                                        EsClienteExclusivo = true;
                                    }
                                    else if (cFactura_.Cliente_Exclusivo_ID > 0)
                                    {
                                        EsLocal = true;
                                    }
                                    else if (cFactura_.Cliente_Experto_ID > 0)
                                    {
                                        EsExpertos = true;
                                    }

                                    // Points are based on SubTotal minus Descuento, converted with
                                    // Convert.ToInt32, which rounds halves to the even integer.
                                    // For example, 1250.60 - 50.10 = 1200.50 gives 1200, and
                                    // 1201.50 would give 1202.
                                    MontoFactura = Convert.ToInt32(cFactura_.SubTotal - cFactura_.Descuento);


                                    Galnelin.Core.ComisionMecanico ComisionMecanico = new Core.ComisionMecanico(ref psConnection);
                                    ComisionMecanico.RecuperarRegistro(numero_factura);

                                    // The commission is reset for each invoice so a value from an
                                    // earlier invoice is not reused when no commission record is
                                    // found.
                                    MontoComisionMecanico = 0;
                                    if (ComisionMecanico.Recuperado)
                                    {
                                        MontoComisionMecanico = Convert.ToInt32(ComisionMecanico.Comision);
                                    }

                                    // Exclusive and local customers get points on the full amount;
                                    // the mechanic commission is subtracted only in the expert
                                    // branch.
                                    if (EsClienteExclusivo | EsLocal)
                                    {
                                        // Si tenemos un factura cuyo cliente es experto, y puede ser exclusivo, se otorgan los puntos de exclusivo.
                                        if (cFactura_.Factor_Multiplicador_Puntos > 0)
                                        {
                                            // A multiplier of 0 or less is ignored. For example,
                                            // 1200 with a factor of 1.5 becomes 1800, again
                                            // rounded by Convert.ToInt32.
                                            MontoFactura = Convert.ToInt32(MontoFactura * cFactura_.Factor_Multiplicador_Puntos);
                                        }

                                        // A zero or negative amount credits nothing and queues no
                                        // voucher for this invoice.
                                        if (MontoFactura > 0)
                                        {
                                            Puntos = MontoFactura;
                                            TotalPuntosAcreditados = TotalPuntosAcreditados + Puntos;
                                            Cliente_Lealtad = cFactura_.Cliente_Exclusivo_ID;


                                            AgregarAColaImpresionVoucherCliente(documentosImpresion, Cliente_Lealtad, tTipo_Documento, numero_factura, Puntos);


                                            // The document number is always built with the
                                            // FacturaContado type, including for credit invoices.
                                            string numero_documento = ObtenerNumeroDocumento(cFactura_.NumeroFactura, CuentasxCobrar.frmIngresoCaja.TiposDocumentos.FacturaContado);

                                            global::Core.Lealtad.Clases.MisPuntosProxy proxy = new global::Core.Lealtad.Clases.MisPuntosProxy(psConnection, sSucursal) { sSucursal = sSucursal };
                                            bool result = proxy.AcreditarPuntos(numero_documento, Puntos.ToString(), cCajero.CodigoCajero, cFactura_.Cliente_Exclusivo_ID.ToString(), Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.TipoDocumento.Factura, Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.ConceptoAcreditacionPuntos.Venta);

                                            // A failed credit rolls back and throws; the throw
                                            // sends control to the outer catch, so the rest of the
                                            // save is skipped.
                                            if (!result)
                                            {
                                                tran.Rollback();
                                                throw new Exception("Error de acreditación de puntos.");
                                            }
                                        }
                                    }
                                    else if (EsExpertos)
                                    {
                                        // For example, an amount of 1200 with a mechanic
                                        // commission of 100 leaves 1100, and a factor of 1.5 then
                                        // makes 1650 points, credited to Cliente_Experto_ID.
                                        MontoFactura = MontoFactura - MontoComisionMecanico;
                                        if (cFactura_.Factor_Multiplicador_Puntos > 0)
                                        {
                                            MontoFactura = Convert.ToInt32(MontoFactura * cFactura_.Factor_Multiplicador_Puntos);
                                        }
                                        if (MontoFactura > 0)
                                        {
                                            Puntos = MontoFactura;
                                            TotalPuntosAcreditados = TotalPuntosAcreditados + Puntos;
                                            Cliente_Lealtad = cFactura_.Cliente_Experto_ID;


                                            AgregarAColaImpresionVoucherCliente(documentosImpresion, Cliente_Lealtad, tTipo_Documento, numero_factura, Puntos);


                                            string numero_documento = ObtenerNumeroDocumento(cFactura_.NumeroFactura, CuentasxCobrar.frmIngresoCaja.TiposDocumentos.FacturaContado);

                                            global::Core.Lealtad.Clases.MisPuntosProxy proxy = new global::Core.Lealtad.Clases.MisPuntosProxy(psConnection, sSucursal) { sSucursal = sSucursal };
                                            bool result = proxy.AcreditarPuntos(numero_documento, Puntos.ToString(), cCajero.CodigoCajero, cFactura_.Cliente_Experto_ID.ToString(), Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.TipoDocumento.Factura, Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.ConceptoAcreditacionPuntos.Venta);
                                            if (!result)
                                            {
                                                tran.Rollback();
                                                throw new Exception("Error de acreditación de puntos.");
                                            }
                                        }
                                    }
                                }

                                // Runs for every number in the list, including invoices whose type
                                // is not Factura and those that received no points.
                                ActualizarPuntosAcreditadosFactura(numero_factura);
                            }



                            break; 

                        //Crear Puntos desde caja. 3.-Cambio o Devolucion
                        case CuentasxCobrar.frmIngresoCaja.TiposDocumentos.CambioDevolucion:
                            //Aquí no tenemos el número de la factura, debemos de consultarlo
                            string numero_factura2 = ObtenerNumeroFacturaReferenciaCambioDevolucion(txtNumeroFactura.Text.Trim(), sSucursal);

                            Galnelin.Core.Factura cFactura2 = new Core.Factura(ref psConnection);
                            cFactura2.RecuperarRegistro(numero_factura2 ,sSucursal);

                            if (cFactura2.Tipo_Factura == Core.Factura.Tipo_Factura_.Factura)
                            {
                      

                                EsClienteExclusivo = false;
                                EsLocal = false;
                                EsExpertos = false;
                                if (cFactura2.Cliente_Exclusivo_ID > 0 & cFactura2.Cliente_Experto_ID > 0)
                                {
                                    EsClienteExclusivo = true;
                                }
                                else if (cFactura2.Cliente_Exclusivo_ID > 0)
                                {
                                    EsLocal = true;
                                }
                                else if (cFactura2.Cliente_Experto_ID > 0)
                                {
                                    EsExpertos = true;
                                }

                                Galnelin.Core.CambioDevolucion cCambioDevolucion = new Galnelin.Core.CambioDevolucion(psConnection);
                                cCambioDevolucion.RecuperarRegistro(txtNumeroFactura.Text.Trim(),sSucursal);

                                // The points amount comes from the exchange document's own
                                // SubTotal and Descuento, while the commission and the multiplier
                                // come from the referenced invoice.
                                MontoFactura = Convert.ToInt32(cCambioDevolucion.SubTotal - cCambioDevolucion.Descuento);


                                Galnelin.Core.ComisionMecanico ComisionMecanico = new Core.ComisionMecanico(ref psConnection);
                                ComisionMecanico.RecuperarRegistro(numero_factura2);

                                MontoComisionMecanico = 0;
                                if (ComisionMecanico.Recuperado)
                                {
                                    MontoComisionMecanico = Convert.ToInt32(ComisionMecanico.Comision);
                                }

                                if (EsClienteExclusivo | EsLocal)
                                {
                                    // Si tenemos un factura cuyo cliente es experto, y puede ser exclusivo, se otorgan los puntos de exclusivo.
                                    if (cFactura2.Factor_Multiplicador_Puntos > 0)
                                    {
                                        MontoFactura = Convert.ToInt32(MontoFactura * cFactura2.Factor_Multiplicador_Puntos);
                                    }

                                    if (MontoFactura > 0)
                                    {
                                        Puntos = MontoFactura;
                                        TotalPuntosAcreditados = TotalPuntosAcreditados + Puntos;
                                        Cliente_Lealtad = cFactura2.Cliente_Exclusivo_ID;


                                        AgregarAColaImpresionVoucherCliente(documentosImpresion, Cliente_Lealtad, tTipo_Documento, cCambioDevolucion.NumeroDocumento, Puntos);

                                        
                                        // The document number uses the CambioDevolucion type, and
                                        // the credit is posted with the NotaDeCredito document
                                        // type.
                                        string numero_documento = ObtenerNumeroDocumento(cCambioDevolucion.NumeroDocumento, CuentasxCobrar.frmIngresoCaja.TiposDocumentos.CambioDevolucion);

                                        global::Core.Lealtad.Clases.MisPuntosProxy proxy = new global::Core.Lealtad.Clases.MisPuntosProxy(psConnection, sSucursal);
                                        bool result = proxy.AcreditarPuntos(numero_documento, Puntos.ToString(), cCajero.CodigoCajero, cFactura2.Cliente_Exclusivo_ID.ToString(),
                                            Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.TipoDocumento.NotaDeCredito, Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.ConceptoAcreditacionPuntos.Venta);
                                        if (!result)
                                        {
                                            tran.Rollback();
                                            throw new Exception("Error de acreditación de puntos.");
                                        }
                                    }
                                }
                                else if (EsExpertos)
                                {
                                    MontoFactura = MontoFactura - MontoComisionMecanico;
                                    if (cFactura2.Factor_Multiplicador_Puntos > 0)
                                    {
                                        MontoFactura = Convert.ToInt32(MontoFactura * cFactura2.Factor_Multiplicador_Puntos);
                                    }
                                    if (MontoFactura > 0)
                                    {
                                        Puntos = MontoFactura;
                                        TotalPuntosAcreditados = TotalPuntosAcreditados + Puntos;
                                        Cliente_Lealtad = cFactura2.Cliente_Experto_ID;


                                        AgregarAColaImpresionVoucherCliente(documentosImpresion, Cliente_Lealtad, tTipo_Documento, cCambioDevolucion.NumeroDocumento, Puntos);


                                        string numero_documento = ObtenerNumeroDocumento(cCambioDevolucion.NumeroDocumento, CuentasxCobrar.frmIngresoCaja.TiposDocumentos.CambioDevolucion);

                                        global::Core.Lealtad.Clases.MisPuntosProxy proxy = new global::Core.Lealtad.Clases.MisPuntosProxy(psConnection, sSucursal);
                                        bool result = proxy.AcreditarPuntos(numero_documento, Puntos.ToString(), cCajero.CodigoCajero, cFactura2.Cliente_Experto_ID.ToString(),
                                            Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.TipoDocumento.NotaDeCredito, Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.ConceptoAcreditacionPuntos.Venta);
                                        if (!result)
                                        {
                                            tran.Rollback();
                                            throw new Exception("Error de acreditación de puntos.");
                                        }
                                    }
                                }

                                // Called with the exchange document's number, not the referenced
                                // invoice's number, and only when the referenced invoice is of
                                // type Factura.
                                ActualizarPuntosAcreditadosFactura(txtNumeroFactura.Text.Trim());


                            }
                            
                            break;
                    }                    
                }

                // The first number in the box is looked up as an invoice to see whether it already
                // carries a till or a cashier.
                Galnelin.Core.Factura mFactura = new Core.Factura(ref psConnection);
                mFactura.RecuperarRegistro(txtNumeroFactura.Text.Trim());

                //si la factura ya tiene caja o cajero asignado, se toman de ella
                if (!string.IsNullOrEmpty(mFactura.cajaid) || !string.IsNullOrEmpty(mFactura.cajeroid))
                {
                    cajero_id = mFactura.cajeroid;
                    caja_id = mFactura.cajaid;
                }

                // The header is saved first because its returned key links the payment detail and
                // the paid-document records written next.
                int LlaveEnc = GuardarEncabezado(txtNumeroFactura.Text.Trim(), sSucursal, caja_id, ValorInicialFactura, Tipo);

                GuardarDetallePago(LlaveEnc, TipoDocumentoRef);

                GuardarDocumentosPagados(LlaveEnc, Tipo);


                foreach (NumeroAndTipoDocumento X in documentosA)
                {
                    // An empty type string becomes 0, which matches no case, so that document gets
                    // no till or cashier stamp.
                    int doc = string.IsNullOrEmpty(X.TipoDocumento.Trim()) ? 0 : Convert.ToInt32(X.TipoDocumento.Trim());
                    switch (doc)
                    {
                        //agregar caja a la factura en caja y cajero
                        case (int)Galnelin_Utilerias.TiposDocumentos.Factura: 
                                // Each document type has its own stored function that writes
                                // caja_id and cajero_id onto the document by number; a type
                                // without a case is left unchanged.
                                Devart.Data.PostgreSql.PgSqlCommand pgCmdserverVerificaCaja2 = new Devart.Data.PostgreSql.PgSqlCommand("select * from public.v3_sp_update_caja_cajero_fact(:p_numerofact,:p_cajaid,:p_cajeroid);", psConnection);
                                pgCmdserverVerificaCaja2.Parameters.Add("p_numerofact", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = X.NumeroDocumento.Trim();
                                pgCmdserverVerificaCaja2.Parameters.Add("p_cajaid", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = caja_id;
                                pgCmdserverVerificaCaja2.Parameters.Add("p_cajeroid", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = cajero_id;
                                pgCmdserverVerificaCaja2.ExecuteScalar();
                            break;

                            //agregar caja al recibo en caja y cajero
                        case (int)Galnelin_Utilerias.TiposDocumentos.Recibo:
                                Devart.Data.PostgreSql.PgSqlCommand pgCmdserverVerificaCaja = new Devart.Data.PostgreSql.PgSqlCommand("select * from public.v2_sp_update_caja_cajero_rec(:p_numerofact,:p_cajaid,:p_cajeroid);", psConnection);
                                pgCmdserverVerificaCaja.Parameters.Add("p_numerofact", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = X.NumeroDocumento.Trim();
                                pgCmdserverVerificaCaja.Parameters.Add("p_cajaid", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = caja_id;
                                pgCmdserverVerificaCaja.Parameters.Add("p_cajeroid", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = cajero_id;
                                pgCmdserverVerificaCaja.ExecuteScalar();
                            break;

                            //agregar caja al cargo/debito en caja y cajero
                        case (int)Galnelin_Utilerias.TiposDocumentos.CargoDebito:
                                Devart.Data.PostgreSql.PgSqlCommand pgCmdserverVerificaCaja3 = new Devart.Data.PostgreSql.PgSqlCommand("select * from public.v2_sp_update_caja_cajero_cd(:p_numerocd,:p_cajaid,:p_cajeroid);", psConnection);
                                pgCmdserverVerificaCaja3.Parameters.Add("p_numerocd", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = X.NumeroDocumento.Trim();
                                pgCmdserverVerificaCaja3.Parameters.Add("p_cajaid", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = caja_id;
                                pgCmdserverVerificaCaja3.Parameters.Add("p_cajeroid", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = cajero_id;
                                pgCmdserverVerificaCaja3.ExecuteScalar();
                            break;

                        case (int)Galnelin_Utilerias.TiposDocumentos.NotaCredito:
                             
                                    Devart.Data.PostgreSql.PgSqlCommand pgCmdserverVerificaCaja4 = new Devart.Data.PostgreSql.PgSqlCommand("select * from public.ft_actualiza_caja_cajero_nota_credito" +
                                                                                                                                " (:p_cajaid, :p_cajeroid, :p_num_nota );", psConnection);
                                    pgCmdserverVerificaCaja4.Parameters.Add("p_num_nota", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = X.NumeroDocumento.Trim();
                                    pgCmdserverVerificaCaja4.Parameters.Add("p_cajaid", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = caja_id;
                                    pgCmdserverVerificaCaja4.Parameters.Add("p_cajeroid", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = cajero_id;
                                    pgCmdserverVerificaCaja4.ExecuteScalar();

                            break;

                      

                    }

                   

                }
                
                // From this point the payment is saved. Errors in the raffle section below are
                // caught on their own and only show a warning.
                tran.Commit(); 




                #region Acreditación de boletos por numero de rifa
                // Raffle tickets are created and printed only when SorteoActivo returns an id
                // above 0.
                try
                {
                    // Revisar si existe algún sorteo activo, si existe hay que crear los boletos de rifa
                    int SorteoId = SorteoActivo();

                    if (SorteoId > 0)
                    {
                        Galnelin.Core.Lealtad.Sorteos.Sorteo mSorteo = new Core.Lealtad.Sorteos.Sorteo(psConnection);
                        mSorteo.RecuperarRegistro(SorteoId);
                        // Por cada factura de contado se crean e imprimen los boletos
                        foreach (NumeroAndTipoDocumento documento in documentosA)
                        {
                            string NumeroDocumento = documento.NumeroDocumento;
                            Galnelin.Core.Factura cFactura = new Core.Factura(ref psConnection);
                            if (cFactura.RecuperarRegistro(NumeroDocumento))
                            {
                                // Only documents that load as invoices with TipoFactura 1 and
                                // whose seller is not a call-center seller get tickets. The first
                                // matching rule among exclusive, expert and all decides which
                                // customer id is used.
                                if (cFactura.TipoFactura == 1 && !VendedorEsCallCenter(cFactura.CodigoVendedor,cFactura.TicketID))
                                {
                                    // si estan puestas las opciones de puntos cliente, puntos expertos y aplique a todos.
                                    if (mSorteo.AplicaAExclusivo && cFactura.Cliente_Exclusivo_ID > 0)
                                    {

                                        // One ticket is issued for each whole MontoParaParticipar
                                        // contained in the invoice total. For example, a total of
                                        // 2500 with a threshold of 1000 runs at 2500 and 1500,
                                        // which gives two tickets, and stops at 500.
                                        for (Decimal TotalFactura = cFactura.Total;
                                            TotalFactura >= mSorteo.MontoParaParticipar;
                                            TotalFactura = TotalFactura - mSorteo.MontoParaParticipar)
                                        {

                                            Devart.Data.PostgreSql.PgSqlCommand pgCmd_Select = new Devart.Data.PostgreSql.PgSqlCommand(@"select * from lealtad.sp_crear_boleto_para_cliente_v2(:p_sucursal,
                                                                                                            :p_numero_documento,
                                                                                                            :p_sorteo_id,
                                                                                                            :p_cliente_id)", psConnection);
                                            pgCmd_Select.Parameters.Add("p_sucursal", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = sSucursal;
                                            pgCmd_Select.Parameters.Add("p_numero_documento", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = NumeroDocumento.Trim();
                                            pgCmd_Select.Parameters.Add("p_sorteo_id", Devart.Data.PostgreSql.PgSqlType.Int).Value = SorteoId;
                                            pgCmd_Select.Parameters.Add("p_cliente_id", Devart.Data.PostgreSql.PgSqlType.Int).Value = cFactura.Cliente_Exclusivo_ID;

                                            // The stored function creates the ticket and returns
                                            // its number, which the report uses to load the ticket
                                            // for printing.
                                            string NumeroBoleto = pgCmd_Select.ExecuteScalar().ToString();

                                            // Vamos a imprimir el reporte:  
                                            Reporte.rptBoletodeRifa report = new Reporte.rptBoletodeRifa(psConnection, NumeroBoleto.Trim(), SorteoId);
                                            report.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
                                            report.Document.Printer.PrinterName = "";

                                            // The report is generated with no printer name set,
                                            // and only then is it pointed at the printer named by
                                            // the impresora_termica_caja setting for printing.
                                            report.Run();

                                            // Imprimo el boleto en la impresora termica. El nombre de la impresora viene en el archivo de config
                                            string DefaultPrinterNameTermica2 = System.Configuration.ConfigurationSettings.AppSettings["impresora_termica_caja"];
                                            report.Document.Printer.PrinterName = DefaultPrinterNameTermica2;
                                            GrapeCity.ActiveReports.PrintExtension.Print(report.Document, false, false);
                                        }
                                    }
                                    else if (mSorteo.AplicaAExperto && cFactura.Cliente_Experto_ID > 0)
                                    {
                                        // Same ticket loop as above, keyed to the expert customer
                                        // id.
                                        for (Decimal TotalFactura = cFactura.Total;
                                            TotalFactura >= mSorteo.MontoParaParticipar;
                                            TotalFactura = TotalFactura - mSorteo.MontoParaParticipar)
                                        {
                                            Devart.Data.PostgreSql.PgSqlCommand pgCmd_Select = new Devart.Data.PostgreSql.PgSqlCommand(@"select * from lealtad.sp_crear_boleto_para_cliente_v2(:p_sucursal,
                                                                                                            :p_numero_documento,
                                                                                                            :p_sorteo_id,
                                                                                                            :p_cliente_id)", psConnection);
                                            pgCmd_Select.Parameters.Add("p_sucursal", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = sSucursal;
                                            pgCmd_Select.Parameters.Add("p_numero_documento", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = NumeroDocumento.Trim();
                                            pgCmd_Select.Parameters.Add("p_sorteo_id", Devart.Data.PostgreSql.PgSqlType.Int).Value = SorteoId;
                                            pgCmd_Select.Parameters.Add("p_cliente_id", Devart.Data.PostgreSql.PgSqlType.Int).Value = cFactura.Cliente_Experto_ID;

                                            string NumeroBoleto = pgCmd_Select.ExecuteScalar().ToString();

                                            // Vamos a imprimir el reporte:  
                                            Reporte.rptBoletodeRifa report = new Reporte.rptBoletodeRifa(psConnection, NumeroBoleto.Trim(), SorteoId);
                                            report.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
                                            report.Document.Printer.PrinterName = "";

                                            report.Run();

                                            // Imprimo el boleto en la impresora termica. El nombre de la impresora viene en el archivo de config
                                            string DefaultPrinterNameTermica2 = System.Configuration.ConfigurationSettings.AppSettings["impresora_termica_caja"];
                                            report.Document.Printer.PrinterName = DefaultPrinterNameTermica2;
                                            GrapeCity.ActiveReports.PrintExtension.Print(report.Document, false, false);
                                        }
                                    }
                                    else if (mSorteo.AplicaATodos)
                                    {
                                        // When the raffle applies to everyone, the ticket is still
                                        // created with the invoice's Cliente_Experto_ID.
                                        for (Decimal TotalFactura = cFactura.Total;
                                           
                                            TotalFactura >= mSorteo.MontoParaParticipar;
                                            TotalFactura = TotalFactura - mSorteo.MontoParaParticipar)
                                        {
                                            Devart.Data.PostgreSql.PgSqlCommand pgCmd_Select = new Devart.Data.PostgreSql.PgSqlCommand(@"select * from lealtad.sp_crear_boleto_para_cliente_v2(:p_sucursal,
                                                                                                            :p_numero_documento,
                                                                                                            :p_sorteo_id,
                                                                                                            :p_cliente_id)", psConnection);
                                            pgCmd_Select.Parameters.Add("p_sucursal", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = sSucursal;
                                            pgCmd_Select.Parameters.Add("p_numero_documento", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = NumeroDocumento.Trim();
                                            pgCmd_Select.Parameters.Add("p_sorteo_id", Devart.Data.PostgreSql.PgSqlType.Int).Value = SorteoId;
                                            pgCmd_Select.Parameters.Add("p_cliente_id", Devart.Data.PostgreSql.PgSqlType.Int).Value = cFactura.Cliente_Experto_ID;

                                            string NumeroBoleto = pgCmd_Select.ExecuteScalar().ToString();

                                            // Vamos a imprimir el reporte:  
                                            Reporte.rptBoletodeRifa report = new Reporte.rptBoletodeRifa(psConnection, NumeroBoleto.Trim(), SorteoId);
                                            report.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
                                            report.Document.Printer.PrinterName = "";

                                            report.Run();

                                            // Imprimo el boleto en la impresora termica. El nombre de la impresora viene en el archivo de config
                                            string DefaultPrinterNameTermica2 = System.Configuration.ConfigurationSettings.AppSettings["impresora_termica_caja"];
                                            report.Document.Printer.PrinterName = DefaultPrinterNameTermica2;
                                            GrapeCity.ActiveReports.PrintExtension.Print(report.Document, false, false);
                                        }
                                    }

                                }
                            }

                        }


                    }
                }
                catch (Exception ex)
                {
                    global::Core.Clases.CajaDialogo.CajaDialogo.Warning("Ocurrio un error con la impresion de boletos: " + ex.Message);
                }
                #endregion

              
               




                // The cash drawer is opened only after the commit and the raffle step.
                this.AbrirCajaElectronica();
                string DefaultPrinterNameTermica = "";

                try
                {
                    // A missing ImpresoraFacturaDefault setting makes ToString throw on null; the
                    // catch turns that into an empty name.
                    DefaultPrinterNameTermica = System.Configuration.ConfigurationSettings.AppSettings["ImpresoraFacturaDefault"].ToString();
                }
                catch
                {
                    DefaultPrinterNameTermica = "";
                }

                // The points message appears only when that setting is exactly
                // "Termico_rpt_Dinamico" and at least one point was credited in this save.
                if (!string.IsNullOrEmpty(DefaultPrinterNameTermica) && DefaultPrinterNameTermica == "Termico_rpt_Dinamico" && TotalPuntosAcreditados > 0)
                {
                    MessageBox.Show("Guardado Satisfactorio, Puntos acreditados al cliente : " + TotalPuntosAcreditados, "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Setting DialogResult ends a dialog shown modally and reports success to the
                // caller.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Rolls back and shows the error message for any failure raised inside the outer
                // try.
                tran.Rollback();
                global::Core.Clases.CajaDialogo.CajaDialogo.Error("Ocurrio un Error al tratar de Salvar los datos!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Runs a stored function on psConnection with the given document number, which the caller
        /// passes after crediting points. The function's result is discarded, and any database
        /// error propagates to the caller.
        /// </summary>
        private void ActualizarPuntosAcreditadosFactura(string p_numero_factura)
        {
            Devart.Data.PostgreSql.PgSqlCommand pgCmd_ = new Devart.Data.PostgreSql.PgSqlCommand("select * from public.ft_mant_actualiza_puntos_acreditado_factura_cliente_lealtad" +
                                                                                                  "(:p_numerofactura);", psConnection);
            pgCmd_.Parameters.Add("p_numerofactura", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = p_numero_factura;


            pgCmd_.ExecuteScalar();
        }

    }
}
