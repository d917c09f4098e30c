/*
 * Fills the command editor's object lists from the PostgreSQL system catalogs and quotes names for
 * command text. Routines and tables are read from pg_proc, pg_class and pg_namespace, limited to
 * current_schema() unless all schemas are asked for, and a name holding a colon is wrapped in
 * double quotes. Routines that share a name get numbered ":N" suffixes and PostgreSQL 11
 * procedures get ":proc", forms that PgSqlDesignUtils.NeedsQuoting later parses apart again.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using Devart.Common.Design;

namespace Devart.Data.PostgreSql.Design
{
	internal class PgSqlCommandTextFrame : CommandTextFrame
	{
    private IContainer components;

    public PgSqlCommandTextFrame() : base()
		{
			InitializeComponent();
		}

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if(components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    #region Methods
    protected override void GetStoredProcList(IDbConnection conn, IList procedures, bool allTables)
    {
      if (conn != null)
      {
        conn.Open();
        // ExtractServerVersion yields zero-padded text such as "11.02.00", so string order matches
        // version order; "11.00.00" also sorts after "11.00" because it is longer, while
        // "10.05.00" sorts before it.
        bool pg11 = PgSqlDesignUtils.ExtractServerVersion(((PgSqlConnection)conn).ServerVersion).CompareTo("11.00") > 0;
        
        // Servers from 11 on have prokind, which separates functions ('f') from procedures ('p');
        // older servers instead leave out aggregates and security-definer functions.
        string where = pg11 ? "(prokind = 'f' OR prokind = 'p')" : "NOT (p.proisagg or p.prosecdef)";
        string proc  = pg11 ? ",(CASE WHEN prokind = 'p' THEN true ELSE false END) as IsProc" : "";
        string sql;
        if (allTables)
        {
          sql = "SELECT n.nspname || '.' || p.proname AS object_name, p.oid " + proc + " FROM pg_proc p" +
            " INNER JOIN pg_namespace n ON (p.pronamespace = n.oid) WHERE " + where + " ORDER BY 1 , 2";
        }
        else
        {
          sql =
            "SELECT p.proname AS object_name, p.oid " + proc + " FROM pg_namespace n" + 
            " INNER JOIN pg_proc p ON (p.pronamespace = n.oid) WHERE n.nspname = current_schema()" +
            " AND " + where + " ORDER BY 1 , 2";
        }
        PgSqlCommand command = new PgSqlCommand(sql, (PgSqlConnection)conn);
        PgSqlDataReader dataReader = command.ExecuteReader();
        if (dataReader != null)
        {
          // The list is emptied only once the query has run, so a failing query leaves the
          // previous entries in place.
          procedures.Clear();
          while (dataReader.Read())
          {
            string objectName = dataReader.GetString(0);
            if (allTables)
            {
              // The query builds schema.name, so the part after the first dot is the routine name;
              // only that part is quoted when it holds a colon, which keeps colons free for the
              // suffixes added below.
              string[] tmp = objectName.Split('.');
              if (tmp[1].IndexOf(":") != -1)
                objectName = tmp[0] + ".\"" + tmp[1] + "\"";
            }
            else if (objectName.IndexOf(":") != -1)
              objectName = '"' + objectName +'"';
            if (pg11 && dataReader.GetBoolean(2)) objectName += ":proc";
            // Overloads share a name: the first duplicate renames the existing "f" to "f:1" and
            // adds "f:2"; a third finds "f:1", skips the rename and counts upward from 2 to add
            // "f:3".
            if (procedures.Contains(objectName) || procedures.Contains(objectName + ":1"))
            {
              if (procedures.Contains(objectName))
              {
                procedures.Remove(objectName);
                procedures.Add(objectName + ":1");
              }
              int i = 2;
              while (procedures.Contains(objectName + ":" + i.ToString())) { i++; }
              procedures.Add(objectName + ":" + i.ToString());
            }
            else
              procedures.Add(objectName);
          }
          dataReader.Close();
        }
      }
    }

    protected override void GetTableList(IDbConnection conn, IList tables, bool allTables)
    {
      string sql;
      if (allTables)
      {
        sql = "SELECT n.nspname || '.' || c.relname AS object_name FROM pg_class c" +
          " INNER JOIN pg_namespace n on (c.relnamespace = n.oid) WHERE c.relkind = 'r' OR c.relkind = 'v' OR c.relkind = 'f' ORDER BY 1";
      }
      else
      {
        sql = "SELECT c.relname AS object_name FROM pg_namespace n INNER JOIN pg_class c ON" + 
          " (c.relnamespace = n.oid) WHERE (c.relkind = 'r' OR c.relkind = 'v' OR c.relkind = 'f') AND n.nspname = current_schema()" +
          "ORDER BY 1";
      }

      if (conn != null)
      {
        conn.Open();
        PgSqlCommand command = new PgSqlCommand(sql, (PgSqlConnection)conn);
        PgSqlDataReader dataReader = command.ExecuteReader();
        if (dataReader != null)
        {
          tables.Clear();
          while (dataReader.Read())
          {
            string objectName = dataReader.GetString(0);
            // In the all-schemas case only the table part after the first dot is quoted when it
            // holds a colon.
            if (allTables)
            {
              string[] tmp = objectName.Split('.');
              if (tmp[1].IndexOf(":") != -1)
                objectName = tmp[0] + ".\"" + tmp[1]+'"';
            }
            if (objectName.IndexOf(":") != -1)
              objectName = '"' + objectName +'"';
            tables.Add(objectName);
          }
          dataReader.Close();
        }
      }
    }

    protected override string QuoteIfNeeded(string name)
    {

      // An empty name is returned untouched.
      if (Devart.Common.Utils.IsEmpty(name))
        return name;
      StringBuilder tmp = new StringBuilder();
      // Each dot-separated part is quoted on its own, so a mixed-case schema part gets quotes
      // while a plain lower-case table part can stay bare.
      string[] names = name.Split('.');
      for (int i = 0; i < names.Length; i++)
      {
        if (i > 0)
          tmp.Append(".");
        tmp.Append(PgSqlDesignUtils.QuoteNameIfNeeded(names[i]));
      }
      return tmp.ToString();
    }
    #endregion
    #region component Designer generated code
    private void InitializeComponent() 
    {
      this.components = new System.ComponentModel.Container();
    }
#endregion
	}
}
