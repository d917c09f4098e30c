/*
 * Builds the DataSet's two tables in code: a typed Aportaciones table whose columns its own
 * constructor fixes, and a plain AportacionPedido2 table added by name. Both are created when the
 * DataSet is constructed and exposed through properties that only the DataSet sets, so callers
 * fill them but never replace them.
 */
using System;
using System.Data;

namespace Bodega.Datasets
{
    /// <summary>
    /// The contributions of the maintenance screen (Aportaciones) and the worked ones that purchasing orders from
    /// (AportacionPedido2).
    /// </summary>
    public class dsAportaciones : DataSet
    {
        public AportacionesDataTable Aportaciones { get; private set; }
        public DataTable AportacionPedido2 { get; private set; }

        public dsAportaciones()
        {
            DataSetName = "dsAportaciones";
            Aportaciones = new AportacionesDataTable();
            Tables.Add(Aportaciones);

            // Tables.Add with a name creates the table and returns it, so the property and the
            // DataSet's collection hold the same instance.
            AportacionPedido2 = Tables.Add("AportacionPedido2");
            AportacionPedido2.Columns.Add("numero_parte", typeof(string));
            AportacionPedido2.Columns.Add("marca", typeof(string));
            AportacionPedido2.Columns.Add("descripcion", typeof(string));
            AportacionPedido2.Columns.Add("codigoproducto", typeof(string));
            AportacionPedido2.Columns.Add("cantidadpedida", typeof(int));
            AportacionPedido2.Columns.Add("trabajada", typeof(bool));
            AportacionPedido2.Columns.Add("aportacion_detalle_id", typeof(int));
        }

        /// <summary>
        /// A DataTable subclass that fixes its column set in its constructor and adds Count. It
        /// does not override GetRowType, so its rows stay plain DataRow objects.
        /// </summary>
        public class AportacionesDataTable : DataTable
        {
            public AportacionesDataTable() : base("Aportaciones")
            {
                Columns.Add("aportacion_detalle_id", typeof(int));
                Columns.Add("fecha_hora_posteo", typeof(DateTime));
                Columns.Add("numero_parte", typeof(string));
                Columns.Add("marca", typeof(string));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("aportante", typeof(string));
                Columns.Add("codigoproducto", typeof(string));
                Columns.Add("estadoid", typeof(int));
                Columns.Add("estado_aportacion_detalle", typeof(int));
                Columns.Add("crear_nuevo_producto", typeof(string));
                Columns.Add("editar_producto", typeof(string));
                Columns.Add("ver_foto", typeof(string));
                Columns.Add("aportacionmanual", typeof(bool));
                Columns.Add("trabajada", typeof(bool));
                Columns.Add("inventario_total", typeof(int));
                Columns.Add("cadena_", typeof(string));
            }

            /// <summary>
            /// Rows.Count also counts rows marked deleted until changes are accepted, so this
            /// number can exceed the rows a grid shows.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }
        }
    }
}
