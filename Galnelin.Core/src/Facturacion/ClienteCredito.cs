using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// A credit account (public.cuentascredito). A new one, or one loaded with an unknown key, has a null
    /// CuentaCredito: the sale is not on credit.
    /// </summary>
    public class ClienteCredito
    {
        private PgSqlConnection pscConnection;
        public bool Recuperado;
        public string CuentaCredito;
        public string CodigoCliente = "";
        public string Nombre = "";
        public string Rtn = "";
        public int DiasPlazo;
        public decimal LimiteCredito;
        public bool Es_Incobrable;
        public bool Es_CCP;
        public string DestinoFiscal = "";

        public ClienteCredito(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        /// <summary>Loads the account with this key; false, with the fields unchanged, when there is none.</summary>
        public bool RecuperarRegistro(string cuentaCredito)
        {
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand(@"select c.cuentacredito, coalesce(c.codigocliente, ''), c.nombre, c.rtn, c.diasplazo,
                                                         c.limitecredito, c.es_incobrable, c.es_ccp, c.destino_fiscal
                                                  from public.cuentascredito c where c.cuentacredito = :cuenta", pscConnection);
            cmd.Parameters.Add("cuenta", PgSqlType.VarChar).Value = (cuentaCredito ?? "").Trim();
            PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                CuentaCredito = dr.GetString(0);
                CodigoCliente = dr.GetString(1);
                Nombre = dr.GetString(2);
                Rtn = dr.GetString(3);
                DiasPlazo = dr.GetInt32(4);
                LimiteCredito = dr.GetDecimal(5);
                Es_Incobrable = dr.GetBoolean(6);
                Es_CCP = dr.GetBoolean(7);
                DestinoFiscal = dr.GetString(8);
                Recuperado = true;
            }
            dr.Close();
            return Recuperado;
        }

        /// <summary>What the account owes: its unpaid credit invoices.</summary>
        public decimal Saldo()
        {
            PgSqlCommand cmd = new PgSqlCommand("select public.ft_saldo_cuenta_credito(:cuenta)", pscConnection);
            cmd.Parameters.Add("cuenta", PgSqlType.VarChar).Value = CuentaCredito;
            return Convert.ToDecimal(cmd.ExecuteScalar());
        }

        public ClienteCredito Clone()
        {
            return (ClienteCredito)MemberwiseClone();
        }
    }
}
