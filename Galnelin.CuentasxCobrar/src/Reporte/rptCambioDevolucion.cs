/*
 * Prints one exchange or return, read straight from public.cambiosdevoluciones and matched on both
 * document number and branch, so one number can exist in several branches. The public constructor
 * fixes the paper width at 8.5. The protected one takes any width, and the derived class passes 3,
 * so both print the same nine fields.
 */
using Devart.Data.PostgreSql;
using Galnelin.CuentasxCobrar.Reporte;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>An exchange or return, on letter paper.</summary>
    public class rptCambioDevolucion : ReporteCaja
    {
        public rptCambioDevolucion(PgSqlConnection conexion, string numeroDocumento, string sucursal) : this(8.5f, conexion, numeroDocumento, sucursal) { }

        protected rptCambioDevolucion(float anchoPapel, PgSqlConnection conexion, string numeroDocumento, string sucursal) : base(anchoPapel, "CAMBIO / DEVOLUCIÓN")
        {
            Campo("Número:", "numerodocumento");
            Campo("Sucursal:", "sucursal");
            Campo("Fecha:", "fecha", "d");
            Campo("Factura:", "numerofactura");
            Campo("Cliente:", "cliente");
            Campo("Subtotal:", "subtotal", "N2");
            Campo("Descuento:", "descuento", "N2");
            Campo("Impuesto:", "impuesto", "N2");
            Campo("Total:", "total", "N2");
            // After the SQL, the arguments come in name, type, value groups, one per :parameter in
            // the text, so both values are bound rather than pasted into the query. Amounts use
            // N2, so 1234.5 prints with two decimals.
            DataSource = Consultar(conexion, @"select numerodocumento, sucursal, fecha, numerofactura, cliente, subtotal, descuento, impuesto, total
                                               from public.cambiosdevoluciones where numerodocumento = :numero and sucursal = :sucursal",
                "numero", PgSqlType.VarChar, numeroDocumento, "sucursal", PgSqlType.VarChar, sucursal);
        }
    }

    /// <summary>An exchange or return, on the 3-inch thermal paper.</summary>
    public class rptCambioDevolucionNCND3PLG : rptCambioDevolucion
    {
        /// <summary>
        /// Only the width differs from the letter version; the query and the fields come from the
        /// protected base constructor.
        /// </summary>
        public rptCambioDevolucionNCND3PLG(PgSqlConnection conexion, string numeroDocumento, string sucursal) : base(3f, conexion, numeroDocumento, sucursal) { }
    }
}
