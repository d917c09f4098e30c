/*
 * Shows a product's order lines in a grid, with a count of how often its OEM number and brand were
 * contributed, and lets the user cancel one line. The constructor builds a table with fixed
 * columns that the grid is bound to. CargarDatos refills that table and needs psConnection set and
 * open first. Activating a grid row copies that row's keys into the public properties, and
 * cmdAnular_Click reads them from there. Clear resets both the table and those keys, so the button
 * cannot act on a line from an earlier load.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.Core.BarcodeReader.Compras
{
    /// <summary>
    /// The control of the orders made for a contributed product: its order lines with supplier, cost, quantity and
    /// what has been received, and how many times its OEM number and brand were contributed. The chosen line is kept
    /// in NumeroPedido, CodigoProveedor and DetallePedidoID. A line with nothing received can be cancelled; then
    /// RecargarDatos asks the screen to reload.
    /// </summary>
    public class cControlPedidoAportaciones_Core : UserControl
    {
        /// <summary>
        /// Raised only after a delete actually removed a row; this control does not refresh its own
        /// grid, so any reload is left to the subscriber.
        /// </summary>
        public event EventHandler RecargarDatos;

        public PgSqlConnection psConnection { get; set; }
        public UsersLogin users { get; set; }
        public string NumeroPedido { get; set; }
        public string CodigoProveedor { get; set; }
        public int DetallePedidoID { get; set; }
        public int CotizacionID { get; set; }

        /// <summary>
        /// The column names match the query's aliases, so the adapter fills rows into these typed
        /// columns; numero_pedido is an int here even though NumeroPedido keeps it as text.
        /// </summary>
        private readonly DataTable dtPedidos = new DataTable("pedidos");
        private UltraGrid grdPedidos;
        private UltraLabel lblAportaciones;
        private UltraButton cmdAnular;

        public cControlPedidoAportaciones_Core()
        {
            dtPedidos.Columns.Add("detallepedidoid", typeof(int));
            dtPedidos.Columns.Add("numero_pedido", typeof(int));
            dtPedidos.Columns.Add("codigoproveedor", typeof(string));
            dtPedidos.Columns.Add("proveedor", typeof(string));
            dtPedidos.Columns.Add("fecha", typeof(DateTime));
            dtPedidos.Columns.Add("cantidad", typeof(int));
            dtPedidos.Columns.Add("cantidad_recibida", typeof(int));
            dtPedidos.Columns.Add("costo", typeof(decimal));

            // The grid stays bound to this one table instance; each reload clears and refills it
            // rather than assigning a new DataSource.
            grdPedidos = new UltraGrid { Dock = DockStyle.Fill, Text = "Pedidos del producto", DataSource = dtPedidos };
            grdPedidos.AfterRowActivate += grdPedidos_AfterRowActivate;
            lblAportaciones = new UltraLabel { Dock = DockStyle.Top, Height = 20 };
            cmdAnular = new UltraButton { Dock = DockStyle.Bottom, Text = "Anular linea del pedido" };
            cmdAnular.Click += cmdAnular_Click;
            Controls.Add(grdPedidos);
            Controls.Add(lblAportaciones);
            Controls.Add(cmdAnular);
        }

        /// <summary>Shows the order lines of the product and the contributions of its OEM number and brand.</summary>
        public void CargarDatos(string codigoProducto, string oem, string marca)
        {
            // Fill appends rows, so without this each load would stack onto the previous product's
            // lines; it also drops the previous selection.
            Clear();
            PgSqlCommand cmd = new PgSqlCommand(@"select pd.detallepedidoid, pe.numero_pedido, pe.codigoproveedor, coalesce(pr.nombre, pe.codigoproveedor) as proveedor,
                                                         pe.fecha, pd.cantidad, pd.cantidad_recibida, pd.costo
                                                  from public.pedidos pe
                                                  join public.pedidos_detalle pd on pd.numero_pedido = pe.numero_pedido
                                                  left join public.proveedores pr on pr.codigoproveedor = pe.codigoproveedor
                                                  where pd.codigoproducto = :codigoproducto
                                                  order by pe.fecha desc", psConnection);
            cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = codigoProducto;
            new PgSqlDataAdapter(cmd).Fill(dtPedidos);

            // Both part number and brand are compared case-insensitively, so "abc-1" and "ABC-1"
            // count as the same contribution.
            PgSqlCommand cmdAportaciones = new PgSqlCommand(@"select count(*) from aportaciones.aportaciones_detalle
                                                              where upper(numero_parte) = upper(:oem) and upper(marca) = upper(:marca)", psConnection);
            cmdAportaciones.Parameters.Add("oem", PgSqlType.VarChar).Value = oem;
            cmdAportaciones.Parameters.Add("marca", PgSqlType.VarChar).Value = marca;
            lblAportaciones.Text = "Aportaciones de " + oem + " " + marca + ": " + cmdAportaciones.ExecuteScalar();
        }

        public void Clear()
        {
            dtPedidos.Clear();
            lblAportaciones.Text = "";
            NumeroPedido = null;
            CodigoProveedor = null;
            DetallePedidoID = 0;
        }

        private void grdPedidos_AfterRowActivate(object sender, EventArgs e)
        {
            // Activation can fire with no active row, for example after the table is emptied.
            if (grdPedidos.ActiveRow == null)
                return;
            NumeroPedido = grdPedidos.ActiveRow.Cells["numero_pedido"].Value.ToString();
            CodigoProveedor = grdPedidos.ActiveRow.Cells["codigoproveedor"].Value.ToString();
            DetallePedidoID = Convert.ToInt32(grdPedidos.ActiveRow.Cells["detallepedidoid"].Value);
        }

        private void cmdAnular_Click(object sender, EventArgs e)
        {
            // Zero is the value Clear leaves, so it means no row has been activated since the last
            // load.
            if (DetallePedidoID == 0)
            {
                CajaDialogo.Warning("Seleccione la linea del pedido que desea anular.");
                return;
            }
            if (CajaDialogo.Question("¿Desea anular la linea del pedido " + NumeroPedido + "?") != DialogResult.Yes)
                return;
            // The cantidad_recibida = 0 condition lets the database decide: a line with any
            // received quantity stays untouched, whatever the grid last showed.
            PgSqlCommand cmd = new PgSqlCommand("delete from public.pedidos_detalle where detallepedidoid = :detallepedidoid and cantidad_recibida = 0", psConnection);
            cmd.Parameters.Add("detallepedidoid", PgSqlType.Int).Value = DetallePedidoID;
            // No affected row means the condition did not match, so the event is not raised and
            // nothing reloads.
            if (cmd.ExecuteNonQuery() == 0)
            {
                CajaDialogo.Warning("La linea ya se recibio en parte y no puede anularse.");
                return;
            }
            if (RecargarDatos != null)
                RecargarDatos(this, EventArgs.Empty);
        }
    }
}
