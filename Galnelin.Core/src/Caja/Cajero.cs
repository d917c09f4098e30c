using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Caja
{
    /// <summary>
    /// A cashier (public.cajeros) and the cash box assigned to them, loaded by cashier code.
    /// </summary>
    public class Cajero
    {
        private PgSqlConnection pscConnection;
        public bool Recuperado;
        public string CodigoCajero = "";
        public string NombreCajero = "";
        public string CajaId = "";
        public string Sucursal = "";

        public Cajero(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        /// <summary>Loads the cashier with this code; false, with the fields unchanged, when there is none.</summary>
        public bool RecuperarRegistroPorCodigoCajero(string codigoCajero)
        {
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand(@"select c.codigocajero, c.nombrecajero, c.cajaid, c.sucursal
                                                  from public.cajeros c where c.codigocajero = :codigo", pscConnection);
            cmd.Parameters.Add("codigo", PgSqlType.VarChar).Value = (codigoCajero ?? "").Trim();
            PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                CodigoCajero = dr.GetString(0);
                NombreCajero = dr.GetString(1);
                CajaId = dr.GetString(2);
                Sucursal = dr.GetString(3);
                Recuperado = true;
            }
            dr.Close();
            return Recuperado;
        }
    }
}
