/*
 * Prints one credit note at paper width 8.5, read from public.notascredito by note number, with
 * ORIGINAL or COPIA above its six fields as the TipoImpresion argument chooses.
 */
using Devart.Data.PostgreSql;
using Galnelin.CuentasxCobrar.Reporte;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>A credit note on letter paper, as its original or its copy.</summary>
    public class rptNotaCreditoCarta : ReporteCaja
    {
        public enum TipoImpresion
        {
            Original,
            Copia
        }

        public rptNotaCreditoCarta(PgSqlConnection conexion, string numeroNota, TipoImpresion tipo) : base(8.5f, "NOTA DE CRÉDITO")
        {
            Texto(tipo == TipoImpresion.Original ? "ORIGINAL" : "COPIA");
            Campo("Número:", "numeronota");
            Campo("Sucursal:", "sucursal");
            Campo("Fecha:", "fecha", "d");
            Campo("Factura:", "numerofactura");
            Campo("Cliente:", "cliente");
            Campo("Monto:", "monto", "N2");
            // Unlike the exchange report, the note is matched on its number alone, with no branch
            // in the filter.
            DataSource = Consultar(conexion, "select numeronota, sucursal, fecha, numerofactura, cliente, monto from public.notascredito where numeronota = :numero",
                "numero", PgSqlType.VarChar, numeroNota);
        }
    }
}
