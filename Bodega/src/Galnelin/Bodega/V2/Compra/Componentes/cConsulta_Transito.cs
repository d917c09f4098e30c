/*
 * Lists open order lines for a product and lets the user delete lines on which nothing has been
 * received. LoadData stores the trimmed code and OEM, which the delete handler reuses to reload.
 * Activating a row copies its order number and supplier into the two public *_event properties for
 * the host to read. The delete button column stays hidden until HabilitarColumnaBorrar is called,
 * and MostrarColumnas reapplies the hidden and button settings each time it runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.Bodega.V2.Compra.Componentes
{
    /// <summary>
    /// The order lines still in transit (ordered and not all received) of a product, or of the products with its OEM
    /// number. The chosen line's order and supplier are kept in numero_pedido_event and proveedor_event. With the
    /// delete column a line can be taken out of its order.
    /// </summary>
    public class cConsulta_Transito : UserControl
    {
        public PgSqlConnection Connection { get; set; }
        public UsersLogin user { get; set; }
        public string Sucursal { get; set; }
        public string CodigoProducto { get; set; }
        public string Oem { get; set; }
        /// <summary>
        /// These two are set only when a row becomes active; LoadData does not reset them.
        /// </summary>
        public string numero_pedido_event { get; set; }
        public string proveedor_event { get; set; }

        private readonly DataTable dtTransito = new DataTable("transito");
        private UltraGrid grdTransito;
        /// <summary>
        /// False until HabilitarColumnaBorrar is called, so the delete column starts hidden.
        /// </summary>
        private bool bColumnaBorrar;

        public cConsulta_Transito()
        {
            dtTransito.Columns.Add("detallepedidoid", typeof(int));
            dtTransito.Columns.Add("numero_pedido", typeof(int));
            dtTransito.Columns.Add("proveedor", typeof(string));
            dtTransito.Columns.Add("codigoproducto", typeof(string));
            dtTransito.Columns.Add("cantidad", typeof(int));
            dtTransito.Columns.Add("fecha", typeof(DateTime));
            dtTransito.Columns.Add("borrar", typeof(string));

            grdTransito = new UltraGrid { Dock = DockStyle.Fill, Text = "Productos en Transito", DataSource = dtTransito };
            grdTransito.AfterRowActivate += grdTransito_AfterRowActivate;
            grdTransito.ClickCellButton += grdTransito_ClickCellButton;
            Controls.Add(grdTransito);
            MostrarColumnas();
        }

        /// <summary>Shows the lines in transit of the product or of its OEM number; both "" empty the list.</summary>
        public void LoadData(string codigoProducto, string oem)
        {
            CodigoProducto = (codigoProducto ?? "").Trim();
            Oem = (oem ?? "").Trim();
            dtTransito.Clear();
            if ((CodigoProducto == "" && Oem == "") || Connection == null)
                return;
            // cantidad is the quantity still pending: a line ordered at 10 with 4 received shows
            // 6, and a fully received line is left out. The :oem <> '' guard stops an empty OEM
            // from matching every product whose OEM is empty. proveedor falls back to the supplier
            // code when no supplier row exists, and the literal 'Borrar' fills the button text.
            PgSqlCommand cmd = new PgSqlCommand(@"select pd.detallepedidoid, pe.numero_pedido, coalesce(pr.nombre, pe.codigoproveedor) as proveedor,
                                                         pd.codigoproducto, pd.cantidad - pd.cantidad_recibida as cantidad, pe.fecha, 'Borrar' as borrar
                                                  from public.pedidos pe
                                                  join public.pedidos_detalle pd on pd.numero_pedido = pe.numero_pedido
                                                  join public.producto p on p.codigoproducto = pd.codigoproducto
                                                  left join public.proveedores pr on pr.codigoproveedor = pe.codigoproveedor
                                                  where pd.cantidad > pd.cantidad_recibida
                                                    and (pd.codigoproducto = :codigoproducto or (:oem <> '' and p.oem = :oem))
                                                  order by pe.fecha, pd.detallepedidoid", Connection);
            cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = CodigoProducto;
            cmd.Parameters.Add("oem", PgSqlType.VarChar).Value = Oem;
            new PgSqlDataAdapter(cmd).Fill(dtTransito);
        }

        /// <summary>Shows the button column that takes a line out of its order.</summary>
        public void HabilitarColumnaBorrar()
        {
            bColumnaBorrar = true;
            MostrarColumnas();
        }

        private void MostrarColumnas()
        {
            UltraGridColumn borrar = grdTransito.DisplayLayout.Bands[0].Columns["borrar"];
            borrar.Hidden = !bColumnaBorrar;
            borrar.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            // The line id stays in the table so a line can be deleted by it, but it is never
            // shown.
            grdTransito.DisplayLayout.Bands[0].Columns["detallepedidoid"].Hidden = true;
        }

        private void grdTransito_AfterRowActivate(object sender, EventArgs e)
        {
            if (grdTransito.ActiveRow == null)
                return;
            numero_pedido_event = grdTransito.ActiveRow.Cells["numero_pedido"].Value.ToString();
            // proveedor holds the supplier's name, or its code when no name was found, so
            // proveedor_event is not always a code.
            proveedor_event = grdTransito.ActiveRow.Cells["proveedor"].Value.ToString();
        }

        private void grdTransito_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key != "borrar")
                return;
            if (CajaDialogo.Question("¿Desea quitar el producto " + e.Cell.Row.Cells["codigoproducto"].Value + " del pedido " + e.Cell.Row.Cells["numero_pedido"].Value + "?") != DialogResult.Yes)
                return;
            // The cantidad_recibida = 0 condition makes the database skip a line with any stock
            // received, even when the grid shows older data.
            PgSqlCommand cmd = new PgSqlCommand("delete from public.pedidos_detalle where detallepedidoid = :detallepedidoid and cantidad_recibida = 0", Connection);
            cmd.Parameters.Add("detallepedidoid", PgSqlType.Int).Value = e.Cell.Row.Cells["detallepedidoid"].Value;
            // Zero rows affected means the line was partly received or is already gone.
            if (cmd.ExecuteNonQuery() == 0)
                CajaDialogo.Warning("El producto ya se recibio en parte y no puede quitarse del pedido.");
            // Reloading with the stored code and OEM drops a deleted line from view and refreshes
            // any stale rows.
            LoadData(CodigoProducto, Oem);
        }
    }
}
