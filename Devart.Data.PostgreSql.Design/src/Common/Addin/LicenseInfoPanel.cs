/*
 * ShowData rebuilds a four-column TableLayoutPanel from a DataTable with Type, Project,
 * Description and Action columns. It adds a bold header row, then one row per message. The last
 * cell of a row is a "Fix" button when its Action is not Nop, and an empty label otherwise.
 * SetActionHandler's handler is attached to each button as it is created, so it must be set before
 * ShowData; buttons already made keep the earlier handler. Each button's Tag carries its DataRow
 * so the handler can tell which message was clicked.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Common.Design;

namespace Devart.Common.Addin
{
  /// <summary>
  /// The licence information's messages as a table: severity, project and description, with a button for
  /// each message that offers a fix. A button's Tag holds its message's row.
  /// </summary>
  internal class LicenseInfoPanel : UserControl
  {
    public TableLayoutPanel dataGridView2;
    private EventHandler actionHandler;

    public LicenseInfoPanel()
    {
      dataGridView2 = new TableLayoutPanel();
      dataGridView2.AutoSize = true;
      dataGridView2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      dataGridView2.ColumnCount = 4;
      for (int i = 0; i < 4; i++)
        dataGridView2.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      dataGridView2.BackColor = Color.White;
      Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      AutoScroll = true;
      Controls.Add(dataGridView2);
    }

    public void SetActionHandler(EventHandler handler)
    {
      actionHandler = handler;
    }

    public void ShowData(DataTable data)
    {
      // Clearing the controls and row styles lets a second call start from an empty table.
      dataGridView2.SuspendLayout();
      dataGridView2.Controls.Clear();
      dataGridView2.RowStyles.Clear();
      AddRow(Bold("Type"), Bold("Project"), Bold("Description"), new Label());
      foreach (DataRow row in data.Rows)
      {
        // A Project value that is not an EnvDTE.Project, such as DBNull, shows an empty name.
        EnvDTE.Project project = row["Project"] as EnvDTE.Project;
        Control action = new Label();
        // Action and Type are stored as ints and cast to their enums; Type's enum name becomes the
        // text shown.
        if ((BuildActionKind)(int)row["Action"] != BuildActionKind.Nop)
        {
          Button button = new Button();
          button.Text = "Fix";
          button.Tag = row;
          button.Click += actionHandler;
          action = button;
        }
        AddRow(Cell(((MessageSeverity)(int)row["Type"]).ToString()), Cell(project == null ? "" : project.Name), Cell((string)row["Description"]), action);
      }
      dataGridView2.ResumeLayout();
    }

    public void HideInternalBorders(bool hide)
    {
      dataGridView2.CellBorderStyle = hide ? TableLayoutPanelCellBorderStyle.None : TableLayoutPanelCellBorderStyle.Single;
    }

    private void AddRow(params Control[] cells)
    {
      // The panel places the cells left to right across its four columns, so every call must pass
      // exactly four controls to keep the rows aligned.
      dataGridView2.RowStyles.Add(new RowStyle(SizeType.AutoSize));      foreach (Control cell in cells)
        dataGridView2.Controls.Add(cell);
    }

    private static Label Cell(string text)
    {
      Label label = new Label();
      label.AutoSize = true;
      // Width capped at 420 with height 0 (no limit), so long text wraps onto more lines and the
      // label grows taller.
      label.MaximumSize = new Size(420, 0);
      label.Text = text;
      return label;
    }

    private static Label Bold(string text)
    {
      Label label = Cell(text);
      label.Font = new Font(label.Font, FontStyle.Bold);
      return label;
    }
  }
}
