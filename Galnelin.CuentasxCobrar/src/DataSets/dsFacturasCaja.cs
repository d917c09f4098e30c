/*
 * Declares a typed DataSet built in code: a tipos table of document types and a detalle table of
 * documents, joined by the tipo column so a grid can show each type's documents beneath it.
 * detalle hands out detalleRow objects, whose properties read and write four of its columns by
 * name.
 */
using System;
using System.Collections;
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>
    /// The cashier's pending documents: the document types (tipos, the grid's first band) and the
    /// documents of each type (detalle, its second band), related by tipo.
    /// </summary>
    public class dsFacturasCaja : DataSet
    {
        public tiposDataTable tipos { get; }
        public detalleDataTable detalle { get; }

        public dsFacturasCaja()
        {
            DataSetName = "dsFacturasCaja";
            tipos = new tiposDataTable();
            detalle = new detalleDataTable();
            Tables.Add(tipos);
            Tables.Add(detalle);
            // The final false creates no constraints, so tipo need not be unique in tipos, and a
            // detalle row may carry a tipo that has no parent.
            Relations.Add("tipos_detalle", tipos.Columns["tipo"], detalle.Columns["tipo"], false);
        }

        public class tiposDataTable : DataTable
        {
            public tiposDataTable() : base("tipos")
            {
                Columns.Add("tipo", typeof(int));
                Columns.Add("descripcion", typeof(string));
            }
        }

        /// <summary>
        /// Enumerating the table walks its Rows, with each item coming back as an object.
        /// </summary>
        public class detalleDataTable : DataTable, IEnumerable
        {
            public detalleDataTable() : base("detalle")
            {
                Columns.Add("tipo", typeof(int));
                Columns.Add("numerofactura", typeof(string));
                Columns.Add("valor_1", typeof(decimal));
                Columns.Add("valor_2", typeof(DateTime));
                Columns.Add("cliente", typeof(string));
                Columns.Add("id_forma_entrega", typeof(int));
                Columns.Add("forma_entrega", typeof(string));
                Columns.Add("forma_pago", typeof(string));
                Columns.Add("tiene_depositos", typeof(bool));
                Columns.Add("marcada_anular", typeof(bool));
                Columns.Add("concatenacion", typeof(string));
            }

            public IEnumerator GetEnumerator() => Rows.GetEnumerator();

            /// <summary>
            /// These two overrides make every row the table creates a detalleRow, which the typed
            /// properties below rely on.
            /// </summary>
            protected override Type GetRowType() => typeof(detalleRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new detalleRow(builder);
        }

        public class detalleRow : DataRow
        {
            internal detalleRow(DataRowBuilder builder) : base(builder) { }

            public int id_forma_entrega
            {
                // The cast needs a value in the column, and a DBNull there throws
                // InvalidCastException; the same holds for the other three properties.
                get { return (int)this["id_forma_entrega"]; }
                set { this["id_forma_entrega"] = value; }
            }

            public string forma_entrega
            {
                get { return (string)this["forma_entrega"]; }
                set { this["forma_entrega"] = value; }
            }

            public string forma_pago
            {
                get { return (string)this["forma_pago"]; }
                set { this["forma_pago"] = value; }
            }

            public bool tiene_depositos
            {
                get { return (bool)this["tiene_depositos"]; }
                set { this["tiene_depositos"] = value; }
            }
        }
    }
}
