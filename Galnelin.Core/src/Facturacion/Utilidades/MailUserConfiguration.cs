/*
 * Reads one outgoing mail account, looked up by its email, from public.correo_configuracion into
 * public fields, and finds which address a branch sends from in public.correo_salida_sucursal.
 * Both queries run on the connection given to the constructor, which the caller owns and keeps
 * open.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Utilidades
{
    /// <summary>An outgoing mail account (public.correo_configuracion) and the account each branch sends from.</summary>
    public class MailUserConfiguration
    {
        private PgSqlConnection pscConnection;
        public bool Recuperado;
        public string Email = "";
        public string Password = "";
        public string SMTP_Server = "";
        /// <summary>
        /// Until Recuperar finds a row, the port stays at 25 and the strings stay "".
        /// </summary>
        public int SMTP_Port = 25;
        public bool EnableSSL;

        public MailUserConfiguration(ref PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        public bool Recuperar(string email)
        {
            // It is reset first, so a miss reports false even after an earlier hit, but the fields
            // keep the earlier account's values.
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand("select email, password, smtp_server, smtp_port, enable_ssl from public.correo_configuracion where email = :email", pscConnection);
            cmd.Parameters.Add("email", PgSqlType.VarChar).Value = email;
            PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                Email = dr.GetString(0);
                Password = dr.GetString(1);
                SMTP_Server = dr.GetString(2);
                SMTP_Port = dr.GetInt32(3);
                EnableSSL = dr.GetBoolean(4);
                Recuperado = true;
            }
            // Closing the reader frees the shared connection for the next command.
            dr.Close();
            return Recuperado;
        }

        /// <summary>The address the branch sends its mail from ("" when it has none).</summary>
        public string ObtenerCorreoSalida(string sucursal)
        {
            PgSqlCommand cmd = new PgSqlCommand("select email from public.correo_salida_sucursal where sucursal = :sucursal", pscConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            object email = cmd.ExecuteScalar();
            // ExecuteScalar gives null when the branch has no row and DBNull when its email is
            // null, and both become "".
            return email == null || email == DBNull.Value ? "" : email.ToString();
        }
    }
}
