using System.Windows.Forms;

namespace Devart.Common.Design.WizardBase
{
  /// <summary>
  /// A page of a Wizard. OnActivate and OnDeactivate return false to keep the wizard where it is.
  /// </summary>
  public class WizardPageBase : UserControl
  {
    private Wizard wizard;

    public WizardPageBase(Wizard wizard)
    {
      this.wizard = wizard;
      Size = new System.Drawing.Size(492, 320);
    }

    protected virtual bool OnActivate(bool forward)
    {
      return true;
    }

    protected virtual bool OnDeactivate(bool forward)
    {
      return true;
    }

    internal bool Activate(bool forward)
    {
      return OnActivate(forward);
    }

    internal bool Deactivate(bool forward)
    {
      return OnDeactivate(forward);
    }

    public Wizard Wizard
    {
      get { return wizard; }
    }
  }
}
