/*
 * A WinForms editor frame for PgSqlParameter collections, built on the shared ParametersFrame. It
 * maps the base class's generic type hooks onto PgSqlType and enables the size controls only for
 * length-bearing types. It also adds a row type name combo box that is enabled only for Row
 * parameters. The combo box list is loaded lazily on drop-down through the connection's "Types"
 * schema collection. Typed or selected names go into the selected parameter's RowTypeName unless
 * loadingParam is set while a parameter is being displayed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Devart.Common.Design;

namespace Devart.Data.PostgreSql.Design
{
	internal class PgSqlParametersFrame : ParametersFrame
	{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lbObjectTypeName;
    private System.Windows.Forms.CheckBox cbAllTypes;
    private System.Windows.Forms.ComboBox cbObjectTypeName;
    /// <summary>
    /// Set only in UpdateTypesList's catch block; while true, that method returns before clearing
    /// or loading anything.
    /// </summary>
    private bool refreshEnum = false;
    /// <summary>
    /// When true, GetDbTypeValues removes a fixed group of types from the choices it offers.
    /// </summary>
    private bool needFilter = false;

    public PgSqlParametersFrame() : base()
    {
      InitializeComponent();
      // Keeps the parameter-name label behind controls added by InitializeComponent.
      lbParameterName.SendToBack();
    }
    private void InitializeComponent()
    {
        this.lbObjectTypeName = new System.Windows.Forms.Label();
        this.cbAllTypes = new System.Windows.Forms.CheckBox();
        this.cbObjectTypeName = new System.Windows.Forms.ComboBox();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // lvParamName
        // 
        this.lvParamName.Size = new System.Drawing.Size(152, 220);
        // 
        // btRemove
        // 
        this.btRemove.Location = new System.Drawing.Point(88, 254);
        // 
        // btAdd
        // 
        this.btAdd.Location = new System.Drawing.Point(8, 254);
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.cbObjectTypeName);
        this.panel1.Controls.Add(this.cbAllTypes);
        this.panel1.Controls.Add(this.lbObjectTypeName);
        this.panel1.Size = new System.Drawing.Size(272, 252);
        // 
        // lbSize
        // 
        this.lbSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
        this.lbSize.Location = new System.Drawing.Point(152, 111);
        // 
        // edSize
        // 
        this.edSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        // 
        // cbNull
        // 
        this.cbNull.Location = new System.Drawing.Point(8, 115);
        // 
        // lbValue
        // 
        this.lbValue.Location = new System.Drawing.Point(8, 61);
        // 
        // lbObjectTypeName
        // 
        this.lbObjectTypeName.AutoSize = true;
        this.lbObjectTypeName.Enabled = false;
        this.lbObjectTypeName.Location = new System.Drawing.Point(8, 207);
        this.lbObjectTypeName.Name = "lbObjectTypeName";
        this.lbObjectTypeName.Size = new System.Drawing.Size(97, 14);
        this.lbObjectTypeName.TabIndex = 16;
        this.lbObjectTypeName.Text = "Object Type Name";
        // 
        // cbAllTypes
        // 
        this.cbAllTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.cbAllTypes.Enabled = false;
        this.cbAllTypes.Location = new System.Drawing.Point(152, 223);
        this.cbAllTypes.Name = "cbAllTypes";
        this.cbAllTypes.TabIndex = 18;
        this.cbAllTypes.Text = "All Types";
        this.cbAllTypes.CheckedChanged += new System.EventHandler(this.cbAllTypes_CheckedChanged);
        // 
        // cbObjectTypeName
        // 
        this.cbObjectTypeName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.cbObjectTypeName.Enabled = false;
        this.cbObjectTypeName.Sorted = true;
        this.cbObjectTypeName.Location = new System.Drawing.Point(8, 223);
        this.cbObjectTypeName.Name = "cbObjectTypeName";
        this.cbObjectTypeName.Size = new System.Drawing.Size(136, 21);
        this.cbObjectTypeName.TabIndex = 17;
        this.cbObjectTypeName.DropDown += new System.EventHandler(this.UpdateTypesList);
        this.cbObjectTypeName.TextChanged += new System.EventHandler(this.cbObjectTypeName_TextChanged);
        this.cbObjectTypeName.SelectedIndexChanged += new System.EventHandler(this.cbObjectTypeName_SelectedIndexChanged);
        this.cbObjectTypeName.Leave += new System.EventHandler(this.cbObjectTypeName_Leave);
        // 
        // PgSqlParametersFrame
        // 
        this.Controls.Add(this.btRemove);
        this.Controls.Add(this.btAdd);
        this.Controls.Add(this.lbParameterName);
        this.Controls.Add(this.lvParamName);
        this.Controls.Add(this.panel1);
        this.Name = "PgSqlParametersFrame";
        this.Size = new System.Drawing.Size(481, 288);
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #region Methods
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    protected override System.Enum GetDbType(int index)
    {
      // The index addresses Command.Parameters through IList, so an element that is not a
      // PgSqlParameter makes the cast throw InvalidCastException.
      return ((PgSqlParameter)((IList)Command.Parameters)[index]).PgSqlType;
    }

    protected override void SetDbType(int index, System.Enum value)
    {
      ((PgSqlParameter)((IList)Command.Parameters)[index]).PgSqlType = (PgSqlType)value;
    }
    
    protected override void EnableControls(bool enabled)
    {
      // A read-only frame always disables its controls, whatever the caller passes.
      if (ReadOnly)
        enabled = false;
      base.EnableControls(enabled);
      cbAllTypes.Enabled = enabled;
      cbObjectTypeName.Enabled = enabled;
      lbObjectTypeName.Enabled = enabled;
    }
    
    protected override Array GetParameterDirection()
    {
      // The elements are boxed ParameterDirection values in this order, which is the order the
      // choices are offered in.
      return new object[] {
                                        ParameterDirection.Input,
                                        ParameterDirection.Output,
                                        ParameterDirection.InputOutput,
                                        ParameterDirection.ReturnValue
                                      };
    }
    
    protected override void ParameterDbTypeChanged(Enum type)
    {
      // Example: VarChar enables the size controls, and because it is not Row it also clears and
      // disables the row type controls. Row does the reverse and leaves size disabled.
      PgSqlType pgType = (PgSqlType)type;
      
      bool isRowType = (pgType == PgSqlType.Row);
      
      // Size is editable only for these length-bearing types.
      lbSize.Enabled = (pgType == PgSqlType.Char || pgType == PgSqlType.VarChar || pgType == PgSqlType.Text ||
        pgType == PgSqlType.Xml || pgType == PgSqlType.Bit || pgType == PgSqlType.VarBit);
      edSize.Enabled = lbSize.Enabled;

      // Clearing the row type name when the type changes away from Row stops a stale name from
      // being saved.
      if (!isRowType) cbObjectTypeName.Text = "";
      lbObjectTypeName.Enabled = isRowType;
      cbObjectTypeName.Enabled = isRowType;
      cbAllTypes.Enabled = isRowType;  
    }
    
    protected override void ClearParameterControls()
    {
      // Resets the two controls this frame adds, then lets the base class reset its own.
      cbObjectTypeName.Text = "";
      cbAllTypes.Checked = false;
      base.ClearParameterControls();
    }
    
    protected override void SelectedParameterChanged(int index)
    {
      // The base class runs first, and the row type controls are then set from the parameter at
      // the same index.
      base.SelectedParameterChanged(index);
      // loadingParam suppresses the combo box handlers, so filling the controls does not write
      // back to the parameter or set Modified.
      loadingParam = true;
      
      try
      {
        PgSqlType pgType = ((PgSqlParameter)this[index]).PgSqlType;
        PgSqlParameter param = ((PgSqlParameter)this[index]);
        // Only Row parameters show their RowTypeName; any other type shows an empty, disabled
        // combo box.
        if (pgType == PgSqlType.Row)
        {
          cbObjectTypeName.Text = param.RowTypeName;
          cbObjectTypeName.Enabled = true;
          cbAllTypes.Enabled = true;
        }
        else
        {
          cbObjectTypeName.Text = "";
          cbObjectTypeName.Enabled = false;
          cbAllTypes.Enabled = false;
        }
      }
      finally
      {
      	loadingParam = false;
      }
    }
    
    protected override Array GetDbTypeValues()
    {
      // With filtering off, every PgSqlType value is returned unchanged.
      Array tmp = Enum.GetValues(typeof(PgSqlType));
      // When filtering, the listed types are dropped from the choices and all other PgSqlType
      // values are kept in enum order.
      if (needFilter)
      {
        ArrayList result = new ArrayList();
        foreach (PgSqlType PgType in tmp)
        {
          switch (PgType)
          {
            case PgSqlType.Char:
            case PgSqlType.Bit:
            case PgSqlType.VarBit:
            case PgSqlType.Uuid:
              break;
            default :
              // Values that pass the outer switch are checked again, and only those missing from
              // both lists are added. For example, Int4 is kept, while Char and Text are both
              // dropped.
              switch (PgType)
              {
                  case PgSqlType.Text:
                  case PgSqlType.Xml:
                  case PgSqlType.ByteA:
                  case PgSqlType.Time:
                  case PgSqlType.TimeTZ:
                  case PgSqlType.Interval:
                  case PgSqlType.Date:
                  case PgSqlType.Money:
                  case PgSqlType.TimeStamp:
                  case PgSqlType.Box:
                  case PgSqlType.Circle:
                  case PgSqlType.Line:
                  case PgSqlType.LSeg:
                  case PgSqlType.Path:
                  case PgSqlType.Point:
                  case PgSqlType.Polygon:
                  case PgSqlType.Int4Range:
                  case PgSqlType.Int8Range:
                  case PgSqlType.NumRange:
                  case PgSqlType.TsRange:
                  case PgSqlType.TsTzRange:
                  case PgSqlType.DateRange:
                      break;
                  default:
                      result.Add(PgType);
                      break;
              }
              break;
          }
        }
        return result.ToArray(typeof(PgSqlType));
      }
      return tmp;
    }
    #endregion

    private void cbAllTypes_CheckedChanged(object sender, System.EventArgs e)
    {
      // The list is rebuilt on the next drop-down so it matches the new schema scope.
      cbObjectTypeName.Items.Clear();
    }
    
    private void UpdateTypesList(object sender, EventArgs e)
    {
      // After one failed load, drop-downs never query again for the lifetime of the frame.
      if (refreshEnum)
        return;
      cbObjectTypeName.Items.Clear();
      try
      {
        cbObjectTypeName.Cursor = Cursors.WaitCursor;
        // Without a connection the list simply stays empty after the clear above.
        if (Command.Connection != null)
        {
          // A closed connection is opened here and is not closed again afterwards.
          if (Command.Connection.State != ConnectionState.Open)
            Command.Connection.Open();
          string schemaName = null;
          // Example: unchecked, the schema restriction is whatever current_schema() returns, such
          // as "public", and entries are bare type names. Checked, "%" matches every schema and
          // entries become "schema.name".
          if (cbAllTypes.Checked)
            schemaName = "%";
          else
          {
            PgSqlCommand cmd = new PgSqlCommand("select current_schema()", (PgSqlConnection)Command.Connection);
            schemaName = (string)cmd.ExecuteScalar();
          }
          string[] restrictions = new string[4];
          restrictions[0] = schemaName;
          restrictions[1] = "%";
          restrictions[2] = "%";
          // The restriction "c" limits the query to composite types, which are the valid row type
          // names.
          restrictions[3] = "c";
          DataTable enumTypes = ((PgSqlConnection)Command.Connection).GetSchema("Types", restrictions);
          // An early return still runs the finally block, so the cursor is restored.
          if (enumTypes == null)
            return;
          for (int i = 0; i < enumTypes.Rows.Count; i++)
          {
            schemaName = enumTypes.Rows[i]["schema"] as string;
            string typeName = enumTypes.Rows[i]["name"] as string;
            string fullTypeName;
            // A row with an empty schema value falls back to the bare type name even when all
            // types are listed.
            if (cbAllTypes.Checked && !Devart.Common.Utils.IsEmpty(schemaName))
              fullTypeName = schemaName + "." + typeName;
            else
              fullTypeName = typeName;
            cbObjectTypeName.Items.Add(fullTypeName);
          }
        }
      }
      catch
      {
        // Errors are swallowed so an unreachable server does not break the editor; the list stays
        // empty.
        refreshEnum = true;
      }
      finally
      {
        cbObjectTypeName.Cursor = Cursors.Default;
      }
    }
    
    private void cbObjectTypeName_Leave(object sender, EventArgs e)
    {
      // Leaving the combo box writes the text but does not set Modified; the two handlers below
      // both do.
      if (loadingParam)
        return;
      // A disabled combo box means the parameter is not a Row type, so RowTypeName is left
      // untouched.
      if (cbObjectTypeName.Enabled)
        ((PgSqlParameter)SelectedParameter).RowTypeName = cbObjectTypeName.Text;
    }
    
    private void cbObjectTypeName_TextChanged(object sender, EventArgs e)
    {
      if (loadingParam)
        return;
      // Modified is set even when the combo box is disabled and nothing was written.
      if (cbObjectTypeName.Enabled)
        ((PgSqlParameter)SelectedParameter).RowTypeName = cbObjectTypeName.Text;
      Modified = true;
    }
    
    private void cbObjectTypeName_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (loadingParam)
        return;
      // Selecting a list item writes its text, which may include a schema prefix when All Types is
      // checked.
      if (cbObjectTypeName.Enabled)
        ((PgSqlParameter)SelectedParameter).RowTypeName = cbObjectTypeName.Text;
      Modified = true;
    }
  }
}
