/*
 * Gives the shared sales document layout the quote's query and the title COTIZACION.
 */
using Devart.Data.PostgreSql;

namespace Galnelin.Reportes
{
    /// <summary>The printed quote: its lines, totals and observations.</summary>
    public class rptCotizacion1_copia1 : rptDocumentoVenta
    {
        /// <summary>
        /// Quote columns are aliased to the names the base layout binds to. The left joins fall
        /// back to the seller and branch codes when no matching row exists. The inner join returns
        /// no rows for a quote without lines. The base class fills :numero and :sucursal when the
        /// report starts, and lines print in numerotransaccion order.
        /// </summary>
        public rptCotizacion1_copia1(PgSqlConnection pConn, string pNumeroCotizacion, string pSucursal)
            : base(pConn, @"select c.numerocotizacion as numero, c.fecha, c.nombrecliente, coalesce(v.nombre, c.codigovendedor) as vendedor,
                                   coalesce(l.descripcion, c.sucursal) as sucursal, c.observaciones, c.subtotal as subtotal_doc,
                                   c.descuento as descuento_doc, c.impuesto as impuesto_doc, c.total as total_doc,
                                   d.codigoproducto, d.descripcion, d.cantidad, d.precioventa, d.descuento, d.subtotal
                            from public.cotizaciones c
                            join public.cotizacionesdetalle d on d.numerocotizacion = c.numerocotizacion
                            left join public.vendedores v on v.codigovendedor = c.codigovendedor
                            left join public.localidades l on l.sucursal = c.sucursal
                            where c.numerocotizacion = :numero and c.sucursal = :sucursal
                            order by d.numerotransaccion", pNumeroCotizacion, pSucursal, "COTIZACION")
        {
        }
    }
}
