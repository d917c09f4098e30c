using System;
using System.ComponentModel.Design;
using System.IO;
using EnvDTE;
using VSLangProj;

namespace Devart.Common.Design
{
  /// <summary>
  /// The project that a designer or a command works in: its folder (ending in a separator), its name
  /// and its items. The IDE's implementation is also an IServiceProvider that gives its EnvDTE.Project.
  /// </summary>
  public interface IIdeProject
  {
    string Path { get; }
    string Name { get; }
    IIdeProjectItems Items { get; }
  }

  public interface IIdeProjectItems
  {
    IIdeProjectItem AddFromFile(string fileName);
  }

  public interface IIdeProjectItem
  {
    BuildAction BuildAction { get; set; }
  }

  /// <summary>
  /// The build actions of a project item, valued as the IDE's prjBuildAction.
  /// </summary>
  public enum BuildAction
  {
    None = 0,
    Compile = 1,
    Content = 2,
    EmbeddedResource = 3
  }

  public static class IdeFactory
  {
    /// <summary>
    /// The project of the document that the designer host edits, or null outside a project.
    /// </summary>
    public static IIdeProject CreateProject(IDesignerHost designerHost)
    {
      ProjectItem item = designerHost.GetService(typeof(ProjectItem)) as ProjectItem;
      return item != null && item.ContainingProject != null ? new VsIdeProject(item.ContainingProject) : null;
    }
  }

  /// <summary>
  /// IIdeProject over a Visual Studio project.
  /// </summary>
  public class VsIdeProject : IIdeProject, IIdeProjectItems, IServiceProvider
  {
    private readonly Project project;

    public VsIdeProject(Project project)
    {
      this.project = project;
    }

    /// <summary>
    /// Finds the IDE's active project and the document open in it, if any, with its designer host.
    /// </summary>
    public static void GetCurrentProject(_DTE dte, out IDesignerHost designerHost, out IIdeProject project, out string documentName)
    {
      designerHost = null;
      project = null;
      documentName = null;
      Array active = dte.ActiveSolutionProjects as Array;
      if (active != null && active.Length > 0 && active.GetValue(0) is Project)
        project = new VsIdeProject((Project)active.GetValue(0));
      Document document = dte.ActiveDocument;
      if (document != null)
      {
        documentName = System.IO.Path.GetFileNameWithoutExtension(document.Name);
        designerHost = document.ActiveWindow == null ? null : document.ActiveWindow.Object as IDesignerHost;
      }
    }

    public string Path
    {
      get { return System.IO.Path.GetDirectoryName(project.FullName) + System.IO.Path.DirectorySeparatorChar; }
    }

    public string Name
    {
      get { return project.Name; }
    }

    public IIdeProjectItems Items
    {
      get { return this; }
    }

    public IIdeProjectItem AddFromFile(string fileName)
    {
      return new VsIdeProjectItem(project.ProjectItems.AddFromFile(fileName));
    }

    public object GetService(Type serviceType)
    {
      return serviceType == typeof(Project) ? project : null;
    }

    private class VsIdeProjectItem : IIdeProjectItem
    {
      private readonly ProjectItem item;

      public VsIdeProjectItem(ProjectItem item)
      {
        this.item = item;
      }

      public BuildAction BuildAction
      {
        get { return (BuildAction)(int)item.Properties.Item("BuildAction").Value; }
        set { item.Properties.Item("BuildAction").Value = (prjBuildAction)(int)value; }
      }
    }
  }
}
