/*
 * Shows each supplier linked to a product, cheapest first, with its cost and the date it was last
 * ordered from. The host sets Connection, then calls LoadData with a code. Every call clears the
 * grid and then fills it from one query.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.Bodega.V2.Compra.Componentes
{
    /// <summary>The suppliers of a product with their cost and the date of the last order to each.</summary>
    public class cConsulta_Proveedores : UserControl
    {
        public PgSqlConnection Connection { get; set; }
        public string Sucursal { get; set; }

        private readonly DataTable dtProveedores = new DataTable("proveedores");

        public cConsulta_Proveedores()
        {
            dtProveedores.Columns.Add("codigoproveedor", typeof(string));
            dtProveedores.Columns.Add("nombre", typeof(string));
            dtProveedores.Columns.Add("costo", typeof(decimal));
            dtProveedores.Columns.Add("ultimo_pedido", typeof(DateTime));
            Controls.Add(new UltraGrid { Dock = DockStyle.Fill, Text = "Proveedores", DataSource = dtProveedores });
        }

        /// <summary>Shows the product's suppliers; "" empties the list.</summary>
        public void LoadData(string codigoProducto)
        {
            dtProveedores.Clear();
            if (string.IsNullOrEmpty(codigoProducto) || Connection == null)
                return;
            // The subquery takes the latest date of any order to that supplier that has a line for
            // this product. A supplier never ordered from gets null, which shows as an empty date
            // cell.
            PgSqlCommand cmd = new PgSqlCommand(@"select pp.codigoproveedor, pr.nombre, pp.costo,
                                                         (select max(pe.fecha) from public.pedidos pe
                                                          join public.pedidos_detalle pd on pd.numero_pedido = pe.numero_pedido
                                                          where pe.codigoproveedor = pp.codigoproveedor and pd.codigoproducto = pp.codigoproducto) as ultimo_pedido
                                                  from public.producto_proveedor pp
                                                  join public.proveedores pr on pr.codigoproveedor = pp.codigoproveedor
                                                  where pp.codigoproducto = :codigoproducto
                                                  order by pp.costo", Connection);
            // A code made only of spaces passes the check above and queries with an empty code, so
            // the list stays empty.
            cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = codigoProducto.Trim();
            new PgSqlDataAdapter(cmd).Fill(dtProveedores);
        }
    }
}
