/*
 * Builds, in code, a DataSet with a plain productos table and two typed tables linked as parent
 * and child on the origin and destination branch pair. Each typed table overrides GetRowType and
 * NewRowFromBuilder so that every row it creates is of its typed row class. The typed accessors
 * and the casts in the Find and child-row helpers rely on those overrides. The parent is keyed by
 * the pair and the child by the pair plus the product code, so a product appears at most once per
 * pair.
 */
using System;
using System.Data;

namespace Galnelin.Bodega.AdminProductos
{
    /// <summary>
    /// The lost-sales products (productos) and the products requested between branches: each origin and destination
    /// pair (tablaDestino) with its products and quantities (tablaOrigenDestinoDetalleProductos).
    /// </summary>
    public class dsConsultaProductoCAAP : DataSet
    {
        public DataTable productos { get; private set; }
        public tablaDestinoDataTable tablaDestino { get; private set; }
        public tablaOrigenDestinoDetalleProductosDataTable tablaOrigenDestinoDetalleProductos { get; private set; }

        public dsConsultaProductoCAAP()
        {
            DataSetName = "dsConsultaProductoCAAP";
            productos = Tables.Add("productos");
            productos.Columns.Add("codigoproducto", typeof(string));
            productos.Columns.Add("oem", typeof(string));
            productos.Columns.Add("descripcion", typeof(string));
            productos.Columns.Add("cantidad", typeof(int));
            productos.Columns.Add("estado_inhabilitacion", typeof(string));
            productos.Columns.Add("aportacion_procesada", typeof(bool));
            productos.Columns.Add("id", typeof(int));

            // Both typed tables join the DataSet before the relation is added, because
            // Relations.Add rejects columns whose tables do not belong to this DataSet.
            tablaDestino = new tablaDestinoDataTable();
            Tables.Add(tablaDestino);
            tablaOrigenDestinoDetalleProductos = new tablaOrigenDestinoDetalleProductosDataTable();
            Tables.Add(tablaOrigenDestinoDetalleProductos);
            // Products are requested before their pair is listed, so the relation holds no constraint.
            Relations.Add(new DataRelation("tablaDestino_tablaOrigenDestinoDetalleProductos",
                new[] { tablaDestino.Columns["sucursalorigen"], tablaDestino.Columns["sucursaldestino"] },
                new[] { tablaOrigenDestinoDetalleProductos.Columns["sucursalorigen"], tablaOrigenDestinoDetalleProductos.Columns["sucursaldestino"] },
                false));
        }

        public class tablaDestinoDataTable : DataTable
        {
            public tablaDestinoDataTable() : base("tablaDestino")
            {
                Columns.Add("sucursalorigen", typeof(string));
                Columns.Add("sucursaldestino", typeof(string));
                // The two-column key lets Rows.Find look up a pair, and it makes a second row for
                // the same pair throw ConstraintException, so the pair must be looked up before it
                // is added.
                PrimaryKey = new[] { Columns["sucursalorigen"], Columns["sucursaldestino"] };
            }

            /// <summary>
            /// GetRowType and NewRowFromBuilder work together: the first gives the table its row
            /// class and the second creates it, so NewRow and Rows.Add(values) both yield
            /// tablaDestinoRow instances.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(tablaDestinoRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tablaDestinoRow(builder);
            }
        }

        public class tablaDestinoRow : DataRow
        {
            internal tablaDestinoRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string sucursalorigen
            {
                // Setting the primary key turns off AllowDBNull for this column, so the cast here
                // always finds a string.
                get { return (string)this["sucursalorigen"]; }
                set { this["sucursalorigen"] = value; }
            }

            public string sucursaldestino
            {
                get { return (string)this["sucursaldestino"]; }
                set { this["sucursaldestino"] = value; }
            }

            /// <summary>
            /// Uses the table's first child relation, which is the only relation the constructor
            /// adds to tablaDestino. The array cast works because GetChildRows builds its array
            /// from the child table's row type, and GetRowType sets that type to the typed row.
            /// </summary>
            public tablaOrigenDestinoDetalleProductosRow[] GettablaOrigenDestinoDetalleProductosRows()
            {
                return (tablaOrigenDestinoDetalleProductosRow[])GetChildRows(Table.ChildRelations[0]);
            }
        }

        public class tablaOrigenDestinoDetalleProductosDataTable : DataTable
        {
            public tablaOrigenDestinoDetalleProductosDataTable() : base("tablaOrigenDestinoDetalleProductos")
            {
                Columns.Add("sucursalorigen", typeof(string));
                Columns.Add("sucursaldestino", typeof(string));
                Columns.Add("codigoproducto", typeof(string));
                Columns.Add("cantidad", typeof(int));
                // This three-column key is what FindBy searches. It also makes a second Rows.Add
                // with the same origin, destination and product throw ConstraintException, so
                // adding a repeat has to start with a lookup.
                PrimaryKey = new[] { Columns["sucursalorigen"], Columns["sucursaldestino"], Columns["codigoproducto"] };
            }

            public tablaOrigenDestinoDetalleProductosRow FindBysucursalorigensucursaldestinocodigoproducto(string sucursalorigen, string sucursaldestino, string codigoproducto)
            {
                // Returns null when no row has the key. The values must come in key order: origin,
                // destination, product. For example, ("A", "B", "P1") finds only the row from A to
                // B, not a row from B to A.
                return (tablaOrigenDestinoDetalleProductosRow)Rows.Find(new object[] { sucursalorigen, sucursaldestino, codigoproducto });
            }

            protected override Type GetRowType()
            {
                return typeof(tablaOrigenDestinoDetalleProductosRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tablaOrigenDestinoDetalleProductosRow(builder);
            }
        }

        public class tablaOrigenDestinoDetalleProductosRow : DataRow
        {
            internal tablaOrigenDestinoDetalleProductosRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string sucursalorigen
            {
                get { return (string)this["sucursalorigen"]; }
                set { this["sucursalorigen"] = value; }
            }

            public string sucursaldestino
            {
                get { return (string)this["sucursaldestino"]; }
                set { this["sucursaldestino"] = value; }
            }

            public string codigoproducto
            {
                get { return (string)this["codigoproducto"]; }
                set { this["codigoproducto"] = value; }
            }

            public int cantidad
            {
                // The unboxing cast needs a stored int. Unlike the key columns, this column allows
                // DBNull, so read it only on rows that have been given a quantity.
                get { return (int)this["cantidad"]; }
                set { this["cantidad"] = value; }
            }
        }
    }
}
