using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Devart.Common.Design
{
  public static class SqlCursors
  {
    public static Cursor WaitCursor
    {
      get { return Cursors.WaitCursor; }
    }
  }

  /// <summary>
  /// A property editor that opens a dialog on the edited component (context.Instance) and, on OK,
  /// returns the value that the dialog made.
  /// </summary>
  public abstract class ModalEditor : UITypeEditor
  {
    protected IServiceProvider provider;
    protected Form form;

    protected abstract Form CreateForm(object instance);

    protected abstract object GetValue();

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      return UITypeEditorEditStyle.Modal;
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      this.provider = provider;
      form = CreateForm(context == null ? null : context.Instance);
      try
      {
        IWindowsFormsEditorService service = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
        DialogResult result = service != null ? service.ShowDialog(form) : form.ShowDialog();
        return result == DialogResult.OK ? GetValue() : value;
      }
      finally
      {
        form.Dispose();
        form = null;
      }
    }
  }

  /// <summary>
  /// A property editor that drops down a list of the values that GetValues finds for the component; the
  /// list is made once, or on each drop-down when DynamicValueList is set.
  /// </summary>
  public abstract class ListEditor : UITypeEditor
  {
    private ArrayList values;

    protected abstract void GetValues(object instance, IList values);

    protected virtual bool SortedControl
    {
      get { return false; }
    }

    protected bool DynamicValueList { get; set; }

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      return UITypeEditorEditStyle.DropDown;
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
      if (values == null || DynamicValueList)
      {
        values = new ArrayList();
        GetValues(context.Instance, values);
      }
      ListBox list = new ListBox();
      list.BorderStyle = BorderStyle.None;
      list.Sorted = SortedControl;
      list.Items.AddRange(values.ToArray());
      list.SelectedItem = value;
      list.Click += delegate { service.CloseDropDown(); };
      service.DropDownControl(list);
      return list.SelectedItem ?? value;
    }
  }

  /// <summary>
  /// Drops down the states a connection can be put in (Open, Closed) and returns the one picked.
  /// </summary>
  public class ConnectionStateEditor : UITypeEditor
  {
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      return UITypeEditorEditStyle.DropDown;
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
      ListBox list = new ListBox();
      list.BorderStyle = BorderStyle.None;
      list.Items.AddRange(new object[] { ConnectionState.Open, ConnectionState.Closed });
      list.SelectedItem = value;
      list.Click += delegate { service.CloseDropDown(); };
      service.DropDownControl(list);
      return list.SelectedItem ?? value;
    }
  }

  /// <summary>
  /// Drops down the columns of a command builder's select command, checked as GetCheckedItems says, and
  /// returns the checked ones as a comma list ("-quoted where the name needs it).
  /// </summary>
  public abstract class CommandBuilderFieldsEditor : UITypeEditor
  {
    protected abstract string[] GetCheckedItems(object instance);

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      return UITypeEditorEditStyle.DropDown;
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      DbCommandBuilder builder = (DbCommandBuilder)context.Instance;
      if (builder.DataAdapter == null || builder.DataAdapter.SelectCommand == null)
        return value;
      ArrayList checkedItems = new ArrayList();
      foreach (string item in GetCheckedItems(builder))
        checkedItems.Add(item.Trim('"'));
      CheckedListBox list = new CheckedListBox();
      list.BorderStyle = BorderStyle.None;
      list.CheckOnClick = true;
      foreach (string column in GetColumns(builder.DataAdapter.SelectCommand))
        list.Items.Add(column, checkedItems.Contains(column));
      ((IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService))).DropDownControl(list);
      ArrayList result = new ArrayList();
      foreach (string column in list.CheckedItems)
        result.Add(NeedsQuotes(column) ? '"' + column + '"' : column);
      return string.Join(",", (string[])result.ToArray(typeof(string)));
    }

    private static string[] GetColumns(IDbCommand select)
    {
      bool wasOpen = select.Connection.State == ConnectionState.Open;
      select.Connection.Open();
      try
      {
        using (IDataReader reader = select.ExecuteReader(CommandBehavior.SchemaOnly))
        {
          string[] columns = new string[reader.FieldCount];
          for (int i = 0; i < columns.Length; i++)
            columns[i] = reader.GetName(i);
          return columns;
        }
      }
      finally
      {
        if (!wasOpen)
          select.Connection.Close();
      }
    }

    private static bool NeedsQuotes(string name)
    {
      foreach (char c in name)
        if (!(char.IsLower(c) || char.IsDigit(c) || c == '_'))
          return true;
      return false;
    }
  }

  /// <summary>
  /// The command builder's refreshing fields: the columns checked are those that the user named.
  /// </summary>
  public abstract class CommandBuilderRefreshingFieldsEditor : CommandBuilderFieldsEditor
  {
    protected abstract string[] GetUserCheckedItems(object instance);

    protected override string[] GetCheckedItems(object instance)
    {
      return GetUserCheckedItems(instance);
    }
  }
}
