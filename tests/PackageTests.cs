/*
 * Drives the package through StandInShell. Each test builds a fresh solution folder with
 * MakeSolution and wraps it in a StandInDte. Load then loads and activates the package on that
 * DTE. The test either runs commands by id through Invoke or checks what loading did to the
 * toolbox, the current-user registry and the build events. Invoke runs a WinForms timer next to
 * the command, so the tick handler can read and close any window the command opens while the
 * command call is still running. Tests share only the current-user registry key and
 * Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Devart.Common.Addin;
using Microsoft.Win32;
using VisualStudioStandIn;
using Xunit;

// The provider's Visual Studio package and add-in (007), loaded by the stand-in IDE as Visual Studio loads them.
public class PackageTests
{
    /// <summary>
    /// Command group passed with every id to FindCommand; all the hex ids in these tests are looked
    /// up inside it.
    /// </summary>
    static readonly Guid CommandSet = new Guid("9302C47E-696C-4eaa-AE09-CF42F1F347E5");
    static readonly Type PackageType = typeof(Devart.Data.PostgreSql.Vs.PgSqlDataProviderPackage);
    /// <summary>
    /// Project text for string.Format: {0} becomes extra items in the Compile ItemGroup, so Hand
    /// gets a None item for its licence file and Scanner gets nothing; Office is written out
    /// separately without the PlatformFamilyName property or the reference, and the licence test
    /// expects it reported as an unknown project type.
    /// </summary>
    const string DeviceProject = "<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">\n<PropertyGroup><OutputType>WinExe</OutputType><AssemblyName>Hand</AssemblyName><PlatformFamilyName>PocketPC</PlatformFamilyName></PropertyGroup>\n" +
        "<ItemGroup><Reference Include=\"Devart.Data.PostgreSql\" /></ItemGroup>\n<ItemGroup><Compile Include=\"Stock.cs\" />{0}</ItemGroup>\n</Project>";

    // A solution made for the test: a device project with a licence file (build action None), a device
    // project without one, and a desktop project.
    static string MakeSolution()
    {
        // A new GUID in "N" format (32 hex digits, no dashes) gives every call its own folder, so
        // tests running against separate solutions never touch each other's files.
        string folder = Path.Combine(Path.GetTempPath(), "package-" + Guid.NewGuid().ToString("N"));
        // Each key is both the project's folder name and the base name of its .csproj.
        var projects = new Dictionary<string, string>
        {
            ["Hand"] = string.Format(DeviceProject, "<None Include=\"Devart.Data.PostgreSql.licenses\" />"),
            ["Scanner"] = string.Format(DeviceProject, ""),
            ["Office"] = "<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\"><PropertyGroup><OutputType>Library</OutputType></PropertyGroup><ItemGroup><Compile Include=\"Stock.cs\" /></ItemGroup></Project>",
        };
        foreach (var project in projects)
        {
            Directory.CreateDirectory(Path.Combine(folder, project.Key));
            File.WriteAllText(Path.Combine(folder, project.Key, project.Key + ".csproj"), project.Value);
            File.WriteAllText(Path.Combine(folder, project.Key, "Stock.cs"), "class Stock { }\n");
        }
        // Only Hand has the licence file on disk; the build test compares against this exact
        // "old\n" text to show the build left it untouched.
        File.WriteAllText(Path.Combine(folder, "Hand", "Devart.Data.PostgreSql.licenses"), "old\n");
        return folder;
    }

    /// <summary>
    /// LoadPackage must come before Activate; the toolbox test calls this twice on separate DTEs to
    /// compare a first load with a later one.
    /// </summary>
    static StandInShell Load(StandInDte dte)
    {
        var shell = new StandInShell(dte);
        shell.LoadPackage(PackageType);
        shell.Activate();
        return shell;
    }

    // Invokes a command; each tick hands the first visible window (other than those already open) to
    // `onWindow`, which closes it when it is done with it.
    static void Invoke(StandInShell shell, int id, Action<Form> onWindow = null)
    {
        // Snapshot of forms already open, so a tick handles only windows the command itself brings
        // up.
        var before = Application.OpenForms.Cast<Form>().ToList();
        // A WinForms timer ticks on the UI thread only while a message loop pumps, such as the
        // loop of a modal window the command shows; if the command returns without pumping,
        // onWindow is not called.
        var timer = new Timer { Interval = 300 };
        timer.Tick += delegate
        {
            // Takes the last matching form in OpenForms, so a message box opened over a window is
            // handed over before the window under it; the licence test depends on this.
            var window = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !before.Contains(f));
            // With no new window the tick does nothing; onWindow must close the window it gets, or
            // the next tick hands it over again.
            if (window != null)
                onWindow(window);
        };
        timer.Start();
        // Disposing in finally stops the ticks even when FindCommand or the command throws.
        try { shell.FindCommand(CommandSet, id).Invoke(); }
        finally { timer.Dispose(); }
    }

    /// <summary>
    /// Reads a private instance field, casts it to Control and returns its Text; a wrong name makes
    /// GetField return null and the call throw.
    /// </summary>
    static string Field(Form form, string name) => ((Control)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form)).Text;

    [Fact]
    public void PackageCommandsShowTheirWindowsAndOpenTheirPages()
    {
        var dte = new StandInDte(MakeSolution(), "9.0");
        // Install returns the path of a file that records opened pages; it is read back after the
        // page commands.
        string opened = StandInOpener.Install(true);
        var shell = Load(dte);

        // Single throws unless this command added exactly one help topic.
        Invoke(shell, 0x100);
        Assert.Equal("ms-help://Devart.Data.PostgreSql/dcPostgreSql/Overview.html", dte.Help.Topics.Single());
        Invoke(shell, 0x700);
        Invoke(shell, 0x1000);
        Invoke(shell, 0x1500);
        // Waits before reading the file the opener writes to.
        System.Threading.Thread.Sleep(500);
        // Sorted, so the three assertions check by position whatever order the commands wrote the
        // pages in.
        var pages = File.ReadAllLines(opened).OrderBy(p => p).ToArray();
        Assert.Equal(3, pages.Length);
        Assert.StartsWith("http://provider.example/dotconnect/postgresql/feedback.html?", pages[0]);
        Assert.StartsWith("https://www.provider.example/?utm_source", pages[1]);
        Assert.StartsWith("https://www.provider.example/dotconnect/postgresql/ordering.html?", pages[2]);
        // The product page is not offered (no custom help page); the purchase page is.
        Assert.False(shell.FindCommand(CommandSet, 0x1400).Visible);
        Assert.True(shell.FindCommand(CommandSet, 0x1500).Visible);

        string edition = null;
        // Joins the two labels with a space, e.g. "Trial Edition" and "7.23.2042", then closes the
        // window so the command can return.
        Invoke(shell, 0x1100, about => { edition = Field(about, "lbEdition") + " " + Field(about, "lbVersion"); about.Close(); });
        Assert.Equal("Trial Edition 7.23.2042", edition);

        string wizard = null;
        // The title is read before Close, because the command does not return until its window is
        // closed.
        Invoke(shell, 0x400, window => { wizard = window.Text; window.Close(); });
        Assert.Equal("dotConnect Upgrade Wizard", wizard);
    }

    [Fact]
    public void LicenseInformationReadsNotRegisteredAndFixesTheBuildAction()
    {
        // The folder is kept so the expected licence path can be built from it.
        string folder = MakeSolution();
        var dte = new StandInDte(folder, "9.0");
        var shell = Load(dte);
        var seen = new List<string>();
        string message = null;
        // The first panel seen triggers Fix and the second one closes the window, so seen ends up
        // with exactly two snapshots: before and after the fix.
        bool fixedOnce = false;
        Invoke(shell, 0x1200, window =>
        {
            // The message box raised by Fix is recorded and closed, and the return keeps it from
            // being searched for a panel.
            if (window.GetType().Name == "MessageBoxForm")
            {
                message = window.Text;
                window.Close();
                return;
            }
            // Single throws if the window holds no LicenseInfoPanel or more than one.
            var panel = window.Controls.OfType<LicenseInfoPanel>().Single();
            // The texts of the grid's child controls are joined with "|", which gives row strings
            // such as "Error|Hand|...|Fix" for the assertions to search.
            var cells = panel.dataGridView2.Controls.Cast<Control>().ToList();
            seen.Add(string.Join("|", cells.Select(c => c.Text)));
            if (fixedOnce) { window.Close(); return; }
            fixedOnce = true;
            // Clicked after this tick returns, so that the ticks go on while its message box shows.
            window.BeginInvoke((Action)cells.OfType<Button>().Single().PerformClick);
        });
        Assert.Contains("Error||The product is not registered.", seen[0]);
        Assert.Contains("Error|Hand|Build Action must be \"Embedded Resource\" for " + Path.Combine(folder, "Hand", "Devart.Data.PostgreSql.licenses") + " file.|Fix", seen[0]);
        Assert.Contains("Error|Hand|License is not valid in ", seen[0]);
        Assert.Contains("Warning|Office|Unknown project type.", seen[0]);
        Assert.NotNull(message);
        // After Fix, Hand.csproj must carry the licence file as an EmbeddedResource item.
        Assert.Contains("<EmbeddedResource Include=\"Devart.Data.PostgreSql.licenses\" />", File.ReadAllText(Path.Combine(folder, "Hand", "Hand.csproj")));
        // Filled again: the build action is right now, the licence still is not valid.
        Assert.DoesNotContain("Build Action must be", seen[1]);
        Assert.Contains("Error|Hand|License is not valid in ", seen[1]);
    }

    [Fact]
    public void FirstLoadAddsTheToolboxItemsOnceAndMarksIt()
    {
        // The value name ends in the DTE version "9.0"; deleting it, with false so an absent value
        // does not throw, makes the next load count as a first load.
        const string key = @"Software\Devart\dotConnect Mobile\PostgreSQL";
        using (var flags = Registry.CurrentUser.CreateSubKey(key))
            flags.DeleteValue("FirstLoad9.0", false);
        var dte = new StandInDte(MakeSolution(), "9.0");
        Load(dte);
        var items = dte.Toolbox.GetToolboxItems("PostgreSQL Data Mobile").Cast<System.Drawing.Design.ToolboxItem>().Select(i => i.TypeName).ToList();
        Assert.Contains("Devart.Data.PostgreSql.PgSqlConnection", items);
        Assert.Contains("Devart.Data.PostgreSql.PgSqlDataAdapter", items);
        Assert.Equal("PostgreSQL Data Mobile", dte.Toolbox.SelectedCategory);
        // With the value now "0", a second load on a fresh DTE must leave its toolbox empty.
        using (var flags = Registry.CurrentUser.OpenSubKey(key))
            Assert.Equal("0", flags.GetValue("FirstLoad9.0"));

        var later = new StandInDte(MakeSolution(), "9.0");
        Load(later);
        Assert.Empty(later.Toolbox.Items);
    }

    [Fact]
    public void BuildBeginWritesNoLicenseFilesWhileNotRegistered()
    {
        string folder = MakeSolution();
        var dte = new StandInDte(folder, "9.0");
        Load(dte);
        // Loading must have subscribed to BuildBegin, or the build below would test nothing.
        Assert.True(((StandInBuildEvents)dte.Events.BuildEvents).HasBuildBeginListeners);
        // Scanner's project text is captured before the build so it can be compared afterwards.
        string scanner = File.ReadAllText(Path.Combine(folder, "Scanner", "Scanner.csproj"));
        dte.Solution.SolutionBuild.Build(true);
        // Hand's licence file keeps its original text, Scanner gets no .licenses file and its
        // project file is unchanged.
        Assert.Equal("old\n", File.ReadAllText(Path.Combine(folder, "Hand", "Devart.Data.PostgreSql.licenses")));
        Assert.Empty(Directory.GetFiles(Path.Combine(folder, "Scanner"), "*.licenses"));
        Assert.Equal(scanner, File.ReadAllText(Path.Combine(folder, "Scanner", "Scanner.csproj")));
    }
}
