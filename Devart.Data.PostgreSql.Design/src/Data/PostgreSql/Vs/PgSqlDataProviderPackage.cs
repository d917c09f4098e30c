using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Shell;
using EnvDTE;

using Devart.Common.Addin;
using Devart.Common.Vs;
using Devart.Common.Design;
using Devart.Data.PostgreSql;
using Devart.Data.PostgreSql.Vs;

namespace Devart.Data.PostgreSql.Vs
{
  /// <summary>
  /// This is the class that implements the package exposed by this assembly.
  /// <para>
  /// The minimum requirement for a class to be considered a valid package for Visual Studio
  /// is to implement the IVsPackage interface and register itself with the shell.
  /// This package uses the helper classes defined inside the Managed Package Framework (MPF)
  /// to do it: it derives from the Package class that provides the implementation of the
  /// IVsPackage interface and uses the registration attributes defined in the framework to
  /// register itself and its components with the shell.
  /// </para></summary>
  // This attribute tells the PkgDef creation utility (CreatePkgDef.exe) that this class is a package.
  [PackageRegistration(UseManagedResourcesOnly = true)]
  // This attribute is needed to let the shell know that this package exposes some menus.
  [ProvideMenuResource(1000, 1)]
  // This attribute registers the assembly as VS0000 package
  [ProvideLoadKey("Standard", "3.20", "dotConnect Mobile for PostgreSQL",
      "Devart Software Development", 1006)]
  [ComVisible(true)]
  [DefaultRegistryRoot("Microsoft\\VisualStudio\\9.0")]
  [System.Runtime.InteropServices.Guid("181FCF98-A22E-4f1c-B21B-FF1317E3C10D")]
  internal class PgSqlDataProviderPackage : ProviderPackageBase
  {
    /// <summary>
    /// Default constructor of the package.
    /// Inside this method you can place any initialization code that does not require
    /// any Visual Studio service because at this point the package object is created but
    /// not sited yet inside Visual Studio environment. The place to do all the other
    /// initialization is the Initialize method.
    /// </summary>
    public PgSqlDataProviderPackage()
    {
    }

    protected override void Initialize()
    {
      base.Initialize();
    }

    private AddinProvider _helper;

    protected override Guid GetPackageId() { return GuidVsPackageCmdSet; }
    protected override string GetProductName() { return ProviderName; }
    protected override string GetProductDescription() { return ProviderDetails; }
    protected override string GetProductIdentifier() { return ProviderID; }
    protected override AddinProvider GetController() { return AddinHelper; }
    protected override string GetComponentName() { return GetProviderNamespace(); }

    /// <summary>
    /// Licence files are written for a registered product only; this one is not registered, so there
    /// is no content and no file is written.
    /// </summary>
    protected override string BuildLicenseContent(string assemblyName) { return null; }

    protected string GetProviderNamespace()
    {
      return "Devart.Data.PostgreSql";
    }

    protected AddinProvider AddinHelper
    {
      get
      {
        // Lazily creates the add-in helper on first access and reuses the same instance
        // afterwards.
        if (_helper == null)
          _helper = new PostgreSql.Addin.PgSqlAddin();
        return _helper;
      }
    }

    protected string ProviderName
    {
      get { return "Devart dotConnect Mobile for PostgreSQL"; }
    }

    protected string ProviderDetails
    {
      get
      {
        return "Devart dotConnect Mobile for PostgreSQL\r\nCopyright 2002 - 2021 Devart. All rights reserved.\r\nWeb: www.vendor.example/dotconnect/postgresql\r\nSupport: support@vendor.example";
      }
    }

    /// <summary>
    /// Drops the last dotted component of the version, e.g. "7.23.2042.2" becomes "7.23.2042".
    /// LastIndexOf returns -1 when there is no dot, and Substring then throws, so the version
    /// string must contain at least one dot.
    /// </summary>
    protected string ProviderID
    {
      get
      {
        string version = "7.23.2042.2";
        return version.Substring(0, version.LastIndexOf('.'));
      }
    }

    /// <summary>
    /// Command set GUID used for this package's menu commands; it comes from PackageIds and is
    /// distinct from the package's own Guid attribute.
    /// </summary>
    protected Guid GuidVsPackageCmdSet
    {
      get { return PackageIds.PackageGuid; }
    }
  }
}
