/*
 * Tests for the contact form used to unenrol expert customers, and for the review and printing of
 * payment-button deposits. The real forms are driven through reflection helpers on Caja. Helpers
 * write JPEG files under the configured storage folder and insert contacts, expert-customer links
 * and deposits, with c.Id in their names and text. Each test follows the same order: stage the
 * database rows and files, open a form, and answer its dialogs through DialogosCaja steps queued
 * in the order they appear. It then checks the database, the storage folder, the CloudABIS
 * registrations and the captured mail.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using cloudabis.sdk;
using DevExpress.XtraEditors;
using Galnelin.CuentasxCobrar;
using Galnelin.CuentasxCobrar.FormaPagoDepositoBotonPago;
using Xunit;

// 006 customer contact and unenrolment (frmInformacionContacto), and the review of payment-button deposits
// (frmRevisionDepositoBotonPago, ctlDepositoFactura), against the stand-ins of the file server, the matching service and e-mail.
public class CuentasTests : IDisposable
{
    /// <summary>
    /// xunit builds a new instance of the class for each test, so each test gets a fresh Caja,
    /// released again in Dispose.
    /// </summary>
    readonly Caja c = new Caja();

    /// <summary>
    /// Caja.Servidores runs before any test body, since the constructor runs before every test.
    /// </summary>
    public CuentasTests() => Caja.Servidores();

    public void Dispose() => c.Dispose();

    /// <summary>
    /// Turns a storage-relative path such as "contactos/caja" + c.Id + ".jpg" into a file under the
    /// AlmacenamientoCarpeta setting; the tests pair it with AlmacenamientoUrl plus the same
    /// relative path when a URL is needed.
    /// </summary>
    static string Almacen(string ruta) => Path.Combine(ConfigurationManager.AppSettings["AlmacenamientoCarpeta"], ruta);

    /// <summary>An image file in the storage, as the file server publishes it.</summary>
    static void Imagen(string ruta, Color color)
    {
        // The storage subfolder may not exist yet, so it is created first; CreateDirectory does
        // nothing when it already exists.
        Directory.CreateDirectory(Path.GetDirectoryName(Almacen(ruta)));
        using (var b = new Bitmap(40, 30))
        {
            // A new Bitmap is transparent, so it is filled with one colour: blue for contact
            // photos, red for the earlier unenrolment, green for deposit receipts.
            using (var g = Graphics.FromImage(b)) g.Clear(color);
            // Saved as JPEG whatever the extension; a file already at the path is overwritten, so
            // repeated calls with the same path reuse one file.
            b.Save(Almacen(ruta), ImageFormat.Jpeg);
        }
    }

    /// <summary>A contact with their photos, related to a workshop as an expert customer; returns (contact, customer).</summary>
    (int, int) Contacto()
    {
        // Random customer id in 100000–999998, since Next's upper bound is exclusive; it is not
        // checked against existing rows.
        int cliente = new Random().Next(100000, 999999);
        // Writes the three photos the contact row will name; the file names must match the
        // 'contactos/…' || :p0 || '.jpg' expressions in the insert below, or the form finds no
        // image.
        foreach (string foto in new[] { "contacto", "caja", "taller" }) Imagen("contactos/" + foto + c.Id + ".jpg", Color.Blue);
        // The one value c.Id fills :p0 five times, in the identification, the name and the three
        // photo paths; the returning clause gives the new contact's id, converted to int.
        int contacto = Convert.ToInt32(c.Valor(@"insert into accounts.contactos (identificacion, nombre, foto_contacto, foto_caja, foto_taller)
            values (:p0, 'MECANICO ' || :p0, 'contactos/contacto' || :p0 || '.jpg', 'contactos/caja' || :p0 || '.jpg', 'contactos/taller' || :p0 || '.jpg') returning id_contacto", c.Id));
        // The relation is stored as approved and enrolled, and the workshop is named 'TALLER '
        // plus c.Id.
        c.Sql("insert into accounts.clientes_expertos (id_cliente, id_contacto, taller, relacion_aprobada, enrolado) values (:p0, :p1, 'TALLER ' || :p2, true, true)", cliente, contacto, c.Id);
        return (contacto, cliente);
    }

    [Fact]
    public void MuestraLosDatosYFotosDelContacto()
    {
        var (contacto, cliente) = Contacto();
        // A red image for an earlier unenrolment; the row below points at it by URL, and the
        // slider must show exactly that one image.
        Imagen("desenrolamiento/anterior" + c.Id + ".jpg", Color.Red);
        c.Sql("insert into accounts.desenrolamientos (id_contacto, id_cliente, codigoempleado, filename, url, sucursal) values (:p0, :p1, 'E', 'f', :p2, :p3)",
            contacto, cliente, ConfigurationManager.AppSettings["AlmacenamientoUrl"] + "desenrolamiento/anterior" + c.Id + ".jpg", c.Suc);
        // The form gets the contact, customer, branch, employee and connection directly, without
        // passing through the cash screen.
        var form = new frmInformacionContacto(contacto, cliente, c.Suc, c.Empleado, c.Conexion);
        form.Show();
        // The expected name is the one the helper built: 'MECANICO ' followed by c.Id.
        Assert.Equal("MECANICO " + c.Id, Caja.Campo<Label>(form, "lblNombreContacto").Text);
        Assert.Equal(1, Caja.Campo<DevExpress.XtraEditors.Controls.ImageSlider>(form, "imgDesenrolamiento").Images.Count);
        // The contact photo is not there as soon as the form shows. The loop pumps messages up to
        // 100 times with 20 ms pauses, about two seconds, and stops once an image is set; the
        // assertion after it fails if none arrived.
        for (int i = 0; i < 100 && Caja.Campo<PictureBox>(form, "imgFotoContacto").Image == null; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        Assert.NotNull(Caja.Campo<PictureBox>(form, "imgFotoContacto").Image);
    }

    [Fact]
    public void DesenrolaAlClienteDesdeLaCaja()
    {
        // Without the photo's address nothing is recorded: the cashier is told so, and nothing is committed.
        var (otro, otroCliente) = Contacto();
        // fotoIdentidad is set but rutaFoto is not; the dialogs are answered Si, Ok, Ok in order.
        using (var sinRuta = new frmInformacionContacto(otro, otroCliente, c.Suc, c.Empleado, c.Conexion) { fotoIdentidad = new Bitmap(40, 30) })
        using (var d = new DialogosCaja(Caja.Si, Caja.Ok, Caja.Ok))
        {
            Caja.Clic(sinRuta, "btnDesenrolar_Click");
            Assert.True(d.Todos.Contains("No se pudo desenrolar al cliente") && !d.Todos.Contains("con exito"), d.Todos);
        }
        var (contacto, cliente) = Contacto();
        // A fingerprint is enrolled through the database function; the number it returns is kept
        // as huella and becomes the RegistrationID on the service.
        int huella = Convert.ToInt32(c.Valor("select accounts.ft_mant_enrolar_cliente(:p0, :p1, 'PLANTILLA', :p2, :p3)", contacto, cliente, c.Empleado, c.Suc));
        var api = new CloudABISAPI("galnelin-app", "galnelin-secreto", "http://127.0.0.1:8090/");
        // The registration must succeed here; only then does the later RemoveID answer of
        // ID_NOT_EXIST show that unenrolment removed it.
        Assert.Equal("SUCCESS", api.Register(new CloudABISBiometricRequest { CustomerKey = "GALNELIN", EngineName = "FingerPrint", RegistrationID = huella.ToString(), Token = api.GetToken().AccessToken }).OperationResult);
        // Port 0 lets the system choose a free port, read back from the bound endpoint; the
        // listener stops at once so SmtpSink can listen on that port.
        var libre = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        libre.Start();
        int puerto = ((System.Net.IPEndPoint)libre.LocalEndpoint).Port;
        libre.Stop();
        var smtp = new SmtpSink.SmtpSink(puerto);
        // The upsert points the administration account at the local sink, without SSL and with an
        // empty password, whether or not the row already exists.
        c.Sql(@"insert into public.correo_configuracion (email, password, smtp_server, smtp_port, enable_ssl) values ('administracion@empresa.example', '', '127.0.0.1', :p0, false)
                on conflict (email) do update set smtp_server = '127.0.0.1', smtp_port = :p0, enable_ssl = false", puerto);
        // An invoice of 100 for this expert customer gives the cash screen a row to activate.
        string numero = c.Factura(100, experto: cliente);
        var caja = c.Pantalla();
        Caja.Activar(caja, 1, numero);
        Caja.Llamar(caja, "grFacturasPendientes_AfterRowActivate", caja, EventArgs.Empty);
        // rutaFoto gets a URL built from AlmacenamientoUrl, and the file check below uses
        // AlmacenamientoCarpeta with the same relative path.
        string ruta = ConfigurationManager.AppSettings["AlmacenamientoUrl"] + "desenrolamiento/id" + c.Id + ".jpg";
        // Answers in order: Si; then the contact form opened from the cash screen, where the photo
        // and URL are set before its unenrol button is clicked; then Si and Ok for the dialogs
        // that follow.
        using (var d = new DialogosCaja(Caja.Si, Caja.Con<frmInformacionContacto>(f =>
        {
            f.fotoIdentidad = new Bitmap(40, 30);
            f.rutaFoto = ruta;
            Caja.Clic(f, "btnDesenrolar_Click");
        }), Caja.Si, Caja.Ok))
        {
            Caja.Clic(caja, "btnDesenrolar_Click");
            // Exactly one unenrolment row with this URL must exist, not merely some row for the
            // contact.
            Assert.True(1L.Equals(c.Valor("select count(*) from accounts.desenrolamientos where id_contacto = :p0 and url = :p1", contacto, ruta)), d.Todos);
        }
        // After unenrolment no active fingerprint of the contact may remain.
        Assert.Equal(0L, c.Valor("select count(*) from accounts.huellas_clientes where id_contacto = :p0 and activa", contacto));
        Assert.Equal("ID_NOT_EXIST", api.RemoveID(new CloudABISBiometricRequest { CustomerKey = "GALNELIN", EngineName = "FingerPrint", RegistrationID = huella.ToString(), Token = api.GetToken().AccessToken }).OperationResult);
        Assert.True(File.Exists(Almacen("desenrolamiento/id" + c.Id + ".jpg")));
        // Single also fails if more than one mail reached the sink.
        Assert.Contains("Subject: DETALLES NUEVO DESENROLAMIENTO", smtp.Mensajes.Single());
        smtp.Dispose();
    }

    /// <summary>A deposit waiting for review, its receipt in the storage; returns its id.</summary>
    int Deposito(string factura)
    {
        // The receipt file is written under the same 'dep' + c.Id + '.jpg' name the row's filename
        // column gets, so two deposits made in one test share one image.
        Imagen("depositos_pago_facturas/dep" + c.Id + ".jpg", Color.Green);
        // Amount and amount to use are both 500, dated today, on account 1; the reference 'REF' +
        // c.Id is what the review form shows.
        return Convert.ToInt32(c.Valor(@"insert into api_facturacion.depositos (numero_factura, numero_referencia, id_numero_cuenta, monto, monto_utilizar, fecha_deposito, filename)
            values (:p0, 'REF' || :p1, 1, 500, 500, current_date, 'dep' || :p1 || '.jpg') returning id_deposito", factura, c.Id));
    }

    [Fact]
    public void ValidaYRechazaDepositos()
    {
        // One invoice of 400 carries two deposits: one to validate and one to reject.
        string factura = c.Factura(400);
        int validar = Deposito(factura), rechazar = Deposito(factura);
        var form = new frmRevisionDepositoBotonPago();
        // ConstruirControl loads the deposit before Show, so the reference and the receipt image
        // are already filled when checked.
        form.ConstruirControl(c.Conexion, c.Empleado, validar);
        form.Show();
        Assert.Equal("REF" + c.Id, Caja.Campo<TextEdit>(form, "txtReferencia").Text);
        Assert.NotNull(Caja.Campo<PictureEdit>(form, "picImagenDeposito").Image);
        // The reviewer changes the amount from 500 to 450 before authorising; the saved monto must
        // follow the edit.
        Caja.Campo<TextEdit>(form, "txtMonto").Text = "450.00";
        using (var d = new DialogosCaja(Caja.Ok))
        {
            Caja.Clic(form, "cmdAutorizar_Click");
            // A validated deposit is expected in state 2, and a rejected one in state 3 further
            // down.
            Assert.True(2.Equals(c.Valor("select id_estado from api_facturacion.depositos where id_deposito = :p0", validar)), d.Todos);
        }
        Assert.Equal(450m, c.Valor("select monto from api_facturacion.depositos where id_deposito = :p0", validar));
        // A deposit without a date shows its receipt, and validating it asks for the date.
        c.Sql("update api_facturacion.depositos set fecha_deposito = null where id_deposito = :p0", rechazar);
        form = new frmRevisionDepositoBotonPago();
        // The OK answer is in place before the form loads, so a dialog raised while loading or
        // authorising is answered.
        using (var d = new DialogosCaja(Caja.Ok))
        {
            form.ConstruirControl(c.Conexion, c.Empleado, rechazar);
            form.Show();
            Assert.True(Caja.Campo<PictureEdit>(form, "picImagenDeposito").Image != null, d.Todos);
            Caja.Clic(form, "cmdAutorizar_Click");
            Assert.True(d.Todos.Contains("Seleccione una fecha."), d.Todos);
        }
        // The rejection is given observations that carry c.Id.
        Caja.Campo<MemoEdit>(form, "txtObervaciones").Text = "NO COINCIDE " + c.Id;
        using (new DialogosCaja(Caja.Ok))
            Caja.Clic(form, "cmdRechazar_Click");
        Assert.Equal(3, c.Valor("select id_estado from api_facturacion.depositos where id_deposito = :p0", rechazar));
    }

    [Fact]
    public void CambiaLaImagenDelDepositoPorLaDeUnPdf()
    {
        int id = Deposito(c.Factura(400));
        // A one-page PDF with a green rectangle, saved in the temp folder for the open-file dialog
        // to pick.
        string pdf = Path.Combine(Path.GetTempPath(), "deposito" + c.Id + ".pdf");
        var documento = new PdfSharp.Pdf.PdfDocument();
        using (var g = PdfSharp.Drawing.XGraphics.FromPdfPage(documento.AddPage()))
            g.DrawRectangle(PdfSharp.Drawing.XBrushes.Green, 20, 20, 200, 100);
        documento.Save(pdf);
        var form = new frmRevisionDepositoBotonPago();
        form.ConstruirControl(c.Conexion, c.Empleado, id);
        form.Show();
        // The step fills the open-file dialog. The first plain ComboBox with empty text is taken
        // as the file-name box, and the button whose text, without its '&' mnemonic, is 'Open'
        // confirms it.
        using (var d = new DialogosCaja(f =>
        {
            Todos(f).OfType<ComboBox>().First(x => x.GetType() == typeof(ComboBox) && x.Text == "").Text = pdf;
            Todos(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        }))
        {
            Caja.Clic(form, "btnAdjuntarImagen_Click");
            // After attaching, the row's filename becomes 'dep' + c.Id + '_2.jpg': a JPEG beside
            // the first receipt with '_2' added.
            Assert.True(("dep" + c.Id + "_2.jpg").Equals(c.Valor("select filename from api_facturacion.depositos where id_deposito = :p0", id)), d.Todos);
        }
        Assert.True(File.Exists(Almacen("depositos_pago_facturas/dep" + c.Id + "_2.jpg")));
    }

    /// <summary>
    /// Depth-first list of all descendant controls: each child followed by its own descendants.
    /// </summary>
    static System.Collections.Generic.IEnumerable<Control> Todos(Control c) => c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Todos(h)));

    [Fact]
    public void ImprimeLaFichaDelDeposito()
    {
        Deposito(c.Factura(400));
        var ficha = new ctlDepositoFactura();
        // Of the numbers passed, only 300 appears in the label checked below.
        ficha.ConstruirControl(c.Conexion, 500, 500, 300, 200, ConfigurationManager.AppSettings["AlmacenamientoUrl"] + "depositos_pago_facturas/dep" + c.Id + ".jpg", 2, "REF" + c.Id, "CLIENTE");
        // Commas become points, so the check holds whichever decimal separator the current culture
        // uses.
        Assert.Equal("Utilizar L300.00", Caja.Campo<Label>(ficha, "lblMontoUtilizar").Text.Replace(',', '.'));
        // Counting the printed files before and after keeps the check independent of earlier
        // prints to the same printer.
        int antes = Caja.Impresos("laser_printer1", "rptImagenDeposito").Length;
        Caja.Clic(ficha, "btnImprimirDeposito_Click");
        Assert.Equal(antes + 1, Caja.Impresos("laser_printer1", "rptImagenDeposito").Length);
    }
}
