/*
 * Holds a quote's header in public fields and its lines in a list subclass, reads both from the
 * database and writes them back on the object's connection. A private state, set by
 * AgregarRegistro, ModificarRegistro or a load, decides what SalvarBaseDatos does: insert under a
 * newly built number, update the header in place and rewrite the lines only if they came through
 * AgregarRegistro, or write nothing. Writing the lines always deletes the stored ones and inserts
 * the list again, and each line takes the number the insert returns. None of these methods begins
 * or ends a database transaction: the caller runs CrearBackup before a save and Commit or Rollback
 * after it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Devart.Data.PostgreSql;
using Galnelin.Core.Televentas;

namespace Galnelin.Core
{
    /// <summary>
    /// A quote (public.cotizaciones) with its lines (public.cotizacionesdetalle). A new one is saved under the next
    /// number; a loaded one that is marked modified (ModificarRegistro) is updated. CrearBackup, Commit and Rollback
    /// keep the object in step with the transaction it was saved in.
    /// </summary>
    public class Cotizacion
    {
        /// <summary>
        /// Ninguno is the state of a quote that was neither filled nor loaded; for it,
        /// SalvarBaseDatos writes nothing and returns true.
        /// </summary>
        private enum Estado { Ninguno, Nuevo, Recuperado, Modificado }

        public PgSqlConnection Connection;
        public bool Recuperado;
        public string Message = "";
        public string NumeroCotizacion = "";
        public string Sucursal = "";
        /// <summary>
        /// A null Cliente, or one with an empty code, is saved as a null customer code; a load
        /// always builds a new Cliente here.
        /// </summary>
        public Cliente Cliente;
        /// <summary>
        /// Null when the quote is not on credit, and Guardar then writes a null account key.
        /// </summary>
        public ClienteCredito CuentaCredito;
        public string NombreCliente = "";
        public int TipoPago = 1;
        public string CarnetExoneracion = "";
        public DateTime Fecha;
        public DateTime FechaVence;
        public decimal SubTotal;
        public decimal Descuento;
        public decimal Impuesto;
        public decimal Total;
        public string Observaciones = "";
        public string Atencion = "";
        public string CodigoVendedor = "";
        public CotizacionDetalleCollection Detalle;
        public bool Facturada;
        public int FormaPago = 1;
        public string Telefono = "";
        public string Telefono2 = "";
        public string Fax = "";
        public string Celular = "";
        public string Correo = "";
        public int Cliente_Experto_ID;
        public int Cliente_Exclusivo_ID;
        public string TipoFacturacion = "";
        /// <summary>
        /// Saved as ticket_id only when it is non-null and has a nonzero TicketID; otherwise the
        /// column gets null.
        /// </summary>
        public Ticket TicketTeleventasAsociado;

        private Estado estado = Estado.Ninguno;
        /// <summary>
        /// Set only by AgregarRegistro and left unchanged by a load.
        /// </summary>
        private bool detalleAgregado;
        /// <summary>
        /// A shallow copy made by CrearBackup: it shares Detalle, Cliente and the other references
        /// with this object, and Rollback reads back only three of its fields.
        /// </summary>
        private Cotizacion respaldo;

        public Cotizacion(ref PgSqlConnection psConnection)
        {
            Connection = psConnection;
            // A new quote starts with an empty line list on the same connection; AgregarRegistro
            // replaces that list with the caller's, which keeps its own connection.
            Detalle = new CotizacionDetalleCollection(psConnection);
        }

        /// <summary>
        /// Fills a quote to be saved. pModificar (true or 1) means the number is an existing quote whose header and
        /// lines are replaced.
        /// </summary>
        public void AgregarRegistro(string pNumeroCotizacion, string pSucursal, Cliente pCliente, ClienteCredito pCuentaCredito,
            string pNombreCliente, int pTipoPago, string pCarnetExoneracion, DateTime pFecha, DateTime pFechaVence, decimal pSubTotal,
            decimal pDescuento, decimal pImpuesto, decimal pTotal, string pObservaciones, string pAtencion, string pCodigoVendedor,
            CotizacionDetalleCollection pDetalle, bool pFacturada, int pFormaPago, string pTelefono, string pTelefono2, string pFax,
            string pCelular, string pCorreo, object pModificar)
        {
            NumeroCotizacion = pNumeroCotizacion;
            Sucursal = pSucursal;
            Cliente = pCliente;
            CuentaCredito = pCuentaCredito;
            NombreCliente = pNombreCliente;
            TipoPago = pTipoPago;
            CarnetExoneracion = pCarnetExoneracion;
            Fecha = pFecha;
            FechaVence = pFechaVence;
            SubTotal = pSubTotal;
            Descuento = pDescuento;
            Impuesto = pImpuesto;
            Total = pTotal;
            Observaciones = pObservaciones;
            Atencion = pAtencion;
            CodigoVendedor = pCodigoVendedor;
            Detalle = pDetalle;
            Facturada = pFacturada;
            FormaPago = pFormaPago;
            Telefono = pTelefono;
            Telefono2 = pTelefono2;
            Fax = pFax;
            Celular = pCelular;
            Correo = pCorreo;
            detalleAgregado = true;
            // Convert.ToBoolean accepts true, a nonzero number or the string "True"; null gives
            // false and so a new quote, while a string such as "1" throws a FormatException.
            estado = Convert.ToBoolean(pModificar) ? Estado.Modificado : Estado.Nuevo;
        }

        public void ModificarRegistro()
        {
            // Marks a loaded quote so the next save updates its header; the lines are rewritten
            // only if AgregarRegistro also ran.
            estado = Estado.Modificado;
        }

        public void CrearBackup()
        {
            // Captures the number and state before a save can change them; the line list records
            // its transaction numbers separately.
            respaldo = (Cotizacion)MemberwiseClone();
            Detalle.CrearBackup();
        }

        public void Commit()
        {
            respaldo = null;
            // From here on the quote counts as stored, so a further save without ModificarRegistro
            // or AgregarRegistro writes nothing.
            if (estado == Estado.Nuevo || estado == Estado.Modificado)
                estado = Estado.Recuperado;
        }

        /// <summary>Puts back what the quote held at CrearBackup (the number a failed save took, above all).</summary>
        public void Rollback()
        {
            // With no backup, that is, before any CrearBackup or after Commit, nothing changes.
            if (respaldo == null)
                return;
            NumeroCotizacion = respaldo.NumeroCotizacion;
            Facturada = respaldo.Facturada;
            // Other fields stay as they are, and the line list is not touched here; its own
            // Rollback puts back its transaction numbers.
            estado = respaldo.estado;
        }

        /// <summary>Saves on Connection what is new or modified; a quote with nothing to save gives true.</summary>
        public bool SalvarBaseDatos()
        {
            try
            {
                if (estado == Estado.Nuevo)
                {
                    // The number is built in the database from the trimmed branch, a dash and the
                    // next sequence value padded to seven digits: branch " S01 " and value 42 give
                    // "S01-0000042". PostgreSQL's lpad cuts a longer value down to seven
                    // characters, and nextval is not undone if the save later fails.
                    PgSqlCommand numero = new PgSqlCommand("select trim(:sucursal) || '-' || lpad(nextval('public.cotizaciones_numero_seq')::text, 7, '0')", Connection);
                    numero.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
                    // NumeroCotizacion changes here, before the insert, and if a later step fails
                    // the object keeps this number until Rollback.
                    NumeroCotizacion = numero.ExecuteScalar().ToString();
                    Guardar(@"insert into public.cotizaciones (numerocotizacion, sucursal, codigocliente, cuentacredito, nombrecliente, tipopago,
                            carnetexoneracion, fecha, fechavence, subtotal, descuento, impuesto, total, observaciones, atencion, codigovendedor,
                            facturada, formapago, telefono, telefono2, fax, celular, correo, cliente_experto_id, cliente_exclusivo_id,
                            tipofacturacion, ticket_id)
                        values (:numerocotizacion, :sucursal, :codigocliente, :cuentacredito, :nombrecliente, :tipopago, :carnet, :fecha,
                            :fechavence, :subtotal, :descuento, :impuesto, :total, :observaciones, :atencion, :codigovendedor, :facturada,
                            :formapago, :telefono, :telefono2, :fax, :celular, :correo, :experto, :exclusivo, :tipofacturacion, :ticket_id)");
                    // The lines are written under the number just assigned, and their result
                    // becomes the method's result.
                    return Detalle.SalvarBaseDatos(NumeroCotizacion, Sucursal);
                }
                if (estado == Estado.Modificado)
                {
                    Guardar(@"update public.cotizaciones set codigocliente = :codigocliente, cuentacredito = :cuentacredito,
                            nombrecliente = :nombrecliente, tipopago = :tipopago, carnetexoneracion = :carnet, fecha = :fecha,
                            fechavence = :fechavence, subtotal = :subtotal, descuento = :descuento, impuesto = :impuesto, total = :total,
                            observaciones = :observaciones, atencion = :atencion, codigovendedor = :codigovendedor, facturada = :facturada,
                            formapago = :formapago, telefono = :telefono, telefono2 = :telefono2, fax = :fax, celular = :celular,
                            correo = :correo, cliente_experto_id = :experto, cliente_exclusivo_id = :exclusivo,
                            tipofacturacion = :tipofacturacion, ticket_id = :ticket_id
                        where numerocotizacion = :numerocotizacion and sucursal = :sucursal");
                    // A quote loaded from the database keeps its lines; one filled again replaces them.
                    return !detalleAgregado || Detalle.SalvarBaseDatos(NumeroCotizacion, Sucursal);
                }
                // Reached for the Ninguno and Recuperado states, where nothing is written.
                return true;
            }
            catch (PgSqlException ex)
            {
                // Only database errors turn into false, with the text in Message; the
                // GalnelinException from Guardar, or any other exception, leaves the method.
                Message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Binds one parameter set for both the insert and the update, which use the same
        /// placeholder names.
        /// </summary>
        private void Guardar(string sql)
        {
            PgSqlCommand cmd = new PgSqlCommand(sql, Connection);
            cmd.Parameters.Add("numerocotizacion", PgSqlType.VarChar).Value = NumeroCotizacion;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
            // An empty customer code is written as null, the same as having no Cliente.
            cmd.Parameters.Add("codigocliente", PgSqlType.VarChar).Value = Cliente == null || Cliente.CodigoCliente == "" ? null : Cliente.CodigoCliente;
            cmd.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = CuentaCredito == null ? null : CuentaCredito.CuentaCredito;
            cmd.Parameters.Add("nombrecliente", PgSqlType.VarChar).Value = NombreCliente ?? "";
            cmd.Parameters.Add("tipopago", PgSqlType.Int).Value = TipoPago;
            cmd.Parameters.Add("carnet", PgSqlType.VarChar).Value = CarnetExoneracion ?? "";
            cmd.Parameters.Add("fecha", PgSqlType.TimeStamp).Value = Fecha;
            cmd.Parameters.Add("fechavence", PgSqlType.TimeStamp).Value = FechaVence;
            cmd.Parameters.Add("subtotal", PgSqlType.Numeric).Value = SubTotal;
            cmd.Parameters.Add("descuento", PgSqlType.Numeric).Value = Descuento;
            cmd.Parameters.Add("impuesto", PgSqlType.Numeric).Value = Impuesto;
            cmd.Parameters.Add("total", PgSqlType.Numeric).Value = Total;
            cmd.Parameters.Add("observaciones", PgSqlType.Text).Value = Observaciones ?? "";
            cmd.Parameters.Add("atencion", PgSqlType.VarChar).Value = Atencion ?? "";
            cmd.Parameters.Add("codigovendedor", PgSqlType.VarChar).Value = CodigoVendedor ?? "";
            cmd.Parameters.Add("facturada", PgSqlType.Boolean).Value = Facturada;
            cmd.Parameters.Add("formapago", PgSqlType.Int).Value = FormaPago;
            cmd.Parameters.Add("telefono", PgSqlType.VarChar).Value = Telefono ?? "";
            cmd.Parameters.Add("telefono2", PgSqlType.VarChar).Value = Telefono2 ?? "";
            cmd.Parameters.Add("fax", PgSqlType.VarChar).Value = Fax ?? "";
            cmd.Parameters.Add("celular", PgSqlType.VarChar).Value = Celular ?? "";
            cmd.Parameters.Add("correo", PgSqlType.VarChar).Value = Correo ?? "";
            // An ID of zero or below means none and is written as null; a load turns a null back
            // into 0.
            cmd.Parameters.Add("experto", PgSqlType.Int).Value = Cliente_Experto_ID > 0 ? (object)Cliente_Experto_ID : null;
            cmd.Parameters.Add("exclusivo", PgSqlType.Int).Value = Cliente_Exclusivo_ID > 0 ? (object)Cliente_Exclusivo_ID : null;
            cmd.Parameters.Add("tipofacturacion", PgSqlType.VarChar).Value = TipoFacturacion ?? "";
            cmd.Parameters.Add("ticket_id", PgSqlType.Int).Value = TicketTeleventasAsociado == null || TicketTeleventasAsociado.TicketID == 0
                ? null : (object)TicketTeleventasAsociado.TicketID;
            // Zero rows changed, which for the update means no quote with that number in that
            // branch, raises GalnelinException instead of returning false.
            if (cmd.ExecuteNonQuery() != 1)
                throw new GalnelinException("No existe la cotización " + NumeroCotizacion);
        }

        /// <summary>
        /// Matches the number in any branch; if several branches share it, whichever row the
        /// database returns first is loaded.
        /// </summary>
        public bool RecuperarRegistro(string pNumeroCotizacion)
        {
            return Recuperar("numerocotizacion = :numero", pNumeroCotizacion, null);
        }

        public bool RecuperarRegistro(string pNumeroCotizacion, string pSucursal)
        {
            return Recuperar("numerocotizacion = :numero and sucursal = :sucursal", pNumeroCotizacion, pSucursal);
        }

        private bool Recuperar(string condicion, string numero, string sucursal)
        {
            Recuperado = false;
            // The condition is always one of the two fixed strings from the RecuperarRegistro
            // overloads; the number and branch are passed as parameters.
            PgSqlDataAdapter adapter = new PgSqlDataAdapter("select * from public.cotizaciones where " + condicion, Connection);
            adapter.SelectCommand.Parameters.Add("numero", PgSqlType.VarChar).Value = (numero ?? "").Trim();
            // The branch parameter is added only when a branch was given, to match the condition
            // that names it.
            if (sucursal != null)
                adapter.SelectCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal.Trim();
            DataTable tabla = new DataTable();
            adapter.Fill(tabla);
            if (tabla.Rows.Count == 0)
            {
                // On a miss, the fields keep their old values and Recuperado stays false.
                Message = "No existe la cotización " + numero;
                return false;
            }
            DataRow c = tabla.Rows[0];
            NumeroCotizacion = (string)c["numerocotizacion"];
            Sucursal = (string)c["sucursal"];
            // A new Cliente every time; it stays empty when the code is null or no customer row is
            // found.
            Cliente = new Cliente(Connection);
            if (c["codigocliente"] != DBNull.Value)
                Cliente.RecuperarRegistro((string)c["codigocliente"]);
            // Cleared first, so an account from an earlier load does not remain when this row has
            // none.
            CuentaCredito = null;
            if (c["cuentacredito"] != DBNull.Value)
            {
                CuentaCredito = new ClienteCredito(Connection);
                CuentaCredito.RecuperarRegistro((string)c["cuentacredito"]);
            }
            NombreCliente = (string)c["nombrecliente"];
            TipoPago = Convert.ToInt32(c["tipopago"]);
            CarnetExoneracion = (string)c["carnetexoneracion"];
            Fecha = (DateTime)c["fecha"];
            FechaVence = (DateTime)c["fechavence"];
            SubTotal = Convert.ToDecimal(c["subtotal"]);
            Descuento = Convert.ToDecimal(c["descuento"]);
            Impuesto = Convert.ToDecimal(c["impuesto"]);
            Total = Convert.ToDecimal(c["total"]);
            Observaciones = (string)c["observaciones"];
            Atencion = (string)c["atencion"];
            CodigoVendedor = (string)c["codigovendedor"];
            Facturada = (bool)c["facturada"];
            FormaPago = Convert.ToInt32(c["formapago"]);
            Telefono = (string)c["telefono"];
            Telefono2 = (string)c["telefono2"];
            Fax = (string)c["fax"];
            Celular = (string)c["celular"];
            Correo = (string)c["correo"];
            Cliente_Experto_ID = c["cliente_experto_id"] == DBNull.Value ? 0 : Convert.ToInt32(c["cliente_experto_id"]);
            Cliente_Exclusivo_ID = c["cliente_exclusivo_id"] == DBNull.Value ? 0 : Convert.ToInt32(c["cliente_exclusivo_id"]);
            TipoFacturacion = (string)c["tipofacturacion"];
            TicketTeleventasAsociado = null;
            if (c["ticket_id"] != DBNull.Value)
            {
                TicketTeleventasAsociado = new Ticket(Connection);
                TicketTeleventasAsociado.RecuperarRegistro(Convert.ToInt32(c["ticket_id"]));
            }
            // Lines are read into a new list by number alone, not by branch, and replace any lines
            // the object held.
            Detalle = new CotizacionDetalleCollection(Connection);
            Detalle.Recuperar(NumeroCotizacion);
            // A loaded quote saves nothing until ModificarRegistro or AgregarRegistro changes the
            // state.
            estado = Estado.Recuperado;
            Recuperado = true;
            return true;
        }
    }

    /// <summary>A quote line.</summary>
    public class CotizacionDetalle
    {
        private PgSqlConnection pscConnection;
        /// <summary>
        /// Zero until the line is read or inserted; the insert sets it from the value the database
        /// returns.
        /// </summary>
        public int NumeroTransaccion;
        public string NumeroCotizacion = "";
        public string Sucursal = "";
        public string CodigoProducto = "";
        public decimal Cantidad;
        public decimal Descuento;
        public decimal PrecioVenta;
        public string Descripcion = "";
        public int TipoPrecioAcordado;
        public int UnidadVenta = 1;
        /// <summary>
        /// May be null: it is written as given and read back as null when the column is null.
        /// </summary>
        public string ObjetoDetallePromo;
        public decimal CostoProductoEspecial;
        public bool EsProductoPromocional;

        public CotizacionDetalle(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        public decimal SubTotal
        {
            // Quantity times price, rounded to two places with Math.Round's default banker's
            // rounding, so 2.5 × 10.01 = 25.025 gives 25.02; Descuento is not part of it.
            get { return Math.Round(Cantidad * PrecioVenta, 2); }
        }

        /// <summary>
        /// Takes the product's code and sale unit from pProducto, so a null pProducto throws;
        /// EsProductoPromocional is not set here and keeps its current value.
        /// </summary>
        public void AgregarRegistro(string pNumeroCotizacion, string pSucursal, Producto pProducto, decimal pCantidad, decimal pDescuento,
            decimal pPrecioVenta, string pDescripcion, int pTipoPrecioAcordado, string pObjetoDetallePromo, decimal pCostoProductoEspecial)
        {
            NumeroCotizacion = pNumeroCotizacion;
            Sucursal = pSucursal;
            CodigoProducto = pProducto.CodigoProducto;
            UnidadVenta = pProducto.UnidadVenta;
            Cantidad = pCantidad;
            Descuento = pDescuento;
            PrecioVenta = pPrecioVenta;
            Descripcion = pDescripcion;
            TipoPrecioAcordado = pTipoPrecioAcordado;
            ObjetoDetallePromo = pObjetoDetallePromo;
            CostoProductoEspecial = pCostoProductoEspecial;
        }

        /// <summary>
        /// Inserts under the number and branch passed in, not the line's own fields, and stores the
        /// computed SubTotal as the subtotal.
        /// </summary>
        internal void SalvarBaseDatos(string numeroCotizacion, string sucursal)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"insert into public.cotizacionesdetalle (numerocotizacion, sucursal, codigoproducto, cantidad,
                    descuento, precioventa, subtotal, descripcion, tipoprecioacordado, unidadventa, es_producto_promocional,
                    objeto_detalle_promo, costo_producto_especial)
                values (:numerocotizacion, :sucursal, :codigoproducto, :cantidad, :descuento, :precioventa, :subtotal, :descripcion,
                    :tipoprecioacordado, :unidadventa, :promocional, :objeto, :costo) returning numerotransaccion", pscConnection);
            cmd.Parameters.Add("numerocotizacion", PgSqlType.VarChar).Value = numeroCotizacion;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = CodigoProducto;
            cmd.Parameters.Add("cantidad", PgSqlType.Numeric).Value = Cantidad;
            cmd.Parameters.Add("descuento", PgSqlType.Numeric).Value = Descuento;
            cmd.Parameters.Add("precioventa", PgSqlType.Numeric).Value = PrecioVenta;
            cmd.Parameters.Add("subtotal", PgSqlType.Numeric).Value = SubTotal;
            cmd.Parameters.Add("descripcion", PgSqlType.VarChar).Value = Descripcion ?? "";
            cmd.Parameters.Add("tipoprecioacordado", PgSqlType.Int).Value = TipoPrecioAcordado;
            cmd.Parameters.Add("unidadventa", PgSqlType.Int).Value = UnidadVenta;
            cmd.Parameters.Add("promocional", PgSqlType.Boolean).Value = EsProductoPromocional;
            cmd.Parameters.Add("objeto", PgSqlType.Text).Value = ObjetoDetallePromo;
            cmd.Parameters.Add("costo", PgSqlType.Numeric).Value = CostoProductoEspecial;
            // The number returned by the insert replaces the line's old one; the collection's
            // Rollback can put the old one back.
            NumeroTransaccion = Convert.ToInt32(cmd.ExecuteScalar());
            NumeroCotizacion = numeroCotizacion;
        }
    }

    /// <summary>The lines of a quote.</summary>
    public class CotizacionDetalleCollection : List<CotizacionDetalle>
    {
        private PgSqlConnection pscConnection;
        /// <summary>
        /// Transaction numbers by list position, taken at CrearBackup.
        /// </summary>
        private List<int> respaldo;

        public CotizacionDetalleCollection(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        internal void Recuperar(string numeroCotizacion)
        {
            // Null promotional flags and special costs are read as false and 0, and rows come in
            // transaction number order.
            PgSqlCommand cmd = new PgSqlCommand(@"select numerotransaccion, numerocotizacion, sucursal, codigoproducto, cantidad, descuento,
                                                         precioventa, descripcion, tipoprecioacordado, unidadventa,
                                                         coalesce(es_producto_promocional, false), objeto_detalle_promo, coalesce(costo_producto_especial, 0)
                                                  from public.cotizacionesdetalle where numerocotizacion = :numero order by numerotransaccion", pscConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = numeroCotizacion;
            PgSqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
                Add(new CotizacionDetalle(pscConnection)
                {
                    NumeroTransaccion = dr.GetInt32(0),
                    NumeroCotizacion = dr.GetString(1),
                    Sucursal = dr.GetString(2),
                    CodigoProducto = dr.GetString(3),
                    Cantidad = dr.GetDecimal(4),
                    Descuento = dr.GetDecimal(5),
                    PrecioVenta = dr.GetDecimal(6),
                    Descripcion = dr.GetString(7),
                    TipoPrecioAcordado = dr.GetInt32(8),
                    UnidadVenta = dr.GetInt32(9),
                    EsProductoPromocional = dr.GetBoolean(10),
                    ObjetoDetallePromo = dr.IsDBNull(11) ? null : dr.GetString(11),
                    CostoProductoEspecial = dr.GetDecimal(12)
                });
            dr.Close();
        }

        /// <summary>Saves the lines under the quote's number, in place of any it had.</summary>
        internal bool SalvarBaseDatos(string numeroCotizacion, string sucursal)
        {
            // Deletes every stored line with this number whatever its branch, then inserts the
            // list in order, so an empty list leaves the quote with no lines.
            PgSqlCommand borrar = new PgSqlCommand("delete from public.cotizacionesdetalle where numerocotizacion = :numero", pscConnection);
            borrar.Parameters.Add("numero", PgSqlType.VarChar).Value = numeroCotizacion;
            borrar.ExecuteNonQuery();
            foreach (CotizacionDetalle linea in this)
                linea.SalvarBaseDatos(numeroCotizacion, sucursal);
            // True whenever nothing threw; a failing insert throws out of the loop, and the lines
            // before it are already written on the connection.
            return true;
        }

        public void CrearBackup()
        {
            // Rollback pairs numbers with lines by index, so the list has to keep its order and
            // length between the backup and the Rollback.
            respaldo = ConvertAll(l => l.NumeroTransaccion);
        }

        public void Commit()
        {
            respaldo = null;
        }

        /// <summary>Gives the lines back the numbers they had at CrearBackup.</summary>
        public void Rollback()
        {
            if (respaldo == null)
                return;
            for (int i = 0; i < Count && i < respaldo.Count; i++)
                this[i].NumeroTransaccion = respaldo[i];
        }
    }
}
