/*
 * A one-row order form with a product label, supplier combo, quantity, unit cost and an order
 * button. Setting CodigoProducto loads the suppliers the first time. The button checks the inputs
 * and, in one transaction, writes the order header and its single detail line and, when enabled,
 * upserts the supplier's cost. It raises PedidoRealizado only if that commit succeeds. F7 pressed
 * in any child control raises PulsarF7 for the host.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.Bodega.V2.Compra.Componentes
{
    /// <summary>
    /// Places a purchase order of the product (CodigoProducto) with a supplier, for a quantity at a unit cost.
    /// With ActualizarCostos the cost also becomes the supplier's cost of the product. F7 is handed on as PulsarF7.
    /// </summary>
    public class cConsulta_Pedido : UserControl
    {
        public delegate void PedidoRealizadoHandler();
        public delegate void EventoTeclaF7();
        public event PedidoRealizadoHandler PedidoRealizado;
        public event EventoTeclaF7 PulsarF7;

        public PgSqlConnection Connection { get; set; }
        public string codigoempleado { get; set; }
        /// <summary>
        /// When true, the cost typed for this order is also stored as the supplier's cost of the
        /// product, within the same transaction as the order.
        /// </summary>
        public bool ActualizarCostos { get; set; }

        private string sCodigoProducto = "";
        private readonly DataTable dtProveedores = new DataTable("proveedores");
        private UltraLabel lblProducto;
        private UltraCombo cmbProveedor;
        private UltraNumericEditor txtCantidad;
        private UltraNumericEditor txtCosto;
        private UltraButton cmdRealizarPedido;

        public cConsulta_Pedido()
        {
            dtProveedores.Columns.Add("codigoproveedor", typeof(string));
            dtProveedores.Columns.Add("nombre", typeof(string));

            lblProducto = new UltraLabel { Dock = DockStyle.Left, Width = 200 };
            cmbProveedor = new UltraCombo { Dock = DockStyle.Left, Width = 250, DataSource = dtProveedores, DisplayMember = "nombre", ValueMember = "codigoproveedor" };
            UltraLabel lblCantidad = new UltraLabel { Dock = DockStyle.Left, Width = 60, Text = "Cantidad" };
            txtCantidad = new UltraNumericEditor { Dock = DockStyle.Left, Width = 70, Value = 1 };
            UltraLabel lblCosto = new UltraLabel { Dock = DockStyle.Left, Width = 50, Text = "Costo" };
            txtCosto = new UltraNumericEditor { Dock = DockStyle.Left, Width = 90, NumericType = NumericType.Decimal, Value = 0 };
            cmdRealizarPedido = new UltraButton { Dock = DockStyle.Left, Width = 150, Text = "Realizar Pedido" };
            cmdRealizarPedido.Click += cmdRealizarPedido_Click;
            Controls.AddRange(new Control[] { cmdRealizarPedido, txtCosto, lblCosto, txtCantidad, lblCantidad, cmbProveedor, lblProducto });
            // Only the controls added above get this handler, so F7 forwarding covers exactly
            // these child controls.
            foreach (Control control in Controls)
                control.KeyDown += Control_KeyDown;
        }

        /// <summary>The product to order; setting it loads the suppliers.</summary>
        public string CodigoProducto
        {
            get { return sCodigoProducto; }
            set
            {
                sCodigoProducto = (value ?? "").Trim();
                lblProducto.Text = sCodigoProducto == "" ? "" : "Pedido de " + sCodigoProducto;
                // The supplier list is fetched only while it is empty and is then kept for later
                // products; Clear does not empty it.
                if (sCodigoProducto != "" && Connection != null && dtProveedores.Rows.Count == 0)
                    new PgSqlDataAdapter(new PgSqlCommand("select codigoproveedor, nombre from public.proveedores order by nombre", Connection)).Fill(dtProveedores);
            }
        }

        /// <summary>Leaves no product, supplier or order amounts.</summary>
        public void Clear()
        {
            // Going through the property blanks the label, and the empty code skips the supplier
            // query.
            CodigoProducto = "";
            cmbProveedor.Value = null;
            txtCantidad.Value = 1;
            txtCosto.Value = 0;
        }

        private void cmdRealizarPedido_Click(object sender, EventArgs e)
        {
            int cantidad = Convert.ToInt32(txtCantidad.Value);
            // The cost is not checked, so an order at the default cost of 0 goes through. A null
            // quantity converts to 0 and is refused.
            if (sCodigoProducto == "" || cmbProveedor.Value == null || cmbProveedor.Value == DBNull.Value || cantidad <= 0)
            {
                CajaDialogo.Warning("Seleccione el producto, el proveedor y una cantidad mayor que cero.");
                return;
            }
            // The transaction begins before the inserts, so a failure in the cost update also
            // undoes the order.
            PgSqlTransaction transaccion = Connection.BeginTransaction();
            try
            {
                // A single statement inserts the header, takes its generated numero_pedido from
                // the CTE, inserts the detail line with it, and returns that number for the
                // confirmation message.
                PgSqlCommand cmd = new PgSqlCommand(@"with pedido as (
                                                          insert into public.pedidos (codigoproveedor, codigoempleado) values (:codigoproveedor, :codigoempleado)
                                                          returning numero_pedido)
                                                      insert into public.pedidos_detalle (numero_pedido, codigoproducto, cantidad, costo)
                                                      select numero_pedido, :codigoproducto, :cantidad, :costo from pedido
                                                      returning numero_pedido", Connection);
                cmd.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = cmbProveedor.Value;
                cmd.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = codigoempleado;
                cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = sCodigoProducto;
                cmd.Parameters.Add("cantidad", PgSqlType.Int).Value = cantidad;
                cmd.Parameters.Add("costo", PgSqlType.Numeric).Value = txtCosto.Value;
                object numeroPedido = cmd.ExecuteScalar();
                if (ActualizarCostos)
                {
                    // ON CONFLICT on these two columns needs a unique key on that pair in the
                    // table. When a row for the pair already exists, only its cost is replaced.
                    PgSqlCommand cmdCosto = new PgSqlCommand(@"insert into public.producto_proveedor (codigoproducto, codigoproveedor, costo)
                                                               values (:codigoproducto, :codigoproveedor, :costo)
                                                               on conflict (codigoproducto, codigoproveedor) do update set costo = excluded.costo", Connection);
                    cmdCosto.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = sCodigoProducto;
                    cmdCosto.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = cmbProveedor.Value;
                    cmdCosto.Parameters.Add("costo", PgSqlType.Numeric).Value = txtCosto.Value;
                    cmdCosto.ExecuteNonQuery();
                }
                transaccion.Commit();
                CajaDialogo.Information("Se realizo el pedido No." + numeroPedido + " del producto " + sCodigoProducto + ".");
            }
            catch (Exception ex)
            {
                // After the rollback the method returns, so neither the success message nor
                // PedidoRealizado follows a failed order.
                transaccion.Rollback();
                CajaDialogo.Error("Error al realizar el pedido.\n" + ex.Message);
                return;
            }
            // Raised only after the commit and after the message box closes, so handlers see the
            // order already stored.
            if (PedidoRealizado != null)
                PedidoRealizado();
        }

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // With no subscriber, the key is ignored here.
            if (e.KeyCode == Keys.F7 && PulsarF7 != null)
                PulsarF7();
        }
    }
}
