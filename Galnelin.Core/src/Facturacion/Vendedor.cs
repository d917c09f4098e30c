/*
 * Looks a seller up by code in public.vendedores and copies the code and name into public fields,
 * using a connection the caller owns.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>A seller (public.vendedores), loaded by code.</summary>
    public class Vendedor
    {
        private PgSqlConnection pscConnection;
        public bool Recuperado;
        public string CodigoVendedor = "";
        public string Nombre = "";

        public Vendedor(ref PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        public bool RecuperarRegistro(string codigoVendedor)
        {
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand("select v.codigovendedor, v.nombre from public.vendedores v where v.codigovendedor = :codigo", pscConnection);
            // A null code becomes "" and surrounding spaces are trimmed, so " V01 " is searched as
            // "V01".
            cmd.Parameters.Add("codigo", PgSqlType.VarChar).Value = (codigoVendedor ?? "").Trim();
            PgSqlDataReader dr = cmd.ExecuteReader();
            // With no match, Recuperado ends false and the code and name keep their previous
            // values.
            if (dr.Read())
            {
                CodigoVendedor = dr.GetString(0);
                Nombre = dr.GetString(1);
                Recuperado = true;
            }
            dr.Close();
            return Recuperado;
        }
    }
}
