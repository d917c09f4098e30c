/*
 * Gives the shared sales document layout the invoice's query and the title FACTURA, then appends
 * suffixes to that title for a short-term credit invoice and for a reprint.
 */
using Devart.Data.PostgreSql;

namespace Galnelin.Reportes
{
    /// <summary>The printed invoice: a reprint and a short-term credit (CCP) invoice say so in the title.</summary>
    public class rptFactura : rptDocumentoVenta
    {
        /// <summary>
        /// Invoice columns are aliased to the base layout's names, with fechaemision as fecha and
        /// the invoice totals as the *_doc columns. The lines print in d.id order, and an invoice
        /// without lines yields no rows.
        /// </summary>
        public rptFactura(PgSqlConnection pConn, string pNumeroFactura, string pSucursal, bool pReimpresion, bool pEsCCP)
            : base(pConn, @"select f.numerofactura as numero, f.fechaemision as fecha, f.nombrecliente, coalesce(v.nombre, f.codigovendedor) as vendedor,
                                   coalesce(l.descripcion, f.sucursal) as sucursal, f.observaciones, f.subtotal as subtotal_doc,
                                   f.descuento as descuento_doc, f.impuesto as impuesto_doc, f.total as total_doc,
                                   d.codigoproducto, d.descripcion, d.cantidad, d.precioventa, d.descuento, d.subtotal
                            from public.facturas f
                            join public.facturasdetalle d on d.numerofactura = f.numerofactura
                            left join public.vendedores v on v.codigovendedor = f.codigovendedor
                            left join public.localidades l on l.sucursal = f.sucursal
                            where f.numerofactura = :numero and f.sucursal = :sucursal
                            order by d.id", pNumeroFactura, pSucursal, "FACTURA")
        {
            // The suffixes are appended in this order, so with both flags set the title reads
            // "FACTURA - CREDITO CORTO PLAZO (REIMPRESION)"; with neither it stays "FACTURA".
            if (pEsCCP)
                lblTitulo.Text += " - CREDITO CORTO PLAZO";
            if (pReimpresion)
                lblTitulo.Text += " (REIMPRESION)";
        }
    }
}
