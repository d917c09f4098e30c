using System.Collections.Generic;
using EnvDTE;
using VSLangProj;

namespace Devart.Common.Design
{
  internal enum MessageSeverity
  {
    Error,
    Warning,
    Information
  }

  internal enum BuildActionKind
  {
    Nop,
    ChangeBuildActionToEmbeddedResource
  }

  internal enum ProjectKind
  {
    UNKNOWN,
    WINDOWS_FORMS,
    CONSOLE,
    CLASS_LIBRARY,
    NETCF_APPLICATION,
    NETCF_CLASS_LIBRARY,
    ASP_NET
  }

  /// <summary>
  /// Look-ups in an IDE project: a reference by name, items by name, a property's value.
  /// </summary>
  internal static class ProjectHelper
  {
    public static Reference GetReference(Project project, string name)
    {
      VSProject vsProject = project.Object as VSProject;
      if (vsProject != null)
        foreach (Reference reference in vsProject.References)
          if (reference.Name == name)
            return reference;
      return null;
    }

    /// <summary>
    /// The items of that name, in folders too.
    /// </summary>
    public static ProjectItem[] GetProjectItemsByName(Project project, string name)
    {
      return GetProjectItemsByNameOrParent(project, name, false);
    }

    /// <summary>
    /// The items of that name, in folders too; with byParent, also the items nested under such an item.
    /// </summary>
    public static ProjectItem[] GetProjectItemsByNameOrParent(Project project, string name, bool byParent)
    {
      List<ProjectItem> found = new List<ProjectItem>();
      Collect(project.ProjectItems, name, byParent, false, found);
      return found.ToArray();
    }

    private static void Collect(ProjectItems items, string name, bool byParent, bool underMatch, List<ProjectItem> found)
    {
      if (items == null)
        return;
      foreach (ProjectItem item in items)
      {
        bool match = string.Compare(item.Name, name, true) == 0;
        if (match || underMatch)
          found.Add(item);
        Collect(item.ProjectItems, name, byParent, byParent && (match || underMatch), found);
      }
    }

    /// <summary>
    /// The property's value, or null when there is no such property.
    /// </summary>
    public static object GetProperty(Properties properties, string name)
    {
      if (properties != null)
        foreach (Property property in properties)
          if (property.Name == name)
            return property.Value;
      return null;
    }
  }
}
