using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace Devart.Common
{
  /// <summary>
  /// Small helpers of the design-time code: argument checks, look-ups, comparisons and parsing.
  /// </summary>
  public static class Utils
  {
    public static void CheckArgumentNull(object value, string name)
    {
      if (value == null)
        throw new ArgumentNullException(name);
    }

    /// <summary>A look-up by key; the hashtables here are made case-insensitive by their owners.</summary>
    public static bool TryGetValue(Hashtable table, object key, out object value)
    {
      value = table[key];
      return value != null;
    }

    public static bool Compare(string a, string b, bool ignoreCase)
    {
      return string.Compare(a, b, ignoreCase, CultureInfo.InvariantCulture) == 0;
    }

    public static string ToLowerInvariant(string value)
    {
      return value.ToLowerInvariant();
    }

    public static bool IsEmpty(string value)
    {
      return value == null || value.Length == 0;
    }

    /// <summary>
    /// Reads the digits at index as a number and moves index past them; 0 when there are none.
    /// </summary>
    public static int TryParseInt(string text, ref int index)
    {
      int start = index;
      while (index >= 0 && index < text.Length && char.IsDigit(text[index]))
        index++;
      return index > start ? int.Parse(text.Substring(start, index - start), CultureInfo.InvariantCulture) : 0;
    }

    public static bool IsBasicLetter(char c)
    {
      return (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z');
    }

    /// <summary>
    /// Splits a comma list; a comma inside one of the quote characters does not split, and the quotes stay.
    /// </summary>
    public static string[] SplitItems(string list, char[] quoteChars)
    {
      ArrayList items = new ArrayList();
      if (IsEmpty(list))
        return new string[0];
      int start = 0;
      char quote = '\0';
      for (int i = 0; i <= list.Length; i++)
      {
        if (i == list.Length || (quote == '\0' && list[i] == ','))
        {
          string item = list.Substring(start, i - start).Trim();
          if (item.Length > 0)
            items.Add(item);
          start = i + 1;
        }
        else if (quote != '\0' && list[i] == quote)
          quote = '\0';
        else if (quote == '\0' && Array.IndexOf(quoteChars, list[i]) >= 0)
          quote = list[i];
      }
      return (string[])items.ToArray(typeof(string));
    }
  }

  /// <summary>Loose conversions of the values that a connection string or a property grid gives.</summary>
  public static class UI
  {
    public static string ToString(object value)
    {
      return value == null || value == DBNull.Value ? "" : Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
    }

    public static bool ToBool(object value)
    {
      if (value is bool)
        return (bool)value;
      string text = ToString(value).ToLowerInvariant();
      if (text == "true" || text == "yes" || text == "1")
        return true;
      if (text == "false" || text == "no" || text == "0")
        return false;
      throw new ArgumentException("Invalid boolean value: " + text + ".");
    }

    public static int ToInt(object value)
    {
      return value is int ? (int)value : int.Parse(ToString(value), CultureInfo.InvariantCulture);
    }
  }

  /// <summary>The design-time code's error messages, by key.</summary>
  public static class Errors
  {
    private static readonly Hashtable messages = new Hashtable
    {
      { "KeywordNotSupported", "Keyword not supported: '{0}'." },
      { "InvalidProtocol", "Invalid protocol version." },
      { "InvalidProtocolValue", "Invalid protocol version value." },
      { "InvalidSslMode", "Invalid SSL mode." },
      { "InvalidSslModeValue", "Invalid SSL mode value." },
      { "InvalidSshAuthenticationType", "Invalid SSH authentication type." },
    };

    public static string GetString(string key, params object[] args)
    {
      return string.Format((string)messages[key] ?? key, args);
    }
  }

  /// <summary>
  /// A property's category in the property grid, named by a resource key such as
  /// "DbConnectionString_Pooling"; the grid shows the key's group (Pooling, Security, Source, SSH, SSL …).
  /// </summary>
  [AttributeUsage(AttributeTargets.All)]
  public class ResCategoryAttribute : CategoryAttribute
  {
    private static readonly Hashtable groups = new Hashtable
    {
      { "Pooling", "Pooling" }, { "MinPoolSize", "Pooling" }, { "MaxPoolSize", "Pooling" }, { "ConnectionLifetime", "Pooling" },
      { "UserId", "Security" }, { "Password", "Security" }, { "PersistSecurityInfo", "Security" }, { "IntegratedSecurity", "Security" },
      { "Host", "Source" }, { "Database", "Source" }, { "Port", "Source" }, { "InitialSchema", "Source" },
    };

    public ResCategoryAttribute(string key) : base(key)
    {
    }

    protected override string GetLocalizedString(string value)
    {
      if (value.Length == 0)
        return "Misc";
      string[] parts = value.Split('_');
      if (parts[0] == "SshOptions")
        return "SSH";
      if (parts[0] == "SslOptions")
        return "SSL";
      if (parts[0] == "ProxyOptions")
        return "Proxy Options";
      return (string)groups[parts[parts.Length - 1]] ?? "Behaviour";
    }
  }

  /// <summary>The words that PostgreSQL reserves, in upper case; a name that is one of them needs quotes.</summary>
  public static class ReservedWords
  {
    public static readonly Hashtable t = new Hashtable();

    static ReservedWords()
    {
      foreach (string word in ("ALL ANALYSE ANALYZE AND ANY ARRAY AS ASC ASYMMETRIC AUTHORIZATION BINARY BOTH CASE CAST CHECK COLLATE " +
        "COLLATION COLUMN CONCURRENTLY CONSTRAINT CREATE CROSS CURRENT_CATALOG CURRENT_DATE CURRENT_ROLE CURRENT_SCHEMA " +
        "CURRENT_TIME CURRENT_TIMESTAMP CURRENT_USER DEFAULT DEFERRABLE DESC DISTINCT DO ELSE END EXCEPT FALSE FETCH FOR " +
        "FOREIGN FREEZE FROM FULL GRANT GROUP HAVING ILIKE IN INITIALLY INNER INTERSECT INTO IS ISNULL JOIN LATERAL LEADING " +
        "LEFT LIKE LIMIT LOCALTIME LOCALTIMESTAMP NATURAL NOT NOTNULL NULL OFFSET ON ONLY OR ORDER OUTER OVERLAPS PLACING " +
        "PRIMARY REFERENCES RETURNING RIGHT SELECT SESSION_USER SIMILAR SOME SYMMETRIC TABLE TABLESAMPLE THEN TO TRAILING " +
        "TRUE UNION UNIQUE USER USING VARIADIC VERBOSE WHEN WHERE WINDOW WITH").Split(' '))
        t[word] = word;
    }
  }

  /// <summary>A proxy server that a connection goes through.</summary>
  public class ProxyOptions
  {
    public ProxyOptions(string host, int port, string user, string password)
    {
      Host = host;
      Port = port;
      User = user;
      Password = password;
    }

    public string Host { get; set; }
    public int Port { get; set; }
    public string User { get; set; }
    public string Password { get; set; }
  }

  public enum SshAuthenticationType
  {
    Password,
    PublicKey,
    KeyboardInteractive
  }
}
