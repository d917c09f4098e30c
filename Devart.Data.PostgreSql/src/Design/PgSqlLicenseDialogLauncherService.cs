/*
 * Shows the PostgreSQL provider's licence dialog. The launcher creates a
 * PgSqlLicenseInformationForm, whose constructor fills the base form's provider and product
 * fields. It then passes the IDE object to ShowLicenseInfo and disposes the form when that
 * returns.
 */
using Devart.Common.Design;
using EnvDTE;

namespace Devart.Data.PostgreSql.Design
{
  /// <summary>
  /// Opens the licence information of the PostgreSQL provider over the IDE's solution.
  /// </summary>
  internal static class PgSqlLicenseDialogLauncherService
  {
    public static void ActivateLicenseDialog(_DTE dte)
    {
      using (PgSqlLicenseInformationForm form = new PgSqlLicenseInformationForm())
        form.ShowLicenseInfo(dte);
    }
  }

  internal class PgSqlLicenseInformationForm : LicenseInformationForm
  {
    public PgSqlLicenseInformationForm()
    {
      ProviderName = "PostgreSql";
      ProductName = "PostgreSQL data provider";
      ProductTitle = "PostgreSQL";
      ComponentName = "Devart.Data.PostgreSql";
      titleLabel.Text = ProductTitle;
    }

    /// <summary>
    /// The base form gets the product name through this override, which is the ProductName value
    /// set in the constructor.
    /// </summary>
    protected override string GetProductName()
    {
      return ProductName;
    }
  }
}
