/*
 * PostgreSQL command editor dialog: it lays out the inherited tab control and buttons, and gives
 * the base editor PostgreSQL frames, a data adapter over the edited command, parameter derivation
 * for stored procedures and the preview window.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Devart.Common.Design;

namespace Devart.Data.PostgreSql.Design
{
  internal class PgSqlCommandEditorForm : CommandEditorForm
  {
    private void InitializeComponent()
    {
      tabControl.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl
      // 
      this.tabControl.ItemSize = new System.Drawing.Size(42, 18);
      this.tabControl.Size = new System.Drawing.Size(489, 315);
      this.tabControl.Visible = true;
      // 
      // btExecute
      // 
      this.btExecute.Location = new System.Drawing.Point(8, 334);
      this.btExecute.Visible = true;
      // 
      // commandTextFrame
      // 
      this.commandTextFrame.Name = "commandTextFrame";
      // 
      // parametersFrame
      // 
      this.parametersFrame.Name = "parametersFrame";
      // 
      // btCancel
      // 
      this.btCancel.Location = new System.Drawing.Point(416, 334);
      this.btCancel.Visible = true;
      // 
      // btOK
      // 
      this.btOK.Location = new System.Drawing.Point(336, 334);
      this.btOK.Visible = true;
      // 
      // PgSqlCommand
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.ClientSize = new System.Drawing.Size(504, 366);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
      																												this.btExecute,
      																												this.btCancel,
      																												this.btOK,
      																												this.tabControl});
      this.MinimumSize = new System.Drawing.Size(512, 400);
      this.Name = "PgSqlCommandEditorForm";
      this.Text = "PqSqlCommand Editor";
      this.Load += new System.EventHandler(this.PgSqlCommandEditorForm_Load);
      tabControl.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    
    private void PgSqlCommandEditorForm_Load(object sender, System.EventArgs e)
    {
    }
    
    #region Constructors & Destructor

    private IContainer components;

    public PgSqlCommandEditorForm() : base()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion
    
    #region Methods
    protected override IDbDataAdapter CreateAdapter()
    {
      // localCommand has to be a PgSqlCommand here, or the cast throws InvalidCastException.
      return new PgSqlDataAdapter((PgSqlCommand)localCommand);
    }

    protected override void CreateFrames()
    {
      commandTextFrame = new PgSqlCommandTextFrame();
      parametersFrame = new PgSqlParametersFrame();
    }
    
    protected override void DescribeStoredProc(IDbCommand aCommand)
    {
      // Fills the command's Parameters from the routine named in its text, so the editor can show
      // them.
      PgSqlCommandBuilder.DeriveParameters((PgSqlCommand)aCommand);
    }
    
    protected override void ShowCommandPreviewForm(IDbDataAdapter dataAdapter, string selectCommand, object preview)
    {
      CommandPreviewForm previewForm = new CommandPreviewForm(dataAdapter, selectCommand, preview);
      previewForm.ad();
    }
    #endregion
  }
}
