using System;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;

namespace Galnelin.Core.Facturacion.Base
{
    /// <summary>
    /// The print counter of a cashier document (an exchange or return, or a credit note): each print
    /// adds one to it, and a reprint is logged with the user who asked for it
    /// (public.documentos_reimpresiones).
    /// </summary>
    public class Documento_Contables
    {
        public enum Enumerador_Documentos_Contables
        {
            CambioDevolucion,
            NotasCredito
        }

        private PgSqlConnection pscConnection;
        private string numeroDocumento;
        private string sucursal;
        private Enumerador_Documentos_Contables tipo;

        public Documento_Contables(PgSqlConnection psConnection, string pNumeroDocumento, string pSucursal, Enumerador_Documentos_Contables pTipo)
        {
            pscConnection = psConnection;
            numeroDocumento = pNumeroDocumento;
            sucursal = pSucursal;
            tipo = pTipo;
        }

        /// <summary>Counts one more print; true when the document exists and was counted, so it may print.</summary>
        public bool IncrementarCantidadImpresiones(bool yaImpreso, UsersLogin usuario)
        {
            PgSqlCommand cmd = new PgSqlCommand("select public.ft_incrementar_impresiones_documento(:p_tipo, :p_numero, :p_sucursal, :p_reimpresion, :p_usuario)", pscConnection);
            cmd.Parameters.Add("p_tipo", PgSqlType.VarChar).Value = tipo.ToString();
            cmd.Parameters.Add("p_numero", PgSqlType.VarChar).Value = numeroDocumento;
            cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sucursal;
            cmd.Parameters.Add("p_reimpresion", PgSqlType.Boolean).Value = yaImpreso;
            cmd.Parameters.Add("p_usuario", PgSqlType.VarChar).Value = usuario == null ? "" : usuario.CodigoEmpleado;
            return Convert.ToBoolean(cmd.ExecuteScalar());
        }
    }
}
