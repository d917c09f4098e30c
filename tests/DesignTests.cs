using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Devart.Common;
using Devart.Data.PostgreSql;
using Devart.Data.PostgreSql.Design;
using Xunit;

// The provider's design-time code (004): the connection-string builder, the design utilities and the
// editors, driven as Visual Studio's property grid drives them.
public class DesignTests
{
    [Fact]
    public void BuilderParsesComposesComparesAndShowsItsProperties()
    {
        var builder = new PgSqlConnectionStringBuilder("host=db.local;User ID=ana;Password=secreto;Database=ventas;Port=5433;Pooling=false;Initial Schema=bodega;SSL Mode=Require;Unicode=true");
        Assert.Equal("db.local", builder.Host);
        Assert.Equal("ana", builder.UserId);
        Assert.Equal(5433, builder.Port);
        Assert.False(builder.Pooling);
        Assert.Equal("bodega", builder.Schema);
        Assert.Equal(SslMode.Require, builder.SslMode);
        Assert.Equal("bodega", builder["schema"]);

        builder.Port = 5432;
        builder.Database = "compras";
        builder.Remove("Initial Schema");
        var again = new PgSqlConnectionStringBuilder(builder.ConnectionString);
        Assert.Equal("compras", again.Database);
        Assert.Equal(5432, again.Port);
        Assert.Equal("", again.Schema);
        Assert.Throws<NotSupportedException>(() => builder["Flux Capacitor"] = "1");
        Assert.False(builder.ContainsKey("Flux Capacitor"));

        // The same login, whatever else differs; not the same connection.
        var other = new PgSqlConnectionStringBuilder("Host=DB.LOCAL;User Id=ANA;Password=secreto;Database=Compras;Port=5432;Pooling=true");
        Assert.True(again.EquivalentTo(other, true));
        Assert.False(again.EquivalentTo(other, false));
        other.Password = "otra";
        Assert.False(again.EquivalentTo(other, true));

        // The property grid: typed properties by display name, grouped by category, the login ones editable.
        var properties = TypeDescriptor.GetProperties(builder);
        Assert.Equal("Source", properties["Host"].Category);
        Assert.Equal("Security", properties["UserId"].Category);
        Assert.Equal("SSL", properties["SslMode"].Category);
        Assert.False(properties["Password"].IsReadOnly);
        Assert.Equal("Devart.Data.PostgreSql.Design.PgSqlConnectionStringBuilderDatabaseEditor, Devart.Data.PostgreSql.Design", ((EditorAttribute)properties["Database"].Attributes[typeof(EditorAttribute)]).EditorTypeName);
    }

    [Fact]
    public void DesignUtilitiesReadVersionsQuoteSplitAndResolve()
    {
        Assert.Equal("12.03.00", PgSqlDesignUtils.ExtractServerVersion("PostgreSQL 12.3 on x86_64-pc-linux-gnu, compiled by gcc"));
        Assert.Equal("\"Order\"", PgSqlDesignUtils.QuoteNameIfNeeded("Order"));
        Assert.Equal("\"select\"", PgSqlDesignUtils.QuoteNameIfNeeded("select"));
        Assert.Equal("clientes", PgSqlDesignUtils.QuoteNameIfNeeded("clientes"));
        Assert.Equal("Mi Tabla", PgSqlDesignUtils.Unquote("\"Mi Tabla\""));
        PgSqlDesignUtils.SplitQualifiedName("ventas.\"Factura Detalle\"", "public", out string schema, out string name);
        Assert.Equal(new[] { "ventas", "Factura Detalle" }, new[] { schema, name });
        PgSqlDesignUtils.SplitQualifiedName("producto", "public", out schema, out name);
        Assert.Equal("public", schema);
        Assert.Equal(new[] { "select 1", " select 'a'" }, PgSqlDesignUtils.SplitSemicolonList("select 1; select 'a'"));
        Assert.Equal(new[] { "a", "\"b,c\"", "d" }, Utils.SplitItems("a, \"b,c\" ,d", new[] { '"' }));

        var command = new PgSqlCommand("ventas.\"Factura Detalle\"", null) { CommandType = CommandType.TableDirect };
        PgSqlDesignUtils.ResolveCommandText(command);
        Assert.Equal("select * from ventas.\"Factura Detalle\"", command.CommandText);
        Assert.Equal(CommandType.Text, command.CommandType);
    }

    [Fact]
    public void DesignUtilitiesListTablesAndCallFunctions()
    {
        string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
        using (var connection = new PgSqlConnection(Db.ConnectionString))
        {
            connection.Open();
            new PgSqlCommand("CREATE SCHEMA d" + suffix + "; CREATE TABLE d" + suffix + ".\"Caja Chica\"(id int); " +
                "CREATE FUNCTION d" + suffix + ".suma(a int, b int, OUT total int) AS 'SELECT a + b' LANGUAGE sql", connection).ExecuteNonQuery();
            Assert.Contains("d" + suffix + ".\"Caja Chica\"", PgSqlDesignUtils.GetTableNames(connection, true).Cast<string>());
            connection.Schema = "d" + suffix;
            connection.Open();
            Assert.Equal(new[] { "\"Caja Chica\"" }, PgSqlDesignUtils.GetTableNames(connection, false).Cast<string>());

            var call = new PgSqlCommand("d" + suffix + ".suma", connection) { CommandType = CommandType.StoredProcedure };
            PgSqlDesignUtils.ResolveCommandText(call);
            Assert.Equal("SELECT * FROM d" + suffix + ".suma(:a, :b)", call.CommandText);
            Assert.Equal(new[] { "a Int Input", "b Int Input", "total Int Output" }, call.Parameters.Cast<PgSqlParameter>().Select(p => p.ParameterName + " " + p.PgSqlType + " " + p.Direction));
            call.Parameters["a"].Value = 2;
            call.Parameters["b"].Value = 3;
            Assert.Equal(5, Convert.ToInt32(call.ExecuteScalar()));
        }
    }
}
