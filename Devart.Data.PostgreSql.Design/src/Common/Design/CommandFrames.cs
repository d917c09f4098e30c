/*
 * Two editors that change the command they are given directly. CommandTextFrame shows the
 * command's text and type and lists server objects through virtual hooks that add nothing by
 * default. It reloads the list when the type or the All schemas box changes, and it writes back
 * only when Apply is called. ParametersFrame mirrors the command's Parameters collection by index
 * in a list view. Each edit control writes straight into the selected parameter through Edit,
 * which ignores changes made while a parameter is loading and sets Modified on every change.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace Devart.Common.Design
{
  /// <summary>
  /// A command's text and type, with the server's objects to pick from: tables and views for text and
  /// table commands, stored procedures for procedure commands (this schema's, or all schemas').
  /// Double-clicking an object writes its query (or its name) into the text.
  /// </summary>
  public class CommandTextFrame : UserControl
  {
    protected ComboBox cbCommandType;
    protected TextBox edText;
    protected ListBox lbObjects;
    protected CheckBox cbAllSchemas;
    /// <summary>
    /// Null until Command is set; LoadObjects checks for this because the type box can raise its
    /// event before then.
    /// </summary>
    private IDbCommand command;

    public CommandTextFrame()
    {
      cbCommandType = new ComboBox();
      edText = new TextBox();
      lbObjects = new ListBox();
      cbAllSchemas = new CheckBox();
      cbCommandType.DropDownStyle = ComboBoxStyle.DropDownList;
      // The items are CommandType values, so SelectedItem can be cast straight back in Apply,
      // LoadObjects and PickObject.
      cbCommandType.Items.AddRange(new object[] { CommandType.Text, CommandType.StoredProcedure, CommandType.TableDirect });
      cbCommandType.SetBounds(8, 8, 150, 21);
      cbCommandType.SelectedIndexChanged += delegate { LoadObjects(); };
      edText.Multiline = true;
      edText.ScrollBars = ScrollBars.Both;
      edText.AcceptsReturn = true;
      edText.SetBounds(8, 36, 300, 240);
      edText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      lbObjects.SetBounds(316, 36, 160, 216);
      lbObjects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
      lbObjects.DoubleClick += delegate { PickObject(); };
      cbAllSchemas.Text = "All schemas";
      cbAllSchemas.SetBounds(316, 256, 160, 20);
      cbAllSchemas.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      cbAllSchemas.CheckedChanged += delegate { LoadObjects(); };
      // Sized before the controls join it, so that their anchors keep them where they are laid out.
      Size = new System.Drawing.Size(481, 288);
      Controls.AddRange(new Control[] { cbCommandType, edText, lbObjects, cbAllSchemas });
    }

    /// <summary>
    /// LoadObjects passes an empty list to fill and the All schemas state as allTables; the base
    /// adds nothing.
    /// </summary>
    protected virtual void GetStoredProcList(IDbConnection connection, IList procedures, bool allTables)
    {
    }

    protected virtual void GetTableList(IDbConnection connection, IList tables, bool allTables)
    {
    }

    /// <summary>
    /// The base returns the name unchanged; PickObject wraps the result in a SELECT for text
    /// commands.
    /// </summary>
    protected virtual string QuoteIfNeeded(string name)
    {
      return name;
    }

    public IDbCommand Command
    {
      get { return command; }
      set
      {
        command = value;
        edText.Text = command.CommandText;
        // Assigned after the command, so if the type differs from the one shown, the
        // SelectedIndexChanged this raises reloads the object list for the new command.
        cbCommandType.SelectedItem = command.CommandType;
      }
    }

    /// <summary>Writes the text and the type into the command.</summary>
    public void Apply()
    {
      // Nothing reaches the command until this runs; the editor form calls it before switching
      // tabs, executing or copying back.
      command.CommandText = edText.Text;
      command.CommandType = (CommandType)cbCommandType.SelectedItem;
    }

    private void LoadObjects()
    {
      // Cleared first, so a command without a connection leaves the list empty rather than showing
      // stale names.
      lbObjects.Items.Clear();
      if (command == null || command.Connection == null)
        return;
      ArrayList objects = new ArrayList();
      try
      {
        if ((CommandType)cbCommandType.SelectedItem == CommandType.StoredProcedure)
          GetStoredProcList(command.Connection, objects, cbAllSchemas.Checked);
        else
          GetTableList(command.Connection, objects, cbAllSchemas.Checked);
      }
      catch (Exception e)
      {
        // A listing failure appears as a list entry holding the exception message instead of a
        // dialog.
        objects.Add(e.Message);
      }
      // PickObject acts only on string items, so the hooks' entries are expected to be names.
      lbObjects.Items.AddRange(objects.ToArray());
    }

    private void PickObject()
    {
      string name = lbObjects.SelectedItem as string;
      if (name == null)
        return;
      // For example, picking "orders" for a Text command with the base QuoteIfNeeded gives "SELECT
      // * FROM orders"; for StoredProcedure or TableDirect, the text becomes "orders" alone.
      edText.Text = (CommandType)cbCommandType.SelectedItem == CommandType.Text ? "SELECT * FROM " + QuoteIfNeeded(name) : name;
    }

    internal ListBox Objects
    {
      get { return lbObjects; }
    }
  }

  /// <summary>
  /// A command's parameters: the list of names, Add and Remove, and the selected one's name, type,
  /// direction, size and value.
  /// </summary>
  public class ParametersFrame : UserControl
  {
    protected ListView lvParamName;
    protected Button btAdd;
    protected Button btRemove;
    protected Panel panel1;
    protected Label lbParameterName;
    protected Label lbSize;
    protected TextBox edSize;
    protected CheckBox cbNull;
    protected Label lbValue;
    protected TextBox edValue;
    protected TextBox edName;
    protected ComboBox cbDbType;
    protected ComboBox cbDirection;
    /// <summary>
    /// True while SelectedParameterChanged fills the controls, so the change events they raise pass
    /// through Edit without writing back or setting Modified.
    /// </summary>
    protected bool loadingParam;
    private IDbCommand command;

    public ParametersFrame()
    {
      lvParamName = new ListView();
      btAdd = new Button();
      btRemove = new Button();
      panel1 = new Panel();
      lbParameterName = new Label();
      lbSize = new Label();
      edSize = new TextBox();
      cbNull = new CheckBox();
      lbValue = new Label();
      edValue = new TextBox();
      edName = new TextBox();
      cbDbType = new ComboBox();
      cbDirection = new ComboBox();
      lvParamName.View = View.List;
      lvParamName.MultiSelect = false;
      lvParamName.HideSelection = false;
      lvParamName.SetBounds(8, 24, 152, 220);
      lvParamName.SelectedIndexChanged += delegate { ParameterSelected(); };
      lbParameterName.Text = "Parameters";
      lbParameterName.SetBounds(8, 6, 152, 16);
      btAdd.Text = "Add";
      btAdd.SetBounds(8, 254, 75, 23);
      btAdd.Click += delegate { AddParameter(); };
      btRemove.Text = "Remove";
      btRemove.SetBounds(88, 254, 75, 23);
      btRemove.Click += delegate { RemoveParameter(); };
      panel1.SetBounds(168, 8, 272, 252);
      panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      Label lbName = new Label();
      lbName.Text = "Name";
      lbName.SetBounds(8, 8, 80, 16);
      edName.SetBounds(8, 26, 120, 20);
      // The list item is renamed too, keeping the list view in step with the collection; Edit runs
      // this only with a selection, so SelectedItems[0] exists.
      edName.TextChanged += delegate { Edit(p => { p.ParameterName = edName.Text; lvParamName.SelectedItems[0].Text = edName.Text; }); };
      Label lbType = new Label();
      lbType.Text = "Type";
      lbType.SetBounds(152, 8, 80, 16);
      cbDbType.DropDownStyle = ComboBoxStyle.DropDownList;
      cbDbType.SetBounds(152, 26, 112, 21);
      cbDbType.SelectedIndexChanged += delegate { Edit(p => { SetDbType(SelectedIndex, (Enum)cbDbType.SelectedItem); ParameterDbTypeChanged((Enum)cbDbType.SelectedItem); }); };
      lbValue.Text = "Value";
      lbValue.SetBounds(8, 61, 80, 16);
      edValue.SetBounds(8, 79, 256, 20);
      // The value is stored as the typed string; no conversion to the parameter's type happens
      // here.
      edValue.TextChanged += delegate { Edit(p => p.Value = edValue.Text); };
      cbNull.Text = "Null";
      cbNull.SetBounds(8, 115, 80, 20);
      // Checking Null stores DBNull and disables the value box; unchecking it stores the box's
      // text again.
      cbNull.CheckedChanged += delegate { edValue.Enabled = !cbNull.Checked; Edit(p => p.Value = cbNull.Checked ? (object)DBNull.Value : edValue.Text); };
      lbSize.Text = "Size";
      lbSize.SetBounds(152, 111, 40, 16);
      edSize.SetBounds(192, 111, 72, 20);
      // Text that does not parse is ignored: "40" sets Size to 40, while "4x" leaves Size as it
      // was.
      edSize.TextChanged += delegate { int size; if (int.TryParse(edSize.Text, out size)) Edit(p => ((IDbDataParameter)p).Size = size); };
      Label lbDirection = new Label();
      lbDirection.Text = "Direction";
      lbDirection.SetBounds(8, 143, 80, 16);
      cbDirection.DropDownStyle = ComboBoxStyle.DropDownList;
      cbDirection.SetBounds(8, 161, 136, 21);
      cbDirection.SelectedIndexChanged += delegate { Edit(p => p.Direction = (ParameterDirection)cbDirection.SelectedItem); };
      panel1.Controls.AddRange(new Control[] { lbName, edName, lbType, cbDbType, lbValue, edValue, cbNull, lbSize, edSize, lbDirection, cbDirection });
      Size = new System.Drawing.Size(481, 288);
    }

    protected virtual Enum GetDbType(int index)
    {
      // Returned as Enum so that overrides can expose a provider's own type enumeration; SetDbType
      // and GetDbTypeValues need to agree with it.
      return ((IDataParameter)this[index]).DbType;
    }

    protected virtual void SetDbType(int index, Enum value)
    {
      ((IDataParameter)this[index]).DbType = (DbType)value;
    }

    protected virtual Array GetDbTypeValues()
    {
      // These values fill cbDbType; the base SetDbType casts the chosen one back to DbType.
      return Enum.GetValues(typeof(DbType));
    }

    protected virtual Array GetParameterDirection()
    {
      return Enum.GetValues(typeof(ParameterDirection));
    }

    protected virtual void ParameterDbTypeChanged(Enum type)
    {
    }

    protected virtual void EnableControls(bool enabled)
    {
      // ReadOnly overrides the request, so no parameter can be edited or removed; btAdd is not
      // touched here.
      if (ReadOnly)
        enabled = false;
      foreach (Control control in panel1.Controls)
        control.Enabled = enabled;
      btRemove.Enabled = enabled;
    }

    protected virtual void ClearParameterControls()
    {
      edName.Text = "";
      edValue.Text = "";
      edSize.Text = "";
      cbNull.Checked = false;
      // Both callers here run this with nothing selected, so Edit drops the change events it
      // raises.
      cbDbType.SelectedIndex = -1;
      cbDirection.SelectedIndex = -1;
    }

    protected virtual void SelectedParameterChanged(int index)
    {
      loadingParam = true;
      try
      {
        IDataParameter parameter = (IDataParameter)this[index];
        edName.Text = parameter.ParameterName;
        // Selection matches by boxed enum equality; a type that is not in the combo leaves the
        // previous selection.
        cbDbType.SelectedItem = GetDbType(index);
        cbDirection.SelectedItem = parameter.Direction;
        cbNull.Checked = parameter.Value == DBNull.Value;
        // Both null and DBNull show an empty box; only the Null check box tells them apart.
        edValue.Text = parameter.Value == null || parameter.Value == DBNull.Value ? "" : Convert.ToString(parameter.Value);
        // Size exists only on IDbDataParameter; other parameters show an empty size.
        edSize.Text = parameter is IDbDataParameter ? ((IDbDataParameter)parameter).Size.ToString() : "";
        ParameterDbTypeChanged(GetDbType(index));
      }
      finally
      {
        // Reset in finally, so an exception while loading does not leave every later edit ignored.
        loadingParam = false;
      }
    }

    public bool Modified { get; set; }

    public bool ReadOnly { get; set; }

    public IDbCommand Command
    {
      get { return command; }
      set
      {
        command = value;
        cbDbType.Items.Clear();
        // Rebuilt on each assignment because the virtual sources may differ for each command.
        foreach (object type in GetDbTypeValues())
          cbDbType.Items.Add(type);
        cbDirection.Items.Clear();
        foreach (object direction in GetParameterDirection())
          cbDirection.Items.Add(direction);
        lvParamName.Items.Clear();
        foreach (IDataParameter parameter in command.Parameters)
          lvParamName.Items.Add(parameter.ParameterName);
        ClearParameterControls();
        EnableControls(false);
        // An empty collection leaves the controls cleared and disabled.
        if (lvParamName.Items.Count > 0)
          lvParamName.Items[0].Selected = true;
      }
    }

    public object this[int index]
    {
      // List positions match collection positions because AddParameter and RemoveParameter change
      // both at the same index.
      get { return ((IList)command.Parameters)[index]; }
    }

    public object SelectedParameter
    {
      get { return SelectedIndex < 0 ? null : this[SelectedIndex]; }
    }

    private int SelectedIndex
    {
      get { return lvParamName.SelectedIndices.Count > 0 ? lvParamName.SelectedIndices[0] : -1; }
    }

    private void ParameterSelected()
    {
      if (SelectedIndex < 0)
      {
        ClearParameterControls();
        EnableControls(false);
        return;
      }
      EnableControls(true);
      SelectedParameterChanged(SelectedIndex);
    }

    private void Edit(Action<IDataParameter> change)
    {
      if (loadingParam || SelectedIndex < 0)
        return;
      change((IDataParameter)SelectedParameter);
      // Set after each applied change; nothing here resets it.
      Modified = true;
    }

    private void AddParameter()
    {
      IDataParameter parameter = command.CreateParameter();
      // Starts at count + 1 and counts up past taken names: with p1 and p3 present it tries p3,
      // which is taken, and then uses p4; with no parameters it uses p1.
      int number = command.Parameters.Count + 1;
      while (command.Parameters.Contains("p" + number))
        number++;
      parameter.ParameterName = "p" + number;
      command.Parameters.Add(parameter);
      // The new item is selected, so its defaults load into the edit controls.
      lvParamName.Items.Add(parameter.ParameterName).Selected = true;
      Modified = true;
    }

    private void RemoveParameter()
    {
      int index = SelectedIndex;
      if (index < 0)
        return;
      // Removed at the same index from both, so later positions stay aligned.
      command.Parameters.RemoveAt(index);
      lvParamName.Items.RemoveAt(index);
      Modified = true;
    }
  }
}
