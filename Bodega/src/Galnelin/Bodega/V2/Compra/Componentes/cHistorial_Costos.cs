/*
 * Lists every order line of one product with the order's date, supplier, order number and cost,
 * newest first, in a grid that fills the control. The caller sets pscConnection and then calls
 * LoadData. Each call clears dtCostos before refilling it, so the grid bound to that table shows
 * only the last product asked for.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.Bodega.V2.Compra.Componentes
{
    /// <summary>The costs at which a product has been ordered, newest first.</summary>
    public class cHistorial_Costos : UserControl
    {
        public PgSqlConnection pscConnection { get; set; }

        /// <summary>
        /// The grid is bound to this one instance, so the table is cleared and refilled, never
        /// replaced.
        /// </summary>
        private readonly DataTable dtCostos = new DataTable("costos");

        public cHistorial_Costos()
        {
            dtCostos.Columns.Add("fecha", typeof(DateTime));
            dtCostos.Columns.Add("proveedor", typeof(string));
            dtCostos.Columns.Add("numero_pedido", typeof(int));
            dtCostos.Columns.Add("costo", typeof(decimal));
            Controls.Add(new UltraGrid { Dock = DockStyle.Fill, Text = "Historial de Costos", DataSource = dtCostos });
        }

        /// <summary>Shows the product's order costs; "" empties the list.</summary>
        public void LoadData(string codigoProducto)
        {
            dtCostos.Clear();
            // A null connection empties the list in the same way an empty code does.
            if (string.IsNullOrEmpty(codigoProducto) || pscConnection == null)
                return;
            // The left join keeps orders whose supplier code has no row in proveedores; coalesce
            // then shows that code in place of a name.
            PgSqlCommand cmd = new PgSqlCommand(@"select pe.fecha, coalesce(pr.nombre, pe.codigoproveedor) as proveedor, pe.numero_pedido, pd.costo
                                                  from public.pedidos pe
                                                  join public.pedidos_detalle pd on pd.numero_pedido = pe.numero_pedido
                                                  left join public.proveedores pr on pr.codigoproveedor = pe.codigoproveedor
                                                  where pd.codigoproducto = :codigoproducto
                                                  order by pe.fecha desc", pscConnection);
            // Surrounding spaces are trimmed off the code before it is matched.
            cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = codigoProducto.Trim();
            new PgSqlDataAdapter(cmd).Fill(dtCostos);
        }
    }
}
