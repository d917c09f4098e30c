/*
 * Supplies design-time property editors for PostgreSQL connections, connection-string builders,
 * commands, scripts, command builders and SSL/SSH key settings. Modal editors build a form from
 * the edited instance in CreateForm, and GetValue later reads the result back from that same form
 * through the inherited form field, so CreateForm must run first. List editors fill a drop-down in
 * GetValues by opening a connection built from the edited object and querying the server. They
 * show a wait cursor meanwhile, and return with an empty list when the connection cannot be
 * opened. The serializer only reports PgSqlCommand as its type.
 */
using System;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.Data.Common;
using System.Drawing.Design;

using Devart.Common;
using Devart.Common.Design;

namespace Devart.Data.PostgreSql.Design
{
	/// <summary>
	/// PgSqlConnectionStringEditor.
	/// </summary>
public class PgSqlConnectionStringEditor : ModalEditor
{
	/// <summary>
	/// CreateForm.
	/// </summary>
protected override Form CreateForm(object instance)
	{
		// The designer host comes from the provider field held by the base editor. GetValue reads
		// ConnectionString back from the form's Component, so that property must stay a
		// PgSqlConnection.
		PgSqlConnectionStringForm connStringEditor = new PgSqlConnectionStringForm((IDesignerHost)provider.GetService(typeof(IDesignerHost)));
		connStringEditor.Component = (PgSqlConnection)instance;
		return connStringEditor;
	}

	/// <summary>
	/// GetValue.
	/// </summary>
protected override object GetValue()
	{
		// The result comes from the form built by CreateForm. Both casts throw if that form or its
		// Component is of another type.
		return ((PgSqlConnection)((PgSqlConnectionStringForm)form).Component).ConnectionString;
	}

}

/// <summary>
/// PgSqlConnectionDatabaseEditor.
/// </summary>
public class PgSqlConnectionDatabaseEditor : ListEditor
{
	/// <summary>
	/// constructor.
	/// </summary>
public PgSqlConnectionDatabaseEditor(): base()
	{
	}

	/// <summary>
	/// GetValues.
	/// </summary>
protected override void GetValues(object instance, IList values)
	{
		DynamicValueList = true;
		// The outer finally restores the default cursor on every path out, including the early
		// returns and query exceptions.
		Cursor.Current = SqlCursors.WaitCursor;
		try
		{
			// Works on a clone, so clearing Schema and opening and closing never touch the
			// connection being edited.
			PgSqlConnection cn = ((PgSqlConnection)instance).Clone() as PgSqlConnection;
			// Only the clone loses its schema setting, so the edited connection's schema does not
			// take part in this listing.
			cn.Schema = "";
			try
			{
				cn.Open();
			}
			catch
			{
				// Any failure to open, such as a wrong host or password, ends with an empty list
				// rather than an error in the designer.
				return;
			}

			try
			{
				// Lists only databases that accept connections and leaves out template1.
				// SortedControl is true, so the order the server returns rows in does not matter.
				PgSqlCommand cmd = new PgSqlCommand("SELECT datname FROM pg_database WHERE datallowconn = true and datname <> 'template1'", cn);
				PgSqlDataReader dr = cmd.ExecuteReader();
				while (dr.Read())
					values.Add(dr.GetString(0));
				dr.Close();
			}
			finally
			{
				// The connection is closed even if reading throws. The exception then still
				// propagates after the cursor is restored.
				cn.Close();
			}
		}
		finally
		{
			Cursor.Current = Cursors.Default;
		}
	}

	/// <summary>
	/// SortedControl.
	/// </summary>
	protected override bool SortedControl { get { return true; } }

}


/// <summary>
/// PgSqlConnectionSchemaEditor.
/// </summary>
public class PgSqlConnectionSchemaEditor : Devart.Common.Design.ListEditor
{
              
	/// <summary>
	/// GetValues.
	/// </summary>		
protected override void GetValues(object instance, IList values)
	{
		DynamicValueList = true;
		Cursor.Current = SqlCursors.WaitCursor;
		try
		{
			PgSqlConnection cn = ((PgSqlConnection)instance).Clone() as PgSqlConnection;
			// Without a database name no schemas are listed, and no connection is attempted.
			if (cn.Database.Length == 0)
				return;
			try
			{
				cn.Open();
			}
			catch
			{
				return;
			}
			try
			{
				// Rows from the "Schemas" collection are read by their "name" and "nsptyp"
				// columns. A row is listed only when nsptyp is present, not DBNull, and equal to
				// 2. Checking null and DBNull first keeps the int cast from throwing on those
				// rows.
				DataTable tables = cn.GetSchema("Schemas");
				foreach (DataRow row in tables.Rows)
				{
					if (row["nsptyp"] != null && row["nsptyp"] != DBNull.Value && 
						(int) row["nsptyp"] == 2)
					{
						// Every name except "public" passes through
						// PgSqlDesignUtils.QuoteNameIfNeeded before it is added. "public" is
						// always added exactly as stored.
						if ((string) row["name"] != "public")
						{						
							values.Add(PgSqlDesignUtils.QuoteNameIfNeeded((string) row["name"]));
						}
						else
							values.Add((string) row["name"]);
					}
				}
			}
			finally
			{
				cn.Close();
			}					
		}
		finally
		{
			Cursor.Current = Cursors.Default;
		}
	}

	/// <summary>
	/// SortedControl.
	/// </summary>
	protected override bool SortedControl { get { return true; } }
}



/// <summary>
/// PgSqlConnectionStringBuilderDatabaseEditor.
/// </summary>
public class PgSqlConnectionStringBuilderDatabaseEditor : Devart.Common.Design.ListEditor
{
              
	/// <summary>
	/// GetValues.
	/// </summary>
protected override void GetValues(object instance, IList values)
	{
		DynamicValueList = true;	
		Cursor.Current = SqlCursors.WaitCursor;
		try
		{
			PgSqlConnection cn = null;
			// Only a PgSqlConnectionStringBuilder instance is handled. Any other instance leaves
			// cn null and the list empty.
			if (instance is PgSqlConnectionStringBuilder)
			{
				// The schema is left out of the listing connection only; the edited builder keeps its own.
				cn = new PgSqlConnection(((PgSqlConnectionStringBuilder)instance).ConnectionString);
				cn.Schema = "";
			}
			if (cn == null)
				return;
			try
			{
				cn.Open();
			}
			catch
			{
				return;
			}

			try
			{
				// This is the same query as the connection database editor's: databases that allow
				// connections, minus template1.
				PgSqlCommand cmd = new PgSqlCommand("SELECT datname FROM pg_database WHERE datallowconn = true and datname <> 'template1'", cn);
				PgSqlDataReader dr = cmd.ExecuteReader();
				while (dr.Read())
					values.Add(dr.GetString(0));
				dr.Close();
			}
			finally
			{
				cn.Close();
			}
		}
		finally
		{
			Cursor.Current = Cursors.Default;
		}
	}


	/// <summary>
	/// SortedControl.
	/// </summary>
	protected override bool SortedControl { get { return true; } }
}


/// <summary>
/// PgSqlConnectionStringBuilderInitialSchemaEditor.
/// </summary>
public class PgSqlConnectionStringBuilderInitialSchemaEditor : Devart.Common.Design.ListEditor
{
              
	/// <summary>
	/// GetValues.
	/// </summary>		
protected override void GetValues(object instance, IList values)
	{
		DynamicValueList = true;
		Cursor.Current = SqlCursors.WaitCursor;
		try
		{
			PgSqlConnection cn = null;
			// The builder's schema is kept in this connection string, unlike the builder database
			// editor, which clears it.
			if (instance is PgSqlConnectionStringBuilder)
				cn = new PgSqlConnection(((PgSqlConnectionStringBuilder)instance).ConnectionString);
			if (cn == null)
				return;
			// An empty Database value leaves the list empty without trying to connect.
			if (cn.Database.Length == 0)
				return;
			try
			{
				cn.Open();
			}
			catch
			{
				return;
			}
			try
			{
				// This uses the same filter and quoting as the connection schema editor: only rows
				// whose nsptyp equals 2 are listed, and names other than "public" pass through
				// QuoteNameIfNeeded.
				DataTable tables = cn.GetSchema("Schemas");
				foreach (DataRow row in tables.Rows)
				{
					if (row["nsptyp"] != null && row["nsptyp"] != DBNull.Value && 
						(int) row["nsptyp"] == 2)
					{
						if ((string) row["name"] != "public")
						{						
							values.Add(PgSqlDesignUtils.QuoteNameIfNeeded((string) row["name"]));
						}
						else
							values.Add((string) row["name"]);
					}
				}
			}
			finally
			{
				cn.Close();
			}
		}
		finally
		{
			Cursor.Current = Cursors.Default;
		}
	}

	/// <summary>
	/// SortedControl.
	/// </summary>
	protected override bool SortedControl { get { return true; } }

}



/// <summary>
/// PgSqlConnectionCharSetEditor.
/// </summary>
public class PgSqlConnectionCharSetEditor : Devart.Common.Design.ListEditor
{

	/// <summary>
	/// GetValues.
	/// </summary>
protected override void GetValues(object instance, IList values)
	{
		DynamicValueList = true;
		Cursor.Current = SqlCursors.WaitCursor;
		try
		{
			// Uses the edited connection itself rather than a clone, and opens it only when it is
			// not already open.
			PgSqlConnection conn = (PgSqlConnection)instance;
			using (PgSqlCommand cmd = conn.CreateCommand())
			{
				try
				{
					if (conn.State != ConnectionState.Open)
						conn.Open();
				}
				catch
				{
					return;
				}

				try
				{
					string enc = string.Empty;
					// Asks pg_encoding_to_char for one encoding number per query, starting at 0.
					// The single parameter is created once and only its value changes on each
					// pass.
					cmd.CommandText = "SELECT * FROM pg_encoding_to_char(:p1)";
					cmd.Parameters.Add("p1", PgSqlType.Int);
					int i = 0;
					// The loop stops at the first number for which the server returns NULL or an
					// empty string. For example, if numbers 0 to 3 yield names and 4 yields empty,
					// four names are added after five queries. If number 0 already yields empty,
					// the list stays empty.
					do 
					{
						cmd.Parameters[0].Value = i;
						object res = cmd.ExecuteScalar();
						if (res == DBNull.Value)
							enc = string.Empty;
						else
							enc = (string)res;
						if (enc != string.Empty)
							values.Add(enc);
						i++;
					} while (enc != string.Empty);
				}
				catch
				{
					// A failing query ends the listing quietly and keeps the names collected
					// before it.
					return;
				}
			}
		}
		finally
		{
			Cursor.Current = Cursors.Default;
		}
	}
}

/// <summary>
/// PgSqlConnectionStringBuilderCharSetEditor.
/// </summary>
public class PgSqlConnectionStringBuilderCharSetEditor : Devart.Common.Design.ListEditor
{

	/// <summary>
	/// GetValues.
	/// </summary>
protected override void GetValues(object instance, IList values)
	{
		// Builds a new connection from the builder's connection string. The using blocks dispose
		// the command and the connection on every exit, including the early returns. No wait
		// cursor is shown here.
		PgSqlConnection conn = null;
		if (instance is PgSqlConnectionStringBuilder)
			conn = new PgSqlConnection(((PgSqlConnectionStringBuilder)instance).ConnectionString);
		if (conn == null)
			return;
		using (conn)
		using(PgSqlCommand cmd = conn.CreateCommand())
		{	
		    try
		    {
				if (conn.State != ConnectionState.Open)
					conn.Open();
			}
			catch
			{
				return;
			}			
			try
			{
				string enc = string.Empty;
				cmd.CommandText = "SELECT * FROM pg_encoding_to_char(:p1)";				
				cmd.Parameters.Add("p1", PgSqlType.Int);
				int i = 0;
				do 
				{
					// This follows the same numbering and stopping rule as
					// PgSqlConnectionCharSetEditor: query 0, 1, 2 and so on until a NULL or empty
					// name comes back.
					cmd.Parameters[0].Value = i;
					object res = cmd.ExecuteScalar();
					if (res == DBNull.Value)
						enc = string.Empty;
					else 
						enc = (string)res;
					if (enc != string.Empty)
						values.Add(enc);
					i++;
				} while (enc != string.Empty);
			}
			catch
			{
				return;
			}
		}
	}
}


/// <summary>
/// PgSqlCommandTextEditor.
/// </summary>
public class PgSqlCommandTextEditor : ModalEditor
{

	/// <summary>
	/// CreateForm.
	/// </summary>
protected override Form CreateForm(object instance)
	{
		// The same form type serves both command editors. SelectTextTab chooses which tab opens
		// first, and GetValue returns the Component's CommandText.
		PgSqlCommandEditorForm editor = new PgSqlCommandEditorForm();
		editor.Component = (PgSqlCommand)instance;
		editor.SelectTextTab();
		return editor;
	}

	/// <summary>
	/// GetValue.
	/// </summary>
protected override object GetValue()
	{
		return ((PgSqlCommand)((PgSqlCommandEditorForm)form).Component).CommandText;
	}
}


/// <summary>
/// PgSqlCommandParametersEditor.
/// </summary>
public class PgSqlCommandParametersEditor : ModalEditor
{

	/// <summary>
	/// CreateForm.
	/// </summary>
protected override Form CreateForm(object instance)
	{
		// The parameters tab opens first. GetValue returns the Component's Parameters collection
		// rather than a string.
		PgSqlCommandEditorForm editor = new PgSqlCommandEditorForm();
		editor.Component = (PgSqlCommand)instance;
		editor.SelectParametersTab();
		return editor;
	}

	/// <summary>
	/// GetValue.
	/// </summary>
protected override object GetValue()
	{
		return ((PgSqlCommand)((PgSqlCommandEditorForm)form).Component).Parameters;
	}
}


/// <summary>
/// PgSqlScriptDesigner.
/// </summary>
internal class PgSqlScriptDesigner : DbScriptDesigner
{
	/// <summary>
	/// CreateForm.
	/// </summary>
protected override Form CreateForm()
	{
		// The designer opens the same editor form that PgSqlScriptTextEditor uses.
		return new Devart.Data.PostgreSql.Design.PgSqlScriptEditorForm();
	}

	/// <summary>
	/// CreateVerbs.
	/// </summary>
protected override void CreateVerbs(DesignerVerbCollection verbs)
	{
		// Adds exactly the base class's verbs and nothing more.
		base.CreateVerbs(verbs);
	}

}


/// <summary>
/// PgSqlScriptTextEditor.
/// </summary>
public class PgSqlScriptTextEditor : ModalEditor
{

	/// <summary>
	/// CreateForm.
	/// </summary>
protected override Form CreateForm(object instance)
	{
		// GetValue reads ScriptText back from the Component set here.
		Devart.Data.PostgreSql.Design.PgSqlScriptEditorForm editor = new Devart.Data.PostgreSql.Design.PgSqlScriptEditorForm();
		editor.Component = (PgSqlScript)instance;
		return editor;
	}

	/// <summary>
	/// GetValue.
	/// </summary>
protected override object GetValue()
	{
		return ((PgSqlScript)((Devart.Data.PostgreSql.Design.PgSqlScriptEditorForm)form).Component).ScriptText;
	}

}


	/// <summary>
	/// PgSqlCommandBuilderUpdatingFieldsEditor.
	/// </summary>
public class PgSqlCommandBuilderUpdatingFieldsEditor : Devart.Common.Design.CommandBuilderFieldsEditor
{

	/// <summary>
	/// GetCheckedItems.
	/// </summary>
protected override string[] GetCheckedItems(object instance)
	{
		// Utils.SplitItems splits the builder's UpdatingFields string into the checked items, with
		// the double quote passed as the quote character. The double quote is PostgreSQL's
		// identifier quote.
		return Utils.SplitItems(((PgSqlCommandBuilder)instance).UpdatingFields, quoteCharArray);
	}

	/// <summary>
	/// The array is shared by all calls and created once per type.
	/// </summary>
	private static readonly char[] quoteCharArray = new char[] {'"'}; 
}

	/// <summary>
	/// PgSqlCommandBuilderRefreshingFieldsEditor.
	/// </summary>
public class PgSqlCommandBuilderRefreshingFieldsEditor : Devart.Common.Design.CommandBuilderRefreshingFieldsEditor
{

	/// <summary>
	/// GetUserCheckedItems.
	/// </summary>
protected override string[] GetUserCheckedItems(object instance)
	{
		// This splits RefreshingFields with the same double-quote setting as the updating-fields
		// editor.
		return Utils.SplitItems(((PgSqlCommandBuilder)instance).RefreshingFields, quoteCharArray);
	}

	private static readonly char[] quoteCharArray = new char[] {'"'}; 
}

/// <summary>
/// PgSqlConnectionStateEditor.
/// </summary>
public class PgSqlConnectionStateEditor : Devart.Common.Design.ConnectionStateEditor
{
	/// <summary>
	/// EditValue.
	/// </summary>
public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
	{
		// The base editor produces the new state. It is written to the connection's State only
		// when the context instance is a PgSqlConnection, and is returned in either case.
		object result = base.EditValue(context, provider, value);
		PgSqlConnection conn = context.Instance as PgSqlConnection;
		if (conn != null)
			conn.State = (ConnectionState)result; 
		return result;
	}
}


/// <summary>
/// SslURLEditor.
/// </summary>
public abstract class SslURLEditor : ModalEditor
{
	/// <summary>
	/// GetValue.
	/// </summary>
protected override object GetValue()
	{
		// Every SSL/SSH editor below creates a CertificateSelectForm in CreateForm. The edited
		// value is always the full URL that form reports.
		return ((CertificateSelectForm)form).GetFullUrl();
	}
}

/// <summary>
/// SslOptionCACertEditor.
/// </summary>
public class SslOptionCACertEditor : SslURLEditor
{
	/// <summary>
	/// CreateForm.
	/// </summary>
protected override Form CreateForm(object instance)
	{
		CertificateSelectForm form = new CertificateSelectForm((IDesignerHost)provider.GetService(typeof(IDesignerHost)));
		// The form starts from the value returned by the SslOptions instance's h().
		form.SetFromUrl(((SslOptions)instance).h());
		return form;
	}
}

/// <summary>
/// SslOptionCertEditor.
/// </summary>
public class SslOptionCertEditor : SslURLEditor
{
	/// <summary>
	/// CreateForm.
	/// </summary>
protected override Form CreateForm(object instance)
	{
		CertificateSelectForm form = new CertificateSelectForm((IDesignerHost)provider.GetService(typeof(IDesignerHost)));
		form.SetFromUrl(((SslOptions)instance).d());
		return form;
	}
}

/// <summary>
/// SslOptionKeyEditor.
/// </summary>
public class SslOptionKeyEditor : SslURLEditor
{
	/// <summary>
	/// CreateForm.
	/// </summary>
protected override Form CreateForm(object instance)
	{
		CertificateSelectForm form = new CertificateSelectForm((IDesignerHost)provider.GetService(typeof(IDesignerHost)));
		form.SetFromUrl(((SslOptions)instance).e());
		return form;
	}
}

/// <summary>
/// PgSqlConnectionStringBuilderSslCACertEditor.
/// </summary>
public class PgSqlConnectionStringBuilderSslCACertEditor : SslURLEditor
{
	/// <summary>
	/// CreateForm.
	/// </summary>
protected override Form CreateForm(object instance)
	{
		// Both the host and the builder are resolved from the instance through PgSqlDesignUtils.
		// When no builder is found, the form opens with no starting value.
		CertificateSelectForm form = new CertificateSelectForm(PgSqlDesignUtils.GetDesignerHost(instance));
		PgSqlConnectionStringBuilder builder = PgSqlDesignUtils.AsConnectionStringBuilder(instance);
		if (builder != null)
			form.SetFromUrl(builder.SslCACert);
		return form;
	}
}

/// <summary>
/// PgSqlConnectionStringBuilderSslCertEditor.
/// </summary>
public class PgSqlConnectionStringBuilderSslCertEditor : SslURLEditor
{
	/// <summary>
	/// CreateForm.
	/// </summary>
protected override Form CreateForm(object instance)
	{
		CertificateSelectForm form = new CertificateSelectForm(PgSqlDesignUtils.GetDesignerHost(instance));
		PgSqlConnectionStringBuilder builder = PgSqlDesignUtils.AsConnectionStringBuilder(instance);
		if (builder != null)
			form.SetFromUrl(builder.SslCert);
		return form;
	}
}

/// <summary>
/// PgSqlConnectionStringBuilderSslKeyEditor.
/// </summary>
public class PgSqlConnectionStringBuilderSslKeyEditor : SslURLEditor
{
	/// <summary>
	/// CreateForm.
	/// </summary>
protected override Form CreateForm(object instance)
	{
		CertificateSelectForm form = new CertificateSelectForm(PgSqlDesignUtils.GetDesignerHost(instance));
		PgSqlConnectionStringBuilder builder = PgSqlDesignUtils.AsConnectionStringBuilder(instance);
		if (builder != null)
			form.SetFromUrl(builder.SslKey);
		return form;
	}
}

/// <summary>
/// PgSqlConnectionStringBuilderSshPrivateKeyEditor.
/// </summary>
public class PgSqlConnectionStringBuilderSshPrivateKeyEditor : SslURLEditor
{
	/// <summary>
	/// CreateForm.
	/// </summary>
protected override Form CreateForm(object instance)
	{
		// KeyFileTypes.SshPrivateKey is passed to the form, whereas the SSL editors use the
		// constructor that takes only the host.
		CertificateSelectForm form = new CertificateSelectForm(PgSqlDesignUtils.GetDesignerHost(instance), KeyFileTypes.SshPrivateKey);
		PgSqlConnectionStringBuilder builder = PgSqlDesignUtils.AsConnectionStringBuilder(instance);
		if (builder != null)
			form.SetFromUrl(builder.SshPrivateKey);
		return form;
	}
}

/// <summary>
/// PgSqlConnectionStringBuilderSshHostKeyEditor.
/// </summary>
public class PgSqlConnectionStringBuilderSshHostKeyEditor : SslURLEditor
{
	/// <summary>
	/// CreateForm.
	/// </summary>
protected override Form CreateForm(object instance)
	{
		CertificateSelectForm form = new CertificateSelectForm(PgSqlDesignUtils.GetDesignerHost(instance), KeyFileTypes.SshHostKey);
		PgSqlConnectionStringBuilder builder = PgSqlDesignUtils.AsConnectionStringBuilder(instance);
		if (builder != null)
			form.SetFromUrl(builder.SshHostKey);
		return form;
	}
}

/// <summary>
/// PgSqlCommandSerializer.
/// </summary>
public class PgSqlCommandSerializer : DbCommandSerializer
{
	/// <summary>
	/// GetSerializedType.
	/// </summary>
protected override Type GetSerializedType()
	{
		// This is the only override, and it names PgSqlCommand as the type this serializer
		// handles.
		return typeof(PgSqlCommand);
	}
}

}
