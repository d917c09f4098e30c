using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Galnelin.Core.Compras_Dashboard.Componentes;
using Galnelin.Core.Users_Login;
using Infragistics.Win.UltraWinGrid;

// Plays the purchasing dashboard's part for its product list (ctlListarProductos): a plain window that builds the
// list for the filter and parameters of the arguments, hands it F2 (search) and F4 (suggested quantity), shows the
// product that the user opens, and closes when the user goes back.
static class ListaCompras
{
    /// <summary>
    /// Arguments: the filter (ctlPrincipal.TIPOS_FILTRO), then key=value pairs: proveedor, pedido, cotizacion,
    /// variabilidad (the gap list's type), anterior and actual (variability change), fecha (sales), desde and hasta
    /// (contributions, day-first dates), duplicados, todo.
    /// </summary>
    public static Form Ventana(string[] argumentos, PgSqlConnection conexion, Sucursal sucursal, UsersLogin usuario)
    {
        var filtro = (ctlPrincipal.TIPOS_FILTRO)Enum.Parse(typeof(ctlPrincipal.TIPOS_FILTRO), argumentos.Length > 0 ? argumentos[0] : "NINGUNO", true);
        var valores = argumentos.Skip(1).Select(a => a.Split(new[] { '=' }, 2)).ToDictionary(a => a[0].ToLowerInvariant(), a => a.Length > 1 ? a[1] : "");
        Func<string, string> texto = clave => valores.TryGetValue(clave, out string v) ? v : "";
        Func<string, int> entero = clave => texto(clave) == "" ? 0 : int.Parse(texto(clave));
        Func<string, DateTime> fecha = clave => texto(clave) == "" ? DateTime.Today : DateTime.Parse(texto(clave), CultureInfo.CurrentCulture);

        var lista = new ctlListarProductos { Dock = DockStyle.Fill, Pro_TipoVariabilidad = entero("variabilidad") };
        var estado = new StatusStrip();
        var producto = new ToolStripStatusLabel();
        estado.Items.Add(producto);
        var ventana = new Form { Text = "Compras: " + filtro, Size = new Size(1100, 650), KeyPreview = true };
        ventana.Controls.Add(lista);
        ventana.Controls.Add(estado);

        ventana.KeyDown += (s, e) =>
        {
            // The dashboard takes its shortcuts: the grid does not also open its cell's editor on F2.
            if (e.KeyCode == Keys.F2) { lista.PresionaTeclaF2(s, e); e.Handled = true; }
            if (e.KeyCode == Keys.F4) { lista.PresionaTeclaF4(s, e); e.Handled = true; }
            if (e.KeyCode == Keys.Escape)
            {
                lista.CerrarPopupBusqueda(s, e);
                lista.CerrarPopupCantSugerida(s, e);
            }
        };
        lista.OnSeleccionProducto += (s, e) =>
        {
            var fila = s as UltraGridRow;
            if (fila != null)
                producto.Text = fila.Cells["codigoproducto"].Text + "  " + fila.Cells["oem"].Text + "  " + fila.Cells["descripcion"].Text;
        };
        // Going back leaves the list once its handler is done; the window is disposed rather than closed, since
        // Mono validates every box of a closing window (the list's empty percentage box too).
        lista.OnIrAtras += (s, e) => ventana.BeginInvoke((Action)ventana.Dispose);
        if (filtro == ctlPrincipal.TIPOS_FILTRO.NIVEL_GAP)
        {
            // The gap list fills the dashboard's own grid (grDetalle), which the dashboard shows in place of the list
            // and whose rows it marks as worked through the list.
            lista.grDetalle.Dock = DockStyle.Fill;
            lista.grDetalle.Visible = true;
            lista.grDetalle.BringToFront();
            lista.grDetalle.ClickCell += (s, e) =>
            {
                if (e.Cell.Column.Key != "seleccionar") return;
                bool trabajado = !Convert.ToBoolean(e.Cell.Value);
                e.Cell.Value = trabajado;
                lista.ActualizarMarcaBolson(trabajado, usuario.CodigoEmpleado, Convert.ToInt32(e.Cell.Row.Cells["detalleid"].Value), e.Cell.Row);
            };
        }
        ventana.Shown += (s, e) => lista.ConstruirControl(conexion, sucursal.NumSucursal, usuario, filtro, texto("pedido"), texto("proveedor"),
            entero("anterior"), entero("actual"), fecha("fecha"), fecha("desde"), fecha("hasta"), texto("cotizacion"),
            texto("duplicados") == "si", false, texto("todo") == "si");
        return ventana;
    }
}
