/*
 * Lists how much of a product each active branch holds and, when a handler is attached, lets the
 * user request stock from one branch. LoadData refills the grid and remembers the trimmed code.
 * The request button reads that code, the selected row and the quantity, checks them, and raises
 * the event with the array built here. The host must set Connection and Sucursal before loading or
 * requesting.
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
    /// The stock of a product in every active branch. Where the screen handles the request, a quantity can be requested
    /// from the chosen branch for this one (Sucursal): the request is handed on as {origin branch, destination branch,
    /// product, quantity}.
    /// </summary>
    public class cConsulta_Inventario : UserControl
    {
        public delegate void delegado(object[] fila);
        private delegado cantidadSolicitada;
        /// <summary>
        /// Subscribing is what puts the quantity box and request button on the control. Without a
        /// handler, that panel is never shown and no request can be made.
        /// </summary>
        public event delegado OnCantidadSolicitadaCorrectamente
        {
            add { cantidadSolicitada += value; Controls.Add(pnlSolicitud); }
            remove { cantidadSolicitada -= value; }
        }

        public PgSqlConnection Connection { get; set; }
        public string Sucursal { get; set; }

        private string sCodigoProducto = "";
        private readonly DataTable dtInventario = new DataTable("inventario");
        private UltraGrid grdInventario;
        private UltraNumericEditor txtCantidad;
        private UltraButton cmdSolicitar;
        private readonly Panel pnlSolicitud = new Panel { Dock = DockStyle.Bottom, Height = 26 };

        public cConsulta_Inventario()
        {
            dtInventario.Columns.Add("sucursal", typeof(string));
            dtInventario.Columns.Add("descripcion", typeof(string));
            dtInventario.Columns.Add("existencia", typeof(int));

            grdInventario = new UltraGrid { Dock = DockStyle.Fill, Text = "Inventario por Sucursal", DataSource = dtInventario };
            txtCantidad = new UltraNumericEditor { Dock = DockStyle.Left, Width = 80, Value = 1 };
            cmdSolicitar = new UltraButton { Dock = DockStyle.Fill, Text = "Solicitar a la sucursal" };
            cmdSolicitar.Click += cmdSolicitar_Click;
            pnlSolicitud.Controls.Add(cmdSolicitar);
            pnlSolicitud.Controls.Add(txtCantidad);
            Controls.Add(grdInventario);
        }

        /// <summary>Shows the stock of the product in each branch; "" empties the list.</summary>
        public void LoadData(string codigoProducto)
        {
            // The trimmed code is kept so that a later request is for the product currently
            // listed.
            sCodigoProducto = (codigoProducto ?? "").Trim();
            dtInventario.Clear();
            if (sCodigoProducto == "" || Connection == null)
                return;
            // Starting from localidades means every active branch appears, sorted by branch code,
            // with 0 where it has no inventory row.
            PgSqlCommand cmd = new PgSqlCommand(@"select l.sucursal, l.descripcion, coalesce(i.existencia, 0) as existencia
                                                  from public.localidades l
                                                  left join public.inventario i on i.sucursal = l.sucursal and i.codigoproducto = :codigoproducto
                                                  where l.activa
                                                  order by l.sucursal", Connection);
            cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = sCodigoProducto;
            new PgSqlDataAdapter(cmd).Fill(dtInventario);
        }

        private void cmdSolicitar_Click(object sender, EventArgs e)
        {
            UltraGridRow fila = grdInventario.ActiveRow;
            if (fila == null)
            {
                CajaDialogo.Warning("Seleccione la sucursal a la que se solicita el producto.");
                return;
            }
            string sucursalOrigen = fila.Cells["sucursal"].Value.ToString();
            // An empty quantity box converts to 0, which the check below rejects.
            int cantidad = Convert.ToInt32(txtCantidad.Value);
            if (sucursalOrigen == Sucursal)
            {
                CajaDialogo.Warning("No se puede solicitar el producto a la misma sucursal.");
                return;
            }
            // Example: with 5 in stock, quantities 1 to 5 pass while 0 or 6 are refused. A branch
            // showing 0 refuses every amount.
            if (cantidad <= 0 || cantidad > Convert.ToInt32(fila.Cells["existencia"].Value))
            {
                CajaDialogo.Warning("La cantidad solicitada debe ser mayor que cero y no mayor que la existencia de la sucursal.");
                return;
            }
            // The array order is origin branch, this branch as destination, product code,
            // quantity; handlers must index it in that order.
            if (cantidadSolicitada != null)
                cantidadSolicitada(new object[] { sucursalOrigen, Sucursal, sCodigoProducto, cantidad });
        }
    }
}
