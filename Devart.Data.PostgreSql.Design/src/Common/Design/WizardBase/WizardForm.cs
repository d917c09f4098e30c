/*
 * Builds the wizard window in code and exposes its Back, Next and Cancel buttons for Wizard to
 * wire. Wizard adds the pages above the buttons.
 */
using System.Windows.Forms;

namespace Devart.Common.Design.WizardBase
{
  /// <summary>
  /// The wizard's window: the pages fill it above a row of Back, Next and Cancel buttons.
  /// </summary>
  public class WizardForm : Form
  {
    protected Button btBack;
    protected Button btNext;
    protected Button btCancel;

    public WizardForm()
    {
      btBack = new Button();
      btNext = new Button();
      btCancel = new Button();
      // Layout is suspended while the buttons are set up, so the form lays out once.
      SuspendLayout();
      // The anchors keep the button row in the bottom-right corner if the form is resized.
      btBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      // The row at y 328 is 23 high and ends at 351 of the 357 client height. Wizard makes each
      // page ButtonBack.Top - 8 = 320 high, the same as WizardPageBase's default height.
      btBack.Location = new System.Drawing.Point(244, 328);
      btBack.Name = "btBack";
      btBack.Size = new System.Drawing.Size(75, 23);
      btBack.TabIndex = 1;
      btBack.Text = "< Back";
      btNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btNext.Location = new System.Drawing.Point(319, 328);
      btNext.Name = "btNext";
      btNext.Size = new System.Drawing.Size(75, 23);
      btNext.TabIndex = 2;
      btNext.Text = "Next >";
      btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      // Only Cancel closes the dialog by itself. Back and Next have no DialogResult, and their
      // clicks are handled by Wizard.
      btCancel.DialogResult = DialogResult.Cancel;
      btCancel.Location = new System.Drawing.Point(408, 328);
      btCancel.Name = "btCancel";
      btCancel.Size = new System.Drawing.Size(75, 23);
      btCancel.TabIndex = 3;
      btCancel.Text = "Cancel";
      CancelButton = btCancel;
      ClientSize = new System.Drawing.Size(490, 357);
      Controls.Add(btBack);
      Controls.Add(btNext);
      Controls.Add(btCancel);
      MaximizeBox = false;
      MinimizeBox = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterScreen;
      ResumeLayout(false);
    }

    public Button ButtonBack
    {
      get { return btBack; }
    }

    public Button ButtonNext
    {
      get { return btNext; }
    }

    public Button ButtonCancel
    {
      get { return btCancel; }
    }
  }
}
