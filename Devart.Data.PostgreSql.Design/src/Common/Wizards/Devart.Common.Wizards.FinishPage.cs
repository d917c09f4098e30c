/*
 * Shows the result of an upgrade run and closes the wizard. When activated, it renames the
 * wizard's Next button to Finish and disables Cancel. It fills the converted-file and error counts
 * from SolutionUpgradeWizard into the summary label and sets View report from the wizard's
 * open-log flag. Toggling the box writes the flag back, and SolutionUpgradeWizard.Finish reads it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using EnvDTE;
using Devart.Common.Design;
using Devart.Common.Design.WizardBase;
namespace Devart.Common.Wizards
{
  #region FinishPage

  internal class FinishPage : StartEndPage
  {
    #region Fields
    internal System.Windows.Forms.Label welcomeLabel;
    internal System.Windows.Forms.Label commentLabel;
    private System.Windows.Forms.Label lbFinish;
    private System.Windows.Forms.CheckBox cbViewReport;
    private System.Windows.Forms.Label lbComment2;
    private System.ComponentModel.IContainer components = null;
    #endregion Fields

    #region Constructors
    public FinishPage(Devart.Common.Design.WizardBase.Wizard AWizard) : base(AWizard)
    {
      InitializeComponent();
      pbImage.Image = (Image)resources.GetObject("UpgradeWizardTitle");
    }
    #endregion Constructors

    #region Methods

    #region Component Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.cbViewReport = new System.Windows.Forms.CheckBox();
      this.welcomeLabel = new System.Windows.Forms.Label();
      this.commentLabel = new System.Windows.Forms.Label();
      this.lbFinish = new System.Windows.Forms.Label();
      this.lbComment2 = new System.Windows.Forms.Label();
      this.pnPage.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnPage
      // 
      this.pnPage.Controls.Add(this.lbComment2);
      this.pnPage.Controls.Add(this.lbFinish);
      this.pnPage.Controls.Add(this.commentLabel);
      this.pnPage.Controls.Add(this.welcomeLabel);
      this.pnPage.Controls.Add(this.cbViewReport);
      this.pnPage.Controls.SetChildIndex(this.cbViewReport, 0);
      this.pnPage.Controls.SetChildIndex(this.welcomeLabel, 0);
      this.pnPage.Controls.SetChildIndex(this.commentLabel, 0);
      this.pnPage.Controls.SetChildIndex(this.lbFinish, 0);
      this.pnPage.Controls.SetChildIndex(this.lbComment2, 0);
      // 
      // cbViewReport
      // 
      this.cbViewReport.Location = new System.Drawing.Point(186, 200);
      this.cbViewReport.Name = "cbViewReport";
      this.cbViewReport.Size = new System.Drawing.Size(206, 24);
      this.cbViewReport.TabIndex = 5;
      this.cbViewReport.Text = "View report";
      this.cbViewReport.CheckedChanged += new System.EventHandler(this.cbViewReport_CheckedChanged);
      // 
      // welcomeLabel
      // 
      this.welcomeLabel.AutoSize = true;
      this.welcomeLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.welcomeLabel.Location = new System.Drawing.Point(184, 24);
      this.welcomeLabel.Name = "lbWelcome";
      this.welcomeLabel.Size = new System.Drawing.Size(256, 18);
      this.welcomeLabel.TabIndex = 6;
      this.welcomeLabel.Text = "Wizard finished successfully ";
      // 
      // commentLabel
      // 
      this.commentLabel.AutoSize = true;
      this.commentLabel.Location = new System.Drawing.Point(184, 136);
      this.commentLabel.Name = "lbComment";
      this.commentLabel.Size = new System.Drawing.Size(215, 13);
      this.commentLabel.TabIndex = 8;
      this.commentLabel.Text = "Upgrade Wizard performed required actions.";
      // 
      // lbFinish
      // 
      this.lbFinish.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
      this.lbFinish.AutoSize = true;
      this.lbFinish.Location = new System.Drawing.Point(184, 288);
      this.lbFinish.Name = "lbFinish";
      this.lbFinish.Size = new System.Drawing.Size(164, 13);
      this.lbFinish.TabIndex = 9;
      this.lbFinish.Text = "Click \"Finish\" to close the wizard.";
      // 
      // lbComment2
      // 
      this.lbComment2.Location = new System.Drawing.Point(184, 150);
      this.lbComment2.Name = "lbComment2";
      this.lbComment2.Size = new System.Drawing.Size(282, 48);
      this.lbComment2.TabIndex = 10;
      this.lbComment2.Text = "{0} files were successfully converted.\r\n{1} errors encountered.\r\n";
      // 
      // FinishPage
      // 
      this.Name = "UpgWizFinishPage";
      this.pnPage.ResumeLayout(false);
      this.pnPage.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion Component Designer generated code

    #region Events
    protected override bool OnActivate(bool fForward)
    {
      // The cast throws InvalidCastException if another wizard type hosts this page, because the
      // counts and the report flag exist only on SolutionUpgradeWizard.
      SolutionUpgradeWizard wizard = (SolutionUpgradeWizard)Wizard;

      Wizard.ButtonNext.Text = "Finish";
      Wizard.ButtonNext.Select();
      Wizard.ButtonCancel.Enabled = false; 

      // The designer text holds the {0} and {1} placeholders. For example, 12 converted files and
      // 1 error give "12 files were successfully converted." and "1 errors encountered." on
      // separate lines.
      lbComment2.Text = String.Format(lbComment2.Text, wizard.GetFilesConverted().ToString(), wizard.GetErrorCount().ToString());
      cbViewReport.Checked = wizard.GetOpenLogOnFinish();

      return base.OnActivate(fForward);
    }

    private void cbViewReport_CheckedChanged(object sender, EventArgs e)
    {
      ((SolutionUpgradeWizard)Wizard).SetOpenLogOnFinish(cbViewReport.Checked);
    }
    #endregion Events
    #endregion Methods
  }
  #endregion FinishPage
}
