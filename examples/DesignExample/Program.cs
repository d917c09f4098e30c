// Example: plays Visual Studio's part for the provider's design-time parts. It opens a solution (a folder of
// project files; by default a copy of SampleSolution made for the try) in the stand-in IDE, and runs the
// upgrade wizard over it as the package's command does. What the IDE is asked to do is listed below.
using System;
using System.IO;
using System.Windows.Forms;
using Devart.Common.Design;
using VisualStudioStandIn;

static class Program
{
  [STAThread]
  static void Main(string[] args)
  {
    string folder = args.Length > 0 ? Path.GetFullPath(args[0]) : CopySample();
    StandInDte dte = new StandInDte(folder, "9.0");
    Application.Run(new MainForm(dte, folder));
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
  private readonly StandInDte dte;
  private readonly TextBox log = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, WordWrap = false };

  public MainForm(StandInDte dte, string folder)
  {
    this.dte = dte;
    Text = "Design example: " + folder;
    ClientSize = new System.Drawing.Size(900, 600);
    MenuStrip menu = new MenuStrip();
    ToolStripMenuItem ide = new ToolStripMenuItem("Visual Studio");
    ide.DropDownItems.Add("Upgrade Wizard...", null, delegate { RunWizard(); });
    menu.Items.Add(ide);
    Controls.Add(log);
    Controls.Add(menu);
    MainMenuStrip = menu;
    Log("Solution " + folder + ": " + dte.Solution.Projects.Count + " project(s)");
  }

  void RunWizard()
  {
    Devart.Common.Wizards.UpgWizardLauncherService.ActivateUpgradeWizard(dte, null, new VsIdeProject(dte.ActiveProject), dte.ActiveProject.Name);
    ShowRecorded();
  }

  void ShowRecorded()
  {
    foreach (string command in dte.ExecutedCommands)
      Log("IDE command: " + command);
    dte.ExecutedCommands.Clear();
  }

  void Log(string line)
  {
    log.AppendText(line + Environment.NewLine);
  }
}
