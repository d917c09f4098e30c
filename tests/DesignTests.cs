/*
 * Exercises the PostgreSQL provider's design-time code: the connection-string builder as it is
 * parsed, rebuilt, compared and described through TypeDescriptor, and the static design utilities
 * that read versions, quote and split names and rewrite commands. The last test creates a schema,
 * a quoted table and an SQL function under a per-run suffix, then lists tables and resolves a
 * stored-procedure command into a call. EditorHost stands in for the property grid around a type
 * editor: it hands itself out as the editor service, records the drop-down items and picks one,
 * and Drive steps through the modal windows an editor opens.
 */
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
        // Keys match regardless of case and spelling ("host", "User ID"), and "Initial Schema" and
        // "schema" reach the same Schema value, as the indexer lookup below shows.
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
        // Changes round-trip through ConnectionString into a fresh builder, which also proves that
        // the removal of Initial Schema survives.
        var again = new PgSqlConnectionStringBuilder(builder.ConnectionString);
        Assert.Equal("compras", again.Database);
        Assert.Equal(5432, again.Port);
        Assert.Equal("", again.Schema);
        // An unknown key throws NotSupportedException and leaves no entry behind.
        Assert.Throws<NotSupportedException>(() => builder["Flux Capacitor"] = "1");
        Assert.False(builder.ContainsKey("Flux Capacitor"));

        // The same login, whatever else differs; not the same connection.
        var other = new PgSqlConnectionStringBuilder("Host=DB.LOCAL;User Id=ANA;Password=secreto;Database=Compras;Port=5432;Pooling=true");
        // With true, only the login counts: host and user differ only in case and the password is
        // equal, so they match; with false, the differing database and pooling count as well.
        Assert.True(again.EquivalentTo(other, true));
        Assert.False(again.EquivalentTo(other, false));
        other.Password = "otra";
        // A different password breaks even login equivalence.
        Assert.False(again.EquivalentTo(other, true));

        // The property grid: typed properties by display name, grouped by category, the login ones editable.
        var properties = TypeDescriptor.GetProperties(builder);
        // Category attributes group the typed properties in the grid.
        Assert.Equal("Source", properties["Host"].Category);
        Assert.Equal("Security", properties["UserId"].Category);
        Assert.Equal("SSL", properties["SslMode"].Category);
        Assert.False(properties["Password"].IsReadOnly);
        // Each editor is fetched as a UITypeEditor, the way the property grid asks for one.
        Assert.IsType<PgSqlConnectionStringBuilderDatabaseEditor>(properties["Database"].GetEditor(typeof(System.Drawing.Design.UITypeEditor)));
        Assert.IsType<PgSqlConnectionStringBuilderCharSetEditor>(properties["Charset"].GetEditor(typeof(System.Drawing.Design.UITypeEditor)));
        Assert.IsType<PgSqlConnectionStringBuilderSslCACertEditor>(properties["SslCACert"].GetEditor(typeof(System.Drawing.Design.UITypeEditor)));
    }

    [Fact]
    public void DesignUtilitiesReadVersionsQuoteSplitAndResolve()
    {
        // "12.3" becomes "12.03.00": each part is padded to two digits, and the missing third part
        // is filled in as 00.
        Assert.Equal("12.03.00", PgSqlDesignUtils.ExtractServerVersion("PostgreSQL 12.3 on x86_64-pc-linux-gnu, compiled by gcc"));
        // Mixed-case names and reserved words get double quotes; a plain lower-case name is
        // returned unchanged.
        Assert.Equal("\"Order\"", PgSqlDesignUtils.QuoteNameIfNeeded("Order"));
        Assert.Equal("\"select\"", PgSqlDesignUtils.QuoteNameIfNeeded("select"));
        Assert.Equal("clientes", PgSqlDesignUtils.QuoteNameIfNeeded("clientes"));
        Assert.Equal("Mi Tabla", PgSqlDesignUtils.Unquote("\"Mi Tabla\""));
        // The quoted second part comes back without its quotes; the next call, with no schema
        // given, falls back to the default passed in, "public".
        PgSqlDesignUtils.SplitQualifiedName("ventas.\"Factura Detalle\"", "public", out string schema, out string name);
        Assert.Equal(new[] { "ventas", "Factura Detalle" }, new[] { schema, name });
        PgSqlDesignUtils.SplitQualifiedName("producto", "public", out schema, out name);
        Assert.Equal("public", schema);
        // Parts are split at semicolons without trimming, so the second keeps its leading space.
        Assert.Equal(new[] { "select 1", " select 'a'" }, PgSqlDesignUtils.SplitSemicolonList("select 1; select 'a'"));
        // Items are trimmed, but quotes are kept and a comma inside quotes does not split.
        Assert.Equal(new[] { "a", "\"b,c\"", "d" }, Utils.SplitItems("a, \"b,c\" ,d", new[] { '"' }));

        // A TableDirect command needs no connection to be resolved: the table name becomes a
        // select and the type becomes Text.
        var command = new PgSqlCommand("ventas.\"Factura Detalle\"", null) { CommandType = CommandType.TableDirect };
        PgSqlDesignUtils.ResolveCommandText(command);
        Assert.Equal("select * from ventas.\"Factura Detalle\"", command.CommandText);
        Assert.Equal(CommandType.Text, command.CommandType);
    }

    [Fact]
    public void DesignUtilitiesListTablesAndCallFunctions()
    {
        // The letter d in front of the suffix makes each name start with a letter.
        string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
        using (var connection = new PgSqlConnection(Db.ConnectionString))
        {
            connection.Open();
            // One command creates the schema, a table whose name holds a space, and a function
            // with two inputs and an OUT result.
            new PgSqlCommand("CREATE SCHEMA d" + suffix + "; CREATE TABLE d" + suffix + ".\"Caja Chica\"(id int); " +
                "CREATE FUNCTION d" + suffix + ".suma(a int, b int, OUT total int) AS 'SELECT a + b' LANGUAGE sql", connection).ExecuteNonQuery();
            // Passing true qualifies names with their schema, and the name with a space is quoted.
            Assert.Contains("d" + suffix + ".\"Caja Chica\"", PgSqlDesignUtils.GetTableNames(connection, true).Cast<string>());
            connection.Schema = "d" + suffix;
            connection.Open();
            // Passing false returns bare names, limited to the connection's schema.
            Assert.Equal(new[] { "\"Caja Chica\"" }, PgSqlDesignUtils.GetTableNames(connection, false).Cast<string>());

            var call = new PgSqlCommand("d" + suffix + ".suma", connection) { CommandType = CommandType.StoredProcedure };
            // Resolving reads the function's parameters from the server: the inputs become :a and
            // :b in the call, and the OUT total becomes an Output parameter that is absent from
            // the call text.
            PgSqlDesignUtils.ResolveCommandText(call);
            Assert.Equal("SELECT * FROM d" + suffix + ".suma(:a, :b)", call.CommandText);
            Assert.Equal(new[] { "a Int Input", "b Int Input", "total Int Output" }, call.Parameters.Cast<PgSqlParameter>().Select(p => p.ParameterName + " " + p.PgSqlType + " " + p.Direction));
            call.Parameters["a"].Value = 2;
            call.Parameters["b"].Value = 3;
            // 2 + 3 comes back as 5 through the function's output column.
            Assert.Equal(5, Convert.ToInt32(call.ExecuteScalar()));
        }
    }
}

// The property grid's side of an editor: the edited component (context), the services, and the editor
// service that shows its dialogs and drop-downs; the test acts on what it shows.
class EditorHost : ITypeDescriptorContext, System.Windows.Forms.Design.IWindowsFormsEditorService
{
    public object Instance { get; set; }
    public System.ComponentModel.Design.IDesignerHost DesignerHost;
    public Action<System.Windows.Forms.Control> OnDropDown;

    /// <summary>
    /// Returns itself as the editor service, the designer host when asked for one, and null for
    /// anything else.
    /// </summary>
    public object GetService(Type serviceType) =>
        serviceType == typeof(System.Windows.Forms.Design.IWindowsFormsEditorService) ? this :
        serviceType == typeof(System.ComponentModel.Design.IDesignerHost) ? DesignerHost : null;

    /// <summary>
    /// The dialog runs a modal loop, so a caller needs Drive's timer to act on it.
    /// </summary>
    public System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.Form dialog) => dialog.ShowDialog();
    /// <summary>
    /// The drop-down control is handed straight to OnDropDown, and the editor reads its selection
    /// once that call returns.
    /// </summary>
    public void DropDownControl(System.Windows.Forms.Control control) => OnDropDown(control);
    public void CloseDropDown() { }
    public IContainer Container => null;
    public PropertyDescriptor PropertyDescriptor => null;
    public bool OnComponentChanging() => true;
    public void OnComponentChanged() { }

    // Picks the drop-down list's item that `pick` chooses, after recording the items.
    public static EditorHost Picking(object instance, Func<object[], object> pick, out System.Collections.Generic.List<object> shown)
    {
        // shown and items are the same list, so the caller sees the recorded items after the
        // editor has run.
        var items = shown = new System.Collections.Generic.List<object>();
        return new EditorHost
        {
            Instance = instance,
            OnDropDown = control =>
            {
                var list = (System.Windows.Forms.ListBox)control;
                items.AddRange(list.Items.Cast<object>());
                // pick receives a snapshot of every item, and whatever it returns becomes the
                // selection.
                list.SelectedItem = pick(items.ToArray());
            }
        };
    }

    // Runs `show`, which opens modal windows; each step acts on the newest window shown, in turn (a step
    // may open another window: the next step gets that one).
    public static void Drive(Action show, params Action<System.Windows.Forms.Form>[] steps)
    {
        // Windows already open are excluded, so steps act only on windows that show opens.
        var before = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList();
        int next = 0;
        // busy stops a second step from being posted before the first one has started.
        bool busy = false;
        var timer = new System.Windows.Forms.Timer { Interval = 250 };
        timer.Tick += delegate
        {
            if (busy || next >= steps.Length) return;
            // The newest visible new window is taken as the one on top.
            var top = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault(f => f.Visible && !before.Contains(f));
            if (top == null) return;
            busy = true;
            var step = steps[next++];
            // Posting the step lets it run inside the modal loop after this tick returns; busy is
            // cleared only once the step starts.
            top.BeginInvoke((Action)(() => { busy = false; step(top); }));
        };
        timer.Start();
        try { show(); }
        finally { timer.Dispose(); }
        // Fails when fewer windows appeared than there are steps.
        Assert.Equal(steps.Length, next);
    }

    /// <summary>
    /// A field that holds null raises InvalidOperationException with the field's name.
    /// </summary>
    public static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy).GetValue(owner)
        ?? throw new InvalidOperationException(name);
}
