/*
 * Drives the order-from-contributions screen and the contributions query against the shared test
 * database, checking both what the screens show and the rows they write. Each test makes its own
 * branch, employee, products and contributions through the Apoyo helpers, and their unique codes
 * keep tests apart in one database. Pantalla opens the order screen for a fresh branch and user,
 * and closes the form and then its connection on dispose. Cargar and Activar call private handlers
 * inside Apoyo.Dialogos, so message boxes raised while loading get answered instead of blocking
 * the test thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bodega;
using Bodega.Control;
using Devart.Data.PostgreSql;
using Galnelin.Bodega.AdminProductos.Componentes;
using Galnelin.Bodega.V2.Compra.Componentes;
using Galnelin.Core.BarcodeReader.Compras;
using Galnelin.Core.Users_Login;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

// The orders based on contributions (frmPedidoBasadoEnAportaciones) and the contributions query
// (frmConsultaAportaciones).
public class BodegaPedidoTests
{
    /// <summary>
    /// Owns one open order screen for a new branch and a new employee; a using block makes Dispose
    /// close the form before the connection the form was given.
    /// </summary>
    class Pantalla : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the connection and branch already
        /// exist when the constructor loads the user through that connection.
        /// </summary>
        public PgSqlConnection Conexion = Apoyo.Conexion();
        public string Sucursal = Apoyo.Sucursal();
        public UsersLogin Usuario;
        public frmPedidoBasadoEnAportaciones Forma;
        /// <summary>
        /// The grid is read by reflection on every access, so it always returns whatever the form's
        /// private field holds at that moment.
        /// </summary>
        public UltraGrid Grid => Apoyo.Campo<UltraGrid>(Forma, "grdDetalle");

        public Pantalla()
        {
            Usuario = Apoyo.Usuario(Conexion);
            Forma = new frmPedidoBasadoEnAportaciones(Conexion, Sucursal, Usuario);
            // Show and then Esperar let the form's load events and queued messages run before a
            // test touches any control.
            Forma.Show();
            Apoyo.Esperar();
        }

        /// <summary>
        /// Calls the load button's private click handler directly; which rows appear depends on the
        /// radio buttons and check box the test set beforehand.
        /// </summary>
        public void Cargar() => Apoyo.Dialogos(() => Apoyo.Invocar(Forma, "cmdCargarAportaciones_Click", Forma, EventArgs.Empty));

        /// <summary>
        /// First throws when the part has no row, so a missing part fails the test at this lookup.
        /// </summary>
        public UltraGridRow Fila(string numeroParte) => Grid.Rows.First(r => Equals(r.Cells["numero_parte"].Value, numeroParte));

        /// <summary>Makes the part's row the active one, as a click on it does.</summary>
        public void Activar(string numeroParte) =>
            Apoyo.Dialogos(() =>
            {
                // Setting ActiveRow raises the grid's activation events; Esperar inside Dialogos
                // lets their queued work and any message boxes finish before the caller inspects
                // the panels.
                Grid.ActiveRow = Fila(numeroParte);
                Apoyo.Esperar();
            });

        public void Dispose()
        {
            // The form goes first because it was built on this connection.
            Forma.Dispose();
            Conexion.Close();
        }
    }

    /// <summary>A contribution of the part already reviewed with its product.</summary>
    static int Trabajada(string sucursal, string numeroParte, string producto, bool trabajadaCompras = false)
    {
        // The contribution is automatic (not manual), comes from a new seller of the branch and is
        // linked to the given product.
        int id = Apoyo.Aportacion(sucursal, numeroParte, "NGK", false, producto);
        // Always marks the detail as reviewed; trabajadaCompras additionally sets the purchasing
        // mark, which the load test expects to color the row light blue or to hide it.
        Apoyo.Sql("update aportaciones.aportaciones_detalle set trabajada = true, trabajada_compras = :p1 where aportacion_detalle_id = :p0", id, trabajadaCompras);
        return id;
    }

    /// <summary>
    /// Five reviewed contributions: two for part dos and one for otraParte share one product, while
    /// una and hecha each have their own product, and only hecha carries the purchasing mark.
    /// </summary>
    [Fact]
    public void CargarAportaciones_TodasOcultandoTrabajadasOSoloDuplicados()
    {
        using (var p = new Pantalla())
        {
            string dos = Apoyo.Unico(), una = Apoyo.Unico(), hecha = Apoyo.Unico(), otraParte = Apoyo.Unico();
            string producto = Apoyo.Producto(dos, "NGK");
            Trabajada(p.Sucursal, dos, producto);
            Trabajada(p.Sucursal, dos, producto);
            Trabajada(p.Sucursal, otraParte, producto);
            Trabajada(p.Sucursal, una, Apoyo.Producto(una, "NGK"));
            Trabajada(p.Sucursal, hecha, Apoyo.Producto(hecha, "NGK"), true);

            Apoyo.Campo<RadioButton>(p.Forma, "rdMostrarTodas").Checked = true;
            p.Cargar();
            // The two contributions of dos collapse into one row whose cantidadpedida counts them,
            // giving 2.
            Assert.Equal(2, p.Fila(dos).Cells["cantidadpedida"].Value);
            Assert.Equal(Color.LightBlue, p.Fila(hecha).CellAppearance.BackColor);

            // The hide option drops parts with the purchasing mark, such as hecha, but keeps the
            // others, such as una.
            Apoyo.Campo<RadioButton>(p.Forma, "rdOcultarAportaciones").Checked = true;
            p.Cargar();
            Assert.DoesNotContain(p.Grid.Rows, r => Equals(r.Cells["numero_parte"].Value, hecha));
            Assert.Contains(p.Grid.Rows, r => Equals(r.Cells["numero_parte"].Value, una));

            // With duplicates checked, only parts whose product is shared with another part stay:
            // dos and otraParte both map to producto, while una, alone on its product, is dropped.
            Apoyo.Campo<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(p.Forma, "chkDuplicados").Checked = true;
            p.Cargar();
            // OrderBy on x == otraParte puts false before true, so the result is [dos, otraParte]
            // whatever the grid order is; for example [otraParte, dos] is reordered to [dos,
            // otraParte].
            Assert.Equal(new[] { dos, otraParte }, p.Grid.Rows.Where(r => Equals(r.Cells["codigoproducto"].Value, producto))
                                                              .Select(r => (string)r.Cells["numero_parte"].Value).OrderBy(x => x == otraParte).ToArray());
            Assert.DoesNotContain(p.Grid.Rows, r => Equals(r.Cells["numero_parte"].Value, una));
        }
    }

    /// <summary>
    /// Clicking a row's trabajada check box must write the purchasing mark and the employee code to
    /// that contribution and recolor the row.
    /// </summary>
    [Fact]
    public void MarcarTrabajada_GuardaLaMarcaDeComprasDelRangoYColoreaLaFila()
    {
        using (var p = new Pantalla())
        {
            string oem = Apoyo.Unico();
            int id = Trabajada(p.Sucursal, oem, Apoyo.Producto(oem, "NGK"));
            p.Cargar();
            UltraGridRow fila = p.Fila(oem);
            DataGridView vista = p.Grid;
            Apoyo.Esperar();
            DataGridViewCell casilla = vista.Rows.Cast<DataGridViewRow>().Single(r => r.Tag == fila).Cells.Cast<DataGridViewCell>()
                                            .Single(c => c.OwningColumn.Name.EndsWith(":trabajada"));
            Rectangle caja = vista.GetCellDisplayRectangle(casilla.ColumnIndex, casilla.RowIndex, false);
            var clic = new MouseEventArgs(MouseButtons.Left, 1, caja.X + caja.Width / 2, caja.Y + caja.Height / 2, 0);

            // the user clicks the row's check box
            Assert.Empty(Apoyo.Dialogos(() =>
            {
                // The three mouse handlers run in the order a real left click raises them; the
                // enclosing Assert.Empty requires that none of them shows a message box.
                foreach (string paso in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
                    Apoyo.Invocar(vista, paso, clic);
            }));

            // The values are read back through a separate connection, so they must have reached
            // the database, not only the grid.
            Assert.Equal(true, Apoyo.Sql("select trabajada_compras from aportaciones.aportaciones_detalle where aportacion_detalle_id = :p0", id));
            Assert.Equal(p.Usuario.CodigoEmpleado, Apoyo.Sql("select codigoempleado_compras from aportaciones.aportaciones_detalle where aportacion_detalle_id = :p0", id));
            // The same light blue that marks rows loaded with the purchasing flag.
            Assert.Equal(Color.LightBlue, fila.CellAppearance.BackColor);
        }
    }

    [Fact]
    public void ActivarFila_PestanasConColoresYPaneles()
    {
        using (var p = new Pantalla())
        {
            string oem = Apoyo.Unico();
            string producto = Apoyo.Producto(oem, "NGK");
            string combo = Apoyo.Producto(Apoyo.Unico(), "NGK");
            string inhabilitado = Apoyo.Producto(Apoyo.Unico(), "NGK");
            // One of the two linked products is disabled, so the tab colors below can be told
            // apart.
            Apoyo.Sql("update public.producto set inhabilitado = true where codigoproducto = :p0", inhabilitado);
            Apoyo.Sql("insert into public.t_producto_producto (codigoproducto_b, codigoproducto_r, tipo) values (:p0, :p1, 'C'), (:p0, :p2, 'E')", producto, combo, inhabilitado);
            string proveedor = "PR" + Apoyo.Unico();
            Apoyo.Sql("insert into public.proveedores values (:p0, 'PROVEEDOR ' || :p0)", proveedor);
            // Gives the product one supplier at cost 12.5, which the supplier panel must list
            // after activation.
            Apoyo.Sql("insert into public.producto_proveedor values (:p0, :p1, 12.5)", producto, proveedor);
            Trabajada(p.Sucursal, oem, producto);
            p.Cargar();

            // Activating the row fills the tab strip and the side panels from the row's product.
            p.Activar(oem);

            var pestanas = Apoyo.Campo<UltraTabControl>(p.Forma, "uTabPrincipal").Tabs.Cast<UltraTab>().ToList();
            // Tabs are keyed by product code: the row's own product first, then the linked
            // products in the order the links were inserted here.
            Assert.Equal(new[] { producto, combo, inhabilitado }, pestanas.Select(t => t.Key).ToArray());
            // The own product's tab is bold; the 'C'-linked tab is light sky blue, and the
            // disabled product's tab is gainsboro.
            Assert.Equal(Infragistics.Win.DefaultableBoolean.True, pestanas[0].Appearance.FontData.Bold);
            Assert.Equal(Color.LightSkyBlue, pestanas[1].Appearance.BackColor);
            Assert.Equal(Color.Gainsboro, pestanas[2].Appearance.BackColor);
            var proveedores = Apoyo.Campo<cConsulta_Proveedores>(p.Forma, "cConsulta_Proveedores1");
            Assert.Equal(proveedor, proveedores.Controls.OfType<UltraGrid>().Single().Rows.Single().Cells["codigoproveedor"].Value);
            var estadisticas = Apoyo.Campo<cConsultaEstadisticasAportaciones>(p.Forma, "cConsultaEstadisticasAportaciones1");
            // The per-branch statistics grid sits in the second panel of the control's split
            // container.
            UltraGrid sucursales = estadisticas.Controls.OfType<SplitContainer>().Single().Panel2.Controls.OfType<UltraGrid>().Single();
            // Exactly one contribution exists for this branch, the one made by Trabajada above.
            Assert.Equal(1, sucursales.Rows.Single(r => Equals(r.Cells["sucursal"].Value, p.Sucursal)).Cells["aportaciones"].Value);
            Assert.Contains(producto, Apoyo.Campo<cConsulta_DatosProducto>(p.Forma, "cConsulta_DatosProducto1").Controls[0].Text);
        }
    }

    [Fact]
    public void PedidoRealizado_QuedaEnTransitoYEnElControlDePedidosQuePuedeAnularlo()
    {
        using (var p = new Pantalla())
        {
            string oem = Apoyo.Unico();
            string producto = Apoyo.Producto(oem, "NGK");
            string proveedor = "PR" + Apoyo.Unico();
            Apoyo.Sql("insert into public.proveedores values (:p0, 'PROVEEDOR ' || :p0)", proveedor);
            Trabajada(p.Sucursal, oem, producto);
            p.Cargar();
            p.Activar(oem);

            var pestanas = Apoyo.Campo<UltraTabControl>(p.Forma, "uTabPrincipal");
            // Selecting the product's tab decides which product the order panel targets;
            // pedido.CodigoProducto is checked against it below.
            pestanas.SelectedTab = pestanas.Tabs[producto];
            var pedido = Apoyo.Campo<cConsulta_Pedido>(p.Forma, "cConsulta_Pedido1");
            Apoyo.Campo<UltraCombo>(pedido, "cmbProveedor").Value = proveedor;
            Apoyo.Campo<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(pedido, "txtCantidad").Value = 6;
            Apoyo.Campo<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(pedido, "txtCosto").Value = 12.5m;
            // Places the order with the supplier, quantity 6 and cost 12.5 set above.
            Apoyo.Dialogos(() => Apoyo.Invocar(pedido, "cmdRealizarPedido_Click", pedido, EventArgs.Empty));

            // The order is found by product and supplier, because its number is not known to the
            // test.
            Assert.Equal(6, Apoyo.Sql("select pd.cantidad from public.pedidos_detalle pd join public.pedidos pe using (numero_pedido) where pd.codigoproducto = :p0 and pe.codigoproveedor = :p1", producto, proveedor));
            Assert.Equal(12.5m, Apoyo.Sql("select pd.costo from public.pedidos_detalle pd join public.pedidos pe using (numero_pedido) where pd.codigoproducto = :p0 and pe.codigoproveedor = :p1", producto, proveedor));
            Assert.Equal(producto, pedido.CodigoProducto);
            var control = Apoyo.Campo<cControlPedidoAportaciones_Core>(p.Forma, "cControlPedidoAportaciones_Core1");
            // Loads the product's order lines; exactly one is expected, because one order was
            // placed.
            Apoyo.Dialogos(() => control.CargarDatos(producto, oem, "NGK"));
            UltraGrid lineas = control.Controls.OfType<UltraGrid>().Single();
            lineas.ActiveRow = lineas.Rows.Single();
            Assert.Equal(proveedor, control.CodigoProveedor);

            // The annul handler runs on the active line, whose supplier was just checked.
            Apoyo.Dialogos(() => Apoyo.Invocar(control, "cmdAnular_Click", control, EventArgs.Empty));

            // After annulment, no detail lines remain for the product, and the tab strip holds
            // only the product's own tab.
            Assert.Equal(0L, Apoyo.Sql("select count(*) from public.pedidos_detalle where codigoproducto = :p0", producto));
            Assert.Equal(new[] { producto }, pestanas.Tabs.Cast<UltraTab>().Select(t => t.Key).ToArray());
        }
    }

    [Fact]
    public void SolicitarExistencia_AgregaAlListadoQueSeGuardaAlCerrarYMostrarOcultarPaneles()
    {
        string archivo;
        string origen = Apoyo.Sucursal();
        string producto = Apoyo.Producto(Apoyo.Unico(), "NGK");
        // Stock of 9 in another branch, so that branch appears as a source to request from.
        Apoyo.Sql("insert into public.inventario values (:p0, :p1, 9)", origen, producto);
        using (var p = new Pantalla())
        {
            // The request list is saved per branch under the local application data folder.
            archivo = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Galnelin", "ProductosSolicitados_" + p.Sucursal + ".xml");
            var inventario = Apoyo.Campo<cConsulta_Inventario>(p.Forma, "cConsulta_Inventario1");
            inventario.LoadData(producto);
            UltraGrid existencias = inventario.Controls.OfType<UltraGrid>().Single();
            existencias.ActiveRow = existencias.Rows.First(r => Equals(r.Cells["sucursal"].Value, origen));
            // Requesting from the active stock row adds the product to the screen's request list.
            Apoyo.Dialogos(() => Apoyo.Invocar(inventario, "cmdSolicitar_Click", inventario, EventArgs.Empty));

            var mostrar = Apoyo.Campo<CheckBox>(p.Forma, "chkTransito");
            // Clearing and then setting the check box hides and then shows the in-transit tile.
            mostrar.Checked = false;
            Assert.False(Apoyo.Campo<Infragistics.Win.Misc.UltraTile>(p.Forma, "tile_transito").Visible);
            mostrar.Checked = true;
            Assert.True(Apoyo.Campo<Infragistics.Win.Misc.UltraTile>(p.Forma, "tile_transito").Visible);

            // Closing the form is what writes the list file; the assertion after the using block
            // reads that file.
            p.Forma.Close();
        }

        Assert.Contains(producto, File.ReadAllText(archivo));
    }

    [Fact]
    public void Consulta_SucursalesVendedoresPestanasYDetalle()
    {
        string sucursal = Apoyo.Sucursal();
        string oem = Apoyo.Unico();
        // One automatic contribution and one manual one, each from its own new seller of the
        // branch.
        int laser = Apoyo.Aportacion(sucursal, oem, "NGK");
        Apoyo.Aportacion(sucursal, Apoyo.Unico(), "NGK", true);
        // The lost sale of 4 is filed under the automatic contribution's seller, so it belongs to
        // a seller of this branch.
        string vendedorLaser = (string)Apoyo.Sql("select a.aportante from aportaciones.aportaciones a join aportaciones.aportaciones_detalle d using (archivoid) where d.aportacion_detalle_id = :p0", laser);
        string producto = Apoyo.Producto(Apoyo.Unico(), "NGK");
        Apoyo.Sql("insert into aportaciones.ventas_perdidas (codigoproducto, cantidad, sucursal, codigovendedor) values (:p0, 4, :p1, :p2)", producto, sucursal, vendedorLaser);
        using (PgSqlConnection conexion = Apoyo.Conexion())
        {
            var consulta = new frmConsultaAportaciones(conexion, sucursal);
            consulta.Show();
            Apoyo.Esperar();
            var datos = Apoyo.Campo<Bodega.Datasets.dsConsultaAportaciones>(consulta, "dsConsultaAportaciones1");
            var sucursales = Apoyo.Campo<UltraCombo>(consulta, "cbxSucursal");
            sucursales.Value = sucursal;
            Apoyo.Esperar();
            // 'Todos' and the branch's two sellers
            Assert.Equal(3, datos.vendedores.Rows.Count);

            // The range is today only, which the test expects to include the contributions it has
            // just made.
            Apoyo.Campo<Infragistics.Win.UltraWinSchedule.UltraCalendarCombo>(consulta, "dtFechaDesde").Value = DateTime.Today;
            Apoyo.Campo<Infragistics.Win.UltraWinSchedule.UltraCalendarCombo>(consulta, "dtFechaHasta").Value = DateTime.Today;
            Apoyo.Invocar(consulta, "cmdCargarDatos_Click", consulta, EventArgs.Empty);
            UltraGrid laserCat = Apoyo.Campo<UltraGrid>(consulta, "grLaserCat");
            UltraGridRow fila = laserCat.Rows.Single();
            // The grid counts only the automatic contribution, 1; the manual one shows up under
            // the next tab instead.
            Assert.Equal(1, fila.Cells["total"].Value);
            var tabs = Apoyo.Campo<TabControl>(consulta, "tabDetalle");
            // Selecting a tab is what fills its table in the dataset, so each check follows its
            // selection.
            tabs.SelectedIndex = 1;
            Assert.Equal(1, datos.apManuales.Rows.Count);
            tabs.SelectedIndex = 2;
            Assert.Equal(4, datos.apVentasPerdidas.Rows.Cast<System.Data.DataRow>().Single()["cantidad"]);

            // The ver_detalle cell button opens the detail form without a modal loop, so it is
            // found among the open forms.
            Apoyo.Invocar(consulta, "grLaserCat_ClickCellButton", laserCat, new CellEventArgs(fila.Cells["ver_detalle"]));
            var detalle = Application.OpenForms.OfType<frmDetalleAportaciones>().Single();
            Assert.Equal(oem, detalle.Controls.OfType<UltraGrid>().Single().Rows.Single().Cells["numero_parte"].Value);
            // Disposed explicitly, because neither form is owned by the using block.
            detalle.Dispose();
            consulta.Dispose();
        }
    }
}
