/*
 * Tests the PostgreSQL provider's design-time editors and designers the way a property grid would.
 * Each editor's EditValue is called with an EditorHost as both the context and the service
 * provider. Drive, imported from EditorHost, takes the action that opens a window and then one
 * callback per window, in the order they open. Picking gives a host whose drop-down choice comes
 * from a lambda, and Field reads a named field. Tests that need server objects first create a
 * schema with a random name, holding a two-row cliente table and a por_id function. The checks
 * cover what the dialogs list and what they write back into the connection, command, builder or
 * project files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Devart.Common.Design;
using Devart.Data.PostgreSql;
using Devart.Data.PostgreSql.Design;
using Xunit;
using static EditorHost;

// The design-time editors (004) opened as Visual Studio's property grid opens them, through a test context
// and service provider, against the test database.
public class DesignEditorsTests
{
    // A schema made for the test, with a table and a function in it.
    static string MakeSchema(PgSqlConnection connection)
    {
        // 'e' plus eight hex digits gives a schema name that starts with a letter and needs no
        // quoting; each call makes a new schema.
        string schema = "e" + Guid.NewGuid().ToString("N").Substring(0, 8);
        // The connection is opened only for the script and closed again, so callers get it back
        // closed.
        connection.Open();
        // One command runs the whole script: the schema, a table with a lower-case id and a quoted
        // mixed-case "Nombre", two rows, and a SQL function returning the rows whose id equals its
        // parameter cual.
        new PgSqlCommand("CREATE SCHEMA " + schema + "; CREATE TABLE " + schema + ".cliente(id int, \"Nombre\" varchar(40)); " +
            "INSERT INTO " + schema + ".cliente VALUES (1, 'Ana'), (2, 'Luis'); " +
            "CREATE FUNCTION " + schema + ".por_id(cual int) RETURNS SETOF " + schema + ".cliente AS 'SELECT * FROM " + schema + ".cliente WHERE id = cual' LANGUAGE sql", connection).ExecuteNonQuery();
        connection.Close();
        return schema;
    }

    [Fact]
    public void ConnectionStringDialogEditsTheConnection()
    {
        var connection = new PgSqlConnection(Db.ConnectionString);
        // The property grid finds the connection's editors; Database can be set there.
        var properties = System.ComponentModel.TypeDescriptor.GetProperties(connection);
        // TypeDescriptor resolves each property's declared UITypeEditor, as the property grid
        // does; the editors are checked by exact type.
        Assert.IsType<PgSqlConnectionStringEditor>(properties["ConnectionString"].GetEditor(typeof(System.Drawing.Design.UITypeEditor)));
        Assert.IsType<PgSqlConnectionDatabaseEditor>(properties["Database"].GetEditor(typeof(System.Drawing.Design.UITypeEditor)));
        Assert.IsType<PgSqlConnectionStateEditor>(properties["State"].GetEditor(typeof(System.Drawing.Design.UITypeEditor)));
        // Setting Database through the descriptor must change only the Database key; the next
        // check compares the string with that one key replaced.
        properties["Database"].SetValue(connection, "postgres");
        Assert.Equal("postgres", connection.Database);
        Assert.Equal(Db.ConnectionString.Replace("Database=" + Db.Name, "Database=postgres"), connection.ConnectionString);
        // A fresh connection, so the dialog opens on the test database again.
        connection = new PgSqlConnection(Db.ConnectionString);
        var host = new EditorHost { Instance = connection };
        object result = null;
        // The callbacks answer in order the connection dialog, a window that is simply closed, and
        // the connection dialog once more, where the new values are entered and OK is pressed.
        Drive(() => result = new PgSqlConnectionStringEditor().EditValue(host, host, connection.ConnectionString),
            form =>
            {
                var dialog = (PgSqlConnectionStringForm)form;
                Assert.Equal("127.0.0.1", dialog.edHost.Text);
                // Entering the database box lists the server's databases.
                typeof(Control).GetMethod("OnEnter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dialog.cbDatabase, new object[] { EventArgs.Empty });
                // The list comes from the server, so it must contain the database this test
                // connects to.
                Assert.Contains(Db.Name, dialog.cbDatabase.Items.Cast<string>());
                Assert.StartsWith("Connected to PostgreSQL", dialog.Test());
            },
            box => box.Close(),
            form =>
            {
                var dialog = (PgSqlConnectionStringForm)form;
                dialog.cbDatabase.Text = "postgres";
                dialog.edSchema.Text = "bodega";
                dialog.btOK.PerformClick();
            });
        // EditValue returns the edited connection string. Parsing it back checks the new database
        // and schema and that the password came through the dialog unchanged.
        var edited = new PgSqlConnectionStringBuilder((string)result);
        Assert.Equal("postgres", edited.Database);
        Assert.Equal("bodega", edited.Schema);
        Assert.Equal("galnelin", edited.Password);
    }

    [Fact]
    public void DatabaseSchemaAndCharacterSetComeFromTheServer()
    {
        var connection = new PgSqlConnection(Db.ConnectionString);
        string schema = MakeSchema(connection);
        var builder = new PgSqlConnectionStringBuilder(Db.ConnectionString);

        // The lambda picks the value from the offered items; the out variable receives the items
        // that were offered.
        var host = Picking(connection, items => "postgres", out var databases);
        Assert.Equal("postgres", new PgSqlConnectionDatabaseEditor().EditValue(host, host, connection.Database));
        // Template databases such as template1 are left out, while the test database is listed.
        Assert.Contains(Db.Name, databases);
        Assert.DoesNotContain("template1", databases);

        host = Picking(connection, items => schema, out var schemas);
        Assert.Equal(schema, new PgSqlConnectionSchemaEditor().EditValue(host, host, ""));
        // User schemas such as public are listed; system ones such as pg_catalog are not.
        Assert.Contains("public", schemas);
        Assert.DoesNotContain("pg_catalog", schemas);

        host = Picking(connection, items => "LATIN1", out var charsets);
        Assert.Equal("LATIN1", new PgSqlConnectionCharSetEditor().EditValue(host, host, ""));
        // The character-set list, kept as charsets, is compared with the builder editor's list
        // below.
        Assert.Contains("UTF8", charsets);

        // The builder editors take a PgSqlConnectionStringBuilder rather than a connection;
        // items.First() only picks something, since the lists are what is compared.
        host = Picking(builder, items => items.First(), out var builderSchemas);
        new PgSqlConnectionStringBuilderInitialSchemaEditor().EditValue(host, host, "");
        Assert.Contains(schema, builderSchemas);
        host = Picking(builder, items => items.First(), out var builderCharsets);
        new PgSqlConnectionStringBuilderCharSetEditor().EditValue(host, host, "");
        // Same items in the same order as the connection editor offered.
        Assert.Equal(charsets, builderCharsets);
        // Each drop-down closes the connection that it opened: dropping it down again leaves no server session behind.
        var sesiones = new PgSqlCommand("select count(*) from pg_stat_activity where datname = current_database()", connection);
        long antes = Convert.ToInt64(sesiones.ExecuteScalar());
        // Three rounds: if each drop-down left a session open, the count would grow by three. The
        // check uses <= since other sessions may end meanwhile.
        for (int i = 0; i < 3; i++)
        {
            host = Picking(builder, items => items.First(), out _);
            new PgSqlConnectionStringBuilderCharSetEditor().EditValue(host, host, "");
        }
        Assert.True(Convert.ToInt64(sesiones.ExecuteScalar()) <= antes);
        // With Schema set, fetching and picking a database must leave the schema as it was, as the
        // last check confirms.
        builder.Schema = schema;
        host = Picking(builder, items => Db.Name, out var builderDatabases);
        Assert.Equal(Db.Name, new PgSqlConnectionStringBuilderDatabaseEditor().EditValue(host, host, ""));
        // The connection's list is sorted before comparing, and the builder's is taken as
        // returned, so the builder list must already come sorted.
        Assert.Equal(databases.OrderBy(d => d), builderDatabases);
        Assert.Equal(schema, builder.Schema);
    }

    [Fact]
    public void CommandEditorListsObjectsDescribesAFunctionAndPreviewsRows()
    {
        var connection = new PgSqlConnection(Db.ConnectionString);
        string schema = MakeSchema(connection);
        // An empty command on the connection; the editor fills its text and, through the
        // parameters tab, its parameters.
        var command = new PgSqlCommand("", connection);
        Assert.IsType<PgSqlCommandTextEditor>(System.ComponentModel.TypeDescriptor.GetProperties(command)["CommandText"].GetEditor(typeof(System.Drawing.Design.UITypeEditor)));
        var host = new EditorHost { Instance = command };
        object text = null;
        int previewRows = -1;
        // The callbacks answer in order the command editor, the preview window that Execute opens,
        // and the editor again to press OK.
        Drive(() => text = new PgSqlCommandTextEditor().EditValue(host, host, ""),
            form =>
            {
                var frame = Field<CommandTextFrame>(form, "commandTextFrame");
                // The object list shows beside the text, inside the frame.
                Assert.True(Field<TextBox>(frame, "edText").Right <= frame.Objects.Left && frame.Objects.Right <= frame.ClientSize.Width);
                // With all schemas shown, the test schema's objects are listed with their schema
                // prefix.
                Field<CheckBox>(frame, "cbAllSchemas").Checked = true;
                Assert.Contains(schema + ".cliente", Field<ListBox>(frame, "lbObjects").Items.Cast<string>());
                // Switching the command type to stored procedure relists the objects as functions
                // such as por_id.
                Field<ComboBox>(frame, "cbCommandType").SelectedItem = CommandType.StoredProcedure;
                Assert.Contains(schema + ".por_id", Field<ListBox>(frame, "lbObjects").Items.Cast<string>());
                Field<TextBox>(frame, "edText").Text = schema + ".por_id";
                ((CommandEditorForm)form).SelectParametersTab();
                // With the function name entered, the parameters tab shows its one parameter,
                // cual.
                var parameters = Field<ListView>(Field<ParametersFrame>(form, "parametersFrame"), "lvParamName");
                Assert.Equal("cual", parameters.Items.Cast<ListViewItem>().Single().Text);
                // Back to plain text with a query over both rows; the preview grid must then hold
                // 2 rows.
                Field<ComboBox>(frame, "cbCommandType").SelectedItem = CommandType.Text;
                Field<TextBox>(frame, "edText").Text = "SELECT * FROM " + schema + ".cliente ORDER BY id";
                ((CommandEditorForm)form).SelectTextTab();
                Field<Button>(form, "btExecute").PerformClick();
            },
            preview => { previewRows = ((CommandPreviewForm)preview).Grid.Rows.Count; preview.Close(); },
            form => Field<Button>(form, "btOK").PerformClick());
        Assert.Equal(2, previewRows);
        Assert.Equal("SELECT * FROM " + schema + ".cliente ORDER BY id", text);
        // The parameter read from the function stays in the command after the text was changed
        // back to a query.
        Assert.Equal("cual", command.Parameters.Cast<PgSqlParameter>().Single().ParameterName);

        // The parameters tab edits the parameters' type and value; the live collection comes back.
        object parameters = null;
        // The same host is reused, so the parameter editor works on the command edited above.
        Drive(() => parameters = new PgSqlCommandParametersEditor().EditValue(host, host, command.Parameters),
            form =>
            {
                var frame = Field<ParametersFrame>(form, "parametersFrame");
                Field<ComboBox>(frame, "cbDbType").SelectedItem = PgSqlType.VarChar;
                Field<TextBox>(frame, "edValue").Text = "7";
                Field<Button>(form, "btOK").PerformClick();
            });
        // Same instance, not a new collection: the editor changes the command's own parameters.
        Assert.Same(command.Parameters, parameters);
        Assert.Equal(PgSqlType.VarChar, command.Parameters["cual"].PgSqlType);
        Assert.Equal("7", command.Parameters["cual"].Value);
    }

    [Fact]
    public void CommandDesignerBuildsQueriesParametersAndAdapters()
    {
        var connection = new PgSqlConnection(Db.ConnectionString);
        string schema = MakeSchema(connection);
        // Only :id and :texto are parameters; ':no' is inside a string literal and ::text is a
        // cast, so DeriveParameters must find exactly id and texto, in that order.
        var command = new PgSqlCommand("SELECT * FROM " + schema + ".cliente WHERE id = :id AND \"Nombre\" <> ':no' AND id::text = :texto", connection);
        // CreateDesigner finds the designer the command's type declares; Initialize must run
        // before its verbs or actions are used.
        var designer = (CommandDesignerBase)System.ComponentModel.TypeDescriptor.CreateDesigner(command, typeof(System.ComponentModel.Design.IDesigner));
        designer.Initialize(command);
        // The verbs are compared by text and in order.
        Assert.Equal(new[] { "Query Builder...", "Derive Parameters", "Create DataAdapter" }, designer.Verbs.Cast<System.ComponentModel.Design.DesignerVerb>().Select(v => v.Text));

        designer.DeriveParameters();
        Assert.Equal(new[] { "id", "texto" }, command.Parameters.Cast<PgSqlParameter>().Select(p => p.ParameterName));

        // The adapter's SelectCommand is the very command the designer was given.
        var adapter = (PgSqlDataAdapter)designer.CreateAdapter();
        Assert.Same(command, adapter.SelectCommand);

        // The callback checks the test table is listed, replaces the SQL and accepts; the command
        // text must then be that SQL.
        Drive(designer.ShowQueryBuilder, form =>
        {
            var builder = (PgSqlQueryBuilderForm)form;
            Assert.Contains(schema + ".cliente", builder.lbTables.Items.Cast<string>());
            builder.edSql.Text = "SELECT id FROM " + schema + ".cliente";
            // The accept button is cleared, and OK is clicked as a button found by its text among
            // the form's direct controls.
            form.AcceptButton = null;
            form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
        });
        Assert.Equal("SELECT id FROM " + schema + ".cliente", command.CommandText);
    }

    [Fact]
    public void ScriptEditorEditsTheScriptText()
    {
        var script = new PgSqlScript { Connection = new PgSqlConnection(Db.ConnectionString), ScriptText = "SELECT 1;" };
        var host = new EditorHost { Instance = script };
        object text = null;
        Drive(() => text = new PgSqlScriptTextEditor().EditValue(host, host, script.ScriptText), form =>
        {
            var edScript = Field<TextBox>(form, "edScript");
            Assert.Equal("SELECT 1;", edScript.Text);
            // The new text has a semicolon inside a quoted value and a newline; the editor must
            // return it exactly as typed.
            edScript.Text = "INSERT INTO cliente VALUES (3, 'a;b');\nSELECT 2";
            Field<Button>(form, "btOK").PerformClick();
        });
        Assert.Equal("INSERT INTO cliente VALUES (3, 'a;b');\nSELECT 2", text);
    }

    [Fact]
    public void CommandBuilderFieldsArePickedFromTheSelectColumns()
    {
        var connection = new PgSqlConnection(Db.ConnectionString);
        string schema = MakeSchema(connection);
        // UpdatingFields starts with the quoted "Nombre" alone, so that editor's list should show
        // Nombre checked and id unchecked.
        var builder = new PgSqlCommandBuilder(new PgSqlDataAdapter("SELECT id, \"Nombre\" FROM " + schema + ".cliente", connection)) { UpdatingFields = "\"Nombre\"" };
        var shown = new List<string>();
        var host = new EditorHost
        {
            Instance = builder,
            OnDropDown = control =>
            {
                var list = (CheckedListBox)control;
                shown.AddRange(list.Items.Cast<string>().Select(i => i + (list.GetItemChecked(list.Items.IndexOf(i)) ? "+" : "")));
                list.SetItemChecked(0, true);
            }
        };
        // With id checked as well, the result lists both fields in column order, Nombre quoted
        // again.
        Assert.Equal("id,\"Nombre\"", new PgSqlCommandBuilderUpdatingFieldsEditor().EditValue(host, host, builder.UpdatingFields));
        Assert.Equal(new[] { "id", "Nombre+" }, shown);
        shown.Clear();
        // RefreshingFields starts empty: both items show unchecked, and checking id yields just
        // 'id'.
        Assert.Equal("id", new PgSqlCommandBuilderRefreshingFieldsEditor().EditValue(host, host, builder.RefreshingFields));
        Assert.Equal(new[] { "id", "Nombre" }, shown);
    }

    [Fact]
    public void StateEditorOpensAndClosesTheConnection()
    {
        var connection = new PgSqlConnection(Db.ConnectionString);
        // Both states are offered, Open first; choosing Open opens the connection through the
        // editor.
        var host = Picking(connection, items => ConnectionState.Open, out var states);
        new PgSqlConnectionStateEditor().EditValue(host, host, connection.State);
        Assert.Equal(ConnectionState.Open, connection.State);
        Assert.Equal(new object[] { ConnectionState.Open, ConnectionState.Closed }, states);
        // The same out variable is reused; the second list is not checked.
        host = Picking(connection, items => ConnectionState.Closed, out states);
        new PgSqlConnectionStateEditor().EditValue(host, host, connection.State);
        Assert.Equal(ConnectionState.Closed, connection.State);
    }

    [Fact]
    public void CertificateComesFromAFileOrBecomesAProjectResource()
    {
        // A temporary folder holds a small App project with one source file and an existing
        // root.pem, so copying the certificate in must choose another name.
        string folder = Path.Combine(Path.GetTempPath(), "cert-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "App"));
        // The project file uses the MSBuild 2003 namespace; the editor adds its resource item to
        // this file.
        File.WriteAllText(Path.Combine(folder, "App", "App.csproj"), "<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\"><ItemGroup><Compile Include=\"Main.cs\" /></ItemGroup></Project>");
        File.WriteAllText(Path.Combine(folder, "App", "Main.cs"), "");
        File.WriteAllText(Path.Combine(folder, "App", "root.pem"), "old");
        string pem = Path.Combine(folder, "root.pem");
        File.WriteAllText(pem, "-----BEGIN CERTIFICATE-----\n");
        var connection = new PgSqlConnection(Db.ConnectionString);

        // File: the address names the file.
        var host = new EditorHost { Instance = connection.SslOptions };
        connection.SslOptions.CACert = (string)RunCertificate(host, "rbFile", pem);
        Assert.Equal("file://" + pem, connection.SslOptions.CACert);
        Assert.Contains("SSL CA Cert=file://" + pem, connection.ConnectionString);

        // Resource: the file is copied into the designer's project, under a free name, as an embedded resource.
        var dte = new VisualStudioStandIn.StandInDte(folder, "9.0");
        // The designer host comes from a DesignSurface whose services offer the first item of the
        // first project under the folder; the Resource option reaches the project through it.
        var services = new System.ComponentModel.Design.ServiceContainer();
        services.AddService(typeof(EnvDTE.ProjectItem), dte.Solution.Projects.Item(1).ProjectItems.Item(1));
        var surface = new System.ComponentModel.Design.DesignSurface(services);
        host.DesignerHost = (System.ComponentModel.Design.IDesignerHost)surface.GetService(typeof(System.ComponentModel.Design.IDesignerHost));
        // root.pem is taken in App, so the copy becomes root1.pem; its content is the source
        // file's and the project lists it as an embedded resource.
        Assert.Equal("resource://" + pem, RunCertificate(host, "rbResource", pem));
        Assert.Equal("-----BEGIN CERTIFICATE-----\n", File.ReadAllText(Path.Combine(folder, "App", "root1.pem")));
        Assert.Contains("<EmbeddedResource Include=\"root1.pem\" />", File.ReadAllText(Path.Combine(folder, "App", "App.csproj")));

        // The connection dialog's builder gives its own editors the dialog's designer host.
        using (var dialog = new PgSqlConnectionStringForm(host.DesignerHost) { Component = connection })
            Assert.Equal("resource://" + pem, RunCertificate(new EditorHost { Instance = dialog.pgAdvanced.SelectedObject }, "rbResource", pem, new PgSqlConnectionStringBuilderSslCACertEditor()));
        // A dialog built with that designer host passes it to the editors in its advanced grid;
        // that second copy becomes root2.pem, as root.pem and root1.pem are taken.
        Assert.Contains("<EmbeddedResource Include=\"root2.pem\" />", File.ReadAllText(Path.Combine(folder, "App", "App.csproj")));
    }

    /// <summary>
    /// Runs a CA certificate editor, SslOptionCACertEditor unless another is given. It picks the
    /// radio button named by source, types the path and presses OK, then returns what EditValue
    /// returned.
    /// </summary>
    static object RunCertificate(EditorHost host, string source, string file, System.Drawing.Design.UITypeEditor editor = null)
    {
        object url = null;
        Drive(() => url = (editor ?? new SslOptionCACertEditor()).EditValue(host, host, ""), form =>
        {
            Field<RadioButton>(form, source).Checked = true;
            Field<TextBox>(form, "textBoxURL").Text = file;
            Field<Button>(form, "btOk").PerformClick();
        });
        return url;
    }
}
