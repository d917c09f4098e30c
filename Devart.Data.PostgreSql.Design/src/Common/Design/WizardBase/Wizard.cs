using System.Collections;
using System.Windows.Forms;

namespace Devart.Common.Design.WizardBase
{
  /// <summary>
  /// Runs a sequence of pages in a WizardForm. Next and Back ask the current page to deactivate and
  /// the target page to activate; either can refuse the move. Next on the last page calls Finish.
  /// </summary>
  public abstract class Wizard
  {
    protected string providerName;
    private WizardForm parent;
    private ArrayList pages;
    private int current = -1;

    /// <summary>
    /// Adds the pages in their order and returns the starting page. It may set Parent to its own
    /// form; otherwise a plain WizardForm is used.
    /// </summary>
    protected abstract WizardPageBase AddPages(ArrayList pages);

    public DialogResult ShowWizard()
    {
      pages = new ArrayList();
      WizardPageBase start = AddPages(pages);
      if (parent == null)
        parent = new WizardForm();
      if (parent.Text.Length == 0)
        parent.Text = providerName;
      foreach (WizardPageBase page in pages)
      {
        page.Visible = false;
        page.Location = new System.Drawing.Point(0, 0);
        page.Size = new System.Drawing.Size(parent.ClientSize.Width, parent.ButtonBack.Top - 8);
        parent.Controls.Add(page);
      }
      parent.ButtonNext.Click += delegate { MoveNext(); };
      parent.ButtonBack.Click += delegate { MoveBack(); };
      ShowPage(pages.IndexOf(start), true);
      return parent.ShowDialog();
    }

    public virtual void Finish()
    {
      parent.DialogResult = DialogResult.OK;
    }

    public void ShowErrorMessage(string message)
    {
      MessageBox.Show(parent, message, providerName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    internal void MoveNext()
    {
      if (!CurrentPage.Deactivate(true))
        return;
      if (current == pages.Count - 1)
        Finish();
      else
        ShowPage(current + 1, true);
    }

    internal void MoveBack()
    {
      if (current > 0 && CurrentPage.Deactivate(false))
        ShowPage(current - 1, false);
    }

    private void ShowPage(int index, bool forward)
    {
      WizardPageBase page = (WizardPageBase)pages[index];
      if (!page.Activate(forward))
        return;
      if (current >= 0)
        CurrentPage.Visible = false;
      current = index;
      page.Visible = true;
    }

    internal WizardPageBase CurrentPage
    {
      get { return (WizardPageBase)pages[current]; }
    }

    public WizardForm Parent
    {
      get { return parent; }
      set { parent = value; }
    }

    public Button ButtonBack
    {
      get { return parent.ButtonBack; }
    }

    public Button ButtonNext
    {
      get { return parent.ButtonNext; }
    }

    public Button ButtonCancel
    {
      get { return parent.ButtonCancel; }
    }
  }
}
