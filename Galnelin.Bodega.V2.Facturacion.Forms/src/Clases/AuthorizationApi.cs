using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Bodega.V2.Facturacion.Clases
{
    /// <summary>The authorizations granted during a sale (public.autorizacion_tokens).</summary>
    public static class AuthorizationApi
    {
        /// <summary>Ends the authorization of this token; no token, nothing to end.</summary>
        public static void FinalizarToken(string token, PgSqlConnection psConnection)
        {
            if (string.IsNullOrEmpty(token))
                return;
            PgSqlCommand cmd = new PgSqlCommand(@"update public.autorizacion_tokens set fecha_finalizado = now()
                                                  where token = :token and fecha_finalizado is null", psConnection);
            cmd.Parameters.Add("token", PgSqlType.VarChar).Value = token;
            cmd.ExecuteNonQuery();
        }
    }
}
