/*
 * Holds one quote in memory as two typed tables, the header and its lines, added in that order so
 * Tables[0] is the header and Tables[1] the lines. Each table overrides row creation so that
 * NewRow() returns its typed row class, whose properties read and write cells by column name with
 * a direct cast. The constructor adds no relation or key between the tables. A line points to its
 * quote only through the numerocotizacion and sucursal values it carries.
 */
using System;
using System.Data;

namespace Galnelin.Bodega.V2.Facturacion
{
    /// <summary>
    /// A quote or invoice being made: its header (cotizaciones) and its lines (cotizacionesdetalle), in the columns of
    /// the quote tables. Typed rows read their columns with the types below.
    /// </summary>
    public class dsCotizacion : DataSet
    {
        /// <summary>
        /// Set once by the constructor; the private setter keeps outside code from replacing the
        /// table that Tables also holds.
        /// </summary>
        public cotizacionesDataTable cotizaciones { get; private set; }
        public cotizacionesdetalleDataTable cotizacionesdetalle { get; private set; }

        public dsCotizacion()
        {
            DataSetName = "dsCotizacion";
            cotizaciones = new cotizacionesDataTable();
            cotizacionesdetalle = new cotizacionesdetalleDataTable();
            Tables.Add(cotizaciones);
            Tables.Add(cotizacionesdetalle);
        }

        public class cotizacionesDataTable : DataTable
        {
            /// <summary>
            /// The base call gives the table its name, by which Tables can also find it. No header
            /// column has a default, so every cell of a new header row is DBNull until it is set.
            /// </summary>
            public cotizacionesDataTable() : base("cotizaciones")
            {
                Columns.Add("numerocotizacion", typeof(string));
                Columns.Add("sucursal", typeof(string));
                Columns.Add("nombrecliente", typeof(string));
                Columns.Add("observaciones", typeof(string));
                Columns.Add("subtotal", typeof(decimal));
                Columns.Add("descuento", typeof(decimal));
                Columns.Add("impuesto", typeof(decimal));
                Columns.Add("total", typeof(decimal));
            }

            /// <summary>
            /// The row must come from this table's NewRow and not already be in a table; Rows.Add
            /// throws ArgumentException for a row of another table or one already added.
            /// </summary>
            public void AddcotizacionesRow(cotizacionesRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// These two overrides make NewRow() build a cotizacionesRow through the internal
            /// constructor; without them NewRow returns a plain DataRow and a cast to the typed row
            /// fails.
            /// </summary>
            protected override Type GetRowType() { return typeof(cotizacionesRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new cotizacionesRow(builder); }
        }

        public class cotizacionesRow : DataRow
        {
            internal cotizacionesRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each getter casts the cell directly, so reading a cell that still holds DBNull, as
            /// every cell of a new header row does, throws InvalidCastException; set values before
            /// reading them back.
            /// </summary>
            public string numerocotizacion { get { return (string)this["numerocotizacion"]; } set { this["numerocotizacion"] = value; } }
            public string sucursal { get { return (string)this["sucursal"]; } set { this["sucursal"] = value; } }
            public string nombrecliente { get { return (string)this["nombrecliente"]; } set { this["nombrecliente"] = value; } }
            public string observaciones { get { return (string)this["observaciones"]; } set { this["observaciones"] = value; } }
            public decimal subtotal { get { return (decimal)this["subtotal"]; } set { this["subtotal"] = value; } }
            public decimal descuento { get { return (decimal)this["descuento"]; } set { this["descuento"] = value; } }
            public decimal impuesto { get { return (decimal)this["impuesto"]; } set { this["impuesto"] = value; } }
            public decimal total { get { return (decimal)this["total"]; } set { this["total"] = value; } }
        }

        /// <summary>The lines, in the order of the quote detail table; a new line starts from the defaults below.</summary>
        public class cotizacionesdetalleDataTable : DataTable
        {
            /// <summary>
            /// Columns.Add returns the new column, so each chained DefaultValue is what NewRow puts
            /// in that cell: zero or empty text for most, false for the two permission flags and 1
            /// for unidadventa.
            /// </summary>
            public cotizacionesdetalleDataTable() : base("cotizacionesdetalle")
            {
                Columns.Add("numerotransaccion", typeof(int)).DefaultValue = 0;
                Columns.Add("numerocotizacion", typeof(string)).DefaultValue = "";
                Columns.Add("sucursal", typeof(string)).DefaultValue = "";
                Columns.Add("codigoproducto", typeof(string)).DefaultValue = "";
                Columns.Add("cantidad", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("descuento", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("precioventa", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("subtotal", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("descripcion", typeof(string)).DefaultValue = "";
                Columns.Add("inventario", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("tipo", typeof(string)).DefaultValue = "";
                Columns.Add("tipoprecioacordado", typeof(int)).DefaultValue = 0;
                Columns.Add("permitir_cambio_precio", typeof(bool)).DefaultValue = false;
                Columns.Add("permitir_cambio_descuento", typeof(bool)).DefaultValue = false;
                Columns.Add("unidadventa", typeof(int)).DefaultValue = 1;
                Columns.Add("porcentaje_descuento_obligatorio", typeof(decimal)).DefaultValue = 0m;
                // These last six columns have no default and stay DBNull on a new line until set;
                // all their getters except objeto_detalle_promo's throw InvalidCastException if
                // read before then.
                Columns.Add("objeto_promocion", typeof(string));
                Columns.Add("celda_padre", typeof(int));
                Columns.Add("fila_padre_detalle", typeof(int));
                Columns.Add("es_producto_promocional", typeof(bool));
                Columns.Add("objeto_detalle_promo", typeof(string));
                Columns.Add("costo_producto_especial", typeof(decimal));
            }

            /// <summary>
            /// As in the header table, these overrides make NewRow() hand out a
            /// cotizacionesdetalleRow with the defaults above filled in; this table has no Add
            /// helper, so lines go in through Rows.Add.
            /// </summary>
            protected override Type GetRowType() { return typeof(cotizacionesdetalleRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new cotizacionesdetalleRow(builder); }
        }

        public class cotizacionesdetalleRow : DataRow
        {
            internal cotizacionesdetalleRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Defaulted columns can be read on a fresh line; for example cantidad gives 0 and
            /// unidadventa gives 1 before anything is set.
            /// </summary>
            public int numerotransaccion { get { return (int)this["numerotransaccion"]; } set { this["numerotransaccion"] = value; } }
            public string numerocotizacion { get { return (string)this["numerocotizacion"]; } set { this["numerocotizacion"] = value; } }
            public string sucursal { get { return (string)this["sucursal"]; } set { this["sucursal"] = value; } }
            public string codigoproducto { get { return (string)this["codigoproducto"]; } set { this["codigoproducto"] = value; } }
            public decimal cantidad { get { return (decimal)this["cantidad"]; } set { this["cantidad"] = value; } }
            public decimal descuento { get { return (decimal)this["descuento"]; } set { this["descuento"] = value; } }
            public decimal precioventa { get { return (decimal)this["precioventa"]; } set { this["precioventa"] = value; } }
            public decimal subtotal { get { return (decimal)this["subtotal"]; } set { this["subtotal"] = value; } }
            public string descripcion { get { return (string)this["descripcion"]; } set { this["descripcion"] = value; } }
            public decimal inventario { get { return (decimal)this["inventario"]; } set { this["inventario"] = value; } }
            public string tipo { get { return (string)this["tipo"]; } set { this["tipo"] = value; } }
            public int tipoprecioacordado { get { return (int)this["tipoprecioacordado"]; } set { this["tipoprecioacordado"] = value; } }
            public bool permitir_cambio_precio { get { return (bool)this["permitir_cambio_precio"]; } set { this["permitir_cambio_precio"] = value; } }
            public bool permitir_cambio_descuento { get { return (bool)this["permitir_cambio_descuento"]; } set { this["permitir_cambio_descuento"] = value; } }
            public int unidadventa { get { return (int)this["unidadventa"]; } set { this["unidadventa"] = value; } }
            public decimal porcentaje_descuento_obligatorio { get { return (decimal)this["porcentaje_descuento_obligatorio"]; } set { this["porcentaje_descuento_obligatorio"] = value; } }
            public string objeto_promocion { get { return (string)this["objeto_promocion"]; } set { this["objeto_promocion"] = value; } }
            public int celda_padre { get { return (int)this["celda_padre"]; } set { this["celda_padre"] = value; } }
            public int fila_padre_detalle { get { return (int)this["fila_padre_detalle"]; } set { this["fila_padre_detalle"] = value; } }
            public bool es_producto_promocional { get { return (bool)this["es_producto_promocional"]; } set { this["es_producto_promocional"] = value; } }
            /// <summary>
            /// Unlike the other getters this one uses as, so a DBNull cell reads as null instead of
            /// throwing.
            /// </summary>
            public string objeto_detalle_promo { get { return this["objeto_detalle_promo"] as string; } set { this["objeto_detalle_promo"] = value; } }
            public decimal costo_producto_especial { get { return (decimal)this["costo_producto_especial"]; } set { this["costo_producto_especial"] = value; } }
        }
    }
}
