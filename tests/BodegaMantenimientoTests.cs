/*
 * Tests that drive the contributions maintenance window through its private handlers and grids,
 * after seeding a PostgreSQL database with the Apoyo helpers, and then check both what the window
 * shows and what it stored. Each test opens a Pantalla, which builds the window over its own
 * connection, branch and user and disposes of them at the end. Most tests call Pantalla.Cargar
 * before reading grid rows, because rows appear only after the load button's background work has
 * run. Steps that can raise message boxes run inside Apoyo.Dialogos, and the tests search the
 * strings it returns for message texts. Detalle and Celdas read the stored detail rows and the
 * exported workbooks back for the asserts.
 */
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

// The contributions maintenance (frmMantenimientoAportaciones) and what it opens.
public class BodegaMantenimientoTests
{
    /// <summary>
    /// One open window together with the connection, branch and user it was built from. Field
    /// initialisers run before the constructor body, so Conexion already exists when the
    /// constructor reads the user through it.
    /// </summary>
    class Pantalla : IDisposable
    {
        public PgSqlConnection Conexion = Apoyo.Conexion();
        public string Sucursal = Apoyo.Sucursal();
        public UsersLogin Usuario;
        public frmMantenimientoAportaciones Forma;
        /// <summary>
        /// An expression-bodied property, so the private grid is looked up by name through
        /// Apoyo.Campo on every read, not once.
        /// </summary>
        public UltraGrid Grid => Apoyo.Campo<UltraGrid>(Forma, "grdDetalle");

        public Pantalla()
        {
            Usuario = Apoyo.Usuario(Conexion);
            // The window gets the same connection, branch and user the test uses for seeding and
            // asserts, so the rows a test inserts are the ones the window loads.
            Forma = new frmMantenimientoAportaciones(Conexion, Sucursal, Usuario);
            Forma.Show();
            Apoyo.Esperar();
        }

        /// <summary>Loads the pending contributions and waits for the processing that follows.</summary>
        public void Cargar()
        {
            // The window's private worker is fetched so the test can wait on its work and not only
            // on the click.
            BackgroundWorker trabajador = Apoyo.Campo<BackgroundWorker>(Forma, "bkgTrabajador");
            // The worker changes the window from its own thread, as the screen is written: the window is not drawn meanwhile,
            // as Mono's controls are not to be drawn from two threads at once.
            var hecho = new System.Threading.ManualResetEventSlim();
            // The event is set as soon as the worker starts its DoWork, so the IsBusy wait below
            // cannot end early on a worker that has not started yet.
            trabajador.DoWork += (s, e) => hecho.Set();
            // The load button's handler is called by name, with the window as sender, inside
            // Apoyo.Dialogos because loading may raise message boxes.
            Apoyo.Dialogos(() => Apoyo.Invocar(Forma, "cmdCargarAportaciones_Click", Forma, EventArgs.Empty));
            // 120000 ms is two minutes; the bool that Wait returns is ignored, so a worker that
            // never starts only costs this delay and does not fail the test here.
            hecho.Wait(120000);
            // Then the test waits, with the same two-minute limit, until the worker is no longer
            // busy, so the grid rows and their colours are in place before the asserts.
            Apoyo.Esperar(() => !trabajador.IsBusy, 120000);
            Apoyo.Esperar();
        }

        /// <summary>
        /// Equals on the boxed cell value matches only a cell that holds the same int, and First
        /// throws InvalidOperationException when no loaded row has the id, which makes a test fail
        /// when its row did not load.
        /// </summary>
        public UltraGridRow Fila(int id) => Grid.Rows.First(r => Equals(r.Cells["aportacion_detalle_id"].Value, id));

        /// <summary>
        /// Presses a cell button by calling the grid's button handler with a CellEventArgs for that
        /// cell, passes DialogResult.Yes as the answer to Apoyo.Dialogos and hands any window to
        /// ventana, and returns the strings the dialogs gave.
        /// </summary>
        public System.Collections.Generic.List<string> Boton(UltraGridRow fila, string columna, Action<Form> ventana = null) =>
            Apoyo.Dialogos(() => Apoyo.Invocar(Forma, "grdDetalle_ClickCellButton", Grid, new CellEventArgs(fila.Cells[columna])), DialogResult.Yes, ventana);

        public void Dispose()
        {
            // The window is disposed before its connection is closed, so nothing the window does
            // while it closes finds the connection already shut.
            Forma.Dispose();
            Conexion.Close();
        }
    }

    /// <summary>
    /// Reads one column of one stored contribution detail; the column name becomes part of the SQL
    /// text while the id is bound as :p0, so callers pass only fixed column names.
    /// </summary>
    static object Detalle(string columna, int id) =>
        Apoyo.Sql("select " + columna + " from aportaciones.aportaciones_detalle where aportacion_detalle_id = :p0", id);

    /// <summary>
    /// The stocked product gets an inventory of 3 at the window's branch and the other product
    /// none; the second contribution is given "bosch" in lower case while its product is "BOSCH",
    /// and the asserts still expect the product to be found, so the brand match is checked without
    /// regard to case.
    /// </summary>
    [Fact]
    public void CargarAportaciones_TomaElProductoDelOemYMarcaYColoreaSegunElInventario()
    {
        // Apoyo.Unico supplies the OEMs, and each test looks up its rows by these values and by
        // the ids it gets back.
        string oem = Apoyo.Unico(), oemSinExistencia = Apoyo.Unico();
        using (var p = new Pantalla())
        {
            string conExistencia = Apoyo.Producto(oem, "BOSCH");
            string sinExistencia = Apoyo.Producto(oemSinExistencia, "BOSCH");
            Apoyo.Sql("insert into public.inventario values (:p0, :p1, 3)", p.Sucursal, conExistencia);
            int id = Apoyo.Aportacion(p.Sucursal, oem, "BOSCH");
            int idSinExistencia = Apoyo.Aportacion(p.Sucursal, oemSinExistencia, "bosch");

            p.Cargar();

            // The stocked row is expected to have its product code in the grid and in the
            // database, state 2 with a yellow cell, and a light green background for the whole
            // row.
            UltraGridRow fila = p.Fila(id);
            Assert.Equal(conExistencia, fila.Cells["codigoproducto"].Value);
            Assert.Equal(2, fila.Cells["estado_aportacion_detalle"].Value);
            Assert.Equal(Color.Yellow, fila.Cells["estado_aportacion_detalle"].Appearance.BackColor);
            Assert.Equal(Color.LightGreen, fila.Appearance.BackColor);
            Assert.Equal(conExistencia, Detalle("codigoproducto", id));

            // The unstocked row still gets its product but state 1 with a red cell, so the colour
            // follows the inventory and not whether a product was found.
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
            int id = Apoyo.Aportacion(p.Sucursal, Apoyo.Unico(), "NGK");
            string producto = Apoyo.Producto(Apoyo.Unico(), "NGK");
            // "on conflict do nothing" lets the brand insert run when DENSO already exists from
            // earlier runs.
            Apoyo.Sql("insert into public.producto_marcas values (:p0) on conflict do nothing", "DENSO");
            p.Cargar();
            UltraGridRow fila = p.Fila(id);
            // The row is made active before it is edited, as the user's click would make it.
            p.Grid.ActiveRow = fila;

            // Setting a cell value runs the grid's validation, which can show messages, so each
            // value is set inside Apoyo.Dialogos.
            Apoyo.Dialogos(() => fila.Cells["codigoproducto"].Value = producto);
            Apoyo.Dialogos(() => fila.Cells["marca"].Value = "DENSO");
            // the states are picked from the cells' lists and the check box ticked in its cell, as the user does
            Action<string, string> escoger = (columna, texto) =>
            {
                p.Grid.ActiveCell = fila.Cells[columna];
                p.Grid.PerformAction(UltraGridAction.EnterEditMode);
                var lista = (ComboBox)p.Grid.EditingControl;
                lista.SelectedIndex = lista.FindStringExact(texto);
                Apoyo.Invocar(lista, "OnSelectionChangeCommitted", EventArgs.Empty);
            };
            escoger("estadoid", "RESUELTA");
            // After the main state is changed to RESUELTA, its detail state is expected to be
            // cleared to DBNull.Value before a detail is picked.
            Assert.Equal(DBNull.Value, fila.Cells["estado_aportacion_detalle"].Value);  // a new state asks for its detail again
            escoger("estado_aportacion_detalle", "PEDIDO A PROVEEDOR");
            // Updating the row writes it, and the asserts read the two states back as stored
            // numbers, not as the texts that were picked.
            Apoyo.Dialogos(() => fila.Update());
            Assert.Equal(2, Detalle("estadoid", id));
            Assert.Equal(3, Detalle("estado_aportacion_detalle", id));
            // The trabajada check box is put into edit mode and ticked through the editing cell's
            // formatted value, as a click would do.
            p.Grid.ActiveCell = fila.Cells["trabajada"];
            p.Grid.PerformAction(UltraGridAction.EnterEditMode);
            ((IDataGridViewEditingCell)p.Grid.CurrentCell).EditingCellFormattedValue = true;
            // Moving the active cell away from trabajada ends the edit; the asserts below expect
            // the product, brand and trabajada flag to be stored by then.
            Apoyo.Dialogos(() => p.Grid.ActiveCell = fila.Cells["descripcion"]);

            Assert.Equal(producto, Detalle("codigoproducto", id));
            Assert.Equal("DENSO", Detalle("marca", id));
            Assert.Equal(true, Detalle("trabajada", id));
        }
    }

    [Fact]
    public void EditarFila_RechazaUnProductoQueNoExisteOInhabilitadoYTrabajadaSinProducto()
    {
        using (var p = new Pantalla())
        {
            int id = Apoyo.Aportacion(p.Sucursal, Apoyo.Unico(), "NGK");
            string inhabilitado = Apoyo.Producto(Apoyo.Unico(), "NGK");
            // The product exists but is marked inhabilitado, so its code must be refused for a
            // reason other than the missing code.
            Apoyo.Sql("update public.producto set inhabilitado = true where codigoproducto = :p0", inhabilitado);
            p.Cargar();
            UltraGridRow fila = p.Fila(id);
            p.Grid.ActiveRow = fila;

            // "NOHAY" plus a fresh value gives a code no product has; the messages of all three
            // refused edits are gathered into one list.
            var mensajes = Apoyo.Dialogos(() => fila.Cells["codigoproducto"].Value = "NOHAY" + Apoyo.Unico());
            mensajes.AddRange(Apoyo.Dialogos(() => fila.Cells["codigoproducto"].Value = inhabilitado));
            mensajes.AddRange(Apoyo.Dialogos(() => fila.Cells["trabajada"].Value = true));

            Assert.Contains(mensajes, m => m.Contains("no existe"));
            Assert.Contains(mensajes, m => m.Contains("inhabilitado"));
            Assert.Contains(mensajes, m => m.Contains("no puede marcarse como trabajada"));
            // After both refusals the grid cell holds DBNull.Value, while Detalle is expected to
            // return null for the stored column, and trabajada is expected to stay false because
            // no product was set.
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
            string oem = Apoyo.Unico();
            // The brand is inserted only when missing, as in EditarFila above.
            Apoyo.Sql("insert into public.producto_marcas values ('NGK') on conflict do nothing");
            int id = Apoyo.Aportacion(p.Sucursal, oem, "NGK");
            string categoria = Apoyo.Unico();
            // The category's description is "SUSPENSION " followed by its own code, so each run
            // adds a category of its own.
            Apoyo.Sql("insert into aportaciones.categorias values (:p0, 'SUSPENSION ' || :p0)", categoria);
            // Giving the detail this category lets the test check that the creation window opens
            // with it as the active category row.
            Apoyo.Sql("update aportaciones.aportaciones_detalle set codigocategoria = :p0 where aportacion_detalle_id = :p1", categoria, id);
            p.Cargar();
            UltraGridRow fila = p.Fila(id);
            p.Grid.ActiveRow = fila;
            object categoriaMostrada = null;

            // The callback handles the creation window: it records the active category, fills the
            // four numeric editors with 2 so no "Debe ingresar" message is raised, saves, and
            // closes the window.
            var mensajes = p.Boton(fila, "crear_nuevo_producto", ventana =>
            {
                var crear = (frmCrearProductoTemporal)ventana;
                categoriaMostrada = Apoyo.Campo<UltraGrid>(crear, "grdCategorias").ActiveRow.Cells["codigocategoria"].Value;
                foreach (string campo in new[] { "txtMinimo", "txtMaximo", "txtUnidadVenta", "txtcantidadProductoVehiculo" })
                    Apoyo.Campo<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(crear, campo).Value = 2;
                Apoyo.Invocar(crear, "cmdGuardar_Click", crear, EventArgs.Empty);
                // the user leaves the secondary OEM grid, which the creation focused, for Salir
                Apoyo.Campo<Control>(crear, "cmdSalir").Focus();
                crear.Close();
            });

            // The new product code is known only after saving, so it is read back from the detail
            // row and then checked in the message, the grid cell, the temporal product and its
            // nacimiento_producto row.
            string codigo = (string)Detalle("codigoproducto", id);
            Assert.Contains(mensajes, m => m.Contains("Se ha creado el producto No." + codigo));
            Assert.DoesNotContain(mensajes, m => m.Contains("Debe ingresar"));
            Assert.Equal(categoria, categoriaMostrada);
            Assert.Equal(codigo, fila.Cells["codigoproducto"].Value);
            Assert.Equal(true, Apoyo.Sql("select temporal from public.producto where codigoproducto = :p0 and oem = :p1 and marca = 'NGK'", codigo, oem));
            Assert.NotNull(Apoyo.Sql("select fecha_aportacion from aportaciones.nacimiento_producto where codigoproducto = :p0", codigo));
        }
    }

    [Fact]
    public void CrearNuevoProducto_ConUnProductoRelacionadoEncontradoSiContinuaNoSeDetiene()
    {
        using (var p = new Pantalla())
        {
            string oem = Apoyo.Unico();
            // Both contributions share one OEM, so both can later find the same product.
            int detenida = Apoyo.Aportacion(p.Sucursal, oem, "NGK"), continuada = Apoyo.Aportacion(p.Sucursal, oem, "NGK");
            p.Cargar();
            // The product is created after Cargar, so the loaded rows do not have it yet and the
            // create button is what finds it.
            string producto = Apoyo.Producto(oem, "NGK");  // found when the row is scanned again
            // The first row answers No and the second Yes to the question asked when a related
            // product is found; only Yes is expected to open frmCrearProductoTemporal, and in both
            // cases the row gets the found product's code.
            foreach (var (id, respuesta) in new[] { (detenida, DialogResult.No), (continuada, DialogResult.Yes) })
            {
                UltraGridRow fila = p.Fila(id);
                p.Grid.ActiveRow = fila;
                bool creacion = false;
                var mensajes = Apoyo.Dialogos(() => Apoyo.Invocar(p.Forma, "grdDetalle_ClickCellButton", p.Grid, new CellEventArgs(fila.Cells["crear_nuevo_producto"])),
                    respuesta, ventana => { creacion = ventana is frmCrearProductoTemporal; ventana.Close(); });
                Assert.Contains(mensajes, m => m.Contains("¿Desea continuar con la creación de un nuevo producto?"));
                Assert.Equal(respuesta == DialogResult.Yes, creacion);
                Assert.Equal(producto, fila.Cells["codigoproducto"].Value);
            }
        }
    }

    [Fact]
    public void EditarProducto_OemSecundarioEquivalenteYReclasificacion()
    {
        using (var p = new Pantalla())
        {
            // "M" plus a fresh value gives a brand that does not exist yet, so a plain insert is
            // used here.
            string marca = "M" + Apoyo.Unico();
            Apoyo.Sql("insert into public.producto_marcas values (:p0)", marca);
            string oem = Apoyo.Unico();
            string producto = Apoyo.Producto(oem, marca);
            string equivalente = Apoyo.Producto(Apoyo.Unico(), marca, "EQUIVALENTE");
            string categoria = Apoyo.Unico();
            Apoyo.Sql("insert into aportaciones.categorias values (:p0, 'FRENOS ' || :p0)", categoria);
            // A vehicle class C1 and a subclass S1 are filed under the new category, so the
            // subclass lookup later has a row to pick.
            Apoyo.Sql("insert into aportaciones.clases_vehiculos values (:p0, 'F1', 'C1', 'SEDAN')", categoria);
            Apoyo.Sql("insert into aportaciones.subclases values ('F1', :p0, 'C1', 'S1', 'PASTILLA')", categoria);
            int id = Apoyo.Aportacion(p.Sucursal, oem, marca, false, producto);
            // The creation window is built directly with an existing product code and the
            // contribution's id, and the message asserted at the end is the one for a modified
            // product.
            var crear = new frmCrearProductoTemporal(p.Conexion, producto, oem, marca, "PIEZA", p.Usuario, id.ToString(),
                new Galnelin.Bodega.V2.Catalogo.Formas.frmAportacionManual2(p.Conexion, id));
            crear.Show();
            Apoyo.Esperar();

            // typed into the grids' editors as the user does, and Tab to the next cell of the same row
            Action<UltraGrid, string> teclear = (grid, texto) =>
            {
                grid.PerformAction(UltraGridAction.EnterEditMode);
                grid.EditingControl.Text = texto;
                Apoyo.Invocar(grid, "ProcessDialogKey", Keys.Tab);
            };
            UltraGrid oems = Apoyo.Campo<UltraGrid>(crear, "grdOemSecundarios");
            // The secondary OEM is "SEC" plus the product's OEM, typed into the add row with the
            // test's brand, and the row update stores it.
            var mensajes = Apoyo.Dialogos(() =>
            {
                oems.Focus();  // the grid's Enter opens the add row's part number
                teclear(oems, "SEC" + oem);
                oems.ActiveRow.Cells["marca"].Value = marca;
                oems.ActiveRow.Update();
            });

            UltraGrid equivalencias = Apoyo.Campo<UltraGrid>(crear, "grdEquivalencias");
            var pestanas = Apoyo.Campo<UltraTabControl>(crear, "utTabControl");
            // The equivalences grid is on this tab, which is selected first, as Control.Focus has
            // no effect on a control that cannot take focus.
            pestanas.SelectedTab = pestanas.Tabs["COMBOS / EQUIVALENTES"];
            mensajes.AddRange(Apoyo.Dialogos(() =>
            {
                equivalencias.Focus();
                // Starting from the add row's product cell, the three Tabs fill the related
                // product, "1" and "Equivalencia" into successive cells, and the test expects the
                // link stored with tipo "E".
                equivalencias.ActiveCell = equivalencias.Rows.TemplateAddRow.Cells["codigoproducto_r"];
                teclear(equivalencias, equivalente);
                teclear(equivalencias, "1");
                teclear(equivalencias, "Equivalencia");
                equivalencias.ActiveRow.Update();
            }));

            UltraGrid categorias = Apoyo.Campo<UltraGrid>(crear, "grdCategorias");
            // The category, the class C1 and its first combo row are chosen before the search,
            // which opens the subclass lookup.
            categorias.ActiveRow = categorias.Rows.First(r => Equals(r.Cells["codigocategoria"].Value, categoria));
            UltraCombo clases = Apoyo.Campo<UltraCombo>(crear, "cmbMarcarVehiculo");
            clases.Value = "C1";
            clases.ActiveRow = clases.Rows[0];
            // In the lookup the first subclass row is made active and its single button is
            // pressed; Single throws if the lookup has more or fewer than one UltraButton.
            Apoyo.Dialogos(() => Apoyo.Invocar(crear, "cmdBuscarProducto_Click", crear, EventArgs.Empty), DialogResult.Yes, ventana =>
            {
                var subclases = (Galnelin.Bodega.V2.Busqueda.frmConsultaSubClase)ventana;
                UltraGrid lista = (UltraGrid)subclases.Controls.OfType<UltraGrid>().First();
                lista.ActiveRow = lista.Rows[0];
                subclases.Controls.OfType<Infragistics.Win.Misc.UltraButton>().Single().PerformClick();
            });
            // Saving is the last step, and the window is disposed before the asserts.
            mensajes.AddRange(Apoyo.Dialogos(() => Apoyo.Invocar(crear, "cmdGuardar_Click", crear, EventArgs.Empty)));
            crear.Dispose();

            // The whole message list must be exactly this one text, so the secondary OEM and
            // equivalence steps must have raised no message boxes.
            Assert.Equal(new[] { "Se ha modficado el producto con exito." }, mensajes);
            Assert.Equal(producto, Apoyo.Sql("select codigoproducto from public.oemsecundario where oem = :p0", "SEC" + oem));
            Assert.Equal("E", Apoyo.Sql("select tipo from public.t_producto_producto where codigoproducto_b = :p0 and codigoproducto_r = :p1", producto, equivalente));
            // The chosen subclass and category are expected on the contribution detail, which is
            // also expected to be marked corregida.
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
            string oem = Apoyo.Unico();
            string producto = Apoyo.Producto(oem, "NGK");
            // A 20 by 10 bitmap is saved to the temporary folder under the product's code, and its
            // path is what the producto_foto row stores.
            string archivo = Path.Combine(Path.GetTempPath(), producto + ".png");
            using (var imagen = new Bitmap(20, 10)) imagen.Save(archivo);
            Apoyo.Sql("insert into public.producto_foto values (:p0, :p1)", producto, archivo);
            int id = Apoyo.Aportacion(p.Sucursal, oem, "NGK", false, producto);
            p.Cargar();

            // The button's window is not handled by a callback, so it is found among the
            // application's open forms, where Single requires exactly one frmImagen.
            p.Boton(p.Fila(id), "ver_foto");

            var foto = Application.OpenForms.OfType<Galnelin.Bodega.V2.Busqueda.frmImagen>().Single();
            // A width of 20 shows that the picture box holds the image saved above.
            Assert.Equal(20, foto.Controls.OfType<PictureBox>().Single().Image.Width);
            foto.Dispose();
        }
    }

    [Fact]
    public void Detalle_MuestraLaAportacionManual()
    {
        using (var p = new Pantalla())
        {
            string oem = Apoyo.Unico();
            // The model and year asserted below are not set by this test, so they come from what
            // Apoyo.Aportacion stores when passed true.
            int id = Apoyo.Aportacion(p.Sucursal, oem, "DENSO", true);
            p.Cargar();
            string visto = null, anio = null;

            // The detail button opens the manual contribution window, which the callback reads and
            // closes.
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
            // A second branch, distinct from the window's, is the origin that holds stock of 7.
            string origen = Apoyo.Sucursal();
            string oem = Apoyo.Unico();
            string producto = Apoyo.Producto(oem, "NGK");
            string equivalente = Apoyo.Producto(Apoyo.Unico(), "NGK");
            Apoyo.Sql("insert into public.t_producto_producto (codigoproducto_b, codigoproducto_r, tipo) values (:p0, :p1, 'E')", producto, equivalente);
            Apoyo.Sql("insert into public.inventario values (:p0, :p1, 7)", origen, producto);
            string proveedor = "PR" + Apoyo.Unico();
            Apoyo.Sql("insert into public.proveedores values (:p0, 'PROVEEDOR')", proveedor);
            // The CTE inserts one order for the new supplier and returns its number, so the detail
            // of 4 units can be attached to it in one statement.
            Apoyo.Sql(@"with pe as (insert into public.pedidos (codigoproveedor) values (:p0) returning numero_pedido)
                         insert into public.pedidos_detalle (numero_pedido, codigoproducto, cantidad) select numero_pedido, :p1, 4 from pe", proveedor, producto);
            int id = Apoyo.Aportacion(p.Sucursal, oem, "NGK", false, producto);
            p.Cargar();

            // Making the row active loads its product tabs, and Apoyo.Esperar lets that finish
            // before the tabs are read.
            p.Grid.ActiveRow = p.Fila(id);
            Apoyo.Esperar();

            UltraTabControl pestanas = Apoyo.Campo<UltraTabControl>(p.Forma, "uTabPrincipal");
            // The tab keys are expected in this order: the row's product first, then its one
            // equivalent.
            Assert.Equal(new[] { producto, equivalente }, pestanas.Tabs.Cast<UltraTab>().Select(t => t.Key).ToArray());
            pestanas.SelectedTab = pestanas.Tabs[producto];
            var inventario = Apoyo.Campo<cConsulta_Inventario>(p.Forma, "cConsulta_Inventario1");
            UltraGrid existencias = inventario.Controls.OfType<UltraGrid>().Single();
            UltraGridRow sucursal = existencias.Rows.First(r => Equals(r.Cells["sucursal"].Value, origen));
            Assert.Equal(7, sucursal.Cells["existencia"].Value);
            var transito = Apoyo.Campo<cConsulta_Transito>(p.Forma, "cConsulta_Transito1");
            Assert.Equal(4, transito.Controls.OfType<UltraGrid>().Single().Rows.Single().Cells["cantidad"].Value);

            existencias.ActiveRow = sucursal;
            // Requesting from the origin's inventory row is expected to add one unit for the pair
            // of origin and window branch, with a single destination row for that origin.
            Apoyo.Dialogos(() => Apoyo.Invocar(inventario, "cmdSolicitar_Click", inventario, EventArgs.Empty));
            // The lost sales' inventory tile, whose request the screen does not handle, offers none.
            Assert.Empty(Apoyo.Campo<cConsulta_Inventario>(p.Forma, "cConsulta_Inventario2").Controls.OfType<Panel>());
            var lista = Apoyo.Campo<cListadoProductosSolicitados>(p.Forma, "cListadoProductosSolicitados1");
            var solicitado = lista.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.FindBysucursalorigensucursaldestinocodigoproducto(origen, p.Sucursal, producto);
            Assert.Equal(1, solicitado.cantidad);
            // The origin is quoted inside the DataTable.Select filter text.
            Assert.Single(lista.dsConsultaProductoCAAP1.tablaDestino.Select("sucursalorigen = '" + origen + "'"));
        }
    }

    [Fact]
    public void SolicitudRepetida_SobreescribeAcumulaOCancelaYNoSeSolicitaMasQueLaExistencia()
    {
        using (var p = new Pantalla())
        {
            string origen = Apoyo.Sucursal();
            string producto = Apoyo.Producto(Apoyo.Unico(), "NGK");
            Apoyo.Sql("insert into public.inventario values (:p0, :p1, 5)", origen, producto);
            var inventario = Apoyo.Campo<cConsulta_Inventario>(p.Forma, "cConsulta_Inventario1");
            // This test calls LoadData on the tile directly and never presses the load button, so
            // no Cargar is needed.
            inventario.LoadData(producto);
            UltraGrid existencias = inventario.Controls.OfType<UltraGrid>().Single();
            existencias.ActiveRow = existencias.Rows.First(r => Equals(r.Cells["sucursal"].Value, origen));
            // The quantity editor is the only UltraNumericEditor inside the tile's only panel.
            var cantidad = inventario.Controls.OfType<Panel>().Single().Controls.OfType<Infragistics.Win.UltraWinEditors.UltraNumericEditor>().Single();
            var lista = Apoyo.Campo<cListadoProductosSolicitados>(p.Forma, "cListadoProductosSolicitados1");
            Func<int> solicitado = () => lista.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.FindBysucursalorigensucursaldestinocodigoproducto(origen, p.Sucursal, producto).cantidad;
            Action<int, DialogResult> solicitar = (n, respuesta) =>
            {
                cantidad.Value = n;
                Apoyo.Dialogos(() => Apoyo.Invocar(inventario, "cmdSolicitar_Click", inventario, EventArgs.Empty), respuesta);
            };

            // With 5 in stock: 2, then 3 answered No, gives 5, so No adds to the earlier request;
            // then 1 answered Yes leaves 1, so Yes overwrites.
            solicitar(2, DialogResult.Yes);
            solicitar(3, DialogResult.No);
            Assert.Equal(5, solicitado());
            solicitar(1, DialogResult.Yes);
            Assert.Equal(1, solicitado());
            // Cancel keeps 1, and 6 answered Yes keeps 1 because 6 is more than the 5 units in
            // stock.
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
            string oem = Apoyo.Unico();
            Apoyo.Aportacion(p.Sucursal, oem, "NGK");
            p.Cargar();
            string archivo = Path.Combine(Path.GetTempPath(), oem + ".xls");

            // The save dialog is answered through Apoyo.Guardar with a path under the temporary
            // folder, so the export lands where Celdas can read it.
            Apoyo.Dialogos(() => Apoyo.Invocar(p.Forma, "cmdExportarExcel_Click", p.Forma, EventArgs.Empty), DialogResult.Yes,
                ventana => Apoyo.Guardar(Apoyo.Campo<SaveFileDialog>(p.Forma, "saveFileDialog1"), archivo));

            // Assert.Contains on a string checks for a substring, so finding the OEM anywhere in
            // the joined cells is enough.
            Assert.Contains(oem, Celdas(archivo));
        }
    }

    [Fact]
    public void ExportarAportacionesTrabajadas_EscribeLosNumerosDeParteACotizar()
    {
        using (var p = new Pantalla())
        {
            string oem = Apoyo.Unico();
            string producto = Apoyo.Producto(oem, "NGK");
            int id = Apoyo.Aportacion(p.Sucursal, oem, "NGK", false, producto);
            // The detail is marked trabajada directly in the database, so the export needs no
            // Cargar or grid edits.
            Apoyo.Sql("update aportaciones.aportaciones_detalle set trabajada = true where aportacion_detalle_id = :p0", id);
            string archivo = Path.Combine(Path.GetTempPath(), oem + "_trabajadas.xls");

            Apoyo.Dialogos(() => Apoyo.Invocar(p.Forma, "cmdExportarExcelAportacionesTrabajadas_Click", p.Forma, EventArgs.Empty), DialogResult.Yes,
                ventana => Apoyo.Guardar(Apoyo.Campo<SaveFileDialog>(p.Forma, "saveFileDialog1"), archivo));

            // The trabajadas export is expected to contain both the OEM and the product code.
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
            string oem = Apoyo.Unico();
            int id = Apoyo.Aportacion(p.Sucursal, oem, "NGK");
            p.Cargar();
            UltraGridRow fila = p.Fila(id);
            p.Grid.ActiveRow = fila;
            // The numero_parte cell is made active, and the test expects it to hold the OEM the
            // contribution was created with.
            p.Grid.ActiveCell = fila.Cells["numero_parte"];

            Apoyo.Invocar(p.Forma, "copiarToolStripMenuItem_Click", p.Forma, EventArgs.Empty);

            Assert.Equal(oem, Clipboard.GetText());
        }
    }

    [Fact]
    public void VentasPerdidas_GenerarRequisicionesPorOrigenYDestinoYEnviarlasPorCorreo()
    {
        // The mail sink listens on port 2526 before the window opens, and because using blocks
        // dispose in reverse order it is disposed after the window.
        using (var correo = new SmtpSink.SmtpSink(2526))
        using (var p = new Pantalla())
        {
            string origen = Apoyo.Sucursal();
            string producto = Apoyo.Producto(Apoyo.Unico(), "NGK");
            string vendedor = "V" + Apoyo.Unico();
            // A seller of the window's branch is stored with a lost sale of 3 units of the
            // product.
            Apoyo.Sql("insert into public.vendedores values (:p0, 'VENDEDOR', :p1)", vendedor, p.Sucursal);
            Apoyo.Sql("insert into aportaciones.ventas_perdidas (codigoproducto, cantidad, sucursal, codigovendedor) values (:p0, 3, :p1, :p2)", producto, p.Sucursal, vendedor);
            // The user gets an authorisation row for the window's branch.
            Apoyo.Sql("insert into public.empleados_autorizaciones values (:p0, 1, :p1)", p.Usuario.CodigoEmpleado, p.Sucursal);
            var pestanas = Apoyo.Campo<UltraTabControl>(p.Forma, "ultraTabControl1");
            // Selecting the Ventas Perdidas tab loads its grid, and Apoyo.Esperar lets that finish
            // before the grid is read.
            pestanas.SelectedTab = pestanas.Tabs["Ventas Perdidas"];
            Apoyo.Esperar();
            UltraGrid ventas = Apoyo.Campo<UltraGrid>(p.Forma, "grdDetalleVP");
            UltraGridRow venta = ventas.Rows.First(r => Equals(r.Cells["codigoproducto"].Value, producto));
            Assert.Equal(3, venta.Cells["cantidad"].Value);
            var lista = Apoyo.Campo<cListadoProductosSolicitados>(p.Forma, "cListadoProductosSolicitados1");
            // A requested line of 2 units from the origin branch is added straight to the
            // requested list and its detail reloaded, so the requisition holds 2 and not the 3
            // units of the lost sale.
            lista.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Add(origen, p.Sucursal, producto, 2);
            lista.CargarPisoDetalleProducto();

            // The authorisation window gets the user as both applicant and authoriser; setting
            // DialogResult on a form shown with ShowDialog closes it with that result.
            var mensajes = Apoyo.Dialogos(() => Apoyo.Invocar(p.Forma, "cmdGenerarRequisiciones_Click", p.Forma, EventArgs.Empty), DialogResult.Yes, ventana =>
            {
                var autorizar = (Galnelin.Bodega.AdminProductos.frmAutorizarRequisicion)ventana;
                autorizar.cmbSolicitante.Value = p.Usuario.CodigoEmpleado;
                autorizar.cmdAutorizado.Value = p.Usuario.CodigoEmpleado;
                autorizar.DialogResult = DialogResult.OK;
            });

            // The joined messages are the assert's failure text, so a failing run shows what the
            // window said.
            Assert.True(mensajes.Any(m => m.Contains("Total Requisiciones Enviadas 1")), string.Join("|", mensajes));
            object numero = Apoyo.Sql("select numero_requisicion from public.requisiciones where sucursal_origen = :p0 and sucursal_destino = :p1", origen, p.Sucursal);
            Assert.Equal(2, Apoyo.Sql("select cantidad from public.requisiciones_detalle where numero_requisicion = :p0 and codigoproducto = :p1", numero, producto));
            // Exactly one mail is expected, addressed to the origin branch in lower case and
            // naming a TIFF for the requisition's number.
            string mail = correo.Mensajes.Single();
            Assert.Contains("To: " + origen.ToLower() + "@galnelin.test", mail);
            Assert.Contains("Galnelin_Requisicion_" + numero + ".tiff", mail);
        }
    }

    /// <summary>The texts of the first sheet's cells.</summary>
    static string Celdas(string archivo)
    {
        // Reads an .xls workbook with NPOI's HSSFWorkbook and joins the text of every cell on its
        // first sheet with "|". LastRowNum is the zero-based index of the last row, so LastRowNum
        // 3 gives rows 0 to 3, and GetRow returns null for rows that were never written, which are
        // skipped.
        using (var f = File.OpenRead(archivo))
        {
            var libro = new NPOI.HSSF.UserModel.HSSFWorkbook(f);
            var hoja = libro.GetSheetAt(0);
            return string.Join("|", Enumerable.Range(0, hoja.LastRowNum + 1).Select(hoja.GetRow).Where(r => r != null)
                                               .SelectMany(r => r.Cells).Select(c => c.ToString()));
        }
    }
}
