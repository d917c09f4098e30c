/*
 * Keeps the detail table of a dsCotizacion and its grid in step and turns its lines into totals.
 * Typing a code or quantity fires the table's ColumnChanged handler, which fills the line from
 * ProductosCache and two SQL lookups (price and stock) and recomputes its amount and loyalty
 * discount; added, changed and deleted rows recompute the totals. The cargando flag is raised
 * around the control's own writes to line values so those handlers skip the events they cause.
 * Lines loaded from an invoice, a quote or another dataset keep their stored prices and discounts
 * until ClienteExclusivoRecalcularPrecios rewrites the discount of each remaining line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Bodega.V2.Facturacion.Clases;
using Galnelin.Core;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.Bodega.V2.Facturacion.Components
{
    /// <summary>
    /// The lines of a quote or invoice, in the grid over dsCotizacion1.cotizacionesdetalle. A product code typed on a
    /// line brings its description, price (of the price type), stock and the loyalty discount; quantity, price and
    /// discount give its amount and the totals: subtotal, discount, sales tax (15 %, none when exempt) and total.
    /// The hidden editors hold the totals unrounded. F9 raises Chain, F10 LastControl.
    /// </summary>
    public class cDetalleFactura : UserControl
    {
        /// <summary>
        /// Applied to subtotal minus discount: lines of 100.00 with 10.00 of discount give 13.50 of
        /// tax.
        /// </summary>
        public const decimal TasaImpuesto = 0.15m;

        public event SeccionEventHandler LastControl;
        public event SeccionEventHandler Chain;
        public event InputErrorEventHandler InputError;

        /// <summary>
        /// Used by the price, stock, loyalty and invoice lookups, and read by ProductosCache at
        /// each lookup, so it can be set after the control is built.
        /// </summary>
        public PgSqlConnection Connection;
        public string Sucursal = "";
        public int CodigoTipoPrecio;
        public string CuentaCredito = "";
        public int ClienteExclusivo;
        public int ClienteExperto;
        public string Pro_userToken;
        public int CodigoEmisorExtraF;
        public decimal TasaInteresExtraF;
        public int NumMesesExtraF;
        public Tools.TiposPago TipoPago;
        public int CambiosFiscales_TipoDocumentoIdentificacionCliente;
        public string CambiosFiscales_Numero_documento = "";
        public string CambiosFiscales_Nombre_y_Apellido = "";
        public bool LlegoATopeParaPedirDatosExtras;
        public List<FacturaPromocionTipo> CombosPromosAplicadosAFactura = new List<FacturaPromocionTipo>();
        public ProductosCache ProductosCache;

        public UltraGrid grdDetalle;
        public UltraNumericEditor txtSubtotalHidden;
        public UltraNumericEditor txtDescuentoHidden;
        public UltraNumericEditor txtImpuestoHidden;
        public UltraNumericEditor txtTotalHidden;
        private UltraLabel lblTotales;

        private dsCotizacion ds;
        private bool esExenta;
        /// <summary>
        /// Raised while the control writes line values itself, so the table event handlers ignore
        /// the events those writes fire.
        /// </summary>
        private bool cargando;
        /// <summary>
        /// Loyalty discount in percent (10 means 10 %), set by ClienteExclusivoRecalcularPrecios
        /// and reset by Clear.
        /// </summary>
        private decimal porcentajeDescuento;

        public cDetalleFactura()
        {
            ProductosCache = new ProductosCache(this);
            InitializeComponent();
        }

        /// <summary>The quote or invoice being made; the grid shows its lines.</summary>
        public dsCotizacion dsCotizacion1
        {
            get { return ds; }
            set
            {
                // Handlers come off the previous table first, else edits there would still
                // recompute this control's totals; the new value is used at once and must not be
                // null.
                if (ds != null)
                {
                    ds.cotizacionesdetalle.ColumnChanged -= Detalle_ColumnChanged;
                    ds.cotizacionesdetalle.RowChanged -= Detalle_RowChanged;
                    ds.cotizacionesdetalle.RowDeleted -= Detalle_RowChanged;
                }
                ds = value;
                ds.cotizacionesdetalle.ColumnChanged += Detalle_ColumnChanged;
                ds.cotizacionesdetalle.RowChanged += Detalle_RowChanged;
                ds.cotizacionesdetalle.RowDeleted += Detalle_RowChanged;
                grdDetalle.DataSource = ds.cotizacionesdetalle;
                // Columns named in Columnas are shown in that order with the caption at the same
                // index of Titulos; any other column is hidden. Only code and quantity stay
                // editable, the rest being filled by the handlers.
                foreach (UltraGridColumn columna in grdDetalle.DisplayLayout.Bands[0].Columns)
                {
                    int i = Array.IndexOf(Columnas, columna.Key);
                    columna.Hidden = i < 0;
                    if (i >= 0)
                    {
                        columna.Header.Caption = Titulos[i];
                        columna.Header.VisiblePosition = i;
                    }
                    if (columna.Key != "codigoproducto" && columna.Key != "cantidad")
                        columna.CellActivation = Activation.NoEdit;
                }
            }
        }

        /// <summary>
        /// Paired with Titulos by index, so both arrays must keep the same length and order.
        /// </summary>
        private static readonly string[] Columnas = { "codigoproducto", "descripcion", "cantidad", "precioventa", "descuento", "subtotal", "inventario" };
        private static readonly string[] Titulos = { "Código", "Descripción", "Cantidad", "Precio", "Descuento", "Importe", "Existencia" };

        /// <summary>
        /// The totals come from the hidden editors, which hold what CalcularTotales wrote,
        /// unrounded, and 0 before any calculation.
        /// </summary>
        public decimal SubTotal { get { return Convert.ToDecimal(txtSubtotalHidden.Value); } }
        public decimal Descuento { get { return Convert.ToDecimal(txtDescuentoHidden.Value); } }
        public decimal Impuesto { get { return Convert.ToDecimal(txtImpuestoHidden.Value); } }
        public decimal Total { get { return Convert.ToDecimal(txtTotalHidden.Value); } }

        public bool EsExenta
        {
            get { return esExenta; }
            set { esExenta = value; CalcularTotales(); }
        }

        /// <summary>
        /// Leaves EsExenta and the product cache as they are; with no lines the totals go back to
        /// zero.
        /// </summary>
        public void Clear()
        {
            ds.cotizacionesdetalle.Clear();
            ClienteExclusivo = 0;
            ClienteExperto = 0;
            porcentajeDescuento = 0;
            CalcularTotales();
        }

        /// <summary>A line is wrong when its code is on another line too (a repeated trunk code) or its quantity is not above zero.</summary>
        public bool VerificarGrid(string codigoProducto, int cantidad)
        {
            // Deleted rows are skipped and codes compared trimmed, so ' A1' and 'A1 ' count as the
            // same; the caller's own line counts too, hence more than one means a repeat.
            int veces = ds.cotizacionesdetalle.Rows.Cast<DataRow>()
                .Count(r => r.RowState != DataRowState.Deleted && Convert.ToString(r["codigoproducto"]).Trim() == codigoProducto.Trim());
            return veces > 1 || cantidad <= 0;
        }

        /// <summary>Applies the discount of the loyalty card (the exclusive customer's, else the expert's) to every line.</summary>
        public void ClienteExclusivoRecalcularPrecios()
        {
            porcentajeDescuento = 0;
            // The exclusive customer wins when both are set; with neither, or no loyalty record,
            // the percentage stays 0 and every line's discount becomes 0.
            int cliente = ClienteExclusivo > 0 ? ClienteExclusivo : ClienteExperto;
            global::Core.Lealtad.Clases.ClienteLealtad lealtad = new global::Core.Lealtad.Clases.ClienteLealtad(Connection);
            if (cliente > 0 && lealtad.RecuperarRegistro(cliente))
                porcentajeDescuento = lealtad.PorcentajeDescuento;
            // Overwrites each line's discount, those loaded from an invoice or quote included,
            // with the loyalty percentage of its subtotal.
            foreach (dsCotizacion.cotizacionesdetalleRow fila in ds.cotizacionesdetalle.Rows)
                if (fila.RowState != DataRowState.Deleted)
                    CalcularLinea(fila, true);
            CalcularTotales();
        }

        /// <summary>The lines of an invoice (to invoice them again).</summary>
        public void RecuperarFactura(string numeroFactura)
        {
            Factura factura = new Factura(ref Connection);
            // An invoice not found leaves the current lines untouched.
            if (!factura.RecuperarRegistro(numeroFactura))
                return;
            ds.cotizacionesdetalle.Clear();
            // Lines keep the invoice's stored price and discount; AgregarLinea looks up neither a
            // price nor a loyalty discount.
            foreach (FacturaDetalle linea in factura.Detalle)
                AgregarLinea(linea.CodigoProducto, linea.Descripcion, linea.Cantidad, linea.PrecioVenta, linea.Descuento, linea.TipoPrecioAcordado);
            CalcularTotales();
        }

        public void RecuperarCotizacion(Cotizacion coCotizacion)
        {
            // Replaces all lines, unlike the overload taking a dsCotizacion, which appends.
            ds.cotizacionesdetalle.Clear();
            foreach (CotizacionDetalle linea in coCotizacion.Detalle)
                AgregarLinea(linea.CodigoProducto, linea.Descripcion, linea.Cantidad, linea.PrecioVenta, linea.Descuento, linea.TipoPrecioAcordado);
            CalcularTotales();
        }

        /// <summary>Adds the lines of another dataset (suggested workshop jobs) with their own prices and discounts.</summary>
        public void RecuperarCotizacion(dsCotizacion dsLineas)
        {
            foreach (dsCotizacion.cotizacionesdetalleRow linea in dsLineas.cotizacionesdetalle.Rows)
            {
                // Added lines get price type 0. The two permission flags are set after the row is
                // in the table and outside the guard; ColumnChanged ignores those columns and
                // RowChanged recomputes the totals.
                dsCotizacion.cotizacionesdetalleRow fila = AgregarLinea(linea.codigoproducto, linea.descripcion, linea.cantidad, linea.precioventa,
                    linea.descuento, 0);
                fila.permitir_cambio_precio = linea.permitir_cambio_precio;
                fila.permitir_cambio_descuento = linea.permitir_cambio_descuento;
            }
            CalcularTotales();
        }

        private dsCotizacion.cotizacionesdetalleRow AgregarLinea(string codigo, string descripcion, decimal cantidad, decimal precio, decimal descuento,
            int tipoPrecioAcordado)
        {
            // The guard covers the whole build, so neither the field writes nor Rows.Add set off
            // the handlers, and finally lowers it even if a lookup throws; callers recompute the
            // totals once at the end.
            cargando = true;
            try
            {
                dsCotizacion.cotizacionesdetalleRow fila = (dsCotizacion.cotizacionesdetalleRow)ds.cotizacionesdetalle.NewRow();
                Producto producto = ProductosCache.Get(codigo, true);
                // Counts every row the table holds, deleted ones still present included: with
                // three rows the new one gets 4.
                fila.numerotransaccion = ds.cotizacionesdetalle.Rows.Count + 1;
                fila.sucursal = Sucursal;
                fila.codigoproducto = codigo.Trim();
                fila.descripcion = descripcion;
                fila.cantidad = cantidad;
                fila.precioventa = precio;
                fila.descuento = descuento;
                // Same rounding as CalcularLinea, but the discount is kept as given rather than
                // recomputed.
                fila.subtotal = Math.Round(cantidad * precio, 2);
                fila.unidadventa = producto.UnidadVenta;
                fila.inventario = Existencia(codigo);
                fila.tipoprecioacordado = tipoPrecioAcordado;
                ds.cotizacionesdetalle.Rows.Add(fila);
                return fila;
            }
            finally
            {
                cargando = false;
            }
        }

        private void Detalle_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Skips events caused by the control's own writes, including the assignments below,
            // which would otherwise re-enter this handler.
            if (cargando)
                return;
            dsCotizacion.cotizacionesdetalleRow fila = (dsCotizacion.cotizacionesdetalleRow)e.Row;
            cargando = true;
            try
            {
                switch (e.Column.ColumnName)
                {
                    case "codigoproducto":
                        // ProposedValue is the code as typed; on success the row's code is
                        // replaced by the product's own code.
                        string codigo = Convert.ToString(e.ProposedValue).Trim();
                        Producto producto = ProductosCache.Get(codigo, true);
                        decimal? precio = producto.Recuperado ? Precio(codigo) : null;
                        // No product or no price row: the code is blanked, the row marked with
                        // RowError and InputError raised; the return skips the total
                        // recalculation.
                        if (precio == null)
                        {
                            fila.codigoproducto = "";
                            fila.RowError = "El producto " + codigo + " no existe o no tiene precio.";
                            InputError?.Invoke("codigoproducto", fila.RowError);
                            return;
                        }
                        fila.RowError = "";
                        fila.codigoproducto = producto.CodigoProducto;
                        fila.descripcion = producto.Descripcion;
                        fila.precioventa = precio.Value;
                        fila.unidadventa = producto.UnidadVenta;
                        fila.inventario = Existencia(codigo);
                        fila.sucursal = Sucursal;
                        // A line at zero or below starts at quantity 1.
                        if (fila.cantidad <= 0)
                            fila.cantidad = 1;
                        CalcularLinea(fila, true);
                        break;
                    case "cantidad":
                        CalcularLinea(fila, true);
                        break;
                    default:
                        return;
                }
            }
            finally
            {
                cargando = false;
            }
            // Runs once per edit after the guard is lowered; the RowChanged events of the writes
            // above were skipped while it was up.
            CalcularTotales();
        }

        /// <summary>
        /// Hooked to both RowChanged and RowDeleted, so added, changed and deleted lines all update
        /// the totals.
        /// </summary>
        private void Detalle_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (!cargando)
                CalcularTotales();
        }

        private void CalcularLinea(dsCotizacion.cotizacionesdetalleRow fila, bool descuentoLealtad)
        {
            // Saves and restores the flag rather than clearing it, so a call from inside the
            // guarded handler leaves the guard up.
            bool antes = cargando;
            cargando = true;
            // Math.Round here rounds half to even: 3 at 12.345 gives 37.035, stored as 37.04; a 10
            // % loyalty discount on it gives 3.704, stored as 3.70.
            fila.subtotal = Math.Round(fila.cantidad * fila.precioventa, 2);
            if (descuentoLealtad)
                fila.descuento = Math.Round(fila.subtotal * porcentajeDescuento / 100, 2);
            cargando = antes;
        }

        private void CalcularTotales()
        {
            decimal subtotal = 0, descuento = 0;
            // ds is null until dsCotizacion1 is set (EsExenta may be set first); the totals are
            // then all zero.
            if (ds != null)
                foreach (DataRow fila in ds.cotizacionesdetalle.Rows)
                    if (fila.RowState != DataRowState.Deleted)
                    {
                        subtotal += Convert.ToDecimal(fila["subtotal"]);
                        descuento += Convert.ToDecimal(fila["descuento"]);
                    }
            // The tax is kept unrounded: lines netting 10.10 give 1.515, and the hidden editor
            // gets 1.515.
            decimal impuesto = esExenta ? 0 : (subtotal - descuento) * TasaImpuesto;
            txtSubtotalHidden.Value = subtotal;
            txtDescuentoHidden.Value = descuento;
            txtImpuestoHidden.Value = impuesto;
            txtTotalHidden.Value = subtotal - descuento + impuesto;
            // Only the label rounds, half away from zero: the tax 1.515 shows 1.52 and the total
            // 11.615 shows 11.62.
            lblTotales.Text = string.Format("Subtotal: {0:N2}    Descuento: {1:N2}    Impuesto: {2:N2}    TOTAL: {3:N2}",
                subtotal, descuento, Math.Round(impuesto, 2, MidpointRounding.AwayFromZero), Math.Round(subtotal - descuento + impuesto, 2, MidpointRounding.AwayFromZero));
        }

        /// <summary>The product's price of the price type, else its usual price (type 0); null when it has none.</summary>
        private decimal? Precio(string codigo)
        {
            // Both the price type's row and type 0 qualify, and descending order puts the price
            // type first: with CodigoTipoPrecio 3 and rows for 0 and 3, the type 3 price wins;
            // with only type 0, that one.
            PgSqlCommand cmd = new PgSqlCommand(@"select precio from public.producto_precio where codigoproducto = :codigo and tipoprecio in (0, :tipo)
                                                  order by tipoprecio desc limit 1", Connection);
            cmd.Parameters.Add("codigo", PgSqlType.VarChar).Value = codigo;
            cmd.Parameters.Add("tipo", PgSqlType.Int).Value = CodigoTipoPrecio;
            object precio = cmd.ExecuteScalar();
            // No row gives null from ExecuteScalar and a NULL price gives DBNull; both mean no
            // price.
            return precio == null || precio == DBNull.Value ? (decimal?)null : Convert.ToDecimal(precio);
        }

        private decimal Existencia(string codigo)
        {
            // Sums every inventory row of the branch; coalesce turns no rows into 0, so the
            // conversion below gets a number.
            PgSqlCommand cmd = new PgSqlCommand("select coalesce(sum(existencia), 0) from public.inventario where sucursal = :sucursal and codigoproducto = :codigo", Connection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
            cmd.Parameters.Add("codigo", PgSqlType.VarChar).Value = codigo.Trim();
            return Convert.ToDecimal(cmd.ExecuteScalar());
        }

        private void grdDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9)
                Chain?.Invoke();
            else if (e.KeyCode == Keys.F10)
                LastControl?.Invoke();
        }

        /// <summary>
        /// The grid is added before the label, so docking gives the label its bottom strip and the
        /// grid fills the rest; the total editors are invisible. Grid deletions raise RowDeleted,
        /// which recomputes the totals.
        /// </summary>
        private void InitializeComponent()
        {
            grdDetalle = new UltraGrid { Dock = DockStyle.Fill };
            txtSubtotalHidden = Oculto();
            txtDescuentoHidden = Oculto();
            txtImpuestoHidden = Oculto();
            txtTotalHidden = Oculto();
            lblTotales = new UltraLabel { Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleRight };
            lblTotales.Font = new Font(lblTotales.Font, FontStyle.Bold);
            grdDetalle.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
            grdDetalle.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
            grdDetalle.KeyDown += grdDetalle_KeyDown;
            Controls.Add(grdDetalle);
            Controls.Add(lblTotales);
            Controls.AddRange(new Control[] { txtSubtotalHidden, txtDescuentoHidden, txtImpuestoHidden, txtTotalHidden });
            Name = "cDetalleFactura";
            Size = new Size(900, 300);
        }

        private static UltraNumericEditor Oculto()
        {
            // Starts at 0m so the total properties return 0 before the first calculation.
            return new UltraNumericEditor { NumericType = NumericType.Decimal, DecimalPlaces = 6, Visible = false, Value = 0m };
        }
    }

    /// <summary>The products already looked up, by code.</summary>
    public class ProductosCache
    {
        private readonly cDetalleFactura detalle;
        /// <summary>
        /// Keyed by the trimmed code, compared with case; only products found are stored, so an
        /// unknown code is queried again on each lookup. Nothing in this class removes an entry.
        /// </summary>
        private readonly Dictionary<string, Producto> productos = new Dictionary<string, Producto>();

        public ProductosCache(cDetalleFactura pDetalle)
        {
            detalle = pDetalle;
        }

        /// <summary>The product with this code; with pCargar, one not yet seen is looked up (Recuperado tells whether it exists).</summary>
        public Producto Get(string codigoProducto, bool pCargar)
        {
            // A null code is looked up as empty.
            string codigo = (codigoProducto ?? "").Trim();
            Producto producto;
            // Without pCargar, a code not in the cache gives a fresh, unloaded Producto and no
            // query is made.
            if (!productos.TryGetValue(codigo, out producto))
            {
                producto = new Producto(detalle.Connection);
                if (pCargar && producto.RecuperarRegistro(codigo))
                    productos[codigo] = producto;
            }
            return producto;
        }
    }
}
