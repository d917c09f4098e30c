/*
 * Keeps one pool object per distinct connection string in a shared static dictionary, and in each
 * pool a stack of connections that callers have handed back. Open reuses the most recently
 * returned connection that is still open, and opens a new one otherwise. Close puts a connection
 * back on the stack without closing it.
 */
using System.Collections.Generic;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Open connections kept for reuse, one pool per connection string: Open hands out an idle one (or opens a
    /// new one), Close takes it back.
    /// </summary>
    public class ConnectionPool
    {
        /// <summary>
        /// Keyed by the exact string, so two strings that differ only in spacing or option order
        /// get separate pools.
        /// </summary>
        private static readonly Dictionary<string, ConnectionPool> pools = new Dictionary<string, ConnectionPool>();
        private readonly string connectionString;
        private readonly Stack<PgSqlConnection> libres = new Stack<PgSqlConnection>();

        private ConnectionPool(string sConnectionString)
        {
            connectionString = sConnectionString;
        }

        public static ConnectionPool InstanceOf(string sConnectionString)
        {
            // The lookup and the insert share one lock, so two first callers with the same string
            // get the same pool.
            lock (pools)
            {
                ConnectionPool pool;
                if (!pools.TryGetValue(sConnectionString, out pool))
                    pools[sConnectionString] = pool = new ConnectionPool(sConnectionString);
                return pool;
            }
        }

        public PgSqlConnection Open()
        {
            lock (libres)
            {
                // A popped connection that is no longer open is dropped rather than reopened, and
                // the loop moves to the next one.
                while (libres.Count > 0)
                {
                    PgSqlConnection libre = libres.Pop();
                    if (libre.State == System.Data.ConnectionState.Open)
                        return libre;
                }
            }
            PgSqlConnection conexion = new PgSqlConnection(connectionString);
            conexion.Open();
            return conexion;
        }

        public void Close(PgSqlConnection conexion)
        {
            lock (libres)
                libres.Push(conexion);
        }
    }
}
