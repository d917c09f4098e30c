/*
 * Lets the user edit a copy of a command and copies it back into the component only on OK. Setting
 * Component creates a new instance of the command's runtime type, copies the connection, type,
 * text and parameters into it, and gives that copy to both frames. Switching tabs writes the text
 * frame into the copy and may fetch a stored procedure's parameters. Execute shows rows through an
 * adapter supplied by a subclass. CommandPreviewForm fills a new DataSet from the adapter and
 * shows its first table in a read-only grid.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace Devart.Common.Design
{
  /// <summary>
  /// Edits a command's text and parameters on two tabs. The edits go to a copy of the command
  /// (localCommand), which OK copies back; Execute previews the rows that the copy returns.
  /// </summary>
  public class CommandEditorForm : Form
  {
    protected TabControl tabControl;
    protected Button btExecute;
    protected Button btOK;
    protected Button btCancel;
    protected CommandTextFrame commandTextFrame;
    protected ParametersFrame parametersFrame;
    protected IDbCommand localCommand;
    private IDbCommand command;
    private TabPage tpText;
    private TabPage tpParameters;
    /// <summary>
    /// The procedure text whose parameters were last described or loaded, or null when none were;
    /// TabChanged compares the current text with it so each procedure name is described once.
    /// </summary>
    private string describedText;

    public CommandEditorForm()
    {
      // Runs first because the lines below dock the frames and add them to the tab pages; an
      // override may create derived frames here.
      CreateFrames();
      tabControl = new TabControl();
      tpText = new TabPage("Command Text");
      tpParameters = new TabPage("Parameters");
      btExecute = new Button();
      btOK = new Button();
      btCancel = new Button();
      commandTextFrame.Dock = DockStyle.Fill;
      parametersFrame.Dock = DockStyle.Fill;
      tpText.Controls.Add(commandTextFrame);
      tpParameters.Controls.Add(parametersFrame);
      tabControl.TabPages.AddRange(new TabPage[] { tpText, tpParameters });
      tabControl.Location = new System.Drawing.Point(8, 8);
      tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      tabControl.SelectedIndexChanged += delegate { TabChanged(); };
      btExecute.Text = "Execute";
      btExecute.Size = new System.Drawing.Size(75, 25);
      btExecute.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      btExecute.Click += delegate { Execute(); };
      btOK.Text = "OK";
      btOK.Size = new System.Drawing.Size(75, 25);
      btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btOK.DialogResult = DialogResult.OK;
      // With DialogResult set, the click still raises Click, so Apply copies the edits back before
      // ShowDialog returns OK.
      btOK.Click += delegate { Apply(); };
      btCancel.Text = "Cancel";
      btCancel.Size = new System.Drawing.Size(75, 25);
      btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btCancel.DialogResult = DialogResult.Cancel;
      CancelButton = btCancel;
      StartPosition = FormStartPosition.CenterParent;
    }

    /// <summary>Makes the text and parameters frames; called before anything else in the constructor.</summary>
    protected virtual void CreateFrames()
    {
      commandTextFrame = new CommandTextFrame();
      parametersFrame = new ParametersFrame();
    }

    /// <summary>
    /// Execute passes this result straight to the preview; any exception while filling is caught
    /// there and shown as a message.
    /// </summary>
    protected virtual IDbDataAdapter CreateAdapter()
    {
      return null;
    }

    /// <summary>
    /// Called from TabChanged on the local copy; if it throws, describedText is left alone, so the
    /// next switch to Parameters tries again.
    /// </summary>
    protected virtual void DescribeStoredProc(IDbCommand command)
    {
    }

    protected virtual void ShowCommandPreviewForm(IDbDataAdapter dataAdapter, string selectCommand, object preview)
    {
      new CommandPreviewForm(dataAdapter, selectCommand, preview).ad();
    }

    public object Component
    {
      get { return command; }
      set
      {
        command = (IDbCommand)value;
        // Needs a public parameterless constructor on the command's type; because edits go to this
        // copy, Cancel leaves the component untouched.
        localCommand = (IDbCommand)Activator.CreateInstance(command.GetType());
        CopyCommand(command, localCommand);
        // A command that is already a stored procedure counts as described, so opening the
        // Parameters tab keeps its saved parameters instead of fetching them again.
        describedText = localCommand.CommandType == CommandType.StoredProcedure ? localCommand.CommandText : null;
        commandTextFrame.Command = localCommand;
        parametersFrame.Command = localCommand;
      }
    }

    public void SelectTextTab()
    {
      tabControl.SelectedTab = tpText;
    }

    public void SelectParametersTab()
    {
      tabControl.SelectedTab = tpParameters;
    }

    /// <summary>Leaving the text, a stored procedure named anew gets its parameters from the server.</summary>
    private void TabChanged()
    {
      // Applied first so that the type and text tested below are what the user typed, not what was
      // loaded.
      commandTextFrame.Apply();
      if (tabControl.SelectedTab == tpParameters && localCommand.CommandType == CommandType.StoredProcedure && localCommand.CommandText != describedText)
      {
        try
        {
          DescribeStoredProc(localCommand);
          describedText = localCommand.CommandText;
        }
        catch (Exception e)
        {
          MessageBox.Show(this, e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      // Reassigned on every switch, so the parameter list reloads from the copy and shows any
      // parameters just described.
      parametersFrame.Command = localCommand;
    }

    public void Execute()
    {
      commandTextFrame.Apply();
      try
      {
        // The preview constructor uses the text only for the window title; the adapter decides
        // what runs.
        ShowCommandPreviewForm(CreateAdapter(), localCommand.CommandText, null);
      }
      catch (Exception e)
      {
        MessageBox.Show(this, e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void Apply()
    {
      commandTextFrame.Apply();
      CopyCommand(localCommand, command);
    }

    private static void CopyCommand(IDbCommand source, IDbCommand dest)
    {
      // Gives dest new parameters made by its own CreateParameter and, through reflection on each
      // source parameter's type, copies every readable, writable, non-indexed property; object
      // values are copied as references.
      dest.Connection = source.Connection;
      dest.CommandType = source.CommandType;
      dest.CommandText = source.CommandText;
      // Cleared first, so that copying back on OK replaces the parameters instead of adding them
      // twice.
      dest.Parameters.Clear();
      foreach (IDataParameter parameter in source.Parameters)
      {
        IDataParameter copy = dest.CreateParameter();
        foreach (PropertyInfo property in parameter.GetType().GetProperties())
          if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
            property.SetValue(copy, property.GetValue(parameter, null), null);
        dest.Parameters.Add(copy);
      }
    }
  }

  /// <summary>Shows the rows that a data adapter's select command returns.</summary>
  public class CommandPreviewForm : Form
  {
    private readonly IDbDataAdapter adapter;
    private readonly DataGridView grid = new DataGridView();

    public CommandPreviewForm(IDbDataAdapter adapter, string selectCommand, object preview)
    {
      this.adapter = adapter;
      Text = "Preview: " + selectCommand;
      ClientSize = new System.Drawing.Size(600, 360);
      StartPosition = FormStartPosition.CenterParent;
      grid.Dock = DockStyle.Fill;
      grid.ReadOnly = true;
      grid.AllowUserToAddRows = false;
      Controls.Add(grid);
    }

    /// <summary>Runs the select command and shows its rows in a modal window.</summary>
    public void ad()
    {
      // A new DataSet on each call; with no tables returned, the grid gets no data source.
      DataSet data = new DataSet();
      adapter.Fill(data);
      grid.DataSource = data.Tables.Count > 0 ? data.Tables[0] : null;
      ShowDialog();
    }

    internal DataGridView Grid
    {
      get { return grid; }
    }
  }
}
