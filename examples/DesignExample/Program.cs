// Example: plays Visual Studio's part for the provider's design-time parts. Its property grid shows a
// PgSqlConnection, PgSqlCommand, PgSqlConnectionStringBuilder, PgSqlScript and PgSqlCommandBuilder (over the
// connection of App.config), so that their editors open as Visual Studio opens them, and its "Designer" menu
// offers the selected component's designer verbs. It opens a solution (a folder of project files; by default a
// copy of SampleSolution made for the try) in the stand-in IDE, loads the provider's package as the IDE does
// (services, Initialize, the IDE's activation) and offers the package's visible menu commands and a solution
// build in its "Visual Studio" menu. What the IDE is asked to do (commands, builds, help topics, web pages,
// toolbox items) is listed in its window.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Configuration;
using System.IO;
using Devart.Data.PostgreSql;
using Devart.Data.PostgreSql.Design;
using System.Windows.Forms;
using VisualStudioStandIn;

static class Program
{
  [STAThread]
  static void Main(string[] args)
  {
    System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-HN");
    string folder = args.Length > 0 ? Path.GetFullPath(args[0]) : CopySample();
    Application.Run(new MainForm(new StandInDte(folder, "9.0"), folder));
  }

  static string CopySample()
  {
    string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleSolution");
    string target = Path.Combine(Path.GetTempPath(), "DesignExample-" + DateTime.Now.ToString("yyyyMMddHHmmss"));
    foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
    {
      string copy = target + file.Substring(source.Length);
      Directory.CreateDirectory(Path.GetDirectoryName(copy));
      File.Copy(file, copy);
    }
    return target;
  }
}

class MainForm : Form
{
  // The package's command table (its .vsct): command set and the ids of the commands in the IDE's menu.
  static readonly Guid CommandSet = new Guid("9302C47E-696C-4eaa-AE09-CF42F1F347E5");
  static readonly object[][] Commands =
  {
    new object[] { 0x100, "Help" }, new object[] { 0x700, "Home Page" }, new object[] { 0x1000, "Feedback" },
    new object[] { 0x1400, "Product Page" }, new object[] { 0x1500, "Purchase" }, new object[] { 0x1100, "About..." },
    new object[] { 0x1200, "License Information..." }, new object[] { 0x400, "Upgrade Wizard..." },
  };

  private readonly StandInDte dte;
  private readonly StandInShell shell;
  private readonly string opened;
  private int openedShown;
  private readonly TextBox log = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, WordWrap = false };

  public MainForm(StandInDte dte, string folder)
  {
    this.dte = dte;
    Text = "Design example: " + folder;
    ClientSize = new System.Drawing.Size(1000, 640);
    SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
    Load += delegate { split.SplitterDistance = 520; };
    split.Panel1.Controls.Add(grid);
    split.Panel1.Controls.Add(components);
    split.Panel2.Controls.Add(log);
    Controls.Add(split);
    MakeComponents();
    Log("Solution " + folder + ": " + dte.Solution.Projects.Count + " project(s)");
    opened = StandInOpener.Install(false);
    Log(opened == null ? "Web pages open with the system's opener" : "No opener for web pages here: the stand-in records them");

    shell = new StandInShell(dte);
    shell.LoadPackage(Type.GetType("Devart.Data.PostgreSql.Vs.PgSqlDataProviderPackage, Devart.Data.PostgreSql.Design", true));
    shell.Activate();
    foreach (var category in dte.Toolbox.Items)
      foreach (var item in category.Value)
        Log("Toolbox " + category.Key + ": " + item.TypeName);

    MenuStrip menu = new MenuStrip();
    ToolStripMenuItem ide = new ToolStripMenuItem("Visual Studio");
    foreach (object[] command in Commands)
    {
      MenuCommand found = shell.FindCommand(CommandSet, (int)command[0]);
      if (found != null && found.Visible)
        ide.DropDownItems.Add((string)command[1], null, delegate { Run(found); });
    }
    ide.DropDownItems.Add("Build Solution", null, delegate { dte.Solution.SolutionBuild.Build(true); ShowRecorded(); });
    menu.Items.Add(ide);
    designer = new ToolStripMenuItem("Designer");
    designer.DropDownOpening += delegate { ShowVerbs(); };
    designer.DropDownItems.Add("(none)");
    menu.Items.Add(designer);
    Controls.Add(menu);
    MainMenuStrip = menu;
  }

  private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };
  private readonly ComboBox components = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true };
  private ToolStripMenuItem designer;
  private IDesignerHost host;

  // The components as a form's designer holds them: on the design surface of a document of the active
  // project, a connection, a command, a script and a command builder (and what their designers add), and
  // a connection-string builder.
  void MakeComponents()
  {
    ServiceContainer services = new ServiceContainer();
    services.AddService(typeof(INameCreationService), new NameCreation());
    if (dte.ActiveProject != null && dte.ActiveProject.ProjectItems.Count > 0)
      services.AddService(typeof(EnvDTE.ProjectItem), dte.ActiveProject.ProjectItems.Item(1));
    host = (IDesignerHost)new DesignSurface(services).GetService(typeof(IDesignerHost));
    host.Container.Add(new Form(), "Form1");
    string connectionString = ConfigurationManager.ConnectionStrings["Galnelin"].ConnectionString;
    PgSqlConnection connection = new PgSqlConnection(connectionString);
    PgSqlCommand command = new PgSqlCommand("SELECT * FROM pg_database", connection);
    PgSqlCommandBuilder commandBuilder = new PgSqlCommandBuilder(new PgSqlDataAdapter(new PgSqlCommand("SELECT datname, datallowconn FROM pg_database", connection)));
    PgSqlScript script = new PgSqlScript { Connection = connection, ScriptText = "SELECT 1;\r\nSELECT 2;" };
    foreach (object component in new object[] { connection, command, new PgSqlConnectionStringBuilder(connectionString) { DesignerHost = host }, script, commandBuilder })
    {
      if (component is IComponent)
        host.Container.Add((IComponent)component);
      components.Items.Add(component);
    }
    ((IComponentChangeService)host.GetService(typeof(IComponentChangeService))).ComponentAdded += (s, e) => components.Items.Add(e.Component);
    components.Format += (s, e) => e.Value = (e.ListItem as IComponent)?.Site?.Name ?? e.ListItem.GetType().Name;
    components.SelectedIndexChanged += delegate { grid.SelectedObject = components.SelectedItem; };
    components.SelectedIndex = 0;
  }

  // The designer's verbs of the component in the grid, as the IDE's designer shows them.
  void ShowVerbs()
  {
    designer.DropDownItems.Clear();
    IComponent component = grid.SelectedObject as IComponent;
    IDesigner componentDesigner = component == null ? null : host.GetDesigner(component);
    if (componentDesigner == null)
    {
      designer.DropDownItems.Add("(none)");
      return;
    }
    foreach (DesignerVerb verb in componentDesigner.Verbs)
    {
      DesignerVerb run = verb;
      designer.DropDownItems.Add(verb.Text, null, delegate
      {
        try { run.Invoke(); } catch (Exception e) { Log("Verb failed: " + (e.InnerException ?? e).Message); }
        grid.Refresh();
        Log(run.Text + " done");
      });
    }
  }

  // As the IDE does, a command's failure is shown, not thrown.
  void Run(MenuCommand command)
  {
    try
    {
      command.Invoke();
    }
    catch (Exception e)
    {
      Log("Command failed: " + (e.InnerException ?? e).Message);
    }
    ShowRecorded();
  }

  void ShowRecorded()
  {
    foreach (string command in dte.ExecutedCommands)
      Log("IDE command: " + command);
    dte.ExecutedCommands.Clear();
    foreach (string request in ((StandInSolutionBuild)dte.Solution.SolutionBuild).Requests)
      Log("Build: " + request);
    ((StandInSolutionBuild)dte.Solution.SolutionBuild).Requests.Clear();
    foreach (string topic in dte.Help.Topics)
      Log("Help viewer: " + topic);
    dte.Help.Topics.Clear();
    if (opened != null)
    {
      System.Threading.Thread.Sleep(300);
      string[] pages = File.ReadAllLines(opened);
      for (; openedShown < pages.Length; openedShown++)
        Log("Web page: " + pages[openedShown]);
    }
  }

  void Log(string line)
  {
    log.AppendText(line + Environment.NewLine);
  }
}

// Names the components put on the design surface as the IDE's designer does: the type's name with a
// lower-case first letter, and the first number that no component of the container has.
class NameCreation : INameCreationService
{
  public string CreateName(IContainer container, Type dataType)
  {
    string name = char.ToLower(dataType.Name[0]) + dataType.Name.Substring(1);
    int number = 1;
    while (container != null && container.Components[name + number] != null)
      number++;
    return name + number;
  }

  public bool IsValidName(string name) => name.Length > 0;

  public void ValidateName(string name) { }
}
