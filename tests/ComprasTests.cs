/*
 * Tests for the purchasing product list (ctlListarProductos), run against a PostgreSQL database.
 * Each test inserts its own rows with fresh codes through Compras.Sql, builds the list in a shown
 * window through Compras.Lista, and then calls the list's private handlers by reflection. It
 * checks the outcome in grid cells, labels and database columns. Handlers that open message boxes
 * run inside Compras.Dialogos, where a WinForms timer answers each modal form and collects its
 * text so the test thread is not blocked. After each test, ComprasTests.Dispose disposes every
 * open form, including the windows that Lista leaves shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Compras_Dashboard.Componentes;
using Galnelin.Core.Users_Login;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using Filtro = Galnelin.Core.Compras_Dashboard.Componentes.ctlPrincipal.TIPOS_FILTRO;

// What the purchasing list's tests share: data of their own, the list built in a window as the dashboard builds it,
// the list's private members, and the message boxes that its handlers open.
static class Compras
{
    /// <summary>
    /// Takes the first 8 hex digits of a new GUID in upper case, for example "3F9A0C1B". Callers
    /// add a letter in front, such as "C" for products or "P" for suppliers, so each test works on
    /// rows that earlier runs are unlikely to share.
    /// </summary>
    public static string Unico() => Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();

    /// <summary>Runs the SQL with :p0, :p1 … as the values given, and returns the first column of its first row.</summary>
    public static object Sql(string sql, params object[] valores)
    {
        // A new connection is opened for each call and closed by the using block. Nothing is
        // shared between calls, so each statement commits on its own.
        using (var conexion = new PgSqlConnection(Db.ConnectionString))
        {
            conexion.Open();
            var cmd = new PgSqlCommand(sql, conexion);
            for (int i = 0; i < valores.Length; i++)
            {
                object v = valores[i];
                // The parameter type follows the runtime type of the value: int goes as Int, bool
                // as Boolean and DateTime as Date. Anything else goes as VarChar, including null,
                // which is sent as DBNull. This is why callers pass int.Parse(pedido) rather than
                // the string when the column is numeric.
                PgSqlType tipo = v is int ? PgSqlType.Int : v is bool ? PgSqlType.Boolean : v is DateTime ? PgSqlType.Date : PgSqlType.VarChar;
                // The names p0, p1 … match the :p0, :p1 placeholders by position in valores.
                cmd.Parameters.Add("p" + i, tipo).Value = v ?? DBNull.Value;
            }
            // ExecuteScalar yields the first column of the first row. An insert with "returning"
            // therefore yields the new key, and a plain insert or update yields no value.
            object r = cmd.ExecuteScalar();
            // A database NULL comes back as C# null, so assertions compare against null rather
            // than DBNull.
            return r == DBNull.Value ? null : r;
        }
    }

    /// <summary>A new product with its stock and the reorder run's figures; returns its code.</summary>
    public static string Producto(int existencia = 3, int sugerida = 10, int variabilidad = 1, int variabilidadAnterior = 1, int unidadVenta = 1)
    {
        // The code has 9 characters, for example "C3F9A0C1B". The description and the oem are
        // built from it, so tests can expect "OEM" + code in the grid's oem column.
        string codigo = "C" + Unico();
        Sql("insert into public.producto (codigoproducto, descripcion, oem, marca, unidad_venta) values (:p0, :p1, :p2, 'MARCA', :p3)",
            codigo, "PRODUCTO " + codigo, "OEM" + codigo, unidadVenta);
        // The positional insert gives branch '01' the stock passed in. '01' is the branch that
        // Lista passes to ConstruirControl, and the default of 3 is what
        // CadaFiltroCargaSusProductos expects in cantidad_inventario.
        Sql("insert into public.inventario values ('01', :p0, :p1)", codigo, existencia);
        // The values go in by column order: the code, 0.5, the current variability, the previous
        // variability, 12, and the suggested quantity last.
        Sql("insert into punto_reorden.indicadores_producto values (:p0, 0.5, :p1, :p2, 12, :p3)", codigo, variabilidad, variabilidadAnterior, sugerida);
        return codigo;
    }

    /// <summary>A new order of a new supplier, with a line of 5 units of each product; returns the supplier and the order.</summary>
    public static (string proveedor, string pedido) Pedido(params string[] productos)
    {
        string proveedor = "P" + Unico();
        Sql("insert into public.proveedores values (:p0, :p1)", proveedor, "PROVEEDOR " + proveedor);
        // The order number comes from the database through "returning" and is kept as a string,
        // because Lista and the titles use it as text.
        string pedido = Sql("insert into public.pedidos (codigoproveedor) values (:p0) returning numero_pedido", proveedor).ToString();
        foreach (string producto in productos)
            Sql("insert into public.pedidos_detalle (numero_pedido, codigoproducto, cantidad) values (:p0, :p1, 5)", int.Parse(pedido), producto);
        return (proveedor, pedido);
    }

    /// <summary>Puts the product into the reorder run's bag; returns the row's id.</summary>
    public static int Bolson(string bolson, string producto) =>
        (int)Sql("insert into punto_reorden.bolson_productos (bolson, codigoproducto) values (:p0, :p1) returning detalleid", bolson, producto);

    /// <summary>A reviewed contribution of the product, posted today; returns the detail's id.</summary>
    public static int Aportacion(string producto, string numeroParte)
    {
        // Creates the header row first. Its archivoid links the detail row to it.
        int archivo = (int)Sql("insert into aportaciones.aportaciones (tipo_aportacion, aportante, sucursal) values (2, 'V1', '01') returning archivoid");
        return (int)Sql(@"insert into aportaciones.aportaciones_detalle (archivoid, numero_parte, descripcion, marca, codigoproducto, trabajada)
                          values (:p0, :p1, 'PIEZA', 'MARCA', :p2, true) returning aportacion_detalle_id", archivo, numeroParte, producto);
    }

    /// <summary>A quotation of the warehouse with one line of each product; returns its number.</summary>
    public static int Cotizacion(params string[] productos)
    {
        // Every quotation line asks for 2 units.
        int numero = (int)Sql("insert into bodega.pedido_cotizacion (sucursal) values ('01') returning numero_cotizacion");
        foreach (string producto in productos)
            Sql("insert into bodega.pedido_cotizacion_detalle (numero_cotizacion, codigoproducto, cantidad) values (:p0, :p1, 2)", numero, producto);
        return numero;
    }

    /// <summary>A certification of the product at level 1 with a reported level; returns the report's id.</summary>
    public static int Certificacion(string producto, int nivelReportado)
    {
        // The product's certification starts at level 1. An audit judged correct raises it to the
        // reported level, while an incorrect one leaves it at 1.
        int id = (int)Sql("insert into lista_precios.certificaciones (codigoproducto, nivel_certificacion) values (:p0, 1) returning id_certificacion", producto);
        return (int)Sql(@"insert into lista_precios.certificaciones_reportadas (id_certificacion, nivel_certificacion, accion_realizada)
                          values (:p0, :p1, 'REVISO EL CATALOGO') returning id_reporte", id, nivelReportado);
    }

    /// <summary>
    /// The list in a shown window, built for the filter with these parameters by a new employee; the message boxes
    /// of the load are answered and kept in mensajes.
    /// </summary>
    public static ctlListarProductos Lista(Filtro filtro, out List<string> mensajes, string proveedor = "", string pedido = "",
        int variabilidadAnterior = 0, int variabilidadActual = 0, DateTime? fecha = null, string cotizacion = "", bool duplicados = false,
        int tipoVariabilidad = 0)
    {
        // The connection is opened here and is not closed by this method. It is handed to
        // ConstruirControl together with the user it loaded.
        var conexion = new PgSqlConnection(Db.ConnectionString);
        conexion.Open();
        // A new employee is inserted for each list, and UsersLogin loads it by code.
        string empleado = "E" + Unico();
        Sql("insert into public.empleados (codigo_empleado, nombre_empleado) values (:p0, :p1)", empleado, "EMPLEADO " + empleado);
        var usuario = new UsersLogin(conexion);
        usuario.RecuperarRegistro(empleado);
        // Pro_TipoVariabilidad is set before ConstruirControl runs, so the build sees it.
        var lista = new ctlListarProductos { Dock = DockStyle.Fill, Pro_TipoVariabilidad = tipoVariabilidad };
        var ventana = new Form { Size = new Size(900, 600) };
        ventana.Controls.Add(lista);
        // The window is shown before the list is built, so the grid is laid out in a visible form
        // as in the dashboard.
        ventana.Show();
        // The day defaults to today. The build receives the day, a range from seven days earlier
        // to the day, and the day again. The APORTACIONES title in CadaFiltroCargaSusProductos
        // expects exactly that range.
        DateTime dia = fecha ?? DateTime.Today;
        // Any message box opened during the load is answered Yes, and its text is returned through
        // mensajes.
        mensajes = Dialogos(() => lista.ConstruirControl(conexion, "01", usuario, filtro, pedido, proveedor, variabilidadAnterior,
            variabilidadActual, dia, dia.AddDays(-7), dia, cotizacion, duplicados));
        return lista;
    }

    /// <summary>
    /// This short overload drops the load's messages and leaves both variability figures at 0.
    /// </summary>
    public static ctlListarProductos Lista(Filtro filtro, string proveedor = "", string pedido = "", string cotizacion = "") =>
        Lista(filtro, out _, proveedor, pedido, cotizacion: cotizacion);

    public static List<UltraGridRow> Filas(ctlListarProductos lista) => lista.grdListadoProductos1.Rows.ToList();

    /// <summary>
    /// Single throws when the code is missing or appears twice, so each call also asserts that the
    /// product's row is there exactly once.
    /// </summary>
    public static UltraGridRow Fila(ctlListarProductos lista, string producto) =>
        Filas(lista).Single(f => (string)f.Cells["codigoproducto"].Value == producto);

    public static T Campo<T>(object objeto, string nombre)
    {
        // Walks up the base types, because GetField with NonPublic does not return private fields
        // declared in a base class. If no type has the field, MissingFieldException is thrown, and
        // a field of another type fails the cast to T.
        for (Type tipo = objeto.GetType(); tipo != null; tipo = tipo.BaseType)
        {
            FieldInfo campo = tipo.GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (campo != null)
                return (T)campo.GetValue(objeto);
        }
        throw new MissingFieldException(objeto.GetType().Name, nombre);
    }

    /// <summary>
    /// The method is looked up only on the runtime type. An unknown name gives a null MethodInfo
    /// and so a NullReferenceException. An exception thrown inside the handler reaches the test
    /// wrapped in TargetInvocationException.
    /// </summary>
    public static object Invocar(object objeto, string metodo, params object[] argumentos) =>
        objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(objeto, argumentos);

    /// <summary>Clicks the cell, as the grid reports it to the list.</summary>
    public static List<string> Clic(ctlListarProductos lista, UltraGridRow fila, string columna, DialogResult respuesta = DialogResult.OK)
    {
        // The clicked row is made active first, as a real click would leave it, before the handler
        // is called directly with ClickCellEventArgs for that cell.
        lista.grdListadoProductos1.ActiveRow = fila;
        return Dialogos(() => Invocar(lista, "grdListadoProductos_ClickCell", lista.grdListadoProductos1, new ClickCellEventArgs(fila.Cells[columna])), respuesta);
    }

    /// <summary>Lets the window process what is pending, until the condition holds.</summary>
    public static void Esperar(Func<bool> hasta, int ms = 20000)
    {
        // The loop runs at least once. It stops when the condition holds or after ms milliseconds
        // (20 s by default) without failing, so a timeout shows up in the caller's next assertion
        // instead.
        DateTime limite = DateTime.Now.AddMilliseconds(ms);
        // DoEvents pumps the window's messages. Without it, a BackgroundWorker's completion, which
        // is posted to this thread, and any pending UI updates would never run while the test
        // waits.
        do { Application.DoEvents(); Thread.Sleep(20); } while (!hasta() && DateTime.Now < limite);
    }

    /// <summary>Runs the action; every message box that it opens is answered and its text returned.</summary>
    public static List<string> Dialogos(Action accion, DialogResult respuesta = DialogResult.Yes)
    {
        var mensajes = new List<string>();
        var vistas = new HashSet<Form>();
        // A WinForms timer ticks on the UI thread whenever messages are pumped. A modal box's own
        // message loop pumps them, so the ticks fire while the handler is blocked inside
        // ShowDialog.
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // vistas.Add returns false for a form already seen, so each modal form is recorded and
            // answered once. ToList copies the forms first, because closing one changes
            // Application.OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && vistas.Add(f)).ToList())
            {
                // Reads the box's text from its msgbox_text field. A modal form without that field
                // makes Campo throw.
                mensajes.Add(Campo<string>(f, "msgbox_text"));
                // Setting DialogResult on a modal form closes it and makes ShowDialog return this
                // answer.
                f.DialogResult = respuesta;
            }
        };
        timer.Start();
        // The timer is disposed even when the action throws, so no stray ticks answer forms in
        // later steps.
        try { accion(); }
        finally { timer.Dispose(); }
        return mensajes;
    }
}

/// <summary>
/// xUnit creates a new instance for every test and calls Dispose after it. Disposing all open forms
/// removes the window that Lista left shown, together with its grid.
/// </summary>
public class ComprasTests : IDisposable
{
    public void Dispose()
    {
        // ToList takes a copy, because disposing a form removes it from OpenForms while the loop
        // is still running.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            f.Dispose();
    }

    [Theory]
    [InlineData(Filtro.PROVEEDOR)]
    [InlineData(Filtro.PEDIDOS_PROVEEDORES)]
    [InlineData(Filtro.STOCK_SEGURIDAD)]
    [InlineData(Filtro.NIVEL_GAP)]
    [InlineData(Filtro.CAMBIO_TENDENCIA)]
    [InlineData(Filtro.CAMBIO_VARIABILIDAD)]
    [InlineData(Filtro.PRODUCTOS_VENDIDOS_X_FECHA)]
    [InlineData(Filtro.PRODUCTOS_MENOR_3_MESES)]
    [InlineData(Filtro.APORTACIONES)]
    [InlineData(Filtro.COTIZACIONES)]
    [InlineData(Filtro.APORTACIONES_VENTAS_PERDIDAS)]
    [InlineData(Filtro.LISTA_CERTIFICACIONES_REPORTADAS)]
    public void CadaFiltroCargaSusProductos(Filtro filtro)
    {
        // The product's figures (previous 2, current 4) match the variabilidadAnterior 2 and
        // variabilidadActual 4 given to Lista. The other product's figures (2 then 1) do not.
        // NIVEL_GAP and CAMBIO_VARIABILIDAD put both products in the bag, so the figures alone
        // must keep the second one out.
        string producto = Compras.Producto(variabilidad: 4, variabilidadAnterior: 2);
        string otro = Compras.Producto(variabilidad: 1, variabilidadAnterior: 2);
        string proveedor = "", pedido = "", cotizacion = "", titulo;
        switch (filtro)
        {
            case Filtro.PROVEEDOR:
                (proveedor, pedido) = Compras.Pedido();
                Compras.Sql("insert into public.producto_proveedor values (:p0, :p1, 10)", producto, proveedor);
                titulo = "LISTA DE PRODUCTOS DEL PROVEEDOR " + proveedor;
                break;
            case Filtro.PEDIDOS_PROVEEDORES:
                (proveedor, pedido) = Compras.Pedido(producto);
                titulo = "LISTA DE PRODUCTOS DEL PEDIDO " + pedido + " Y PROVEEDOR " + proveedor;
                break;
            case Filtro.STOCK_SEGURIDAD:
                Compras.Bolson("STOCK_SEGURIDAD", producto);
                titulo = "LISTA PRODUCTOS EN STOCK DE SEGURIDAD";
                break;
            case Filtro.NIVEL_GAP:
                Compras.Bolson("NIVEL_GAP", producto);
                Compras.Bolson("NIVEL_GAP", otro);
                titulo = "PRODUCTOS SOBRE GAP CON VARIABILIDAD MEDIA ALTA";
                break;
            case Filtro.CAMBIO_TENDENCIA:
                Compras.Bolson("CAMBIO_TENDENCIA", producto);
                titulo = "LISTA DE PRODUCTOS CON CAMBIOS DE TENDENCIA";
                break;
            case Filtro.CAMBIO_VARIABILIDAD:
                Compras.Bolson("CAMBIO_VARIABILIDAD", producto);
                Compras.Bolson("CAMBIO_VARIABILIDAD", otro);
                titulo = "LISTA DE PRODUCTOS CON CAMBIOS DE VARIABILIDAD";
                break;
            case Filtro.PRODUCTOS_VENDIDOS_X_FECHA:
                // A sale today makes the product appear under PRODUCTOS_VENDIDOS_X_FECHA, whose
                // title carries today's date because Lista defaults the day to today.
                string factura = "F" + Compras.Unico();
                Compras.Sql(@"insert into public.facturas (numerofactura, sucursal, fechaemision, fechavence, tipofactura, subtotal, descuento, impuesto, total, saldo)
                              values (:p0, '01', now(), now(), 1, 10, 0, 0, 10, 0)", factura);
                Compras.Sql(@"insert into public.facturasdetalle (numerofactura, sucursal, codigoproducto, cantidad, precioventa, subtotal)
                              values (:p0, '01', :p1, 1, 10, 10)", factura, producto);
                titulo = "LISTA DE PRODUCTOS VENDIDOS EN LA FECHA " + DateTime.Today.ToShortDateString();
                break;
            case Filtro.PRODUCTOS_MENOR_3_MESES:
                Compras.Bolson("SIN_SUGERENCIA", producto);
                titulo = "LISTA PRODUCTOS CON PRIMER INGRESO MENOR A 3 MESES";
                break;
            case Filtro.APORTACIONES:
                // The part number equals the product's own oem, "OEM" + code.
                Compras.Aportacion(producto, "OEM" + producto);
                titulo = "LISTA DE APORTACIONES DESDE: " + DateTime.Today.AddDays(-7).ToShortDateString() + " HASTA: " + DateTime.Today.ToShortDateString();
                break;
            case Filtro.COTIZACIONES:
                cotizacion = Compras.Cotizacion(producto).ToString();
                titulo = "LISTA DE COTIZACION NUMERO " + cotizacion;
                break;
            case Filtro.APORTACIONES_VENTAS_PERDIDAS:
                Compras.Sql("insert into aportaciones.ventas_perdidas (codigoproducto, cantidad, sucursal, codigovendedor) values (:p0, 2, '01', 'V1')", producto);
                titulo = "LISTA PRODUCTOS APORTADOS POR VENTAS PERDIDAS";
                break;
            // Among the inline data, only LISTA_CERTIFICACIONES_REPORTADAS reaches this branch.
            default:
                Compras.Certificacion(producto, 3);
                titulo = "LISTA DE PRODUCTOS CON NIVEL DE CERTIFICACION REPORTADAS";
                break;
        }

        var lista = Compras.Lista(filtro, out List<string> mensajes, proveedor, pedido, variabilidadAnterior: 2, variabilidadActual: 4,
                                  cotizacion: cotizacion, tipoVariabilidad: 4);

        // Every filter is expected to load with data and without any message box.
        Assert.Empty(mensajes);
        Assert.Equal(titulo, Compras.Campo<Control>(lista, "lblTitulo").Text);
        // The NIVEL_GAP rows are shown in grDetalle rather than in grdListadoProductos1, so that
        // grid is checked on its own and the test ends there.
        if (filtro == Filtro.NIVEL_GAP)
        {
            var codigos = lista.grDetalle.Rows.Select(f => (string)f.Cells["codigoproducto"].Value).ToList();
            Assert.Contains(producto, codigos);
            Assert.DoesNotContain(otro, codigos);
            return;
        }
        UltraGridRow fila = Compras.Fila(lista, producto);
        Assert.Equal("OEM" + producto, fila.Cells["oem"].Value);
        Assert.DoesNotContain(Compras.Filas(lista), f => (string)f.Cells["codigoproducto"].Value == otro);
        // The total label must show the grid's row count as text, for example "1" when only the
        // product is listed.
        Assert.Equal(Compras.Filas(lista).Count.ToString(), Compras.Campo<Control>(lista, "lblRegistrosTotales").Text);
        // The certification list shows the reported level (3, as inserted above). Its audit button
        // is visible and the save button is hidden.
        if (filtro == Filtro.LISTA_CERTIFICACIONES_REPORTADAS)
        {
            Assert.Equal(3, fila.Cells["nivel_certificacion"].Value);
            Assert.True(Compras.Campo<Control>(lista, "cmdAuditarCorrecto").Visible);
            Assert.False(Compras.Campo<Control>(lista, "cmdGuardar").Visible);
        }
        else
            Assert.Equal(3, fila.Cells["cantidad_inventario"].Value);
    }

    [Fact]
    public void ElAnalisisDelPedidoSugiereCantidadesYSePuedeDetener()
    {
        // The product has stock 3, a suggested 20 and a sales unit of 4. The second product gets a
        // product row only, with no stock or reorder figures.
        string producto = Compras.Producto(existencia: 3, sugerida: 20, unidadVenta: 4);
        string sinCifras = "C" + Compras.Unico();
        Compras.Sql("insert into public.producto (codigoproducto, descripcion) values (:p0, 'SIN CIFRAS')", sinCifras);
        var (proveedor, pedido) = Compras.Pedido(producto, sinCifras);
        var lista = Compras.Lista(Filtro.PEDIDOS_PROVEEDORES, proveedor, pedido);
        var boton = Compras.Campo<Control>(lista, "cmdAnalizadorPedidos");
        var trabajador = Compras.Campo<System.ComponentModel.BackgroundWorker>(lista, "bgEjecutaAnalizadordePedido");
        // The grid's table changes only on the window's thread, never on the worker's.
        var hilos = new HashSet<int>();
        // Records the id of every thread that changes a row of the analysis table while the worker
        // runs.
        Compras.Campo<Galnelin.Core.Compras_Dashboard.DataSet.dsAnalizadorPedido>(lista, "dsAnalizadorPedido1").dtListadoProductos.RowChanged += (s, e) => hilos.Add(Thread.CurrentThread.ManagedThreadId);

        // The first click starts the worker. The wait lasts until it has finished and its
        // frmEspera window has closed.
        Compras.Invocar(lista, "CmdAnalizadorPedidos_Click", boton, EventArgs.Empty);
        Compras.Esperar(() => !trabajador.IsBusy && Application.OpenForms.OfType<frmEspera>().Count() == 0);
        Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, hilos);

        UltraGridRow fila = Compras.Fila(lista, producto);
        // 17 is the suggested 20 less the stock of 3, and base_denominador 4 is the sales unit.
        Assert.Equal(17, fila.Cells["cant_sistema"].Value);
        Assert.Equal(4m, fila.Cells["base_denominador"].Value);
        // The analysed line turns LightGreen. The line without figures stays White.
        Assert.Equal(Color.LightGreen, fila.Appearance.BackColor);
        Assert.Equal(Color.White, Compras.Fila(lista, sinCifras).Appearance.BackColor);
        // The analysis also sets analizado on the order line in the database.
        Assert.Equal(true, Compras.Sql("select analizado from public.pedidos_detalle where codigoproducto = :p0", producto));

        // analizado is cleared so the analysis has work again. The second click, made right after
        // the first, stops the running worker: the label reads DETENIDO, the wait window is gone
        // and both lines remain listed.
        Compras.Sql("update public.pedidos_detalle set analizado = false where codigoproducto = :p0", producto);
        Compras.Invocar(lista, "CmdAnalizadorPedidos_Click", boton, EventArgs.Empty);
        Compras.Invocar(lista, "CmdAnalizadorPedidos_Click", boton, EventArgs.Empty);
        Compras.Esperar(() => !trabajador.IsBusy);
        Assert.Equal("DETENIDO", Compras.Campo<Control>(lista, "lblEstadoAnalisis").Text);
        Assert.Empty(Application.OpenForms.OfType<frmEspera>());
        Assert.Equal(2, Compras.Filas(lista).Count);
    }

    [Fact]
    public void GuardarLaVerificacionDelPedido()
    {
        string producto = Compras.Producto();
        var (proveedor, pedido) = Compras.Pedido(producto);
        var lista = Compras.Lista(Filtro.PEDIDOS_PROVEEDORES, proveedor, pedido);
        // The quantity is changed only in the grid. The database still holds 5 until the save.
        Compras.Fila(lista, producto).Cells["cantidad_pedido"].Value = 9;

        // Both boxes are answered Yes: first the confirmation, then the success notice.
        var mensajes = Compras.Dialogos(() => Compras.Invocar(lista, "cmdGuardar_Click", null, EventArgs.Empty));

        Assert.Equal(new[] { "¿Desea guardar los cambios?", "¡Se guardaron los cambios con exito!" }, mensajes);
        Assert.Equal(9, Compras.Sql("select cantidad from public.pedidos_detalle where codigoproducto = :p0", producto));
        // Saving also writes a verification row for the order line, carrying the product's oem.
        Assert.Equal("OEM" + producto, Compras.Sql(@"select v.oem from public.pedidos_detalle_verificacion v
                                                     join public.pedidos_detalle d using (detallepedidoid) where d.codigoproducto = :p0", producto));
    }

    [Fact]
    public void AplicarLaCantidadSugeridaDelSistema()
    {
        string producto = Compras.Producto(existencia: 3, sugerida: 20, unidadVenta: 4);
        string marcado = Compras.Producto(existencia: 3, sugerida: 20);
        var (proveedor, pedido) = Compras.Pedido(producto, marcado);
        // Runs the order analysis directly in the database before the list loads, so the lines
        // already carry the system's figures. The count it returns is not used.
        Compras.Sql("select count(*) from punto_reorden.ft_proc_analisis_pedido(:p0, :p1)", proveedor, pedido);
        // The second line is marked as worked, which is why it must keep its ordered 5.
        Compras.Sql("update public.pedidos_detalle set seleccionar = true where codigoproducto = :p0", marcado);
        var lista = Compras.Lista(Filtro.PEDIDOS_PROVEEDORES, proveedor, pedido);
        // F4 is sent before the percentage is typed into txtPorcentajeIncremento. After the apply,
        // the popupAplicarCantSugerida panel is expected to be hidden.
        lista.PresionaTeclaF4(null, null);
        Compras.Campo<Control>(lista, "txtPorcentajeIncremento").Text = "10";
        Compras.Fila(lista, producto).Selected = true;
        Compras.Fila(lista, marcado).Selected = true;

        var mensajes = Compras.Dialogos(() => Compras.Invocar(lista, "cmdCantidadSugerid_Click", null, EventArgs.Empty));

        Assert.Equal(new[] { "Está seguro de aplicar éste cambio?", "Transaccion Exitosa!" }, mensajes);
        // The system's 17 raised by 10 % is 18.7, ordered in fours: 20. A worked line keeps its quantity.
        Assert.Equal(20, Compras.Fila(lista, producto).Cells["cantidad_pedido"].Value);
        Assert.Equal(5, Compras.Fila(lista, marcado).Cells["cantidad_pedido"].Value);
        Assert.False(Compras.Campo<DevExpress.Utils.FlyoutPanel>(lista, "popupAplicarCantSugerida").Visible);
    }

    [Fact]
    public void SinAnalisisNoSeAplicaLaCantidadSugerida()
    {
        string producto = Compras.Producto();
        var (proveedor, pedido) = Compras.Pedido(producto);
        var lista = Compras.Lista(Filtro.PEDIDOS_PROVEEDORES, proveedor, pedido);
        Compras.Campo<Control>(lista, "txtPorcentajeIncremento").Text = "10";
        // The first call is made with no row selected and must only report that.
        var sinFilas = Compras.Dialogos(() => Compras.Invocar(lista, "cmdCantidadSugerid_Click", null, EventArgs.Empty));
        Compras.Fila(lista, producto).Selected = true;

        // With a row selected but no analysis run, the list refuses, and the database quantity
        // stays at the original 5.
        var mensajes = Compras.Dialogos(() => Compras.Invocar(lista, "cmdCantidadSugerid_Click", null, EventArgs.Empty));

        Assert.Equal(new[] { "No hay filas seleccionadas!" }, sinFilas);
        Assert.StartsWith("Ejecute el analizador de pedidos, antes de realizar este paso", mensajes.Last());
        Assert.Equal(5, Compras.Sql("select cantidad from public.pedidos_detalle where codigoproducto = :p0", producto));
    }

    [Theory]
    [InlineData(Filtro.PEDIDOS_PROVEEDORES)]
    [InlineData(Filtro.STOCK_SEGURIDAD)]
    [InlineData(Filtro.NIVEL_GAP)]
    [InlineData(Filtro.CAMBIO_TENDENCIA)]
    [InlineData(Filtro.CAMBIO_VARIABILIDAD)]
    [InlineData(Filtro.PRODUCTOS_MENOR_3_MESES)]
    [InlineData(Filtro.APORTACIONES)]
    [InlineData(Filtro.COTIZACIONES)]
    [InlineData(Filtro.APORTACIONES_VENTAS_PERDIDAS)]
    public void MarcarYDesmarcarUnaFilaComoTrabajada(Filtro filtro)
    {
        string producto = Compras.Producto();
        // marca is the query that reads the "worked" mark of the row this filter lists. Each
        // filter keeps the mark in its own table and column.
        string proveedor = "", pedido = "", cotizacion = "", marca;
        switch (filtro)
        {
            case Filtro.PEDIDOS_PROVEEDORES:
                (proveedor, pedido) = Compras.Pedido(producto);
                marca = "select seleccionar from public.pedidos_detalle where codigoproducto = :p0";
                break;
            case Filtro.APORTACIONES:
                Compras.Aportacion(producto, "OEM" + producto);
                marca = "select trabajada_compras from aportaciones.aportaciones_detalle where codigoproducto = :p0";
                break;
            case Filtro.COTIZACIONES:
                cotizacion = Compras.Cotizacion(producto).ToString();
                marca = "select trabajado from bodega.pedido_cotizacion_detalle where codigoproducto = :p0";
                break;
            case Filtro.APORTACIONES_VENTAS_PERDIDAS:
                Compras.Sql("insert into aportaciones.ventas_perdidas (codigoproducto, cantidad, sucursal, codigovendedor) values (:p0, 2, '01', 'V1')", producto);
                marca = "select trabajada_compras from aportaciones.ventas_perdidas where codigoproducto = :p0";
                break;
            default:
                // The bag name equals the filter's enum name, except PRODUCTOS_MENOR_3_MESES,
                // whose products sit in the SIN_SUGERENCIA bag.
                string bolson = filtro == Filtro.PRODUCTOS_MENOR_3_MESES ? "SIN_SUGERENCIA" : filtro.ToString();
                Compras.Bolson(bolson, producto);
                marca = "select seleccionar from punto_reorden.bolson_productos where codigoproducto = :p0";
                break;
        }
        // Variability 1 and 1 and tipoVariabilidad 1 match Producto's default figures, so the
        // product passes the variability filters.
        var lista = Compras.Lista(filtro, out _, proveedor, pedido, variabilidadAnterior: 1, variabilidadActual: 1, cotizacion: cotizacion,
                                  tipoVariabilidad: 1);

        // The first pass marks the row and the second clears it again. Each pass is checked in the
        // grid and in the database.
        foreach (bool trabajada in new[] { true, false })
        {
            if (filtro == Filtro.NIVEL_GAP)
            {
                // The gap list is the dashboard's (grDetalle): the dashboard marks its rows through the list.
                UltraGridRow gap = lista.grDetalle.Rows.Single(f => (string)f.Cells["codigoproducto"].Value == producto);
                // The call receives the mark, the list user's employee code, the bag row's
                // detalleid and the grDetalle row.
                lista.ActualizarMarcaBolson(trabajada, lista.Pro_Usuario.CodigoEmpleado, (int)gap.Cells["detalleid"].Value, gap);
            }
            else
            {
                // Each click on the seleccionar cell toggles the mark, starting from unmarked.
                Compras.Clic(lista, Compras.Fila(lista, producto), "seleccionar");
                Assert.Equal(trabajada, Compras.Fila(lista, producto).Cells["seleccionar"].Value);
            }
            Assert.Equal(trabajada, Compras.Sql(marca, producto));
        }
    }

    [Fact]
    public void UnaMarcaQueNoSeGuardaSeDeshaceYEnVentasPorFechaNoSeMarca()
    {
        string producto = Compras.Producto();
        var (proveedor, pedido) = Compras.Pedido(producto);
        var lista = Compras.Lista(Filtro.PEDIDOS_PROVEEDORES, proveedor, pedido);
        // The order line is deleted after the load, so the grid still shows a row that the
        // database no longer has.
        Compras.Sql("delete from public.pedidos_detalle where codigoproducto = :p0", producto);

        // The click cannot be stored, and the cell must read false again afterwards.
        Compras.Clic(lista, Compras.Fila(lista, producto), "seleccionar");
        Assert.Equal(false, Compras.Fila(lista, producto).Cells["seleccionar"].Value);

        // With the list's origin switched to PRODUCTOS_VENDIDOS_X_FECHA, the click must also leave
        // the cell false.
        lista.Pro_OrigenFiltro = Filtro.PRODUCTOS_VENDIDOS_X_FECHA;
        Compras.Clic(lista, Compras.Fila(lista, producto), "seleccionar");
        Assert.Equal(false, Compras.Fila(lista, producto).Cells["seleccionar"].Value);
    }

    [Fact]
    public void LaFlechaAbajoMarcaLaFilaDeLaCotizacion()
    {
        string primero = Compras.Producto(), segundo = Compras.Producto();
        string cotizacion = Compras.Cotizacion(primero, segundo).ToString();
        var lista = Compras.Lista(Filtro.COTIZACIONES, cotizacion: cotizacion);
        lista.grdListadoProductos1.ActiveRow = Compras.Fila(lista, primero);

        // Down on the active first line marks that line in the database and the grid and colours
        // it LightGreen. The line below stays unmarked.
        Compras.Invocar(lista, "grdListadoProductos_KeyDown", lista.grdListadoProductos1, new KeyEventArgs(Keys.Down));

        Assert.Equal(true, Compras.Sql("select trabajado from bodega.pedido_cotizacion_detalle where codigoproducto = :p0", primero));
        Assert.Equal(false, Compras.Sql("select trabajado from bodega.pedido_cotizacion_detalle where codigoproducto = :p0", segundo));
        Assert.Equal(true, Compras.Fila(lista, primero).Cells["seleccionar"].Value);
        Assert.Equal(Color.LightGreen, Compras.Fila(lista, primero).Appearance.BackColor);
    }

    [Theory]
    [InlineData(1, "cmdAuditarCorrecto_Click", "correcto", 3)]
    [InlineData(0, "cmdAuditarIncorrecto_Click", "incorrecto", 1)]
    public void AuditarUnaCertificacionReportada(int resultado, string boton, string veredicto, int nivelFinal)
    {
        string producto = Compras.Producto();
        int reporte = Compras.Certificacion(producto, 3);
        var lista = Compras.Lista(Filtro.LISTA_CERTIFICACIONES_REPORTADAS);
        // Clicking the code cell chooses the row's certification, read back through
        // Pro_idCertificacion_Seleccionada.
        Compras.Clic(lista, Compras.Fila(lista, producto), "codigoproducto");
        int certificacion = lista.Pro_idCertificacion_Seleccionada;

        // Any confirmation is answered OK. The last message names the level, the certification and
        // the verdict.
        var mensajes = Compras.Dialogos(() => Compras.Invocar(lista, boton, null, EventArgs.Empty), DialogResult.OK);

        Assert.Equal("Nivel 3 de la certificación " + certificacion + " auditado como " + veredicto + ".", mensajes.Last());
        Assert.Equal(resultado, Compras.Sql("select resultado from lista_precios.certificaciones_reportadas where id_reporte = :p0", reporte));
        Assert.Equal(nivelFinal, Compras.Sql("select nivel_certificacion from lista_precios.certificaciones where id_certificacion = :p0", certificacion));
        // After an audit, the row leaves the list and the chosen certification returns to 0.
        Assert.DoesNotContain(Compras.Filas(lista), f => (string)f.Cells["codigoproducto"].Value == producto);
        Assert.Equal(0, lista.Pro_idCertificacion_Seleccionada);
    }

    [Fact]
    public void SinCertificacionElegidaOYaAuditadaNoSeAudita()
    {
        string producto = Compras.Producto();
        int reporte = Compras.Certificacion(producto, 2);
        var lista = Compras.Lista(Filtro.LISTA_CERTIFICACIONES_REPORTADAS);

        // With no certification chosen, only the warning is shown.
        var sinElegir = Compras.Dialogos(() => Compras.Invocar(lista, "cmdAuditarCorrecto_Click", null, EventArgs.Empty), DialogResult.OK);
        Compras.Clic(lista, Compras.Fila(lista, producto), "codigoproducto");
        // The report is stored as already audited behind the list's back, so the next audit fails
        // and the level stays at 1.
        Compras.Sql("update lista_precios.certificaciones_reportadas set resultado = 0 where id_reporte = :p0", reporte);
        var auditada = Compras.Dialogos(() => Compras.Invocar(lista, "cmdAuditarCorrecto_Click", null, EventArgs.Empty), DialogResult.OK);

        Assert.StartsWith("No tiene ningún nivel de certificación seleccionado", sinElegir.Single());
        Assert.Equal("Error al intentar repotar el nivel de certificación.", auditada.Last());
        Assert.Equal(1, Compras.Sql("select c.nivel_certificacion from lista_precios.certificaciones c join lista_precios.certificaciones_reportadas r using (id_certificacion) where r.id_reporte = :p0", reporte));
    }

    [Fact]
    public void BuscarPorCodigoOPorOem()
    {
        string primero = Compras.Producto(), segundo = Compras.Producto();
        var (proveedor, pedido) = Compras.Pedido(primero, segundo);
        var lista = Compras.Lista(Filtro.PEDIDOS_PROVEEDORES, proveedor, pedido);
        lista.PresionaTeclaF2(null, null);
        Func<List<string>> visibles = () => Compras.Filas(lista).Where(f => !f.IsFilteredOut).Select(f => (string)f.Cells["codigoproducto"].Value).ToList();

        // The unique code with its first two characters dropped and in lower case, for example
        // "f9a0c1b" from "C3F9A0C1B", must match, so the code search finds partial text regardless
        // of case.
        Compras.Campo<Control>(lista, "txtBusquedaCodigoProducto").Text = primero.Substring(2).ToLower();
        Assert.Equal(new[] { primero }, visibles());
        // A lower-case OEM text shows only its product, even though the code box is left as it
        // was.
        Compras.Campo<Control>(lista, "txtOem").Text = "oem" + segundo;
        Assert.Equal(new[] { segundo }, visibles());
        // Emptying the OEM box shows both lines again, in insertion order.
        Compras.Campo<Control>(lista, "txtOem").Text = "";
        Assert.Equal(new[] { primero, segundo }, visibles());
    }

    [Fact]
    public void ElFiltroDeAnalisisMuestraLoAnalizadoOLoPendiente()
    {
        string analizado = Compras.Producto(), pendiente = Compras.Producto();
        var (proveedor, pedido) = Compras.Pedido(analizado, pendiente);
        // One line is stored as already analysed before the list loads.
        Compras.Sql("update public.pedidos_detalle set analizado = true where codigoproducto = :p0", analizado);
        var lista = Compras.Lista(Filtro.PEDIDOS_PROVEEDORES, proveedor, pedido);
        var toggle = Compras.Campo<Control>(lista, "ToggleFiltroAnalisisPedido");
        Func<List<string>> visibles = () => Compras.Filas(lista).Where(f => !f.IsFilteredOut).Select(f => (string)f.Cells["codigoproducto"].Value).ToList();

        Assert.True(toggle.Visible);
        // The first click shows only the analysed lines and the second only the pending ones.
        Compras.Invocar(lista, "ToggleFiltroAnalisisPedido_Click", toggle, EventArgs.Empty);
        Assert.Equal(new[] { analizado }, visibles());
        Compras.Invocar(lista, "ToggleFiltroAnalisisPedido_Click", toggle, EventArgs.Empty);
        Assert.Equal(new[] { pendiente }, visibles());
    }

    [Fact]
    public void IrAtrasAvisaAlTableroYLimpiaLaLista()
    {
        string producto = Compras.Producto();
        Compras.Bolson("STOCK_SEGURIDAD", producto);
        var lista = Compras.Lista(Filtro.STOCK_SEGURIDAD);
        var origenes = new List<object>();
        // The event's sender is recorded. The assertions expect it to be the list's filter value.
        lista.OnIrAtras += (s, e) => origenes.Add(s);

        // The back button empties the total label but leaves the grid's rows, which the next lines
        // still use.
        Compras.Invocar(lista, "cmdIrAtras_Click", null, EventArgs.Empty);
        Assert.Equal("", Compras.Campo<Control>(lista, "lblRegistrosTotales").Text);
        lista.grdListadoProductos1.ActiveRow = Compras.Fila(lista, producto);
        // Backspace in a cell that is being edited belongs to the cell's text: the list stays.
        lista.grdListadoProductos1.ActiveCell = Compras.Fila(lista, producto).Cells["cantidad_pedido"];
        Assert.True(lista.grdListadoProductos1.PerformAction(UltraGridAction.EnterEditMode));
        // With the cell still in edit mode, Backspace must neither raise the event again nor clear
        // the rows.
        Compras.Invocar(lista, "grdListadoProductos_KeyDown", lista.grdListadoProductos1, new KeyEventArgs(Keys.Back));
        Assert.Single(origenes);
        Assert.NotEmpty(Compras.Filas(lista));
        lista.grdListadoProductos1.PerformAction(UltraGridAction.ExitEditMode);
        // Once edit mode is left, Backspace acts like the back button and also empties the grid.
        Compras.Invocar(lista, "grdListadoProductos_KeyDown", lista.grdListadoProductos1, new KeyEventArgs(Keys.Back));

        Assert.Equal(new object[] { Filtro.STOCK_SEGURIDAD, Filtro.STOCK_SEGURIDAD }, origenes);
        Assert.Empty(Compras.Filas(lista));
    }

    [Fact]
    public void UnaListaVaciaLoAvisaYCuentaCero()
    {
        // The order has no lines, so the list loads empty.
        var (proveedor, pedido) = Compras.Pedido();
        var lista = Compras.Lista(Filtro.PEDIDOS_PROVEEDORES, out List<string> mensajes, proveedor, pedido);

        // The empty load shows one box, and both counters read "0".
        Assert.Equal(new[] { "¡Este codigo de Proveedor y Pedido no Devolvio Resultados!" }, mensajes);
        Assert.Equal("0", Compras.Campo<Control>(lista, "lblRegistrosTotales").Text);
        Assert.Equal("0", Compras.Campo<Control>(lista, "lblRegistrosPendientesTrabajar").Text);
    }
}
