/*
 * Holds one exchange-or-return row read through the given connection. RecuperarRegistro fills the
 * public fields from the first matching row and sets Recuperado, which callers check before they
 * use the fields.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// An exchange or return (public.cambiosdevoluciones), loaded by number and branch.
    /// </summary>
    public class CambioDevolucion
    {
        private PgSqlConnection pscConnection;
        public bool Recuperado;
        public string NumeroDocumento = "";
        public string Sucursal = "";
        public string NumeroFactura = "";
        public decimal SubTotal;
        public decimal Descuento;
        public decimal Total;
        /// <summary>
        /// Filled from cantidad_impresiones.
        /// </summary>
        public int Cantidad_Impresiones_Con_Exito;

        public CambioDevolucion(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        /// <summary>Loads the document; false, with the fields unchanged, when there is none.</summary>
        public bool RecuperarRegistro(string numeroDocumento, string sucursal)
        {
            // Reset first, so a failed lookup after an earlier success reports false even though
            // the fields keep the earlier document's values.
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand(@"select numerodocumento, sucursal, numerofactura, subtotal, descuento, total, cantidad_impresiones
                                                  from public.cambiosdevoluciones where numerodocumento = :numero and sucursal = :sucursal", pscConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = numeroDocumento;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            // Reads columns by index in the select's order (0 number through 6 print count), so
            // changing the select list means changing these indexes.
            PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                NumeroDocumento = dr.GetString(0);
                Sucursal = dr.GetString(1);
                // GetString and GetDecimal throw on a database null, so a row with a null in any
                // of these columns fails the load instead of returning false.
                NumeroFactura = dr.GetString(2);
                SubTotal = dr.GetDecimal(3);
                Descuento = dr.GetDecimal(4);
                Total = dr.GetDecimal(5);
                Cantidad_Impresiones_Con_Exito = dr.GetInt32(6);
                Recuperado = true;
            }
            // Closed before returning so the same connection can run its next command.
            dr.Close();
            return Recuperado;
        }
    }
}
