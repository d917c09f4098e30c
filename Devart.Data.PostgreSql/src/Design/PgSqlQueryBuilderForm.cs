/*
 * Edits a command's SQL text in a dialog built entirely in code. Setting Command copies its
 * CommandText into the editor and lists the connection's table names. Double-clicking a table
 * replaces the text with a SELECT of that table. OK writes the editor's text back into the command
 * as a Text command before the dialog closes. Command must be set before OK is clicked, because
 * the OK handler uses it.
 */
using System.Data;
using System.Windows.Forms;
using Devart.Common.Design;

namespace Devart.Data.PostgreSql.Design
{
  /// <summary>
  /// The command designer's query builder: the command's SQL, with the connection's tables to add a
  /// "SELECT * FROM" of by double-click. OK writes the SQL into the command.
  /// </summary>
  internal class PgSqlQueryBuilderForm : Form, IQueryBuilder
  {
    private IDbCommand command;
    internal readonly TextBox edSql = new TextBox();
    internal readonly ListBox lbTables = new ListBox();

    public PgSqlQueryBuilderForm()
    {
      Text = "Query Builder";
      ClientSize = new System.Drawing.Size(560, 360);
      StartPosition = FormStartPosition.CenterParent;
      edSql.Multiline = true;
      edSql.ScrollBars = ScrollBars.Both;
      edSql.AcceptsReturn = true;
      edSql.SetBounds(8, 8, 376, 312);
      edSql.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      lbTables.SetBounds(392, 8, 160, 312);
      lbTables.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
      // This replaces the editor's text rather than appending to it, so anything already typed is
      // lost.
      lbTables.DoubleClick += delegate { if (lbTables.SelectedItem != null) edSql.Text = "SELECT * FROM " + lbTables.SelectedItem; };
      Button btOK = new Button(), btCancel = new Button();
      btOK.Text = "OK";
      btOK.DialogResult = DialogResult.OK;
      btOK.SetBounds(396, 328, 75, 25);
      btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btOK.Click += delegate { command.CommandText = edSql.Text; command.CommandType = CommandType.Text; };
      btCancel.Text = "Cancel";
      btCancel.DialogResult = DialogResult.Cancel;
      btCancel.SetBounds(477, 328, 75, 25);
      btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      Controls.AddRange(new Control[] { edSql, lbTables, btOK, btCancel });
      CancelButton = btCancel;
    }

    public IDbCommand Command
    {
      get { return command; }
      set
      {
        command = value;
        edSql.Text = command.CommandText;
        lbTables.Items.Clear();
        // Table names load only when the command has a connection. Any exception while reading
        // them leaves the list empty and the dialog still opens.
        if (command.Connection != null)
          try
          {
            lbTables.Items.AddRange(PgSqlDesignUtils.GetTableNames((PgSqlConnection)command.Connection, true).ToArray());
          }
          catch (System.Exception)
          {
          }
      }
    }
  }
}
