/*
 * Gives the base script editor form PostgreSQL scripts: it creates PgSqlScript objects and copies
 * text and connection between two scripts. It also sets the form up with visible OK and Cancel
 * buttons at a fixed client size.
 */
using Devart.Common.Design;
namespace Devart.Data.PostgreSql.Design
{
	/// <summary>
	/// PgSqlScriptEditorForm.
	/// </summary>
internal class PgSqlScriptEditorForm : Devart.Common.Design.DbScriptEditorFormBase
{
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// constructor.
	/// </summary>
public PgSqlScriptEditorForm()
	{
		InitComponent();
	}

	/// <summary>
	/// Dispose.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// The components container is released only when disposing, and before the base form
		// disposes its own resources.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// CreateScript.
	/// </summary>
protected override Devart.Common.DbScript CreateScript()
	{
		return new PgSqlScript();
	}

	/// <summary>
	/// CopyScript.
	/// </summary>
protected override void CopyScript(Devart.Common.DbScript source, Devart.Common.DbScript dest)
	{
		// Both scripts must be PgSqlScript, or the cast throws. Only the text and the connection
		// are copied.
		dest.ScriptText = source.ScriptText;
		((PgSqlScript)dest).Connection = ((PgSqlScript)source).Connection;
	}

	private void InitComponent()
	{
		// Layout is suspended while buttons and sizes are set. It is then resumed without forcing
		// an immediate layout pass.
		this.SuspendLayout();

		// this
		this.btCancel.Visible = true;
		this.btOK.Visible = true;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
		this.ClientSize = new System.Drawing.Size(504, 305);
		this.Controls.AddRange(new System.Windows.Forms.Control[] { this.btCancel, this.btOK });
		this.Name = "PgSqlScriptEditorForm";
		this.Text = "PgSqlScript Editor";
		this.ResumeLayout(false);
	}
}

}
