/*
 * Runs the upgrade wizard that rewrites an open Visual Studio solution from older provider names
 * and assembly references to the current ones. AddPages builds the welcome, options and finish
 * pages. ConvertSolution cleans the solution, starts an XML report and walks either every project
 * or only the wizard's own. The walk descends through solution folders and nested project items,
 * rewrites each file with ProjectFileConverter, and patches assembly-qualified names in config,
 * licx, aspx and ascx files. It then builds each project and swaps its references, using
 * CnvNewReferenceName to choose Entity Framework-specific assembly names. The counters and the
 * report path are shared with FinishPage and with Finish, which opens the report on request.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using EnvDTE;
using System.ComponentModel.Design;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System.Xml;
using System.Collections.Generic;
using VSLangProj;
using Devart.Common.Design;
using Devart.Common.Design.WizardBase;

namespace Devart.Common.Wizards
{
  #region Wizard

  internal class SolutionUpgradeWizard : DesignWizard
  {
    public const string WizardTitle = "dotConnect Upgrade Wizard";

    private const string cDevartData = "Devart.Data";

    protected EnvDTE._DTE dte = null;
    /// <summary>
    /// Created in AddPages. The progress helpers and CnvAddProject write to it, so the pages must
    /// exist before ConvertSolution runs.
    /// </summary>
    private UpgradeOptionsPage FCnvProcPage;
    private string _logFile = null;
    private string _currentProject = null;
    /// <summary>
    /// These counters are only incremented. FinishPage reads the converted and error counts, and
    /// GetFilesScanned exposes the total of existing files visited.
    /// </summary>
    private int _FilesTotal;
    private int _FilesConverted;
    private int _FilesWithErrors;
    private bool FConvertAllProjects = true;
    /// <summary>
    /// Initial state of the View report box on FinishPage, and the flag Finish checks.
    /// </summary>
    private bool FOpenLogFile = true;

    private string FReadMeText = "The wizard will help you to upgrade your project from a prior version of dotConnect provider to the current one.";

    public SolutionUpgradeWizard(object ADTE)
    {
      dte = (EnvDTE._DTE)(ADTE);
      providerName = "dotConnect";
    }

    internal bool GetConvertAllProjects()
    {
      return FConvertAllProjects;
    }

    internal void SetConvertAllProjects(bool value)
    {
      FConvertAllProjects = value;
    }

    /// <summary>
    /// If OpenLogFile throws, the cursor is still restored, but the exception skips base.Finish.
    /// </summary>
    public override void Finish()
    {
      Cursor.Current = Cursors.WaitCursor;
      try
      {
        if (FOpenLogFile)
        {
          OpenLogFile();
        }
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
      base.Finish();
    }

    #region Conversion operations

    public void ConvertSolution()
    {
      Cursor.Current = Cursors.WaitCursor;
      try
      {
        dte.Solution.Saved = true;
        // Must run first: it sets _logFile, which every later log append and FinilizeReport write
        // to.
        CreateReport();
        // Cleans the whole solution before any file is rewritten.
        CnvBuildSolution(dte.Solution);

        if (FConvertAllProjects)
        {
          // convert all projects
          for (int i = 1; i <= dte.Solution.Projects.Count; i++)
          {
            Project prj = dte.Solution.Projects.Item(i);
            CnvProcessProject(prj);
          }
        }
        else
        {
          // Converts only the project obtained from the wizard's Project object used as a service
          // provider.
          Project prj = (Project)((System.IServiceProvider)Project).GetService(typeof(Project));
          CnvProcessProject(prj);
        }
      }
      finally
      {
        Cursor.Current = Cursors.Default;
        // Runs in finally so the closing root tag is appended even when a project throws part way
        // through.
        FinilizeReport();
      }
    }

    private void CnvProcessProject(EnvDTE.Project prj)
    {
      // This guard also catches the null SubProject of solution folder items that are plain files.
      if (prj == null || prj.ProjectItems == null)
      {
        return;
      }

      // Solution folders hold no files to convert, so only their nested projects are visited.
      if (prj.Kind == "{66A26720-8FB5-11D2-AA7E-00C04F688DDE}")
      {
        // solution folder
        for (int i = 1; i <= prj.ProjectItems.Count; i++)
        {
          ProjectItem projectItem = prj.ProjectItems.Item(i);
          CnvProcessProject(projectItem.SubProject);
        }
        return;
      }

      // Order matters. CnvAddProject resets the progress bar and sets _currentProject for every
      // log event. File conversion follows, and references are updated last because that step
      // builds the project.
      CnvAddProject(prj);
      CnvProcessProject(prj.ProjectItems);
      UpdateReferences(prj);
    }

    protected override WizardPageBase AddPages(ArrayList pages)
    {
      // The upgrade form becomes the wizard's Parent before any page is created.
      Parent = new UpgWizardForm();

      UpgradeWelcomePage cnvStartPage = new UpgradeWelcomePage(this);
      pages.Add(cnvStartPage);

      // 1
      FCnvProcPage = new UpgradeOptionsPage(this);
      pages.Add(FCnvProcPage);

      FinishPage cnvFinishPage = new FinishPage(this);
      pages.Add(cnvFinishPage);

      return (WizardPageBase)pages[0];
    }

    private void CnvProcessProject(ProjectItems items)
    {
      ProjectItem projectItem = null;
      string strFile;
      // Nested item collections add their counts when the recursion reaches them, so the maximum
      // keeps growing during the walk of a project.
      CnvSetProjFilesCount(items.Count);

      ProjectFileConverter cnv = new ProjectFileConverter();
      for (int i = 1; i <= items.Count; i++)
      {
        projectItem = items.Item(i);
        if (projectItem != null)
        {
          try
          {
            bool cnvRes = false;
            if (projectItem.Properties != null)
            {
              Property p = null;
              try
              {
                // Items without a FullPath property make Item throw. The exception is swallowed
                // and the item is logged as not converted.
                p = projectItem.Properties.Item("FullPath");
              }
              catch
              {
              }
              if (p != null)
              {
                strFile = p.Value as string;
                if (strFile != null && File.Exists(strFile))
                {
                  _FilesTotal++;
                  // Saving a modified editor buffer first makes the converter read the current
                  // text instead of the older copy on disk.
                  if (projectItem.IsDirty)
                  {
                    projectItem.Save(strFile);
                  }
                  cnvRes = cnv.ConvertFile(strFile);
                  if (IsNeedToProcessReferences(projectItem.Name))
                  {
                    // Runs after name replacement on the same file, so it sees Devart.Data names
                    // the first pass produced. The file counts as converted if either pass changed
                    // it.
                    cnvRes = CnvAssemblyReferences(strFile) ? true : cnvRes;
                  }
                  if (cnvRes)
                  {
                    _FilesConverted++;
                  }
                }
              }
            }
            // Every non-null item that raised no exception gets exactly one event, including
            // folders and items with no file.
            CnvItemResult(projectItem, cnvRes);
          }
          catch (Exception exception)
          {
            // An exception from any step, including the save or the write, counts one error for
            // this item. Its children are still visited below.
            _FilesWithErrors++;
            CnvPrjItemError(projectItem, exception);
          }
          if (projectItem.ProjectItems != null && projectItem.ProjectItems.Count > 0)
          {
            CnvProcessProject(projectItem.ProjectItems);
          }
        }
        // Every index advances the progress bar, null items included.
        CnvIncProcessed();
      }
    }

    private void CnvSetProjFilesCount(int filesCount)
    {
      FCnvProcPage.ProgressMaximum = FCnvProcPage.ProgressMaximum + filesCount;
    }

    private void CnvIncProcessed()
    {
      FCnvProcPage.ProgressValue = FCnvProcPage.ProgressValue + 1;
    }

    #region Log

    private void CnvAddProject(Project prj)
    {
      _currentProject = prj.Name;
      FCnvProcPage.ProjectName = prj.Name;
      // Progress restarts for each project, so the bar reflects only the current one.
      FCnvProcPage.ProgressMaximum = 0;
      FCnvProcPage.ProgressValue = 0;
    }

    private void CreateReport()
    {
      string path = "";
      string fileName = "";
      IDesignerHost host;
      IIdeProject currentProject;
      string fileNameWithoutExt;
      // Without a saved solution file, the report goes beside the current project. If neither is
      // found, path stays empty and the report is written relative to the process's current
      // directory.
      if (!String.IsNullOrEmpty(dte.Solution.FullName))
      {
        path = Path.GetDirectoryName(dte.Solution.FullName);
        fileName = dte.Solution.FileName;
      }
      else
      {
        VsIdeProject.GetCurrentProject(dte, out host, out currentProject, out fileNameWithoutExt);
        if (currentProject != null)
        {
          path = currentProject.Path;
          fileName = currentProject.Name;
        }
      }

      _logFile = Path.Combine(path, "UpgradeLog.xml");

      StringBuilder sb = new StringBuilder();
      // Only the header is written here. CnvItemResult and CnvPrjItemError append events, and
      // FinilizeReport closes the root element, so the file is not complete XML until then.
      sb.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
      sb.AppendLine(@"<?xml-stylesheet type='text/xsl' href='_UpgradeReport_Files/UpgradeReport.xslt'?>");
      sb.AppendLine(@"<UpgradeLog>");
      sb.AppendLine(@"<Properties>");
      sb.AppendLine(String.Format(@"<Property Name=""Solution"" Value=""{0}""></Property>", fileName));
      sb.AppendLine(String.Format(@"<Property Name=""Solution File"" Value=""{0}""></Property>", path));
      sb.AppendLine(String.Format(@"<Property Name=""Date"" Value=""{0}""></Property>", DateTime.Now.ToString()));
      sb.AppendLine(@"</Properties>");
      File.WriteAllText(_logFile, sb.ToString());

      // The stylesheet reference above is relative, so the CSS and XSLT files must sit in this
      // folder next to UpgradeLog.xml.
      string directory = Path.Combine(path, "_UpgradeReport_Files");
      Directory.CreateDirectory(directory);

      using (Stream cssStream = DesignEnvironment.LoadStream("UpgradeWizard.UpgradeReport.css"))
      using (Stream xsltStream = DesignEnvironment.LoadStream("UpgradeWizard.UpgradeReport.xslt"))
      {
        // Copies the embedded resources into the folder, overwriting files of the same name.
        // CreateDirectory does nothing if the folder already exists.
        var buffer = new byte[cssStream.Length];
        cssStream.Read(buffer, 0, (int)cssStream.Length);
        File.WriteAllBytes(Path.Combine(directory, "UpgradeReport.css"), buffer);

        buffer = new byte[xsltStream.Length];
        xsltStream.Read(buffer, 0, (int)xsltStream.Length);
        File.WriteAllBytes(Path.Combine(directory, "UpgradeReport.xslt"), buffer);
      }
    }

    private void FinilizeReport()
    {
      File.AppendAllText(_logFile, "\r\n</UpgradeLog>");
    }

    private void OpenLogFile()
    {
      // The path is quoted so that a path containing spaces reaches the command as one argument.
      dte.ExecuteCommand("View.WebBrowser", "\"" + _logFile + "\"");
    }

    private void CnvPrjItemError(ProjectItem helpProject, Exception exception)
    {
      // One error event per failed item, tagged with the project name set by CnvAddProject.
      File.AppendAllText(_logFile, String.Format("<Event ErrorLevel=\"3\" Project=\"{0}\" Source=\"{1}\" Description=\"{2}\"></Event>", _currentProject, helpProject.Name, exception.Message) + "\r\n");
    }

    /// <summary>
    /// Description is "Converted" when either conversion pass changed the file, otherwise "No need
    /// to convert".
    /// </summary>
    private void CnvItemResult(ProjectItem helpProject, bool what)
    {
      if (what)
      {
        File.AppendAllText(_logFile, String.Format("<Event ErrorLevel=\"3\" Project=\"{0}\" Source=\"{1}\" Description=\"{2}\"></Event>", _currentProject, helpProject.Name, "Converted") + "\r\n");
      }
      else
      {
        File.AppendAllText(_logFile, String.Format("<Event ErrorLevel=\"3\" Project=\"{0}\" Source=\"{1}\" Description=\"{2}\"></Event>", _currentProject, helpProject.Name, "No need to convert") + "\r\n");
      }
    }
    #endregion

    internal bool GetOpenLogOnFinish()
    {
      return FOpenLogFile;
    }

    internal void SetOpenLogOnFinish(bool value)
    {
      FOpenLogFile = value;
    }

    internal int GetFilesScanned()
    {
      return _FilesTotal;
    }

    internal int GetFilesConverted()
    {
      return _FilesConverted;
    }

    internal int GetErrorCount()
    {
      return _FilesWithErrors;
    }

    internal string GetDescription()
    {
      return FReadMeText;
    }

    internal void SetDescription(string value)
    {
      FReadMeText = value;
    }

    private bool IsNeedToProcessReferences(string fileName)
    {
      // Names are compared in lower case, so App.Config also matches. Only these three file names
      // and the .aspx and .ascx extensions get the reference pass.
      if (fileName.ToLower() == "licenses.licx"
        || fileName.ToLower() == "app.config"
        || fileName.ToLower() == "web.config"
        || Path.GetExtension(fileName).ToLower() == ".aspx"
        || Path.GetExtension(fileName).ToLower() == ".ascx"
        )
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Scans the file for names that start with Devart.Data followed by '.', ',' or a space. For
    /// each one it reads the simple name up to the first separator, then walks Name=Value
    /// parameters until it reaches Version. It maps the name with CnvNewReferenceName and loads the
    /// mapped assembly by partial name. It then rewrites the version, and then the name, in place
    /// where they differ. The file is written back with its original encoding only if something
    /// changed.
    /// </summary>
    private bool CnvAssemblyReferences(string fileName)
    {
      bool isModified = false;
      int pos = 0;
      int devartPos = 0;
      int assemblyNamePos = 0;
      string devartAssemblyName = null;
      int devartAssemblyPos = -1;
      bool anyParameterDefined = false;

      Encoding currentEncoding;
      string content = ProjectFileConverter.ReadFileText(fileName, out currentEncoding);
      if (string.IsNullOrEmpty(content))
        return isModified;

      // Each pass of the outer loop finds the next Devart.Data occurrence at or after
      // assemblyNamePos. The loop ends when none remains.
      while (devartPos > -1)
      {
        devartPos = content.IndexOf(cDevartData, assemblyNamePos);

        if (devartPos != -1)
        {
          if (devartPos + cDevartData.Length < content.Length)
          {
            int devartPosCmpr = devartPos + cDevartData.Length;
            // A match followed by another character, as in "Devart.DataSet", is not a name, so the
            // search moves past it.
            if (content[devartPosCmpr] != '.' && content[devartPosCmpr] != ',' && content[devartPosCmpr] != ' ')
            {
              assemblyNamePos = devartPos + cDevartData.Length;
              continue;
            }
            assemblyNamePos = devartPos;
          }
          else
          {
            // A match that ends exactly at the end of the text has no parameters to parse, so
            // scanning stops here.
            return isModified;
          }

          // parsing assembly description. Example of description:
          // Devart.Data.Oracle.Design, Version=1.0.1.0, Culture=neutral, PublicKeyToken=09af7300716cd7bc
          // Devart.Data.Oracle.Design
          //    Version=1.0.1.0, Culture=neutral, PublicKeyToken=09af7300716cd7bc
          //                            09af7300716cd7bc
          devartAssemblyName = null;
          pos = 0;
          anyParameterDefined = false;
          for (; content.Length > assemblyNamePos; assemblyNamePos++)
          {
            char it = content[assemblyNamePos];
            if (SolutionUpgradeWizard.CnvIsSymbolValid(it))
            {
              if (pos == 0 || anyParameterDefined)
              {
                pos++;
                anyParameterDefined = false;
                // A further Devart.Data name in the same run clears the captured name, so that
                // name is taken at its own next separator.
                if (content.Substring(assemblyNamePos).StartsWith(cDevartData, StringComparison.CurrentCultureIgnoreCase))
                {
                  devartAssemblyName = null;
                }
              }
              if (pos > 1)
              {
                if (devartAssemblyName != null)
                {
                  VersionToken par;

                  // Anything that is not a Name=Value pair ends this occurrence.
                  if (!FindPar(content, assemblyNamePos, out par))
                  {
                    break;
                  }

                  if (par.Name.ToLower() == "version")
                  {
                    string devartAssemblyVersion = par.Value;

                    Assembly asm = null;
                    try
                    {
                      // With a null project, non-Entity names come back unchanged, and Entity
                      // names come back with ".EF6" or as null. Null leaves the name alone and
                      // skips the assembly load.
                      string devartNewAssemblyName = CnvNewReferenceName(devartAssemblyName, devartAssemblyVersion, null);
                      if (devartNewAssemblyName != null)
                      {
                        asm = Assembly.LoadWithPartialName(devartNewAssemblyName);
                      }

                      if (asm != null)
                      {
                        string devartNewAssemblyVersion = asm.GetName().Version.ToString();
                        if (devartAssemblyVersion != devartNewAssemblyVersion)
                        {
                          // update version
                          content = content.Substring(0, par.ValuePosition) + devartNewAssemblyVersion +
                            content.Substring(par.ValuePosition + devartAssemblyVersion.Length);
                          isModified = true;
                        }
                      }

                      if (devartNewAssemblyName != null && devartAssemblyName != devartNewAssemblyName)
                      {
                        // update assembly name
                        content = content.Substring(0, devartAssemblyPos) + devartNewAssemblyName +
                            content.Substring(devartAssemblyPos + devartAssemblyName.Length);
                        isModified = true;
                      }
                    }
                    catch
                    {
                    }

                    // Once Version is handled this occurrence is finished, and the outer loop
                    // searches on from the current position.
                    break;
                  }
                  else
                  {
                    // Jumps to the last character of a value that is not the version, so the loop
                    // increment lands just after it, for example past "neutral" in
                    // Culture=neutral.
                    assemblyNamePos = par.ValuePosition + par.Value.Length - 1;
                  }

                }
              }
            }
            else if (it == ' ' || it == ',' || it == '\n' || it == '\r')
            {
              if (pos == 0)
              {
                // A separator before any token means no name follows the match, so this occurrence
                // is abandoned.
                break;
              }
              if (pos == 1 || pos == 2)
              {
                if (devartAssemblyName == null)
                {
                  // The name is captured at the first separator after its token. devartAssemblyPos
                  // records where the later name replacement starts.
                  devartAssemblyName = content.Substring(devartPos, assemblyNamePos - devartPos);
                  devartAssemblyPos = devartPos;
                }
              }
              anyParameterDefined = true;
              // devartPos follows the most recent separator.
              devartPos = assemblyNamePos;
            }
            else
            {
              // Any other character, such as a quote or '<', ends the occurrence.
              break;
            }
          }
        }
      }

      if (isModified)
      {
        ProjectFileConverter.WriteFileText(fileName, content, currentEncoding);
      }
      return isModified;
    }

    private bool FindPar(string text, int pos, out VersionToken par)
    {
      int start = pos;
      int i = start;
      string name = null;
      string value = null;
      int parNameStart = 0;
      int parValStart = 0;
      bool spaceFinded = false;
      bool isParFinding = true;
      bool isEqued = false;

      for (; text.Length > i; i++)
      {
        char it = text[i];
        if (SolutionUpgradeWizard.CnvIsSymbolValid(it))
        {
          // spaceFinded is true while inside a token. A new token after the name, with no '=' in
          // between, ends parsing.
          if (!isParFinding && !isEqued)
          {
            break;
          }
          else
            spaceFinded = true;
        }
        else
        {
          if (it != ' ' && it != ',' && it != '=')
          {
            break;
          }

          if (spaceFinded)
          {
            if (isParFinding)
            {
              name = text.Substring(start, i - start);
              parNameStart = start;
              isParFinding = false;
            }
            else
            {
              value = text.Substring(start, i - start);
              parValStart = start;
              break;
            }
            spaceFinded = false;
          }
          else if (isParFinding && it != ' ')
          {
            break;
          }

          if (it == '=')
          {
            isEqued = true;
          }
          start = i + 1;
        }
      }

      // Picks up a value that runs to the end of the text or stops at a character other than
      // space, comma or '='.
      if (value == null)
      {
        if (!isParFinding)
        {
          if (spaceFinded && i >= start)
          {
            value = text.Substring(start, i - start);
            parValStart = start;
          }
        }
      }

      par = new VersionToken(name, parNameStart, value, parValStart);
      return name != null && value != null;
    }

    #region Parsing helpers

    /// <summary>
    /// Positions are absolute indices into the scanned text, which CnvAssemblyReferences uses to
    /// splice replacements in.
    /// </summary>
    private struct VersionToken
    {
      private string name;
      private string value;
      private int nameStart;
      private int valueStart;

      public VersionToken(string name, int nameStart, string value, int valueStart)
      {
        this.name = name;
        this.nameStart = nameStart;
        this.value = value;
        this.valueStart = valueStart;
      }

      public string Name
      {
        get { return name; }
      }

      public string Value
      {
        get { return value; }
      }

      public int NamePosition
      {
        get { return nameStart; }
      }

      public int ValuePosition
      {
        get { return valueStart; }
      }
    }

    #endregion Parsing helpers

    #region Symbols check
    static bool CnvIsSymbolValid(char ch)
    {
      return CnvIs09(ch) || CnvIsAZ(ch) || ch == '_' || ch == '.';
    }
    static bool CnvIs09(char ch)
    {
      return (ch >= '0' && ch <= '9');
    }
    static bool CnvIsAZ(char ch)
    {
      return (ch >= 'A' && ch <= 'Z') || (ch >= 'a' && ch <= 'z');
    }
    #endregion Symbols check

    #region Reference replacement

    /// <summary>
    /// Removes the first reference whose Name equals name and adds the string passed as version,
    /// which UpdateReferences fills with the new reference name. It then copies the old CopyLocal
    /// value onto the reference whose Name equals that string. If no reference matches name,
    /// nothing changes.
    /// </summary>
    private void CnvSubscribeToBindingSource(VSProject vsProject, string name, string version)
    {
      bool copyLocal = false;
      for (int i = 1; i <= vsProject.References.Count; i++)
      {
        if (vsProject.References.Item(i).Name == name)
        {
          copyLocal = vsProject.References.Item(i).CopyLocal;
          vsProject.References.Item(i).Remove();
          vsProject.References.Add(version);
          break;
        }
      }
      for (int i = 1; i <= vsProject.References.Count; i++)
      {
        if (vsProject.References.Item(i).Name == version)
        {
          vsProject.References.Item(i).CopyLocal = copyLocal;
          break;
        }
      }
    }
    #endregion Reference replacement

    #region Assembly references

    protected virtual void UpdateReferences(Project project)
    {
      VSProject vsProject = project.Object as VSProject;
      if (vsProject != null)
      {
        // Builds the project first so that reference versions are resolved before they are read.
        CnvRefreshReferences(project);

        Dictionary<string, string> changesList = new Dictionary<string, string>();

        int count = vsProject.References.Count;
        // References are indexed from 1, hence i + 1. Changes are collected first because removing
        // and adding references inside this loop would shift the indices.
        for (int i = 0; i < count; i++)
        {
          var reference = vsProject.References.Item(i + 1);

          string oldName = reference.Name;

          bool isProviderAssamebly;
          string newName = ProjectFileConverter.ReplaceProviderNames(oldName, out isProviderAssamebly);

          // Example: "JallaRel.PostgreSql" becomes "Devart.Data.PostgreSql" and goes on to
          // CnvNewReferenceName. Non-Entity names come back unchanged, and Entity names come back
          // with an EF suffix or as null.
          if (newName.StartsWith(SolutionUpgradeWizard.cDevartData))
          {
            // dotConnect assembly
            newName = CnvNewReferenceName(newName, reference.Version, vsProject);
          }

          if (newName != null)
          {
            // Devart.Data references are queued even when the name is unchanged, so they are
            // removed and added again. A null result leaves the reference untouched.
            if (newName != oldName || newName.StartsWith(SolutionUpgradeWizard.cDevartData))
            {
              changesList.Add(oldName, newName);
            }
          }
        }

        // replace references. some name or version or full
        foreach (var item in changesList.Keys)
        {
          string result = changesList[item];
          CnvSubscribeToBindingSource(vsProject, item, result);
        }
      }
    }

    /// <summary>
    /// Returns non-Entity names unchanged and picks a suffix for Entity ones. ".EF6" applies when
    /// the reference version's fourth component is 6 or the project's EntityFramework reference is
    /// major 6. Spatials otherwise take ".EF5". With a System.Data.Entity reference of major 3, the
    /// suffix is ".EF1". Providers other than Oracle, MySQL and PostgreSQL take ".EF4". Those three
    /// take EF4 or EF5 from the loaded System.Data.Entity file version and the project's target
    /// framework. Null means the EF version could not be decided.
    /// </summary>
    private string CnvNewReferenceName(string providerName, string version, VSProject vsProject)
    {
      if (!providerName.EndsWith(".Entity")
        && !providerName.EndsWith(".Entity.Migrations")
        && !providerName.EndsWith(".Entity.Spatials"))
      {
        return providerName;
      }

      System.Version assemblyVersion = null;

      if (!String.IsNullOrEmpty(version))
      {
        try
        {
          assemblyVersion = new System.Version(version);
        }
        catch
        {
        }
      }

      string realPath;

      if (assemblyVersion == null ||
        assemblyVersion.Major == 0 && assemblyVersion.Minor == 0 && assemblyVersion.Build == 0 && assemblyVersion.Revision == 0)
      {
        assemblyVersion = FindRef(providerName, vsProject, out realPath);
      }

      if (assemblyVersion != null && (assemblyVersion.Revision == 6))
      {
        return providerName + ".EF6";
      }

      System.Version EFVersion = GetRefVersion("EntityFramework", vsProject);
      if (EFVersion == null || EFVersion.Major == 0)
      {
        // Falls back to the project file. If that has no usable version either, a HintPath inside
        // a packages\EntityFramework.6 folder also counts as EF6.
        EFVersion = FindRef("EntityFramework", vsProject, out realPath);
        if (EFVersion == null || EFVersion.Major == 0)
        {
          if (realPath != null && realPath.Contains("\\packages\\EntityFramework.6"))
          {
            EFVersion = new System.Version(6, 0);
          }
        }
      }
      if (EFVersion != null && EFVersion.Major == 6)
      {
        return providerName + ".EF6";
      }

      if (providerName.EndsWith(".Entity.Spatials"))
      {
        return providerName + ".EF5";
      }

      // Without a System.Data.Entity reference the method ends with null, so the caller keeps the
      // reference as it is.
      System.Version netFxVersion = GetRefVersion("System.Data.Entity", vsProject);

      if (netFxVersion != null)
      {
        if (netFxVersion.Major == 3)
        {
          return providerName + ".EF1";
        }
        if (!providerName.StartsWith("Devart.Data.Oracle.Entity") && !providerName.StartsWith("Devart.Data.MySql.Entity") && !providerName.StartsWith("Devart.Data.PostgreSql.Entity"))
        {
          return providerName + ".EF4";
        }
        Assembly netFxAssembly = Assembly.LoadWithPartialName("System.Data.Entity");
        if (netFxAssembly != null)
        {
          object[] versions = netFxAssembly.GetCustomAttributes(typeof(System.Reflection.AssemblyFileVersionAttribute), false);
          if (versions != null && versions.Length == 1)
          {
            System.Reflection.AssemblyFileVersionAttribute aName = (System.Reflection.AssemblyFileVersionAttribute)versions[0];
            System.Version netFxFileVersion = new System.Version(aName.Version);
            // Checks the System.Data.Entity assembly loaded in this process. A file version from
            // 4.0 up to 4.4 means EF4 whatever the project targets.
            if (netFxFileVersion.Major == 4 && netFxFileVersion.Minor < 5)
            {
              return providerName + ".EF4";

            }
            string targetFramework = null;

            if (vsProject != null)
            {
              foreach (Property property in vsProject.Project.Properties)
              {
                if (property.Name == "TargetFrameworkVersion")
                {
                  targetFramework = property.Value as string;
                  break;
                }
              }
            }
            // Falls back to reading the saved project file when the project model gives no value.
            if (string.IsNullOrEmpty(targetFramework))
            {
              var frameworkObj = GetProjectProperty("TargetFrameworkVersion", vsProject);
              if (frameworkObj != null)
              {
                targetFramework = frameworkObj as string;
              }
            }
            if (string.IsNullOrEmpty(targetFramework))
            {
              return null;
            }
            // Example: TargetFrameworkVersion "v4.0" gives ".EF4", while "v4.5" or any other
            // non-empty value gives ".EF5".
            if (string.Equals(targetFramework, "v4.0", StringComparison.InvariantCultureIgnoreCase))
            {
              //.NET Framework 4.0
              return providerName + ".EF4";
            }
            else
            {
              //.NET Framework 4.5
              return providerName + ".EF5";
            }
          }
          // Without exactly one file-version attribute, EF4 is assumed.
          return providerName + ".EF4";
        }
      }
      return null;
    }

    /// <summary>
    /// Reads the saved project file, not the in-memory model. The first Reference whose Include
    /// parses to the given simple name wins, returning its version (null when Include has none) and
    /// its HintPath text.
    /// </summary>
    private Version FindRef(string reference, VSLangProj.VSProject vsProject, out string path)
    {
      path = null;
      XmlElement project = GetProjectItemGroup(vsProject);
      if (project != null)
      {
        foreach (XmlNode itemGroup in project.ChildNodes)
        {
          if (itemGroup.Name == "ItemGroup")
          {
            foreach (XmlNode node in itemGroup.ChildNodes)
            {
              if (node.Name == "Reference")
              {
                var attr = node.Attributes["Include"];
                if (attr != null && !String.IsNullOrEmpty(attr.Value))
                {
                  AssemblyName name = null;
                  try
                  {
                    name = new AssemblyName(attr.Value);
                  }
                  catch
                  {
                  }
                  if (name != null)
                  {
                    if (name.Name == reference)
                    {
                      var hintPath = node["HintPath"];
                      if (hintPath != null)
                      {
                        path = hintPath.InnerText;
                      }
                      return name.Version;
                    }
                  }
                }
              }
            }
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Returns the text of the first TargetFrameworkVersion element found in any PropertyGroup, or
    /// null.
    /// </summary>
    private object GetProjectProperty(string name, VSLangProj.VSProject vsProject)
    {
      XmlElement project = GetProjectItemGroup(vsProject);
      if (project != null)
      {
        foreach (XmlNode itemGroup in project.ChildNodes)
        {
          if (itemGroup.Name == "PropertyGroup")
          {
            foreach (XmlNode node in itemGroup.ChildNodes)
            {
              if (node.Name == "TargetFrameworkVersion")
              {
                return node.InnerText;
              }
            }
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Returns the root Project element of the project file on disk. It returns null when there is
    /// no project or the file cannot be read, is empty or is not valid XML.
    /// </summary>
    private XmlElement GetProjectItemGroup(VSLangProj.VSProject vsProject)
    {
      if (vsProject == null)
      {
        return null;
      }

      string fileName = vsProject.Project.FullName;

      string xmlString = null; ;
      try
      {
        xmlString = File.ReadAllText(fileName);
      }
      catch
      {
        // we can not open project to read it
        return null;
      }
      if (string.IsNullOrEmpty(xmlString))
      {
        return null;
      }
      try
      {
        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, external resources referenced by the file are not fetched.
        xmlDoc.XmlResolver = null;

        xmlDoc.LoadXml(xmlString);

        XmlElement project = xmlDoc["Project"];
        return project;
      }
      catch
      {
        // we can not open project to read it
      }

      return null;
    }

    /// <summary>
    /// Matches the first reference with exactly this name. An unparseable version gives null rather
    /// than continuing the search.
    /// </summary>
    private Version GetRefVersion(string name, VSProject vsProject)
    {
      if (vsProject != null)
      {
        for (int i = vsProject.References.Count, ii = 0; ii < i; ii++)
        {
          Reference reference = vsProject.References.Item(ii + 1);
          if (reference.Name == name)
          {
            try
            {
              return new System.Version(reference.Version);
            }
            catch
            {
              return null;
            }
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Builds the project to refresh its references.
    /// </summary>
    private void CnvRefreshReferences(Project project)
    {
      if (project == null)
      {
        return;
      }

      try
      {
        // Builds only when the design environment reports 2008 or newer. The final argument makes
        // the call wait for the build, and any failure is ignored.
        if (DesignEnvironment.Version >= VisualStudio.Vt.v2008)
        {
          project.DTE.Solution.SolutionBuild.BuildProject(project.DTE.Solution.SolutionBuild.ActiveConfiguration.Name,
                project.UniqueName, true);
        }
      }
      catch { }
    }

    /// <summary>
    /// Perform clean work for solution
    /// </summary>
    private void CnvBuildSolution(Solution solution)
    {
      try
      {
        if (DesignEnvironment.Version >= VisualStudio.Vt.v2008)
        {
          // Cleans only under the same version check and waits for completion. Failures are
          // ignored so that conversion still proceeds.
          solution.SolutionBuild.Clean(true);
        }
      }
      catch { }
    }
    #endregion Assembly references

    #endregion Conversion operations
  }
  #endregion Wizard
}
