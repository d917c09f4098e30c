/*
 * Creates a SolutionUpgradeWizard for the given IDE application object and shows it for the
 * current designer host, project and document.
 */
using Devart.Common.Design;
using Devart.Common.Wizards;
using EnvDTE;

namespace Devart.Common.Wizards
{
  public class UpgWizardLauncherService
  {
    public static void ActivateUpgradeWizard(object application, System.ComponentModel.Design.IDesignerHost designerHost, IIdeProject project, string documentName)
    {
      SolutionUpgradeWizard upgradeWizard = new SolutionUpgradeWizard(application);
      upgradeWizard.ShowWizard(designerHost, project, documentName);
    }
  }
}
