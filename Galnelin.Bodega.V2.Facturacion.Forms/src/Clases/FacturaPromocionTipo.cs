/*
 * Records one promotion applied to an invoice as a row of public.factura_promocion_tipo, tied to
 * the invoice number.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Bodega.V2.Facturacion.Clases
{
    /// <summary>A promotion (combo) applied to an invoice, kept in public.factura_promocion_tipo once the invoice has its number.</summary>
    public class FacturaPromocionTipo
    {
        /// <summary>
        /// Empty until the caller sets it; it must hold the invoice's number before
        /// GrabarEncabezadoTablaIntermedia, which writes whatever it holds.
        /// </summary>
        public string NumeroFactura = "";
        public int PromocionID;
        public string Tipo = "";

        public FacturaPromocionTipo(int pPromocionID, string pTipo)
        {
            PromocionID = pPromocionID;
            Tipo = pTipo;
        }

        /// <summary>
        /// Runs on the given connection, so inside any PgSqlTransaction active on it; the ref is
        /// not reassigned here, and each call inserts one row.
        /// </summary>
        public void GrabarEncabezadoTablaIntermedia(ref PgSqlConnection psConnection)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"insert into public.factura_promocion_tipo (numerofactura, promocion_id, tipo)
                                                  values (:numerofactura, :promocion, :tipo)", psConnection);
            cmd.Parameters.Add("numerofactura", PgSqlType.VarChar).Value = NumeroFactura;
            cmd.Parameters.Add("promocion", PgSqlType.Int).Value = PromocionID;
            cmd.Parameters.Add("tipo", PgSqlType.VarChar).Value = Tipo;
            cmd.ExecuteNonQuery();
        }
    }
}
