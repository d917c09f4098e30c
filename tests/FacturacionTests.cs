/*
 * Drives the new-invoice form through quotes, cash and credit invoices, short-term credit, loyalty
 * cards, quick quotes and reinvoicing. It checks what the form stores, prints and mails. Each test
 * instance opens its own connection and inserts a branch, cashier, seller and two products with
 * prices, stock and a commission row, all named from one random eight-character id. Forms are
 * opened with Formulario and filled through fields and handlers reached by reflection. Every modal
 * dialog is answered by a Dialogos queue whose steps must come in the order the form opens them;
 * Facturar wraps the usual invoicing answers. Dispose closes all open forms and deletes the
 * branch's PDFs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Devart.Data.PostgreSql;
using Galnelin.Bodega.V2.Facturacion;
using Galnelin.Bodega.V2.Facturacion.Forms;
using Galnelin.Core;
using Galnelin.Core.Users_Login;
using Xunit;

// 005 invoicing: frmFacturacion_Nuevo driven under Xvfb as a user would, its dialogs answered as they open.
public class FacturacionTests : IDisposable
{
    /// <summary>
    /// One connection per test, opened in the constructor and shared by the forms, the domain
    /// objects and the checks.
    /// </summary>
    readonly PgSqlConnection conexion;
    readonly string suc, empleado, vendedor, productoA, productoB;
    readonly Sucursal sucursal;
    readonly UsersLogin usuario;
    readonly List<Form> formularios = new List<Form>();

    public FacturacionTests()
    {
        conexion = new PgSqlConnection(Db.ConnectionString);
        conexion.Open();
        // Eight upper-case hex characters; every code below is a short prefix plus this id, so
        // each test works on a branch, employee, seller and products of its own.
        string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        suc = "F" + id;
        empleado = "E" + id;
        vendedor = "V" + id;
        productoA = "PA" + id;
        productoB = "PB" + id;
        Sql("insert into public.localidades (sucursal, descripcion) values (:p0, :p1)", suc, "SUCURSAL " + id);
        Sql("insert into public.empleados (codigo_empleado, nombre_empleado) values (:p0, :p1)", empleado, "CAJERO " + id);
        Sql("insert into public.vendedores (codigovendedor, nombre, sucursal) values (:p0, :p1, :p2)", vendedor, "VENDEDOR " + id, suc);
        // Product A costs 100 and product B 25.50, at price type 0, with 10 of each in stock at
        // the branch. The totals checked below add 15% to these prices; for example 2 × 100 = 200
        // becomes 230.
        Sql("insert into public.producto (codigoproducto, descripcion) values (:p0, :p1), (:p2, :p3)", productoA, "FILTRO " + id, productoB, "BUJIA " + id);
        Sql("insert into public.producto_precio (codigoproducto, tipoprecio, precio) values (:p0, 0, 100), (:p1, 0, 25.50)", productoA, productoB);
        Sql("insert into public.inventario (sucursal, codigoproducto, existencia) values (:p0, :p1, 10), (:p0, :p2, 10)", suc, productoA, productoB);
        // The commission row is taken as it stands; a later test expects a commission of 6 on a
        // 300 subtotal.
        Sql("insert into public.comisiones_porcentaje values (:p0, 'POS', 1, 2)", suc);
        // The branch and the user are loaded from the rows just inserted; every form is built with
        // them.
        sucursal = new Sucursal(conexion);
        sucursal.RecuperarRegistro(suc);
        usuario = new UsersLogin(conexion);
        usuario.RecuperarRegistro(empleado);
    }

    public void Dispose()
    {
        // ToList copies the open forms first, since disposing a form removes it from
        // Application.OpenForms while it is being enumerated.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            f.Dispose();
        // The pattern removes only PDFs under My Documents whose names begin with this branch's
        // code and a dash.
        foreach (string pdf in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), suc + "-*.pdf"))
            File.Delete(pdf);
        conexion.Close();
    }

    void Sql(string sql, params object[] valores) => Comando(sql, valores).ExecuteNonQuery();

    object Valor(string sql, params object[] valores) => Comando(sql, valores).ExecuteScalar();

    /// <summary>
    /// Values bind to :p0, :p1 … by position, so the SQL strings name arguments by index; a
    /// placeholder used twice, as :p0 often is, takes one value.
    /// </summary>
    PgSqlCommand Comando(string sql, object[] valores)
    {
        var cmd = new PgSqlCommand(sql, conexion);
        for (int i = 0; i < valores.Length; i++)
            cmd.Parameters.AddWithValue("p" + i, valores[i]);
        return cmd;
    }

    /// <summary>
    /// DoEvents after Show lets the form handle its pending load and layout messages before the
    /// test fills it.
    /// </summary>
    frmFacturacion_Nuevo Formulario(Tools.TipoFacturacion tipo = Tools.TipoFacturacion.Detalle)
    {
        var form = new frmFacturacion_Nuevo(conexion, sucursal, usuario, tipo);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Reads a field, public or not, by exact name; a wrong name makes GetField return null, so the
    /// call throws NullReferenceException.
    /// </summary>
    static T Campo<T>(object objeto, string nombre) =>
        (T)objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(objeto);

    /// <summary>
    /// Calls a method by name, public or private. Unwrapping TargetInvocationException raises the
    /// form's own exception, so assertion failures and messages inside it read as if called
    /// directly.
    /// </summary>
    static object Llamar(object objeto, string metodo, params object[] argumentos)
    {
        try
        {
            return objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(objeto, argumentos);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    /// <summary>
    /// Calls a click handler as the button would, with the form as sender.
    /// </summary>
    static void Clic(Form form, string manejador) => Llamar(form, manejador, form, EventArgs.Empty);

    /// <summary>
    /// Simulates a click on the explorer-bar item with key clave by calling the form's ItemClick
    /// handler with a new item carrying that key.
    /// </summary>
    static void Explorador(Form form, string clave) =>
        Llamar(form, "uExplorer_ItemClick", form, new Infragistics.Win.UltraWinExplorerBar.ItemEventArgs(
            new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem(clave)));

    /// <summary>Types a product code and quantity on the grid's new-row line, as at the counter.</summary>
    static void Linea(Form form, string codigo, decimal cantidad)
    {
        var grid = Campo<Galnelin.Bodega.V2.Facturacion.Components.cDetalleFactura>(form, "cDetalleFactura1").grdDetalle;
        // Setting the code on the template add-row makes the grid add a real row, then the last
        // one. The quantity is set there and Update commits the row.
        var fila = grid.Rows.TemplateAddRow;
        fila.Cells["codigoproducto"].Value = codigo;
        grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Last().Cells["cantidad"].Value = cantidad;
        grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Last().Update();
    }

    /// <summary>Fills the customer's name and the seller's code, as the user types them.</summary>
    static void Encabezado(Form form, string cliente, string codigoVendedor, string correo = "")
    {
        // The name and mail go to the header control and the seller to the options control. Its
        // Validated handler is called so the seller is checked as when the user leaves the box.
        var encabezado = Campo<Galnelin.Bodega.V2.Facturacion.Components.cEncabezadoFactura>(form, "cEncabezadoFactura2");
        encabezado.NombreCliente = cliente;
        encabezado.CorreoElectronico = correo;
        var opciones = Campo<Galnelin.Bodega.V2.Facturacion.Components.cOpcionesFactura>(form, "cOpcionesFactura1");
        opciones.CodigoVendedor = codigoVendedor;
        opciones.txtCodigoVendedor_Validated(form, EventArgs.Empty);
    }

    static decimal Total(Form form) => Campo<Galnelin.Bodega.V2.Facturacion.Components.cDetalleFactura>(form, "cDetalleFactura1").Total;

    /// <summary>Answers the modal dialogs as they open, one step each, in order; an unexpected one is cancelled and noted.</summary>
    sealed class Dialogos : IDisposable
    {
        readonly Queue<Action<Form>> pasos;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread and keeps firing inside a modal dialog's
        /// message loop, so dialogs opened by handlers called directly from the test are still
        /// found.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 40 };
        /// <summary>
        /// Forms already answered, so a dialog still open on later ticks is not given a second
        /// step.
        /// </summary>
        readonly HashSet<Form> atendidos = new HashSet<Form>();
        public readonly List<string> Vistos = new List<string>();

        public Dialogos(params Action<Form>[] respuestas)
        {
            pasos = new Queue<Action<Form>>(respuestas);
            timer.Tick += Tick;
            timer.Start();
        }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Only visible modal forms count as dialogs; HashSet.Add returns false for a form
                // seen before.
                if (!f.Modal || !f.Visible || !atendidos.Add(f))
                    continue;
                // A message box type with a msgbox_text field records its message; any other form
                // records its caption.
                var mensaje = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Vistos.Add(f.GetType().Name + ": " + (mensaje != null ? mensaje.GetValue(f) : f.Text));
                // With the queue empty the step is null; the queued action turns that into an
                // error entry.
                Action<Form> paso = pasos.Count > 0 ? pasos.Dequeue() : null;
                // Run outside the tick, so that a dialog the step opens is answered by the next tick.
                f.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        if (paso == null)
                            throw new InvalidOperationException("no se esperaba");
                        paso(f);
                    }
                    catch (Exception ex)
                    {
                        Vistos.Add("ERROR " + ex.Message);
                        f.DialogResult = DialogResult.Cancel;
                    }
                }));
            }
        }

        public void Dispose()
        {
            // Once stopped, dialogs that open later are no longer answered.
            timer.Stop();
            timer.Dispose();
        }

        /// <summary>
        /// Everything seen, in order, joined into one string for assertion messages, so a failure
        /// shows which dialogs opened.
        /// </summary>
        public string Todos => string.Join(" | ", Vistos);
    }

    /// <summary>A port free on this machine, for the mail stand-in that the branch's mail account names.</summary>
    static int PuertoLibre()
    {
        // Port 0 lets the system choose a free port, read from the bound endpoint; the listener is
        // stopped so the mail sink can listen there.
        var escucha = new TcpListener(IPAddress.Loopback, 0);
        escucha.Start();
        int puerto = ((IPEndPoint)escucha.LocalEndpoint).Port;
        escucha.Stop();
        return puerto;
    }

    /// <summary>
    /// Closes a dialog with the given result, as its buttons would.
    /// </summary>
    static Action<Form> Responder(DialogResult respuesta) => f => f.DialogResult = respuesta;

    static Action<Form> Si => Responder(DialogResult.Yes);

    /// <summary>
    /// A step only for a dialog of type T; any other dialog throws, which Dialogos records as an
    /// error and cancels.
    /// </summary>
    static Action<Form> Con<T>(Action<T> accion) where T : Form => f =>
    {
        if (!(f is T))
            throw new InvalidOperationException("se esperaba " + typeof(T).Name);
        accion((T)f);
    };

    /// <summary>
    /// Clicks the first button anywhere in the form with exactly this text; First throws if none
    /// matches.
    /// </summary>
    static void Boton(Form f, string texto) => Todos(f).OfType<Button>().First(b => b.Text == texto).PerformClick();

    static IEnumerable<Control> Todos(Control c) => c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Todos(h)));

    static Action<Form> Telefono(string numero) => Con<Core.Factura_y_Devoluciones.Forms.frmIngresarTelefono>(f =>
    {
        f.txtTelefono.Text = numero;
        Boton(f, "Aceptar");
    });

    /// <summary>
    /// Types the card number, then sends Enter to the card box's KeyDown handler to end the input.
    /// </summary>
    static Action<Form> Tarjeta(string numero) => Con<SistemaLealtadCliente.frmDeslizarTarjeta>(f =>
    {
        f.txtTarjeta.Text = numero;
        Llamar(f, "txtTarjeta_KeyDown", f.txtTarjeta, new KeyEventArgs(Keys.Enter));
    });

    static Action<Form> PagoEfectivo => Con<frmOpcionesPreviasFormaPagoFacturacion>(f => Boton(f, "Efectivo"));

    static Action<Form> Confirmar => Con<Galnelin.Core.Facturacion.Formas.frmConfirmacionFacturaMostrador>(f => Boton(f, "Confirmar"));

    /// <summary>
    /// Counts the branch's invoices before and after, so exactly one must be added. The fixed
    /// answers are Yes, the cash option, Confirmar and OK, and the extra steps follow them for
    /// later dialogs.
    /// </summary>
    string Facturar(Form form, params Action<Form>[] despues)
    {
        long antes = Convert.ToInt64(Valor("select count(*) from public.facturas where sucursal = :p0", suc));
        using (var d = new Dialogos(new[] { Si, PagoEfectivo, Confirmar, Responder(DialogResult.OK) }.Concat(despues).ToArray()))
        {
            Clic(form, "cmdFacturar_Click");
            Assert.True(Convert.ToInt64(Valor("select count(*) from public.facturas where sucursal = :p0", suc)) == antes + 1, d.Todos);
        }
        // The new invoice is taken as the branch's greatest invoice number in the column's
        // descending order.
        return (string)Valor("select numerofactura from public.facturas where sucursal = :p0 order by numerofactura desc limit 1", suc);
    }

    [Fact]
    public void NuevoAsksAndThenClearsTheQuoteOrInvoice()
    {
        var form = Formulario();
        Encabezado(form, "CLIENTE NUEVO", vendedor);
        Linea(form, productoA, 2);
        // 2 × 100 = 200, plus 15%, is 230.
        Assert.Equal(230m, Total(form));
        // Answering No keeps the quote: the total stays 230.
        using (new Dialogos(Responder(DialogResult.No)))
            Clic(form, "cmdNuevo_Click");
        Assert.Equal(230m, Total(form));
        using (new Dialogos(Si))
            Clic(form, "cmdNuevo_Click");
        Assert.Equal(0m, Total(form));
        // Answering Yes clears the customer name and every detail row.
        Assert.Equal("", Campo<Galnelin.Bodega.V2.Facturacion.Components.cEncabezadoFactura>(form, "cEncabezadoFactura2").NombreCliente);
        Assert.Empty(Campo<dsCotizacion>(form, "dsCotizacion1").cotizacionesdetalle.Rows);
    }

    [Fact]
    public void CotizarSavesTheQuoteWithItsLinesPrintsAndMailsIt()
    {
        int puerto = PuertoLibre();
        string correo = "ventas" + suc.ToLower() + "@galnelin.test";
        // The outgoing account points at a local SMTP sink on the free port, and
        // correo_salida_sucursal ties it to the branch.
        Sql("insert into public.correo_configuracion (email, smtp_server, smtp_port) values (:p0, '127.0.0.1', :p1)", correo, puerto);
        Sql("insert into public.correo_salida_sucursal values (:p0, :p1)", suc, correo);
        var form = Formulario();
        Encabezado(form, "JUAN PEREZ", vendedor, "juan@cliente.test");
        Linea(form, productoA, 1);
        Linea(form, productoB, 2);
        string carpeta = Path.Combine(Path.GetTempPath(), "printer", "default");
        // Printed files land in the temp printer folder; the count before lets the check below see
        // a new one.
        int impresas = Directory.Exists(carpeta) ? Directory.GetFiles(carpeta).Length : 0;
        // Answers: phone number, Yes, OK, Yes; exactly four dialogs must open.
        using (var smtp = new SmtpSink.SmtpSink(puerto))
        using (var d = new Dialogos(Telefono("99887766"), Si, Responder(DialogResult.OK), Si))
        {
            Clic(form, "cmdCotizar_Click");
            string numero = (string)Valor("select numerocotizacion from public.cotizaciones where sucursal = :p0", suc);
            Assert.True(numero != null, d.Todos);
            Assert.True(d.Vistos.Count == 4, d.Todos);
            DataTable cotizacion = new DataTable();
            new PgSqlDataAdapter(new PgSqlCommand("select * from public.cotizaciones where numerocotizacion = '" + numero.Replace("'", "") + "'", conexion)).Fill(cotizacion);
            DataRow c = cotizacion.Rows[0];
            Assert.Equal("JUAN PEREZ", c["nombrecliente"]);
            Assert.Equal("99887766", c["celular"]);
            Assert.Equal(vendedor, c["codigovendedor"]);
            // Subtotal 100 + 2 × 25.50 = 151; total 151 × 1.15 = 173.65.
            Assert.Equal(151m, c["subtotal"]);
            Assert.Equal(173.65m, c["total"]);
            Assert.Equal("Detalle", c["tipofacturacion"]);
            // The quote date must be within five minutes of the database clock.
            Assert.True(Math.Abs(((DateTime)c["fecha"] - (DateTime)Valor("select now()::timestamp")).TotalMinutes) < 5);
            Assert.Equal(2L, Valor("select count(*) from public.cotizacionesdetalle where numerocotizacion = :p0", numero));
            // The saved PDF is named with the quote number and the customer's name.
            Assert.True(File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), numero + " JUAN PEREZ.pdf")));
            Assert.True(Directory.GetFiles(carpeta).Length > impresas);
            Assert.Single(smtp.Mensajes);
            Assert.Contains("To: juan@cliente.test", smtp.Mensajes[0]);
            // The mail's attachment is named after the quote number.
            Assert.Contains("name=" + numero + ".pdf", smtp.Mensajes[0]);
        }
        // After a quote is saved, the form is cleared.
        Assert.Equal(0m, Total(form));
    }

    [Fact]
    public void CotizarRefusesAnEmptyOrIncompleteQuote()
    {
        var form = Formulario();
        // An empty form is refused for its zero subtotal; one OK answers the message.
        using (var d = new Dialogos(Responder(DialogResult.OK)))
        {
            Clic(form, "cmdCotizar_Click");
            Assert.Contains("Subtotal debe ser mayor a Cero", d.Todos);
        }
        Linea(form, productoA, 1);
        // A seller code with no row is refused after the phone number is asked.
        Encabezado(form, "SIN VENDEDOR", "NOEXISTE");
        using (var d = new Dialogos(Telefono("99887766"), Responder(DialogResult.OK)))
        {
            Clic(form, "cmdCotizar_Click");
            Assert.Contains("vendedor no existe", d.Todos);
        }
        // This second line of product A, added to the one left from the refused attempt, makes the
        // grid hold product A twice, which is refused as repeated codes.
        Linea(form, productoA, 1);
        Encabezado(form, "REPETIDO", vendedor);
        using (var d = new Dialogos(Telefono("99887766"), Responder(DialogResult.OK)))
        {
            Clic(form, "cmdCotizar_Click");
            Assert.Contains("codigos troncales repetidos", d.Todos);
        }
        // None of the three attempts stored a quote.
        Assert.Equal(0L, Valor("select count(*) from public.cotizaciones where sucursal = :p0", suc));
    }

    [Fact]
    public void FacturarSavesACashInvoiceWithItsCommissionForTheCashier()
    {
        var form = Formulario();
        Encabezado(form, "MARIA LOPEZ", vendedor);
        Linea(form, productoA, 3);
        string numero = Facturar(form);
        var conn = conexion;
        var factura = new Factura(ref conn);
        Assert.True(factura.RecuperarRegistro(numero, suc));
        // 3 × 100 = 300, plus 15%, is 345.
        Assert.Equal(345m, factura.Total);
        Assert.Equal(Factura.Tipo_Factura_.Factura, factura.Tipo_Factura);
        Assert.Equal("MARIA LOPEZ", factura.NombreCliente);
        Assert.Single(factura.Detalle);
        // A cash invoice stays pending until it is paid at the cashier.
        Assert.True((bool)Valor("select pendiente from public.facturas where numerofactura = :p0", numero));
        // The seller's commission is 6, which is 2% of the 300 subtotal.
        Assert.Equal(6m, Valor("select comision from public.comisiones_vendedor where numerofactura = :p0", numero));
        Assert.Equal(0m, Total(form));
    }

    [Fact]
    public void ACashInvoiceIsPaidAtTheBranchsCashier()
    {
        // A Caja for this test's branch, so the invoice made here appears on its cash screen.
        using (var caja = new Caja(suc))
        {
            var form = Formulario();
            Encabezado(form, "PAGO EN CAJA", vendedor);
            Linea(form, productoA, 1);
            string numero = Facturar(form);
            var pantalla = caja.Pantalla();
            Caja.Activar(pantalla, 1, numero);
            // One payment of 115, the whole invoice: 100 plus 15%.
            var d = CajaTests.Pagar(pantalla, new Dictionary<int, decimal> { { 0, 115m } });
            // Paid in full, the invoice is no longer pending, its payments add up to 115 and the
            // screen's document list is empty.
            Assert.True(false.Equals(Valor("select pendiente from public.facturas where numerofactura = :p0", numero)), d.Todos);
            Assert.Equal(115m, Valor("select sum(d.monto) from public.pagos_detalle d join public.pagos_documentos p on p.id_pago = d.id_pago where p.numerodocumento = :p0", numero));
            Assert.Empty(Caja.Documentos(pantalla, 1));
        }
    }

    [Fact]
    public void CreditAccountsMustBeCollectibleWithOrderDaysAndNothingOverdue()
    {
        string cuenta = "C" + suc;
        // The account starts uncollectible with a 30-day term; each later change removes one
        // obstacle, so the next refusal shows.
        Sql("insert into public.cuentascredito (cuentacredito, nombre, rtn, diasplazo, es_incobrable) values (:p0, 'EMPRESA S.A.', '08011999000001', 30, true)", cuenta);
        var form = Formulario(Tools.TipoFacturacion.Mayorista);
        var encabezado = Campo<Galnelin.Bodega.V2.Facturacion.Components.cEncabezadoFactura>(form, "cEncabezadoFactura2");
        // Each attempt enters the account code after a blank, so the Validated handler reloads it
        // after the test changed the row. It then copies the account and seller to the options
        // control, tries to invoice and returns the dialogs seen.
        Func<string> intento = () =>
        {
            foreach (string texto in new[] { "", cuenta })
            {
                encabezado.txtCuentaCredito.Text = texto;
                Llamar(encabezado, "txtCuentaCredito_Validated", encabezado, EventArgs.Empty);
            }
            Campo<Galnelin.Bodega.V2.Facturacion.Components.cOpcionesFactura>(form, "cOpcionesFactura1").ccClienteCredito = encabezado.ClienteCredito;
            Campo<Galnelin.Bodega.V2.Facturacion.Components.cOpcionesFactura>(form, "cOpcionesFactura1").CodigoVendedor = vendedor;
            using (var d = new Dialogos(Responder(DialogResult.OK)))
            {
                Clic(form, "cmdFacturar_Click");
                return d.Todos;
            }
        };
        Linea(form, productoA, 1);
        // The refusals come in this order: uncollectible, no purchase order, zero days, overdue
        // balances.
        Assert.Contains("cuenta incobrable", intento());
        Sql("update public.cuentascredito set es_incobrable = false where cuentacredito = :p0", cuenta);
        Assert.Contains("Orden de Compra", intento());
        encabezado.OrdenCompra = "OC-1";
        Sql("update public.cuentascredito set diasplazo = 0 where cuentacredito = :p0", cuenta);
        Assert.Contains("dias credito", intento());
        Sql("update public.cuentascredito set diasplazo = 30 where cuentacredito = :p0", cuenta);
        // An invoice of this account, issued 60 days ago, due 30 days ago and still owing 50,
        // makes the account overdue.
        Sql(@"insert into public.facturas (numerofactura, sucursal, fechaemision, fechavence, tipofactura, cuentacredito, subtotal, descuento, impuesto, total, saldo)
              values (:p0, :p1, now() - interval '60 days', now() - interval '30 days', 2, :p2, 50, 0, 0, 50, 50)", "V" + suc, suc, cuenta);
        Assert.Contains("saldos vencidos", intento());
        // Only the inserted invoice exists: no attempt stored one.
        Assert.Equal(1L, Valor("select count(*) from public.facturas where sucursal = :p0", suc));
    }

    [Fact]
    public void ShortTermCreditNeedsTheBranchAGuarantorAnExpertCardAndTwoKeys()
    {
        string jefe = "J" + suc;
        // A loyalty customer with aplica_ccp set; the returned id names the credit account checked
        // below.
        int experto = Convert.ToInt32(Valor(@"insert into lealtad.clientes (tipo_cliente, numero_tarjeta, nombre, cedula, aplica_ccp)
                                              values (2, :p0, 'MECANICO EXPERTO', '0801199000123', true) returning cliente_id", "X" + suc));
        var form = Formulario();
        Encabezado(form, "MECANICO EXPERTO", vendedor);
        Linea(form, productoA, 1);
        var encabezado = Campo<Galnelin.Bodega.V2.Facturacion.Components.cEncabezadoFactura>(form, "cEncabezadoFactura2");
        // FormaPago 5 is refused while the branch is not enabled for short-term credit.
        encabezado.FormaPago = 5;
        using (var d = new Dialogos(Responder(DialogResult.OK)))
        {
            Clic(form, "cmdFacturar_Click");
            Assert.Contains("no tiene habilitada la facturación por Credito a Corto Plazo", d.Todos);
        }
        // Enables the branch, puts the cashier and seller in ccp_avales with 1000 and 5000, makes
        // the cashier a seller too, and gives a chief level 31 at the branch. The chief's and
        // seller's keys are stored as md5.
        Sql("insert into public.ccp_sucursales values (:p0)", suc);
        Sql("insert into public.ccp_avales values (:p0, 1000, true), (:p1, 5000, true)", empleado, vendedor);
        Sql("insert into public.vendedores (codigovendedor, nombre, sucursal) values (:p0, 'CAJERO VENDEDOR', :p1)", empleado, suc);
        Sql("insert into public.empleados (codigo_empleado, nombre_empleado) values (:p0, 'JEFE COMERCIAL')", jefe);
        Sql("insert into public.empleados_autorizaciones values (:p0, 31, :p1)", jefe, suc);
        Sql("insert into public.empleados_claves values (:p0, md5('clave1')), (:p1, md5('clave2'))", jefe, vendedor);
        // A new form is opened after the setup.
        form = Formulario();
        Encabezado(form, "MECANICO EXPERTO", vendedor);
        Linea(form, productoA, 1);
        encabezado = Campo<Galnelin.Bodega.V2.Facturacion.Components.cEncabezadoFactura>(form, "cEncabezadoFactura2");
        encabezado.FormaPago = 5;
        using (var d = new Dialogos(Responder(DialogResult.OK)))
        {
            Clic(form, "cmdFacturar_Click");
            // With the branch enabled, invoicing asks for an expert customer's card.
            Assert.Contains("deslice la tarjeta de un cliente experto", d.Todos);
        }
        Action<Form> deslizar = Tarjeta("X" + suc);
        // Swiping the expert's card through the explorer item makes the form show APLICA CCP.
        using (new Dialogos(deslizar))
            Explorador(form, "asignar_cliente_experto");
        Assert.Equal("APLICA CCP", Campo<Label>(form, "lblAplicaCCP").Text);
        encabezado.FormaPago = 5;
        // The authorisation dialog takes the chief's code and key and the guarantor's, here the
        // seller's.
        Action<Form> claves = Con<Core.Credito_Corto_Plazo.frmValidarNivelAutorizacion>(f =>
        {
            f.txtCodigoJefe.Text = jefe;
            f.txtClaveJefe.Text = "clave1";
            f.txtCodigoAval.Text = vendedor;
            f.txtClaveAval.Text = "clave2";
            Boton(f, "Autorizar");
        });
        string numero;
        // Answers: the keys, Yes, OK, and No to the last question.
        using (var d = new Dialogos(claves, Si, Responder(DialogResult.OK), Responder(DialogResult.No)))
        {
            Clic(form, "cmdFacturar_Click");
            numero = (string)Valor("select numerofactura from public.facturas where sucursal = :p0", suc);
            Assert.True(numero != null, d.Todos);
        }
        DataTable f1 = new DataTable();
        var cmd = new PgSqlCommand("select es_ccp, cuentacredito, tipofactura, codigovendedor_aval, ccp_codigojefecomercial, fechavence::date - fechaemision::date as dias from public.facturas where numerofactura = :p0", conexion);
        cmd.Parameters.AddWithValue("p0", numero);
        new PgSqlDataAdapter(cmd).Fill(f1);
        Assert.Equal(true, f1.Rows[0]["es_ccp"]);
        // The credit account is 'CCP' followed by the expert's id, and the seller and chief are
        // stored as guarantor and chief.
        Assert.Equal("CCP" + experto, f1.Rows[0]["cuentacredito"]);
        Assert.Equal(2, f1.Rows[0]["tipofactura"]);
        Assert.Equal(vendedor, f1.Rows[0]["codigovendedor_aval"]);
        Assert.Equal(jefe, f1.Rows[0]["ccp_codigojefecomercial"]);
        // With FormaPago 5 the invoice falls due 15 days after issue.
        Assert.Equal(15, f1.Rows[0]["dias"]);
        // The seller's guarantee of 5000 less this 115 invoice leaves 4885 available.
        Assert.Equal(4885m, Valor("select public.ft_monto_disponible_aval_ccp(:p0)", vendedor));
        // The same expert buys again on 30-day CCP: the invoice falls due in 30 days.
        Encabezado(form, "MECANICO EXPERTO", vendedor);
        Linea(form, productoA, 1);
        using (new Dialogos(deslizar))
            Explorador(form, "asignar_cliente_experto");
        encabezado.FormaPago = 6;
        using (var d = new Dialogos(claves, Si, Responder(DialogResult.OK), Responder(DialogResult.No)))
        {
            Clic(form, "cmdFacturar_Click");
            Assert.True(30.Equals(Valor("select fechavence::date - fechaemision::date from public.facturas where sucursal = :p0 and formapago = 6", suc)), d.Todos);
        }
        // After an exclusive customer's card, the expert's card does not apply CCP.
        Sql("insert into lealtad.clientes (tipo_cliente, numero_tarjeta, nombre, cedula) values (1, :p0, 'CLIENTE EXCLUSIVO', '0801198000321')", "T" + suc);
        Encabezado(form, "MECANICO EXPERTO", vendedor);
        Linea(form, productoA, 1);
        // The exclusive card is swiped and the dialog after it cancelled; the expert card that
        // follows no longer applies CCP.
        using (new Dialogos(Tarjeta("T" + suc), Responder(DialogResult.Cancel)))
            Explorador(form, "asignar_cliente_exclusivo");
        using (new Dialogos(deslizar))
            Explorador(form, "asignar_cliente_experto");
        Assert.Equal("NO APLICA CCP", Campo<Label>(form, "lblAplicaCCP").Text);
    }

    [Fact]
    public void SparePartsSheetWithoutLevel15AsksForAKey()
    {
        string supervisor = "S" + suc;
        Sql("insert into public.empleados (codigo_empleado, nombre_empleado) values (:p0, 'SUPERVISOR')", supervisor);
        // The supervisor has level 15 at the branch and the key 'secreta'; the cashier does not,
        // so the sheet asks for a key.
        Sql("insert into public.empleados_autorizaciones values (:p0, 15, :p1)", supervisor, suc);
        Sql("insert into public.empleados_claves values (:p0, md5('secreta'))", supervisor);
        var form = Formulario(Tools.TipoFacturacion.HojaRepuesto);
        Encabezado(form, "TALLER", vendedor);
        Linea(form, productoB, 1);
        // Answering No to the key question stops invoicing.
        using (var d = new Dialogos(Responder(DialogResult.No)))
        {
            Clic(form, "cmdFacturar_Click");
            Assert.Contains("¿Desea ingresar clave?", d.Todos);
        }
        // A wrong key must not close the dialog with OK; the right key then authorises.
        Action<Form> clave = Con<frmValidarNivelAutorizacionConClave>(f =>
        {
            f.txtCodigo.Text = supervisor;
            f.txtClave.Text = "mala";
            Boton(f, "Autorizar");
            Assert.NotEqual(DialogResult.OK, f.DialogResult);
            f.txtClave.Text = "secreta";
            Boton(f, "Autorizar");
        });
        // Answers: Yes to entering a key, the key dialog, Yes and OK.
        using (var d = new Dialogos(Si, clave, Si, Responder(DialogResult.OK)))
        {
            Clic(form, "cmdFacturar_Click");
            // Exactly one invoice is stored with tipofacturacion 5, the kind this form was opened
            // with.
            Assert.True(Convert.ToInt64(Valor("select count(*) from public.facturas where sucursal = :p0 and tipofacturacion = 5", suc)) == 1, d.Todos);
        }
        // After invoicing, the sheet's form is closed or hidden.
        Assert.True(form.IsDisposed || !form.Visible);
    }

    [Fact]
    public void RecuperarCotizacionLoadsASavedQuote()
    {
        var conn = conexion;
        var producto = new Producto(conexion);
        producto.RecuperarRegistro(productoB);
        var detalle = new CotizacionDetalleCollection(conexion);
        var linea = new CotizacionDetalle(conexion);
        // 4 of product B at 25.50 with 10 off: 102, less 10 is 92, plus 13.8 tax is 105.8, the
        // figures in the quote header.
        linea.AgregarRegistro("", suc, producto, 4, 10, 25.50m, "BUJIA", 0, null, 0);
        detalle.Add(linea);
        var cotizacion = new Cotizacion(ref conn);
        // The quote's number is read back from NumeroCotizacion after saving.
        cotizacion.AgregarRegistro("", suc, new Cliente(conexion), new ClienteCredito(conexion), "PEDRO GOMEZ", 1, "", DateTime.Now, DateTime.Now, 102, 10,
            13.8m, 105.8m, "", "", vendedor, detalle, false, 1, "", "", "", "33445566", "", false);
        Assert.True(cotizacion.SalvarBaseDatos());
        var form = Formulario();
        Action<Form> buscar = Con<frmBuscarDocumento>(f =>
        {
            Campo<TextBox>(f, "txtFiltro").Text = cotizacion.NumeroCotizacion;
            Campo<Button>(f, "cmdAceptar").PerformClick();
        });
        // Answers: the search, OK, then Cancel twice for the dialogs that follow loading.
        using (new Dialogos(buscar, Responder(DialogResult.OK), Responder(DialogResult.Cancel), Responder(DialogResult.Cancel)))
            Explorador(form, "recuperarcotizacion");
        var encabezado = Campo<Galnelin.Bodega.V2.Facturacion.Components.cEncabezadoFactura>(form, "cEncabezadoFactura2");
        Assert.Equal("PEDRO GOMEZ", encabezado.NombreCliente);
        Assert.Equal("33445566", encabezado.Celular);
        Assert.Equal(cotizacion.NumeroCotizacion, ((frmFacturacion_Nuevo)form).NumeroCotizacion);
        var filas = Campo<dsCotizacion>(form, "dsCotizacion1").cotizacionesdetalle.Rows.Cast<dsCotizacion.cotizacionesdetalleRow>().ToList();
        Assert.Single(filas);
        Assert.Equal(10m, filas[0].descuento);
        // The form's total matches the quote's 105.8.
        Assert.Equal(105.8m, Total(form));
        Assert.Equal(vendedor, Campo<Galnelin.Bodega.V2.Facturacion.Components.cOpcionesFactura>(form, "cOpcionesFactura1").CodigoVendedor);
        // The user clicks Facturar: the new-row line that had the focus, with nothing typed, adds no line.
        Campo<Control>(form, "cmdFacturar").Focus();
        Application.DoEvents();
        // Still one row after the focus left the grid.
        Assert.Single(Campo<dsCotizacion>(form, "dsCotizacion1").cotizacionesdetalle.Rows);
        string numero = Facturar(form);
        // Invoicing a recovered quote marks it invoiced and keeps its 105.8 total.
        Assert.Equal(true, Valor("select facturada from public.cotizaciones where numerocotizacion = :p0", cotizacion.NumeroCotizacion));
        Assert.Equal(105.8m, Valor("select total from public.facturas where numerofactura = :p0", numero));
    }

    [Fact]
    public void TrabajoSugeridoTakesAWorkOrdersPendingJobsAsLines()
    {
        int orden = Convert.ToInt32(Valor("insert into taller.ordentrabajo (sucursal, placa, nombrecliente_enfactura) values (:p0, 'HAA1234', 'TALLER') returning ordentrabajoid", suc));
        // Two suggested jobs: one pending at 80 with 5 off, one already in the order.
        Sql(@"insert into taller.trabajosugerido (ordentrabajoid, codigoproducto, descripcion, cantidadsugerida, precio, descuento, en_ordentrabajo)
              values (:p0, :p1, 'CAMBIO DE FILTRO', 1, 80, 5, false), (:p0, :p2, 'YA HECHO', 1, 10, 0, true)", orden, productoA, productoB);
        var form = Formulario();
        Action<Form> elegir = Con<frmBuscarVehiculoTrabajoSugerido>(f =>
        {
            Campo<TextBox>(f, "txtFiltro").Text = "HAA1234";
            Campo<Button>(f, "cmdAceptar").PerformClick();
        });
        using (var d = new Dialogos(elegir))
            Explorador(form, "trabajosugerido");
        var filas = Campo<dsCotizacion>(form, "dsCotizacion1").cotizacionesdetalle.Rows.Cast<dsCotizacion.cotizacionesdetalleRow>().ToList();
        // Only the pending job becomes a line.
        Assert.Single(filas);
        Assert.Equal("CAMBIO DE FILTRO", filas[0].descripcion);
        Assert.Equal(80m, filas[0].precioventa);
        // (80 − 5) × 1.15 = 86.25.
        Assert.Equal(86.25m, Total(form));
    }

    [Fact]
    public void EnviarCotizacionPrintsOrMailsASavedQuote()
    {
        int puerto = PuertoLibre();
        string correo = "envios" + suc.ToLower() + "@galnelin.test";
        Sql("insert into public.correo_configuracion (email, smtp_server, smtp_port) values (:p0, '127.0.0.1', :p1)", correo, puerto);
        Sql("insert into public.correo_salida_sucursal values (:p0, :p1)", suc, correo);
        var conn = conexion;
        var producto = new Producto(conexion);
        producto.RecuperarRegistro(productoA);
        var detalle = new CotizacionDetalleCollection(conexion);
        var linea = new CotizacionDetalle(conexion);
        linea.AgregarRegistro("", suc, producto, 1, 0, 100, "FILTRO", 0, null, 0);
        detalle.Add(linea);
        var cotizacion = new Cotizacion(ref conn);
        // The customer's mail address is saved with the quote; the send window reads it from
        // there.
        cotizacion.AgregarRegistro("", suc, new Cliente(conexion), new ClienteCredito(conexion), "ANA DIAZ", 1, "", DateTime.Now, DateTime.Now, 100, 0, 15, 115,
            "", "", vendedor, detalle, false, 1, "", "", "", "", "ana@cliente.test", false);
        Assert.True(cotizacion.SalvarBaseDatos());
        var form = Formulario();
        string carpeta = Path.Combine(Path.GetTempPath(), "printer", "default");
        int impresas = Directory.Exists(carpeta) ? Directory.GetFiles(carpeta).Length : 0;
        // The number is entered, CorreoDeLaCotizacion fills the address, then print, mail and
        // close are pressed; the two OK answers follow this window.
        Action<Form> enviar = Con<frmEnviarCotizacion>(f =>
        {
            f.txtNumeroCotizacion.Text = cotizacion.NumeroCotizacion;
            Llamar(f, "CorreoDeLaCotizacion");
            Assert.Equal("ana@cliente.test", f.txtCorreo.Text);
            Boton(f, "Imprimir");
            Boton(f, "Enviar correo");
            Boton(f, "Cerrar");
        });
        using (var smtp = new SmtpSink.SmtpSink(puerto))
        using (var d = new Dialogos(enviar, Responder(DialogResult.OK), Responder(DialogResult.OK)))
        {
            Explorador(form, "enviarcorreo");
            // Three dialogs in all: the send window and two more.
            Assert.True(d.Vistos.Count == 3, d.Todos);
            Assert.Single(smtp.Mensajes);
            Assert.Contains("To: ana@cliente.test", smtp.Mensajes[0]);
            Assert.Contains("name=" + cotizacion.NumeroCotizacion + ".pdf", smtp.Mensajes[0]);
        }
        Assert.True(Directory.GetFiles(carpeta).Length > impresas);
    }

    [Fact]
    public void LoyaltyCardGivesItsDiscountAndIdentification()
    {
        // An exclusive customer with a 10% discount.
        int exclusivo = Convert.ToInt32(Valor(@"insert into lealtad.clientes (tipo_cliente, numero_tarjeta, nombre, cedula, porcentaje_descuento)
                                                values (1, :p0, 'CLIENTE EXCLUSIVO', '0801198012345', 10) returning cliente_id", "T" + suc));
        var form = Formulario();
        Encabezado(form, "CLIENTE EXCLUSIVO", vendedor);
        Linea(form, productoA, 2);
        // The card is swiped and the dialog that follows is cancelled.
        using (var d = new Dialogos(Tarjeta("T" + suc), Responder(DialogResult.Cancel)))
            Explorador(form, "asignar_cliente_exclusivo");
        var encabezado = Campo<Galnelin.Bodega.V2.Facturacion.Components.cEncabezadoFactura>(form, "cEncabezadoFactura2");
        var opciones = Campo<Galnelin.Bodega.V2.Facturacion.Components.cOpcionesFactura>(form, "cOpcionesFactura1");
        Assert.Equal(exclusivo, encabezado.txtClienteExclusivo.Value);
        // The card sets the customer id, the cedula as the identification number and
        // identification type 1.
        Assert.Equal("0801198012345", opciones.rtnCliente.Text);
        Assert.Equal(1, opciones.cmbIdentificacion.Value);
        // 2 × 100 = 200, less 10% is 180, plus 15% is 207.
        Assert.Equal(207m, Total(form));
        Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is SistemaLealtad.frmResumenDatosClienteLealtad);
        Encabezado(form, "CLIENTE EXCLUSIVO", vendedor);
        // The extra No answers a question that follows the usual four.
        string numero = Facturar(form, Responder(DialogResult.No));
        Assert.Equal(exclusivo, Valor("select cliente_exclusivo_id from public.facturas where numerofactura = :p0", numero));
        // The next sale, without a card: the user steps through the emptied card box, which stays empty.
        Encabezado(form, "SIN TARJETA", vendedor);
        Linea(form, productoA, 1);
        // ValidateEditText is run as when the user steps through the empty box; the next invoice
        // must carry 0 as its exclusive customer.
        Llamar(encabezado.txtClienteExclusivo, "ValidateEditText");
        numero = Facturar(form);
        Assert.Equal(0, Valor("select cliente_exclusivo_id from public.facturas where numerofactura = :p0", numero));
        // A second expert card replaces the first one's discount and identification.
        Sql(@"insert into lealtad.clientes (tipo_cliente, numero_tarjeta, nombre, cedula, porcentaje_descuento)
              values (2, :p0, 'EXPERTO UNO', '0801197000001', 5), (2, :p1, 'EXPERTO DOS', '0801197000002', 10)", "E" + suc, "F" + suc);
        form = Formulario();
        Encabezado(form, "EXPERTOS", vendedor);
        Linea(form, productoA, 2);
        // Two expert cards swiped in turn; the second one's 10% replaces the first one's 5%, so
        // the total is 207 again.
        foreach (string tarjeta in new[] { "E", "F" })
            using (new Dialogos(Tarjeta(tarjeta + suc)))
                Explorador(form, "asignar_cliente_experto");
        Assert.Equal("0801197000002", Campo<Galnelin.Bodega.V2.Facturacion.Components.cOpcionesFactura>(form, "cOpcionesFactura1").rtnCliente.Text);
        Assert.Equal(207m, Total(form));
    }

    [Fact]
    public void CotizadorRapidoQuotesWithTheSellerAskedInOneWindow()
    {
        var form = Formulario();
        // The quick quoter opens as a second form of the same class, with CodB set and its own
        // title.
        Explorador(form, "cotizador_rapido");
        var rapido = Application.OpenForms.Cast<Form>().OfType<frmFacturacion_Nuevo>().Single(f => f != form);
        Assert.True(rapido.CodB);
        Assert.Equal("COTIZADOR RAPIDO", rapido.Text);
        // No seller is given in the header; the quick options window asks for it.
        Encabezado(rapido, "CLIENTE RAPIDO", "");
        Linea(rapido, productoB, 1);
        Action<Form> opciones = Con<frmOpcionesFacturacionRapida>(f =>
        {
            Assert.Equal("Cotizar", f.cmdEfectivo.Text);
            f.txtven.Text = vendedor;
            f.cmdEfectivo.PerformClick();
        });
        // Answers: phone, quick options with the seller, Yes, OK, No.
        using (var d = new Dialogos(Telefono("22334455"), opciones, Si, Responder(DialogResult.OK), Responder(DialogResult.No)))
        {
            Clic(rapido, "cmdCotizar_Click");
            Assert.True(vendedor.Equals(Valor("select codigovendedor from public.cotizaciones where sucursal = :p0", suc)), d.Todos);
        }
    }

    [Fact]
    public void RecuperarFacturaReinvoicesAPreAnnulledInvoice()
    {
        var form = Formulario();
        Encabezado(form, "ORIGINAL", vendedor);
        Linea(form, productoB, 2);
        // 2 × 25.50 = 51, plus 15%, is 58.65.
        string original = Facturar(form);
        Action<Form> numero = Con<Galnelin.Core.InputBoxD.frmInputBoxD>(f =>
        {
            f.txtValor.Text = original;
            Boton(f, "Aceptar");
        });
        // An invoice not yet pre-annulled cannot be recovered.
        using (var d = new Dialogos(numero, Responder(DialogResult.OK)))
        {
            Explorador(form, "recuperar_factura");
            Assert.Contains("aun no ha sido pre anulada", d.Todos);
        }
        Sql("update public.facturas set preanulada = true where numerofactura = :p0", original);
        // Once pre-annulled, recovering loads it into the form as a reinvoice.
        using (new Dialogos(numero))
            Explorador(form, "recuperar_factura");
        Assert.Equal("REFACTURACION - FACTURACION DETALLE", Campo<Control>(form, "lblTitulo").Text);
        Assert.Equal(58.65m, Total(form));
        Encabezado(form, "ORIGINAL", vendedor);
        string nueva = Facturar(form);
        // The new invoice is marked a reinvoice and refers to the original.
        Assert.Equal(original, Valor("select numero_factura_referencia from public.facturas where numerofactura = :p0 and es_refactura", nueva));
        // Recovering the same original again is refused.
        using (var d = new Dialogos(numero, Responder(DialogResult.OK)))
        {
            Explorador(form, "recuperar_factura");
            Assert.Contains("ya fue Refacturada", d.Todos);
        }
    }

    [Fact]
    public void SectionsHandFocusOnAndChainShowsTheRealTotals()
    {
        var form = Formulario();
        Linea(form, productoB, 3);
        var explorador = Campo<Control>(form, "uExplorer");
        // Leaving the header's last control disables the explorer bar; leaving the detail's last
        // control enables it again.
        Llamar(form, "cHeaderFactura1_LastControl");
        Assert.False(explorador.Enabled);
        Llamar(form, "cDetalleFactura1_LastControl");
        Assert.True(explorador.Enabled);
        Action<Form> reales = Con<Core.Factura_y_Devoluciones.Forms.frmDatosReales>(f =>
        {
            // 3 × 25.50 = 76.5 and 15% of it, 11.475, shown to six places.
            Assert.Equal(76.5m.ToString("N6"), f.Controls["lblSubtotal"].Text);
            Assert.Equal(11.475m.ToString("N6"), f.Controls["lblImpuesto"].Text);
            Boton(f, "Cerrar");
        });
        using (var d = new Dialogos(reales))
        {
            Llamar(form, "cDetalleFactura1_Chain");
            Assert.Single(d.Vistos);
        }
        var opciones = Campo<Galnelin.Bodega.V2.Facturacion.Components.cOpcionesFactura>(form, "cOpcionesFactura1");
        // Marked exempt, the total is the subtotal alone.
        opciones.EsExenta = true;
        Assert.Equal(76.5m, Total(form));
        // The shown totals round as the saved ones: a tax of 3.825 shows and is invoiced as 3.83.
        var otra = Formulario();
        Linea(otra, productoB, 1);
        // One unit of B: 25.50 plus 3.83 is 29.33, formatted with the current culture's N2.
        Assert.Contains("Impuesto: " + 3.83m.ToString("N2") + "    TOTAL: " + 29.33m.ToString("N2"),
            Campo<Control>(Campo<Galnelin.Bodega.V2.Facturacion.Components.cDetalleFactura>(otra, "cDetalleFactura1"), "lblTotales").Text);
        Encabezado(otra, "REDONDEO", vendedor);
        Assert.Equal(29.33m, Valor("select total from public.facturas where numerofactura = :p0", Facturar(otra)));
    }

    [Fact]
    public void DeiRequiresTheBuyersIdentificationFromItsAmount()
    {
        var conn = conexion;
        var factura = new Factura(ref conn);
        // Two OK answers, one for each refusal.
        using (var d = new Dialogos(Responder(DialogResult.OK), Responder(DialogResult.OK)))
        {
            // Below 10000 nothing is needed. From 10000, type 2 with a 13-digit number and a
            // missing type are refused, each with a message. Type 1 with a dashed number and RTN
            // with a 14-digit number pass.
            Assert.True(factura.ValidarRequisitosDEI(9999.99m, "", null, ""));
            Assert.False(factura.ValidarRequisitosDEI(10000m, "0801199912345", 2, "EMPRESA"));
            Assert.False(factura.ValidarRequisitosDEI(10000m, "0801199912345", null, "EMPRESA"));
            Assert.True(factura.ValidarRequisitosDEI(10000m, "0801-1999-12345", 1, "PERSONA"));
            Assert.True(factura.ValidarRequisitosDEI(20000m, "08011999123456", Factura.TipoIdentificacionCliente.RTN, "EMPRESA"));
            Assert.Equal(2, d.Vistos.Count);
        }
    }
}
