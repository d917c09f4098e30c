/*
 * Supplies an IDE add-in's shared actions: help, product web pages, the About form, the upgrade
 * wizard and first-load toolbox setup. Subclasses provide the product description through GetInfo,
 * which the constructor stores, along with the About form and license activation. Initialize reads
 * a per-user registry flag that is keyed by the IDE version. On a first load it fills the toolbox
 * and keeps the key in a static field so that MarkFirstLoadComplete can clear the flag later.
 * ProcessLauncher opens URLs through the shell or xdg-open, or runs a command line through the
 * Win32 CreateProcess call.
 */
using Devart.Common.Design;
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.IO;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using EnvDTE;
using Microsoft.Win32;
using IHelp = Microsoft.VisualStudio.VSHelp.Help;
using Microsoft.VisualStudio.Shell.Interop;
namespace Devart.Common.Addin
{
  /// <summary>
  /// Base class for one product's add-in. A subclass turns features on or off by overriding the
  /// Supports and Has switches near the end.
  /// </summary>
  internal abstract class AddinProvider
  {
    #region Fields
    /// <summary>
    /// Registry value prefix. Dte.Version is appended to it, so each IDE version keeps its own
    /// first-load flag.
    /// </summary>
    const string FirstLoad = "FirstLoad";
    const string ErrorMessageStr = "Failed to add data provider components to toolbox.\nUse 'Customize Toolbox...' dialog to add them manually.";
    const string WarningStr = "Warning";

    private AddinInfo m_Info;
    private _DTE m_DTE;

    /// <summary>
    /// Static, so it is shared by every AddinProvider instance. Initialize sets it only when the
    /// flag reads "1", and MarkFirstLoadComplete reads it.
    /// </summary>
    private static RegistryKey VsKey;
    #endregion

    #region Methods
    internal abstract void ActivateLicense();
    internal abstract AddinInfo GetInfo();
    protected abstract System.Windows.Forms.Form CreateAboutForm();

    public AddinProvider()
      : base()
    {
      // GetInfo is abstract and runs inside the base constructor, so a subclass override runs
      // before the subclass's own constructor body and cannot rely on fields set there.
      m_Info = GetInfo();
    }

    internal virtual void ShowHelp()
    {
      IdeVersion productVersion = DesignEnvironment.GetProductVersion();
      IHelp help = null;
      // Web fallback that uses ShortVersionTag when it is non-empty and VersionTag otherwise. It
      // is opened whenever local help can't be shown.
      string onlineHelpUri = string.Format("http://www.provider.example/dotconnect/{0}/docs/", !string.IsNullOrEmpty(m_Info.ShortVersionTag) ? m_Info.ShortVersionTag : m_Info.VersionTag);
      switch (productVersion)
      {
        // Older IDEs ask the DTE for its Help object. 2010 gets an F1 query for the version tag,
        // 2008 gets the product overview topic, and a missing Help object falls back to the web.
        case IdeVersion.VS2008:
        case IdeVersion.VS2010:
          help = Dte.GetObject("Help") as IHelp;
          if (help != null)
          {
            if (productVersion == IdeVersion.VS2010)
            {
              help.DisplayTopicFromURL(string.Format(@"ms-xhelp:///?method=f1&query=devart.dotconnect.{0}&product=vs&productversion=100&locale=en-us", m_Info.VersionTag));
            }
            else
            {
              help.DisplayTopicFromURL(string.Format(@"ms-help://Devart.Data.{0}/dc{0}/Overview.html", m_Info.VersionTag));
            }
          }
          else
          {
            ProcessLauncher.OpenUrl(onlineHelpUri);
          }

          break;
        case IdeVersion.VS2012:
        case IdeVersion.VS2013:
        case IdeVersion.VS2015:
        case IdeVersion.VS2017:
        case IdeVersion.VS2019:
          {
            string launchArgument = @"/catalogName VisualStudio{0} /helpQuery method=f1&query=devart.dotconnect.{1}&locale=en-us";
            // Catalog number: VS2012 gives 11, VS2013 gives 12, VS2015 gives 14, and VS2017 or
            // VS2019 gives 15. For example, VS2013 yields "/catalogName VisualStudio12" followed
            // by the help query for the version tag.
            string query = string.Format(launchArgument, productVersion == IdeVersion.VS2012 ? 11 : productVersion == IdeVersion.VS2013 ? 12 : productVersion == IdeVersion.VS2015 ? 14 : 15, m_Info.VersionTag);
            // The help registry key is picked the same way: v2.0, v2.1, v2.2, or otherwise v2.3.
            RegistryKey VSHelpKey = Registry.LocalMachine.OpenSubKey(string.Format(@"SOFTWARE\Microsoft\Help\{0}", productVersion == IdeVersion.VS2012 ? "v2.0" : productVersion == IdeVersion.VS2013 ? "v2.1" : productVersion == IdeVersion.VS2015 ? "v2.2" : "v2.3"));
            if (VSHelpKey != null)
            {
              string HlpViewerDir = (string)VSHelpKey.GetValue("AppRoot");
              VSHelpKey.Close();

              if (!string.IsNullOrEmpty(HlpViewerDir))
              {
                HlpViewerDir = System.IO.Path.Combine(HlpViewerDir, "HlpViewer.exe");
                if (File.Exists(HlpViewerDir))
                {
                  // The help viewer starts only if its folder is registered, the exe exists and
                  // the certificate check passes. The break then skips the web fallback below,
                  // which every failed check reaches.
                  if (DesignEnvironment.VerifyCommonFilesCertificate(productVersion, m_Info.ProductName, m_Info.AssemblyFullName))
                  {
                    System.Diagnostics.Process.Start(HlpViewerDir, query);
                    break;
                  }
                }
              }
            }

            ProcessLauncher.OpenUrl(onlineHelpUri);
          }
          break;
        default:
          ProcessLauncher.OpenUrl(onlineHelpUri);
          break;
      }
    }

    internal void OpenHomePage()
    {
      // An empty HomePageLink falls back to the fixed site address.
      string sitePath = string.IsNullOrEmpty(m_Info.HomePageLink) ? "http://www.provider.example" : m_Info.HomePageLink;
      ProcessLauncher.OpenUrl(sitePath);
    }

    internal void OpenFeedbackPage()
    {
      // Looks up the command registered for opening HTML files and appends the feedback URL to it.
      // LaunchProcess runs that command with wait true and 0 ms, so the wait returns at once.
      // Without the key, the URL goes to OpenUrl instead.
      RegistryKey HtmlKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\htmlfile\shell\open\command");
      string command = m_Info.FeedbackUrl;
      if (HtmlKey != null)
      {
        command = (string)HtmlKey.GetValue("") + " " + command;
        HtmlKey.Close();
        ProcessLauncher.LaunchProcess(command, ProcessLauncher.ShowWindowStyle.Normal, true, 0);
      }
      else
        ProcessLauncher.OpenUrl(command);
    }

    internal void OpenProductPage()
    {
      ProcessLauncher.OpenUrl(m_Info.ProductPageLink);
    }

    internal void OpenPurchasePage()
    {
      ProcessLauncher.OpenUrl(m_Info.PurchaseLink);
    }

    internal void ShowAboutDialog()
    {
      // CreateAboutForm may return null, in which case nothing is shown.
      System.Windows.Forms.Form form = CreateAboutForm();
      if (form != null)
        form.ShowDialog();
    }

    /// <summary>
    /// Hook that runs at the end of Initialize on every load, but not for versions at or above
    /// VS2017, which return earlier.
    /// </summary>
    protected virtual void OnLoaded(System.Windows.Forms.Design.IUIService uiService)
    {
    }

    internal void Initialize(System.Windows.Forms.Design.IUIService uiService)
    {
      // For these versions nothing happens: no registry flag, no toolbox items and no OnLoaded
      // call.
      if (DesignEnvironment.GetProductVersion() >= IdeVersion.VS2017)
        return;

      // CreateSubKey opens the key or creates it. A missing flag value reads as "1", so a fresh
      // profile counts as a first load.
      RegistryKey regKey = Registry.CurrentUser.CreateSubKey(this.m_Info.RegistryPath);
      if ((string)regKey.GetValue(AddinProvider.FirstLoad + Dte.Version, "1") == "1")
      {
        AddToolboxItems(Dte, m_Info.ToolboxCategory, m_Info.ToolboxItems);
        // The key stays open here until MarkFirstLoadComplete writes "0". On later loads the field
        // is left unchanged.
        VsKey = regKey;
      }

      OnLoaded(uiService);
    }

    /// <summary>
    /// Writes "0" for the current IDE version so that later Initialize calls skip toolbox setup. It
    /// does nothing unless Initialize has stored a key.
    /// </summary>
    internal void MarkFirstLoadComplete()
    {
      if (VsKey != null)
      {
        VsKey.SetValue(FirstLoad + Dte.Version, "0");
      }
    }

    private void AddToolboxItems(_DTE dte, string categoryName, string[] toolboxItemSource)
    {
      try
      {
        // The DTE is cast to the COM ServiceProvider to query the toolbox service. Any failure in
        // this method, including an empty item list, ends in the catch below with a single
        // warning.
        ServiceProvider serviceProvider = dte as ServiceProvider;
        Guid toolboxServiceGuid = typeof(IToolboxService).GUID;
        IToolboxService toolboxService = (IToolboxService)serviceProvider.QueryService(ref toolboxServiceGuid, ref toolboxServiceGuid);

        IdeVersion productVersion = DesignEnvironment.GetProductVersion();

        if (toolboxItemSource.Length == 0)
          throw new ArgumentException("No components specified.");
        // Cache keyed by the assembly string, so each assembly is resolved once. A failed load is
        // stored as null and not retried for later entries.
        System.Collections.Hashtable loadedAssemblies = new System.Collections.Hashtable();

        for (int i = 0; i < toolboxItemSource.Length; i++)
        {
          // An entry reads "Type, Assembly[, Assembly...]". "A.B, X, Y" gives type "A.B" and
          // assemblies "X" and " Y", because only the text after the first comma is trimmed, as a
          // whole. An entry without a comma is taken whole as the type name.
          int length = toolboxItemSource[i].IndexOf(",");
          string typeName;
          string[] toolboxAssemblies;
          if (length >= 0)
          {
            typeName = toolboxItemSource[i].Substring(0, length).Trim();
            toolboxAssemblies = toolboxItemSource[i].Substring(length + 1).Trim().Split(',');
          }
          else
          {
            typeName = toolboxItemSource[i];
            toolboxAssemblies = new string[] { "" };
          }

          for (int j = 0; j < toolboxAssemblies.Length; j++)
          {
            Assembly loadedAssembly = (Assembly)loadedAssemblies[toolboxAssemblies[j]];
            if (loadedAssembly == null)
            {
              // A string with no directory part loads by partial name, and one with a path loads
              // from that file. Under VS2017 every name instead becomes a .dll path in a fixed
              // folder under common program files.
              string fileName = System.IO.Path.GetDirectoryName(toolboxAssemblies[j]);
              if (productVersion == IdeVersion.VS2017)
              {
                fileName = System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), @"devart\dotConnect\NET2"), toolboxAssemblies[j]+".dll");
              }

              if (fileName == null || fileName.Length == 0)
                loadedAssembly = Assembly.LoadWithPartialName(toolboxAssemblies[j]);
              else
              {
                try
                {
                  // A load error leaves null, which is cached and makes the entry skipped.
                  loadedAssembly = Assembly.Load(AssemblyName.GetAssemblyName(productVersion == IdeVersion.VS2017 ? fileName : toolboxAssemblies[j]));
                }
                catch
                {
                  loadedAssembly = null;
                }
              }
              loadedAssemblies[toolboxAssemblies[j]] = loadedAssembly;
            }

            if (loadedAssembly != null)
            {
              Type targetType = loadedAssembly.GetType(typeName);
              if (targetType != null)
              {
                Type type = typeof(System.Drawing.Design.ToolboxItem);
                ToolboxItem toolboxItem = CreateToolboxItem(type, targetType);
                // Removing first means an item already in the toolbox is replaced rather than
                // listed twice.
                toolboxService.RemoveToolboxItem(toolboxItem);
                toolboxService.AddToolboxItem(toolboxItem, categoryName);
              }
            }
          }
        }

        // Selects the category whose name matches exactly, if it exists.
        CategoryNameCollection cats = toolboxService.CategoryNames;
        foreach (string s in cats)
        {
          if (s != categoryName)
            continue;
          toolboxService.SelectedCategory = s;
          break;
        }
      }
      catch
      {
        MessageBox.Show(ErrorMessageStr, WarningStr, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    internal void RunWizard()
    {
      IDesignerHost designerHost = null;
      IIdeProject project = null;
      string documentName = null;

      try
      {
        // Fills the designer host, project and document name. A null project stops with a message,
        // and any exception is shown in a box.
        Devart.Common.Design.VsIdeProject.GetCurrentProject(Dte, out designerHost, out project, out documentName);

        if (project == null)
        {
          MessageBox.Show("Unable to start wizard. No project selected.", GetInfo().ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return;
        }

        ShowUpgradeWizard(designerHost, project, documentName);
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, GetInfo().ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    protected virtual void ShowUpgradeWizard(IDesignerHost designerHost, IIdeProject project, string documentName)
    {
      Common.Wizards.UpgWizardLauncherService.ActivateUpgradeWizard(Dte, designerHost, project, documentName);
    }
    #endregion

    #region Properties
    /// <summary>
    /// Feature switches for subclasses. By default help, About, license, upgrade wizard and toolbox
    /// are on, and the other three are off.
    /// </summary>
    [SpecialName]
    internal virtual bool SupportsHelp() { return true; }
    [SpecialName]
    internal virtual bool SupportsAbout() { return true; }
    [SpecialName]
    internal virtual bool SupportsLicense() { return true; }
    [SpecialName]
    internal virtual bool SupportsUpgradeWizard() { return true; }
    [SpecialName]
    internal virtual bool IsDesignTimeOnly() { return false; }
    [SpecialName]
    internal virtual bool SupportsToolbox() { return true; }
    [SpecialName]
    internal virtual bool HasCustomHelpPage() { return false; }
    [SpecialName]
    internal virtual bool HasRegisteredEdition() { return false; }
    #endregion

    /// <summary>
    /// Subclasses can override this to return a custom ToolboxItem. This version wraps the target
    /// type directly.
    /// </summary>
    protected virtual ToolboxItem CreateToolboxItem(Type toolboxItemType, Type type)
    {
      return new ToolboxItem(type);
    }

    /// <summary>
    /// Fetched lazily from the design environment (the IDE that sited the package) and then cached.
    /// Initialize and MarkFirstLoadComplete read Dte.Version without a null check.
    /// </summary>
    internal _DTE Dte
    {
      get
      {
        if (m_DTE == null)
          m_DTE = DesignEnvironment.Dte;
        return m_DTE;
      }
    }
  }
}

namespace Devart.Common
{
  /// <summary>
  /// Starts external programs: URLs through OpenUrl and raw command lines through LaunchProcess.
  /// </summary>
  internal class ProcessLauncher
  {
    /// <summary>
    /// Opens a web page or a mail address with the system's opener: the shell on Windows, xdg-open
    /// elsewhere (where Mono's shell cannot open a URL).
    /// </summary>
    public static void OpenUrl(string url)
    {
      if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        System.Diagnostics.Process.Start(url);
      else
        System.Diagnostics.Process.Start("xdg-open", "\"" + url + "\"");
    }

    [DllImport("kernel32", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern void GetStartupInfo([In, Out] StartupInfo lpStartupInfo);

    [DllImport("kernel32", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern int CreateProcess([MarshalAs(UnmanagedType.VBByRefStr)] ref string applicationName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string commandLine, SecurityAttributes processAttributes, SecurityAttributes threadAttributes,
       bool inheritHandles, int dwCreationFlags, int lpEnvironment, [MarshalAs(UnmanagedType.VBByRefStr)] ref string currentDirectory, StartupInfo startupInfo, ProcessInformation processInfo);

    [DllImport("kernel32", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
    private static extern int CloseHandle(IntPtr handle);

    [DllImport("kernel32", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
    private static extern int WaitForSingleObject(IntPtr handle, int millisec);

    [DllImport("user32", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern int WaitForInputIdle(IntPtr proc, int millisec);

    /// <summary>
    /// Returns the new process id and throws if CreateProcess fails. With wait true it waits up to
    /// millisec for the process to exit; otherwise it waits up to 10 s for the process to go
    /// input-idle.
    /// </summary>
    public static int LaunchProcess(string cmd, ShowWindowStyle windowState, bool wait, int millisec)
    {
      int processId;
      StartupInfo startupInfo = new StartupInfo();
      ProcessInformation processInfo = new ProcessInformation();

      new UIPermission(UIPermissionWindow.AllWindows).Demand();

      // Accepts 0 to 9, which covers every ShowWindowStyle value (0 to 6).
      if ((short)windowState < 0 || (short)windowState > 9)
          throw new ArgumentException("Style");

      GetStartupInfo(startupInfo);
      // Flag 1 is STARTF_USESHOWWINDOW, so the ShowWindow value set next takes effect.
      // GetStartupInfo has already filled the other fields from the calling process.
      startupInfo.Flags = 1;
      startupInfo.ShowWindow = (short)windowState;
      string currentDirectory = null;
      string applicationName = null;
      // A null application name makes Windows take the program from the first token of cmd. A null
      // directory keeps the caller's. 32 is NORMAL_PRIORITY_CLASS.
      int created = CreateProcess(ref applicationName, ref cmd, null, null, false, 32, 0, ref currentDirectory, startupInfo, processInfo);
      if (created == 0)
      {
        throw new Exception("Can't create process.");
      }
      // The thread handle isn't needed and is closed at once. The process handle stays open until
      // the wait finishes.
      CloseHandle(processInfo.Thread);
      if (wait)
      {
        WaitForSingleObject(processInfo.Process, millisec);
        processId = processInfo.ProcessId;
      }
      else
      {
        WaitForInputIdle(processInfo.Process, 10000);
        processId = processInfo.ProcessId;
      }
      CloseHandle(processInfo.Process);

      return processId;
    }

    /// <summary>
    /// Only ever passed as null here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private sealed class SecurityAttributes
    {
      public int Length;
      public int SecurityDescriptor;
      public int InheritHandle;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    private sealed class StartupInfo
    {
      public int Cb = 0;
      public int Reserved = 0;
      public int Desktop = 0;
      public int Title = 0;
      public int X = 0;
      public int Y = 0;
      public int XSize = 0;
      public int YSize = 0;
      public int XCountChars = 0;
      public int YCountChars = 0;
      public int FillAttribute = 0;
      public int Flags = 0;
      public int ShowWindow = 0;
      public int ReservedShort = 0;
      public long ReservedData;
      public IntPtr StdInput = IntPtr.Zero;
      public IntPtr StdOutput = IntPtr.Zero;
      public IntPtr StdError = IntPtr.Zero;
    }

    /// <summary>
    /// Filled by CreateProcess with the new process and thread handles and ids.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private sealed class ProcessInformation
    {
      public IntPtr Process = IntPtr.Zero;
      public IntPtr Thread = IntPtr.Zero;
      public int ProcessId = 0;
      public int ThreadId = 0;
    }

    /// <summary>
    /// Values match the Win32 SW_ constants, such as SW_HIDE 0 and SW_SHOWNORMAL 1.
    /// </summary>
    internal enum ShowWindowStyle : short
    {
      Hidden = 0,
      Maximize = 3,
      ShowMinimized = 2,
      Minimize = 6,
      Normal = 1,
      ShowNoActivate = 4,
    }
  }
}
