using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Helpers shared by the screens. Dates come from the database server's clock, so every
    /// workstation records the same time.
    /// </summary>
    public class Tools
    {
        /// <summary>The server's current date and time, read on the given (open) connection.</summary>
        public static DateTime Now(PgSqlConnection conexion)
        {
            PgSqlCommand cmd = new PgSqlCommand("select now()::timestamp", conexion);
            return Convert.ToDateTime(cmd.ExecuteScalar());
        }
    }
}
