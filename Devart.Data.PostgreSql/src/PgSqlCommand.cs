using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    /// <summary>
    /// An SQL statement with <c>:name</c> parameters. It runs in its connection's current transaction, and
    /// ExecuteReader reads every row at once, so that the connection is free again for other commands.
    /// </summary>
    public partial class PgSqlCommand : DbCommand
    {
        private readonly PgSqlParameterCollection parameters = new PgSqlParameterCollection();
        private PgSqlConnection connection;
        private PgSqlTransaction transaction;
        private int? commandTimeout;

        public PgSqlCommand() { }

        public PgSqlCommand(string commandText, PgSqlConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
        }

        public override string CommandText { get; set; } = "";

        /// <summary>Seconds to wait; unless set, the connection's Default Command Timeout.</summary>
        public override int CommandTimeout
        {
            get => commandTimeout ?? (connection == null ? 30 : PgSqlConnection.Translate(connection.ConnectionString, null).CommandTimeout);
            set => commandTimeout = value;
        }

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public new PgSqlConnection Connection
        {
            get => connection;
            set => connection = value;
        }

        protected override DbConnection DbConnection
        {
            get => connection;
            set => connection = (PgSqlConnection)value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new PgSqlParameterCollection Parameters => parameters;

        protected override DbParameterCollection DbParameterCollection => parameters;

        public new PgSqlTransaction Transaction
        {
            get => transaction;
            set => transaction = value;
        }

        protected override DbTransaction DbTransaction
        {
            get => transaction;
            set => transaction = (PgSqlTransaction)value;
        }

        public override bool DesignTimeVisible { get; set; } = true;

        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

        // Nothing runs once an Execute call returns: a reader holds its rows already.
        public override void Cancel() { }

        public override void Prepare() { }

        public new PgSqlParameter CreateParameter() => new PgSqlParameter();

        protected override DbParameter CreateDbParameter() => CreateParameter();

        public override int ExecuteNonQuery()
        {
            using (var command = CreateNpgsqlCommand())
                try
                {
                    return WithOutputs(command, command.ExecuteNonQuery());
                }
                catch (NpgsqlException e)
                {
                    throw PgSqlException.Wrap(e);
                }
        }

        /// <summary>The first column of the first row; null when there is no row, DBNull when it is NULL.</summary>
        public override object ExecuteScalar()
        {
            using (var command = CreateNpgsqlCommand())
                try
                {
                    return WithOutputs(command, command.ExecuteScalar());
                }
                catch (NpgsqlException e)
                {
                    throw PgSqlException.Wrap(e);
                }
        }

        public new PgSqlDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);

        public new PgSqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            using (var command = CreateNpgsqlCommand())
                try
                {
                    // Every row is read at once, so sequential access gains nothing; and Npgsql reads the first row
                    // twice where it fills output parameters.
                    using (var reader = command.ExecuteReader(behavior & ~(CommandBehavior.CloseConnection | CommandBehavior.SequentialAccess)))
                        return WithOutputs(command, new PgSqlDataReader(reader, (behavior & CommandBehavior.CloseConnection) != 0 ? connection : null));
                }
                catch (NpgsqlException e)
                {
                    throw PgSqlException.Wrap(e);
                }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ExecuteReader(behavior);

        private NpgsqlCommand CreateNpgsqlCommand()
        {
            if (connection == null) throw new InvalidOperationException("The command has no connection.");
            var command = new NpgsqlCommand(CommandText, connection.Inner, connection.ActiveTransaction?.Inner)
            {
                CommandType = CommandType,
            };
            if (commandTimeout.HasValue) command.CommandTimeout = commandTimeout.Value;
            foreach (PgSqlParameter parameter in parameters)
                command.Parameters.Add(parameter.ToNpgsql());
            return command;
        }

        /// <summary>The result, once the Output, InputOutput and ReturnValue parameters hold what Npgsql read into its own.</summary>
        private T WithOutputs<T>(NpgsqlCommand command, T result)
        {
            for (int i = 0; i < parameters.Count; i++)
                if (parameters[i].Direction != ParameterDirection.Input) parameters[i].Value = command.Parameters[i].Value;
            return result;
        }
    }
}
