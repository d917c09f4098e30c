using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmSeleccioneFormaPago
    {
        /// <summary>
        /// Fills the payment grid with one row per active payment method (public.tipoemisor). A row
        /// holds the amount paid with it, its tax and extra-financing commission, and the bank and
        /// account of a deposit; es_efectivo and es_tarjeta say which detail table it goes to.
        /// </summary>
        private void CargarTipoPago()
        {
            DataTable formas = new DataTable("formas_pago");
            formas.Columns.Add("tipoemisor", typeof(int));
            formas.Columns.Add("descripcion", typeof(string));
            formas.Columns.Add("marcada", typeof(bool)).DefaultValue = false;
            formas.Columns.Add("DetallePago", typeof(decimal)).DefaultValue = 0m;
            formas.Columns.Add("es_efectivo", typeof(int));
            formas.Columns.Add("es_tarjeta", typeof(int));
            formas.Columns.Add("Impuesto", typeof(decimal)).DefaultValue = 0m;
            formas.Columns.Add("comision_extraf", typeof(decimal)).DefaultValue = 0m;
            formas.Columns.Add("codigo_banco", typeof(int));
            formas.Columns.Add("cuenta", typeof(string));
            formas.Columns.Add("codigo_emisor_extraf", typeof(string));
            formas.Columns.Add("index", typeof(int));
            PgSqlDataReader dr = new PgSqlCommand("select tipoemisor, descripcion, es_efectivo, es_tarjeta from public.tipoemisor where activo order by orden", psConnection).ExecuteReader();
            while (dr.Read())
            {
                DataRow fila = formas.Rows.Add(dr.GetInt32(0), dr.GetString(1), false, 0m, dr.GetBoolean(2) ? 1 : 0, dr.GetBoolean(3) ? 1 : 0);
                fila["index"] = formas.Rows.Count;
            }
            dr.Close();
            grFormaPago.DataSource = formas;
            UltraGridBand banda = grFormaPago.DisplayLayout.Bands[0];
            foreach (string oculta in new[] { "tipoemisor", "es_efectivo", "es_tarjeta", "codigo_banco", "cuenta", "codigo_emisor_extraf", "index" })
                banda.Columns[oculta].Hidden = true;
            banda.Columns["descripcion"].Header.Caption = "Forma de Pago";
            banda.Columns["descripcion"].Width = 250;
            banda.Columns["marcada"].Header.Caption = "";
            banda.Columns["DetallePago"].Header.Caption = "Monto";
            banda.Columns["comision_extraf"].Header.Caption = "Comisión";
            foreach (UltraGridRow fila in grFormaPago.Rows)
            {
                fila.Cells["descripcion"].Activation = Activation.NoEdit;
                fila.Cells["marcada"].Activation = Activation.NoEdit;
                if (Convert.ToInt32(fila.Cells["es_tarjeta"].Value) != 1)
                {
                    fila.Cells["Impuesto"].Activation = Activation.NoEdit;
                    fila.Cells["comision_extraf"].Activation = Activation.NoEdit;
                }
            }
        }

        /// <summary>The payment methods, to pick one by name.</summary>
        private void CargarComboTipoPago()
        {
            cmbFormaPago.DataSource = ((DataTable)grFormaPago.DataSource).DefaultView.ToTable(false, "tipoemisor", "descripcion");
            cmbFormaPago.DisplayMember = "descripcion";
            cmbFormaPago.ValueMember = "tipoemisor";
        }

        /// <summary>
        /// Shows how the document was negotiated at invoicing: the payment method, extra financing,
        /// and the invoice a re-invoice replaces. Card rows can be paid only when it was negotiated
        /// with a card.
        /// </summary>
        private void Determinar_Forma_Pago(frmIngresoCaja.TiposDocumentos pTipoDocumento, string numeroDocumento)
        {
            lblFormaNegociado.Text = "CONTADO";
            if (pTipoDocumento == frmIngresoCaja.TiposDocumentos.FacturaContado || pTipoDocumento == frmIngresoCaja.TiposDocumentos.FacturaCredito)
            {
                Galnelin.Core.Factura factura = new Galnelin.Core.Factura(ref psConnection);
                if (factura.RecuperarRegistro(numeroDocumento.Trim()))
                {
                    lblFormaNegociado.Text = factura.Forma_Pago.ToString().Replace('_', ' ').ToUpper();
                    if (factura.Es_Refactura)
                    {
                        NumeroBaseRefactura = factura.Numero_Factura_Referencia;
                        lblRefactura.Text = "REFACTURA DE LA FACTURA " + NumeroBaseRefactura;
                        lblRefactura.Visible = cmdVerFormaPagoAnterior.Visible = true;
                    }
                    if (factura.CodigoEmisorExtraFinanciamiento > 0)
                    {
                        lblExtraF.Text = "EXTRA FINANCIAMIENTO, EMISOR " + factura.CodigoEmisorExtraFinanciamiento;
                        lblExtraF.Visible = true;
                    }
                }
            }
            proPagoTarjetaCredito = EsFormaTarjeta(lblFormaNegociado.Text);
            InhabilitarPagoTarjetaCredito(lblFormaNegociado.Text.Trim());
        }

        /// <summary>Several documents are paid in cash-like forms: card rows are not offered.</summary>
        private void Determinar_Forma_Pago(Selected pFilasSeleccionadas)
        {
            lblFormaNegociado.Text = "CONTADO";
            InhabilitarPagoTarjetaCredito(lblFormaNegociado.Text);
        }

        /// <summary>Whether a negotiated form is paid with a card (debit, credit, or a card's extra financing).</summary>
        private static bool EsFormaTarjeta(string formaNegociada)
        {
            return formaNegociada.ToUpper().Contains("TARJETA") || formaNegociada.ToUpper().Contains("FINANCIAMIENTO");
        }

        /// <summary>Card rows take an amount only when the negotiated form is a card.</summary>
        private void InhabilitarPagoTarjetaCredito(string formaNegociada)
        {
            bool tarjeta = EsFormaTarjeta(formaNegociada);
            foreach (UltraGridRow fila in grFormaPago.Rows)
            {
                if (Convert.ToInt32(fila.Cells["es_tarjeta"].Value) == 1)
                    fila.Cells["DetallePago"].Activation = tarjeta ? Activation.AllowEdit : Activation.NoEdit;
            }
        }

        /// <summary>
        /// After an amount, tax or commission changes, the row is marked when it pays something,
        /// the detail tables are rebuilt from the grid, and the balance and change are recomputed.
        /// </summary>
        private void grFormaPago_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string columna = e.Cell.Column.Key;
            if (columna != "DetallePago" && columna != "Impuesto" && columna != "comision_extraf") return;
            grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
            e.Cell.Row.Cells["marcada"].Value = Convert.ToDecimal(e.Cell.Row.Cells["DetallePago"].Value) > 0;
            grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
            RegistrarDetallePago();
            CalcularSaldo();
            CalcularCambio();
        }

        /// <summary>Card rows go to the card table, cash-like rows (cash, credit notes, deposits) to the cash table, the others to the cheque table.</summary>
        private void RegistrarDetallePago()
        {
            dtEfectivo.Clear();
            dtTarjetas.Clear();
            dtCheques.Clear();
            foreach (UltraGridRow fila in grFormaPago.Rows)
            {
                decimal monto = Convert.ToDecimal(fila.Cells["DetallePago"].Value);
                if (monto <= 0) continue;
                int emisor = Convert.ToInt32(fila.Cells["tipoemisor"].Value);
                if (Convert.ToInt32(fila.Cells["es_tarjeta"].Value) == 1)
                    dtTarjetas.Rows.Add("", "", "", "", "", "", emisor, monto, fila.Cells["index"].Value, Convert.ToDecimal(fila.Cells["Impuesto"].Value), "");
                else if (Convert.ToInt32(fila.Cells["es_efectivo"].Value) == 1)
                    dtEfectivo.Rows.Add("", "", "", "", "", "", emisor, monto);
                else
                    dtCheques.Rows.Add("", "", "", "", emisor, "", monto, FechaPosteo, fila.Cells["index"].Value);
            }
        }

        /// <summary>True until the documents of this payment have been printed from it.</summary>
        private bool DocumentosPendientesImpresion()
        {
            return button1.BackColor != Color.LightSkyBlue;
        }

        /// <summary>Queues the customer's points voucher of a document.</summary>
        private void AgregarAColaImpresionVoucherCliente(ArrayList cola, int clienteLealtad, frmIngresoCaja.TiposDocumentos tipoDocumento, string numeroDocumento, int puntos)
        {
            cola.Add(new object[] { clienteLealtad, tipoDocumento, numeroDocumento, puntos });
        }

        private string ObtenerNumeroDocumento(string numeroDocumento, frmIngresoCaja.TiposDocumentos tipo)
        {
            return frmIngresoCaja.CodigoTipoDocumento(tipo) + "-" + numeroDocumento.Trim();
        }

        /// <summary>The code of a document type: FACT, REC, C/D, N/C, N/D or CHQ.</summary>
        private string TipoDocumento(int tipo)
        {
            return frmIngresoCaja.CodigoTipoDocumento((frmIngresoCaja.TiposDocumentos)tipo);
        }

        String ObtenerNumeroFacturaReferenciaCambioDevolucion(string pNumeroCambioDevolucion, string pSucursal)
        {
            PgSqlCommand cmdCD = new PgSqlCommand
                    (@"select * from lealtad.sp_devuelve_factura_referencia ( :numerodocumentocd,  :sucursal )", psConnection);
            cmdCD.Parameters.Add("numerodocumentocd", PgSqlType.VarChar).Value = pNumeroCambioDevolucion;
            cmdCD.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            return cmdCD.ExecuteScalar().ToString();
        }

        /// <summary>Whether the invoice was sold by the call centre (its seller, or a sales ticket), which takes no raffle tickets.</summary>
        private bool VendedorEsCallCenter(string codigoVendedor, int ticketId)
        {
            PgSqlCommand cmd = new PgSqlCommand("select public.ft_vendedor_es_call_center(:p_codigovendedor, :p_ticket_id)", psConnection);
            cmd.Parameters.Add("p_codigovendedor", PgSqlType.VarChar).Value = codigoVendedor;
            cmd.Parameters.Add("p_ticket_id", PgSqlType.Int).Value = ticketId;
            return Convert.ToBoolean(cmd.ExecuteScalar());
        }

        /// <summary>Saves the payment's header and returns its key.</summary>
        private int GuardarEncabezado(string numerosDocumentos, string sucursal, string cajaId, decimal total, string tipo)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"select public.ft_guardar_pago_encabezado(:p_documentos, :p_sucursal, :p_cajaid, :p_cajeroid,
                                                  :p_total, :p_cambio, :p_tipo, :p_fecha_posteo, :p_usuario)", psConnection);
            cmd.Parameters.Add("p_documentos", PgSqlType.VarChar).Value = numerosDocumentos;
            cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sucursal;
            cmd.Parameters.Add("p_cajaid", PgSqlType.VarChar).Value = cajaId;
            cmd.Parameters.Add("p_cajeroid", PgSqlType.VarChar).Value = cajero_id;
            cmd.Parameters.Add("p_total", PgSqlType.Numeric).Value = total;
            cmd.Parameters.Add("p_cambio", PgSqlType.Numeric).Value = Convert.ToDecimal(txtCambio.Value);
            cmd.Parameters.Add("p_tipo", PgSqlType.VarChar).Value = tipo;
            cmd.Parameters.Add("p_fecha_posteo", PgSqlType.Date).Value = FechaPosteo;
            cmd.Parameters.Add("p_usuario", PgSqlType.VarChar).Value = sUser;
            return Convert.ToInt32(cmd.ExecuteScalar());
        }

        /// <summary>Saves one line per payment method that pays something.</summary>
        private void GuardarDetallePago(int llaveEncabezado, int tipoDocumentoRef)
        {
            foreach (UltraGridRow fila in grFormaPago.Rows)
            {
                decimal monto = Convert.ToDecimal(fila.Cells["DetallePago"].Value);
                decimal impuesto = Convert.ToDecimal(fila.Cells["Impuesto"].Value);
                decimal comision = Convert.ToDecimal(fila.Cells["comision_extraf"].Value);
                if (monto + impuesto + comision <= 0) continue;
                PgSqlCommand cmd = new PgSqlCommand(@"select public.ft_guardar_pago_detalle(:p_id_pago, :p_tipoemisor, :p_monto, :p_impuesto,
                                                      :p_comision, :p_codigo_banco, :p_cuenta, :p_codigo_emisor_extraf)", psConnection);
                cmd.Parameters.Add("p_id_pago", PgSqlType.Int).Value = llaveEncabezado;
                cmd.Parameters.Add("p_tipoemisor", PgSqlType.Int).Value = fila.Cells["tipoemisor"].Value;
                cmd.Parameters.Add("p_monto", PgSqlType.Numeric).Value = monto;
                cmd.Parameters.Add("p_impuesto", PgSqlType.Numeric).Value = impuesto;
                cmd.Parameters.Add("p_comision", PgSqlType.Numeric).Value = comision;
                cmd.Parameters.Add("p_codigo_banco", PgSqlType.Int).Value = fila.Cells["codigo_banco"].Value;
                cmd.Parameters.Add("p_cuenta", PgSqlType.VarChar).Value = fila.Cells["cuenta"].Value;
                cmd.Parameters.Add("p_codigo_emisor_extraf", PgSqlType.VarChar).Value = fila.Cells["codigo_emisor_extraf"].Value;
                cmd.ExecuteScalar();
            }
        }

        /// <summary>Records each document as paid by this payment, which takes it off the pending list.</summary>
        private void GuardarDocumentosPagados(int llaveEncabezado, string tipo)
        {
            foreach (NumeroAndTipoDocumento documento in documentosA)
            {
                int codigo = string.IsNullOrEmpty(documento.TipoDocumento.Trim()) ? 0 : Convert.ToInt32(documento.TipoDocumento.Trim());
                PgSqlCommand cmd = new PgSqlCommand("select public.ft_guardar_documento_pagado(:p_id_pago, :p_numero_documento, :p_tipo, :p_sucursal)", psConnection);
                cmd.Parameters.Add("p_id_pago", PgSqlType.Int).Value = llaveEncabezado;
                cmd.Parameters.Add("p_numero_documento", PgSqlType.VarChar).Value = documento.NumeroDocumento.Trim();
                cmd.Parameters.Add("p_tipo", PgSqlType.VarChar).Value = codigo > 0 ? TipoDocumento(codigo) : tipo;
                cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
                cmd.ExecuteScalar();
            }
        }
    }
}
