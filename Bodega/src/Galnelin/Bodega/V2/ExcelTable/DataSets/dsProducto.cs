/*
 * Builds in code an untyped DataSet of three tables. marcas holds brand names, oemsecundarios
 * holds a product's secondary OEM numbers, and t_producto_producto1 holds rows that pair a product
 * with others, with quantities, type and discount. No keys, relations or constraints are defined
 * between or within the tables. Only the two id columns generate values on their own.
 */
using System;
using System.Data;

namespace Galnelin.Bodega.V2.ExcelTable.DataSets
{
    /// <summary>
    /// A product's brands list, secondary OEM numbers and combos or equivalents. Rows added in a grid get a
    /// negative id until they are saved and reloaded with the id that the database gave them.
    /// </summary>
    public class dsProducto : DataSet
    {
        /// <summary>
        /// A single string column with no key, so duplicate brands are not rejected.
        /// </summary>
        public DataTable marcas { get; private set; }
        public DataTable oemsecundarios { get; private set; }
        public DataTable t_producto_producto1 { get; private set; }

        public dsProducto()
        {
            DataSetName = "dsProducto";
            marcas = Tables.Add("marcas");
            marcas.Columns.Add("marca", typeof(string));

            oemsecundarios = Tables.Add("oemsecundarios");
            oemsecundarios.Columns.Add("codigoproducto", typeof(string));
            oemsecundarios.Columns.Add("oem", typeof(string));
            oemsecundarios.Columns.Add("marca", typeof(string));
            DataColumn oemsecundarioid = oemsecundarios.Columns.Add("oemsecundarioid", typeof(int));
            // A seed of -1 and a step of -1 give new rows -1, -2, -3 and so on. A row that is
            // given an id explicitly keeps that id.
            oemsecundarioid.AutoIncrement = true;
            oemsecundarioid.AutoIncrementSeed = -1;
            oemsecundarioid.AutoIncrementStep = -1;
            oemsecundarios.Columns.Add("codigoproducto_origen", typeof(string));
            oemsecundarios.Columns.Add("borrar", typeof(string));

            t_producto_producto1 = Tables.Add("t_producto_producto1");
            // Two product codes, each with its own quantity column: codigoproducto_b pairs with
            // cantidad_b, and codigoproducto_r pairs with cantidad. descripcion_r and oem_r sit
            // beside the _r code.
            t_producto_producto1.Columns.Add("codigoproducto_b", typeof(string));
            t_producto_producto1.Columns.Add("cantidad_b", typeof(int));
            t_producto_producto1.Columns.Add("codigoproducto_r", typeof(string));
            t_producto_producto1.Columns.Add("cantidad", typeof(int));
            t_producto_producto1.Columns.Add("tipo", typeof(string));
            t_producto_producto1.Columns.Add("descripcion_r", typeof(string));
            t_producto_producto1.Columns.Add("oem_r", typeof(string));
            t_producto_producto1.Columns.Add("descuento", typeof(decimal));
            t_producto_producto1.Columns.Add("borrar", typeof(string));
            DataColumn registroid = t_producto_producto1.Columns.Add("registroid", typeof(int));
            // Counts down the same way as oemsecundarioid but separately from it, so the first new
            // row of each table gets -1.
            registroid.AutoIncrement = true;
            registroid.AutoIncrementSeed = -1;
            registroid.AutoIncrementStep = -1;
            t_producto_producto1.Columns.Add("tipo_equivalencia", typeof(string));
        }
    }
}
