/*
 * Exposes database connection settings both as typed, designer-visible properties and as a keyword
 * dictionary built on the base connection string builder. Any accepted spelling of a keyword,
 * including aliases, is matched without regard to case through s_keywords to a Keyword value. That
 * value's integer position also indexes s_propertyNames, which holds the canonical key for each
 * setting. The string indexer converts incoming values and hands them to the typed properties, and
 * each property setter passes its canonical key to SetValue before updating a private backing
 * field. GetAt reads the values back, Reset restores the defaults the constructor also assigns,
 * and a nested converter lets design-time serialization rebuild an instance from its connection
 * string.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Data;

using Devart.Common;
using Devart.Common.Design;
using System.Drawing.Design;
using System.Reflection;
using System.ComponentModel.Design.Serialization;

namespace Devart.Data.PostgreSql.Design
{
  /// <summary>
  /// Each setting is held twice: in a typed backing field and in the entry written through
  /// SetValue. The property setters update both, Reset touches only the field, and Remove and Clear
  /// clear the base entries before calling Reset, so the two stay in step as long as new code
  /// follows the same pattern.
  /// </summary>
  public class PgSqlConnectionStringBuilder : Devart.Common.Design.DbConnectionStringBuilder
  {
    #region Fields

    /// <summary>
    /// Identifies each supported setting. The declaration order matters: (int)Keyword indexes
    /// s_propertyNames, and Clear and Values loop from 0 to s_propertyNames.Length - 1, casting
    /// each index back to Keyword. Adding a member therefore means inserting its canonical name at
    /// the same position, plus a case in GetAt, in Reset and in the indexer setter.
    /// </summary>
    [Obfuscation]
    private enum Keyword
    {
      UserId2,
      Password2,
      Host2,
      Port2,
      Database2,
      Unicode2,
      CharSet,
      Protocol2,
      ConnectionTimeout2,
      DefaultCommandTimeout2,
      Pooling2,
      MinPoolSize2,
      MaxPoolSize2,
      ConnectionLifetime2,
      PersistSecurityInfo2,
      IntegratedSecurity2,
      Schema2,
      SshHost2,
      SshPort2,
      SshUser2,
      SshPassword2,
      SshPrivateKey2,
      SshPassphrase2,
      SshAuthenticationType2,
      SshCipherList2,
      SshHostKey2,
      SshStrictHostKeyChecking2,
      SslMode2,
      SslCipherList2,
      SslCaCert,
      SslCert2,
      SslKey2,
      SslTlsProtocol2,
      SslOld2,
      ProxyHost2,
      ProxyPort2,
      ProxyUser2,
      ProxyPassword2,
      KeepAlive2,
      UnpreparedExecute2,
      IgnoreUnnamedParameters2,
      DefaultFetchAll2,
      ApplicationName2,
      ValidateConnection2,
      InitializationCommand,
      RunOnceCommand,
      TransactionErrorBehavior2,
      TargetSession2,
      JoinStatementNotices2,
      ForceIPv42
    }

    /// <summary>
    /// Holds one canonical keyword per Keyword member, in the same order: 50 names for 50 members.
    /// Keys returns these strings, and Remove and ShouldSerialize pass them to the base class. For
    /// example, Keyword.Schema2 sits at position 16 and maps to "Initial Schema", the same key the
    /// Schema setter passes to SetValue.
    /// </summary>
    private static readonly string[] s_propertyNames = new string[] {
      "User Id",
      "Password",
      "Host",
      "Port",
      "Database",
      "Unicode",
      "Character Set",
      "Protocol",
      "Connection Timeout",
      "Default Command Timeout",
      "Pooling",
      "Min Pool Size",
      "Max Pool Size",
      "Connection Lifetime",
      "Persist Security Info",
      "Integrated Security",
      "Initial Schema",
      "SSH Host",
      "SSH Port",
      "SSH User",
      "SSH Password",
      "SSH Private Key",
      "SSH Passphrase",
      "SSH Authentication Type",
      "SSH Cipher List",
      "SSH Host Key",
      "SSH Strict Host Key Checking",
      "SSLMode",
      "SSL Cipher List",
      "SSL CA Cert",
      "SSL Cert",
      "SSL Key",
      "SSL TLS Protocol",
      "SSL Old",
      "Proxy Host",
      "Proxy Port",
      "Proxy User",
      "Proxy Password",
      "Keep Alive",
      "Unprepared Execute",
      "Ignore Unnamed Parameters",
      "Default FetchAll",
      "ApplicationName",
      "Validate Connection",
      "Initialization Command",
      "Run Once Command",
      "Transaction Error Behavior",
      "Target Session",
      "Join Statement Notices",
      "Force IPv4"
    };
    /// <summary>
    /// Built once by CreateKeywordsTable during type initialization and only read afterwards. It
    /// maps every accepted spelling to a boxed Keyword, which the lookups cast back.
    /// </summary>
    private static readonly Hashtable s_keywords = CreateKeywordsTable();
    #endregion

    #region Static methods
    /// <summary>
    /// Uses StringComparer.OrdinalIgnoreCase, so "SERVER", "Server" and "server" all resolve to
    /// Keyword.Host2. Hashtable.Add throws ArgumentException for a key already present under that
    /// comparer. A new alias must therefore differ from every existing key by more than letter
    /// case, or type initialization fails. Spellings that differ only by spaces, such as "User Id"
    /// and "UserId", are separate keys, so both must be added.
    /// </summary>
    private static Hashtable CreateKeywordsTable()
    {
      Hashtable hashtable = new Hashtable(StringComparer.OrdinalIgnoreCase);
      hashtable.Add("User Id", Keyword.UserId2);
      hashtable.Add("UserId", Keyword.UserId2);
      hashtable.Add("Password", Keyword.Password2);
      hashtable.Add("Host", Keyword.Host2);
      hashtable.Add("Database", Keyword.Database2);
      hashtable.Add("Port", Keyword.Port2);
      hashtable.Add("Connection Timeout", Keyword.ConnectionTimeout2);
      hashtable.Add("Default Command Timeout", Keyword.DefaultCommandTimeout2);
      hashtable.Add("Character Set", Keyword.CharSet);
      hashtable.Add("Unicode", Keyword.Unicode2);
      hashtable.Add("Protocol", Keyword.Protocol2);
      hashtable.Add("Pooling", Keyword.Pooling2);
      hashtable.Add("Min Pool Size", Keyword.MinPoolSize2);
      hashtable.Add("Max Pool Size", Keyword.MaxPoolSize2);
      hashtable.Add("Connection Lifetime", Keyword.ConnectionLifetime2);
      // Several spellings can share one Keyword, but each Keyword still has exactly one canonical
      // name in s_propertyNames. Keys reports only that name, whichever alias was used.
      hashtable.Add("user", Keyword.UserId2);
      hashtable.Add("uid", Keyword.UserId2);
      hashtable.Add("pwd", Keyword.Password2);
      hashtable.Add("extuid", Keyword.UserId2);
      hashtable.Add("extpwd", Keyword.Password2);
      hashtable.Add("data source", Keyword.Host2);
      hashtable.Add("server", Keyword.Host2);
      hashtable.Add("connect timeout", Keyword.ConnectionTimeout2);
      hashtable.Add("charset", Keyword.CharSet);
      // Both spellings resolve to Schema2, whose canonical name is "Initial Schema".
      hashtable.Add("initial schema", Keyword.Schema2);
      hashtable.Add("schema", Keyword.Schema2);
      hashtable.Add("Persist Security Info", Keyword.PersistSecurityInfo2);
      hashtable.Add("Integrated Security", Keyword.IntegratedSecurity2);
      hashtable.Add("IntegratedSecurity", Keyword.IntegratedSecurity2);

      hashtable.Add("SSH Host", Keyword.SshHost2);
      hashtable.Add("SSH Port", Keyword.SshPort2);
      hashtable.Add("SSH User", Keyword.SshUser2);
      hashtable.Add("SSH Password", Keyword.SshPassword2);
      hashtable.Add("SSH Cipher List", Keyword.SshCipherList2);
      hashtable.Add("SSH Private Key", Keyword.SshPrivateKey2);
      hashtable.Add("SSH Passphrase", Keyword.SshPassphrase2);
      hashtable.Add("SSH Authentication Type", Keyword.SshAuthenticationType2);
      hashtable.Add("SSH Host Key", Keyword.SshHostKey2);
      hashtable.Add("SSH Strict Host Key Checking", Keyword.SshStrictHostKeyChecking2);
      // Forms with and without spaces sit next to each other here and below, so either form
      // parses.
      hashtable.Add("SSH StrictHostKeyChecking", Keyword.SshStrictHostKeyChecking2);

      // "SSLMode" is the canonical form, while "SSL Mode" is accepted as an alias.
      hashtable.Add("SSLMode", Keyword.SslMode2);
      hashtable.Add("SSL Mode", Keyword.SslMode2);
      hashtable.Add("SSL Cipher List", Keyword.SslCipherList2);
      hashtable.Add("SSL CA Cert", Keyword.SslCaCert);
      hashtable.Add("SSL Cert", Keyword.SslCert2);
      hashtable.Add("SSL Key", Keyword.SslKey2);
      hashtable.Add("SSL TLS Protocol", Keyword.SslTlsProtocol2);
      hashtable.Add("SSL TLSProtocol", Keyword.SslTlsProtocol2);
      hashtable.Add("SSL Old", Keyword.SslOld2);
      hashtable.Add("SSLOld", Keyword.SslOld2);

      hashtable.Add("Proxy Host", Keyword.ProxyHost2);
      hashtable.Add("Proxy Port", Keyword.ProxyPort2);
      hashtable.Add("Proxy User", Keyword.ProxyUser2);
      hashtable.Add("Proxy Password", Keyword.ProxyPassword2);

      hashtable.Add("Keep Alive", Keyword.KeepAlive2);
      hashtable.Add("KeepAlive", Keyword.KeepAlive2);

      hashtable.Add("UnpreparedExecute", Keyword.UnpreparedExecute2);
      hashtable.Add("Unprepared Execute", Keyword.UnpreparedExecute2);

      hashtable.Add("IgnoreUnnamedParameters", Keyword.IgnoreUnnamedParameters2);
      hashtable.Add("Ignore Unnamed Parameters", Keyword.IgnoreUnnamedParameters2);

      hashtable.Add("DefaultFetchAll", Keyword.DefaultFetchAll2);
      hashtable.Add("Default FetchAll", Keyword.DefaultFetchAll2);
      // Three spellings map to DefaultFetchAll2, and the canonical one that Keys returns is
      // "Default FetchAll".
      hashtable.Add("Default Fetch All", Keyword.DefaultFetchAll2);

      hashtable.Add("ApplicationName", Keyword.ApplicationName2);
      hashtable.Add("Application Name", Keyword.ApplicationName2);

      hashtable.Add("Validate Connection", Keyword.ValidateConnection2);
      hashtable.Add("ValidateConnection", Keyword.ValidateConnection2);

      hashtable.Add("Initialization Command", Keyword.InitializationCommand);
      hashtable.Add("InitializationCommand", Keyword.InitializationCommand);

      hashtable.Add("Run Once Command", Keyword.RunOnceCommand);
      hashtable.Add("RunOnceCommand", Keyword.RunOnceCommand);

      hashtable.Add("TransactionErrorBehavior", Keyword.TransactionErrorBehavior2);
      hashtable.Add("Transaction Error Behavior", Keyword.TransactionErrorBehavior2);
      
      hashtable.Add("JoinStatementNotices", Keyword.JoinStatementNotices2);
      hashtable.Add("Join Statement Notices", Keyword.JoinStatementNotices2);

      hashtable.Add("Force IPv4", Keyword.ForceIPv42);
      hashtable.Add("ForceIPv4", Keyword.ForceIPv42);
      
      hashtable.Add("TargetSession", Keyword.TargetSession2);
      hashtable.Add("Target Session", Keyword.TargetSession2);

      return hashtable;
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Delegates with null, which skips the ConnectionString assignment and leaves every setting at
    /// its default.
    /// </summary>
    public PgSqlConnectionStringBuilder()
      : this(null)
    {
    }

    /// <summary>
    /// Assigns each backing field directly, not through the properties, so no SetValue call happens
    /// here. These values must stay identical to those in Reset (port 5432, MaxPoolSize 100,
    /// connect timeout 15, command timeout 30, and so on), or Clear would leave a state different
    /// from a fresh instance. Proxy defaults come from the proxyOptions field initializer, which
    /// runs before this body.
    /// </summary>
    public PgSqlConnectionStringBuilder(string connectionString)
      : base()
    {
      pooling = true;
      sshHost = "";
      sshPort = 22;
      sshUser = "";
      sshPassword = "";
      sshPrivateKey = "";
      sshPassphrase = "";
      sshAuthenticationType = SshAuthenticationType.Password;
      sshCipherList = "";
      sshHostKey = "";
      sshStrictHostKeyChecking = false;

      userId = "";
      password = "";
      host = "";
      database = "";
      port = 5432;
      minPoolSize = 0;
      maxPoolSize = 100;
      connLifetime = 0;
      connectTimeout = 15;
      commandTimeout = 30;
      schema = "";
      charSet = "";
      unicode = false;
      persistSecurityInfo = false;
      integratedSecurity = false;
      protocol = ProtocolVersion.Undefined;
      sslMode = SslMode.Disable;
      sslCipherList = "";
      sslCACert = "";
      sslCert = "";
      sslKey = "";
      sslTlsProtocol = "";
      sslOld = false;

      keepAlive = 0;
      unpreparedExecute = false;
      ignoreUnnamedParameters = false;
      defaultFetchAll = true;
      applicationName = "";
      validateConnection = false;
      initializationCommandInternal = "";
      transactionErrorBehavior = TransactionErrorBehavior.None;
      targetSession = TargetSession.SuppressLoadBalancing;
      joinStatementNotices = true;
      forceIPv4 = false;

      // The string is assigned last, so its values override the defaults just set. Both null and
      // an empty string leave the defaults in place.
      if (connectionString != null && connectionString != "")
        this.ConnectionString = connectionString;
    }
    #endregion

    #region DbConnectionStringBuilder

    /// <summary>
    /// Reports whether the keyword is a recognised spelling, under any alias or letter case, not
    /// whether a value has been set. "server" returns true even on a fresh instance.
    /// </summary>
    public override bool ContainsKey(string keyword)
    {
      Utils.CheckArgumentNull(keyword, "keyword");
      return s_keywords.ContainsKey(keyword);
    }

    /// <summary>
    /// Clears the base entries first, then resets every backing field by index 0 to 49. This relies
    /// on Keyword and s_propertyNames having the same length and order. Reset throws for an index
    /// it has no case for, so every Keyword needs a Reset case or Clear fails.
    /// </summary>
    public override void Clear()
    {
      base.Clear();
      for (int i = 0; i < s_propertyNames.Length; ++i)
        Reset((Keyword)i);
    }

    /// <summary>
    /// Gives other types in the assembly access to the base class's ClearPropertyDescriptors.
    /// </summary>
    internal void ResetPropertyDescriptors()
    {
      this.ClearPropertyDescriptors();
    }

    /// <summary>
    /// Equivalence requires the exact runtime type, so an instance of a subclass never matches.
    /// With loginOnly, only five login fields are compared: Password by exact string equality, Port
    /// as an integer, and UserId, Host and Database through Utils.Compare with true as the third
    /// argument. Any other difference, such as pool sizes, is ignored in that mode. Otherwise the
    /// comparison is left to the base class.
    /// </summary>
    public override bool EquivalentTo(Devart.Common.Design.DbConnectionStringBuilder connectionStringBuilder, bool loginOnly)
    {
      if (connectionStringBuilder.GetType() != typeof(PgSqlConnectionStringBuilder))
        return false;

      PgSqlConnectionStringBuilder sb = (PgSqlConnectionStringBuilder)connectionStringBuilder;
      if (loginOnly)
        return Password == sb.Password &&
          Utils.Compare(UserId, sb.UserId, true) &&
          Utils.Compare(Host, sb.Host, true) &&
          Port == sb.Port &&
          Utils.Compare(Database, sb.Database, true);
      else
        return base.EquivalentTo(connectionStringBuilder);
    }

    /// <summary>
    /// Maps a Keyword to the current typed value, boxing ints, bools and enums. For a setting never
    /// assigned, it returns the constructor or Reset default, so TryGetValue, Values and the
    /// indexer getter report defaults as values too.
    /// </summary>
    private object GetAt(Keyword index)
    {
      switch (index)
      {
        case Keyword.UserId2:
          return this.UserId;

        case Keyword.Password2:
          return this.Password;

        case Keyword.Host2:
          return this.Host;

        case Keyword.Database2:
          return this.Database;

        case Keyword.Port2:
          return this.Port;

        case Keyword.ConnectionTimeout2:
          return this.ConnectionTimeout;

        case Keyword.DefaultCommandTimeout2:
          return this.DefaultCommandTimeout;

        case Keyword.CharSet:
          return this.Charset;

        case Keyword.Unicode2:
          return this.Unicode;

        case Keyword.Protocol2:
          return this.Protocol;

        case Keyword.Pooling2:
          return this.Pooling;

        case Keyword.MinPoolSize2:
          return this.MinPoolSize;

        case Keyword.MaxPoolSize2:
          return this.MaxPoolSize;

        case Keyword.ConnectionLifetime2:
          return this.ConnectionLifetime;

        // Reads the field rather than the Schema property; both give the same value because the
        // getter returns schema unchanged.
        case Keyword.Schema2:
          return this.schema;

        case Keyword.PersistSecurityInfo2:
          return this.PersistSecurityInfo;

        case Keyword.IntegratedSecurity2:
          return this.IntegratedSecurity;

        case Keyword.SshHost2:
          return this.SshHost;

        case Keyword.SshPort2:
          return this.SshPort;

        case Keyword.SshUser2:
          return this.SshUser;

        case Keyword.SshPassword2:
          return this.SshPassword;

        case Keyword.SshCipherList2:
          return this.SshCipherList;

        case Keyword.SshPrivateKey2:
          return this.SshPrivateKey;

        case Keyword.SshPassphrase2:
          return this.SshPassphrase;

        case Keyword.SshAuthenticationType2:
          return this.SshAuthenticationType;

        case Keyword.SshHostKey2:
          return this.SshHostKey;

        case Keyword.SshStrictHostKeyChecking2:
          return this.SshStrictHostKeyChecking;

        case Keyword.SslMode2:
          return this.SslMode;

        case Keyword.SslCipherList2:
          return this.SslCipherList;

        case Keyword.SslCaCert:
          return this.SslCACert;

        case Keyword.SslCert2:
          return this.SslCert;

        case Keyword.SslKey2:
          return this.SslKey;

        case Keyword.SslTlsProtocol2:
          return this.SslTlsProtocol;

        case Keyword.SslOld2:
          return this.SslOld;

        case Keyword.ProxyHost2:
          return this.ProxyHost;

        case Keyword.ProxyPort2:
          return this.ProxyPort;

        case Keyword.ProxyUser2:
          return this.ProxyUser;

        case Keyword.ProxyPassword2:
          return this.ProxyPassword;
        case Keyword.KeepAlive2:
          return this.KeepAlive;
        case Keyword.UnpreparedExecute2:
          return this.UnpreparedExecute;
        case Keyword.IgnoreUnnamedParameters2:
          return this.IgnoreUnnamedParameters;
        case Keyword.DefaultFetchAll2:
          return this.DefaultFetchAll;
        case Keyword.ApplicationName2:
          return this.ApplicationName;
        case Keyword.ValidateConnection2:
          return this.ValidateConnection;
        case Keyword.InitializationCommand:
          return this.InitializationCommand;
        case Keyword.RunOnceCommand:
          return this.RunOnceCommand;
        case Keyword.TransactionErrorBehavior2:
          return this.TransactionErrorBehavior;
        case Keyword.TargetSession2:
          return this.TargetSession;
        case Keyword.JoinStatementNotices2:
          return this.JoinStatementNotices;
        case Keyword.ForceIPv42:
          return this.ForceIPv4;
        // Reached only for a Keyword without a case above, so each new Keyword needs a case here
        // as well.
        default:
          throw new NotSupportedException(Errors.GetString("KeywordNotSupported", s_propertyNames[(int)index]));
      }
    }

    /// <summary>
    /// Copies the collection into an array because the descriptor constructor takes Attribute[].
    /// The copy keeps every attribute of the reflected property, including its DisplayName and
    /// Editor attributes.
    /// </summary>
    private Attribute[] GetAttributesForAttributeCollection(AttributeCollection attributeCollection)
    {
      Attribute[] attrArray = new Attribute[attributeCollection.Count];
      attributeCollection.CopyTo(attrArray, 0);
      return attrArray;
    }

    /// <summary>
    /// Resolves a keyword through s_keywords, with aliases and without regard to case. When nothing
    /// matches, it throws NotSupportedException carrying the caller's spelling. The indexer uses
    /// this, so unknown keywords throw there, while TryGetValue returns false instead.
    /// </summary>
    private Keyword GetIndex(string keyword)
    {
      Utils.CheckArgumentNull(keyword, "keyword");

      object value;
      if (Utils.TryGetValue(s_keywords, keyword, out value))
        return (Keyword)value;

      throw new NotSupportedException(Errors.GetString("KeywordNotSupported", keyword));
    }

    /// <summary>
    /// Replaces the descriptors for three display names and then delegates to the base.
    /// TypeDescriptor.GetProperties(this, true) passes true for noCustomTypeDesc, so the public
    /// properties are read by reflection without going through any custom type description of this
    /// instance.
    /// </summary>
    protected override void GetProperties(Hashtable propertyDescriptors)
    {
      foreach (PropertyDescriptor baseProperty in System.ComponentModel.TypeDescriptor.GetProperties(this, true))
      {
        bool disableSettingInManageControlAndServicesDialog = false;
        bool forceReadOnly = false;

        // The switch keys on DisplayName, and the new descriptor is stored under that same name,
        // e.g. "User Id", in the shared table.
        string name = baseProperty.DisplayName;
        switch (name)
        {
          // Integrated Security is flagged for the dialog setting and keeps the read-only state of
          // the reflected property.
          case "Integrated Security":
            disableSettingInManageControlAndServicesDialog = true;
            forceReadOnly = baseProperty.IsReadOnly;
            break;

          // User Id and Password get descriptors that are writable, whatever the reflected
          // property reports.
          case "Password":
          case "User Id":
            forceReadOnly = false;
            break;

          // Every other property is skipped here and left to base.GetProperties.
          default:
            continue;
        }
        Attribute[] attributes = GetAttributesForAttributeCollection(baseProperty.Attributes);
        // The replacement descriptor takes the reflected name, component type and property type
        // plus the copied attributes, with forceReadOnly deciding whether it is read-only.
        DbConnectionStringBuildersPropertyDescriptor prop = new DbConnectionStringBuildersPropertyDescriptor(baseProperty.Name,
          baseProperty.ComponentType, baseProperty.PropertyType, forceReadOnly, attributes);
        prop.SetDisableSettingInManageControlAndServicesDialog(disableSettingInManageControlAndServicesDialog);
        propertyDescriptors[name] = prop;
      }
      // Runs after the custom entries are already in the table and receives that same table.
      base.GetProperties(propertyDescriptors);
    }

    /// <summary>
    /// Accepts any alias, passes the canonical name to base.Remove and resets the backing field to
    /// its default. It returns true even when no value had been set. For example, Remove("server")
    /// removes "Host" and sets host back to empty. An unrecognised keyword returns false and
    /// changes nothing.
    /// </summary>
    public override bool Remove(string keyword)
    {
      Utils.CheckArgumentNull(keyword, "keyword");

      object value;
      if (Utils.TryGetValue(s_keywords, keyword, out value))
      {
        base.Remove(s_propertyNames[(int)value]);
        Reset((Keyword)value);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Holds the per-setting defaults. They duplicate the constructor's assignments, and the proxy
    /// values repeat the proxyOptions initializer: empty host, user and password, and port 3128.
    /// This method writes fields only and never calls SetValue, so callers must clear the base
    /// entry themselves, as Remove and Clear do.
    /// </summary>
    private void Reset(Keyword index)
    {
      switch (index)
      {
        case Keyword.Pooling2:
          pooling = true;
          return;

        case Keyword.MinPoolSize2:
          minPoolSize = 0;
          return;

        case Keyword.MaxPoolSize2:
          maxPoolSize = 100;
          return;

        case Keyword.ConnectionLifetime2:
          connLifetime = 0;
          return;

        case Keyword.UserId2:
          userId = "";
          return;

        case Keyword.Password2:
          password = "";
          return;

        case Keyword.Host2:
          host = "";
          return;

        case Keyword.Database2:
          database = "";
          return;

        case Keyword.Port2:
          port = 5432;
          return;

        case Keyword.ConnectionTimeout2:
          connectTimeout = 15;
          return;

        case Keyword.DefaultCommandTimeout2:
          commandTimeout = 30;
          return;

        case Keyword.CharSet:
          charSet = "";
          return;

        case Keyword.Unicode2:
          unicode = false;
          return;

        case Keyword.Protocol2:
          protocol = ProtocolVersion.Undefined;
          return;

        case Keyword.PersistSecurityInfo2:
          persistSecurityInfo = false;
          return;

        case Keyword.IntegratedSecurity2:
          integratedSecurity = false;
          return;

        case Keyword.SshHost2:
          sshHost = "";
          return;

        case Keyword.SshPort2:
          sshPort = 22;
          return;

        case Keyword.SshUser2:
          sshUser = "";
          return;

        case Keyword.SshPassword2:
          sshPassword = "";
          return;

        case Keyword.SshCipherList2:
          sshCipherList = "";
          return;

        case Keyword.SshPrivateKey2:
          sshPrivateKey = "";
          return;

        case Keyword.SshPassphrase2:
          sshPassphrase = "";
          return;

        case Keyword.SshAuthenticationType2:
          sshAuthenticationType = SshAuthenticationType.Password;
          return;

        case Keyword.SshHostKey2:
          sshHostKey = "";
          return;

        case Keyword.SshStrictHostKeyChecking2:
          sshStrictHostKeyChecking = false;
          return;

        case Keyword.SslMode2:
          sslMode = SslMode.Disable;
          return;

        case Keyword.SslCipherList2:
          sslCipherList = "";
          return;

        case Keyword.SslCaCert:
          sslCACert = "";
          return;

        case Keyword.SslCert2:
          sslCert = "";
          return;

        case Keyword.SslKey2:
          sslKey = "";
          return;

        case Keyword.SslTlsProtocol2:
          sslTlsProtocol = "";
          return;

        case Keyword.SslOld2:
          sslOld = false;
          return;

        // Proxy settings live inside proxyOptions rather than in fields of this class, so their
        // defaults are written back onto that object.
        case Keyword.ProxyHost2:
          proxyOptions.Host = "";
          return;

        case Keyword.ProxyPort2:
          proxyOptions.Port = 3128;
          return;

        case Keyword.ProxyUser2:
          proxyOptions.User = "";
          return;

        case Keyword.ProxyPassword2:
          proxyOptions.Password = "";
          return;

        case Keyword.Schema2:
          schema = "";
          return;

        case Keyword.KeepAlive2:
          keepAlive = 0;
          return;
        case Keyword.UnpreparedExecute2:
          unpreparedExecute = false;
          return;
        case Keyword.IgnoreUnnamedParameters2:
          ignoreUnnamedParameters = false;
          return;
        case Keyword.DefaultFetchAll2:
          defaultFetchAll = true;
          return;
        case Keyword.ApplicationName2:
          applicationName = "";
          return;
        case Keyword.ValidateConnection2:
          validateConnection = false;
          return;
        case Keyword.InitializationCommand:
          initializationCommandInternal = "";
          return;
        case Keyword.RunOnceCommand:
          runOnceCommandInternal = "";
          return;
        case Keyword.TransactionErrorBehavior2:
          transactionErrorBehavior = TransactionErrorBehavior.None;
          return;
        case Keyword.TargetSession2:
          targetSession = TargetSession.SuppressLoadBalancing;
          return;
        case Keyword.JoinStatementNotices2:
          joinStatementNotices = true;
          return;
        case Keyword.ForceIPv42:
          forceIPv4 = false;
          return;
        // Reached only for a Keyword without a case above, which would make Clear and Remove throw
        // for that setting.
        default:
          throw new NotSupportedException(Errors.GetString("KeywordNotSupported", s_propertyNames[(int)index]));
      }
    }

    /// <summary>
    /// True only when the keyword is recognised and the base reports its canonical name as
    /// serializable. For "uid", the base is asked about "User Id".
    /// </summary>
    public override bool ShouldSerialize(string keyword)
    {
      Utils.CheckArgumentNull(keyword, "keyword");

      object value;
      return Utils.TryGetValue(s_keywords, keyword, out value) && base.ShouldSerialize(s_propertyNames[(int)value]);
    }

    /// <summary>
    /// Does not throw for an unknown keyword: it sets value to null and returns false. A known
    /// keyword returns true with the current typed value from GetAt, including a default that was
    /// never set.
    /// </summary>
    public override bool TryGetValue(string keyword, out object value)
    {

      object index;
      if (Utils.TryGetValue(s_keywords, keyword, out index))
      {
        value = GetAt((Keyword)index);
        return true;
      }
      else
      {
        value = null;
        return false;
      }
    }

    /// <summary>
    /// Returns only the canonical names, 50 entries in Keyword order; aliases never appear.
    /// </summary>
    public override ICollection Keys
    {
      get
      {
        return s_propertyNames;
      }
    }

    /// <summary>
    /// Builds a new array on each call, with position i holding GetAt((Keyword)i), so Values lines
    /// up with Keys entry for entry.
    /// </summary>
    public override ICollection Values
    {
      get
      {
        object[] values = new object[s_propertyNames.Length];
        for (int i = 0; i < s_propertyNames.Length; i++)
          values[i] = GetAt((Keyword)i);
        return values;
      }
    }

    /// <summary>
    /// Returns a ProtocolVersion argument unchanged; otherwise it lowercases the text. "" or
    /// "undefined" give Undefined, "2" or "ver20" give Ver20, and "3" or "ver30" give Ver30, so
    /// "VER30" also parses. Anything else throws ArgumentException. This is the inverse of
    /// ProtocolVersionToString: Ver20 is written as "2" and parses back to Ver20.
    /// </summary>
    internal static ProtocolVersion ParseProtocolVersion(object value)
    {
      if (value is ProtocolVersion)
        return (ProtocolVersion)value;
      switch (UI.ToString(value).ToLowerInvariant())
      {
        case "":
        case "undefined":
          return ProtocolVersion.Undefined;
        case "2":
        case "ver20":
          return ProtocolVersion.Ver20;
        case "3":
        case "ver30":
          return ProtocolVersion.Ver30;
      }
      throw new ArgumentException(Errors.GetString("InvalidProtocol"));
    }

    /// <summary>
    /// Writes Undefined as empty text, which ParseProtocolVersion reads back as Undefined. A value
    /// outside the three cases throws ArgumentException.
    /// </summary>
    internal static string ProtocolVersionToString(ProtocolVersion value)
    {
      switch (value)
      {
        case ProtocolVersion.Undefined:
          return "";
        case ProtocolVersion.Ver20:
          return "2";
        case ProtocolVersion.Ver30:
          return "3";
      }
      throw new ArgumentException(Errors.GetString("InvalidProtocolValue"));
    }

    /// <summary>
    /// Returns the enum argument itself; otherwise the lowercased text decides. "", "0" and "none"
    /// give None, while "1", "rollbacktransaction" and "rollback transaction" give
    /// RollbackTransaction. The exception message repeats the rejected text.
    /// </summary>
    internal static TransactionErrorBehavior ParseTransactionErrorBehavior(object value)
    {
      if (value is TransactionErrorBehavior)
        return (TransactionErrorBehavior)value;
      switch (Utils.ToLowerInvariant(UI.ToString(value)))
      {
        case "":
        case "0":
        case "none":
          return TransactionErrorBehavior.None;
        case "1":
        case "rollbacktransaction":
        case "rollback transaction":
          return TransactionErrorBehavior.RollbackTransaction;
      }
      throw new ArgumentException(string.Format("Can not determine transaction error behavior: {0}.", UI.ToString(value)));
    }

    /// <summary>
    /// Writes None as empty text and RollbackTransaction by name; ParseTransactionErrorBehavior
    /// reads both back.
    /// </summary>
    internal static string TransactionErrorBehaviorToString(TransactionErrorBehavior value)
    {
      switch (value)
      {
        case TransactionErrorBehavior.None:
          return "";
        case TransactionErrorBehavior.RollbackTransaction:
          return "RollbackTransaction";
      }
      throw new ArgumentException("Transaction error behavior is invalid.");
    }
    
    /// <summary>
    /// Accepts the numbers 0 to 5 or the lowercased names. For example, "2" and "PreferStandby"
    /// both give PreferStandby, and "" gives SuppressLoadBalancing, the same default the
    /// constructor sets.
    /// </summary>
    internal static TargetSession ParseTargetSession(object value)
    {
      if (value is TargetSession)
        return (TargetSession)value;
      switch (Utils.ToLowerInvariant(UI.ToString(value)))
      {
        case "":
        case "0":
        case "suppressloadbalancing":
          return TargetSession.SuppressLoadBalancing;
        case "1":
        case "any":
          return TargetSession.Any;
        case "2":
        case "preferstandby":
          return TargetSession.PreferStandby;
        case "3":
        case "preferprimary":
          return TargetSession.PreferPrimary;
        case "4":
        case "primary":
          return TargetSession.Primary;
        case "5":
        case "standby":
          return TargetSession.Standby;
      }
      throw new ArgumentException(string.Format("Can not determine target session: {0}.", UI.ToString(value)));
    }

    /// <summary>
    /// Writes each value by name. Unlike the protocol and transaction converters, the default
    /// SuppressLoadBalancing is spelled out rather than written empty. Each name lowercases to a
    /// case that ParseTargetSession accepts.
    /// </summary>
    internal static string TargetSessionToString(TargetSession value)
    {
      switch (value)
      {
        case TargetSession.Any:
          return "Any";
        case TargetSession.PreferStandby:
          return "PreferStandby";
        case TargetSession.Primary:
          return "Primary";
        case TargetSession.Standby:
          return "Standby";
        case TargetSession.PreferPrimary:
          return "PreferPrimary";
        case TargetSession.SuppressLoadBalancing:
          return "SuppressLoadBalancing";
      }
      throw new ArgumentException("Target session is invalid.");
    }

    /// <summary>
    /// Accepts only the four mode names, in any letter case. Unlike the other parsers, it has no
    /// numeric or empty form, so "" throws ArgumentException.
    /// </summary>
    internal static SslMode ParseSslMode(object value)
    {
      if (value is SslMode)
        return (SslMode)value;

      switch(UI.ToString(value).ToLower())
      {
        case "allow":
          return SslMode.Allow;
        case "disable":
          return SslMode.Disable;
        case "prefer":
          return SslMode.Prefer;
        case "require":
          return SslMode.Require;
      }
      throw new ArgumentException(Errors.GetString("InvalidSslMode"));
    }

    /// <summary>
    /// Writes the mode name, which ParseSslMode accepts back after lowercasing.
    /// </summary>
    internal static string SslModeToString(SslMode value)
    {
      switch (value)
      {
        case SslMode.Allow:
          return "Allow";
        case SslMode.Disable:
          return "Disable";
        case SslMode.Prefer:
          return "Prefer";
        case SslMode.Require:
          return "Require";
      }
      throw new ArgumentException(Errors.GetString("InvalidSslModeValue"));
    }

    /// <summary>
    /// Matches names after lowercasing, with or without the space: "Public Key" and "PublicKey"
    /// both give PublicKey. The SshAuthenticationType setter records the enum name, such as
    /// "KeyboardInteractive", which lowercases to one of these cases.
    /// </summary>
    internal static SshAuthenticationType ParseSshAuthenticationType(object value)
    {
      if (value is SshAuthenticationType)
        return (SshAuthenticationType)value;

      switch (Utils.ToLowerInvariant(UI.ToString(value)))
      {
        case "password":
          return SshAuthenticationType.Password;
        case "public key":
        case "publickey":
          return SshAuthenticationType.PublicKey;
        case "keyboard interactive":
        case "keyboardinteractive":
          return SshAuthenticationType.KeyboardInteractive;
      }
      throw new ArgumentException(Errors.GetString("InvalidSshAuthenticationType"));
    }
    #endregion

    #region Properties

    /// <summary>
    /// Both directions resolve aliases through GetIndex, so an unknown keyword throws
    /// NotSupportedException on get and on set.
    /// </summary>
    public override object this[string keyword]
    {
      get
      {
        Keyword index = GetIndex(keyword);
        return GetAt(index);
      }
      set
      {
        // A non-null value is converted with the UI helpers or the Parse methods and then assigned
        // through the typed property. That setter's SetValue call records it under the canonical
        // key, so builder["server"] = "db1" sets Host and records it under "Host".
        if (value != null)
        {
          switch (GetIndex(keyword))
          {
            case Keyword.Pooling2:
              this.Pooling = UI.ToBool(value);
              return;
            case Keyword.MinPoolSize2:
              this.MinPoolSize = UI.ToInt(value);
              return;
            case Keyword.MaxPoolSize2:
              this.MaxPoolSize = UI.ToInt(value);
              return;
            case Keyword.ConnectionLifetime2:
              this.ConnectionLifetime = UI.ToInt(value);
              return;
            case Keyword.UserId2:
              this.UserId = UI.ToString(value);
              return;
            case Keyword.Password2:
              this.Password = UI.ToString(value);
              return;
            case Keyword.Host2:
              this.Host = UI.ToString(value);
              return;
            case Keyword.Database2:
              this.Database = UI.ToString(value);
              return;
            case Keyword.Port2:
              this.Port = UI.ToInt(value);
              return;
            case Keyword.ConnectionTimeout2:
              this.ConnectionTimeout = UI.ToInt(value);
              return;
            case Keyword.DefaultCommandTimeout2:
              this.DefaultCommandTimeout = UI.ToInt(value);
              return;
            case Keyword.CharSet:
              this.Charset = UI.ToString(value);
              return;
            case Keyword.Unicode2:
              this.Unicode = UI.ToBool(value);
              return;
            // Enum-typed settings go through the Parse methods, which accept either the enum value
            // itself or its text form.
            case Keyword.Protocol2:
              this.Protocol = ParseProtocolVersion(value);
              return;
            case Keyword.Schema2:
              this.Schema = UI.ToString(value);
              return;
            case Keyword.PersistSecurityInfo2:
              this.PersistSecurityInfo = UI.ToBool(value);
              return;
            case Keyword.IntegratedSecurity2:
              this.IntegratedSecurity = UI.ToBool(value);
              return;

            case Keyword.SshHost2:
              this.SshHost = UI.ToString(value);
              return;
            case Keyword.SshPort2:
              this.SshPort = UI.ToInt(value);
              return;
            case Keyword.SshUser2:
              this.SshUser = UI.ToString(value);
              return;
            case Keyword.SshPassword2:
              this.SshPassword = UI.ToString(value);
              return;
            case Keyword.SshCipherList2:
              this.SshCipherList = UI.ToString(value);
              return;
            case Keyword.SshPrivateKey2:
              this.SshPrivateKey = UI.ToString(value);
              return;
            case Keyword.SshPassphrase2:
              this.SshPassphrase = UI.ToString(value);
              return;
            case Keyword.SshAuthenticationType2:
              this.SshAuthenticationType = ParseSshAuthenticationType(value);
              return;
            case Keyword.SshHostKey2:
              this.SshHostKey = UI.ToString(value);
              return;
            case Keyword.SshStrictHostKeyChecking2:
              this.SshStrictHostKeyChecking = UI.ToBool(value);
              return;
            case Keyword.SslMode2:
              this.SslMode = ParseSslMode(value);
              return;
            case Keyword.SslCipherList2:
              this.SslCipherList = UI.ToString(value);
              return;
            case Keyword.SslCaCert:
              this.SslCACert = UI.ToString(value);
              return;
            case Keyword.SslCert2:
              this.SslCert = UI.ToString(value);
              return;
            case Keyword.SslKey2:
              this.SslKey = UI.ToString(value);
              return;
            case Keyword.SslTlsProtocol2:
              this.SslTlsProtocol = UI.ToString(value);
              return;
            case Keyword.SslOld2:
              this.SslOld = UI.ToBool(value);
              return;
            case Keyword.ProxyHost2:
              this.ProxyHost = UI.ToString(value);
              return;
            case Keyword.ProxyPort2:
              this.ProxyPort = UI.ToInt(value);
              return;
            case Keyword.ProxyUser2:
              this.ProxyUser = UI.ToString(value);
              return;
            case Keyword.ProxyPassword2:
              this.ProxyPassword = UI.ToString(value);
              return;
            case Keyword.KeepAlive2:
              this.KeepAlive = UI.ToInt(value);
              return;
            case Keyword.UnpreparedExecute2:
              this.UnpreparedExecute = UI.ToBool(value);
              return;
            case Keyword.IgnoreUnnamedParameters2:
              this.IgnoreUnnamedParameters = UI.ToBool(value);
              return;
            case Keyword.DefaultFetchAll2:
              this.DefaultFetchAll = UI.ToBool(value);
              return;
            case Keyword.ApplicationName2:
              this.ApplicationName = UI.ToString(value);
              return;
            case Keyword.ValidateConnection2:
              this.ValidateConnection = UI.ToBool(value);
              return;
            case Keyword.InitializationCommand:
              this.InitializationCommand = UI.ToString(value);
              return;
            case Keyword.RunOnceCommand:
              this.RunOnceCommand = UI.ToString(value);
              return;
            case Keyword.TransactionErrorBehavior2:
              this.TransactionErrorBehavior = ParseTransactionErrorBehavior(value);
              return;
            case Keyword.TargetSession2:
              this.TargetSession = ParseTargetSession(value);
              return;
            case Keyword.JoinStatementNotices2:
              this.JoinStatementNotices = UI.ToBool(value);
              return;
            case Keyword.ForceIPv42:
              this.ForceIPv4 = UI.ToBool(value);
              return;
            // Reached only for a Keyword without a case above, so a new Keyword needs a setter
            // case here too.
            default:
              throw new NotSupportedException(Errors.GetString("KeywordNotSupported", keyword));
          }
        }
        // Reached only for a null value, because every non-null branch returns or throws. Null
        // means removal: the entry is dropped and the default restored.
        Remove(keyword);
      }
    }

    /// <summary>
    /// Reports a fixed set of keywords, which matches the static tables that define every accepted
    /// key.
    /// </summary>
    [Browsable(false)]
    public override bool IsFixedSize
    {
      get
      {
        return true;
      }
    }

    #endregion

    #region Connect

    /// <summary>
    /// Here and in every setter below, SetValue runs before the backing field changes, so if
    /// SetValue throws, the field keeps its old value. RefreshProperties.All makes a property grid
    /// query every property again after this one changes.
    /// </summary>
    [Category("Pooling")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Pooling"), ResCategory("DbConnectionString_Pooling")]
    public bool Pooling
    {
      get
      {
        return pooling;
      }
      set
      {
        SetValue("Pooling", value);
        pooling = value;
      }
    }

    [Category("Pooling")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Min Pool Size"), ResCategory("DbConnectionString_MinPoolSize")]
    public int MinPoolSize
    {
      get
      {
        return minPoolSize;
      }
      set
      {
        SetValue("Min Pool Size", value);
        minPoolSize = value;
      }
    }

    [Category("Pooling")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Max Pool Size"), ResCategory("DbConnectionString_MaxPoolSize")]
    public int MaxPoolSize
    {
      get
      {
        return maxPoolSize;
      }
      set
      {
        SetValue("Max Pool Size", value);
        maxPoolSize = value;
      }
    }

    [Category("Pooling")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Connection Lifetime"), ResCategory("DbConnectionString_ConnectionLifetime")]
    public int ConnectionLifetime
    {
      get
      {
        return connLifetime;
      }
      set
      {
        SetValue("Connection Lifetime", value);
        connLifetime = value;
      }
    }

    /// <summary>
    /// GetProperties replaces this property's descriptor with one that is writable.
    /// </summary>
    [Category("Security")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("User Id"), ResCategory("DbConnectionString_UserId")]
    public string UserId
    {
      get
      {
        return userId;
      }
      set
      {
        SetValue("User Id", value);
        userId = value;
      }
    }

    /// <summary>
    /// PasswordPropertyText masks the value in a property grid, but the text is still held in the
    /// field and passed to SetValue as given.
    /// </summary>
    [Category("Security")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Password"), ResCategory("DbConnectionString_Password"), PasswordPropertyText(true)]
    public string Password
    {
      get
      {
        return password;
      }
      set
      {
        SetValue("Password", value);
        password = value;
      }
    }

    [Category("Source")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Host"), ResCategory("DbConnectionString_Host")]
    public string Host
    {
      get
      {
        return host;
      }
      set
      {
        SetValue("Host", value);
        host = value;
      }
    }

    /// <summary>
    /// The Editor attribute names its UI type editor as an assembly-qualified string, so that type
    /// is resolved only when a designer asks for it.
    /// </summary>
    [Category("Source")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Database"), ResCategory("DbConnectionString_Database")]
    [Editor("Devart.Data.PostgreSql.Design.PgSqlConnectionStringBuilderDatabaseEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public string Database
    {
      get
      {
        return database;
      }
      set
      {
        SetValue("Database", value);
        database = value;
      }
    }

    /// <summary>
    /// DefaultValue(5432) matches the default in the constructor and in Reset, so changing the
    /// default means changing all three.
    /// </summary>
    [Category("Source")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Port"), ResCategory("DbConnectionString_Port"), DefaultValue(5432)]
    public int Port
    {
      get
      {
        return port;
      }
      set
      {
        SetValue("Port", value);
        port = value;
      }
    }

    [Category("Initialization")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Connection Timeout"), ResCategory("DbConnectionString_ConnectionTimeout")]
    public int ConnectionTimeout
    {
      get
      {
        return connectTimeout;
      }
      set
      {
        SetValue("Connection Timeout", value);
        connectTimeout = value;
      }
    }

    [Category("Initialization")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Default Command Timeout"), ResCategory("DbConnectionString_DefaultCommandTimeout")]
    public int DefaultCommandTimeout
    {
      get
      {
        return commandTimeout;
      }
      set
      {
        SetValue("Default Command Timeout", value);
        commandTimeout = value;
      }
    }

    [Category("Initialization")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Character Set"), ResCategory("DbConnectionString_CharSet")]
    [Editor("Devart.Data.PostgreSql.Design.PgSqlConnectionStringBuilderCharSetEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public string Charset
    {
      get
      {
        return charSet;
      }
      set
      {
        SetValue("Character Set", value);
        charSet = value;
      }
    }

    /// <summary>
    /// Records the text from ProtocolVersionToString rather than the enum, so Undefined is recorded
    /// as empty text while the field keeps the enum value.
    /// </summary>
    [Category("Initialization")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Protocol"), ResCategory("DbConnectionString_Protocol")]
    public ProtocolVersion Protocol
    {
      get
      {
        return protocol;
      }
      set
      {
        SetValue("Protocol", ProtocolVersionToString(value));
        protocol = value;
      }
    }

    [Category("Initialization")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Unicode"), ResCategory("DbConnectionString_Unicode")]
    public bool Unicode
    {
      get
      {
        return unicode;
      }
      set
      {
        SetValue("Unicode", value);
        unicode = value;
      }
    }

    /// <summary>
    /// Recorded under "Initial Schema", the canonical name shared by the "schema" and "initial
    /// schema" aliases.
    /// </summary>
    [Category("Source")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Initial Schema"), ResCategory("DbConnectionString_InitialSchema")]
    [Editor("Devart.Data.PostgreSql.Design.PgSqlConnectionStringBuilderInitialSchemaEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public string Schema
    {
      get
      {
        return schema;
      }
      set
      {
        SetValue("Initial Schema", value);
        schema = value;
      }
    }

    [Category("Security")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Persist Security Info"), ResCategory("DbConnectionString_PersistSecurityInfo")]
    public bool PersistSecurityInfo
    {
      get
      {
        return persistSecurityInfo;
      }
      set
      {
        SetValue("Persist Security Info", value);
        persistSecurityInfo = value;
      }
    }

    /// <summary>
    /// GetProperties gives this property a descriptor flagged through
    /// SetDisableSettingInManageControlAndServicesDialog, keeping its reflected read-only state.
    /// </summary>
    [Category("Security")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Integrated Security"), ResCategory("PgSqlConnectionString_IntegratedSecurity")]
    public bool IntegratedSecurity
    {
      get
      {
        return integratedSecurity;
      }
      set
      {
        SetValue("Integrated Security", value);
        integratedSecurity = value;
      }
    }
    #endregion

    #region SSH
    [Category("SSH")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSH Host"), ResCategory("SshOptions_Host")]
    public string SshHost
    {
      get
      {
        return sshHost;
      }
      set
      {
        SetValue("SSH Host", value);
        sshHost = value;
      }
    }

    /// <summary>
    /// Defaults to 22 in both the constructor and Reset.
    /// </summary>
    [Category("SSH")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSH Port"), ResCategory("SshOptions_Port")]
    public int SshPort
    {
      get
      {
        return sshPort;
      }
      set
      {
        SetValue("SSH Port", value);
        sshPort = value;
      }
    }

    [Category("SSH")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSH User"), ResCategory("SshOptions_User")]
    public string SshUser
    {
      get
      {
        return sshUser;
      }
      set
      {
        SetValue("SSH User", value);
        sshUser = value;
      }
    }

    [Category("SSH")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSH Password"), ResCategory("SshOptions_Password"), PasswordPropertyText(true)]
    public string SshPassword
    {
      get
      {
        return sshPassword;
      }
      set
      {
        SetValue("SSH Password", value);
        sshPassword = value;
      }
    }

    [Category("SSH")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSH Cipher List"), ResCategory("SshOptions_CipherList")]
    public string SshCipherList
    {
      get
      {
        return sshCipherList;
      }
      set
      {
        SetValue("SSH Cipher List", value);
        sshCipherList = value;
      }
    }

    [Category("SSH")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSH Private Key"), ResCategory("SshOptions_PrivateKey")]
    [Editor("Devart.Data.PostgreSql.Design.PgSqlConnectionStringBuilderSshPrivateKeyEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public string SshPrivateKey
    {
      get
      {
        return sshPrivateKey;
      }
      set
      {
        SetValue("SSH Private Key", value);
        sshPrivateKey = value;
      }
    }

    [Category("SSH")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSH Passphrase"), ResCategory(""), PasswordPropertyText(true)]
    public string SshPassphrase
    {
      get
      {
        return sshPassphrase;
      }
      set
      {
        SetValue("SSH Passphrase", value);
        sshPassphrase = value;
      }
    }

    /// <summary>
    /// Records the enum name from value.ToString(), e.g. "PublicKey", which
    /// ParseSshAuthenticationType accepts when the text is read back.
    /// </summary>
    [Category("SSH")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSH Authentication Type"), ResCategory("SshOptions_AuthenticationType")]
    public SshAuthenticationType SshAuthenticationType
    {
      get
      {
        return sshAuthenticationType;
      }
      set
      {
        SetValue("SSH Authentication Type", value.ToString());
        sshAuthenticationType = value;
      }
    }

    [Category("SSH")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSH Host Key"), ResCategory("SshOptions_HostKey")]
    [Editor("Devart.Data.PostgreSql.Design.PgSqlConnectionStringBuilderSshHostKeyEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public string SshHostKey
    {
      get
      {
        return sshHostKey;
      }
      set
      {
        SetValue("SSH Host Key", value.ToString());
        sshHostKey = value;
      }
    }

    /// <summary>
    /// Records the text from bool.ToString(), "True" or "False", unlike Pooling, which passes the
    /// bool itself.
    /// </summary>
    [Category("SSH")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSH Strict Host Key Checking"), ResCategory("SshOptions_Strict_Host_Key_Checking")]
    public bool SshStrictHostKeyChecking
    {
      get
      {
        return sshStrictHostKeyChecking;
      }
      set
      {
        SetValue("SSH Strict Host Key Checking", value.ToString());
        sshStrictHostKeyChecking = value;
      }
    }
    #endregion

    #region SSL
    /// <summary>
    /// Records the name from SslModeToString. Disable is the default set by the constructor and
    /// Reset.
    /// </summary>
    [Category("SSL")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSLMode"), ResCategory("SslOptions_SSLMode")]
    public SslMode SslMode
    {
      get
      {
        return sslMode;
      }
      set
      {
        SetValue("SSLMode", SslModeToString(value));
        sslMode = value;
      }
    }
    
    [Category("SSL")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSL Cipher List"), ResCategory("SslOptions_CipherList")]
    public string SslCipherList
    {
      get
      {
        return sslCipherList;
      }
      set
      {
        SetValue("SSL Cipher List", value);
        sslCipherList = value;
      }
    }

    [Category("SSL")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSL CA Cert"), ResCategory("SslOptions_CACert")]
    [Editor("Devart.Data.PostgreSql.Design.PgSqlConnectionStringBuilderSslCACertEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public string SslCACert
    {
      get
      {
        return sslCACert;
      }
      set
      {
        SetValue("SSL CA Cert", value);
        sslCACert = value;
      }
    }

    [Category("SSL")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSL Cert"), ResCategory("SslOptions_Cert")]
    [Editor("Devart.Data.PostgreSql.Design.PgSqlConnectionStringBuilderSslCertEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public string SslCert
    {
      get
      {
        return sslCert;
      }
      set
      {
        SetValue("SSL Cert", value);
        sslCert = value;
      }
    }

    [Category("SSL")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSL Key"), ResCategory("SslOptions_Key")]
    [Editor("Devart.Data.PostgreSql.Design.PgSqlConnectionStringBuilderSslKeyEditor, Devart.Data.PostgreSql.Design", typeof(UITypeEditor))]
    public string SslKey
    {
      get
      {
        return sslKey;
      }
      set
      {
        SetValue("SSL Key", value);
        sslKey = value;
      }
    }

    [Category("SSL")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("SSL TLS Protocol"), ResCategory("SslOptions_TlsProtocol")]
    public string SslTlsProtocol
    {
      get
      {
        return sslTlsProtocol;
      }
      set
      {
        SetValue("SSL TLS Protocol", value);
        sslTlsProtocol = value;
      }
    }

    /// <summary>
    /// Being protected, it is not among the public properties that TypeDescriptor returns, so a
    /// property grid does not list it. The "SSL Old" and "SSLOld" keywords still reach it through
    /// the indexer.
    /// </summary>
    protected bool SslOld
    {
      get
      {
        return sslOld;
      }
      set
      {
        SetValue("SSL Old", value);
        sslOld = value;
      }
    }
    #endregion

    #region Proxy Options
    /// <summary>
    /// The proxy properties read and write the proxyOptions object. Its initializer supplies port
    /// 3128 and empty strings, and Reset restores those same values.
    /// </summary>
    [Category("Proxy Options")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Proxy Host"), ResCategory("ProxyOptions_Host")]
    public string ProxyHost
    {
      get
      {
        return this.proxyOptions.Host;
      }
      set
      {
        SetValue("Proxy Host", value);
        proxyOptions.Host = value;
      }
    }

    [Category("Proxy Options")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Proxy Port"), ResCategory("ProxyOptions_Port")]
    public int ProxyPort
    {
      get
      {
        return proxyOptions.Port;
      }
      set
      {
        SetValue("Proxy Port", value);
        proxyOptions.Port = value;
      }
    }

    [Category("Proxy Options")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Proxy User"), ResCategory("ProxyOptions_User")]
    public string ProxyUser
    {
      get
      {
        return this.proxyOptions.User;
      }
      set
      {
        SetValue("Proxy User", value);
        proxyOptions.User = value;
      }
    }

    [Category("Proxy Options")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Proxy Password"), ResCategory("ProxyOptions_Password")]
    public string ProxyPassword
    {
      get
      {
        return this.proxyOptions.Password;
      }
      set
      {
        SetValue("Proxy Password", value);
        proxyOptions.Password = value;
      }
    }
    #endregion

    #region Other
    /// <summary>
    /// DefaultValue(0) matches the zero set by the constructor and Reset.
    /// </summary>
    [Category("Initialization")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Keep Alive"), ResCategory("PgSqlConnectionString_KeepAlive"), DefaultValue(0)]
    public int KeepAlive
    {
      get
      {
        return keepAlive;
      }
      set
      {
        SetValue("Keep Alive", value);
        keepAlive = value;
      }
    }

    [Category("Behaviour")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Unprepared Execute"), ResCategory("PgSqlConnectionString_UnpreparedExecute")]
    public bool UnpreparedExecute
    {
      get
      {
        return unpreparedExecute;
      }
      set
      {
        SetValue("Unprepared Execute", value);
        unpreparedExecute = value;
      }
    }

    [Category("Behaviour")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Ignore Unnamed Parameters"), ResCategory("PgSqlConnectionString_IgnoreUnnamedParameters")]
    public bool IgnoreUnnamedParameters
    {
      get
      {
        return ignoreUnnamedParameters;
      }
      set
      {
        SetValue("Ignore Unnamed Parameters", value);
        ignoreUnnamedParameters = value;
      }
    }

    /// <summary>
    /// Defaults to true in the constructor and Reset, as do Pooling and JoinStatementNotices.
    /// </summary>
    [Category("Initialization")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Default FetchAll"), ResCategory("PgSqlConnectionString_DefaultFetchAll")]
    public bool DefaultFetchAll
    {
      get
      {
        return defaultFetchAll;
      }
      set
      {
        SetValue("Default FetchAll", value);
        defaultFetchAll = value;
      }
    }

    [Category("Initialization")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("ApplicationName"), ResCategory("PgSqlConnectionString_ApplicationName")]
    public string ApplicationName
    {
      get
      {
        return applicationName;
      }
      set
      {
        SetValue("ApplicationName", value);
        applicationName = value;
      }
    }

    [Category("Behaviour")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Validate Connection"), ResCategory("DbConnectionString_ValidateConnection")]
    public bool ValidateConnection
    {
      get
      {
        return validateConnection;
      }
      set
      {
        SetValue("Validate Connection", value);
        validateConnection = value;
      }
    }

    /// <summary>
    /// Records the text from TransactionErrorBehaviorToString, so None is recorded as empty text.
    /// </summary>
    [Category("Behaviour")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Transaction Error Behavior"), ResCategory("PgSqlConnectionString_TransactionErrorBehavior")]
    public TransactionErrorBehavior TransactionErrorBehavior
    {
      get
      {
        return transactionErrorBehavior;
      }
      set
      {
        SetValue("Transaction Error Behavior", TransactionErrorBehaviorToString(value));
        transactionErrorBehavior = value;
      }
    }

    /// <summary>
    /// DefaultValue matches the SuppressLoadBalancing set by the constructor and Reset. The value
    /// is recorded by its name.
    /// </summary>
    [Category("Behaviour")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Target Session"), ResCategory("PgSqlConnectionString_TargetSession"), DefaultValue(TargetSession.SuppressLoadBalancing)]
    public TargetSession TargetSession
    {
      get
      {
        return targetSession;
      }
      set
      {
        SetValue("Target Session", TargetSessionToString(value));
        targetSession = value;
      }
    }

    /// <summary>
    /// DefaultValue(true) matches the constructor and Reset.
    /// </summary>
    [Category("Behaviour")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Join Statement Notices"), ResCategory("PgSqlConnectionString_JoinStatementNotices"), DefaultValue(true)]
    public bool JoinStatementNotices
    {
      get
      {
        return joinStatementNotices;
      }
      set
      {
        SetValue("Join Statement Notices", value);
        joinStatementNotices = value;
      }
    }

    [Category("Behaviour")]
    [RefreshProperties(RefreshProperties.All)]
    [DisplayName("Force IPv4"), ResCategory("PgSqlConnectionString_ForceIPv4"), DefaultValue(false)]
    public bool ForceIPv4
    {
      get
      {
        return forceIPv4;
      }
      set
      {
        SetValue("force IPv4", value);
        forceIPv4 = value;
      }
    }
    #endregion

    #region Fields
    /// <summary>
    /// Backing fields that the getters return and GetAt reads. The constructor and Reset assign
    /// them without SetValue, while the property setters assign them after SetValue.
    /// </summary>
    private bool pooling;
    private int minPoolSize;
    private int maxPoolSize;
    private int connLifetime;
    private string userId;
    private string password;
    private string host;
    private string database;
    private int port;
    private int connectTimeout;
    private int commandTimeout;
    private string schema;
    private string charSet;
    private bool unicode;
    private ProtocolVersion protocol;
    private bool persistSecurityInfo;
    private bool integratedSecurity;
    private string sshHost;
    private int sshPort;
    private string sshUser;
    private string sshPassword;
    private string sshCipherList;
    private string sshPrivateKey;
    private string sshPassphrase;
    private SshAuthenticationType sshAuthenticationType;
    private string sshHostKey;
    private bool sshStrictHostKeyChecking;
    private SslMode sslMode;
    private string sslCipherList;
    private string sslCACert;
    private string sslCert;
    private string sslKey;
    private string sslTlsProtocol;
    private bool sslOld;
    private int keepAlive;
    private bool unpreparedExecute;
    private bool ignoreUnnamedParameters;
    private bool defaultFetchAll;
    private string applicationName;
    private bool validateConnection;
    private TransactionErrorBehavior transactionErrorBehavior;
    private TargetSession targetSession;
    private bool joinStatementNotices;
    private bool forceIPv4;
    /// <summary>
    /// Holds the four proxy settings. It is created here, before the constructor body runs, and the
    /// proxy setters and Reset change it in place without ever replacing it.
    /// </summary>
    ProxyOptions proxyOptions = new ProxyOptions(String.Empty, 3128, String.Empty, String.Empty);
    #endregion

    #region UIManager
    /// <summary>
    /// Lets design-time code serialization describe a builder as a constructor call. CanConvertTo
    /// reports support for InstanceDescriptor, and ConvertTo builds one that calls the string
    /// constructor with the current ConnectionString. As a result, every setting is carried through
    /// that single string.
    /// </summary>
    internal sealed class ConnectionStringBuilderConverter : ExpandableObjectConverter
    {
      public ConnectionStringBuilderConverter()
      {
      }

      public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
      {
        if (typeof(InstanceDescriptor) == destinationType)
          return true;
        return base.CanConvertTo(context, destinationType);
      }

      public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
      {
        // A null destination type is rejected before either branch runs.
        if (destinationType == null)
          throw new ArgumentNullException("destinationType");

        if (typeof(InstanceDescriptor) == destinationType)
        {
          PgSqlConnectionStringBuilder csb = value as PgSqlConnectionStringBuilder;
          // A value of any other type falls through to the ExpandableObjectConverter conversion.
          if (csb != null)
            return ConvertTo(csb);
        }
        return base.ConvertTo(context, culture, value, destinationType);
      }

      InstanceDescriptor ConvertTo(PgSqlConnectionStringBuilder csb)
      {
        // Looks up the public constructor that takes one string. The descriptor pairs it with
        // ConnectionString, so generated code reads new
        // PgSqlConnectionStringBuilder(connectionString).
        System.Reflection.ConstructorInfo constructorInfo = typeof(PgSqlConnectionStringBuilder).GetConstructor(new Type[] { typeof(string) });
        return new InstanceDescriptor(constructorInfo, new object[] { csb.ConnectionString });
      }
    }

    #endregion
  }
}
