/*
 * Wizard page that asks whether to convert the entire solution or only the active project, and
 * shows upgrade progress. On activation it copies the wizard's stored choice into the radio
 * buttons. On leaving, it writes the choice back and, when moving forward, runs the conversion.
 * Any exception is shown through the wizard and makes the handler return false instead of calling
 * the base. ProjectName, ProgressMaximum and ProgressValue let the caller drive the progress label
 * and bar.
 */
using System;
using System.Windows.Forms;
using Devart.Common;
using Devart.Common.Design.WizardBase;
using Devart.Common.Wizards;

namespace Devart.Common.Wizards
{
  #region Upgrade step page 1

  internal class UpgradeOptionsPage : InteriorPage
  {
    private const string UpgradeProjectFormat = "Upgrade project '{0}' progress";
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.RadioButton rbProject;
    private System.Windows.Forms.RadioButton rbSolution;
    private System.Windows.Forms.ProgressBar pbUpgrade;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label lUpgrade;
    private string projectName;
    private System.ComponentModel.IContainer components = null;

    public UpgradeOptionsPage(Wizard wizard) : base(wizard)
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    protected override bool OnActivate(bool goingForward)
    {
      try
      {
        // A wizard of another type throws here and is handled by the catch below.
        SolutionUpgradeWizard converter = (SolutionUpgradeWizard)Wizard;
        if (converter.GetConvertAllProjects())
        {
          rbSolution.Checked = true;
        }
        else
        {
          rbProject.Checked = true;
        }
      }
      catch (Exception ex)
      {
        Wizard.ShowErrorMessage(ex.Message);
        return false;
      }
      return base.OnActivate(goingForward);
    }

    protected override bool OnDeactivate(bool goingForward)
    {
      try
      {
        Wizard.ButtonNext.Text = "Next >";
        SolutionUpgradeWizard converter = (SolutionUpgradeWizard)Wizard;
        // The choice must be stored before ConvertSolution runs so that the conversion uses it.
        converter.SetConvertAllProjects(rbSolution.Checked);
        if (goingForward)
        {
          // Conversion runs only when moving forward, so going back just saves the choice.
          converter.ConvertSolution();
        }
      }
      catch (Exception ex)
      {
        Wizard.ShowErrorMessage(ex.Message);
        return false;
      }
      return base.OnDeactivate(goingForward);
    }

    #region Properties
    public string ProjectName
    {
      get { return projectName; }
      set
      {
        projectName = value;
        // For example, "Db" shows "Upgrade project 'Db' progress".
        lUpgrade.Text = String.Format(UpgradeProjectFormat, value);
      }
    }

    public int ProgressMaximum
    {
      set
      {
        // The designer starts Maximum at 0, so set it before ProgressValue. ProgressBar rejects
        // values outside Minimum..Maximum.
        pbUpgrade.Maximum = value;
      }
      get
      {
        return pbUpgrade.Maximum;
      }
    }

    public int ProgressValue
    {
      set
      {
        pbUpgrade.Value = value;
      }
      get
      {
        return pbUpgrade.Value;
      }
    }

    #endregion

    #region Controls constructor
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpgradeOptionsPage));
      this.label2 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.rbProject = new System.Windows.Forms.RadioButton();
      this.rbSolution = new System.Windows.Forms.RadioButton();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.pbUpgrade = new System.Windows.Forms.ProgressBar();
      this.lUpgrade = new System.Windows.Forms.Label();
      this.pnHeader.SuspendLayout();
      this.pnPage.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // pnHeader
      // 
      this.pnHeader.Controls.Add(this.pictureBox1);
      this.pnHeader.Controls.SetChildIndex(this.pictureBox1, 0);
      this.pnHeader.Controls.SetChildIndex(this.lbHeaderTitle, 0);
      this.pnHeader.Controls.SetChildIndex(this.lbHeaderSubtitle, 0);
      // 
      // pnPage
      // 
      this.pnPage.Controls.Add(this.lUpgrade);
      this.pnPage.Controls.Add(this.pbUpgrade);
      this.pnPage.Controls.Add(this.label2);
      this.pnPage.Controls.Add(this.panel1);
      // 
      // lbHeaderTitle
      // 
      this.lbHeaderTitle.Size = new System.Drawing.Size(135, 13);
      this.lbHeaderTitle.Text = "Setup upgrade options";
      // 
      // lbHeaderSubtitle
      // 
      this.lbHeaderSubtitle.Size = new System.Drawing.Size(352, 32);
      this.lbHeaderSubtitle.Text = "Upgrade options specify how conversion process is performed.";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label2.Location = new System.Drawing.Point(16, 16);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(218, 13);
      this.label2.TabIndex = 7;
      this.label2.Text = "What source do you want to convert?";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.rbProject);
      this.panel1.Controls.Add(this.rbSolution);
      this.panel1.Location = new System.Drawing.Point(16, 40);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(152, 72);
      this.panel1.TabIndex = 8;
      // 
      // rbProject
      // 
      this.rbProject.Location = new System.Drawing.Point(8, 40);
      this.rbProject.Name = "rbProject";
      this.rbProject.Size = new System.Drawing.Size(104, 24);
      this.rbProject.TabIndex = 1;
      this.rbProject.Text = "Active &project";
      // 
      // rbSolution
      // 
      this.rbSolution.Location = new System.Drawing.Point(8, 8);
      this.rbSolution.Name = "rbSolution";
      this.rbSolution.Size = new System.Drawing.Size(104, 24);
      this.rbSolution.TabIndex = 0;
      this.rbSolution.Text = "Entire &solution";
      // 
      // pictureBox1
      // 
      this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("WizardArrows")));
      this.pictureBox1.Location = new System.Drawing.Point(403, 3);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(85, 52);
      this.pictureBox1.TabIndex = 3;
      this.pictureBox1.TabStop = false;
      // 
      // pbUpgrade
      // 
      this.pbUpgrade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.pbUpgrade.Location = new System.Drawing.Point(16, 183);
      this.pbUpgrade.Maximum = 0;
      this.pbUpgrade.Name = "pbUpgrade";
      this.pbUpgrade.Size = new System.Drawing.Size(462, 23);
      this.pbUpgrade.TabIndex = 9;
      // 
      // lUpgrade
      // 
      this.lUpgrade.AutoSize = true;
      this.lUpgrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lUpgrade.Location = new System.Drawing.Point(16, 159);
      this.lUpgrade.Name = "lUpgrade";
      this.lUpgrade.Size = new System.Drawing.Size(150, 13);
      this.lUpgrade.TabIndex = 10;
      this.lUpgrade.Text = "Upgrade project progress";
      // 
      // UpgradeOptionsPage
      // 
      this.Name = "UpgWizStep1Page";
      this.pnHeader.ResumeLayout(false);
      this.pnHeader.PerformLayout();
      this.pnPage.ResumeLayout(false);
      this.pnPage.PerformLayout();
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
  #endregion
}
