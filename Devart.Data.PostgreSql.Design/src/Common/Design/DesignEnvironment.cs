using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using EnvDTE;

namespace Devart.Common.Design
{
  /// <summary>
  /// Visual Studio versions, valued by the major number of DTE.Version.
  /// </summary>
  public enum IdeVersion
  {
    Unknown = 0,
    VS2008 = 9,
    VS2010 = 10,
    VS2012 = 11,
    VS2013 = 12,
    VS2015 = 14,
    VS2017 = 15,
    VS2019 = 16
  }

  public static class VisualStudio
  {
    /// <summary>
    /// Visual Studio versions, valued by the major number of DTE.Version, so that later ones compare greater.
    /// </summary>
    public enum Vt
    {
      Unknown = 0,
      v2008 = 9
    }
  }

  /// <summary>
  /// What the design-time code knows of the IDE that hosts it: its automation object and version,
  /// and the streams embedded in this assembly.
  /// </summary>
  public static class DesignEnvironment
  {
    private static _DTE dte;

    /// <summary>
    /// The IDE's automation object: the one the package was sited with, else the IDE's global one.
    /// </summary>
    public static _DTE Dte
    {
      get
      {
        if (dte == null)
          dte = (_DTE)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(_DTE));
        return dte;
      }
      set { dte = value; }
    }

    public static IdeVersion GetProductVersion()
    {
      return (IdeVersion)MajorVersion();
    }

    public static VisualStudio.Vt Version
    {
      get { return (VisualStudio.Vt)MajorVersion(); }
    }

    private static int MajorVersion()
    {
      int major;
      string version = Dte == null ? null : Dte.Version;
      return version != null && int.TryParse(version.Split('.')[0], out major) ? major : 0;
    }

    public static Stream LoadStream(string name)
    {
      return typeof(DesignEnvironment).Assembly.GetManifestResourceStream(name);
    }

    /// <summary>
    /// True when the product's assembly carries an Authenticode signature, so that a program from
    /// the common files may be started on its behalf.
    /// </summary>
    public static bool VerifyCommonFilesCertificate(IdeVersion version, string productName, string assemblyFullName)
    {
      try
      {
        X509Certificate.CreateFromSignedFile(Assembly.Load(assemblyFullName).Location);
        return true;
      }
      catch
      {
        return false;
      }
    }
  }
}
