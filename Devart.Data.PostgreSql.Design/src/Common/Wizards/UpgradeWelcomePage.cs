/*
 * Builds the upgrade wizard's first page: InitializeComponent places a heading, a description, a
 * backup warning and a prompt on the base page's panel. The constructor then swaps in the
 * description supplied by the wizard and the title image.
 */
using System.Drawing;
using System.Windows.Forms;
using Devart.Common.Design;

namespace Devart.Common.Wizards
{
  /// <summary>
  /// Welcome page shown first by the upgrade wizard; it sets the image and description from the
  /// wizard passed in.
  /// </summary>
  internal class UpgradeWelcomePage : Design.WizardBase.StartEndPage
  {
    internal Label welcomeLabel;
    private Label lbDescription;
    private Label lbDescription1;
    private Label label1;
    private System.ComponentModel.IContainer components;

    public UpgradeWelcomePage(SolutionUpgradeWizard migrationWizard)
      : base(migrationWizard)
    {
      // This must run first, because lbDescription is created here and setting its Text earlier
      // would throw a NullReferenceException.
      InitializeComponent();

      // Replaces the designer's default description text, so the wizard's wording is what is
      // shown.
      lbDescription.Text = migrationWizard.GetDescription();

      // The image is looked up by name in the inherited resources.
      pbImage.Image = (Image)resources.GetObject("UpgradeWizardTitle");
    }

    /// <summary>
    /// Disposes designer components only on explicit disposal; the base class handles the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.welcomeLabel = new System.Windows.Forms.Label();
      this.lbDescription = new System.Windows.Forms.Label();
      this.lbDescription1 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.pnPage.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnPage
      // 
      this.pnPage.Controls.AddRange(new System.Windows.Forms.Control[] {
                    this.label1,
                    this.welcomeLabel,
                    this.lbDescription,
                    this.lbDescription1});
      // 
      // welcomeLabel
      // 
      this.welcomeLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.welcomeLabel.Location = new System.Drawing.Point(184, 24);
      this.welcomeLabel.Name = "lbWelcome";
      this.welcomeLabel.Size = new System.Drawing.Size(288, 65);
      this.welcomeLabel.TabIndex = 5;
      this.welcomeLabel.Text = "Welcome to dotConnect Upgrade Wizard";
      // 
      // lbDescription
      // 
      this.lbDescription.Location = new System.Drawing.Point(184, 98);
      this.lbDescription.Name = "lbDescription";
      this.lbDescription.Size = new System.Drawing.Size(288, 46);
      this.lbDescription.TabIndex = 6;
      this.lbDescription.Text = "This wizard will help you to upgrade your project to dotConnect 5.0 from Devart D" +
          "ata Providers prior versions.";
      // 
      // lbDescription1
      // 
      this.lbDescription1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lbDescription1.Location = new System.Drawing.Point(184, 152);
      this.lbDescription1.Name = "lbDescription1";
      this.lbDescription1.Size = new System.Drawing.Size(288, 32);
      this.lbDescription1.TabIndex = 6;
      this.lbDescription1.Text = "Warning: it is highly recommended to backup entire project before you start upgra" +
          "de.";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label1.Location = new System.Drawing.Point(188, 288);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(117, 14);
      this.label1.TabIndex = 7;
      this.label1.Text = "Click Next to continue.";
      // 
      // UpgradeWelcomePage
      // 
      this.Controls.Add(this.pnPage);
      this.Name = "MigWizWelcomePage";
      this.pnPage.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
