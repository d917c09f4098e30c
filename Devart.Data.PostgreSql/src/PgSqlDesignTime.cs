/*
 * Adds the design-time side of the PostgreSQL provider to its runtime classes. This covers
 * properties stored in the connection string (Schema, Charset, SSL options and a settable
 * Database), schema collections, parameter derivation for stored functions, a command builder and
 * a script component. All the connection-string properties read and write through GetKey and
 * SetKey. SetKey closes an open connection, so a change takes effect at the next Open.
 * PgSqlDesignTimeProvider is attached by attribute to PgSqlConnection and PgSqlCommand, and wraps
 * their type descriptors to add editors named by assembly-qualified strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing.Design;
using System.Linq;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Devart.Data.PostgreSql.Design")]

namespace Devart.Common
{
  /// <summary>A script of SQL statements that a provider's script component runs.</summary>
  public abstract class DbScript : Component
  {
    public abstract string ScriptText { get; set; }
  }
}

namespace Devart.Data.PostgreSql
{
  // What the design-time editors ask of the runtime: the connection's schema and catalogue collections,
  // a stored procedure's parameters and call, the command builder, and the connection options' enums.

  public enum ProtocolVersion { Undefined, Ver20, Ver30 }

  /// <summary>
  /// When no SSL mode key is present, the SslOptions getter returns Disable, and setting Disable
  /// removes the key.
  /// </summary>
  public enum SslMode { Disable, Allow, Prefer, Require }

  public enum TransactionErrorBehavior { None, RollbackTransaction }

  public enum TargetSession { SuppressLoadBalancing = 0, Any, PreferStandby, PreferPrimary, Primary, Standby }

  /// <summary>
  /// The editors that Visual Studio's property grid opens for the connection's and the command's
  /// properties, and the connection's Database as a property that can be set.
  /// </summary>
  [TypeDescriptionProvider(typeof(PgSqlDesignTimeProvider))]
  public partial class PgSqlConnection
  {
    /// <summary>
    /// Created on first access to SslOptions and kept from then on. It holds no settings of its
    /// own, only this connection.
    /// </summary>
    private SslOptions sslOptions;

    /// <summary>A key of the connection string ("" when absent); setting it rewrites that key and keeps the password.</summary>
    internal string GetKey(params string[] names)
    {
      // Names are tried in the given order and the first one present wins. The builder compares
      // keys ignoring case, so "initial schema" also matches.
      var given = new DbConnectionStringBuilder { ConnectionString = connectionString };
      string key = names.FirstOrDefault(given.ContainsKey);
      return key == null ? "" : Convert.ToString(given[key]);
    }

    internal void SetKey(string value, params string[] names)
    {
      var given = new DbConnectionStringBuilder { ConnectionString = connectionString };
      // Every alias is removed first, so the string keeps at most one of them. A null or empty
      // value only deletes the key, and any other value is written under the first name.
      foreach (string key in names)
        given.Remove(key);
      if (!string.IsNullOrEmpty(value))
        given[names[0]] = value;
      // The field is written directly rather than through ConnectionString, which is why a
      // password set through Password survives the change.
      if (inner != null) Close();
      // The keys keep the spelling they are given in (the builder lower-cases them).
      var text = new System.Text.StringBuilder();
      foreach (string key in given.Keys)
      {
        // Each key takes its spelling from its first case-insensitive occurrence in the old text.
        // A key that was not there before takes names[0]. For example, "Host=a;Initial Schema=x"
        // with value "y" gives "Host=a;Initial Schema=y".
        int at = connectionString.IndexOf(key, StringComparison.OrdinalIgnoreCase);
        DbConnectionStringBuilder.AppendKeyValuePair(text, at >= 0 ? connectionString.Substring(at, key.Length) : names[0], Convert.ToString(given[key]));
      }
      connectionString = text.ToString();
    }

    /// <summary>The connection string's Initial Schema.</summary>
    [Editor("Devart.Data.PostgreSql.Design.PgSqlConnectionSchemaEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public string Schema
    {
      get => GetKey("Initial Schema", "InitialSchema", "Schema");
      set => SetKey(value, "Initial Schema", "InitialSchema", "Schema");
    }

    /// <summary>The connection string's Character Set.</summary>
    [Editor("Devart.Data.PostgreSql.Design.PgSqlConnectionCharSetEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public string Charset
    {
      get => GetKey("Character Set", "Charset");
      set => SetKey(value, "Character Set", "Charset");
    }

    /// <summary>The connection string's SSL keys.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public SslOptions SslOptions => sslOptions ?? (sslOptions = new SslOptions(this));

    /// <summary>
    /// "Schemas": name and nsptyp (1 for the server's own schemas, 2 for the others). "Types": schema and
    /// name of the types whose schema, name and kind (pg_type.typtype) match the restrictions' LIKE patterns
    /// (schema, name, –, kind).
    /// </summary>
    public override DataTable GetSchema(string collectionName, string[] restrictionValues)
    {
      PgSqlCommand command;
      // Collection names match in any case, and only "Schemas" and "Types" are served.
      switch (collectionName.ToLowerInvariant())
      {
        case "schemas":
          // The escaped underscore makes LIKE match only names that start with pg_ literally. For
          // example, pg_catalog gets 1 and public gets 2.
          command = new PgSqlCommand("SELECT nspname AS name, CASE WHEN nspname LIKE 'pg\\_%' OR nspname = 'information_schema' THEN 1 ELSE 2 END AS nsptyp FROM pg_namespace ORDER BY nspname", this);
          break;
        case "types":
          command = new PgSqlCommand("SELECT n.nspname AS schema, t.typname AS name FROM pg_type t JOIN pg_namespace n ON n.oid = t.typnamespace " +
            "WHERE n.nspname LIKE :schema AND t.typname LIKE :name AND t.typtype::text LIKE :kind ORDER BY 1, 2", this);
          // A missing or null restriction becomes "%", which LIKE matches against any value. The
          // third restriction is not used.
          string[] r = restrictionValues ?? new string[0];
          command.Parameters.AddWithValue("schema", r.Length > 0 && r[0] != null ? r[0] : "%");
          command.Parameters.AddWithValue("name", r.Length > 1 && r[1] != null ? r[1] : "%");
          command.Parameters.AddWithValue("kind", r.Length > 3 && r[3] != null ? r[3] : "%");
          break;
        default:
          throw new ArgumentException("Collection not supported: " + collectionName + ".");
      }
      var table = new DataTable(collectionName);
      // The adapter's Fill opens a closed connection and closes it again afterwards, so this also
      // works on a closed connection.
      new PgSqlDataAdapter(command).Fill(table);
      return table;
    }

    public override DataTable GetSchema(string collectionName) => GetSchema(collectionName, null);
  }

  public partial class PgSqlCommand
  {
    /// <summary>The call of a stored procedure with the command's input parameters: SELECT * FROM name(:p1, …).</summary>
    internal string CreateStoredProcSql(string name)
    {
      // Output and ReturnValue parameters are left out. Only the function's inputs go into the
      // call, in collection order.
      var inputs = Parameters.Cast<PgSqlParameter>().Where(p => p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput);
      return "SELECT * FROM " + name + "(" + string.Join(", ", inputs.Select(p => ":" + p.BareName)) + ")";
    }
  }

  /// <summary>
  /// Builds the update commands of a PgSqlDataAdapter's table. UpdatingFields and RefreshingFields name the
  /// columns (comma list, "-quoted where needed) that updates write and read back.
  /// </summary>
  public class PgSqlCommandBuilder : DbCommandBuilder
  {
    private string updatingFields = "", refreshingFields = "";

    public PgSqlCommandBuilder()
    {
      QuotePrefix = "\"";
      QuoteSuffix = "\"";
    }

    public PgSqlCommandBuilder(PgSqlDataAdapter adapter) : this()
    {
      DataAdapter = adapter;
    }

    [DefaultValue(null)]
    public new PgSqlDataAdapter DataAdapter
    {
      get => (PgSqlDataAdapter)base.DataAdapter;
      set => base.DataAdapter = value;
    }

    [Editor("Devart.Data.PostgreSql.Design.PgSqlCommandBuilderUpdatingFieldsEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public string UpdatingFields
    {
      get => updatingFields;
      set => updatingFields = value ?? "";
    }

    [Editor("Devart.Data.PostgreSql.Design.PgSqlCommandBuilderRefreshingFieldsEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public string RefreshingFields
    {
      get => refreshingFields;
      set => refreshingFields = value ?? "";
    }

    /// <summary>
    /// Fills the command's parameters from its stored function, named by CommandText ("schema.name", and
    /// "name:2" for the second of its overloads): their names, types and directions.
    /// </summary>
    public static void DeriveParameters(PgSqlCommand command)
    {
      // For example, "sales.\"GetTotal\":2" gives overload 1, schema "sales" and name "GetTotal",
      // while "f" gives overload 0, schema "" and name "f".
      string name = command.CommandText.Trim(), schema = "";
      int overload = 0, colon = name.IndexOf(':');
      if (colon >= 0)
      {
        int.TryParse(name.Substring(colon + 1), out overload);
        // Overload numbers count from 1. Zero, a negative number or text that does not parse all
        // select the first overload.
        overload = Math.Max(overload - 1, 0);
        name = name.Substring(0, colon);
      }
      int dot = name.LastIndexOf('.');
      if (dot >= 0)
      {
        schema = name.Substring(0, dot).Trim('"');
        name = name.Substring(dot + 1);
      }
      name = name.Trim('"');
      // Unnests the chosen function's argument types, names and modes side by side, in declaration
      // order. proallargtypes also lists OUT arguments but is null when every argument is IN,
      // hence the coalesce to proargtypes. Overloads are ordered by oid, and without a schema only
      // the search path's schemas are searched.
      var arguments = new PgSqlCommand("SELECT a.name, a.mode, t.typname, t.typtype FROM pg_proc p, " +
        "unnest(coalesce(p.proallargtypes, p.proargtypes::oid[]), coalesce(p.proargnames, array[]::text[]), coalesce(p.proargmodes::text[], array[]::text[])) WITH ORDINALITY AS a(type, name, mode, ord) " +
        "JOIN pg_type t ON t.oid = a.type " +
        "WHERE p.oid = (SELECT p2.oid FROM pg_proc p2 JOIN pg_namespace n ON n.oid = p2.pronamespace WHERE p2.proname = :name " +
        "AND (n.nspname = :schema OR (:schema = '' AND n.nspname = ANY (current_schemas(false)))) ORDER BY p2.oid LIMIT 1 OFFSET :overload) ORDER BY a.ord", command.Connection);
      arguments.Parameters.AddWithValue("name", name);
      arguments.Parameters.AddWithValue("schema", schema);
      arguments.Parameters.AddWithValue("overload", overload);
      // The connection opens only for this query and closes again if it was closed before.
      bool wasOpen = command.Connection.State == ConnectionState.Open;
      command.Connection.Open();
      var table = new DataTable();
      try
      {
        new PgSqlDataAdapter(arguments).Fill(table);
      }
      finally
      {
        if (!wasOpen) command.Connection.Close();
      }
      // A function with no arguments also gives an empty table, so a second query tells that case
      // apart from a missing function.
      if (table.Rows.Count == 0 && !FunctionExists(command.Connection, name, schema))
        throw new InvalidOperationException("Function " + command.CommandText + " does not exist.");
      // The parameters already on the command are replaced, not merged.
      command.Parameters.Clear();
      int position = 0;
      foreach (DataRow row in table.Rows)
      {
        // position counts every argument, including skipped ones. An unnamed third argument is
        // therefore p3 even after a VARIADIC one.
        position++;
        string mode = row["mode"] as string ?? "i";
        if (mode == "v") continue;
        var parameter = new PgSqlParameter(row["name"] as string is string n && n.Length > 0 ? n : "p" + position, TypeOf((string)row["typname"], Convert.ToString(row["typtype"])));
        // Mode o (OUT) and mode t (TABLE column) become Output, b (INOUT) becomes InputOutput, and
        // i or a missing mode becomes Input.
        parameter.Direction = mode == "o" || mode == "t" ? ParameterDirection.Output : mode == "b" ? ParameterDirection.InputOutput : ParameterDirection.Input;
        // Composite types (typtype c) map to Row, and the row type's name is kept on the
        // parameter.
        if (parameter.PgSqlType == PgSqlType.Row) parameter.RowTypeName = (string)row["typname"];
        command.Parameters.Add(parameter);
      }
    }

    private static bool FunctionExists(PgSqlConnection connection, string name, string schema)
    {
      var exists = new PgSqlCommand("SELECT count(*) FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE p.proname = :name AND (n.nspname = :schema OR :schema = '')", connection);
      exists.Parameters.AddWithValue("name", name);
      exists.Parameters.AddWithValue("schema", schema);
      // Without a schema, a function in any schema counts, not only one on the search path.
      return Convert.ToInt32(exists.ExecuteScalar()) > 0;
    }

    /// <summary>
    /// Keyed by pg_type.typname, which holds the internal names (int4, bpchar, timestamptz) rather
    /// than SQL spellings such as integer.
    /// </summary>
    private static readonly Dictionary<string, PgSqlType> types = new Dictionary<string, PgSqlType>
    {
      ["int8"] = PgSqlType.BigInt, ["int4"] = PgSqlType.Int, ["int2"] = PgSqlType.SmallInt, ["numeric"] = PgSqlType.Numeric,
      ["money"] = PgSqlType.Money, ["float4"] = PgSqlType.Real, ["float8"] = PgSqlType.Double, ["bool"] = PgSqlType.Boolean,
      ["bpchar"] = PgSqlType.Char, ["varchar"] = PgSqlType.VarChar, ["text"] = PgSqlType.Text, ["xml"] = PgSqlType.Xml,
      ["bit"] = PgSqlType.Bit, ["varbit"] = PgSqlType.VarBit, ["uuid"] = PgSqlType.Uuid, ["bytea"] = PgSqlType.ByteA,
      ["date"] = PgSqlType.Date, ["time"] = PgSqlType.Time, ["timetz"] = PgSqlType.TimeTZ, ["timestamp"] = PgSqlType.TimeStamp,
      ["timestamptz"] = PgSqlType.TimeStampTZ, ["interval"] = PgSqlType.Interval, ["box"] = PgSqlType.Box, ["circle"] = PgSqlType.Circle,
      ["line"] = PgSqlType.Line, ["lseg"] = PgSqlType.LSeg, ["path"] = PgSqlType.Path, ["point"] = PgSqlType.Point,
      ["polygon"] = PgSqlType.Polygon, ["int4range"] = PgSqlType.Int4Range, ["int8range"] = PgSqlType.Int8Range,
      ["numrange"] = PgSqlType.NumRange, ["tsrange"] = PgSqlType.TsRange, ["tstzrange"] = PgSqlType.TsTzRange, ["daterange"] = PgSqlType.DateRange,
    };

    /// <summary>
    /// Types missing from the table map to Text, except composite types, which map to Row.
    /// </summary>
    private static PgSqlType TypeOf(string typeName, string kind) =>
      types.TryGetValue(typeName, out PgSqlType type) ? type : kind == "c" ? PgSqlType.Row : PgSqlType.Text;

    protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }

    protected override string GetParameterName(int parameterOrdinal) => "p" + parameterOrdinal;

    protected override string GetParameterName(string parameterName) => parameterName;

    /// <summary>
    /// Placeholders use the provider's :name syntax with the names from GetParameterName(int). For
    /// example, ordinal 3 gives :p3 for parameter p3.
    /// </summary>
    protected override string GetParameterPlaceholder(int parameterOrdinal) => ":p" + parameterOrdinal;

    protected override void SetRowUpdatingHandler(DbDataAdapter adapter) { }
  }

  /// <summary>A connection's SSL settings: its connection string's SSL keys.</summary>
  public class SslOptions
  {
    private readonly PgSqlConnection connection;

    internal SslOptions(PgSqlConnection connection)
    {
      this.connection = connection;
    }

    public SslMode SslMode
    {
      // An absent or empty key reads as Disable. The text is parsed ignoring case, so "require"
      // gives Require, and an unknown text throws from Enum.Parse.
      get => connection.GetKey("SSL Mode", "SSLMode") is string mode && mode.Length > 0 ? (SslMode)Enum.Parse(typeof(SslMode), mode, true) : SslMode.Disable;
      // Disable is stored by removing the keys.
      set => connection.SetKey(value == SslMode.Disable ? "" : value.ToString(), "SSL Mode", "SSLMode");
    }

    [Editor("Devart.Data.PostgreSql.Design.SslOptionCACertEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public string CACert
    {
      get => connection.GetKey("SSL CA Cert", "SSLCACert");
      set => connection.SetKey(value, "SSL CA Cert", "SSLCACert");
    }

    [Editor("Devart.Data.PostgreSql.Design.SslOptionCertEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public string Cert
    {
      get => connection.GetKey("SSL Cert", "SSLCert");
      set => connection.SetKey(value, "SSL Cert", "SSLCert");
    }

    [Editor("Devart.Data.PostgreSql.Design.SslOptionKeyEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public string Key
    {
      get => connection.GetKey("SSL Key", "SSLKey");
      set => connection.SetKey(value, "SSL Key", "SSLKey");
    }

    internal string h() => CACert;
    internal string d() => Cert;
    internal string e() => Key;

    /// <summary>
    /// The expandable SslOptions entry in the property grid shows its mode as its text.
    /// </summary>
    public override string ToString() => SslMode.ToString();
  }

  /// <summary>A script of SQL statements for a connection.</summary>
  [Designer("Devart.Data.PostgreSql.Design.PgSqlScriptDesigner, Devart.Data.PostgreSql.Design")]
  public class PgSqlScript : Devart.Common.DbScript
  {
    [Editor("Devart.Data.PostgreSql.Design.PgSqlScriptTextEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public override string ScriptText { get; set; } = "";

    public PgSqlConnection Connection { get; set; }
  }

  /// <summary>
  /// Adds the design-time editors to properties that the runtime classes declare without them, and lets
  /// the connection's Database be set (it rewrites the connection string's Database key).
  /// </summary>
  internal class PgSqlDesignTimeProvider : TypeDescriptionProvider
  {
    /// <summary>
    /// {0} takes the editor's class name and yields an assembly-qualified type name for
    /// EditorAttribute.
    /// </summary>
    private const string Design = "Devart.Data.PostgreSql.Design.{0}, Devart.Data.PostgreSql.Design";
    /// <summary>
    /// Keyed by type name plus property name; only these five properties get an editor here.
    /// </summary>
    private static readonly Dictionary<string, string> editors = new Dictionary<string, string>
    {
      ["PgSqlConnection.ConnectionString"] = "PgSqlConnectionStringEditor",
      ["PgSqlConnection.Database"] = "PgSqlConnectionDatabaseEditor",
      ["PgSqlConnection.State"] = "PgSqlConnectionStateEditor",
      ["PgSqlCommand.CommandText"] = "PgSqlCommandTextEditor",
      ["PgSqlCommand.Parameters"] = "PgSqlCommandParametersEditor",
    };

    /// <summary>
    /// Chains to the default provider for object, so the wrapped descriptors still come from
    /// reflection.
    /// </summary>
    public PgSqlDesignTimeProvider() : base(TypeDescriptor.GetProvider(typeof(object))) { }

    public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance) =>
      new Descriptor(base.GetTypeDescriptor(objectType, instance), objectType);

    private class Descriptor : CustomTypeDescriptor
    {
      private readonly Type type;

      public Descriptor(ICustomTypeDescriptor parent, Type type) : base(parent)
      {
        this.type = type;
      }

      /// <summary>
      /// Only PgSqlCommand gets a designer added; the connection's attributes pass through
      /// unchanged.
      /// </summary>
      public override AttributeCollection GetAttributes() =>
        type == typeof(PgSqlCommand) ? AttributeCollection.FromExisting(base.GetAttributes(), new DesignerAttribute(string.Format(Design, "PgSqlCommandDesigner"))) : base.GetAttributes();

      public override PropertyDescriptorCollection GetProperties() => GetProperties(null);

      public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) =>
        new PropertyDescriptorCollection(base.GetProperties(attributes).Cast<PropertyDescriptor>().Select(Edited).ToArray());

      /// <summary>
      /// Properties missing from the table are returned untouched. Those in it are made browsable
      /// and writable and given their editor.
      /// </summary>
      private PropertyDescriptor Edited(PropertyDescriptor property)
      {
        if (!editors.TryGetValue(type.Name + "." + property.Name, out string editor))
          return property;
        var added = new Attribute[] { new EditorAttribute(string.Format(Design, editor), typeof(UITypeEditor)), new BrowsableAttribute(true), new ReadOnlyAttribute(false) };
        // The connection's Database has no setter, so a plain copy of the property would stay
        // read-only; DatabaseProperty supplies the setter.
        return property.Name == "Database" ? new DatabaseProperty(property, added) : TypeDescriptor.CreateProperty(type, property, added);
      }
    }

    private class DatabaseProperty : PropertyDescriptor
    {
      public DatabaseProperty(PropertyDescriptor database, Attribute[] attributes) : base(database, attributes) { }

      public override Type ComponentType => typeof(PgSqlConnection);
      public override bool IsReadOnly => false;
      public override Type PropertyType => typeof(string);
      public override bool CanResetValue(object component) => false;
      public override object GetValue(object component) => ((PgSqlConnection)component).Database;
      public override void ResetValue(object component) { }
      /// <summary>
      /// Writes the Database key and closes an open connection, while an empty value removes the
      /// key.
      /// </summary>
      public override void SetValue(object component, object value) => ((PgSqlConnection)component).SetKey((string)value, "Database");
      /// <summary>
      /// Never serialized, because the value lives in ConnectionString.
      /// </summary>
      public override bool ShouldSerializeValue(object component) => false;
    }
  }

  [TypeDescriptionProvider(typeof(PgSqlDesignTimeProvider))]
  public partial class PgSqlCommand
  {
  }

  public partial class PgSqlParameter
  {
    /// <summary>The composite type of a Row parameter.</summary>
    public string RowTypeName { get; set; } = "";
  }
}
