/*
 * Looks up the branch's exchange rate once, in the constructor, through the given connection; the
 * object then keeps only the rate and its date.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>The branch's latest exchange rate of its base currency to the local one (public.moneda_cambio); 1 when none is set.</summary>
    public class MonedaCambio
    {
        public decimal TasaBaseLocal = 1;
        public DateTime Fecha;

        public MonedaCambio(PgSqlConnection psConnection, Sucursal soSucursal)
        {
            // Dates after today are skipped and only the newest remaining row is read, so a rate
            // entered ahead takes effect on its date.
            PgSqlCommand cmd = new PgSqlCommand(@"select tasa_base_local, fecha from public.moneda_cambio
                                                  where sucursal = :sucursal and fecha <= current_date order by fecha desc limit 1", psConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = soSucursal.NumSucursal;
            PgSqlDataReader dr = cmd.ExecuteReader();
            // With no row, Fecha keeps DateTime.MinValue.
            if (dr.Read())
            {
                TasaBaseLocal = dr.GetDecimal(0);
                Fecha = dr.GetDateTime(1);
            }
            dr.Close();
        }
    }
}
