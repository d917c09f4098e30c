using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// A debit note (public.notasdebito), loaded by number and branch. A note charged to a credit
    /// account has that account; one paid at the cash box has an empty account.
    /// </summary>
    public class NotaDebito
    {
        private PgSqlConnection pscConnection;
        public bool Recuperado;
        public string NumeroNotaDebito = "";
        public string Sucursal = "";
        public decimal Monto;
        public ClienteCredito CuentaCredito;

        public NotaDebito(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
            CuentaCredito = new ClienteCredito(psConnection);
        }

        /// <summary>Loads the note and its account; false, with the fields unchanged, when there is none.</summary>
        public bool RecuperarRegistro(string numeroNota, string sucursal)
        {
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand(@"select numeronota, sucursal, monto, coalesce(cuentacredito, '') from public.notasdebito
                                                  where numeronota = :numero and sucursal = :sucursal", pscConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = numeroNota;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            PgSqlDataReader dr = cmd.ExecuteReader();
            string cuenta = null;
            if (dr.Read())
            {
                NumeroNotaDebito = dr.GetString(0);
                Sucursal = dr.GetString(1);
                Monto = dr.GetDecimal(2);
                cuenta = dr.GetString(3);
                Recuperado = true;
            }
            dr.Close();
            if (Recuperado)
            {
                CuentaCredito = new ClienteCredito(pscConnection) { CuentaCredito = "" };
                if (cuenta != "") CuentaCredito.RecuperarRegistro(cuenta);
            }
            return Recuperado;
        }
    }
}
