using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Devart.Common.Design
{
  /// <summary>
  /// A component that knows the designer host it is edited in.
  /// </summary>
  public interface IDesignerHostProvider
  {
    IDesignerHost DesignerHost { get; }
  }

  /// <summary>
  /// The base of the providers' connection-string builders: the typed properties of a subclass keep
  /// the builder's key/value pairs through SetValue, under each key's own name.
  /// </summary>
  public class DbConnectionStringBuilder : System.Data.Common.DbConnectionStringBuilder, IDesignerHostProvider
  {
    protected string initializationCommandInternal = "";
    protected string runOnceCommandInternal = "";

    /// <summary>The designer host the builder is edited in, for its editors; not a key of the connection string.</summary>
    [Browsable(false)]
    public IDesignerHost DesignerHost { get; set; }

    /// <summary>Stores a key's value as the connection string shows it; an empty string removes the key.</summary>
    protected void SetValue(string keyword, object value)
    {
      if (value == null || (value is string && (string)value == ""))
        base.Remove(keyword);
      else
        base[keyword] = value is bool ? value.ToString().ToLowerInvariant() : value;
    }

    /// <summary>Whether the other builder names the same connection; loginOnly compares what logs in.</summary>
    public virtual bool EquivalentTo(DbConnectionStringBuilder connectionStringBuilder, bool loginOnly)
    {
      return EquivalentTo(connectionStringBuilder);
    }

    [DisplayName("Initialization Command"), Category("Initialization")]
    [Description("A statement run each time the connection opens.")]
    public string InitializationCommand
    {
      get { return initializationCommandInternal; }
      set
      {
        SetValue("Initialization Command", value);
        initializationCommandInternal = value ?? "";
      }
    }

    [DisplayName("Run Once Command"), Category("Initialization")]
    [Description("A statement run once, when the connection opens for the first time.")]
    public string RunOnceCommand
    {
      get { return runOnceCommandInternal; }
      set
      {
        SetValue("Run Once Command", value);
        runOnceCommandInternal = value ?? "";
      }
    }
  }

  /// <summary>
  /// A builder property as the property grid shows it, with its own read-only state.
  /// </summary>
  public class DbConnectionStringBuildersPropertyDescriptor : PropertyDescriptor
  {
    private readonly Type componentType;
    private readonly Type propertyType;
    private readonly bool isReadOnly;
    private bool disableSettingInManageControlAndServicesDialog;

    public DbConnectionStringBuildersPropertyDescriptor(string name, Type componentType, Type propertyType, bool isReadOnly, Attribute[] attributes)
      : base(name, attributes)
    {
      this.componentType = componentType;
      this.propertyType = propertyType;
      this.isReadOnly = isReadOnly;
    }

    /// <summary>The server explorer's connection dialog leaves such a property alone.</summary>
    public void SetDisableSettingInManageControlAndServicesDialog(bool value)
    {
      disableSettingInManageControlAndServicesDialog = value;
    }

    public override Type ComponentType { get { return componentType; } }
    public override bool IsReadOnly { get { return isReadOnly; } }
    public override Type PropertyType { get { return propertyType; } }

    private PropertyDescriptor Inner
    {
      get { return TypeDescriptor.GetProperties(componentType)[Name]; }
    }

    public override bool CanResetValue(object component) { return Inner.CanResetValue(component); }
    public override object GetValue(object component) { return Inner.GetValue(component); }
    public override void ResetValue(object component) { Inner.ResetValue(component); }
    public override void SetValue(object component, object value) { Inner.SetValue(component, value); }
    public override bool ShouldSerializeValue(object component) { return Inner.ShouldSerializeValue(component); }
  }
}
