using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    /// <summary>
    /// DbConnection's State has no setter; this layer holds its override so that PgSqlConnection can offer one.
    /// </summary>
    public abstract class PgSqlConnectionBase : DbConnection
    {
        public override ConnectionState State => GetState();

        private protected abstract ConnectionState GetState();
    }

    /// <summary>
    /// A connection to PostgreSQL over Npgsql. The connection string is kept as given, in the provider's keys
    /// (the code edits its text), and translated for Npgsql at Open.
    /// </summary>
    public partial class PgSqlConnection : PgSqlConnectionBase, ICloneable
    {
        private string connectionString = "";
        private string password;
        private NpgsqlConnection inner;
        private PgSqlTransaction transaction;
        private string serverVersion;

        public PgSqlConnection() { }

        public PgSqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get => connectionString;
            set
            {
                value = value ?? "";
                if (value == connectionString) return;
                // A changed string on an open connection takes effect at the next Open.
                if (inner != null) Close();
                connectionString = value;
                password = null;
            }
        }

        /// <summary>The password: the one set here, else the connection string's. It stays after Open.</summary>
        public string Password
        {
            get => password ?? Translate(connectionString, null).Password;
            set => password = value;
        }

        public new ConnectionState State
        {
            get => GetState();
            set
            {
                if (value == ConnectionState.Open) Open();
                else if (value == ConnectionState.Closed) Close();
            }
        }

        private protected override ConnectionState GetState() => inner?.State ?? ConnectionState.Closed;

        public override string Database => inner?.Database ?? Translate(connectionString, null).Database;

        public override string DataSource => Translate(connectionString, null).Host;

        /// <summary>The server's full version text, as <c>SELECT version()</c> gives it.</summary>
        public override string ServerVersion
        {
            get
            {
                if (inner == null) throw new InvalidOperationException("The connection is not open.");
                if (serverVersion == null)
                    using (var cmd = new PgSqlCommand("SELECT version()", this))
                        serverVersion = (string)cmd.ExecuteScalar();
                return serverVersion;
            }
        }

        internal NpgsqlConnection Inner => inner ?? throw new InvalidOperationException("The connection is not open.");

        /// <summary>The transaction that commands on this connection run in, if one is still going.</summary>
        internal PgSqlTransaction ActiveTransaction => transaction != null && !transaction.IsCompleted ? transaction : null;

        /// <summary>Opens the connection; on an open connection it does nothing.</summary>
        public override void Open()
        {
            if (inner != null) return;
            var conn = new NpgsqlConnection(Translate(connectionString, password).ConnectionString);
            try
            {
                conn.Open();
            }
            catch (NpgsqlException e)
            {
                conn.Dispose();
                throw PgSqlException.Wrap(e);
            }
            inner = conn;
        }

        public override void Close()
        {
            if (inner == null) return;
            var conn = inner;
            inner = null;
            transaction = null;
            serverVersion = null;
            conn.Dispose();
        }

        public new PgSqlTransaction BeginTransaction() => BeginTransaction(IsolationLevel.Unspecified);

        public new PgSqlTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            try
            {
                transaction = new PgSqlTransaction(this, Inner.BeginTransaction(isolationLevel), isolationLevel);
            }
            catch (NpgsqlException e)
            {
                throw PgSqlException.Wrap(e);
            }
            return transaction;
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => BeginTransaction(isolationLevel);

        public new PgSqlCommand CreateCommand() => new PgSqlCommand(null, this);

        protected override DbCommand CreateDbCommand() => CreateCommand();

        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);

        /// <summary>A closed copy with the same connection string and password.</summary>
        public object Clone() => new PgSqlConnection(connectionString) { password = password };

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Translates the provider's keys for Npgsql. Unicode, Character Set and the provider's other keys have no
        /// counterpart there and are passed over: Npgsql always talks UTF-8 with the server.
        /// </summary>
        internal static NpgsqlConnectionStringBuilder Translate(string connectionString, string password)
        {
            var given = new DbConnectionStringBuilder { ConnectionString = connectionString };
            var result = new NpgsqlConnectionStringBuilder();
            foreach (string key in given.Keys)
            {
                string value = Convert.ToString(given[key]).Trim();
                switch (key.Replace(" ", "").ToLowerInvariant())
                {
                    case "host": case "server": case "datasource": result.Host = value; break;
                    case "port": result.Port = int.Parse(value); break;
                    case "database": case "initialcatalog": result.Database = value; break;
                    case "userid": case "uid": case "user": case "username": result.Username = value; break;
                    case "password": case "pwd": result.Password = value; break;
                    case "connectiontimeout": case "connecttimeout": result.Timeout = Math.Min(int.Parse(value), 1024); break;
                    case "defaultcommandtimeout": result.CommandTimeout = int.Parse(value); break;
                    case "pooling": result.Pooling = IsTrue(value); break;
                    case "minpoolsize": result.MinPoolSize = int.Parse(value); break;
                    case "maxpoolsize": result.MaxPoolSize = int.Parse(value); break;
                    case "initialschema": case "schema": result.SearchPath = value; break;
                    case "applicationname": result.ApplicationName = value; break;
                    case "keepalive": result.KeepAlive = int.Parse(value); break;
                }
            }
            if (password != null) result.Password = password;
            return result;
        }

        private static bool IsTrue(string value) =>
            value.Equals("true", StringComparison.OrdinalIgnoreCase) || value.Equals("yes", StringComparison.OrdinalIgnoreCase) || value == "1";
    }
}
