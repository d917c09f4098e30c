/*
 * Drives the cashier screen and its payment dialog end to end against a PostgreSQL database, as a
 * cashier would. Each test builds a fresh Caja, which inserts its own branch, employee and cashier
 * under a unique id, opens frmIngresoCaja through Pantalla, and reaches private handlers and
 * controls by reflection. A handler that opens a modal window blocks until that window closes, so
 * the test creates a DialogosCaja first. Its timer answers each modal window with the next of the
 * steps given, in order, and records what it saw; tests use that record as the assertion message.
 * Results are checked by SQL and by the files the printers write into folders named in the app
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;
using Galnelin.CuentasxCobrar;
using Infragistics.Win.UltraWinGrid;
using Xunit;

/// <summary>What the cashier's tests share: a branch with its cashier and cash box, SQL, reflection, the stand-in servers and the dialogs' answers.</summary>
class Caja : IDisposable
{
    /// <summary>
    /// Kept open for the fixture's life: the screen, the loaded user and every Sql and Valor call
    /// share it, and Dispose closes it.
    /// </summary>
    public readonly PgSqlConnection Conexion;
    /// <summary>
    /// Id is 8 upper-case hex characters, and the other codes put a letter before it (C, E, J, K),
    /// so one test's rows never meet another's; Suc is the given branch instead when one is passed.
    /// </summary>
    public readonly string Id, Suc, Empleado, Cajero, CajaId;
    public readonly UsersLogin Usuario;

    /// <summary>The cashier of a branch: a new one, or that of the given branch.</summary>
    public Caja(string sucursal = null)
    {
        // As the starts do: the screens expect a day-first Spanish culture.
        Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-HN");
        Conexion = new PgSqlConnection(Db.ConnectionString);
        Conexion.Open();
        Id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        Suc = sucursal ?? "C" + Id;
        Empleado = "E" + Id;
        Cajero = "J" + Id;
        CajaId = "K" + Id;
        // The branch row is inserted only for a new branch; a given branch must already exist.
        if (sucursal == null) Sql("insert into public.localidades (sucursal, descripcion) values (:p0, :p1)", Suc, "SUCURSAL " + Id);
        // The employee carries the cashier code and :p1 fills both name and alias;
        // RecuperarRegistro below loads this employee as the screen's user.
        Sql("insert into public.empleados (codigo_empleado, nombre_empleado, alias, codigo_cajero) values (:p0, :p1, :p1, :p2)", Empleado, "CAJERO " + Id, Cajero);
        // Positional insert into cajeros: cashier code, name, cash box id and branch, in the
        // table's column order.
        Sql("insert into public.cajeros values (:p0, :p1, :p2, :p3)", Cajero, "CAJERO " + Id, CajaId, Suc);
        Usuario = new UsersLogin(Conexion);
        Usuario.RecuperarRegistro(Empleado);
    }

    public void Dispose()
    {
        // Disposes every open form, not only the screen, so dialogs that a failed test left open
        // don't reach the next test; the list is copied first because disposing a form changes
        // OpenForms.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            f.Dispose();
        Conexion.Close();
    }

    public void Sql(string sql, params object[] valores) => Comando(sql, valores).ExecuteNonQuery();

    /// <summary>
    /// ExecuteScalar gives null when no row comes back and DBNull for a null value; Postgres count
    /// and sum over integer columns come back as Int64, hence the tests' 2L and 200L.
    /// </summary>
    public object Valor(string sql, params object[] valores) => Comando(sql, valores).ExecuteScalar();

    PgSqlCommand Comando(string sql, object[] valores)
    {
        var cmd = new PgSqlCommand(sql, Conexion);
        // Each value binds by position as :p0, :p1 …, with its database type inferred from the
        // .NET value.
        for (int i = 0; i < valores.Length; i++)
            cmd.Parameters.AddWithValue("p" + i, valores[i]);
        return cmd;
    }

    /// <summary>A new invoice of the branch; returns its number.</summary>
    public string Factura(decimal subtotal, int tipo = 1, int formaPago = 1, string cliente = "CLIENTE", int exclusivo = 0, int experto = 0, string extra = "")
    {
        // The number is the branch code plus 6 hex characters, so it is unique and sorts under the
        // branch.
        string numero = Suc + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
        // Tax is 15%: a subtotal of 100 gives total 115.00, impuesto 15 and saldo 115; a subtotal
        // of 200 gives 230.
        decimal total = Math.Round(subtotal * 1.15m, 2);
        Sql(@"insert into public.facturas (numerofactura, sucursal, fechaemision, fechavence, tipofactura, tipofacturacion, formapago, origen_facturacion,
                nombrecliente, subtotal, descuento, impuesto, total, saldo, cliente_exclusivo_id, cliente_experto_id)
              values (:p0, :p1, now(), now(), :p2, 0, :p3, 1, :p4, :p5, 0, :p6, :p7, :p7, :p8, :p9)",
            numero, Suc, tipo, formaPago, cliente, subtotal, total - subtotal, total, exclusivo, experto);
        // A single detail line carries the whole subtotal.
        Sql(@"insert into public.facturasdetalle (numerofactura, sucursal, codigoproducto, descripcion, cantidad, precioventa, subtotal)
              values (:p0, :p1, 'P1', 'PRODUCTO', 1, :p2, :p2)", numero, Suc, subtotal);
        // extra is spliced into the SET clause as raw SQL, e.g. "preanulada = true"; the empty
        // default leaves the invoice as inserted.
        if (extra != "") Sql("update public.facturas set " + extra + " where numerofactura = :p0", numero);
        return numero;
    }

    public frmIngresoCaja Pantalla()
    {
        var form = new frmIngresoCaja(Conexion, Suc, Usuario);
        // Show followed by one DoEvents lets the form's load run and fill the grid before the test
        // reads it.
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Only fields visible on the runtime type are found: a private field of a base class is not,
    /// and a missing name ends in a NullReferenceException.
    /// </summary>
    public static T Campo<T>(object objeto, string nombre) =>
        (T)objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(objeto);

    public static object Llamar(object objeto, string metodo, params object[] argumentos)
    {
        try
        {
            return objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(objeto, argumentos);
        }
        catch (TargetInvocationException e)
        {
            // Rethrows the handler's own exception, so the test fails with it rather than with a
            // TargetInvocationException.
            throw e.InnerException;
        }
    }

    /// <summary>
    /// Calls an event handler as its control would, with the form as sender and empty arguments.
    /// </summary>
    public static void Clic(object form, string manejador) => Llamar(form, manejador, form, EventArgs.Empty);

    /// <summary>The rows of the cashier's list under a document type.</summary>
    public static List<UltraGridRow> Documentos(frmIngresoCaja form, int tipo)
    {
        // Top-level rows are group rows, one per document type read from the tipo cell, and the
        // documents sit in their first child band.
        var grid = Campo<UltraGrid>(form, "grFacturasPendientes");
        var fila = grid.Rows.FirstOrDefault(r => Convert.ToInt32(r.Cells["tipo"].Value) == tipo);
        // A type with no group row gives an empty list, which is what an emptied group looks like
        // to the tests.
        return fila == null ? new List<UltraGridRow>() : fila.ChildBands[0].Rows.ToList();
    }

    /// <summary>Makes the document's row the active one, as a click on it does.</summary>
    public static UltraGridRow Activar(frmIngresoCaja form, int tipo, string numero)
    {
        // Single throws when the number is missing or repeated under that type, so a test stops
        // right there.
        var fila = Documentos(form, tipo).Single(r => r.Cells["numerofactura"].Text == numero);
        // Only ActiveRow is set; the handlers that run after activation are not called, so a test
        // calls them itself where it needs them (see EnrolaAlClienteExperto).
        Campo<UltraGrid>(form, "grFacturasPendientes").ActiveRow = fila;
        return fila;
    }

    /// <summary>The payment grid's row of a payment method.</summary>
    public static UltraGridRow Forma(Form pago, int tipoemisor) =>
        Campo<UltraGrid>(pago, "grFormaPago").Rows.First(r => Convert.ToInt32(r.Cells["tipoemisor"].Value) == tipoemisor);

    /// <summary>The folder of the printer that a setting names (the printer stand-ins' default folder when none).</summary>
    public static string Carpeta(string clave) => Path.Combine(ConfigurationManager.AppSettings["PrinterFolder"] ?? Path.Combine(Path.GetTempPath(), "printer"),
        ConfigurationManager.AppSettings[clave] ?? "default");

    /// <summary>The files printed into a printer's folder whose names start so.</summary>
    public static string[] Impresos(string clave, string inicio) =>
        Directory.Exists(Carpeta(clave)) ? Directory.GetFiles(Carpeta(clave), inicio.Replace('/', '_') + "*") : new string[0];

    /// <summary>
    /// Set on the first call, so the processes start once per test run whichever test asks first.
    /// </summary>
    static bool servidores;

    /// <summary>The stand-ins of this machine's servers, once per run, each in its own process: the file server, the cloud matching service and the capture service.</summary>
    public static void Servidores()
    {
        if (servidores) return;
        servidores = true;
        // The storage folder is created before the file server is handed its path.
        Directory.CreateDirectory(ConfigurationManager.AppSettings["AlmacenamientoCarpeta"]);
        var procesos = new List<System.Diagnostics.Process>
        {
            Servicio("FileServer.exe", "8089 " + ConfigurationManager.AppSettings["AlmacenamientoCarpeta"]),
            Servicio("CloudAbisService.exe", "8090 galnelin-app galnelin-secreto"),
            Servicio("ScanrService.exe", ConfigurationManager.AppSettings["ScanrUrl"])
        };
        // Stopped when the tests' AppDomain unloads, or when the test host exits where it is not unloaded (Tests.runsettings).
        EventHandler parar = (s, e) => procesos.ForEach(p => { if (!p.HasExited) p.Kill(); });
        // Both events are hooked: one fires when the AppDomain unloads, the other when the process
        // ends without unloading it; the handler kills only processes still running.
        AppDomain.CurrentDomain.DomainUnload += parar;
        AppDomain.CurrentDomain.ProcessExit += parar;
        // Gives the processes time to start before a test uses them; nothing checks that they are
        // ready.
        Thread.Sleep(1500);
    }

    /// <summary>
    /// Runs the program under mono from the test output folder; the path is quoted so a folder name
    /// with spaces stays one argument.
    /// </summary>
    static System.Diagnostics.Process Servicio(string programa, string argumentos) =>
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, programa) + "\" " + argumentos)
        { UseShellExecute = false });

    /// <summary>
    /// Setting DialogResult on a modal form closes it with that result, which ends the call that
    /// opened it.
    /// </summary>
    public static Action<Form> Responder(DialogResult respuesta) => f => f.DialogResult = respuesta;
    public static Action<Form> Si => Responder(DialogResult.Yes);
    public static Action<Form> Ok => Responder(DialogResult.OK);
    public static Action<Form> Con<T>(Action<T> accion) where T : Form => f =>
    {
        // A dialog of another type throws; DialogosCaja catches it, notes ERROR with the message
        // and cancels the dialog.
        if (!(f is T)) throw new InvalidOperationException("se esperaba " + typeof(T).Name);
        accion((T)f);
    };
}

/// <summary>Answers the modal dialogs as they open, one step each, in order; an unexpected one is cancelled and noted.</summary>
sealed class DialogosCaja : IDisposable
{
    /// <summary>
    /// One step per dialog, used in the order the dialogs appear; a dialog's step is taken on the
    /// tick that first sees it.
    /// </summary>
    readonly Queue<Action<Form>> pasos;
    readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 40 };
    /// <summary>
    /// Each form is answered once, although it stays open over several ticks.
    /// </summary>
    readonly HashSet<Form> atendidos = new HashSet<Form>();
    public readonly List<string> Vistos = new List<string>();

    public DialogosCaja(params Action<Form>[] respuestas)
    {
        pasos = new Queue<Action<Form>>(respuestas);
        timer.Tick += (s, e) =>
        {
            // Copied to a list because answering a dialog changes OpenForms while the loop runs.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Skips forms that are not modal or not visible, such as the screen itself, and
                // forms already noted.
                if (!f.Modal || !f.Visible || !atendidos.Add(f)) continue;
                // A message box keeps its text in the private field msgbox_text; any other form is
                // noted by its title.
                var mensaje = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Vistos.Add(f.GetType().Name + ": " + (mensaje != null ? mensaje.GetValue(f) : f.Text));
                // With the queue empty the step is null, which the one-shot timer turns into an
                // error and a cancel.
                var paso = pasos.Count == 0 ? null : pasos.Dequeue();
                // The answer runs from a timer of its own, so that this one goes on answering the dialogs it opens.
                var una = new System.Windows.Forms.Timer { Interval = 1 };
                // Stopped and disposed before the step runs, because the step may open a modal
                // loop that pumps messages, and a timer still running would tick again inside it.
                una.Tick += (s2, e2) =>
                {
                    una.Stop();
                    una.Dispose();
                    try
                    {
                        if (paso == null) throw new InvalidOperationException("no se esperaba");
                        paso(f);
                    }
                    catch (Exception ex)
                    {
                        Vistos.Add("ERROR " + ex.Message);
                        // Cancel closes the dialog so that the call which opened it returns
                        // instead of hanging the test.
                        f.DialogResult = DialogResult.Cancel;
                    }
                };
                una.Start();
            }
        };
        // Starts at once: the action under test runs after construction and blocks in the dialog's
        // modal loop while this timer answers.
        timer.Start();
    }

    public void Dispose()
    {
        // Only the watching timer stops; dialogs opened after this are no longer answered.
        timer.Stop();
        timer.Dispose();
    }

    /// <summary>
    /// e.g. "MessageBoxForm: text | ERROR no se esperaba"; tests pass it as the assertion message.
    /// </summary>
    public string Todos => string.Join(" | ", Vistos);
}

// 006 cashier (frmIngresoCaja) and payment (frmSeleccioneFormaPago), driven under Xvfb as a cashier would.
public class CajaTests : IDisposable
{
    /// <summary>
    /// xUnit builds the class once per test, so each test gets its own branch, employee and
    /// cashier.
    /// </summary>
    readonly Caja c = new Caja();

    public void Dispose() => c.Dispose();

    /// <summary>Pays the active row's document: the amounts typed into the payment methods, then Aceptar and its confirmation.</summary>
    internal static DialogosCaja Pagar(frmIngresoCaja form, Dictionary<int, decimal> montos, params Action<Form>[] despues) => Pagar(form, montos, null, despues);

    /// <summary>Pays as above, the payment opened by the given action (a double click when none).</summary>
    internal static DialogosCaja Pagar(frmIngresoCaja form, Dictionary<int, decimal> montos, Action abrir, params Action<Form>[] despues)
    {
        // Step one fills the payment dialog, step two (Si) answers the confirmation that Aceptar
        // opens, and despues answers whatever comes after.
        var d = new DialogosCaja(new[] { Caja.Con<frmSeleccioneFormaPago>(p =>
        {
            // Each key is the tipoemisor of a payment row, and its amount is typed into that row's
            // DetallePago cell.
            foreach (var m in montos) Caja.Forma(p, m.Key).Cells["DetallePago"].Value = m.Value;
            Caja.Clic(p, "cmdAceptar_Click");
            // If Aceptar left the dialog open without OK, cancelling ends its modal loop, so the
            // test goes on to fail on its assertions instead of waiting.
            if (p.DialogResult != DialogResult.OK) p.DialogResult = DialogResult.Cancel;
        }), Caja.Si }.Concat(despues).ToArray());
        (abrir ?? (() => Caja.Llamar(form, "grFacturasPendientes_DoubleClick", form, EventArgs.Empty)))();
        // The opening call returns only after every dialog it opened has closed, so the watcher
        // can stop; d is returned for its Vistos.
        d.Dispose();
        return d;
    }

    [Fact]
    public void AbreYCierraLaCaja()
    {
        var form = c.Pantalla();
        // Opening the screen by itself marks the branch's cash box open, and closing it marks the
        // box closed.
        Assert.True((bool)c.Valor("select abierta from public.cajas where cajaid = :p0 and sucursal = :p1", c.CajaId, c.Suc));
        form.Close();
        Assert.False((bool)c.Valor("select abierta from public.cajas where cajaid = :p0 and sucursal = :p1", c.CajaId, c.Suc));
    }

    [Fact]
    public void ListaLosDocumentosPendientesYLosFiltra()
    {
        // The client names carry the Id, so the "BETO" filter below matches only this test's row.
        string ana = c.Factura(100, cliente: "ANA " + c.Id), beto = c.Factura(50, cliente: "BETO " + c.Id);
        c.Sql("insert into public.recibos (numerorecibo, sucursal, cliente, monto) values (:p0, :p1, 'RECIBO', 30)", "R" + c.Id, c.Suc);
        var form = c.Pantalla();
        // Both sides are sorted because the grid's order is not what is checked.
        Assert.Equal(new[] { ana, beto }.OrderBy(n => n), Caja.Documentos(form, 1).Select(r => r.Cells["numerofactura"].Text).OrderBy(n => n));
        Assert.Equal("R" + c.Id, Caja.Documentos(form, 3).Single().Cells["numerofactura"].Text);
        // Filtering hides a row through IsFilteredOut but keeps it in the band, hence the Where.
        Caja.Campo<Control>(form, "txtfiltropendientes").Text = "BETO";
        Assert.Equal(new[] { beto }, Caja.Documentos(form, 1).Where(r => !r.IsFilteredOut).Select(r => r.Cells["numerofactura"].Text));
    }

    [Fact]
    public void PagaUnaFacturaEnEfectivoConCambio()
    {
        // A total of 115 for the first invoice; the second must still be pending after the
        // payment.
        string numero = c.Factura(100), otra = c.Factura(50, cliente: "ZETA");
        var form = c.Pantalla();
        var grid = Caja.Campo<UltraGrid>(form, "grFacturasPendientes");
        // The first invoice is made active so that it, and not the last row, is paid.
        Caja.Activar(form, 1, numero);
        // Enter pays the active row, which is not the last; the grid does not act on the key against the reloaded rows.
        var d = Pagar(form, new Dictionary<int, decimal> { { 0, 200m } }, () => Caja.Llamar(grid, "OnKeyDown", new KeyEventArgs(Keys.Return)));
        // 200 in cash against a total of 115 gives 200 − 115 = 85 in change.
        Assert.True(c.Valor("select cambio from public.pagos_encabezado e join public.pagos_documentos p on p.id_pago = e.id_pago where p.numerodocumento = :p0", numero) is decimal cambio && cambio == 85m, d.Todos);
        Assert.Equal(200m, c.Valor("select d.monto from public.pagos_detalle d join public.pagos_documentos p on p.id_pago = d.id_pago where p.numerodocumento = :p0 and d.tipoemisor = 0", numero));
        // The payment stamps the cashier's box on the invoice.
        Assert.Equal(c.CajaId, c.Valor("select cajaid from public.facturas where numerofactura = :p0", numero));
        Assert.Equal(new[] { otra }, Caja.Documentos(form, 1).Select(r => r.Cells["numerofactura"].Text));
        // A printout named after the invoice lands in the invoice printer's folder, and a raw file
        // lands in the other printer's folder.
        Assert.NotEmpty(Caja.Impresos("impresora_facturas", "Factura No " + numero));
        Assert.NotEmpty(Directory.GetFiles(Caja.Carpeta("impresora_billetera"), "raw_*"));
    }

    [Fact]
    public void PagaVariosDocumentosJuntos()
    {
        string factura = c.Factura(100);
        c.Sql("insert into public.recibos (numerorecibo, sucursal, cliente, monto) values (:p0, :p1, 'RECIBO', 30)", "R" + c.Id, c.Suc);
        var form = c.Pantalla();
        // The invoice and the receipt are both selected, and F2 pays the selection in one payment.
        Caja.Activar(form, 1, factura).Selected = true;
        Caja.Documentos(form, 3).Single().Selected = true;
        using (var d = new DialogosCaja(Caja.Con<frmSeleccioneFormaPago>(p =>
        {
            // The initial value is the sum of both documents: 115 for the invoice plus 30 for the
            // receipt = 145.
            Assert.Equal(145m, Convert.ToDecimal(Caja.Campo<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(p, "txtValorInicial").Value));
            Caja.Forma(p, 0).Cells["DetallePago"].Value = 145m;
            Caja.Clic(p, "cmdAceptar_Click");
        }), Caja.Si))
        {
            // The grid's KeyDown handler is called directly with F2.
            Caja.Llamar(form, "grFacturasPendientes_KeyDown", form, new KeyEventArgs(Keys.F2));
            // One payment id shared by two document rows.
            Assert.True(Convert.ToInt32(c.Valor("select count(distinct id_pago) from public.pagos_documentos where numerodocumento in (:p0, :p1)", factura, "R" + c.Id)) == 1
                && Convert.ToInt32(c.Valor("select count(*) from public.pagos_documentos where numerodocumento in (:p0, :p1)", factura, "R" + c.Id)) == 2, d.Todos);
        }
        // The paid receipt gets the cashier's code.
        Assert.Equal(c.Cajero, c.Valor("select cajeroid from public.recibos where numerorecibo = :p0", "R" + c.Id));
    }

    [Fact]
    public void NotaDeCreditoYDepositoLlenanElPago()
    {
        string numero = c.Factura(100);
        // The credit note of 15 and the deposits of 60 and 40 cover the total: 15 + 60 + 40 = 115.
        c.Sql("insert into public.notascredito (numeronota, sucursal, numerofactura, monto) values (:p0, :p1, :p2, 15)", "N" + c.Id, c.Suc, numero);
        c.Sql("update public.facturas set numero_nota_credito_asociada = :p0 where numerofactura = :p1", "N" + c.Id, numero);
        c.Sql("insert into api_facturacion.depositos (numero_factura, id_numero_cuenta, monto, monto_utilizar) values (:p0, 1, 60, 60), (:p0, 2, 40, 40)", numero);
        var form = c.Pantalla();
        // The invoice row flags that it has deposits.
        Assert.True((bool)Caja.Activar(form, 1, numero).Cells["tiene_depositos"].Value);
        string vista = "";
        var d = new DialogosCaja(Caja.Con<frmSeleccioneFormaPago>(p =>
        {
            // The cashier sees every payment method from its name on, though the last deposit's amount was made active.
            var g = Caja.Campo<UltraGrid>(p, "grFormaPago");
            // Read before Aceptar; "0 0" means the grid shows its first row and first column.
            vista = g.VerticalScrollingOffset + " " + g.HorizontalScrollingOffset;
            Caja.Clic(p, "cmdAceptar_Click");
        }), Caja.Si);
        Caja.Llamar(form, "grFacturasPendientes_DoubleClick", form, EventArgs.Empty);
        d.Dispose();
        Assert.Equal("0 0", vista);
        // Methods 7 and 11 together must hold the full 115.
        Assert.True(Convert.ToDecimal(c.Valor("select sum(d.monto) from public.pagos_detalle d join public.pagos_documentos p on p.id_pago = d.id_pago where p.numerodocumento = :p0 and d.tipoemisor in (7, 11)", numero) ?? 0m) == 115m, d.Todos);
        // Each deposit is saved with its own bank.
        Assert.Equal("1,2", c.Valor("select string_agg(d.codigo_banco::text, ',' order by d.id) from public.pagos_detalle d join public.pagos_documentos p on p.id_pago = d.id_pago where p.numerodocumento = :p0 and d.tipoemisor = 11", numero));
    }

    [Fact]
    public void PagaConTarjetaSoloLoNegociadoConTarjeta()
    {
        // formaPago 3 marks the first invoice as negotiated by card; the second is cash by
        // default.
        string tarjeta = c.Factura(100, formaPago: 3), efectivo = c.Factura(100);
        var form = c.Pantalla();
        Caja.Activar(form, 1, efectivo);
        var d = new DialogosCaja(Caja.Con<frmSeleccioneFormaPago>(p =>
        {
            // On the cash invoice the card row (tipoemisor 1) can't be edited; the dialog is then
            // cancelled without paying.
            Assert.Equal(Activation.NoEdit, Caja.Forma(p, 1).Cells["DetallePago"].Activation);
            p.DialogResult = DialogResult.Cancel;
        }));
        Caja.Llamar(form, "grFacturasPendientes_DoubleClick", form, EventArgs.Empty);
        d.Dispose();
        // An assertion failing inside a step is caught by DialogosCaja, so its ERROR entry is what
        // fails the test here.
        Assert.DoesNotContain("ERROR", d.Todos);
        Caja.Activar(form, 1, tarjeta);
        d = Pagar(form, new Dictionary<int, decimal> { { 1, 115m } });
        // 115m.Equals keeps the check strict about type: the stored amount must come back as a
        // decimal.
        Assert.True(115m.Equals(c.Valor("select d.monto from public.pagos_detalle d join public.pagos_documentos p on p.id_pago = d.id_pago where p.numerodocumento = :p0 and d.tipoemisor = 1", tarjeta)), d.Todos);
    }

    [Fact]
    public void AcreditaPuntosYEntregaBoletosDeRifa()
    {
        // A random client id keeps this run's points and tickets apart from other runs.
        int cliente = new Random().Next(100000, 999999);
        // Every other raffle is deactivated so only the one inserted below applies.
        c.Sql("update lealtad.sorteo set sorteo_activo = false");
        // Runs from yesterday to tomorrow, needs 100 to take part and admits exclusive clients;
        // returning gives its id.
        int sorteo = Convert.ToInt32(c.Valor(@"insert into lealtad.sorteo (sorteo_descripcion, fecha_inicio, fecha_fin, monto_para_participar, fecha_sorteo, aplica_exclusivo)
                                             values ('RIFA ' || :p0, current_date - 1, current_date + 1, 100, now() + interval '1 month', true) returning sorteo_id", c.Id));
        string numero = c.Factura(200, exclusivo: cliente);
        var form = c.Pantalla();
        Caja.Activar(form, 1, numero);
        // 230 in cash for the 230 total; Ok answers the dialog that follows the confirmation.
        var d = Pagar(form, new Dictionary<int, decimal> { { 0, 230m } }, Caja.Ok);
        // 200 points, equal to the subtotal, filed under "FACT-" plus the invoice number.
        Assert.True(200L.Equals(c.Valor("select sum(puntos) from lealtad.movimientos_puntos where cliente_id = :p0 and numero_documento = :p1", cliente, "FACT-" + numero)), d.Todos);
        // Two tickets are expected for 200 paid against the raffle's 100.
        Assert.Equal(2L, c.Valor("select count(*) from lealtad.boletos where sorteo_id = :p0 and numero_documento = :p1 and cliente_id = :p2", sorteo, numero, cliente));
        Assert.Equal(1L, c.Valor("select count(*) from public.facturas_puntos_acreditados where numerofactura = :p0", numero));
        c.Sql("update lealtad.sorteo set sorteo_activo = false where sorteo_id = :p0", sorteo);
    }

    [Fact]
    public void ImprimeLasFacturasDeTallerYLasNotasDeCreditoPendientes()
    {
        var form = c.Pantalla();
        // A double click on a group row pays nothing; the documents that come to wait for printing light their buttons after it.
        var grid = Caja.Campo<UltraGrid>(form, "grFacturasPendientes");
        // Rows[0] is a group row, not a document, so the double click pays nothing.
        grid.ActiveRow = grid.Rows[0];
        Caja.Clic(form, "grFacturasPendientes_DoubleClick");
        // extra gives the invoice a work order number, which makes it a workshop invoice.
        string taller = c.Factura(80, extra: "numeroordentrabajo = 77");
        string factura = c.Factura(100);
        // An exchange/return on the second invoice, and a credit note tied to both.
        c.Sql("insert into public.cambiosdevoluciones (numerodocumento, sucursal, numerofactura, total) values (:p0, :p1, :p2, 20)", "D" + c.Id, c.Suc, factura);
        c.Sql("insert into public.notascredito (numeronota, sucursal, numerofactura, numerocambiodevolucion, monto) values (:p0, :p1, :p2, :p3, 20)", "N" + c.Id, c.Suc, factura, "D" + c.Id);
        // The button-painting timer's handler is called directly instead of waiting for its tick.
        Caja.Clic(form, "ControladorPintadoBotonesDocumentosPendientes_Tick");
        // Counted before printing, so files left by earlier runs don't change the result.
        int cartas = Caja.Impresos("impresora_inyeccion_caja", "").Length;
        Assert.NotNull(Caja.Campo<Control>(form, "cmdTaller").Tag);
        using (var d = new DialogosCaja())
        {
            Caja.Clic(form, "cmdTaller_Click");
            Caja.Clic(form, "cmdNotasCredito_Click");
            // No dialog at all may open while both buttons print.
            Assert.True(d.Vistos.Count == 0, d.Todos);
        }
        // Each printed document counts one printing; the int literal matches an integer column
        // read back as Int32.
        Assert.Equal(1, c.Valor("select cantidad_impresiones from public.facturas where numerofactura = :p0", taller));
        Assert.Equal(1, c.Valor("select cantidad_impresiones from public.notascredito where numeronota = :p0", "N" + c.Id));
        Assert.Equal(1, c.Valor("select cantidad_impresiones from public.cambiosdevoluciones where numerodocumento = :p0", "D" + c.Id));
        Assert.NotEmpty(Caja.Impresos("impresora_facturas", "Factura No " + taller));
        // Two new files in the inkjet printer's folder.
        Assert.Equal(cartas + 2, Caja.Impresos("impresora_inyeccion_caja", "").Length);
        Assert.NotEmpty(Caja.Impresos("impresora_termica_caja", "D" + c.Id));
    }

    [Fact]
    public void ImprimeLosValesDelTaller()
    {
        c.Sql(@"insert into area_servicio.vales_taller (sucursal, id_ordentrabajo, proveedor, empleado_solicito, empleado_autoriza, empleado_autorizo_firma, monto_vale, impuesto)
                values (:p0, 5, 'REPUESTOS SA', 'MECANICO', 'JEFE', 'GERENTE', 100, 15)", c.Suc);
        var form = c.Pantalla();
        // Counted before printing, as above.
        int antes = Caja.Impresos("impresora_termica_caja", "rptValeParaCompra").Length;
        using (var d = new DialogosCaja())
        {
            Caja.Clic(form, "cmdValesTaller_Click");
            Assert.True(d.Vistos.Count == 0, d.Todos);
        }
        Assert.Equal(antes + 1, Caja.Impresos("impresora_termica_caja", "rptValeParaCompra").Length);
        // The voucher is marked printed.
        Assert.True((bool)c.Valor("select impreso from area_servicio.vales_taller where sucursal = :p0", c.Suc));
    }

    [Fact]
    public void MarcaUnDocumentoParaAnularSalvoConComisionPagada()
    {
        // tipo 2 puts both invoices under the type 2 group.
        string credito = c.Factura(100, tipo: 2), pagada = c.Factura(60, tipo: 2);
        // A paid commission blocks marking this invoice for annulment.
        c.Sql("insert into public.comisiones_pagadas (numerodocumento) values (:p0)", pagada);
        var form = c.Pantalla();
        Caja.Activar(form, 2, pagada);
        using (var d = new DialogosCaja(Caja.Ok))
        {
            Caja.Clic(form, "btnAnularFactura_Click");
            // The refusal comes as a message box, answered with Ok.
            Assert.Contains("Comisión Pagada", d.Todos);
        }
        Caja.Activar(form, 2, credito);
        using (var d = new DialogosCaja(Caja.Con<frmMotivosAnulacion>(m =>
        {
            // The observation typed here is what the test then finds saved.
            Caja.Campo<TextBox>(m, "txtObservacion").Text = "PRUEBA " + c.Id;
            Caja.Clic(m, "cmdAnular_Click");
        })))
            Caja.Clic(form, "btnAnularFactura_Click");
        Assert.Equal("PRUEBA " + c.Id, c.Valor("select observacion from public.documentos_anulacion where numerodocumento = :p0", credito));
        // Null because no annulment row exists at all for the invoice with a paid commission.
        Assert.Null(c.Valor("select observacion from public.documentos_anulacion where numerodocumento = :p0", pagada));
        // The marked row turns dark gray.
        Assert.Equal(Color.DarkGray, Caja.Documentos(form, 2).Single(r => r.Cells["numerofactura"].Text == credito).CellAppearance.BackColor);
    }

    [Fact]
    public void ConsultaLaFormaDePagoDeUnaFactura()
    {
        string numero = c.Factura(100);
        var form = c.Pantalla();
        Caja.Activar(form, 1, numero);
        Pagar(form, new Dictionary<int, decimal> { { 0, 115m } });
        Caja.Campo<Control>(form, "ultraTextEditor2").Text = numero;
        Caja.Clic(form, "cmdCOnsultaFormaPago_Click");
        // The query window opens as an ordinary form, so it is found in OpenForms rather than
        // answered by DialogosCaja.
        var consulta = Application.OpenForms.OfType<frmConsultaFormaPagoFactura>().Single();
        // A single payment row, in cash.
        Assert.Equal("EFECTIVO", Caja.Campo<UltraGrid>(consulta, "grPagos").Rows.Single().Cells["forma_pago"].Text);
    }

    [Fact]
    public void LiberaCambiosNotasDeCreditoYFirmaCreditos()
    {
        int cliente = new Random().Next(100000, 999999);
        string factura = c.Factura(100, exclusivo: cliente), credito = c.Factura(40, tipo: 2);
        // Points already credited for the invoice, which the credit note takes back.
        c.Sql("insert into public.facturas_puntos_acreditados (numerofactura) values (:p0)", factura);
        c.Sql("insert into public.cambiosdevoluciones (numerodocumento, sucursal, numerofactura, total) values (:p0, :p1, :p2, 20)", "D" + c.Id, c.Suc, factura);
        c.Sql("insert into public.notascredito (numeronota, sucursal, numerofactura, monto) values (:p0, :p1, :p2, 25)", "N" + c.Id, c.Suc, factura);
        var form = c.Pantalla();
        // The type 4 group holds the exchange/return.
        Caja.Activar(form, 4, "D" + c.Id);
        Caja.Llamar(form, "grFacturasPendientes_DoubleClick", form, EventArgs.Empty);
        // A double click releases the exchange: cdpendiente turns false.
        Assert.False((bool)c.Valor("select cdpendiente from public.cambiosdevoluciones where numerodocumento = :p0", "D" + c.Id));
        Caja.Activar(form, 5, "N" + c.Id);
        // Yes confirms the credit note, Ok answers the message that follows.
        using (var d = new DialogosCaja(Caja.Si, Caja.Ok))
        {
            Caja.Llamar(form, "grFacturasPendientes_DoubleClick", form, EventArgs.Empty);
            // The client loses 25 points, matching the note's amount.
            Assert.True((-25L).Equals(c.Valor("select sum(puntos) from lealtad.movimientos_puntos where cliente_id = :p0", cliente)), d.Todos);
        }
        // The credit note is stamped with the cashier's box.
        Assert.Equal(c.CajaId, c.Valor("select cajaid from public.notascredito where numeronota = :p0", "N" + c.Id));
        Caja.Activar(form, 2, credito);
        using (var d = new DialogosCaja(Caja.Con<frmFirmaFacturaCredito>(f =>
        {
            // Marked as signed before Firmar is pressed.
            Caja.Campo<CheckBox>(f, "chkFirmado").Checked = true;
            Caja.Clic(f, "cmdFirmar_Click");
        })))
            Caja.Llamar(form, "grFacturasPendientes_DoubleClick", form, EventArgs.Empty);
        Assert.Equal(c.CajaId, c.Valor("select cajaid from public.documentos_credito_firmados where numerodocumento = :p0", credito));
        // The signed credit invoice leaves the list, and the type 2 group with it.
        Assert.Empty(Caja.Documentos(form, 2));
    }

    [Fact]
    public void NoCobraEnUnCorteCerradoNiUnaFacturaPreanulada()
    {
        string numero = c.Factura(100), preanulada = c.Factura(100, extra: "preanulada = true");
        // A settlement for today on this branch and box closes the cut.
        c.Sql("insert into public.liquidaciones (fecha, sucursal, cajaid) values (current_date, :p0, :p1)", c.Suc, c.CajaId);
        var form = c.Pantalla();
        Caja.Activar(form, 1, numero);
        using (var d = new DialogosCaja(Caja.Ok))
        {
            Caja.Llamar(form, "grFacturasPendientes_DoubleClick", form, EventArgs.Empty);
            Assert.Contains("liquidación Cerrada", d.Todos);
        }
        // Removed so that the second case is refused only for being preanulada.
        c.Sql("delete from public.liquidaciones where sucursal = :p0", c.Suc);
        Caja.Activar(form, 1, preanulada);
        using (var d = new DialogosCaja(Caja.Ok))
        {
            Caja.Llamar(form, "grFacturasPendientes_DoubleClick", form, EventArgs.Empty);
            Assert.Contains("preanulada", d.Todos);
        }
        // Neither refused attempt saved a payment.
        Assert.Equal(0L, c.Valor("select count(*) from public.pagos_documentos where numerodocumento in (:p0, :p1)", numero, preanulada));
    }

    [Fact]
    public void AplicaElDescuentoBanpaisConLaTarjeta()
    {
        // Other promotions are deactivated, then a single one of 10% is inserted.
        c.Sql("update lealtad.promocion_banpais set activa = false");
        c.Sql("insert into lealtad.promocion_banpais (porcentaje) values (10)");
        string numero = c.Factura(100, formaPago: 3);
        var form = c.Pantalla();
        Caja.Activar(form, 1, numero);
        var d = new DialogosCaja(Caja.Con<frmSeleccioneFormaPago>(p =>
        {
            // The discount button opens the card reader, which the second step answers; the
            // payment itself is then cancelled.
            Caja.Clic(p, "cmdDescuentoBanpais_Click");
            p.DialogResult = DialogResult.Cancel;
        }), Caja.Con<Core.LectorTarjetaBanpais.frmLectorTarjetaBanpais>(l =>
        {
            // The reader's text is typed as a card swipe would fill it.
            Caja.Campo<TextBox>(l, "txtLectura").Text = ";4573221234567890=2512?";
            Caja.Clic(l, "cmdAceptar_Click");
        }));
        Caja.Llamar(form, "grFacturasPendientes_DoubleClick", form, EventArgs.Empty);
        d.Dispose();
        // Turned off before the assertion, so a failure doesn't leave the promotion active.
        c.Sql("update lealtad.promocion_banpais set activa = false");
        // 115 less 10% is 103.5: the discount is saved on the invoice even though the payment was
        // cancelled.
        Assert.True(103.5m.Equals(c.Valor("select total from public.facturas where numerofactura = :p0", numero)), d.Todos);
    }

    [Fact]
    public void EnrolaAlClienteExperto()
    {
        // The file, matching and capture services must be running for the enrolment.
        Caja.Servidores();
        int cliente = new Random().Next(100000, 999999);
        // A contact identified by the Id; returning gives its id for the expert client row.
        int contacto = Convert.ToInt32(c.Valor("insert into accounts.contactos (identificacion, nombre) values (:p0, 'MECANICO ' || :p0) returning id_contacto", c.Id));
        c.Sql("insert into accounts.clientes_expertos (id_cliente, id_contacto, taller, relacion_aprobada) values (:p0, :p1, 'TALLER', true)", cliente, contacto);
        string numero = c.Factura(100, experto: cliente);
        var form = c.Pantalla();
        Caja.Activar(form, 1, numero);
        // Setting ActiveRow raised no event, so the activation handler is called here to update
        // the enrol button.
        Caja.Llamar(form, "grFacturasPendientes_AfterRowActivate", form, EventArgs.Empty);
        // Capture on the enrolment form, then Ok for the message that follows.
        using (var d = new DialogosCaja(Caja.Con<frmEnrolarCliente>(f => Caja.Clic(f, "cmdCapturar_Click")), Caja.Ok))
        {
            Caja.Clic(form, "btnEnrolar_Click");
            // Exactly one active fingerprint for the contact.
            Assert.True(1L.Equals(c.Valor("select count(*) from accounts.huellas_clientes where id_contacto = :p0 and activa", contacto)), d.Todos);
        }
        // The expert client is flagged as enrolled.
        Assert.True((bool)c.Valor("select enrolado from accounts.clientes_expertos where id_cliente = :p0", cliente));
    }
}
