using System;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    /// <summary>
    /// An error of the server or of the connection. Message is the server's own text (what a RAISE EXCEPTION says).
    /// </summary>
    [Serializable]
    public class PgSqlException : DbException
    {
        public PgSqlException(string message) : base(message) { }

        public PgSqlException(string message, Exception innerException) : base(message, innerException) { }

        // Npgsql's PostgresException.Message carries the "SQLSTATE: " prefix; the user sees MessageText alone.
        internal static Exception Wrap(Exception e)
        {
            switch (e)
            {
                case PostgresException pe: return new PgSqlException(pe.MessageText, pe);
                case NpgsqlException ne: return new PgSqlException(ne.Message, ne);
                default: return e;
            }
        }
    }
}
