using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Galnelin.Core.Users_Login;
using CajaDialogo = Core.Clases.CajaDialogo.CajaDialogo;

// Plays the part of the main program that the Galnelin screens were made for: it opens the
// connection, loads the user and the branch of App.config, and opens the screen whose class name
// is its argument.
static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        CultureInfo cultura = new CultureInfo("es-HN");
        Thread.CurrentThread.CurrentCulture = cultura;
        Thread.CurrentThread.CurrentUICulture = cultura;
        Application.EnableVisualStyles();
        if (args.Length < 1)
        {
            Console.Error.WriteLine("Uso: GalnelinExample <nombre de la pantalla> [argumentos de la pantalla]");
            return 1;
        }

        PgSqlConnection conexion = new PgSqlConnection(ConfigurationManager.ConnectionStrings["Galnelin"].ConnectionString);
        conexion.Open();
        Sucursal sucursal = new Sucursal(conexion);
        UsersLogin usuario = new UsersLogin(conexion);
        if (!sucursal.RecuperarRegistro(ConfigurationManager.AppSettings["Sucursal"])
            || !usuario.RecuperarRegistro(ConfigurationManager.AppSettings["CodigoEmpleado"]))
        {
            CajaDialogo.Error("La sucursal o el empleado de App.config no existen.");
            return 1;
        }

        Form pantalla = Pantalla(args[0], args.Skip(1).ToArray(), conexion, sucursal, usuario);
        if (pantalla == null)
        {
            Console.Error.WriteLine("No hay pantalla " + args[0]);
            return 1;
        }
        Application.Run(pantalla);
        conexion.Close();
        return 0;
    }

    /// <summary>The screen with this class name, built as the main program builds it.</summary>
    static Form Pantalla(string nombre, string[] argumentos, PgSqlConnection conexion, Sucursal sucursal, UsersLogin usuario)
    {
        switch (nombre)
        {
            case "frmMantenimientoPocketPCs":
                return new Galnelin.Core.HandHeld.Mantenimientos.frmMantenimientoPocketPCs(conexion);
            case "ctlListarProductos":
                return ListaCompras.Ventana(argumentos, conexion, sucursal, usuario);
            case "frmIngresoCaja":
                return ComoHijoMdi(new Galnelin.CuentasxCobrar.frmIngresoCaja(conexion, sucursal.NumSucursal, usuario));
            case "frmRevisionDepositoBotonPago":
                return Caja.Revision(argumentos, conexion, usuario);
            case "ctlDepositoFactura":
                return Caja.Depositos(argumentos, conexion);
            case "frmMantenimientoAportaciones":
                return ComoHijoMdi(new Bodega.frmMantenimientoAportaciones(conexion, sucursal.NumSucursal, usuario));
            case "frmPedidoBasadoEnAportaciones":
                return ComoHijoMdi(new Bodega.frmPedidoBasadoEnAportaciones(conexion, sucursal.NumSucursal, usuario));
            case "frmConsultaAportaciones":
                return ComoHijoMdi(new Bodega.frmConsultaAportaciones(conexion, sucursal.NumSucursal));
            case "frmFacturacion_Nuevo":
                return ComoHijoMdi(new Galnelin.Bodega.V2.Facturacion.Forms.frmFacturacion_Nuevo(conexion, sucursal, usuario, Tools.TipoFacturacion.Detalle));
            case "rptComprasP":
                // arguments: document, supplier and branch of the purchase
                if (argumentos.Length < 3)
                    return null;
                var compra = new Galnelin.Reportes.rptComprasP(ConfigurationManager.ConnectionStrings["Galnelin"].ConnectionString,
                    argumentos[0], argumentos[1], argumentos[2]);
                compra.Run();
                return new Galnelin.Reportes.frmReporteador(compra);
            default:
                return null;
        }
    }

    /// <summary>A plain parent window that shows the screen as its MDI child.</summary>
    static Form ComoHijoMdi(Form pantalla)
    {
        // The parent takes the screen's working area itself: without a window manager (Xvfb) maximizing does not take.
        Form padre = new Form { IsMdiContainer = true, Text = pantalla.Text, StartPosition = FormStartPosition.Manual,
            Bounds = Screen.PrimaryScreen.WorkingArea, WindowState = FormWindowState.Maximized };
        padre.Load += (s, e) =>
        {
            pantalla.MdiParent = padre;
            pantalla.FormClosed += (o, a) => padre.Close();
            pantalla.Show();
        };
        return padre;
    }
}
