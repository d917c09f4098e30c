/*
 * The window that SolutionUpgradeWizard.AddPages assigns as the wizard's Parent. It adds no
 * behaviour of its own. Its designer code places the inherited Back, Next and Cancel buttons in a
 * row at y 328 of a fixed 490×357 client area, sets the dialog title and loads the icon from the
 * form's resources.
 */
using System.Windows.Forms;
using EnvDTE;
using VSLangProj;

using Devart.Common.Design;
using Devart.Common.Design.WizardBase;
using Process = System.Diagnostics.Process;

namespace Devart.Common.Wizards
{
  #region UpgWizardForm

  public class UpgWizardForm : WizardForm
  {
    #region Fields

    private System.ComponentModel.IContainer components = null;

    #endregion Fields

    #region Constructors

    public UpgWizardForm()
    {
      InitializeComponent();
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpgWizardForm));
      this.SuspendLayout();
      // 
      // btBack
      // 
      this.btBack.Location = new System.Drawing.Point(244, 328);
      // 
      // btNext
      // 
      this.btNext.Location = new System.Drawing.Point(323, 328);
      // 
      // btCancel
      // 
      this.btCancel.Location = new System.Drawing.Point(408, 328);
      // 
      // UpgWizardForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(490, 357);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "UpgWizardForm";
      this.Text = "dotConnect Upgrade Wizard";
      this.ResumeLayout(false);
    }

    #endregion Component Designer generated code

    #endregion Methods
  }
  #endregion
}
