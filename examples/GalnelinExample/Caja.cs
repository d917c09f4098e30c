/*
 * Builds two of the cashier's screens on the connection that the caller has already opened.
 * Revision builds the review form for one deposit, whose number comes from the first argument.
 * Depositos reads all deposits of the invoice named by the first argument with one query and adds
 * one tile control for each row. Depositos puts the tiles in a scrolling panel that fills a plain
 * window.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Galnelin.Core.Users_Login;
using Galnelin.CuentasxCobrar.FormaPagoDepositoBotonPago;

// The cashier's screens (006) as the main program opens them.
static class Caja
{
    /// <summary>The review of one payment-button deposit, whose id is the argument.</summary>
    public static Form Revision(string[] argumentos, PgSqlConnection conexion, UsersLogin usuario)
    {
        var revision = new frmRevisionDepositoBotonPago();
        // The first argument must exist and be an integer, or int.Parse throws before the form is
        // built.
        revision.ConstruirControl(conexion, usuario.CodigoEmpleado, int.Parse(argumentos[0]));
        return revision;
    }

    /// <summary>The deposits of an invoice (the argument), one tile each, in a plain window.</summary>
    public static Form Depositos(string[] argumentos, PgSqlConnection conexion)
    {
        // The sixth column joins the first storage base URL to the deposit's file name, and in
        // PostgreSQL the path is null when either part is null. Rows come in deposit id order, so
        // the tiles follow the same order.
        var comando = new PgSqlCommand(@"select d.monto, d.monto_utilizar, d.id_estado, d.numero_referencia, f.nombrecliente,
                (select a.base_url from public.configuracion_almacenamiento a limit 1) || 'depositos_pago_facturas/' || d.filename
            from api_facturacion.depositos d join public.facturas f on f.numerofactura = d.numero_factura
            where d.numero_factura = :numero order by d.id_deposito", conexion);
        // The invoice number is bound as a parameter and never joined into the SQL text.
        comando.Parameters.Add("numero", PgSqlType.VarChar).Value = argumentos[0];
        var depositos = new DataTable();
        new PgSqlDataAdapter(comando).Fill(depositos);
        var ventana = new Form { Text = "Depósitos de la factura " + argumentos[0], Width = 700, Height = 400 };
        var fichas = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        ventana.Controls.Add(fichas);
        foreach (DataRow d in depositos.Rows)
        {
            var ficha = new ctlDepositoFactura();
            double monto = Convert.ToDouble(d[0]), utilizar = Convert.ToDouble(d[1]);
            // The deposited amount is passed twice, and the remainder is the amount minus the
            // amount to use (500 with 200 used gives 300). The URL, state, reference and client
            // then follow in an order that differs from the query's column order.
            ficha.ConstruirControl(conexion, monto, monto, utilizar, monto - utilizar, (string)d[5], Convert.ToInt32(d[2]), (string)d[3], (string)d[4]);
            fichas.Controls.Add(ficha);
        }
        return ventana;
    }
}
