using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>A receipt (public.recibos); the cashier reads its amount directly.</summary>
    public class Recibo
    {
        private PgSqlConnection pscConnection;

        public Recibo(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }
    }
}
