/*
 * Writes a sales invoice header and its lines to PostgreSQL, and reads them back, over the one
 * connection the invoice holds; its line collection reads through that same connection.
 * SalvarBaseDatos draws a new number from a sequence, inserts the header, then inserts each line
 * under that number. Recuperar reads one header row, loads the linked customer, credit account and
 * ticket, and then rebuilds the line collection from the stored number. The customer and fiscal
 * data live in private fields that the CuentaCredito setter fills or clears. The line collection
 * derives the net sale and the commissions from its lines, and other methods call database
 * functions, apply the tax office's identification rule or print the invoice.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using Devart.Data.PostgreSql;
using Galnelin.Core.Televentas;
using Galnelin.Core.Users_Login;
using GrapeCity.ActiveReports;

namespace Galnelin.Core
{
    /// <summary>
    /// An invoice (public.facturas) with its lines (public.facturasdetalle). Invoicing builds and saves it; the
    /// cashier loads, settles and prints it.
    /// </summary>
    public class Factura
    {
        /// <summary>1 cash, 2 credit; an invoice of cash (Factura) is the document the cashier settles.</summary>
        public enum Tipo_Factura_ { Contado = 1, Factura = 1, Credito = 2 }
        /// <summary>POS: the counter (detail and normal billing).</summary>
        public enum Tipo_Facturacion_ { POS, Mayorista, Flota, Orden, Ticket, HojaRepuesto, Forzada }
        /// <summary>
        /// Stored as an int in formapago and cast back on load, so these numbers are what the saved
        /// rows mean.
        /// </summary>
        public enum Forma_Pago_ { Efectivo = 1, Tarjeta_Debito = 2, Tarjeta_Credito = 3, Extra_Financiamiento = 4 }
        public enum ORIGEN_FACTURACION { CREDITO, CONTADO, DISTRIBUCION }
        /// <summary>
        /// These values are what cf_tipo_documento holds and what ValidarRequisitosDEI checks: type
        /// 1 needs 13 digits and type 2 needs 14.
        /// </summary>
        public enum TipoIdentificacionCliente { Cedula = 1, RTN = 2 }

        /// <summary>Net amount of a sale from which the tax office (DEI) asks for the buyer's identification.</summary>
        public const decimal MontoMinimoIdentificacionDEI = 10000m;

        /// <summary>
        /// Every query of the invoice runs on this connection, and so does the loading of the
        /// lines, which reads factura.Connection. It must be open before saving, loading or
        /// printing.
        /// </summary>
        public PgSqlConnection Connection;
        /// <summary>
        /// Recuperar sets this to false at the start of each load. It sets it to true only when the
        /// header and the lines were read with no exception; otherwise ErrorMessageSet holds the
        /// reason.
        /// </summary>
        public bool Recuperado;
        public string ErrorMessageSet = "";
        public string NumeroFactura = "";
        public string Sucursal = "";
        public DateTime FechaEmision;
        public int DiasPlazo;
        public Tipo_Factura_ Tipo_Factura = Tipo_Factura_.Contado;
        public Tipo_Facturacion_ Tipo_Facturacion = Tipo_Facturacion_.POS;
        public Forma_Pago_ Forma_Pago = Forma_Pago_.Efectivo;
        public ORIGEN_FACTURACION Origen_Facturacion = ORIGEN_FACTURACION.CONTADO;
        public Cliente Cliente;
        public string CarnetExoneracionImpuesto = "";
        public string OrdenCompra = "";
        public string Observaciones = "";
        public decimal SubTotal;
        public decimal Descuento;
        public decimal Impuesto;
        public decimal Total;
        /// <summary>
        /// SalvarBaseDatos overwrites this with the rate of the MonedaCambio it is given just
        /// before the insert, so a value set here beforehand is not saved.
        /// </summary>
        public decimal TasaCambio = 1;
        public string CodigoVendedor = "";
        public int Cliente_Exclusivo_ID;
        public int Cliente_Experto_ID;
        public decimal Factor_Multiplicador_Puntos;
        /// <summary>
        /// Null means no ticket: TicketID then reads 0, and the ticket_id column is saved as NULL.
        /// </summary>
        public Ticket TicketTeleventasAsociado;
        public bool Es_CCP;
        public string CodigoVendedor_Aval;
        public string CCP_CodigoJefeComercial;
        public int CodigoEmisorExtraFinanciamiento;
        public decimal TasaInteresExtraFinanciamientoComision;
        public int NumMesesExtraF;
        public bool Es_Refactura;
        public string Numero_Factura_Referencia;
        public bool RefacturaDevolucionCompletada;
        public bool FacturaPreAnulada;
        /// <summary>
        /// cajaid and cajeroid are filled only from the loaded row; SalvarBaseDatos does not write
        /// them.
        /// </summary>
        public string cajaid;
        public string cajeroid;
        public string NumeroNotaCreditoAsociada;
        public int NumeroOrdenTrabajo;
        /// <summary>
        /// Recuperar replaces this with a new collection, so a reference to the old collection
        /// stops following the invoice after a load.
        /// </summary>
        public FacturaDetalleCollection Detalle;

        private ClienteCredito cuentaCredito;
        private string nombreCliente = "";
        private string rtnCliente = "";
        private string cfNombreApellido = "";
        private string cfNumeroIdentificacion = "";
        private int cfTipoDocumento;
        private string destinoFiscal = "";

        /// <summary>
        /// The connection is only read from the ref parameter, so the invoice shares the caller's
        /// connection object.
        /// </summary>
        public Factura(ref PgSqlConnection psConnection)
        {
            Connection = psConnection;
            Detalle = new FacturaDetalleCollection(this);
        }

        public int TipoFactura
        {
            // Contado and Factura both equal 1, so a cash invoice gives 1 whichever name set it,
            // and a credit invoice gives 2.
            get { return (int)Tipo_Factura; }
        }

        public int TicketID
        {
            get { return TicketTeleventasAsociado == null ? 0 : TicketTeleventasAsociado.TicketID; }
        }

        /// <summary>
        /// The credit account. Setting one with a key gives the invoice its customer and fiscal data; an empty account
        /// (a cash sale) gives none, and the customer data stay as they are.
        /// </summary>
        public ClienteCredito CuentaCredito
        {
            get { return cuentaCredito; }
            set
            {
                cuentaCredito = value;
                if (value == null || string.IsNullOrEmpty(value.CuentaCredito))
                {
                    // The fields are reset to null directly rather than through the public
                    // setters, which ignore null. A later NombreCliente or RTN_Cliente assignment
                    // can still fill them, and saving writes each remaining null as an empty
                    // string.
                    nombreCliente = rtnCliente = cfNombreApellido = cfNumeroIdentificacion = destinoFiscal = null;
                    cfTipoDocumento = 0;
                    return;
                }
                // A credit account puts the same name and RTN into both the printed fields and the
                // fiscal-change fields, and it marks the document type as RTN (2).
                nombreCliente = cfNombreApellido = value.Nombre;
                rtnCliente = cfNumeroIdentificacion = value.Rtn;
                cfTipoDocumento = (int)TipoIdentificacionCliente.RTN;
                destinoFiscal = value.DestinoFiscal;
                // The account's days set the due date: SalvarBaseDatos adds them to FechaEmision
                // to store fechavence.
                DiasPlazo = value.DiasPlazo;
            }
        }

        // The customer and fiscal data: setting null or 0 (what an invoice with no credit account gives) keeps the value.
        public string NombreCliente { get { return nombreCliente; } set { if (value != null) nombreCliente = value; } }
        public string RTN_Cliente { get { return rtnCliente; } set { if (value != null) rtnCliente = value; } }
        public string CambiosFiscales_NombreyApellidoCliente { get { return cfNombreApellido; } set { if (value != null) cfNombreApellido = value; } }
        public string CambiosFiscales_NumeroIdentificacionCliente { get { return cfNumeroIdentificacion; } set { if (value != null) cfNumeroIdentificacion = value; } }
        public int CambiosFiscales_TipoDocumentoCliente { get { return cfTipoDocumento; } set { if (value != 0) cfTipoDocumento = value; } }
        public string DestinoFiscal { get { return destinoFiscal; } set { if (value != null) destinoFiscal = value; } }

        /// <summary>The invoice type that a billing type of the system gives.</summary>
        public static Tipo_Facturacion_ TipoFacturacionDe(Tools.TipoFacturacion tipo)
        {
            // Any billing type not listed here maps to POS. CalcularComisionVendedor sends the
            // resulting enum name to the database.
            switch (tipo)
            {
                case Tools.TipoFacturacion.Mayorista: return Tipo_Facturacion_.Mayorista;
                case Tools.TipoFacturacion.Flota: return Tipo_Facturacion_.Flota;
                case Tools.TipoFacturacion.Orden: return Tipo_Facturacion_.Orden;
                case Tools.TipoFacturacion.Ticket: return Tipo_Facturacion_.Ticket;
                case Tools.TipoFacturacion.HojaRepuesto: return Tipo_Facturacion_.HojaRepuesto;
                case Tools.TipoFacturacion.Forzada: return Tipo_Facturacion_.Forzada;
                default: return Tipo_Facturacion_.POS;
            }
        }

        /// <summary>
        /// Saves the invoice and its lines on Connection, under a new number (the branch and a sequence); the
        /// exchange rate of the day is kept with it.
        /// </summary>
        public bool SalvarBaseDatos(MonedaCambio mcCambio)
        {
            // The number is the trimmed branch code followed by the next sequence value, padded to
            // 8 digits. For example, branch "01" with sequence value 123 gives "0100000123". The
            // sequence value is used up even if the insert below fails.
            PgSqlCommand numero = new PgSqlCommand("select trim(:sucursal) || lpad(nextval('public.facturas_numero_seq')::text, 8, '0')", Connection);
            numero.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
            NumeroFactura = numero.ExecuteScalar().ToString();
            TasaCambio = mcCambio.TasaBaseLocal;
            // The saldo column takes the total, so a new invoice starts with its whole amount
            // outstanding. fechavence is the emission time plus DiasPlazo days.
            PgSqlCommand cmd = new PgSqlCommand(@"insert into public.facturas (numerofactura, sucursal, fechaemision, fechavence, tipofactura,
                    tipofacturacion, formapago, origen_facturacion, codigocliente, cuentacredito, nombrecliente, rtn_cliente, cf_nombre_apellido,
                    cf_numero_identificacion, cf_tipo_documento, destino_fiscal, carnetexoneracion, ordencompra, observaciones, subtotal, descuento,
                    impuesto, total, saldo, tasa_cambio, codigovendedor, cliente_exclusivo_id, cliente_experto_id, ticket_id, es_ccp,
                    codigovendedor_aval, ccp_codigojefecomercial, codigo_emisor_extraf, tasa_interes_extraf, num_meses_extraf, es_refactura,
                    numero_factura_referencia, numeroordentrabajo)
                values (:numerofactura, :sucursal, :fechaemision, :fechaemision + make_interval(days => :diasplazo), :tipofactura,
                    :tipofacturacion, :formapago, :origen, :codigocliente, :cuentacredito, :nombrecliente, :rtn_cliente, :cf_nombre,
                    :cf_numero, :cf_tipo, :destino_fiscal, :carnet, :ordencompra, :observaciones, :subtotal, :descuento,
                    :impuesto, :total, :total, :tasa_cambio, :codigovendedor, :exclusivo, :experto, :ticket_id, :es_ccp,
                    :aval, :jefe, :emisor, :tasa_interes, :meses, :es_refactura, :referencia, :ordentrabajo)", Connection);
            cmd.Parameters.Add("numerofactura", PgSqlType.VarChar).Value = NumeroFactura;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
            cmd.Parameters.Add("fechaemision", PgSqlType.TimeStamp).Value = FechaEmision;
            cmd.Parameters.Add("diasplazo", PgSqlType.Int).Value = DiasPlazo;
            cmd.Parameters.Add("tipofactura", PgSqlType.Int).Value = (int)Tipo_Factura;
            cmd.Parameters.Add("tipofacturacion", PgSqlType.Int).Value = (int)Tipo_Facturacion;
            cmd.Parameters.Add("formapago", PgSqlType.Int).Value = (int)Forma_Pago;
            cmd.Parameters.Add("origen", PgSqlType.Int).Value = (int)Origen_Facturacion;
            // An absent customer, or one with an empty code, is stored as NULL, and so is a
            // missing credit account; Recuperar then skips loading them.
            cmd.Parameters.Add("codigocliente", PgSqlType.VarChar).Value = Cliente == null || Cliente.CodigoCliente == "" ? null : Cliente.CodigoCliente;
            cmd.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = cuentaCredito == null ? null : cuentaCredito.CuentaCredito;
            cmd.Parameters.Add("nombrecliente", PgSqlType.VarChar).Value = nombreCliente ?? "";
            cmd.Parameters.Add("rtn_cliente", PgSqlType.VarChar).Value = rtnCliente ?? "";
            cmd.Parameters.Add("cf_nombre", PgSqlType.VarChar).Value = cfNombreApellido ?? "";
            cmd.Parameters.Add("cf_numero", PgSqlType.VarChar).Value = cfNumeroIdentificacion ?? "";
            cmd.Parameters.Add("cf_tipo", PgSqlType.Int).Value = cfTipoDocumento;
            cmd.Parameters.Add("destino_fiscal", PgSqlType.VarChar).Value = destinoFiscal ?? "";
            cmd.Parameters.Add("carnet", PgSqlType.VarChar).Value = CarnetExoneracionImpuesto ?? "";
            cmd.Parameters.Add("ordencompra", PgSqlType.VarChar).Value = OrdenCompra ?? "";
            cmd.Parameters.Add("observaciones", PgSqlType.Text).Value = Observaciones ?? "";
            cmd.Parameters.Add("subtotal", PgSqlType.Numeric).Value = SubTotal;
            cmd.Parameters.Add("descuento", PgSqlType.Numeric).Value = Descuento;
            cmd.Parameters.Add("impuesto", PgSqlType.Numeric).Value = Impuesto;
            cmd.Parameters.Add("total", PgSqlType.Numeric).Value = Total;
            cmd.Parameters.Add("tasa_cambio", PgSqlType.Numeric).Value = TasaCambio;
            cmd.Parameters.Add("codigovendedor", PgSqlType.VarChar).Value = CodigoVendedor ?? "";
            cmd.Parameters.Add("exclusivo", PgSqlType.Int).Value = Cliente_Exclusivo_ID;
            cmd.Parameters.Add("experto", PgSqlType.Int).Value = Cliente_Experto_ID;
            // A ticket or work-order number of 0 is stored as NULL, and Recuperar maps a NULL work
            // order back to 0.
            cmd.Parameters.Add("ticket_id", PgSqlType.Int).Value = TicketID > 0 ? (object)TicketID : null;
            cmd.Parameters.Add("es_ccp", PgSqlType.Boolean).Value = Es_CCP;
            cmd.Parameters.Add("aval", PgSqlType.VarChar).Value = CodigoVendedor_Aval;
            cmd.Parameters.Add("jefe", PgSqlType.VarChar).Value = CCP_CodigoJefeComercial;
            cmd.Parameters.Add("emisor", PgSqlType.Int).Value = CodigoEmisorExtraFinanciamiento;
            cmd.Parameters.Add("tasa_interes", PgSqlType.Numeric).Value = TasaInteresExtraFinanciamientoComision;
            cmd.Parameters.Add("meses", PgSqlType.Int).Value = NumMesesExtraF;
            cmd.Parameters.Add("es_refactura", PgSqlType.Boolean).Value = Es_Refactura;
            cmd.Parameters.Add("referencia", PgSqlType.VarChar).Value = Numero_Factura_Referencia;
            cmd.Parameters.Add("ordentrabajo", PgSqlType.Int).Value = NumeroOrdenTrabajo > 0 ? (object)NumeroOrdenTrabajo : null;
            // If the header does not insert exactly one row, the method returns false before any
            // line is written.
            if (cmd.ExecuteNonQuery() != 1)
                return false;
            // Lines are inserted in list order under the new number. The first line that fails
            // returns false, and the header and the earlier lines stay as written on Connection.
            foreach (FacturaDetalle linea in Detalle)
                if (!linea.SalvarBaseDatos(Connection, NumeroFactura, Sucursal))
                    return false;
            return true;
        }

        public bool RecuperarRegistro(string numeroFactura)
        {
            // With no branch given, the first row with that number is loaded, whichever branch it
            // belongs to.
            return Recuperar("f.numerofactura = :numero", numeroFactura, null);
        }

        public bool RecuperarRegistro(string numeroFactura, string sucursal)
        {
            return Recuperar("f.numerofactura = :numero and f.sucursal = :sucursal", numeroFactura, sucursal);
        }

        private bool Recuperar(string condicion, string numeroFactura, string sucursal)
        {
            Recuperado = false;
            ErrorMessageSet = "";
            try
            {
                // The condition only ever comes from the two fixed strings of the overloads; the
                // number and the branch go in as parameters.
                PgSqlDataAdapter adapter = new PgSqlDataAdapter("select f.* from public.facturas f where " + condicion, Connection);
                // The number is trimmed; a null number becomes an empty one, which finds no row.
                adapter.SelectCommand.Parameters.Add("numero", PgSqlType.VarChar).Value = (numeroFactura ?? "").Trim();
                if (sucursal != null)
                    adapter.SelectCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal.Trim();
                DataTable tabla = new DataTable();
                adapter.Fill(tabla);
                // When no row is found, the method returns false with a message, and the fields
                // keep their previous values.
                if (tabla.Rows.Count == 0)
                {
                    ErrorMessageSet = "No existe la factura " + numeroFactura;
                    return false;
                }
                DataRow f = tabla.Rows[0];
                NumeroFactura = (string)f["numerofactura"];
                Sucursal = (string)f["sucursal"];
                FechaEmision = (DateTime)f["fechaemision"];
                // Only the due date is stored, so the days are rebuilt from it. A due date 30 days
                // after emission gives 30; a part of a day is dropped.
                DiasPlazo = ((DateTime)f["fechavence"] - FechaEmision).Days;
                // The casts accept any stored int; a 1 reads back as Contado, which is the same
                // value as Factura.
                Tipo_Factura = (Tipo_Factura_)Convert.ToInt32(f["tipofactura"]);
                Tipo_Facturacion = (Tipo_Facturacion_)Convert.ToInt32(f["tipofacturacion"]);
                Forma_Pago = (Forma_Pago_)Convert.ToInt32(f["formapago"]);
                Origen_Facturacion = (ORIGEN_FACTURACION)Convert.ToInt32(f["origen_facturacion"]);
                // Cliente and cuentaCredito are always new objects after a load, filled only when
                // the row has a code, so neither is null after a successful load.
                Cliente = new Cliente(Connection);
                if (f["codigocliente"] != DBNull.Value)
                    Cliente.RecuperarRegistro((string)f["codigocliente"]);
                // Assigning the field, not the property, keeps the setter from overwriting the
                // customer fields, which are read from the row just below.
                cuentaCredito = new ClienteCredito(Connection);
                if (f["cuentacredito"] != DBNull.Value)
                    cuentaCredito.RecuperarRegistro((string)f["cuentacredito"]);
                nombreCliente = (string)f["nombrecliente"];
                rtnCliente = (string)f["rtn_cliente"];
                cfNombreApellido = (string)f["cf_nombre_apellido"];
                cfNumeroIdentificacion = (string)f["cf_numero_identificacion"];
                cfTipoDocumento = Convert.ToInt32(f["cf_tipo_documento"]);
                destinoFiscal = (string)f["destino_fiscal"];
                CarnetExoneracionImpuesto = (string)f["carnetexoneracion"];
                OrdenCompra = (string)f["ordencompra"];
                Observaciones = (string)f["observaciones"];
                SubTotal = Convert.ToDecimal(f["subtotal"]);
                Descuento = Convert.ToDecimal(f["descuento"]);
                Impuesto = Convert.ToDecimal(f["impuesto"]);
                Total = Convert.ToDecimal(f["total"]);
                TasaCambio = Convert.ToDecimal(f["tasa_cambio"]);
                CodigoVendedor = (string)f["codigovendedor"];
                Cliente_Exclusivo_ID = Convert.ToInt32(f["cliente_exclusivo_id"]);
                Cliente_Experto_ID = Convert.ToInt32(f["cliente_experto_id"]);
                // This factor is only read here; SalvarBaseDatos does not write it, and
                // Revisar_Actualiza_Puntos_Lealtad_Factura_Credito_Cuenta_Acumula_Puntos updates
                // it.
                Factor_Multiplicador_Puntos = Convert.ToDecimal(f["factor_multiplicador_puntos"]);
                TicketTeleventasAsociado = null;
                if (f["ticket_id"] != DBNull.Value)
                {
                    TicketTeleventasAsociado = new Ticket(Connection);
                    TicketTeleventasAsociado.RecuperarRegistro(Convert.ToInt32(f["ticket_id"]));
                }
                Es_CCP = (bool)f["es_ccp"];
                // The "as string" reads turn a NULL column into null. The direct casts above throw
                // on NULL; the catch takes that exception and leaves Recuperado false.
                CodigoVendedor_Aval = f["codigovendedor_aval"] as string;
                CCP_CodigoJefeComercial = f["ccp_codigojefecomercial"] as string;
                CodigoEmisorExtraFinanciamiento = Convert.ToInt32(f["codigo_emisor_extraf"]);
                TasaInteresExtraFinanciamientoComision = Convert.ToDecimal(f["tasa_interes_extraf"]);
                NumMesesExtraF = Convert.ToInt32(f["num_meses_extraf"]);
                Es_Refactura = (bool)f["es_refactura"];
                Numero_Factura_Referencia = f["numero_factura_referencia"] as string;
                RefacturaDevolucionCompletada = (bool)f["refactura_devolucion_completada"];
                FacturaPreAnulada = (bool)f["preanulada"];
                cajaid = f["cajaid"] as string;
                cajeroid = f["cajeroid"] as string;
                NumeroNotaCreditoAsociada = f["numero_nota_credito_asociada"] as string;
                NumeroOrdenTrabajo = f["numeroordentrabajo"] == DBNull.Value ? 0 : Convert.ToInt32(f["numeroordentrabajo"]);
                // The lines are read by the NumeroFactura set above, so this step must come after
                // the header fields are filled.
                Detalle = new FacturaDetalleCollection(this);
                Detalle.Recuperar();
                Recuperado = true;
            }
            catch (Exception ex)
            {
                // The exception message is kept and false is returned. Fields assigned before the
                // failure keep their new values.
                ErrorMessageSet = ex.Message;
            }
            return Recuperado;
        }

        /// <summary>An invoice may be invoiced again unless it already was, or a work order is linked to it.</summary>
        public bool PermitirRefacturacion()
        {
            // Only re-invoices that are not annulled and that reference this number are counted,
            // so an annulled re-invoice does not block a new one.
            PgSqlCommand cmd = new PgSqlCommand(@"select count(*) from public.facturas
                                                  where es_refactura and not anulada and numero_factura_referencia = :numero", Connection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = NumeroFactura;
            return Convert.ToInt32(cmd.ExecuteScalar()) == 0 && NumeroOrdenTrabajo == 0;
        }

        /// <summary>
        /// From the tax office's minimum amount on, a sale needs the buyer's name and identification: a cédula
        /// (13 digits) or an RTN (14 digits). Says what is missing and returns false.
        /// </summary>
        public bool ValidarRequisitosDEI(decimal montoNeto, string numeroIdentificacion, object tipoDocumento, string nombre)
        {
            // Amounts below 10000 pass with no checks; exactly 10000 is checked.
            if (montoNeto < MontoMinimoIdentificacionDEI)
                return true;
            // A null or DBNull type becomes 0, which fails the type check.
            int tipo = tipoDocumento == null || tipoDocumento == DBNull.Value ? 0 : Convert.ToInt32(tipoDocumento);
            // Dashes and outer spaces are removed before the digits are counted. For example,
            // "0801-1990-12345" gives 13 digits: it passes as a cédula (type 1) and fails as an
            // RTN (type 2).
            string numero = (numeroIdentificacion ?? "").Replace("-", "").Trim();
            string falta = null;
            // The checks run in order, name, then type, then number, and only the first thing
            // missing is reported.
            if (string.IsNullOrEmpty((nombre ?? "").Trim()))
                falta = "el nombre del cliente";
            else if (tipo != (int)TipoIdentificacionCliente.Cedula && tipo != (int)TipoIdentificacionCliente.RTN)
                falta = "el tipo de identificación del cliente";
            else if (!numero.All(char.IsDigit) || numero.Length != (tipo == (int)TipoIdentificacionCliente.Cedula ? 13 : 14))
                falta = tipo == (int)TipoIdentificacionCliente.Cedula ? "una cédula de 13 dígitos" : "un RTN de 14 dígitos";
            if (falta == null)
                return true;
            // The warning is a dialog on screen, so this check shows UI whenever it fails.
            global::Core.Clases.CajaDialogo.CajaDialogo.Warning("Las ventas desde " + MontoMinimoIdentificacionDEI.ToString("N2")
                + " requieren " + falta + ".");
            return false;
        }

        /// <summary>Sets the points factor of a credit invoice from its account (pFactor when the account does not accumulate points).</summary>
        public void Revisar_Actualiza_Puntos_Lealtad_Factura_Credito_Cuenta_Acumula_Puntos(int pFactor, ref PgSqlConnection psConnection)
        {
            // The call runs on the connection passed in, not necessarily on Connection, and is
            // keyed by NumeroFactura, so the invoice must already be saved.
            PgSqlCommand cmd = new PgSqlCommand("select public.ft_revisar_actualiza_puntos_lealtad_factura_credito(:numero, :factor)", psConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = NumeroFactura;
            cmd.Parameters.Add("factor", PgSqlType.Int).Value = pFactor;
            object factor = cmd.ExecuteScalar();
            // A null result leaves the current factor as it was.
            if (factor != null && factor != DBNull.Value)
                Factor_Multiplicador_Puntos = Convert.ToDecimal(factor);
        }

        /// <summary>Whether the saved invoice is whole: its lines add up to its subtotal.</summary>
        public bool ValidadFacturaGrabacion(ref PgSqlConnection psConnection)
        {
            PgSqlCommand cmd = new PgSqlCommand("select public.ft_valida_factura_grabacion(:numero)", psConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = NumeroFactura;
            // The check is keyed by NumeroFactura, so the invoice must be saved first. A null
            // scalar result converts to false.
            return Convert.ToBoolean(cmd.ExecuteScalar());
        }

        /// <summary>
        /// Prints the invoice on the invoice printer (appSettings "impresora_facturas") and counts the print.
        /// </summary>
        public void ImprimirFactura(string caja, string cajero, UsersLogin usuario, bool reimpresion, bool esCCP)
        {
            // The report is given only the number and the branch, so what prints is what is saved;
            // unsaved changes to this object do not appear.
            Galnelin.Reportes.rptFactura reporte = new Galnelin.Reportes.rptFactura(Connection, NumeroFactura, Sucursal, reimpresion, esCCP);
            reporte.Document.Name = "Factura No " + NumeroFactura;
            // The printer name is read from appSettings on every print.
            reporte.Document.Printer.PrinterName = ConfigurationManager.AppSettings["impresora_facturas"];
            reporte.Run();
            reporte.Document.Print(false, false);
            // The counter goes up only after Print returns; an exception while printing skips it.
            // The update matches the number alone, not the branch.
            PgSqlCommand cmd = new PgSqlCommand("update public.facturas set cantidad_impresiones = cantidad_impresiones + 1 where numerofactura = :numero", Connection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = NumeroFactura;
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>An invoice line.</summary>
    public class FacturaDetalle
    {
        public string CodigoProducto = "";
        public string Descripcion = "";
        public decimal Cantidad;
        public decimal PrecioVenta;
        /// <summary>
        /// A discount amount per line: it is subtracted in VentaNeta, not in SubTotal.
        /// </summary>
        public decimal Descuento;
        public int TipoPrecioAcordado;
        public bool EsProductoPromocional;
        public decimal CostoProductoEspecial;

        public decimal SubTotal
        {
            // Math.Round on a decimal rounds half to even. For example, 3 × 10.335 = 31.005, which
            // rounds to 31.00.
            get { return Math.Round(Cantidad * PrecioVenta, 2); }
        }

        /// <summary>
        /// Called by Factura.SalvarBaseDatos with the newly drawn number. The computed SubTotal is
        /// stored next to the price and the quantity.
        /// </summary>
        internal bool SalvarBaseDatos(PgSqlConnection conexion, string numeroFactura, string sucursal)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"insert into public.facturasdetalle (numerofactura, sucursal, codigoproducto, descripcion, cantidad,
                    precioventa, descuento, subtotal, tipoprecioacordado, es_producto_promocional, costo_producto_especial)
                values (:numerofactura, :sucursal, :codigoproducto, :descripcion, :cantidad, :precioventa, :descuento, :subtotal,
                    :tipoprecioacordado, :promocional, :costo)", conexion);
            cmd.Parameters.Add("numerofactura", PgSqlType.VarChar).Value = numeroFactura;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = CodigoProducto;
            cmd.Parameters.Add("descripcion", PgSqlType.VarChar).Value = Descripcion;
            cmd.Parameters.Add("cantidad", PgSqlType.Numeric).Value = Cantidad;
            cmd.Parameters.Add("precioventa", PgSqlType.Numeric).Value = PrecioVenta;
            cmd.Parameters.Add("descuento", PgSqlType.Numeric).Value = Descuento;
            cmd.Parameters.Add("subtotal", PgSqlType.Numeric).Value = SubTotal;
            cmd.Parameters.Add("tipoprecioacordado", PgSqlType.Int).Value = TipoPrecioAcordado;
            cmd.Parameters.Add("promocional", PgSqlType.Boolean).Value = EsProductoPromocional;
            cmd.Parameters.Add("costo", PgSqlType.Numeric).Value = CostoProductoEspecial;
            return cmd.ExecuteNonQuery() == 1;
        }
    }

    /// <summary>The lines of an invoice and the commissions worked out from them.</summary>
    public class FacturaDetalleCollection : List<FacturaDetalle>
    {
        /// <summary>
        /// The owning invoice, whose Connection and NumeroFactura the queries use.
        /// </summary>
        private readonly Factura factura;

        public FacturaDetalleCollection(Factura pFactura)
        {
            factura = pFactura;
        }

        internal void Recuperar()
        {
            // Lines are matched by number only, not by branch; ordering by id keeps the order in
            // which they were inserted.
            PgSqlCommand cmd = new PgSqlCommand(@"select codigoproducto, descripcion, cantidad, precioventa, descuento, tipoprecioacordado,
                                                         es_producto_promocional, costo_producto_especial
                                                  from public.facturasdetalle where numerofactura = :numero order by id", factura.Connection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = factura.NumeroFactura;
            PgSqlDataReader dr = cmd.ExecuteReader();
            // Rows are appended to whatever the list already holds; Factura calls this on a
            // freshly built collection.
            while (dr.Read())
                Add(new FacturaDetalle
                {
                    CodigoProducto = dr.GetString(0),
                    Descripcion = dr.GetString(1),
                    Cantidad = dr.GetDecimal(2),
                    PrecioVenta = dr.GetDecimal(3),
                    Descuento = dr.GetDecimal(4),
                    TipoPrecioAcordado = dr.GetInt32(5),
                    EsProductoPromocional = dr.GetBoolean(6),
                    CostoProductoEspecial = dr.GetDecimal(7)
                });
            dr.Close();
        }

        /// <summary>The net sale (lines less their discounts).</summary>
        public decimal VentaNeta
        {
            // An empty collection gives 0.
            get { return this.Sum(l => l.SubTotal - l.Descuento); }
        }

        /// <summary>Percent of the net sale, less the tax on commissions (pISC) and the card charge (pCTC), both percents.</summary>
        private decimal Comision(decimal porcentaje, decimal pISC, decimal pCTC)
        {
            // For example, a net sale of 1000 at 5% with pISC 10 and pCTC 3 gives 1000 × 0.05 =
            // 50, × 0.9 = 45, × 0.97 = 43.65.
            return Math.Round(VentaNeta * porcentaje / 100 * (1 - pISC / 100) * (1 - pCTC / 100), 2);
        }

        public decimal CalcularComisionMecanico(decimal porcentajeMecanico, decimal pISC, decimal pCTC)
        {
            return Comision(porcentajeMecanico, pISC, pCTC);
        }

        /// <summary>The seller's commission at the percent set for the branch, billing type and invoice type.</summary>
        public decimal CalcularComisionVendedor(string sucursal, Tools.TipoFacturacion tipoFacturacion, decimal pISC, decimal pCTC, int tipoFactura)
        {
            // The percent comes from a database function. A null result converts to 0, which gives
            // a commission of 0.
            PgSqlCommand cmd = new PgSqlCommand("select public.ft_porcentaje_comision_vendedor(:sucursal, :tipofacturacion, :tipofactura)", factura.Connection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            // The function receives the enum name, such as "Mayorista", not its number.
            cmd.Parameters.Add("tipofacturacion", PgSqlType.VarChar).Value = Factura.TipoFacturacionDe(tipoFacturacion).ToString();
            cmd.Parameters.Add("tipofactura", PgSqlType.Int).Value = tipoFactura;
            return Comision(Convert.ToDecimal(cmd.ExecuteScalar()), pISC, pCTC);
        }
    }
}
