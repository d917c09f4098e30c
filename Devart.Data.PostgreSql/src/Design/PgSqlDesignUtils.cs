/*
 * Static helpers for the PostgreSQL design-time code that read the server version, build LIKE
 * literals, split SQL and qualified names, and decide when identifiers need double quotes. The
 * quoting routines understand the ":proc" and ":N" suffixes that routine lists carry and rewrite
 * only the name part. ResolveCommandText uses SplitQualifiedName and NeedsQuoting to turn
 * table-direct or stored-procedure commands into plain SQL text.
 */
using System;
using System.Text;
using System.Data;
using System.ComponentModel.Design;
using System.Collections;
using System.Windows.Forms;

using EnvDTE;
using VSLangProj;

using Devart.Common;
using Devart.Common.Design;

namespace Devart.Data.PostgreSql.Design
{
  internal sealed class PgSqlDesignUtils
  {
    public const string ProcMarker = "proc";

    /// <summary>
    /// Takes the second space-separated word of the version string, e.g. "12.4" from text starting
    /// "PostgreSQL 12.4 ", and parses its dot-separated numbers in turn, formatting each to two
    /// digits so versions compare correctly as strings.
    /// </summary>
    public static string ExtractServerVersion(string rawVersion)
    {
      if (rawVersion == null)
      {
        // Null gives a value below any real version, so version checks take their older-server
        // branch.
        return "00.00";
      }
      int currentIndex = rawVersion.IndexOf(' ');
      int lastIndex = rawVersion.IndexOf(' ', currentIndex + 1);
      rawVersion = rawVersion.Substring(currentIndex + 1, lastIndex - currentIndex - 1);
      int index = 0;
      int major = Devart.Common.Utils.TryParseInt(rawVersion, ref index);
      index++;
      int minor = Devart.Common.Utils.TryParseInt(rawVersion, ref index);
      index++;
      int patch = Devart.Common.Utils.TryParseInt(rawVersion, ref index);
      return major.ToString("00") + "." + minor.ToString("00") + "." + patch.ToString("00");
    }

    public static string EscapeLikeLiteral(string variable, IDbConnection connection)
    {
      // Servers from 8.1 that are not Redshift get an E'' escape string, in which a backslash is
      // itself an escape, so it is doubled for LIKE to receive \_ and match an underscore
      // literally.
      if (string.Compare(ExtractServerVersion(((PgSqlConnection)connection).ServerVersion), "08.01") >= 0 && ((PgSqlConnection)connection).ServerVersion.IndexOf("Redshift", StringComparison.InvariantCultureIgnoreCase) == -1)
      {
        return string.Format("E'{0}'", variable.Replace("_", @"\\_").Replace("'", "''"));
      }

      // Both branches double single quotes so that a quote in the value stays part of the literal.
      return string.Format("'{0}'", variable.Replace("_", @"\_").Replace("'", "''"));
    }

    /// <summary>
    /// Splits SQL on semicolons outside backtick or double-quote pairs; the text after the last
    /// separator is always added, so "a;" gives "a" and an empty string, and empty input gives one
    /// empty string.
    /// </summary>
    public static string[] SplitSemicolonList(string sql)
    {
      ArrayList result = new ArrayList();

      int p = 0;
      int len = sql.Length;
      int start = 0;
      char last = (char)0;
      char lastBeforeOpen = last;
      char Ch = (char)0;

      while (p < len)
      {
        Ch = sql[p];

        // For example a;"b;c";d splits into a, "b;c" and d, because the middle semicolon is met
        // while last holds '"'.
        if (Ch == ';' && last == (char)0)
        {
          result.Add(sql.Substring(start, p - start));
          start = p = p + 1;
        }
        else
        {
          if (last == '\\')
            last = lastBeforeOpen;
          else
          {
            if (Ch == '`' || Ch == '"')
            {
              if (last == (char)0)
                last = Ch;
              else if (last == Ch)
                last = (char)0;
            }
          }
          p++;
        }
      }
      result.Add(sql.Substring(start, p - start));

      return (string[])result.ToArray(typeof(string));
    }

    /// <summary>
    /// Lists tables from pg_tables, leaving out pg_catalog and information_schema; when fullName is
    /// false only the connection's schema is read, falling back to public when Schema is empty, and
    /// names are schema-qualified only when fullName is true.
    /// </summary>
    public static ArrayList GetTableNames(PgSqlConnection SQLConnection, bool fullName)
    {
      ArrayList result = new ArrayList();

      if (SQLConnection != null)
      {
        SQLConnection.Open();
        string sch = SQLConnection.Schema;
        if (sch == String.Empty)
          sch = @"public";

        string sql = "SELECT schemaname, tablename FROM pg_tables WHERE schemaname != 'pg_catalog' AND schemaname != 'information_schema'";

        if (!fullName)
          sql += " AND schemaname = :schema";
        sql += " ORDER BY schemaname";

        PgSqlCommand command = new PgSqlCommand(sql, SQLConnection);
        if (!fullName)
          command.Parameters.AddWithValue("schema", sch);
        PgSqlDataReader dataReader = command.ExecuteReader();
        try
        {
          while (dataReader.Read())
          {
            string schName = dataReader.GetString(0);
            string tabName = dataReader.GetString(1);

            // The literal name public is kept as it is; other names go through QuoteNameIfNeeded.
            if (schName != @"public")
              schName = QuoteNameIfNeeded(schName);
            if (tabName != @"public")
              tabName = QuoteNameIfNeeded(tabName);
            if (fullName)
              result.Add(schName + @"." + tabName);
            else
              result.Add(tabName);
          }
        }
        finally
        {
          dataReader.Close();
        }
      }
      return result;
    }
    
    /// <summary>
    /// Returns true when the caller should wrap the whole name in double quotes; for a name with
    /// ":proc" or ":N" suffixes it instead rewrites name to quote only the base part and returns
    /// false, e.g. "Orders:proc" becomes "\"Orders\":proc".
    /// </summary>
    public static bool NeedsQuoting(ref string name)
    {
      if (name == null)
        throw new ArgumentNullException("name");
      
      int len = name.Length;
      if (len > 2)
      {
        if (((name[0] == '`') && (name[len - 1] == '`')) || ((name[0] == '"') && (name[len - 1] == '"')))
          return false;
      }
      
      char quoteL = '`';
      char quoteR = '"';
      
      char Ch = (char)0;
      bool hasSpec = false;
      string spec = "";
      bool isProc = false;
      string tmp = name.Trim();

      // A leading double quote with a colon after the last quote is read as a quoted base name
      // followed by suffixes.
      if (tmp.Length > 0 && tmp[ 0 ] == '"' && tmp.LastIndexOf(":") > tmp.LastIndexOf("\"")) { return false; } 

      if (tmp.IndexOf(":") != -1)
      {
        // A base name and at most two suffixes are accepted, as in "f:proc:2"; four or more parts
        // throw.
        string[] names = name.Split(':');
        if (names.Length > 3)
          throw new Exception("Incorect function name");
        tmp = names[0];
        if (names.Length > 1)
        {
          if (names[1] == ProcMarker)
            isProc = true;
          else
          {
            hasSpec = true;
            spec = names[1].Trim();
          }
        }
        if (names.Length > 2)
        {
          if (names[2] == ProcMarker)
            isProc = true;
          else
          {
            hasSpec = true;
            spec = names[2].Trim();
          }
        }
      }
      else
      {
        if (tmp != name)
          return true;
      }
      // A non-null entry under the upper-cased base name in ReservedWords.t leads to quoting.
      if (ReservedWords.t[tmp.ToUpper()] != null)
      {
        if ((!hasSpec) && (!isProc))
          return true;
        else
        {
          name = '"' + tmp + '"' + (isProc ? ":"+ProcMarker : "") + (hasSpec? ":"+spec : "");
          return false;          
        }
      }
      len = tmp.Length;
      if (len > 0 && !((tmp[0] == quoteL) && (tmp[len - 1] == quoteL)) && !((tmp[0] == quoteR) && (tmp[len - 1] == quoteR)))
      {
        // Unquoted PostgreSQL identifiers fold to lower case, so any upper-case letter needs
        // quotes to be kept.
        if (tmp.ToLower() != tmp)
        {
          if ((!hasSpec) && (!isProc))
            return true;
          else
          {
            name = '"' + tmp + '"' + (isProc ? ":"+ProcMarker : "") + (hasSpec? ":"+spec : "");
            return false;          
          }        
        }
        for (int i = 0; i < len; i++)
        {
          Ch = tmp[i];
          // A leading digit, or any character other than a digit, a letter accepted by
          // IsBasicLetter, underscore or dollar, also needs quotes.
          if (((Char.IsDigit(Ch)) && (i == 0)) || ((!Char.IsDigit(Ch)) && !Devart.Common.Utils.IsBasicLetter(Ch) && (Ch != '_') && (Ch != '$')))
          {
            if ((!hasSpec) && (!isProc))
              return true;
            else
            {
              name = '"' + tmp + '"' + (isProc ? ":"+ProcMarker : "") + (hasSpec? ":"+spec : "");
              return false;          
            }
          }
        }
      }
  
      return false;
    }

    public static string QuoteNameIfNeeded(string name)
    {
      if (NeedsQuoting(ref name))
      {
        return '\"' + name + '\"';
      }
      return name;
    }

    /// <summary>
    /// Removes one enclosing pair of backticks or double quotes; other names, null and empty come
    /// back unchanged.
    /// </summary>
    public static string Unquote(string name)
    {
      if (name==null || name.Length == 0)
        return name;
      int len = name.Length - 1;
      if (name[0] == '`' && name[len] == '`')
      {
        name = name.Remove(len, 1);
        name = name.Remove(0, 1);
        return name;
      }
      if (name[0] == '"' && name[len] == '"')
      {
        name = name.Remove(len, 1);
        name = name.Remove(0, 1);
        return name;
      }
      return name;
    }

    /// <summary>
    /// Splits at the first dot outside quotes, e.g. "\"my.s\".t" gives schema my.s and object t;
    /// with no such dot the schema becomes defSchema.
    /// </summary>
    public static void SplitQualifiedName(string name, string defSchema, out string aSchemaName, out string aObjectName)
    {
      if (String.IsNullOrEmpty(name))
        throw new System.ArgumentException("name");

      int len = name.Length;
      char LastOpenChar = (char)0;
      int p = 0;

      // LastOpenChar holds the open quote, zero outside quotes, or 's' once the separating dot is
      // found, which ends the loop with p just past the dot.
      for (; p < len && LastOpenChar != 's'; p++)
        switch (name[p])
        {
          case '"':
            {
              LastOpenChar = (LastOpenChar == '"') ? (char)0 : '"';
              break;
            }
          case '.':
            {
              if (LastOpenChar == 0)
                LastOpenChar = 's';
              break;
            }
          case '`':
            {
              LastOpenChar = (LastOpenChar == '`') ? (char)0 : '`';
              break;
            }
        }

      // A dot at the very end leaves p equal to the length, so "abc." is treated as having no
      // schema and is kept whole as the object name.
      if (p != name.Length)
      {
        aSchemaName = name.Substring(0, p - 1);
        aObjectName = name.Substring(p, name.Length - p);
      }
      else
      {
        aSchemaName = null;
        aObjectName = name;
      }
      aSchemaName = PgSqlDesignUtils.Unquote(aSchemaName);
      aObjectName = PgSqlDesignUtils.Unquote(aObjectName);
      if (aSchemaName == null || aSchemaName.Length == 0)
        aSchemaName = defSchema;
    }

    /// <summary>
    /// Rewrites a command into plain text SQL: a table name becomes "select * from schema.table"
    /// with public as the default schema, and a stored procedure call is replaced by the text that
    /// PgSqlCommand's non-public CreateStoredProcSql builds once parameters are derived.
    /// </summary>
    public static void ResolveCommandText(PgSqlCommand command)
    {
      if (command == null)
      {
        throw new ArgumentNullException("command");
      }
      if (command.CommandType == CommandType.TableDirect)
      {
        string objectName, schemaName = null;
        PgSqlDesignUtils.SplitQualifiedName(command.CommandText, "public", out schemaName, out objectName);
        if (schemaName!=null && PgSqlDesignUtils.NeedsQuoting(ref schemaName))
          schemaName = '"' + schemaName + '"';
        if (PgSqlDesignUtils.NeedsQuoting(ref objectName))
          objectName = '"' + objectName + '"';
        command.CommandText = "select * from ";
        if (schemaName != null && schemaName.Length>0)
          command.CommandText += schemaName + '.';
        command.CommandText += objectName;
        command.CommandType = CommandType.Text;
        return;
      }  
      
      if (command.CommandType == CommandType.StoredProcedure)
      {
        System.Reflection.MethodInfo[] methods = typeof(PgSqlCommand).GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        // Without a connection the stored-procedure command is left unchanged; otherwise the
        // connection is opened before parameters are derived.
        if (command.Connection == null)
          return;
        command.Connection.Open();
        foreach (System.Reflection.MethodInfo method in methods)
        {
          if (method.Name == "CreateStoredProcSql")
          {
            Devart.Data.PostgreSql.PgSqlCommandBuilder.DeriveParameters(command);
            command.CommandText = method.Invoke(command, new object[] { command.CommandText }).ToString();
            command.CommandType = CommandType.Text;
          }
        }
      }
    }

    public static PgSqlConnectionStringBuilder AsConnectionStringBuilder(object obj)
    {
      if (obj is PgSqlConnectionStringBuilder)
        return (PgSqlConnectionStringBuilder)obj;
      return null;
    }
    
    public static IDesignerHost GetDesignerHost(object component)
    {
      IDesignerHostProvider adoDotNetAccess = component as IDesignerHostProvider;
      if (adoDotNetAccess != null)
        return adoDotNetAccess.DesignerHost;
      return null;
    }
  }
}
