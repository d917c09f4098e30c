using System;
using System.CodeDom;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Windows.Forms;

namespace Devart.Common.Design
{
  /// <summary>
  /// The designer of a script component: its verb opens the script editor on the component.
  /// </summary>
  public abstract class DbScriptDesigner : ComponentDesigner
  {
    private DesignerVerbCollection verbs;

    protected abstract Form CreateForm();

    protected virtual void CreateVerbs(DesignerVerbCollection verbs)
    {
      verbs.Add(new DesignerVerb("Script Editor...", delegate { EditScript(); }));
    }

    public override DesignerVerbCollection Verbs
    {
      get
      {
        if (verbs == null)
        {
          verbs = new DesignerVerbCollection();
          CreateVerbs(verbs);
        }
        return verbs;
      }
    }

    public void EditScript()
    {
      using (DbScriptEditorFormBase form = (DbScriptEditorFormBase)CreateForm())
      {
        form.Component = Component;
        if (form.ShowDialog() == DialogResult.OK)
        {
          IComponentChangeService changes = (IComponentChangeService)GetService(typeof(IComponentChangeService));
          if (changes != null)
            changes.OnComponentChanged(Component, null, null, null);
        }
      }
    }
  }

  /// <summary>
  /// Edits a copy of a script component's text; OK copies it back.
  /// </summary>
  public abstract class DbScriptEditorFormBase : Form
  {
    protected Button btOK;
    protected Button btCancel;
    protected TextBox edScript;
    private DbScript component;
    private DbScript script;

    protected DbScriptEditorFormBase()
    {
      edScript = new TextBox();
      btOK = new Button();
      btCancel = new Button();
      edScript.Multiline = true;
      edScript.ScrollBars = ScrollBars.Both;
      edScript.AcceptsReturn = true;
      edScript.AcceptsTab = true;
      edScript.WordWrap = false;
      edScript.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
      edScript.SetBounds(8, 8, 488, 256);
      edScript.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      btOK.Text = "OK";
      btOK.DialogResult = DialogResult.OK;
      btOK.SetBounds(336, 272, 75, 25);
      btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btOK.Click += delegate { script.ScriptText = edScript.Text; CopyScript(script, component); };
      btCancel.Text = "Cancel";
      btCancel.DialogResult = DialogResult.Cancel;
      btCancel.SetBounds(416, 272, 75, 25);
      btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      CancelButton = btCancel;
      StartPosition = FormStartPosition.CenterParent;
      Controls.Add(edScript);
    }

    protected abstract DbScript CreateScript();

    protected abstract void CopyScript(DbScript source, DbScript dest);

    public object Component
    {
      get { return component; }
      set
      {
        component = (DbScript)value;
        script = CreateScript();
        CopyScript(component, script);
        edScript.Text = script.ScriptText;
      }
    }
  }

  /// <summary>
  /// Serializes a command component as the serializer of its base type does.
  /// </summary>
  public abstract class DbCommandSerializer : CodeDomSerializer
  {
    protected abstract Type GetSerializedType();

    private CodeDomSerializer BaseSerializer(IDesignerSerializationManager manager)
    {
      return (CodeDomSerializer)manager.GetSerializer(GetSerializedType().BaseType, typeof(CodeDomSerializer));
    }

    public override object Serialize(IDesignerSerializationManager manager, object value)
    {
      return BaseSerializer(manager).Serialize(manager, value);
    }

    public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
    {
      return BaseSerializer(manager).Deserialize(manager, codeObject);
    }
  }

  /// <summary>A dialog that edits a command's text.</summary>
  public interface IQueryBuilder
  {
    IDbCommand Command { get; set; }
  }

  /// <summary>
  /// The designer of a command component. Its verbs: the query builder on the command's text, the
  /// parameters derived from the command, and a data adapter made over the command.
  /// </summary>
  public abstract class CommandDesignerBase : ComponentDesigner
  {
    protected abstract Form CreateQueryBuilderDialog();

    protected abstract IDbDataAdapter CreateDataAdapter();

    public abstract void DeriveParameters(IDbCommand command);

    /// <summary>The characters that begin a parameter's name in a command's text.</summary>
    protected virtual char[] ParameterPrefixes
    {
      get { return new char[] { ':' }; }
    }

    public override DesignerVerbCollection Verbs
    {
      get
      {
        return new DesignerVerbCollection(new DesignerVerb[] {
          new DesignerVerb("Query Builder...", delegate { ShowQueryBuilder(); }),
          new DesignerVerb("Derive Parameters", delegate { DeriveParameters(); }),
          new DesignerVerb("Create DataAdapter", delegate { CreateAdapter(); }) });
      }
    }

    private IDbCommand Command
    {
      get { return (IDbCommand)Component; }
    }

    public void ShowQueryBuilder()
    {
      using (Form dialog = CreateQueryBuilderDialog())
      {
        ((IQueryBuilder)dialog).Command = Command;
        if (dialog.ShowDialog() == DialogResult.OK)
          Changed();
      }
    }

    /// <summary>
    /// A stored procedure's parameters come from the server; a text command gets a parameter for each name
    /// after a parameter prefix that it does not have yet (quoted text and :: casts aside).
    /// </summary>
    public void DeriveParameters()
    {
      IDbCommand command = Command;
      if (command.CommandType == CommandType.StoredProcedure)
        DeriveParameters(command);
      else
      {
        string text = command.CommandText ?? "";
        char quote = '\0';
        for (int i = 0; i < text.Length; i++)
        {
          char c = text[i];
          if (quote != '\0')
          {
            if (c == quote) quote = '\0';
            continue;
          }
          if (c == '\'' || c == '"')
            quote = c;
          else if (c == ':' && i + 1 < text.Length && text[i + 1] == ':')
            i++;
          else if (Array.IndexOf(ParameterPrefixes, c) >= 0)
          {
            int start = i + 1;
            while (i + 1 < text.Length && (char.IsLetterOrDigit(text[i + 1]) || text[i + 1] == '_'))
              i++;
            string name = text.Substring(start, i + 1 - start);
            if (name.Length > 0 && !command.Parameters.Contains(name))
            {
              IDbDataParameter parameter = command.CreateParameter();
              parameter.ParameterName = name;
              command.Parameters.Add(parameter);
            }
          }
        }
      }
      Changed();
    }

    /// <summary>A data adapter whose select command is this command, added to the designer's container.</summary>
    public IDbDataAdapter CreateAdapter()
    {
      IDbDataAdapter adapter = CreateDataAdapter();
      adapter.SelectCommand = Command;
      IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
      if (host != null)
        host.Container.Add((IComponent)adapter);
      return adapter;
    }

    private void Changed()
    {
      IComponentChangeService changes = (IComponentChangeService)GetService(typeof(IComponentChangeService));
      if (changes != null)
        changes.OnComponentChanged(Component, null, null, null);
    }
  }
}
