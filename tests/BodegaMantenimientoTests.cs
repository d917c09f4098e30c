using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bodega;
using Devart.Data.PostgreSql;
using Galnelin.Bodega.AdminProductos.Componentes;
using Galnelin.Bodega.V2.Compra.Componentes;
using Galnelin.Core.Users_Login;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

// Issue 10: the contributions maintenance (frmMantenimientoAportaciones) and what it opens.
public class BodegaMantenimientoTests
{
    class Pantalla : IDisposable
    {
        public PgSqlConnection Conexion = Bodega.Conexion();
        public string Sucursal = Bodega.Sucursal();
        public UsersLogin Usuario;
        public frmMantenimientoAportaciones Forma;
        public UltraGrid Grid => Bodega.Campo<UltraGrid>(Forma, "grdDetalle");

        public Pantalla()
        {
            Usuario = Bodega.Usuario(Conexion);
            Forma = new frmMantenimientoAportaciones(Conexion, Sucursal, Usuario);
            Forma.Show();
            Bodega.Esperar();
        }

        /// <summary>Loads the pending contributions and waits for the processing that follows.</summary>
        public void Cargar()
        {
            Bodega.Dialogos(() => Bodega.Invocar(Forma, "cmdCargarAportaciones_Click", Forma, EventArgs.Empty));
            BackgroundWorker trabajador = Bodega.Campo<BackgroundWorker>(Forma, "bkgTrabajador");
            Bodega.Esperar(() => !trabajador.IsBusy, 120000);
            Bodega.Esperar();
        }

        public UltraGridRow Fila(int id) => Grid.Rows.First(r => Equals(r.Cells["aportacion_detalle_id"].Value, id));

        public void Boton(UltraGridRow fila, string columna, Action<Form> ventana = null) =>
            Bodega.Dialogos(() => Bodega.Invocar(Forma, "grdDetalle_ClickCellButton", Grid, new CellEventArgs(fila.Cells[columna])), DialogResult.Yes, ventana);

        public void Dispose()
        {
            Forma.Dispose();
            Conexion.Close();
        }
    }

    static object Detalle(string columna, int id) =>
        Bodega.Sql("select " + columna + " from aportaciones.aportaciones_detalle where aportacion_detalle_id = :p0", id);

    [Fact]
    public void CargarAportaciones_TomaElProductoDelOemYMarcaYColoreaSegunElInventario()
    {
        string oem = Bodega.Unico(), oemSinExistencia = Bodega.Unico();
        using (var p = new Pantalla())
        {
            string conExistencia = Bodega.Producto(oem, "BOSCH");
            string sinExistencia = Bodega.Producto(oemSinExistencia, "BOSCH");
            Bodega.Sql("insert into public.inventario values (:p0, :p1, 3)", p.Sucursal, conExistencia);
            int id = Bodega.Aportacion(p.Sucursal, oem, "BOSCH");
            int idSinExistencia = Bodega.Aportacion(p.Sucursal, oemSinExistencia, "bosch");

            p.Cargar();

            UltraGridRow fila = p.Fila(id);
            Assert.Equal(conExistencia, fila.Cells["codigoproducto"].Value);
            Assert.Equal(2, fila.Cells["estado_aportacion_detalle"].Value);
            Assert.Equal(Color.Yellow, fila.Cells["estado_aportacion_detalle"].Appearance.BackColor);
            Assert.Equal(Color.LightGreen, fila.Appearance.BackColor);
            Assert.Equal(conExistencia, Detalle("codigoproducto", id));

            UltraGridRow otra = p.Fila(idSinExistencia);
            Assert.Equal(sinExistencia, otra.Cells["codigoproducto"].Value);
            Assert.Equal(1, otra.Cells["estado_aportacion_detalle"].Value);
            Assert.Equal(Color.Red, otra.Cells["estado_aportacion_detalle"].Appearance.BackColor);
        }
    }

    [Fact]
    public void EditarFila_GuardaCodigoMarcaYEstadosYMarcaComoTrabajada()
    {
        using (var p = new Pantalla())
        {
            int id = Bodega.Aportacion(p.Sucursal, Bodega.Unico(), "NGK");
            string producto = Bodega.Producto(Bodega.Unico(), "NGK");
            Bodega.Sql("insert into public.producto_marcas values (:p0) on conflict do nothing", "DENSO");
            p.Cargar();
            UltraGridRow fila = p.Fila(id);
            p.Grid.ActiveRow = fila;

            Bodega.Dialogos(() => fila.Cells["codigoproducto"].Value = producto);
            Bodega.Dialogos(() => fila.Cells["marca"].Value = "DENSO");
            fila.Cells["estadoid"].Value = 2;
            fila.Cells["estado_aportacion_detalle"].Value = 3;
            Bodega.Dialogos(() => fila.Update());
            Bodega.Dialogos(() => fila.Cells["trabajada"].Value = true);

            Assert.Equal(producto, Detalle("codigoproducto", id));
            Assert.Equal("DENSO", Detalle("marca", id));
            Assert.Equal(2, Detalle("estadoid", id));
            Assert.Equal(3, Detalle("estado_aportacion_detalle", id));
            Assert.Equal(true, Detalle("trabajada", id));
        }
    }

    [Fact]
    public void EditarFila_RechazaUnProductoQueNoExisteOInhabilitadoYTrabajadaSinProducto()
    {
        using (var p = new Pantalla())
        {
            int id = Bodega.Aportacion(p.Sucursal, Bodega.Unico(), "NGK");
            string inhabilitado = Bodega.Producto(Bodega.Unico(), "NGK");
            Bodega.Sql("update public.producto set inhabilitado = true where codigoproducto = :p0", inhabilitado);
            p.Cargar();
            UltraGridRow fila = p.Fila(id);
            p.Grid.ActiveRow = fila;

            var mensajes = Bodega.Dialogos(() => fila.Cells["codigoproducto"].Value = "NOHAY" + Bodega.Unico());
            mensajes.AddRange(Bodega.Dialogos(() => fila.Cells["codigoproducto"].Value = inhabilitado));
            mensajes.AddRange(Bodega.Dialogos(() => fila.Cells["trabajada"].Value = true));

            Assert.Contains(mensajes, m => m.Contains("no existe"));
            Assert.Contains(mensajes, m => m.Contains("inhabilitado"));
            Assert.Contains(mensajes, m => m.Contains("no puede marcarse como trabajada"));
            Assert.Equal(DBNull.Value, fila.Cells["codigoproducto"].Value);
            Assert.Null(Detalle("codigoproducto", id));
            Assert.Equal(false, Detalle("trabajada", id));
        }
    }

    [Fact]
    public void CrearNuevoProducto_DesdeLaAportacionDejaElCodigoEnLaFila()
    {
        using (var p = new Pantalla())
        {
            string oem = Bodega.Unico();
            Bodega.Sql("insert into public.producto_marcas values ('NGK') on conflict do nothing");
            int id = Bodega.Aportacion(p.Sucursal, oem, "NGK");
            p.Cargar();
            UltraGridRow fila = p.Fila(id);
            p.Grid.ActiveRow = fila;

            p.Boton(fila, "crear_nuevo_producto", ventana =>
            {
                var crear = (frmCrearProductoTemporal)ventana;
                foreach (string campo in new[] { "txtMinimo", "txtMaximo", "txtUnidadVenta", "txtcantidadProductoVehiculo" })
                    Bodega.Campo<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(crear, campo).Value = 2;
                Bodega.Invocar(crear, "cmdGuardar_Click", crear, EventArgs.Empty);
                crear.Close();
            });

            string codigo = (string)Detalle("codigoproducto", id);
            Assert.StartsWith("T", codigo);
            Assert.Equal(codigo, fila.Cells["codigoproducto"].Value);
            Assert.Equal(true, Bodega.Sql("select temporal from public.producto where codigoproducto = :p0 and oem = :p1 and marca = 'NGK'", codigo, oem));
            Assert.NotNull(Bodega.Sql("select fecha_aportacion from aportaciones.nacimiento_producto where codigoproducto = :p0", codigo));
        }
    }

    [Fact]
    public void EditarProducto_OemSecundarioEquivalenteYReclasificacion()
    {
        using (var p = new Pantalla())
        {
            string marca = "M" + Bodega.Unico();
            Bodega.Sql("insert into public.producto_marcas values (:p0)", marca);
            string oem = Bodega.Unico();
            string producto = Bodega.Producto(oem, marca);
            string equivalente = Bodega.Producto(Bodega.Unico(), marca, "EQUIVALENTE");
            string categoria = Bodega.Unico();
            Bodega.Sql("insert into aportaciones.categorias values (:p0, 'FRENOS ' || :p0)", categoria);
            Bodega.Sql("insert into aportaciones.clases_vehiculos values (:p0, 'F1', 'C1', 'SEDAN')", categoria);
            Bodega.Sql("insert into aportaciones.subclases values ('F1', :p0, 'C1', 'S1', 'PASTILLA')", categoria);
            int id = Bodega.Aportacion(p.Sucursal, oem, marca, false, producto);
            var crear = new frmCrearProductoTemporal(p.Conexion, producto, oem, marca, "PIEZA", p.Usuario, id.ToString(),
                new Galnelin.Bodega.V2.Catalogo.Formas.frmAportacionManual2(p.Conexion, id));
            crear.Show();
            Bodega.Esperar();

            UltraGrid oems = Bodega.Campo<UltraGrid>(crear, "grdOemSecundarios");
            UltraGridRow nuevo = oems.Rows.TemplateAddRow;
            oems.ActiveRow = nuevo;
            nuevo.Cells["oem"].Value = "SEC" + oem;
            nuevo.Cells["marca"].Value = marca;
            Bodega.Dialogos(() => nuevo.Update());

            UltraGrid equivalencias = Bodega.Campo<UltraGrid>(crear, "grdEquivalencias");
            UltraGridRow equivalencia = equivalencias.Rows.TemplateAddRow;
            equivalencias.ActiveRow = equivalencia;
            Bodega.Dialogos(() =>
            {
                equivalencia.Cells["codigoproducto_r"].Value = equivalente;
                equivalencia.Cells["tipo"].Value = "E";
                equivalencia.Cells["cantidad"].Value = 1;
                equivalencia.Update();
            });

            UltraGrid categorias = Bodega.Campo<UltraGrid>(crear, "grdCategorias");
            categorias.ActiveRow = categorias.Rows.First(r => Equals(r.Cells["codigocategoria"].Value, categoria));
            UltraCombo clases = Bodega.Campo<UltraCombo>(crear, "cmbMarcarVehiculo");
            clases.Value = "C1";
            clases.ActiveRow = clases.Rows[0];
            Bodega.Dialogos(() => Bodega.Invocar(crear, "cmdBuscarProducto_Click", crear, EventArgs.Empty), DialogResult.Yes, ventana =>
            {
                var subclases = (Galnelin.Bodega.V2.Busqueda.frmConsultaSubClase)ventana;
                UltraGrid lista = (UltraGrid)subclases.Controls.OfType<UltraGrid>().First();
                lista.ActiveRow = lista.Rows[0];
                subclases.DialogResult = DialogResult.OK;
            });
            var mensajes = Bodega.Dialogos(() => Bodega.Invocar(crear, "cmdGuardar_Click", crear, EventArgs.Empty));
            crear.Dispose();

            Assert.Contains(mensajes, m => m.Contains("modficado"));
            Assert.Equal(producto, Bodega.Sql("select codigoproducto from public.oemsecundario where oem = :p0", "SEC" + oem));
            Assert.Equal("E", Bodega.Sql("select tipo from public.t_producto_producto where codigoproducto_b = :p0 and codigoproducto_r = :p1", producto, equivalente));
            Assert.Equal("S1", Detalle("codigosubclase", id));
            Assert.Equal(categoria, Detalle("codigocategoria", id));
            Assert.Equal(true, Detalle("corregida", id));
        }
    }

    [Fact]
    public void VerFoto_MuestraLaImagenDelProducto()
    {
        using (var p = new Pantalla())
        {
            string oem = Bodega.Unico();
            string producto = Bodega.Producto(oem, "NGK");
            string archivo = Path.Combine(Path.GetTempPath(), producto + ".png");
            using (var imagen = new Bitmap(20, 10)) imagen.Save(archivo);
            Bodega.Sql("insert into public.producto_foto values (:p0, :p1)", producto, archivo);
            int id = Bodega.Aportacion(p.Sucursal, oem, "NGK", false, producto);
            p.Cargar();

            p.Boton(p.Fila(id), "ver_foto");

            var foto = Application.OpenForms.OfType<Galnelin.Bodega.V2.Busqueda.frmImagen>().Single();
            Assert.Equal(20, foto.Controls.OfType<PictureBox>().Single().Image.Width);
            foto.Dispose();
        }
    }

    [Fact]
    public void Detalle_MuestraLaAportacionManual()
    {
        using (var p = new Pantalla())
        {
            string oem = Bodega.Unico();
            int id = Bodega.Aportacion(p.Sucursal, oem, "DENSO", true);
            p.Cargar();
            string visto = null, anio = null;

            p.Boton(p.Fila(id), "detalle", ventana =>
            {
                var manual = (Galnelin.Bodega.V2.Catalogo.Formas.frmAportacionManual2)ventana;
                visto = manual.txtOEM.Text + "/" + manual.txtmarcaprod.Text + "/" + manual.txtModelo.Text;
                anio = manual.txtAnio.Text;
                manual.Close();
            });

            Assert.Equal(oem + "/DENSO/COROLLA", visto);
            Assert.Equal("2015", anio);
        }
    }

    [Fact]
    public void Equivalentes_PestanasInventarioTransitoYSolicitudASucursal()
    {
        using (var p = new Pantalla())
        {
            string origen = Bodega.Sucursal();
            string oem = Bodega.Unico();
            string producto = Bodega.Producto(oem, "NGK");
            string equivalente = Bodega.Producto(Bodega.Unico(), "NGK");
            Bodega.Sql("insert into public.t_producto_producto (codigoproducto_b, codigoproducto_r, tipo) values (:p0, :p1, 'E')", producto, equivalente);
            Bodega.Sql("insert into public.inventario values (:p0, :p1, 7)", origen, producto);
            string proveedor = "PR" + Bodega.Unico();
            Bodega.Sql("insert into public.proveedores values (:p0, 'PROVEEDOR')", proveedor);
            Bodega.Sql(@"with pe as (insert into public.pedidos (codigoproveedor) values (:p0) returning numero_pedido)
                         insert into public.pedidos_detalle (numero_pedido, codigoproducto, cantidad) select numero_pedido, :p1, 4 from pe", proveedor, producto);
            int id = Bodega.Aportacion(p.Sucursal, oem, "NGK", false, producto);
            p.Cargar();

            p.Grid.ActiveRow = p.Fila(id);
            Bodega.Esperar();

            UltraTabControl pestanas = Bodega.Campo<UltraTabControl>(p.Forma, "uTabPrincipal");
            Assert.Equal(new[] { producto, equivalente }, pestanas.Tabs.Cast<UltraTab>().Select(t => t.Key).ToArray());
            var inventario = Bodega.Campo<cConsulta_Inventario>(p.Forma, "cConsulta_Inventario1");
            UltraGrid existencias = inventario.Controls.OfType<UltraGrid>().Single();
            UltraGridRow sucursal = existencias.Rows.First(r => Equals(r.Cells["sucursal"].Value, origen));
            Assert.Equal(7, sucursal.Cells["existencia"].Value);
            var transito = Bodega.Campo<cConsulta_Transito>(p.Forma, "cConsulta_Transito1");
            Assert.Equal(4, transito.Controls.OfType<UltraGrid>().Single().Rows.Single().Cells["cantidad"].Value);

            existencias.ActiveRow = sucursal;
            Bodega.Dialogos(() => Bodega.Invocar(inventario, "cmdSolicitar_Click", inventario, EventArgs.Empty));
            var lista = Bodega.Campo<cListadoProductosSolicitados>(p.Forma, "cListadoProductosSolicitados1");
            var solicitado = lista.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.FindBysucursalorigensucursaldestinocodigoproducto(origen, p.Sucursal, producto);
            Assert.Equal(1, solicitado.cantidad);
            Assert.Single(lista.dsConsultaProductoCAAP1.tablaDestino.Select("sucursalorigen = '" + origen + "'"));
        }
    }

    [Fact]
    public void SolicitudRepetida_SobreescribeAcumulaOCancelaYNoSeSolicitaMasQueLaExistencia()
    {
        using (var p = new Pantalla())
        {
            string origen = Bodega.Sucursal();
            string producto = Bodega.Producto(Bodega.Unico(), "NGK");
            Bodega.Sql("insert into public.inventario values (:p0, :p1, 5)", origen, producto);
            var inventario = Bodega.Campo<cConsulta_Inventario>(p.Forma, "cConsulta_Inventario1");
            inventario.LoadData(producto);
            UltraGrid existencias = inventario.Controls.OfType<UltraGrid>().Single();
            existencias.ActiveRow = existencias.Rows.First(r => Equals(r.Cells["sucursal"].Value, origen));
            var cantidad = inventario.Controls.OfType<Panel>().Single().Controls.OfType<Infragistics.Win.UltraWinEditors.UltraNumericEditor>().Single();
            var lista = Bodega.Campo<cListadoProductosSolicitados>(p.Forma, "cListadoProductosSolicitados1");
            Func<int> solicitado = () => lista.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.FindBysucursalorigensucursaldestinocodigoproducto(origen, p.Sucursal, producto).cantidad;
            Action<int, DialogResult> solicitar = (n, respuesta) =>
            {
                cantidad.Value = n;
                Bodega.Dialogos(() => Bodega.Invocar(inventario, "cmdSolicitar_Click", inventario, EventArgs.Empty), respuesta);
            };

            solicitar(2, DialogResult.Yes);
            solicitar(3, DialogResult.No);
            Assert.Equal(5, solicitado());
            solicitar(1, DialogResult.Yes);
            Assert.Equal(1, solicitado());
            solicitar(4, DialogResult.Cancel);
            Assert.Equal(1, solicitado());
            solicitar(6, DialogResult.Yes);
            Assert.Equal(1, solicitado());
        }
    }

    [Fact]
    public void ExportarCuadroAExcel_EscribeLasFilasDelGrid()
    {
        using (var p = new Pantalla())
        {
            string oem = Bodega.Unico();
            Bodega.Aportacion(p.Sucursal, oem, "NGK");
            p.Cargar();
            string archivo = Path.Combine(Path.GetTempPath(), oem + ".xls");

            Bodega.Dialogos(() => Bodega.Invocar(p.Forma, "cmdExportarExcel_Click", p.Forma, EventArgs.Empty), DialogResult.Yes,
                ventana => Bodega.Guardar(Bodega.Campo<SaveFileDialog>(p.Forma, "saveFileDialog1"), archivo));

            Assert.Contains(oem, Celdas(archivo));
        }
    }

    [Fact]
    public void ExportarAportacionesTrabajadas_EscribeLosNumerosDeParteACotizar()
    {
        using (var p = new Pantalla())
        {
            string oem = Bodega.Unico();
            string producto = Bodega.Producto(oem, "NGK");
            int id = Bodega.Aportacion(p.Sucursal, oem, "NGK", false, producto);
            Bodega.Sql("update aportaciones.aportaciones_detalle set trabajada = true where aportacion_detalle_id = :p0", id);
            string archivo = Path.Combine(Path.GetTempPath(), oem + "_trabajadas.xls");

            Bodega.Dialogos(() => Bodega.Invocar(p.Forma, "cmdExportarExcelAportacionesTrabajadas_Click", p.Forma, EventArgs.Empty), DialogResult.Yes,
                ventana => Bodega.Guardar(Bodega.Campo<SaveFileDialog>(p.Forma, "saveFileDialog1"), archivo));

            string celdas = Celdas(archivo);
            Assert.Contains(oem, celdas);
            Assert.Contains(producto, celdas);
        }
    }

    [Fact]
    public void Copiar_LlevaLaCeldaActivaAlPortapapeles()
    {
        using (var p = new Pantalla())
        {
            string oem = Bodega.Unico();
            int id = Bodega.Aportacion(p.Sucursal, oem, "NGK");
            p.Cargar();
            UltraGridRow fila = p.Fila(id);
            p.Grid.ActiveRow = fila;
            p.Grid.ActiveCell = fila.Cells["numero_parte"];

            Bodega.Invocar(p.Forma, "copiarToolStripMenuItem_Click", p.Forma, EventArgs.Empty);

            Assert.Equal(oem, Clipboard.GetText());
        }
    }

    [Fact]
    public void VentasPerdidas_GenerarRequisicionesPorOrigenYDestinoYEnviarlasPorCorreo()
    {
        using (var correo = netDumbster.smtp.SimpleSmtpServer.Start(2526))
        using (var p = new Pantalla())
        {
            string origen = Bodega.Sucursal();
            string producto = Bodega.Producto(Bodega.Unico(), "NGK");
            string vendedor = "V" + Bodega.Unico();
            Bodega.Sql("insert into public.vendedores values (:p0, 'VENDEDOR', :p1)", vendedor, p.Sucursal);
            Bodega.Sql("insert into aportaciones.ventas_perdidas (codigoproducto, cantidad, sucursal, codigovendedor) values (:p0, 3, :p1, :p2)", producto, p.Sucursal, vendedor);
            Bodega.Sql("insert into public.empleados_autorizaciones values (:p0, 1, :p1)", p.Usuario.CodigoEmpleado, p.Sucursal);
            var pestanas = Bodega.Campo<UltraTabControl>(p.Forma, "ultraTabControl1");
            pestanas.SelectedTab = pestanas.Tabs["Ventas Perdidas"];
            Bodega.Esperar();
            UltraGrid ventas = Bodega.Campo<UltraGrid>(p.Forma, "grdDetalleVP");
            UltraGridRow venta = ventas.Rows.First(r => Equals(r.Cells["codigoproducto"].Value, producto));
            Assert.Equal(3, venta.Cells["cantidad"].Value);
            var lista = Bodega.Campo<cListadoProductosSolicitados>(p.Forma, "cListadoProductosSolicitados1");
            lista.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Add(origen, p.Sucursal, producto, 2);
            lista.CargarPisoDetalleProducto();

            var mensajes = Bodega.Dialogos(() => Bodega.Invocar(p.Forma, "cmdGenerarRequisiciones_Click", p.Forma, EventArgs.Empty), DialogResult.Yes, ventana =>
            {
                var autorizar = (Galnelin.Bodega.AdminProductos.frmAutorizarRequisicion)ventana;
                autorizar.cmbSolicitante.Value = p.Usuario.CodigoEmpleado;
                autorizar.cmdAutorizado.Value = p.Usuario.CodigoEmpleado;
                autorizar.DialogResult = DialogResult.OK;
            });

            Assert.Contains(mensajes, m => m.Contains("Total Requisiciones Enviadas 1"));
            object numero = Bodega.Sql("select numero_requisicion from public.requisiciones where sucursal_origen = :p0 and sucursal_destino = :p1", origen, p.Sucursal);
            Assert.Equal(2, Bodega.Sql("select cantidad from public.requisiciones_detalle where numero_requisicion = :p0 and codigoproducto = :p1", numero, producto));
            var mail = correo.ReceivedEmail.Single();
            Assert.Equal(origen.ToLower() + "@galnelin.test", mail.ToAddresses.Single().Address);
            Assert.Contains("Galnelin_Requisicion_" + numero + ".tiff", mail.MessageParts.Select(m => m.HeaderData).Aggregate("", (a, b) => a + b));
        }
    }

    /// <summary>The texts of the first sheet's cells.</summary>
    static string Celdas(string archivo)
    {
        using (var f = File.OpenRead(archivo))
        {
            var libro = new NPOI.HSSF.UserModel.HSSFWorkbook(f);
            var hoja = libro.GetSheetAt(0);
            return string.Join("|", Enumerable.Range(0, hoja.LastRowNum + 1).Select(hoja.GetRow).Where(r => r != null)
                                               .SelectMany(r => r.Cells).Select(c => c.ToString()));
        }
    }
}
