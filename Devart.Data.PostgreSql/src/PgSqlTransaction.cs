using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    /// <summary>
    /// A transaction on a PgSqlConnection. Every command on that connection runs in it until it ends.
    /// </summary>
    public class PgSqlTransaction : DbTransaction
    {
        private readonly PgSqlConnection connection;
        private readonly NpgsqlTransaction inner;
        private readonly IsolationLevel isolationLevel;

        internal PgSqlTransaction(PgSqlConnection connection, NpgsqlTransaction inner, IsolationLevel isolationLevel)
        {
            this.connection = connection;
            this.inner = inner;
            this.isolationLevel = isolationLevel;
        }

        internal NpgsqlTransaction Inner => inner;

        internal bool IsCompleted { get; private set; }

        public new PgSqlConnection Connection => IsCompleted ? null : connection;

        protected override DbConnection DbConnection => Connection;

        public override IsolationLevel IsolationLevel => isolationLevel;

        public override void Commit()
        {
            try
            {
                inner.Commit();
            }
            catch (NpgsqlException e)
            {
                throw PgSqlException.Wrap(e);
            }
            finally
            {
                IsCompleted = true;
            }
        }

        /// <summary>Rolls back; after a failed or finished transaction there is nothing left to undo, and it does nothing.</summary>
        public override void Rollback()
        {
            if (IsCompleted) return;
            IsCompleted = true;
            try
            {
                inner.Rollback();
            }
            catch (InvalidOperationException)
            {
                // The connection was closed or the transaction already ended on the server's side.
            }
            catch (NpgsqlException e)
            {
                throw PgSqlException.Wrap(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsCompleted) Rollback();
            base.Dispose(disposing);
        }
    }
}
