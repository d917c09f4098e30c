// Stand-in for Visual Studio's shell around a package: it loads the package as the IDE does (creates it,
// offers it the IDE's services, initializes it, tells it of the IDE's activation) and runs its menu
// commands; its toolbox and help viewer keep what they are given. Web pages go to the system's opener, or
// where there is none, to a stand-in opener that writes each address into a file.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.VisualStudio.Shell.Interop;

namespace VisualStudioStandIn
{
  public class StandInShell : IVsShell
  {
    private const uint WM_ACTIVATEAPP = 0x001C;
    private readonly StandInDte dte;
    private readonly List<IVsBroadcastMessageEvents> listeners = new List<IVsBroadcastMessageEvents>();

    public StandInShell(StandInDte dte)
    {
      this.dte = dte;
    }

    /// <summary>The loaded package.</summary>
    public IServiceProvider Package { get; private set; }

    /// <summary>
    /// Loads the package of that type as the IDE does: creates it, offers it the IDE's automation
    /// object and this shell as services, and runs its Initialize.
    /// </summary>
    public void LoadPackage(Type packageType)
    {
      object package = Activator.CreateInstance(packageType, true);
      // The IDE sites a package through IVsPackage.SetSite with its global service provider before
      // initializing it; this loader instead adds only the automation object and this shell to the
      // package's own service container and calls the non-public Initialize by reflection, so
      // other IDE services the package asks for are not offered by this loader.
      IServiceContainer services = (IServiceContainer)package;
      services.AddService(typeof(EnvDTE.DTE), dte);
      services.AddService(typeof(IVsShell), this);
      packageType.GetMethod("Initialize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(package, null);
      Package = (IServiceProvider)package;
    }

    /// <summary>Tells the listeners that the IDE's window has become active.</summary>
    public void Activate()
    {
      // The IDE broadcasts this message whenever its own window is activated; here listeners hear
      // it only when Activate is called.
      foreach (IVsBroadcastMessageEvents listener in listeners.ToArray())
        listener.OnBroadcastMessage(WM_ACTIVATEAPP, (IntPtr)1, IntPtr.Zero);
    }

    /// <summary>The package's menu command of the command table's set and id, or null.</summary>
    public MenuCommand FindCommand(Guid commandSet, int id)
    {
      IMenuCommandService menu = (IMenuCommandService)Package.GetService(typeof(IMenuCommandService));
      return menu.FindCommand(new CommandID(commandSet, id));
    }

    public int AdviseBroadcastMessages(IVsBroadcastMessageEvents pSink, out uint pdwCookie)
    {
      listeners.Add(pSink);
      pdwCookie = (uint)listeners.Count;
      return 0;
    }

    public int UnadviseBroadcastMessages(uint dwCookie)
    {
      listeners[(int)dwCookie - 1] = null;
      listeners.RemoveAll(l => l == null);
      return 0;
    }

    // The rest of the interface: nothing here calls it.
    int Microsoft.VisualStudio.Shell.Interop.IVsShell.GetPackageEnum(out Microsoft.VisualStudio.Shell.Interop.IEnumPackages ppenum) => throw new NotImplementedException();
    /// <summary>
    /// Unlike the IDE's shell, which answers these members, each of them throws
    /// NotImplementedException here.
    /// </summary>
    int Microsoft.VisualStudio.Shell.Interop.IVsShell.GetProperty(int propid, out object pvar) => throw new NotImplementedException();
    int Microsoft.VisualStudio.Shell.Interop.IVsShell.SetProperty(int propid, object var) => throw new NotImplementedException();
    int Microsoft.VisualStudio.Shell.Interop.IVsShell.AdviseShellPropertyChanges(Microsoft.VisualStudio.Shell.Interop.IVsShellPropertyEvents pSink, out uint pdwCookie) => throw new NotImplementedException();
    int Microsoft.VisualStudio.Shell.Interop.IVsShell.UnadviseShellPropertyChanges(uint dwCookie) => throw new NotImplementedException();
    int Microsoft.VisualStudio.Shell.Interop.IVsShell.LoadPackage(ref System.Guid guidPackage, out Microsoft.VisualStudio.Shell.Interop.IVsPackage ppPackage) => throw new NotImplementedException();
    int Microsoft.VisualStudio.Shell.Interop.IVsShell.LoadPackageString(ref System.Guid guidPackage, uint resid, out string pbstrOut) => throw new NotImplementedException();
    int Microsoft.VisualStudio.Shell.Interop.IVsShell.LoadUILibrary(ref System.Guid guidPackage, uint dwExFlags, out System.IntPtr phinstOut) => throw new NotImplementedException();
    int Microsoft.VisualStudio.Shell.Interop.IVsShell.IsPackageInstalled(ref System.Guid guidPackage, out int pfInstalled) => throw new NotImplementedException();
    int Microsoft.VisualStudio.Shell.Interop.IVsShell.IsPackageLoaded(ref System.Guid guidPackage, out Microsoft.VisualStudio.Shell.Interop.IVsPackage ppPackage) => throw new NotImplementedException();
  }

  public class StandInToolbox : IToolboxService
  {
    /// <summary>The items of each category, in the order they were added.</summary>
    public readonly Dictionary<string, List<ToolboxItem>> Items = new Dictionary<string, List<ToolboxItem>>();

    public void AddToolboxItem(ToolboxItem toolboxItem, string category)
    {
      if (!Items.ContainsKey(category))
        Items[category] = new List<ToolboxItem>();
      Items[category].Add(toolboxItem);
    }

    public void AddToolboxItem(ToolboxItem toolboxItem) => AddToolboxItem(toolboxItem, "General");
    public void RemoveToolboxItem(ToolboxItem toolboxItem, string category) => Items[category].RemoveAll(i => i.TypeName == toolboxItem.TypeName);

    public void RemoveToolboxItem(ToolboxItem toolboxItem)
    {
      foreach (List<ToolboxItem> items in Items.Values)
        items.RemoveAll(i => i.TypeName == toolboxItem.TypeName);
    }

    public CategoryNameCollection CategoryNames => new CategoryNameCollection(Items.Keys.ToArray());
    public string SelectedCategory { get; set; }
    public ToolboxItemCollection GetToolboxItems(string category) => new ToolboxItemCollection(Items.ContainsKey(category) ? Items[category].ToArray() : new ToolboxItem[0]);
    public ToolboxItemCollection GetToolboxItems() => new ToolboxItemCollection(Items.Values.SelectMany(i => i).ToArray());

    // The rest of the interface: nothing here calls it.
    ToolboxItemCollection IToolboxService.GetToolboxItems(IDesignerHost host) => throw new NotImplementedException();
    ToolboxItemCollection IToolboxService.GetToolboxItems(string category, IDesignerHost host) => throw new NotImplementedException();
    void System.Drawing.Design.IToolboxService.AddCreator(System.Drawing.Design.ToolboxItemCreatorCallback creator, string format) => throw new NotImplementedException();
    void System.Drawing.Design.IToolboxService.AddCreator(System.Drawing.Design.ToolboxItemCreatorCallback creator, string format, System.ComponentModel.Design.IDesignerHost host) => throw new NotImplementedException();
    void System.Drawing.Design.IToolboxService.AddLinkedToolboxItem(System.Drawing.Design.ToolboxItem toolboxItem, System.ComponentModel.Design.IDesignerHost host) => throw new NotImplementedException();
    void System.Drawing.Design.IToolboxService.AddLinkedToolboxItem(System.Drawing.Design.ToolboxItem toolboxItem, string category, System.ComponentModel.Design.IDesignerHost host) => throw new NotImplementedException();
    System.Drawing.Design.ToolboxItem System.Drawing.Design.IToolboxService.DeserializeToolboxItem(object serializedObject) => throw new NotImplementedException();
    System.Drawing.Design.ToolboxItem System.Drawing.Design.IToolboxService.DeserializeToolboxItem(object serializedObject, System.ComponentModel.Design.IDesignerHost host) => throw new NotImplementedException();
    System.Drawing.Design.ToolboxItem System.Drawing.Design.IToolboxService.GetSelectedToolboxItem() => throw new NotImplementedException();
    System.Drawing.Design.ToolboxItem System.Drawing.Design.IToolboxService.GetSelectedToolboxItem(System.ComponentModel.Design.IDesignerHost host) => throw new NotImplementedException();
    bool System.Drawing.Design.IToolboxService.IsSupported(object serializedObject, System.ComponentModel.Design.IDesignerHost host) => throw new NotImplementedException();
    bool System.Drawing.Design.IToolboxService.IsSupported(object serializedObject, System.Collections.ICollection filterAttributes) => throw new NotImplementedException();
    bool System.Drawing.Design.IToolboxService.IsToolboxItem(object serializedObject) => throw new NotImplementedException();
    bool System.Drawing.Design.IToolboxService.IsToolboxItem(object serializedObject, System.ComponentModel.Design.IDesignerHost host) => throw new NotImplementedException();
    void System.Drawing.Design.IToolboxService.Refresh() => throw new NotImplementedException();
    void System.Drawing.Design.IToolboxService.RemoveCreator(string format) => throw new NotImplementedException();
    void System.Drawing.Design.IToolboxService.RemoveCreator(string format, System.ComponentModel.Design.IDesignerHost host) => throw new NotImplementedException();
    void System.Drawing.Design.IToolboxService.SelectedToolboxItemUsed() => throw new NotImplementedException();
    object System.Drawing.Design.IToolboxService.SerializeToolboxItem(System.Drawing.Design.ToolboxItem toolboxItem) => throw new NotImplementedException();
    bool System.Drawing.Design.IToolboxService.SetCursor() => throw new NotImplementedException();
    void System.Drawing.Design.IToolboxService.SetSelectedToolboxItem(System.Drawing.Design.ToolboxItem toolboxItem) => throw new NotImplementedException();
  }

  /// <summary>The IDE's help viewer: keeps the addresses of the topics it is asked to show.</summary>
  public class StandInHelp : Microsoft.VisualStudio.VSHelp.Help
  {
    public readonly List<string> Topics = new List<string>();

    /// <summary>
    /// Only records the address; the IDE's help viewer would go on to show the topic.
    /// </summary>
    public void DisplayTopicFromURL(string pszURL) => Topics.Add(pszURL);

    // The rest of the interface: nothing here calls it.
    string Microsoft.VisualStudio.VSHelp.Help.Collection { get => throw new NotImplementedException(); }
    string Microsoft.VisualStudio.VSHelp.Help.Filter { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    string Microsoft.VisualStudio.VSHelp.Help.FilterQuery { get => throw new NotImplementedException(); }
    Microsoft.VisualStudio.VSHelp.IVsHelpOwner Microsoft.VisualStudio.VSHelp.Help.HelpOwner { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    object Microsoft.VisualStudio.VSHelp.Help.HxSession { get => throw new NotImplementedException(); }
    object Microsoft.VisualStudio.VSHelp.Help.Help { get => throw new NotImplementedException(); }
    void Microsoft.VisualStudio.VSHelp.Help.Contents() => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.Index() => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.Search() => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.IndexResults() => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.SearchResults() => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.DisplayTopicFromId(string bstrFile, uint Id) => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.DisplayTopicFromURLEx(string pszURL, Microsoft.VisualStudio.VSHelp.IVsHelpTopicShowEvents pIVsHelpTopicShowEvents) => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.DisplayTopicFromKeyword(string pszKeyword) => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.DisplayTopicFromF1Keyword(string pszKeyword) => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.DisplayTopicFrom_OLD_Help(string bstrFile, uint Id) => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.SyncContents(string bstrURL) => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.CanSyncContents(string bstrURL) => throw new NotImplementedException();
    string Microsoft.VisualStudio.VSHelp.Help.GetNextTopic(string bstrURL) => throw new NotImplementedException();
    string Microsoft.VisualStudio.VSHelp.Help.GetPrevTopic(string bstrURL) => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.FilterUI() => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.CanShowFilterUI() => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.Close() => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.SyncIndex(string bstrKeyword, int fShow) => throw new NotImplementedException();
    void Microsoft.VisualStudio.VSHelp.Help.SetCollection(string bstrCollection, string bstrFilter) => throw new NotImplementedException();
    object Microsoft.VisualStudio.VSHelp.Help.GetObject(string bstrMoniker, string bstrOptions) => throw new NotImplementedException();
  }

  public static class StandInOpener
  {
    /// <summary>
    /// Where the system has no opener for web pages (xdg-open), or when asked, puts a stand-in opener
    /// first on this process's PATH; it appends each address it is given to the file returned.
    /// Returns null when the system's opener is used.
    /// </summary>
    public static string Install(bool always)
    {
      string path = Environment.GetEnvironmentVariable("PATH") ?? "";
      if (!always && path.Split(Path.PathSeparator).Any(d => d.Length > 0 && File.Exists(Path.Combine(d, "xdg-open"))))
        return null;
      string folder = Path.Combine(Path.GetTempPath(), "standin-opener-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(folder);
      string record = Path.Combine(folder, "opened.txt");
      string script = Path.Combine(folder, "xdg-open");
      // Unlike xdg-open, the script opens nothing and reads only its first argument.
      File.WriteAllText(script, "#!/bin/sh\n# Stand-in for the system's web opener: writes the address it is given into a file.\necho \"$1\" >> '" + record + "'\n");
      File.WriteAllText(record, "");
      Process.Start(new ProcessStartInfo("chmod", "+x \"" + script + "\"") { UseShellExecute = false }).WaitForExit();
      Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + path);
      return record;
    }
  }
}
