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

// Issue 11: the orders based on contributions (frmPedidoBasadoEnAportaciones) and the contributions query
// (frmConsultaAportaciones).
public class BodegaPedidoTests
{
    class Pantalla : IDisposable
    {
        public PgSqlConnection Conexion = Bodega.Conexion();
        public string Sucursal = Bodega.Sucursal();
        public UsersLogin Usuario;
        public frmPedidoBasadoEnAportaciones Forma;
        public UltraGrid Grid => Bodega.Campo<UltraGrid>(Forma, "grdDetalle");

        public Pantalla()
        {
            Usuario = Bodega.Usuario(Conexion);
            Forma = new frmPedidoBasadoEnAportaciones(Conexion, Sucursal, Usuario);
            Forma.Show();
            Bodega.Esperar();
        }

        public void Cargar() => Bodega.Dialogos(() => Bodega.Invocar(Forma, "cmdCargarAportaciones_Click", Forma, EventArgs.Empty));

        public UltraGridRow Fila(string numeroParte) => Grid.Rows.First(r => Equals(r.Cells["numero_parte"].Value, numeroParte));

        public void Dispose()
        {
            Forma.Dispose();
            Conexion.Close();
        }
    }

    /// <summary>A contribution of the part already reviewed with its product.</summary>
    static int Trabajada(string sucursal, string numeroParte, string producto, bool trabajadaCompras = false)
    {
        int id = Bodega.Aportacion(sucursal, numeroParte, "NGK", false, producto);
        Bodega.Sql("update aportaciones.aportaciones_detalle set trabajada = true, trabajada_compras = :p1 where aportacion_detalle_id = :p0", id, trabajadaCompras);
        return id;
    }

    [Fact]
    public void CargarAportaciones_TodasOcultandoTrabajadasOSoloDuplicados()
    {
        using (var p = new Pantalla())
        {
            string dos = Bodega.Unico(), una = Bodega.Unico(), hecha = Bodega.Unico(), otraParte = Bodega.Unico();
            string producto = Bodega.Producto(dos, "NGK");
            Trabajada(p.Sucursal, dos, producto);
            Trabajada(p.Sucursal, dos, producto);
            Trabajada(p.Sucursal, otraParte, producto);
            Trabajada(p.Sucursal, una, Bodega.Producto(una, "NGK"));
            Trabajada(p.Sucursal, hecha, Bodega.Producto(hecha, "NGK"), true);

            Bodega.Campo<RadioButton>(p.Forma, "rdMostrarTodas").Checked = true;
            p.Cargar();
            Assert.Equal(2, p.Fila(dos).Cells["cantidadpedida"].Value);
            Assert.Equal(Color.LightBlue, p.Fila(hecha).CellAppearance.BackColor);

            Bodega.Campo<RadioButton>(p.Forma, "rdOcultarAportaciones").Checked = true;
            p.Cargar();
            Assert.DoesNotContain(p.Grid.Rows, r => Equals(r.Cells["numero_parte"].Value, hecha));
            Assert.Contains(p.Grid.Rows, r => Equals(r.Cells["numero_parte"].Value, una));

            Bodega.Campo<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(p.Forma, "chkDuplicados").Checked = true;
            p.Cargar();
            Assert.Equal(new[] { dos, otraParte }, p.Grid.Rows.Where(r => Equals(r.Cells["codigoproducto"].Value, producto))
                                                              .Select(r => (string)r.Cells["numero_parte"].Value).OrderBy(x => x == otraParte).ToArray());
            Assert.DoesNotContain(p.Grid.Rows, r => Equals(r.Cells["numero_parte"].Value, una));
        }
    }

    [Fact]
    public void MarcarTrabajada_GuardaLaMarcaDeComprasDelRangoYColoreaLaFila()
    {
        using (var p = new Pantalla())
        {
            string oem = Bodega.Unico();
            int id = Trabajada(p.Sucursal, oem, Bodega.Producto(oem, "NGK"));
            p.Cargar();
            UltraGridRow fila = p.Fila(oem);
            fila.Cells["trabajada"].Value = true;

            Bodega.Dialogos(() => Bodega.Invocar(p.Forma, "grdDetalle_CellChange_1", p.Grid, new CellEventArgs(fila.Cells["trabajada"])));

            Assert.Equal(true, Bodega.Sql("select trabajada_compras from aportaciones.aportaciones_detalle where aportacion_detalle_id = :p0", id));
            Assert.Equal(p.Usuario.CodigoEmpleado, Bodega.Sql("select codigoempleado_compras from aportaciones.aportaciones_detalle where aportacion_detalle_id = :p0", id));
            Assert.Equal(Color.LightBlue, fila.CellAppearance.BackColor);
        }
    }

    [Fact]
    public void ActivarFila_PestanasConColoresYPaneles()
    {
        using (var p = new Pantalla())
        {
            string oem = Bodega.Unico();
            string producto = Bodega.Producto(oem, "NGK");
            string combo = Bodega.Producto(Bodega.Unico(), "NGK");
            string inhabilitado = Bodega.Producto(Bodega.Unico(), "NGK");
            Bodega.Sql("update public.producto set inhabilitado = true where codigoproducto = :p0", inhabilitado);
            Bodega.Sql("insert into public.t_producto_producto (codigoproducto_b, codigoproducto_r, tipo) values (:p0, :p1, 'C'), (:p0, :p2, 'E')", producto, combo, inhabilitado);
            string proveedor = "PR" + Bodega.Unico();
            Bodega.Sql("insert into public.proveedores values (:p0, 'PROVEEDOR ' || :p0)", proveedor);
            Bodega.Sql("insert into public.producto_proveedor values (:p0, :p1, 12.5)", producto, proveedor);
            Trabajada(p.Sucursal, oem, producto);
            p.Cargar();

            p.Grid.ActiveRow = p.Fila(oem);
            Bodega.Dialogos(() => Bodega.Esperar());

            var pestanas = Bodega.Campo<UltraTabControl>(p.Forma, "uTabPrincipal").Tabs.Cast<UltraTab>().ToList();
            Assert.Equal(new[] { producto, combo, inhabilitado }, pestanas.Select(t => t.Key).ToArray());
            Assert.Equal(Infragistics.Win.DefaultableBoolean.True, pestanas[0].Appearance.FontData.Bold);
            Assert.Equal(Color.LightSkyBlue, pestanas[1].Appearance.BackColor);
            Assert.Equal(Color.Gainsboro, pestanas[2].Appearance.BackColor);
            var proveedores = Bodega.Campo<cConsulta_Proveedores>(p.Forma, "cConsulta_Proveedores1");
            Assert.Equal(proveedor, proveedores.Controls.OfType<UltraGrid>().Single().Rows.Single().Cells["codigoproveedor"].Value);
            var estadisticas = Bodega.Campo<cConsultaEstadisticasAportaciones>(p.Forma, "cConsultaEstadisticasAportaciones1");
            UltraGrid sucursales = estadisticas.Controls.OfType<SplitContainer>().Single().Panel2.Controls.OfType<UltraGrid>().Single();
            Assert.Equal(1, sucursales.Rows.Single(r => Equals(r.Cells["sucursal"].Value, p.Sucursal)).Cells["aportaciones"].Value);
            Assert.Contains(producto, Bodega.Campo<cConsulta_DatosProducto>(p.Forma, "cConsulta_DatosProducto1").Controls[0].Text);
        }
    }

    [Fact]
    public void PedidoRealizado_QuedaEnTransitoYEnElControlDePedidosQuePuedeAnularlo()
    {
        using (var p = new Pantalla())
        {
            string oem = Bodega.Unico();
            string producto = Bodega.Producto(oem, "NGK");
            string proveedor = "PR" + Bodega.Unico();
            Bodega.Sql("insert into public.proveedores values (:p0, 'PROVEEDOR ' || :p0)", proveedor);
            Trabajada(p.Sucursal, oem, producto);
            p.Cargar();
            p.Grid.ActiveRow = p.Fila(oem);
            Bodega.Dialogos(() => Bodega.Esperar());

            var pedido = Bodega.Campo<cConsulta_Pedido>(p.Forma, "cConsulta_Pedido1");
            Bodega.Campo<UltraCombo>(pedido, "cmbProveedor").Value = proveedor;
            Bodega.Campo<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(pedido, "txtCantidad").Value = 6;
            Bodega.Dialogos(() => Bodega.Invocar(pedido, "cmdRealizarPedido_Click", pedido, EventArgs.Empty));

            Assert.Equal(6, Bodega.Sql("select pd.cantidad from public.pedidos_detalle pd join public.pedidos pe using (numero_pedido) where pd.codigoproducto = :p0 and pe.codigoproveedor = :p1", producto, proveedor));
            Assert.Equal(producto, pedido.CodigoProducto);
            var control = Bodega.Campo<cControlPedidoAportaciones_Core>(p.Forma, "cControlPedidoAportaciones_Core1");
            Bodega.Dialogos(() => control.CargarDatos(producto, oem, "NGK"));
            UltraGrid lineas = control.Controls.OfType<UltraGrid>().Single();
            lineas.ActiveRow = lineas.Rows.Single();
            Assert.Equal(proveedor, control.CodigoProveedor);

            Bodega.Dialogos(() => Bodega.Invocar(control, "cmdAnular_Click", control, EventArgs.Empty));

            Assert.Equal(0L, Bodega.Sql("select count(*) from public.pedidos_detalle where codigoproducto = :p0", producto));
            Assert.Equal(new[] { producto }, Bodega.Campo<UltraTabControl>(p.Forma, "uTabPrincipal").Tabs.Cast<UltraTab>().Select(t => t.Key).ToArray());
        }
    }

    [Fact]
    public void SolicitarExistencia_AgregaAlListadoQueSeGuardaAlCerrarYMostrarOcultarPaneles()
    {
        string archivo;
        string origen = Bodega.Sucursal();
        string producto = Bodega.Producto(Bodega.Unico(), "NGK");
        Bodega.Sql("insert into public.inventario values (:p0, :p1, 9)", origen, producto);
        using (var p = new Pantalla())
        {
            archivo = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Galnelin", "ProductosSolicitados_" + p.Sucursal + ".xml");
            var inventario = Bodega.Campo<cConsulta_Inventario>(p.Forma, "cConsulta_Inventario1");
            inventario.LoadData(producto);
            UltraGrid existencias = inventario.Controls.OfType<UltraGrid>().Single();
            existencias.ActiveRow = existencias.Rows.First(r => Equals(r.Cells["sucursal"].Value, origen));
            Bodega.Dialogos(() => Bodega.Invocar(inventario, "cmdSolicitar_Click", inventario, EventArgs.Empty));

            var mostrar = Bodega.Campo<CheckBox>(p.Forma, "chkTransito");
            mostrar.Checked = false;
            Assert.False(Bodega.Campo<Infragistics.Win.Misc.UltraTile>(p.Forma, "tile_transito").Visible);
            mostrar.Checked = true;
            Assert.True(Bodega.Campo<Infragistics.Win.Misc.UltraTile>(p.Forma, "tile_transito").Visible);

            p.Forma.Close();
        }

        Assert.Contains(producto, File.ReadAllText(archivo));
    }

    [Fact]
    public void Consulta_SucursalesVendedoresPestanasYDetalle()
    {
        string sucursal = Bodega.Sucursal();
        string oem = Bodega.Unico();
        int laser = Bodega.Aportacion(sucursal, oem, "NGK");
        Bodega.Aportacion(sucursal, Bodega.Unico(), "NGK", true);
        string vendedorLaser = (string)Bodega.Sql("select a.aportante from aportaciones.aportaciones a join aportaciones.aportaciones_detalle d using (archivoid) where d.aportacion_detalle_id = :p0", laser);
        string producto = Bodega.Producto(Bodega.Unico(), "NGK");
        Bodega.Sql("insert into aportaciones.ventas_perdidas (codigoproducto, cantidad, sucursal, codigovendedor) values (:p0, 4, :p1, :p2)", producto, sucursal, vendedorLaser);
        using (PgSqlConnection conexion = Bodega.Conexion())
        {
            var consulta = new frmConsultaAportaciones(conexion, sucursal);
            consulta.Show();
            Bodega.Esperar();
            var datos = Bodega.Campo<Bodega.Datasets.dsConsultaAportaciones>(consulta, "dsConsultaAportaciones1");
            var sucursales = Bodega.Campo<UltraCombo>(consulta, "cbxSucursal");
            sucursales.Value = sucursal;
            Bodega.Esperar();
            // 'Todos' and the branch's two sellers
            Assert.Equal(3, datos.vendedores.Rows.Count);

            Bodega.Invocar(consulta, "cmdCargarDatos_Click", consulta, EventArgs.Empty);
            UltraGrid laserCat = Bodega.Campo<UltraGrid>(consulta, "grLaserCat");
            UltraGridRow fila = laserCat.Rows.Single();
            Assert.Equal(1, fila.Cells["total"].Value);
            var tabs = Bodega.Campo<TabControl>(consulta, "tabDetalle");
            tabs.SelectedIndex = 1;
            Assert.Equal(1, datos.apManuales.Rows.Count);
            tabs.SelectedIndex = 2;
            Assert.Equal(4, datos.apVentasPerdidas.Rows.Cast<System.Data.DataRow>().Single()["cantidad"]);

            Bodega.Invocar(consulta, "grLaserCat_ClickCellButton", laserCat, new CellEventArgs(fila.Cells["ver_detalle"]));
            var detalle = Application.OpenForms.OfType<frmDetalleAportaciones>().Single();
            Assert.Equal(oem, detalle.Controls.OfType<UltraGrid>().Single().Rows.Single().Cells["numero_parte"].Value);
            detalle.Dispose();
            consulta.Dispose();
        }
    }
}
