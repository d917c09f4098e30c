/*
 * Edits a PgSqlConnection's connection string through one PgSqlConnectionStringBuilder shared by
 * the text boxes and the property grid. Leaving a box copies all boxes into the builder
 * (ToBuilder). A grid edit copies the builder back into the boxes (FromBuilder). Component must be
 * set before OK is used, since it loads the builder and OK writes the result to that connection.
 * Test and the database list each open a temporary connection built from the current builder
 * string.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Devart.Common.Design;

namespace Devart.Data.PostgreSql.Design
{
  /// <summary>
  /// The connection dialog: host, port, user, password, database (listed from the server) and schema,
  /// every other key in the property grid below, and a Test button. OK writes the connection string.
  /// </summary>
  internal class PgSqlConnectionStringForm : Form
  {
    private readonly IDesignerHost designerHost;
    /// <summary>
    /// Stays null until Component is set, and the OK handler dereferences it.
    /// </summary>
    private PgSqlConnection component;
    /// <summary>
    /// Replaced when Component is set. The grid shows whichever instance FromBuilder last assigned
    /// to it.
    /// </summary>
    private PgSqlConnectionStringBuilder builder = new PgSqlConnectionStringBuilder();
    internal readonly TextBox edHost = new TextBox(), edPort = new TextBox(), edUser = new TextBox(), edPassword = new TextBox(), edSchema = new TextBox();
    internal readonly ComboBox cbDatabase = new ComboBox();
    internal readonly PropertyGrid pgAdvanced = new PropertyGrid();
    internal readonly Button btTest = new Button(), btOK = new Button(), btCancel = new Button();

    public PgSqlConnectionStringForm(IDesignerHost host)
    {
      designerHost = host;
      Text = "PgSqlConnection Editor";
      ClientSize = new System.Drawing.Size(440, 470);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      StartPosition = FormStartPosition.CenterParent;
      edPassword.UseSystemPasswordChar = true;
      // Each of the six rows is 28 pixels high, so the loop ends with y = 12 + 6 * 28 = 180, where
      // the property grid starts.
      int y = 12;
      foreach (var field in new Tuple<string, Control>[] { Tuple.Create("Host", (Control)edHost), Tuple.Create("Port", (Control)edPort),
        Tuple.Create("User Id", (Control)edUser), Tuple.Create("Password", (Control)edPassword), Tuple.Create("Database", (Control)cbDatabase),
        Tuple.Create("Schema", (Control)edSchema) })
      {
        Label label = new Label();
        label.Text = field.Item1;
        label.SetBounds(12, y + 3, 90, 16);
        field.Item2.SetBounds(108, y, 320, 20);
        // Keeps the builder, and through Refresh the grid, in step with what was typed.
        field.Item2.Leave += delegate { ToBuilder(); };
        Controls.Add(label);
        Controls.Add(field.Item2);
        y += 28;
      }
      // Listed on entering the box: a list filled only as it drops down shows empty the first time under Mono.
      cbDatabase.Enter += delegate { ListDatabases(); };
      pgAdvanced.SetBounds(12, y, 416, 260);
      pgAdvanced.ToolbarVisible = false;
      // Copies the grid's edit into the boxes and hands the builder to the grid again.
      pgAdvanced.PropertyValueChanged += delegate { FromBuilder(); };
      btTest.Text = "Test";
      btTest.SetBounds(12, 436, 75, 25);
      btTest.Click += delegate { Test(); };
      btOK.Text = "OK";
      btOK.SetBounds(272, 436, 75, 25);
      btOK.DialogResult = DialogResult.OK;
      // ToBuilder runs first so a box still being edited is included, for example when Enter
      // triggers the AcceptButton without focus leaving the box.
      btOK.Click += delegate { ToBuilder(); component.ConnectionString = builder.ConnectionString; };
      btCancel.Text = "Cancel";
      btCancel.SetBounds(353, 436, 75, 25);
      btCancel.DialogResult = DialogResult.Cancel;
      Controls.AddRange(new Control[] { pgAdvanced, btTest, btOK, btCancel });
      AcceptButton = btOK;
      CancelButton = btCancel;
    }

    public object Component
    {
      get { return component; }
      set
      {
        // Any value that is not a PgSqlConnection fails at this cast.
        component = (PgSqlConnection)value;
        builder = new PgSqlConnectionStringBuilder(component.ConnectionString);
        // A password that the component holds but its connection string lacks is carried into the
        // builder, so the dialog shows it and OK writes it back.
        if (builder.Password.Length == 0 && !string.IsNullOrEmpty(component.Password))
          builder.Password = component.Password;
        FromBuilder();
      }
    }

    private void FromBuilder()
    {
      edHost.Text = builder.Host;
      edPort.Text = builder.Port.ToString();
      edUser.Text = builder.UserId;
      edPassword.Text = builder.Password;
      cbDatabase.Text = builder.Database;
      edSchema.Text = builder.Schema;
      builder.DesignerHost = designerHost;
      pgAdvanced.SelectedObject = builder;
    }

    internal void ToBuilder()
    {
      builder.Host = edHost.Text;
      int port;
      // The port changes only when the text parses. For "abc", the builder keeps its previous
      // port.
      if (int.TryParse(edPort.Text, out port))
        builder.Port = port;
      builder.UserId = edUser.Text;
      builder.Password = edPassword.Text;
      builder.Database = cbDatabase.Text;
      builder.Schema = edSchema.Text;
      // Redraws the grid so it shows the values just copied in.
      pgAdvanced.Refresh();
    }

    private void ListDatabases()
    {
      // Uses the boxes' current values, so the list comes from the server just typed in.
      ToBuilder();
      cbDatabase.Items.Clear();
      try
      {
        using (PgSqlConnection connection = new PgSqlConnection(builder.ConnectionString))
        {
          connection.Open();
          // Lists only databases that accept connections, sorted by name (ORDER BY 1 is the first
          // column). Any failure leaves the list empty.
          PgSqlDataReader reader = new PgSqlCommand("SELECT datname FROM pg_database WHERE datallowconn ORDER BY 1", connection).ExecuteReader();
          while (reader.Read())
            cbDatabase.Items.Add(reader.GetString(0));
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Shows, and returns, either the server version of a successful connection or the exception's
    /// message.
    /// </summary>
    internal string Test()
    {
      ToBuilder();
      string result;
      try
      {
        using (PgSqlConnection connection = new PgSqlConnection(builder.ConnectionString))
        {
          connection.Open();
          result = "Connected to " + connection.ServerVersion;
        }
      }
      catch (Exception e)
      {
        result = e.Message;
      }
      MessageBox.Show(this, result, Text);
      return result;
    }
  }
}
