// Stand-in for Visual Studio, the host of the provider's package, add-in and upgrade wizard: its automation
// object (EnvDTE, VSLangProj) over a folder of project files. Builds do nothing; commands are recorded.
// Its OLE service provider gives the toolbox (StandInShell.cs); GetObject("Help") the help viewer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace VisualStudioStandIn
{
  public class StandInDte : EnvDTE._DTE, EnvDTE.DTE, Devart.Common.Addin.ServiceProvider
  {

    private readonly StandInSolution solution;
    private readonly StandInEvents events = new StandInEvents();

    /// <summary>
    /// The IDE over a folder: its solution holds every project file found in it. The version is the
    /// IDE's, e.g. "9.0" for Visual Studio 2008.
    /// </summary>
    public StandInDte(string folder, string version)
    {
      Version = version;
      solution = new StandInSolution(this, folder);
      // The active project is simply the first project in path order, or null for a folder with no
      // project files; in Visual Studio it follows what the user has selected.
      ActiveProject = solution.Projects.Count > 0 ? solution.Projects.Item(1) : null;
    }

    /// <summary>The commands the IDE was asked to run ("command arguments"), in order.</summary>
    public readonly List<string> ExecutedCommands = new List<string>();

    /// <summary>The project selected in Solution Explorer.</summary>
    public EnvDTE.Project ActiveProject { get; set; }

    public string Version { get; }
    public EnvDTE.Solution Solution => solution;
    public EnvDTE.Events Events => events;
    /// <summary>
    /// This holds at most the one active project, while in Visual Studio it lists every project
    /// selected in Solution Explorer.
    /// </summary>
    public object ActiveSolutionProjects => ActiveProject == null ? new object[0] : new object[] { ActiveProject };
    public EnvDTE.Document ActiveDocument => null;
    /// <summary>The IDE's services by GUID, as its OLE service provider hands them out: the toolbox.</summary>
    public object QueryService(ref Guid guidService, ref Guid riid) => guidService == typeof(System.Drawing.Design.IToolboxService).GUID ? Toolbox : null;

    /// <summary>
    /// The toolbox is the only service QueryService hands out. The riid is ignored and any other
    /// GUID gives null, where Visual Studio's service provider offers many services.
    /// </summary>
    public readonly StandInToolbox Toolbox = new StandInToolbox();
    public readonly StandInHelp Help = new StandInHelp();

    /// <summary>
    /// Only "Help" gives an object here and any other name gives null, where Visual Studio's
    /// GetObject also hands out other named objects such as VBProjects and CSharpProjects.
    /// </summary>
    public object GetObject(string Name) => Name == "Help" ? Help : null;
    /// <summary>
    /// The command is only recorded and nothing runs, so an unknown or unavailable command never
    /// throws here as it does in Visual Studio.
    /// </summary>
    public void ExecuteCommand(string CommandName, string CommandArgs = "") => ExecutedCommands.Add(CommandName + " " + CommandArgs);

    internal void RaiseBuildBegin() => events.RaiseBuildBegin();

    // The rest of the interface: nothing here calls it.
    string EnvDTE.DTE.Name { get => throw new NotImplementedException(); }
    string EnvDTE.DTE.FileName { get => throw new NotImplementedException(); }
    object EnvDTE.DTE.CommandBars { get => throw new NotImplementedException(); }
    EnvDTE.Windows EnvDTE.DTE.Windows { get => throw new NotImplementedException(); }
    EnvDTE.AddIns EnvDTE.DTE.AddIns { get => throw new NotImplementedException(); }
    EnvDTE.Window EnvDTE.DTE.MainWindow { get => throw new NotImplementedException(); }
    EnvDTE.Window EnvDTE.DTE.ActiveWindow { get => throw new NotImplementedException(); }
    EnvDTE.vsDisplay EnvDTE.DTE.DisplayMode { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    EnvDTE.Commands EnvDTE.DTE.Commands { get => throw new NotImplementedException(); }
    EnvDTE.Properties EnvDTE.DTE.get_Properties(string Category, string Page) => throw new NotImplementedException();
    EnvDTE.SelectedItems EnvDTE.DTE.SelectedItems { get => throw new NotImplementedException(); }
    string EnvDTE.DTE.CommandLineArguments { get => throw new NotImplementedException(); }
    bool EnvDTE.DTE.get_IsOpenFile(string ViewKind, string FileName) => throw new NotImplementedException();
    EnvDTE.DTE EnvDTE.DTE.DTE { get => throw new NotImplementedException(); }
    int EnvDTE.DTE.LocaleID { get => throw new NotImplementedException(); }
    EnvDTE.WindowConfigurations EnvDTE.DTE.WindowConfigurations { get => throw new NotImplementedException(); }
    EnvDTE.Documents EnvDTE.DTE.Documents { get => throw new NotImplementedException(); }
    EnvDTE.Globals EnvDTE.DTE.Globals { get => throw new NotImplementedException(); }
    EnvDTE.StatusBar EnvDTE.DTE.StatusBar { get => throw new NotImplementedException(); }
    string EnvDTE.DTE.FullName { get => throw new NotImplementedException(); }
    bool EnvDTE.DTE.UserControl { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    EnvDTE.ObjectExtenders EnvDTE.DTE.ObjectExtenders { get => throw new NotImplementedException(); }
    EnvDTE.Find EnvDTE.DTE.Find { get => throw new NotImplementedException(); }
    EnvDTE.vsIDEMode EnvDTE.DTE.Mode { get => throw new NotImplementedException(); }
    EnvDTE.ItemOperations EnvDTE.DTE.ItemOperations { get => throw new NotImplementedException(); }
    EnvDTE.UndoContext EnvDTE.DTE.UndoContext { get => throw new NotImplementedException(); }
    EnvDTE.Macros EnvDTE.DTE.Macros { get => throw new NotImplementedException(); }
    EnvDTE.DTE EnvDTE.DTE.MacrosIDE { get => throw new NotImplementedException(); }
    string EnvDTE.DTE.RegistryRoot { get => throw new NotImplementedException(); }
    EnvDTE.DTE EnvDTE.DTE.Application { get => throw new NotImplementedException(); }
    EnvDTE.ContextAttributes EnvDTE.DTE.ContextAttributes { get => throw new NotImplementedException(); }
    EnvDTE.SourceControl EnvDTE.DTE.SourceControl { get => throw new NotImplementedException(); }
    bool EnvDTE.DTE.SuppressUI { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    EnvDTE.Debugger EnvDTE.DTE.Debugger { get => throw new NotImplementedException(); }
    string EnvDTE.DTE.Edition { get => throw new NotImplementedException(); }
    void EnvDTE.DTE.Quit() => throw new NotImplementedException();
    EnvDTE.Window EnvDTE.DTE.OpenFile(string ViewKind, string FileName) => throw new NotImplementedException();
    EnvDTE.wizardResult EnvDTE.DTE.LaunchWizard(string VSZFile, ref object[] ContextParams) => throw new NotImplementedException();
    string EnvDTE.DTE.SatelliteDllPath(string Path, string Name) => throw new NotImplementedException();
  }

  public class StandInSolution : EnvDTE.Solution
  {

    private readonly StandInProjects projects = new StandInProjects();
    private readonly StandInSolutionBuild build;

    public StandInSolution(StandInDte dte, string folder)
    {
      build = new StandInSolutionBuild(dte);
      string[] solutions = Directory.GetFiles(folder, "*.sln");
      FullName = solutions.Length > 0 ? solutions[0] : "";
      // The projects come from every project file under the folder, found recursively and sorted
      // by path, not from the projects that the .sln file lists as Visual Studio reads them. A
      // project file left outside the solution is still loaded.
      foreach (string file in Directory.GetFiles(folder, "*.*proj", SearchOption.AllDirectories).OrderBy(f => f))
        projects.List.Add(new StandInProject(dte, folder, file));
    }

    public EnvDTE.Projects Projects => projects;
    public bool Saved { get; set; }
    public string FullName { get; }
    public string FileName => FullName;
    public EnvDTE.SolutionBuild SolutionBuild => build;

    // The rest of the interface: nothing here calls it.
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => throw new NotImplementedException();
    EnvDTE.DTE EnvDTE._Solution.DTE { get => throw new NotImplementedException(); }
    EnvDTE.DTE EnvDTE._Solution.Parent { get => throw new NotImplementedException(); }
    int EnvDTE._Solution.Count { get => throw new NotImplementedException(); }
    EnvDTE.Properties EnvDTE._Solution.Properties { get => throw new NotImplementedException(); }
    bool EnvDTE._Solution.IsDirty { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    string EnvDTE._Solution.get_TemplatePath(string ProjectType) => throw new NotImplementedException();
    EnvDTE.Globals EnvDTE._Solution.Globals { get => throw new NotImplementedException(); }
    EnvDTE.AddIns EnvDTE._Solution.AddIns { get => throw new NotImplementedException(); }
    object EnvDTE._Solution.get_Extender(string ExtenderName) => throw new NotImplementedException();
    object EnvDTE._Solution.ExtenderNames { get => throw new NotImplementedException(); }
    string EnvDTE._Solution.ExtenderCATID { get => throw new NotImplementedException(); }
    bool EnvDTE._Solution.IsOpen { get => throw new NotImplementedException(); }
    EnvDTE.Project EnvDTE._Solution.Item(object index) => throw new NotImplementedException();
    System.Collections.IEnumerator EnvDTE._Solution.GetEnumerator() => throw new NotImplementedException();
    void EnvDTE._Solution.SaveAs(string FileName) => throw new NotImplementedException();
    EnvDTE.Project EnvDTE._Solution.AddFromTemplate(string FileName, string Destination, string ProjectName, bool Exclusive) => throw new NotImplementedException();
    EnvDTE.Project EnvDTE._Solution.AddFromFile(string FileName, bool Exclusive) => throw new NotImplementedException();
    void EnvDTE._Solution.Open(string FileName) => throw new NotImplementedException();
    void EnvDTE._Solution.Close(bool SaveFirst) => throw new NotImplementedException();
    void EnvDTE._Solution.Remove(EnvDTE.Project proj) => throw new NotImplementedException();
    void EnvDTE._Solution.Create(string Destination, string Name) => throw new NotImplementedException();
    EnvDTE.ProjectItem EnvDTE._Solution.FindProjectItem(string FileName) => throw new NotImplementedException();
    string EnvDTE._Solution.ProjectItemsTemplatePath(string ProjectKind) => throw new NotImplementedException();
  }

  public class StandInProjects : EnvDTE.Projects
  {

    public readonly List<EnvDTE.Project> List = new List<EnvDTE.Project>();

    public int Count => List.Count;
    /// <summary>
    /// Only a 1-based int index works here, and a name given as index fails the cast, whereas
    /// Visual Studio's Item also takes a project's name.
    /// </summary>
    public EnvDTE.Project Item(object index) => List[(int)index - 1];
    public IEnumerator GetEnumerator() => List.GetEnumerator();

    // The rest of the interface: nothing here calls it.
    EnvDTE.DTE EnvDTE.Projects.Parent { get => throw new NotImplementedException(); }
    EnvDTE.DTE EnvDTE.Projects.DTE { get => throw new NotImplementedException(); }
    EnvDTE.Properties EnvDTE.Projects.Properties { get => throw new NotImplementedException(); }
    string EnvDTE.Projects.Kind { get => throw new NotImplementedException(); }
  }

  public class StandInProject : EnvDTE.Project
  {

    private readonly StandInDte dte;
    internal readonly XDocument Document;
    private readonly StandInProjectItems items;
    private readonly StandInProperties properties = new StandInProperties();
    private readonly StandInVsProject vsProject;

    /// <summary>
    /// A project over its project file: the properties of its first property groups (OutputType as
    /// the IDE's number; a device platform as the device extender's properties), its files and its
    /// references. Changes to items and references are written back to the file.
    /// </summary>
    public StandInProject(StandInDte dte, string solutionFolder, string fileName)
    {
      this.dte = dte;
      FullName = fileName;
      UniqueName = fileName.Substring(solutionFolder.Length).TrimStart('/', '\\');
      Document = XDocument.Load(fileName, LoadOptions.PreserveWhitespace);
      properties.Add("FullPath", Path.GetDirectoryName(fileName) + Path.DirectorySeparatorChar);
      // Every PropertyGroup is read with its Condition ignored, and only the first value of each
      // name is kept. Visual Studio instead evaluates the groups for the active configuration, so
      // a Release-only value that appears first in the file wins here. An OutputType missing from
      // the three names becomes -1.
      foreach (XElement property in Document.Root.Elements().Where(e => e.Name.LocalName == "PropertyGroup").Elements())
        if (properties.Find(property.Name.LocalName) == null)
          properties.Add(property.Name.LocalName, property.Name.LocalName == "OutputType" ? (object)Array.IndexOf(OutputTypes, property.Value) : property.Value);
      StandInProperty platform = properties.Find("PlatformFamilyName");
      if (platform != null)
      {
        properties.Add("SDEProjectExtender.PlatformFamily", platform.Value);
        properties.Add("SDEProjectExtender.DeploymentDevice", "");
      }
      items = new StandInProjectItems(this);
      vsProject = new StandInVsProject(this);
    }

    private static readonly string[] OutputTypes = { "WinExe", "Exe", "Library" };

    internal void Save() => Document.Save(FullName, SaveOptions.DisableFormatting);

    /// <summary>
    /// Only the .vbproj extension is told apart: every other project file gets the second kind
    /// GUID, while Visual Studio gives each project type its own.
    /// </summary>
    public string Kind => FullName.EndsWith(".vbproj") ? "{F184B08F-C81C-45F6-A57F-5ABD9991F28F}" : "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}";
    /// <summary>
    /// Renaming throws here, while in Visual Studio setting Name renames the project.
    /// </summary>
    public string Name { get => Path.GetFileNameWithoutExtension(FullName); set => throw new NotSupportedException(); }
    public string FullName { get; }
    public string FileName => FullName;
    public string UniqueName { get; }
    public EnvDTE.ProjectItems ProjectItems => items;
    public EnvDTE.Properties Properties => properties;
    public EnvDTE.ConfigurationManager ConfigurationManager { get; } = new StandInConfigurationManager();
    public EnvDTE.Globals Globals { get; } = new StandInGlobals();
    public object Object => vsProject;
    public EnvDTE.DTE DTE => dte;

    // The rest of the interface: nothing here calls it.
    bool EnvDTE.Project.IsDirty { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    EnvDTE.Projects EnvDTE.Project.Collection { get => throw new NotImplementedException(); }
    object EnvDTE.Project.get_Extender(string ExtenderName) => throw new NotImplementedException();
    object EnvDTE.Project.ExtenderNames { get => throw new NotImplementedException(); }
    string EnvDTE.Project.ExtenderCATID { get => throw new NotImplementedException(); }
    bool EnvDTE.Project.Saved { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    EnvDTE.ProjectItem EnvDTE.Project.ParentProjectItem { get => throw new NotImplementedException(); }
    EnvDTE.CodeModel EnvDTE.Project.CodeModel { get => throw new NotImplementedException(); }
    void EnvDTE.Project.SaveAs(string NewFileName) => throw new NotImplementedException();
    void EnvDTE.Project.Save(string FileName) => throw new NotImplementedException();
    void EnvDTE.Project.Delete() => throw new NotImplementedException();
  }

  public class StandInProjectItems : EnvDTE.ProjectItems
  {

    private readonly StandInProject project;
    private readonly List<EnvDTE.ProjectItem> list = new List<EnvDTE.ProjectItem>();

    public StandInProjectItems(StandInProject project)
    {
      this.project = project;
      // The items form a flat list of only the four build-action kinds, with files in subfolders
      // listed directly and Reference or other elements left out. In Visual Studio, ProjectItems
      // is a tree in which folders are items holding their own ProjectItems.
      foreach (XElement item in project.Document.Root.Descendants().Where(e => e.Attribute("Include") != null && StandInProjectItem.BuildActions.Contains(e.Name.LocalName)))
        list.Add(new StandInProjectItem(project, item));
    }

    public int Count => list.Count;
    public EnvDTE.ProjectItem Item(object index) => list[(int)index - 1];
    public IEnumerator GetEnumerator() => list.GetEnumerator();

    /// <summary>Adds the file to the project (build action None), as the IDE's Add Existing Item does.</summary>
    public EnvDTE.ProjectItem AddFromFile(string FileName)
    {
      XNamespace ns = project.Document.Root.Name.Namespace;
      string folder = project.Properties.Item("FullPath").Value.ToString();
      XElement element = new XElement(ns + "None", new XAttribute("Include", FileName.StartsWith(folder) ? FileName.Substring(folder.Length) : FileName));
      // Each call appends its own ItemGroup to the end of the file and writes the file at once.
      // Visual Studio changes the project in memory and writes the file when the project is saved.
      project.Document.Root.Add(new XElement(ns + "ItemGroup", element));
      project.Save();
      StandInProjectItem item = new StandInProjectItem(project, element);
      list.Add(item);
      return item;
    }

    // The rest of the interface: nothing here calls it.
    object EnvDTE.ProjectItems.Parent { get => throw new NotImplementedException(); }
    EnvDTE.DTE EnvDTE.ProjectItems.DTE { get => throw new NotImplementedException(); }
    string EnvDTE.ProjectItems.Kind { get => throw new NotImplementedException(); }
    EnvDTE.Project EnvDTE.ProjectItems.ContainingProject { get => throw new NotImplementedException(); }
    EnvDTE.ProjectItem EnvDTE.ProjectItems.AddFromTemplate(string FileName, string Name) => throw new NotImplementedException();
    EnvDTE.ProjectItem EnvDTE.ProjectItems.AddFromDirectory(string Directory) => throw new NotImplementedException();
    EnvDTE.ProjectItem EnvDTE.ProjectItems.AddFolder(string Name, string Kind) => throw new NotImplementedException();
    EnvDTE.ProjectItem EnvDTE.ProjectItems.AddFromFileCopy(string FilePath) => throw new NotImplementedException();
  }

  public class StandInProjectItem : EnvDTE.ProjectItem
  {

    /// <summary>The item kinds of a project file, in the order of the IDE's build actions.</summary>
    internal static readonly string[] BuildActions = { "None", "Compile", "Content", "EmbeddedResource" };

    private readonly StandInProject project;
    private readonly StandInProperties properties = new StandInProperties();
    private XElement element;

    public StandInProjectItem(StandInProject project, XElement element)
    {
      this.project = project;
      this.element = element;
      string include = element.Attribute("Include").Value.Replace('\\', Path.DirectorySeparatorChar);
      properties.Add("FullPath", Path.Combine(project.Properties.Item("FullPath").Value.ToString(), include));
      // Setting BuildAction renames the element to the kind at that index, for example 1 turns
      // None into Compile, and saves the file at once. An index outside 0 to 3 throws.
      properties.Add("BuildAction", Array.IndexOf(BuildActions, element.Name.LocalName)).Changed = SetBuildAction;
    }

    private object SetBuildAction(object value)
    {
      int action = Convert.ToInt32(value);
      element.Name = element.Name.Namespace + BuildActions[action];
      project.Save();
      return action;
    }

    private string FullPath => properties.Item("FullPath").Value.ToString();

    public string Name { get => Path.GetFileName(FullPath); set => throw new NotSupportedException(); }
    public EnvDTE.Properties Properties => properties;
    public EnvDTE.ProjectItems ProjectItems => null;
    public EnvDTE.Project SubProject => null;
    public EnvDTE.Project ContainingProject => project;
    /// <summary>
    /// Nothing here is ever dirty, and Save writes nothing, since an item's changes reach the
    /// project file when they are made.
    /// </summary>
    public bool IsDirty { get => false; set { } }
    public void Save(string FileName = "") { }
    /// <summary>
    /// Each item is treated as a single file, and get_FileNames ignores its index and always gives
    /// that file's full path.
    /// </summary>
    public short FileCount => 1;
    public string get_FileNames(short index) => FullPath;

    // The rest of the interface: nothing here calls it.
    EnvDTE.ProjectItems EnvDTE.ProjectItem.Collection { get => throw new NotImplementedException(); }
    EnvDTE.DTE EnvDTE.ProjectItem.DTE { get => throw new NotImplementedException(); }
    string EnvDTE.ProjectItem.Kind { get => throw new NotImplementedException(); }
    bool EnvDTE.ProjectItem.get_IsOpen(string ViewKind) => throw new NotImplementedException();
    object EnvDTE.ProjectItem.Object { get => throw new NotImplementedException(); }
    object EnvDTE.ProjectItem.get_Extender(string ExtenderName) => throw new NotImplementedException();
    object EnvDTE.ProjectItem.ExtenderNames { get => throw new NotImplementedException(); }
    string EnvDTE.ProjectItem.ExtenderCATID { get => throw new NotImplementedException(); }
    bool EnvDTE.ProjectItem.Saved { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    EnvDTE.ConfigurationManager EnvDTE.ProjectItem.ConfigurationManager { get => throw new NotImplementedException(); }
    EnvDTE.FileCodeModel EnvDTE.ProjectItem.FileCodeModel { get => throw new NotImplementedException(); }
    EnvDTE.Document EnvDTE.ProjectItem.Document { get => throw new NotImplementedException(); }
    bool EnvDTE.ProjectItem.SaveAs(string NewFileName) => throw new NotImplementedException();
    EnvDTE.Window EnvDTE.ProjectItem.Open(string ViewKind) => throw new NotImplementedException();
    void EnvDTE.ProjectItem.Remove() => throw new NotImplementedException();
    void EnvDTE.ProjectItem.ExpandView() => throw new NotImplementedException();
    void EnvDTE.ProjectItem.Delete() => throw new NotImplementedException();
  }

  public class StandInProperties : EnvDTE.Properties
  {

    private readonly List<StandInProperty> list = new List<StandInProperty>();

    internal StandInProperty Add(string name, object value)
    {
      StandInProperty property = new StandInProperty(name, value);
      list.Add(property);
      return property;
    }

    internal StandInProperty Find(string name) => list.FirstOrDefault(p => p.Name == name);

    public int Count => list.Count;

    /// <summary>By 1-based position or by name; an unknown name throws, as in the IDE.</summary>
    public EnvDTE.Property Item(object index)
    {
      EnvDTE.Property property = index is int ? list[(int)index - 1] : Find((string)index);
      if (property == null)
        throw new ArgumentException("No property " + index);
      return property;
    }

    public IEnumerator GetEnumerator() => list.GetEnumerator();

    // The rest of the interface: nothing here calls it.
    object EnvDTE.Properties.Application { get => throw new NotImplementedException(); }
    object EnvDTE.Properties.Parent { get => throw new NotImplementedException(); }
    EnvDTE.DTE EnvDTE.Properties.DTE { get => throw new NotImplementedException(); }
  }

  public class StandInProperty : EnvDTE.Property
  {

    private object value;

    public StandInProperty(string name, object value)
    {
      Name = name;
      this.value = value;
    }

    /// <summary>Told of each value set, to write it through; gives the value to keep.</summary>
    internal Func<object, object> Changed;

    public string Name { get; }

    public object Value
    {
      get => value;
      // Only an item's BuildAction has a Changed handler. Setting any other property, such as a
      // project's OutputType, changes only the value kept here and never the project file, while
      // Visual Studio applies it to the project.
      set => this.value = Changed == null ? value : Changed(value);
    }

    void EnvDTE.Property.let_Value(object lppvReturn) => Value = lppvReturn;

    // The rest of the interface: nothing here calls it.
    object EnvDTE.Property.get_IndexedValue(object Index1, object Index2, object Index3, object Index4) => throw new NotImplementedException();
    void EnvDTE.Property.set_IndexedValue(object Index1, object Index2, object Index3, object Index4, object value) => throw new NotImplementedException();
    short EnvDTE.Property.NumIndices { get => throw new NotImplementedException(); }
    object EnvDTE.Property.Application { get => throw new NotImplementedException(); }
    EnvDTE.Properties EnvDTE.Property.Parent { get => throw new NotImplementedException(); }
    EnvDTE.Properties EnvDTE.Property.Collection { get => throw new NotImplementedException(); }
    object EnvDTE.Property.Object { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    EnvDTE.DTE EnvDTE.Property.DTE { get => throw new NotImplementedException(); }
  }

  public class StandInSolutionBuild : EnvDTE.SolutionBuild
  {

    private readonly StandInDte dte;

    public StandInSolutionBuild(StandInDte dte)
    {
      this.dte = dte;
    }

    /// <summary>The builds asked for: "Clean", "Build" and "Build project"; none compiles anything.</summary>
    public readonly List<string> Requests = new List<string>();

    /// <summary>Builds the solution as the IDE does: the build-begin listeners are told first.</summary>
    public void Build(bool WaitForBuildToFinish = false)
    {
      // The build begins and ends here. OnBuildBegin is raised, but nothing compiles, OnBuildDone
      // is never raised, and WaitForBuildToFinish is ignored.
      Requests.Add("Build");
      dte.RaiseBuildBegin();
    }

    /// <summary>
    /// Clean and BuildProject only record the request and raise no build events, while Visual
    /// Studio raises OnBuildBegin for these too, with the clean action or the project scope.
    /// </summary>
    public void Clean(bool WaitForCleanToFinish = false) => Requests.Add("Clean");
    public void BuildProject(string SolutionConfiguration, string ProjectUniqueName, bool WaitForBuildToFinish = false) => Requests.Add("Build " + ProjectUniqueName);
    public EnvDTE.SolutionConfiguration ActiveConfiguration { get; } = new StandInSolutionConfiguration();

    // The rest of the interface: nothing here calls it.
    EnvDTE.DTE EnvDTE.SolutionBuild.DTE { get => throw new NotImplementedException(); }
    EnvDTE.Solution EnvDTE.SolutionBuild.Parent { get => throw new NotImplementedException(); }
    EnvDTE.BuildDependencies EnvDTE.SolutionBuild.BuildDependencies { get => throw new NotImplementedException(); }
    EnvDTE.vsBuildState EnvDTE.SolutionBuild.BuildState { get => throw new NotImplementedException(); }
    int EnvDTE.SolutionBuild.LastBuildInfo { get => throw new NotImplementedException(); }
    object EnvDTE.SolutionBuild.StartupProjects { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    EnvDTE.SolutionConfigurations EnvDTE.SolutionBuild.SolutionConfigurations { get => throw new NotImplementedException(); }
    void EnvDTE.SolutionBuild.Debug() => throw new NotImplementedException();
    void EnvDTE.SolutionBuild.Deploy(bool WaitForDeployToFinish) => throw new NotImplementedException();
    void EnvDTE.SolutionBuild.Run() => throw new NotImplementedException();
  }

  public class StandInSolutionConfiguration : EnvDTE.SolutionConfiguration
  {

    /// <summary>
    /// The active configuration is always named "Debug", whatever the project files define.
    /// </summary>
    public string Name => "Debug";

    // The rest of the interface: nothing here calls it.
    EnvDTE.DTE EnvDTE.SolutionConfiguration.DTE { get => throw new NotImplementedException(); }
    EnvDTE.SolutionConfigurations EnvDTE.SolutionConfiguration.Collection { get => throw new NotImplementedException(); }
    EnvDTE.SolutionContexts EnvDTE.SolutionConfiguration.SolutionContexts { get => throw new NotImplementedException(); }
    void EnvDTE.SolutionConfiguration.Delete() => throw new NotImplementedException();
    void EnvDTE.SolutionConfiguration.Activate() => throw new NotImplementedException();
  }

  public class StandInEvents : EnvDTE.Events
  {

    private readonly StandInBuildEvents buildEvents = new StandInBuildEvents();

    public EnvDTE.BuildEvents BuildEvents => buildEvents;

    internal void RaiseBuildBegin() => buildEvents.RaiseBuildBegin();

    // The rest of the interface: nothing here calls it.
    EnvDTE.CommandBarEvents EnvDTE.Events.get_CommandBarEvents(object CommandBarControl) => throw new NotImplementedException();
    EnvDTE.CommandEvents EnvDTE.Events.get_CommandEvents(string Guid, int ID) => throw new NotImplementedException();
    EnvDTE.SelectionEvents EnvDTE.Events.SelectionEvents { get => throw new NotImplementedException(); }
    EnvDTE.SolutionEvents EnvDTE.Events.SolutionEvents { get => throw new NotImplementedException(); }
    EnvDTE.WindowEvents EnvDTE.Events.get_WindowEvents(EnvDTE.Window WindowFilter) => throw new NotImplementedException();
    EnvDTE.OutputWindowEvents EnvDTE.Events.get_OutputWindowEvents(string Pane) => throw new NotImplementedException();
    EnvDTE.FindEvents EnvDTE.Events.FindEvents { get => throw new NotImplementedException(); }
    EnvDTE.TaskListEvents EnvDTE.Events.get_TaskListEvents(string Filter) => throw new NotImplementedException();
    EnvDTE.DTEEvents EnvDTE.Events.DTEEvents { get => throw new NotImplementedException(); }
    EnvDTE.DocumentEvents EnvDTE.Events.get_DocumentEvents(EnvDTE.Document Document) => throw new NotImplementedException();
    EnvDTE.ProjectItemsEvents EnvDTE.Events.SolutionItemsEvents { get => throw new NotImplementedException(); }
    EnvDTE.ProjectItemsEvents EnvDTE.Events.MiscFilesEvents { get => throw new NotImplementedException(); }
    EnvDTE.DebuggerEvents EnvDTE.Events.DebuggerEvents { get => throw new NotImplementedException(); }
    EnvDTE.TextEditorEvents EnvDTE.Events.get_TextEditorEvents(EnvDTE.TextDocument TextDocumentFilter) => throw new NotImplementedException();
    object EnvDTE.Events.GetObject(string Name) => throw new NotImplementedException();
  }

  public class StandInBuildEvents : EnvDTE.BuildEvents
  {

    public event EnvDTE._dispBuildEvents_OnBuildBeginEventHandler OnBuildBegin;

    /// <summary>Whether anyone listens for a build's beginning.</summary>
    public bool HasBuildBeginListeners => OnBuildBegin != null;

    /// <summary>
    /// The arguments are always solution scope and build action. OnBuildBegin is the only event
    /// ever raised, because handlers added for build done and the project-configuration events are
    /// accepted and dropped, so they never run.
    /// </summary>
    internal void RaiseBuildBegin() => OnBuildBegin?.Invoke(EnvDTE.vsBuildScope.vsBuildScopeSolution, EnvDTE.vsBuildAction.vsBuildActionBuild);

    // The rest of the interface: nothing here calls it.
    event EnvDTE._dispBuildEvents_OnBuildDoneEventHandler EnvDTE._dispBuildEvents_Event.OnBuildDone { add { } remove { } }
    event EnvDTE._dispBuildEvents_OnBuildProjConfigBeginEventHandler EnvDTE._dispBuildEvents_Event.OnBuildProjConfigBegin { add { } remove { } }
    event EnvDTE._dispBuildEvents_OnBuildProjConfigDoneEventHandler EnvDTE._dispBuildEvents_Event.OnBuildProjConfigDone { add { } remove { } }
  }

  public class StandInVsProject : VSLangProj.VSProject
  {

    private readonly StandInProject project;
    private readonly StandInReferences references;

    public StandInVsProject(StandInProject project)
    {
      this.project = project;
      references = new StandInReferences(project);
    }

    public VSLangProj.References References => references;
    public EnvDTE.Project Project => project;

    // The rest of the interface: nothing here calls it.
    VSLangProj.BuildManager VSLangProj.VSProject.BuildManager { get => throw new NotImplementedException(); }
    EnvDTE.DTE VSLangProj.VSProject.DTE { get => throw new NotImplementedException(); }
    EnvDTE.ProjectItem VSLangProj.VSProject.WebReferencesFolder { get => throw new NotImplementedException(); }
    string VSLangProj.VSProject.TemplatePath { get => throw new NotImplementedException(); }
    bool VSLangProj.VSProject.WorkOffline { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
    VSLangProj.Imports VSLangProj.VSProject.Imports { get => throw new NotImplementedException(); }
    VSLangProj.VSProjectEvents VSLangProj.VSProject.Events { get => throw new NotImplementedException(); }
    EnvDTE.ProjectItem VSLangProj.VSProject.CreateWebReferencesFolder() => throw new NotImplementedException();
    EnvDTE.ProjectItem VSLangProj.VSProject.AddWebReference(string bstrUrl) => throw new NotImplementedException();
    void VSLangProj.VSProject.Refresh() => throw new NotImplementedException();
    void VSLangProj.VSProject.CopyProject(string bstrDestFolder, string bstrDestUNCPath, VSLangProj.prjCopyProjectOption copyProjectOption, string bstrUsername, string bstrPassword) => throw new NotImplementedException();
    void VSLangProj.VSProject.Exec(VSLangProj.prjExecCommand command, int bSuppressUI, object varIn, out object pVarOut) => throw new NotImplementedException();
    void VSLangProj.VSProject.GenerateKeyPairFiles(string strPublicPrivateFile, string strPublicOnlyFile) => throw new NotImplementedException();
    string VSLangProj.VSProject.GetUniqueFilename(object pDispatch, string bstrRoot, string bstrDesiredExt) => throw new NotImplementedException();
  }

  public class StandInReferences : VSLangProj.References
  {

    private readonly StandInProject project;
    internal readonly List<StandInReference> List = new List<StandInReference>();

    public StandInReferences(StandInProject project)
    {
      this.project = project;
      foreach (XElement reference in project.Document.Root.Descendants().Where(e => e.Name.LocalName == "Reference"))
        List.Add(new StandInReference(this, reference));
    }

    internal void Save() => project.Save();

    public int Count => List.Count;
    /// <summary>
    /// As with the other collections here, only a 1-based int index works, not a reference's name.
    /// </summary>
    public VSLangProj.Reference Item(object index) => List[(int)index - 1];
    public IEnumerator GetEnumerator() => List.GetEnumerator();

    /// <summary>Adds a reference to the assembly of that name or path, next to the other references.</summary>
    public VSLangProj.Reference Add(string bstrPath)
    {
      XNamespace ns = project.Document.Root.Name.Namespace;
      // For a path ending in ".dll" (case-sensitive), only the file name without extension is
      // written, with no HintPath. Any other string, including "X.DLL", is written as given.
      // Visual Studio records a file reference's path so that it can be found. Adding the same
      // name twice gives two elements.
      XElement element = new XElement(ns + "Reference", new XAttribute("Include", bstrPath.EndsWith(".dll") ? Path.GetFileNameWithoutExtension(bstrPath) : bstrPath));
      if (List.Count > 0)
        List[List.Count - 1].Element.AddAfterSelf(new XText(Environment.NewLine + "    "), element);
      else
        project.Document.Root.Add(new XElement(ns + "ItemGroup", element));
      StandInReference reference = new StandInReference(this, element);
      List.Add(reference);
      Save();
      return reference;
    }

    // The rest of the interface: nothing here calls it.
    EnvDTE.DTE VSLangProj.References.DTE { get => throw new NotImplementedException(); }
    object VSLangProj.References.Parent { get => throw new NotImplementedException(); }
    EnvDTE.Project VSLangProj.References.ContainingProject { get => throw new NotImplementedException(); }
    VSLangProj.Reference VSLangProj.References.Find(string bstrIdentity) => throw new NotImplementedException();
    VSLangProj.Reference VSLangProj.References.AddActiveX(string bstrTypeLibGuid, int lMajorVer, int lMinorVer, int lLocaleId, string bstrWrapperTool) => throw new NotImplementedException();
    VSLangProj.Reference VSLangProj.References.AddProject(EnvDTE.Project pProject) => throw new NotImplementedException();
  }

  public class StandInReference : VSLangProj.Reference
  {

    private readonly StandInReferences references;
    internal readonly XElement Element;
    private readonly string[] include;

    public StandInReference(StandInReferences references, XElement element)
    {
      this.references = references;
      Element = element;
      include = element.Attribute("Include").Value.Split(',').Select(p => p.Trim()).ToArray();
    }

    /// <summary>The assembly's name and version, as the Include names them.</summary>
    public string Name => include[0];
    public string Version => include.Where(p => p.StartsWith("Version=")).Select(p => p.Substring(8)).FirstOrDefault() ?? "0.0.0.0";

    /// <summary>The project file's Private flag; the IDE copies a reference locally when it is absent.</summary>
    public bool CopyLocal
    {
      // Any Private value but exactly "False" reads as true, including a missing element or
      // "false". Visual Studio's default copy-local choice depends on the assembly, for example
      // whether it is in the global assembly cache.
      get => Element.Elements().FirstOrDefault(e => e.Name.LocalName == "Private")?.Value != "False";
      set
      {
        Element.SetElementValue(Element.Name.Namespace + "Private", value ? "True" : "False");
        references.Save();
      }
    }

    public void Remove()
    {
      // The element goes from the file, and any ItemGroup it leaves empty stays behind.
      Element.Remove();
      references.List.Remove(this);
      references.Save();
    }

    // The rest of the interface: nothing here calls it.
    EnvDTE.DTE VSLangProj.Reference.DTE { get => throw new NotImplementedException(); }
    VSLangProj.References VSLangProj.Reference.Collection { get => throw new NotImplementedException(); }
    EnvDTE.Project VSLangProj.Reference.ContainingProject { get => throw new NotImplementedException(); }
    VSLangProj.prjReferenceType VSLangProj.Reference.Type { get => throw new NotImplementedException(); }
    string VSLangProj.Reference.Identity { get => throw new NotImplementedException(); }
    string VSLangProj.Reference.Path { get => throw new NotImplementedException(); }
    string VSLangProj.Reference.Description { get => throw new NotImplementedException(); }
    string VSLangProj.Reference.Culture { get => throw new NotImplementedException(); }
    int VSLangProj.Reference.MajorVersion { get => throw new NotImplementedException(); }
    int VSLangProj.Reference.MinorVersion { get => throw new NotImplementedException(); }
    int VSLangProj.Reference.RevisionNumber { get => throw new NotImplementedException(); }
    int VSLangProj.Reference.BuildNumber { get => throw new NotImplementedException(); }
    bool VSLangProj.Reference.StrongName { get => throw new NotImplementedException(); }
    EnvDTE.Project VSLangProj.Reference.SourceProject { get => throw new NotImplementedException(); }
    object VSLangProj.Reference.get_Extender(string ExtenderName) => throw new NotImplementedException();
    object VSLangProj.Reference.ExtenderNames { get => throw new NotImplementedException(); }
    string VSLangProj.Reference.ExtenderCATID { get => throw new NotImplementedException(); }
    string VSLangProj.Reference.PublicKeyToken { get => throw new NotImplementedException(); }
  }

  public class StandInConfigurationManager : EnvDTE.ConfigurationManager
  {


    // The rest of the interface: nothing here calls it.
    EnvDTE.DTE EnvDTE.ConfigurationManager.DTE { get => throw new NotImplementedException(); }
    object EnvDTE.ConfigurationManager.Parent { get => throw new NotImplementedException(); }
    int EnvDTE.ConfigurationManager.Count { get => throw new NotImplementedException(); }
    object EnvDTE.ConfigurationManager.ConfigurationRowNames { get => throw new NotImplementedException(); }
    object EnvDTE.ConfigurationManager.PlatformNames { get => throw new NotImplementedException(); }
    object EnvDTE.ConfigurationManager.SupportedPlatforms { get => throw new NotImplementedException(); }
    EnvDTE.Configuration EnvDTE.ConfigurationManager.ActiveConfiguration { get => throw new NotImplementedException(); }
    System.Collections.IEnumerator EnvDTE.ConfigurationManager.GetEnumerator() => throw new NotImplementedException();
    EnvDTE.Configuration EnvDTE.ConfigurationManager.Item(object index, string Platform) => throw new NotImplementedException();
    EnvDTE.Configurations EnvDTE.ConfigurationManager.ConfigurationRow(string Name) => throw new NotImplementedException();
    EnvDTE.Configurations EnvDTE.ConfigurationManager.AddConfigurationRow(string NewName, string ExistingName, bool Propagate) => throw new NotImplementedException();
    void EnvDTE.ConfigurationManager.DeleteConfigurationRow(string Name) => throw new NotImplementedException();
    EnvDTE.Configurations EnvDTE.ConfigurationManager.Platform(string Name) => throw new NotImplementedException();
    EnvDTE.Configurations EnvDTE.ConfigurationManager.AddPlatform(string NewName, string ExistingName, bool Propagate) => throw new NotImplementedException();
    void EnvDTE.ConfigurationManager.DeletePlatform(string Name) => throw new NotImplementedException();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => throw new NotImplementedException();
  }

  public class StandInGlobals : EnvDTE.Globals
  {


    // The rest of the interface: nothing here calls it.
    EnvDTE.DTE EnvDTE.Globals.DTE { get => throw new NotImplementedException(); }
    object EnvDTE.Globals.Parent { get => throw new NotImplementedException(); }
    object EnvDTE.Globals.get_VariableValue(string VariableName) => throw new NotImplementedException();
    void EnvDTE.Globals.set_VariableValue(string VariableName, object value) => throw new NotImplementedException();
    bool EnvDTE.Globals.get_VariablePersists(string VariableName) => throw new NotImplementedException();
    void EnvDTE.Globals.set_VariablePersists(string VariableName, bool value) => throw new NotImplementedException();
    bool EnvDTE.Globals.get_VariableExists(string Name) => throw new NotImplementedException();
    object EnvDTE.Globals.VariableNames { get => throw new NotImplementedException(); }
  }
}
