using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// A credit note (public.notascredito), loaded by number, and branch where it is given.
    /// </summary>
    public class NotaCredito
    {
        private PgSqlConnection pscConnection;
        public bool Recuperado;
        public string NumeroNota = "";
        public string Sucursal = "";
        public decimal Monto;
        public int Cantidad_Impresiones_Con_Exito;

        public NotaCredito(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        public bool RecuperarRegistro(string numeroNota)
        {
            return RecuperarRegistro(numeroNota, null);
        }

        /// <summary>Loads the note (of any branch when sucursal is null); false, with the fields unchanged, when there is none.</summary>
        public bool RecuperarRegistro(string numeroNota, string sucursal)
        {
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand(@"select numeronota, sucursal, monto, cantidad_impresiones from public.notascredito
                                                  where numeronota = :numero and (:sucursal is null or sucursal = :sucursal)", pscConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = numeroNota;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                NumeroNota = dr.GetString(0);
                Sucursal = dr.GetString(1);
                Monto = dr.GetDecimal(2);
                Cantidad_Impresiones_Con_Exito = dr.GetInt32(3);
                Recuperado = true;
            }
            dr.Close();
            return Recuperado;
        }
    }
}
