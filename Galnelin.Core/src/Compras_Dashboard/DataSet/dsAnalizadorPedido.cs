/*
 * Builds a typed DataSet by hand, with two tables whose columns are all added in their own
 * constructors, so each table has its full schema as soon as the set is created. The set's
 * constructor creates each table, keeps it in a get-only property and adds it to Tables. The
 * shared Columnas helper turns alternating name and type arguments into columns. Each table's
 * Count is its row count.
 */
using System;
using System.Data;

namespace Galnelin.Core.Compras_Dashboard.DataSet
{
    /// <summary>
    /// The purchasing list's data: dtListadoProductos, which every filter's function fills (its columns stand before
    /// the first fill, because the list's layout is set up before it), and detalle_pedido, the gap-level list.
    /// </summary>
    public class dsAnalizadorPedido : global::System.Data.DataSet
    {
        /// <summary>
        /// Set once in the constructor; this is the same instance that sits in Tables, so rows
        /// added through either reach one table.
        /// </summary>
        public dtListadoProductosDataTable dtListadoProductos { get; }
        public detalle_pedidoDataTable detalle_pedido { get; }

        public dsAnalizadorPedido()
        {
            DataSetName = "dsAnalizadorPedido";
            dtListadoProductos = new dtListadoProductosDataTable();
            detalle_pedido = new detalle_pedidoDataTable();
            // A DataTable can belong to only one DataSet, so these instances cannot also be added
            // to another set.
            Tables.Add(dtListadoProductos);
            Tables.Add(detalle_pedido);
        }

        public class dtListadoProductosDataTable : DataTable
        {
            public dtListadoProductosDataTable() : base("dtListadoProductos")
            {
                // Read as 24 name/type pairs, so column indexes follow this order; for example,
                // "codigoproducto" is index 1.
                Columnas(this, "detalleid", typeof(int), "codigoproducto", typeof(string), "oem", typeof(string), "marca", typeof(string),
                    "descripcion", typeof(string), "variabilidad", typeof(decimal), "cantidad_pedido", typeof(int),
                    "cantidad_inventario", typeof(int), "cantidad_transito", typeof(int), "cantidad_sugerida", typeof(int),
                    "ventas_x_3", typeof(decimal), "es_reemplazo", typeof(bool), "seleccionar", typeof(bool), "analizado", typeof(bool),
                    "numero_aportacion", typeof(string), "descripcion_aportacion", typeof(string),
                    "ultima_fecha_ingreso_stock_seguridad", typeof(DateTime), "color", typeof(string), "base_denominador", typeof(decimal),
                    "cant_sistema", typeof(int), "id_certificacion", typeof(int), "nivel_certificacion", typeof(int),
                    "accion_realizada", typeof(string), "id_reporte", typeof(int));
            }

            /// <summary>
            /// Mirrors Rows.Count, so it is zero until the first fill.
            /// </summary>
            public int Count => Rows.Count;
        }

        public class detalle_pedidoDataTable : DataTable
        {
            public detalle_pedidoDataTable() : base("detalle_pedido")
            {
                // 17 pairs; some names differ from the list table, such as cant_pedido here
                // against cantidad_pedido there.
                Columnas(this, "detalleid", typeof(int), "codigoproducto", typeof(string), "oem", typeof(string), "clasificacion_r", typeof(string),
                    "cant_pedido", typeof(int), "cant_sistema", typeof(int), "analizado", typeof(bool), "porcentaje_diferencia", typeof(decimal),
                    "seleccionar", typeof(bool), "tipo_sugerido", typeof(string), "es_reemplazo", typeof(bool), "utilidad_adicional", typeof(decimal),
                    "marca", typeof(string), "numero_aportacion", typeof(string), "descripcion_aportacion", typeof(string),
                    "ultima_fecha_ingreso_stock_seguridad", typeof(DateTime), "base_denominador", typeof(decimal));
            }

            public int Count => Rows.Count;
        }

        /// <summary>
        /// Needs an even count that alternates string and Type. An odd count runs past the array, a
        /// value in the wrong place fails its cast, and a repeated name throws on Add.
        /// </summary>
        private static void Columnas(DataTable tabla, params object[] columnas)
        {
            // Steps by two: i=0 reads ("detalleid", int), and i=2 reads ("codigoproducto",
            // string).
            for (int i = 0; i < columnas.Length; i += 2)
                tabla.Columns.Add((string)columnas[i], (Type)columnas[i + 1]);
        }
    }
}
