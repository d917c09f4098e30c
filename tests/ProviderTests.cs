/*
 * Tests the PostgreSQL provider's connections, commands, readers, adapters, parameters and
 * transactions against the database named by Db.ConnectionString. Open returns a connection that
 * is already open, and Scalar runs one statement and returns the first column of its first row.
 * Most tests create TEMP tables, which last only for their session, so each test's data goes away
 * with its connection. The stored-procedure test instead creates its function inside a transaction
 * it never commits. One test switches the thread culture to es-HN and restores it in finally,
 * because the strings it sends are expected to be read day first.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using Devart.Data.PostgreSql;
using Xunit;

// 004: the provider's runtime against the test database, each test on temporary tables of its own.
public class ProviderTests
{
    /// <summary>
    /// Cerrada (2) is sent as an int parameter and read back as 2.
    /// </summary>
    enum Estado { Abierta = 1, Cerrada = 2 }

    /// <summary>
    /// The caller owns the returned connection and disposes it.
    /// </summary>
    static PgSqlConnection Open()
    {
        var conn = new PgSqlConnection(Db.ConnectionString);
        conn.Open();
        return conn;
    }

    /// <summary>
    /// The result comes back in the server's type, e.g. count(*) is bigint, which is why callers
    /// compare with 1L.
    /// </summary>
    static object Scalar(PgSqlConnection conn, string sql) => new PgSqlCommand(sql, conn).ExecuteScalar();

    [Fact]
    public void ProviderKeysAreTranslatedAndTheEditedTimeoutKeyTakesEffect()
    {
        // Default Command Timeout=1 is shorter than the 2-second pg_sleep below, so that statement
        // must time out.
        string given = Db.ConnectionString + ";Default Command Timeout=1;Connection Timeout=20;Pooling=false;Min Pool Size=0;Max Pool Size=5;Initial Schema=pg_catalog;Unicode=true;Character Set=UTF8";
        using (var conn = new PgSqlConnection(given))
        {
            conn.Open();
            // The connection string must come back character for character after Open.
            Assert.Equal(given, conn.ConnectionString);
            // Initial Schema shows up on the server as the session's search_path.
            Assert.Equal("pg_catalog", Scalar(conn, "SHOW search_path"));
            Assert.Throws<PgSqlException>(() => Scalar(conn, "SELECT pg_sleep(2)"));
        }
        // As 008 does before a long job: the edited text lifts the timeout.
        using (var conn = new PgSqlConnection(given.Replace("Default Command Timeout=1", "Default Command Timeout=0")))
        {
            conn.Open();
            // The same 2-second sleep that failed above must now finish.
            Scalar(conn, "SELECT pg_sleep(2)");
        }
    }

    [Fact]
    public void PasswordIsKeptAfterOpenAndCarriesToAnotherConnection()
    {
        // The password is taken out of the text so that it reaches the connection only through the
        // Password property.
        var withoutPassword = Db.ConnectionString.Replace("Password=galnelin", "");
        using (var first = new PgSqlConnection(withoutPassword) { Password = "galnelin" })
        {
            first.Open();
            // A second Open on an open connection is expected not to throw and to leave the state
            // Open.
            first.Open();
            Assert.Equal(ConnectionState.Open, first.State);
            Assert.Equal("galnelin", first.Password);
            // The password is copied over by property, next to the first connection's
            // ConnectionString.
            using (var second = new PgSqlConnection(first.ConnectionString) { Password = first.Password })
            {
                second.Open();
                Assert.Equal(1, Convert.ToInt32(Scalar(second, "SELECT 1")));
            }
        }
    }

    [Fact]
    public void ReaderHoldsItsRowsWhileOtherCommandsRunOnTheConnection()
    {
        using (var conn = Open())
        {
            new PgSqlCommand("CREATE TEMP TABLE t_reader (id int, nombre varchar(20), fecha date); INSERT INTO t_reader VALUES (1, 'uno', '2024-03-05'), (2, 'dos', '2024-03-06')", conn).ExecuteNonQuery();
            // PostgreSQL folds the unquoted alias Id to lowercase, and the reads below use "ID"
            // and "TOTAL", so name lookup must ignore case.
            var reader = new PgSqlCommand("SELECT id AS Id, nombre, fecha, (SELECT count(*) FROM t_reader) AS total FROM t_reader ORDER BY id", conn).ExecuteReader();
            Assert.True(reader.Read());
            // Another command on the same connection while the reader is open, as the screens do.
            new PgSqlCommand("UPDATE t_reader SET nombre = 'cambiado' WHERE id = 2", conn).ExecuteNonQuery();
            Assert.Equal(1, reader.GetInt32("ID"));
            // GetString on the int column gives "1": values convert loosely on read.
            Assert.Equal("1", reader.GetString(0));
            Assert.Equal(2, reader.GetInt32(reader.GetOrdinal("TOTAL")));
            Assert.Equal(new DateTime(2024, 3, 5), reader.GetDateTime("fecha"));
            // A date read as a string uses the current culture's short date format ("d").
            Assert.Equal(new DateTime(2024, 3, 5).ToString("d"), reader.GetString("fecha"));
            Assert.True(reader.Read());
            // Row 2 still reads "dos", not "cambiado": the UPDATE ran after the first Read and is
            // not seen by the open reader.
            Assert.Equal("dos", reader.GetString("nombre"));
            Assert.False(reader.Read());
        }
    }

    [Fact]
    public void ValuesAreConvertedLooselyToTheDeclaredType()
    {
        var culture = Thread.CurrentThread.CurrentCulture;
        // es-HN is expected to read "05/03/2024" as 5 March, not 3 May.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("es-HN");
        try
        {
            using (var conn = Open())
            {
                new PgSqlCommand("CREATE TEMP TABLE t_conv (n int, m numeric(10,2), d date, ts timestamp, i1 interval, i2 interval, e int, b varchar(10), x varchar(10), y date, z numeric, w timestamp, l bigint, v boolean, c char(4))", conn).ExecuteNonQuery();
                // SQL names use the ':' prefix; parameters bind by name, not by the order they are
                // added.
                var cmd = new PgSqlCommand("INSERT INTO t_conv VALUES (:n, :m, :d, :ts, :i1, :i2, :e, :b, :x, :y, :z, :w, :l, :v, :c)", conn);
                // Added in another order than the SQL names them, one with its prefix.
                cmd.Parameters.Add("c", PgSqlType.Char).Value = 7;
                // The string "true" must become a boolean true.
                cmd.Parameters.Add("v", PgSqlType.Boolean).Value = "true";
                cmd.Parameters.Add("l", PgSqlType.BigInt).Value = 5;
                // default(PgSqlType) leaves the type at the enum's zero value; the DateTime and
                // the decimal are still expected to arrive intact.
                cmd.Parameters.Add("w", default(PgSqlType)).Value = new DateTime(2024, 1, 2, 3, 4, 5);
                cmd.Parameters.Add("z", default(PgSqlType)).Value = 2.5m;
                // null and DBNull.Value must both store NULL; the SELECT folds the two checks into
                // one boolean column.
                cmd.Parameters.Add("y", PgSqlType.Date).Value = null;
                cmd.Parameters.Add("x", PgSqlType.VarChar).Value = DBNull.Value;
                // A bool sent to varchar is stored as its text, "True".
                cmd.Parameters.Add("b", PgSqlType.VarChar).Value = true;
                cmd.Parameters.Add("e", PgSqlType.Int).Value = Estado.Cerrada;
                cmd.Parameters.Add("i2", PgSqlType.Interval).Value = new TimeSpan(1, 30, 0);
                // "25:30:00" must stay 25 hours 30 minutes and read back with the same text.
                cmd.Parameters.Add("i1", PgSqlType.Interval).Value = "25:30:00";
                cmd.Parameters.Add("ts", PgSqlType.TimeStamp).Value = "05/03/2024 14:15:00";
                cmd.Parameters.Add("d", PgSqlType.Date).Value = "05/03/2024";
                cmd.Parameters.Add("m", PgSqlType.Numeric).Value = "1234.56";
                // The one name given with its ':' prefix must still match :n; the string "42"
                // becomes the int 42.
                cmd.Parameters.Add(":n", PgSqlType.Int).Value = "42";
                cmd.ExecuteNonQuery();

                var r = new PgSqlCommand("SELECT n, m, d, ts, i1, i2, e, b, x IS NULL AND y IS NULL, z, w, l, v, c FROM t_conv", conn).ExecuteReader();
                Assert.True(r.Read());
                Assert.Equal(42, r.GetInt32(0));
                Assert.Equal(1234.56m, r.GetDecimal(1));
                Assert.Equal(new DateTime(2024, 3, 5), r.GetDateTime(2));
                Assert.Equal(new DateTime(2024, 3, 5, 14, 15, 0), r.GetDateTime(3));
                Assert.Equal(new TimeSpan(25, 30, 0), r.GetTimeSpan(4));
                Assert.Equal("25:30:00", r.GetString(4));
                Assert.Equal(new TimeSpan(1, 30, 0), r.GetTimeSpan(5));
                Assert.Equal(2, r.GetInt32(6));
                Assert.Equal("True", r.GetString(7));
                Assert.True(r.GetBoolean(8));
                Assert.Equal(2.5m, r.GetDecimal(9));
                Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), r.GetDateTime(10));
                // The int 5 sent as BigInt comes back boxed as long 5L.
                Assert.Equal(5L, r.GetValue(11));
                Assert.True(r.GetBoolean(12));
                // char(4) pads "7" with spaces to "7   ".
                Assert.Equal("7   ", r.GetString(13));
            }
        }
        finally
        {
            // Restored in finally so a failed assertion cannot leave es-HN on the thread.
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    /// <summary>
    /// Columns come in a different order from the SELECT, and cantidad is int where the table
    /// column is bigint, so Fill must match columns by name and convert the values.
    /// </summary>
    class ProductosTable : DataTable
    {
        public ProductosTable() : base("productos")
        {
            Columns.Add("cantidad", typeof(int));
            Columns.Add("codigo", typeof(string));
        }
    }

    [Fact]
    public void AdapterFillsATypedTableByNameOnAClosedConnection()
    {
        using (var conn = Open())
        {
            new PgSqlCommand("CREATE TEMP TABLE t_fill (codigo varchar(10), cantidad bigint)", conn).ExecuteNonQuery();
            new PgSqlCommand("INSERT INTO t_fill VALUES ('A1', 3), ('B2', 7)", conn).ExecuteNonQuery();
            var table = new ProductosTable();
            var adapter = new PgSqlDataAdapter(new PgSqlCommand("SELECT codigo, cantidad FROM t_fill WHERE cantidad > :minimo ORDER BY codigo", conn));
            // With minimo 4 only B2 (7) passes; A1 (3) is filtered out.
            adapter.SelectCommand.Parameters.Add("minimo", PgSqlType.Int).Value = 4;
            adapter.Fill(table);
            // Fill must add no columns to a table that already has them.
            Assert.Equal(2, table.Columns.Count);
            Assert.Single(table.Rows);
            Assert.Equal("B2", table.Rows[0]["codigo"]);
            // The bigint 7 lands as an int, matching the typed column.
            Assert.Equal(7, table.Rows[0]["cantidad"]);
        }
        // A closed connection is opened for the Fill and closed after it.
        var closed = new PgSqlConnection(Db.ConnectionString);
        var ds = new DataSet();
        new PgSqlDataAdapter("SELECT 1 AS uno", closed).Fill(ds);
        Assert.Equal(1, ds.Tables[0].Rows[0]["uno"]);
        Assert.Equal(ConnectionState.Closed, closed.State);
    }

    [Fact]
    public void StoredProcedureIsReadAndGivesItsOutputParameters()
    {
        using (var conn = Open())
        {
            // Never committed: the function goes with the connection.
            conn.BeginTransaction();
            // Doubled quotes escape the quotes inside the quoted function body; with inputs 2 and
            // 3.5 it yields 5.5 and "total 5.5".
            new PgSqlCommand("CREATE FUNCTION public.f_suma(p_a int, p_b numeric, OUT p_total numeric, OUT p_texto text) AS 'SELECT p_a + p_b, ''total '' || (p_a + p_b)' LANGUAGE sql", conn).ExecuteNonQuery();
            var cmd = new PgSqlCommand("public.f_suma", conn) { CommandType = CommandType.StoredProcedure };
            // The parameters are derived from the function's signature on the server, in signature
            // order with their directions.
            PgSqlCommandBuilder.DeriveParameters(cmd);
            Assert.Equal(new[] { "p_a Input", "p_b Input", "p_total Output", "p_texto Output" }, cmd.Parameters.Cast<PgSqlParameter>().Select(p => p.ParameterName + " " + p.Direction));
            cmd.Parameters["p_a"].Value = 2;
            cmd.Parameters["p_b"].Value = 3.5m;
            var table = new DataTable();
            new PgSqlDataAdapter(cmd).Fill(table);
            Assert.Equal(5.5m, table.Rows[0]["p_total"]);
            // Filling through the adapter also sets the output parameter, not only the row.
            Assert.Equal(5.5m, cmd.Parameters["p_total"].Value);

            cmd.Parameters["p_a"].Value = 4;
            cmd.ExecuteNonQuery();
            // p_a=4 gives 4 + 3.5 = 7.5, so ExecuteNonQuery must fill p_texto with "total 7.5".
            Assert.Equal("total 7.5", cmd.Parameters["p_texto"].Value);
            cmd.Parameters["p_a"].Value = 1;
            var reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess);
            Assert.True(reader.Read());
            Assert.Equal("total 4.5", reader.GetString(1));
            // p_a=1 gives 4.5, and the output parameter is already set after the first Read, even
            // with SequentialAccess.
            Assert.Equal(4.5m, cmd.Parameters["p_total"].Value);
        }
    }

    [Fact]
    public void CommandsJoinTheTransactionAndRollbackAfterTheEndDoesNotThrow()
    {
        using (var conn = Open())
        {
            new PgSqlCommand("CREATE TEMP TABLE t_tran (id int PRIMARY KEY)", conn).ExecuteNonQuery();
            var trn = conn.BeginTransaction();
            // No transaction is assigned to the command: commands on the connection join the open
            // transaction on their own.
            new PgSqlCommand("INSERT INTO t_tran VALUES (1)", conn).ExecuteNonQuery();
            trn.Commit();
            // Rollback after Commit must not throw and must undo nothing; the count stays 1
            // (bigint, hence 1L).
            trn.Rollback();
            Assert.Equal(1L, Scalar(conn, "SELECT count(*) FROM t_tran"));

            trn = conn.BeginTransaction();
            new PgSqlCommand("INSERT INTO t_tran VALUES (2)", conn).ExecuteNonQuery();
            // The duplicate key 1 fails inside the transaction.
            Assert.Throws<PgSqlException>(() => new PgSqlCommand("INSERT INTO t_tran VALUES (1)", conn).ExecuteNonQuery());
            trn.Rollback();
            // The first rollback undoes the insert of 2; a second rollback must not throw.
            trn.Rollback();
            Assert.Equal(1L, Scalar(conn, "SELECT count(*) FROM t_tran"));
        }
    }

    [Fact]
    public void ExceptionCarriesTheServersMessage()
    {
        using (var conn = Open())
        {
            var e = Assert.Throws<PgSqlException>(() =>
                new PgSqlCommand("DO $$ BEGIN RAISE EXCEPTION 'El saldo no alcanza'; END $$", conn).ExecuteNonQuery());
            // Message must equal the raised text exactly, with no prefix added.
            Assert.Equal("El saldo no alcanza", e.Message);
        }
    }
}
