/*
 * Tests that write a two-project solution to a temporary folder and drive SolutionUpgradeWizard
 * through its pages. They then check the rewritten files, the swapped references, the build
 * requests and the XML report. MakeSolution creates the folder, and StandInDte exposes it as the
 * IDE's solution. Walk shows the wizard modally while a Windows Forms timer, ticking inside that
 * modal loop, clicks Next on each page. The last test calls ProjectFileConverter directly on
 * single files and strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using Devart.Common.Design;
using Devart.Common.Design.WizardBase;
using Devart.Common.Wizards;
using VisualStudioStandIn;
using Xunit;

// The upgrade wizard and the project-file converter (007), over the stand-in IDE and a folder of project files.
public class WizardTests
{
    /// <summary>
    /// The old provider's full assembly name, placed in each project's reference, app.config and
    /// licenses.licx. The converter keeps its culture and token and replaces only the name and
    /// version.
    /// </summary>
    const string OldRef = "JallaRel.PostgreSql, Version=3.0.2.0, Culture=neutral, PublicKeyToken=09af7300716cd7bc";

    // A solution of two projects made for the test: each references the old provider and has a
    // source file, an app.config and a licenses.licx that name it.
    static string MakeSolution()
    {
        // A fresh folder per call, so no test sees files another test converted.
        string folder = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid().ToString("N"));
        foreach (string name in new[] { "Shop", "Stock" })
        {
            string dir = Path.Combine(folder, name);
            Directory.CreateDirectory(dir);
            // The reference sets Private to False, which the conversion test expects to survive as
            // CopyLocal false. The project lists four items, so 2 projects give the 8 scanned
            // files.
            File.WriteAllText(Path.Combine(dir, name + ".csproj"),
                "<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">\n<PropertyGroup><OutputType>Library</OutputType></PropertyGroup>\n" +
                "<ItemGroup><Reference Include=\"" + OldRef + "\"><Private>False</Private></Reference></ItemGroup>\n" +
                "<ItemGroup><Compile Include=\"Data.cs\" /><None Include=\"app.config\" /><EmbeddedResource Include=\"licenses.licx\" /><None Include=\"notes.txt\" /></ItemGroup>\n</Project>");
            File.WriteAllText(Path.Combine(dir, "Data.cs"), "using JallaRel.PostgreSql;\nclass Data { PgSqlConnection c; }\n");
            File.WriteAllText(Path.Combine(dir, "app.config"), "<configuration><add invariant=\"JallaRel.PostgreSql\" type=\"JallaRel.PostgreSql.PgSqlDirectFactory, " + OldRef + "\" /></configuration>");
            // The trailing CRLF must still be there after conversion.
            File.WriteAllText(Path.Combine(dir, "licenses.licx"), "JallaRel.PostgreSql.PgSqlConnection, " + OldRef + "\r\n");
            // Names no provider, so it is scanned and logged but left unchanged.
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "nothing to convert\n");
        }
        File.WriteAllText(Path.Combine(folder, "Both.sln"), "");
        return folder;
    }

    // Runs the wizard on the IDE's active project, as the package's command does; each tick clicks Next
    // once the page shows, after letting `onPage` look at it. A message box ends the walk as a failure.
    static DialogResult Walk(StandInDte dte, SolutionUpgradeWizard wizard, Action<WizardPageBase> onPage)
    {
        string message = null;
        // A Windows Forms timer raises Tick on the UI thread. Its ticks therefore run inside
        // ShowWizard's modal loop and can click the wizard's buttons.
        var timer = new Timer { Interval = 300 };
        timer.Tick += delegate
        {
            // Does nothing until the wizard's form is on screen.
            if (wizard.Parent == null || !wizard.Parent.Visible) return;
            // Any other visible form owned by the wizard's form is treated as an error message
            // box.
            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != wizard.Parent && f.Visible && f.Owner == wizard.Parent);
            if (box != null)
            {
                // Keeps the box's text, then cancels the wizard, so the Assert.Null below fails
                // and shows that text.
                message = box.Controls.Cast<Control>().Aggregate("", (t, c) => t + c.Text);
                box.Close();
                wizard.ButtonCancel.PerformClick();
                return;
            }
            // onPage runs before the click, so on FinishPage it sees the final counts. There Next
            // reads "Finish", and clicking it closes the wizard.
            onPage(wizard.CurrentPage);
            wizard.ButtonNext.PerformClick();
        };
        timer.Start();
        try
        {
            // Takes the host, project and document from the IDE's active project, and the wizard
            // opens on these.
            VsIdeProject.GetCurrentProject(dte, out var host, out var project, out var document);
            var result = wizard.ShowWizard(host, project, document);
            Assert.Null(message);
            return result;
        }
        finally { timer.Dispose(); }
    }

    [Fact]
    public void WizardWalksWelcomeOptionsAndFinishWithTheCounts()
    {
        var dte = new StandInDte(MakeSolution(), "9.0");
        var wizard = new SolutionUpgradeWizard(dte);
        var pages = new System.Collections.Generic.List<string>();
        string counts = null;
        var result = Walk(dte, wizard, page =>
        {
            // Records each page's type, plus "+back" when Back is enabled, so the test checks both
            // the page order and the button state.
            pages.Add(page.GetType().Name + (wizard.ButtonBack.Enabled ? "+back" : ""));
            if (page is FinishPage)
            {
                // The counts label lies inside the page's first child control, not directly in the
                // page.
                counts = page.Controls[0].Controls.Cast<Control>().Single(c => c.Name == "lbComment2").Text;
                Assert.Equal("Finish", wizard.ButtonNext.Text);
                Assert.False(wizard.ButtonCancel.Enabled);
            }
        });
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(new[] { "UpgradeWelcomePage", "UpgradeOptionsPage+back", "FinishPage" }, pages);
        // 2 projects x 3 files that name the old provider; nothing failed.
        Assert.StartsWith("6 files were successfully converted.\r\n0 errors", counts);
        // All four listed files of each project are scanned, including the two that need nothing.
        Assert.Equal(8, wizard.GetFilesScanned());
        // "View report" is checked: Finish asked the IDE to show the report.
        Assert.Equal("View.WebBrowser \"" + Path.Combine(Path.GetDirectoryName(dte.Solution.FullName), "UpgradeLog.xml") + "\"", dte.ExecutedCommands.Single());
    }

    [Fact]
    public void ActiveProjectOptionConvertsThatProjectOnly()
    {
        string folder = MakeSolution();
        var dte = new StandInDte(folder, "9.0");
        var wizard = new SolutionUpgradeWizard(dte);
        // Projects is 1-based and follows the solution's order, so item 2 is Stock.
        dte.ActiveProject = dte.Solution.Projects.Item(2);
        Walk(dte, wizard, page =>
        {
            // Choosing the project option limits conversion to the active project.
            if (page is UpgradeOptionsPage)
                page.Controls.Find("rbProject", true).Cast<RadioButton>().Single().Checked = true;
        });
        Assert.Contains("Devart.Data", File.ReadAllText(Path.Combine(folder, "Stock", "Data.cs")));
        Assert.Contains("JallaRel", File.ReadAllText(Path.Combine(folder, "Shop", "Data.cs")));
        // Only Stock's Data.cs, app.config and licenses.licx are converted.
        Assert.Equal(3, wizard.GetFilesConverted());
    }

    [Fact]
    public void ConversionRewritesFilesAndReferencesAndWritesTheReport()
    {
        string folder = MakeSolution();
        var dte = new StandInDte(folder, "9.0");
        // Sets the static DesignEnvironment.Dte, which stays set for any later code in the same
        // process.
        DesignEnvironment.Dte = dte;
        var wizard = new SolutionUpgradeWizard(dte);
        // Keeps every default option, so the whole solution is converted.
        Walk(dte, wizard, page => { });

        string shop = Path.Combine(folder, "Shop");
        // Only the namespace in the using line changes; the class body stays the same.
        Assert.Equal("using Devart.Data.PostgreSql;\nclass Data { PgSqlConnection c; }\n", File.ReadAllText(Path.Combine(shop, "Data.cs")));
        // Assembly names in config and licx files get the installed provider's version.
        string installed = System.Reflection.Assembly.Load("Devart.Data.PostgreSql").GetName().Version.ToString();
        string newRef = "Devart.Data.PostgreSql, Version=" + installed + ", Culture=neutral, PublicKeyToken=09af7300716cd7bc";
        // Besides the assembly name, the factory type PgSqlDirectFactory becomes
        // PgSqlProviderFactory.
        Assert.Equal("<configuration><add invariant=\"Devart.Data.PostgreSql\" type=\"Devart.Data.PostgreSql.PgSqlProviderFactory, " + newRef + "\" /></configuration>", File.ReadAllText(Path.Combine(shop, "app.config")));
        Assert.Equal("Devart.Data.PostgreSql.PgSqlConnection, " + newRef + "\r\n", File.ReadAllText(Path.Combine(shop, "licenses.licx")));
        Assert.Equal("nothing to convert\n", File.ReadAllText(Path.Combine(shop, "notes.txt")));
        // The project's reference is swapped, keeping its Copy Local; the solution was cleaned and each project built.
        var project = (VSLangProj.VSProject)dte.Solution.Projects.Item(1).Object;
        // Single proves the old reference was removed, not kept next to the new one.
        var reference = project.References.Cast<VSLangProj.Reference>().Single();
        Assert.Equal("Devart.Data.PostgreSql", reference.Name);
        Assert.False(reference.CopyLocal);
        Assert.Contains("<Reference Include=\"Devart.Data.PostgreSql\">", File.ReadAllText(Path.Combine(shop, "Shop.csproj")));
        // One Clean request comes first, then one Build per project in solution order.
        Assert.Equal(new[] { "Clean", "Build Shop/Shop.csproj", "Build Stock/Stock.csproj" }, ((StandInSolutionBuild)dte.Solution.SolutionBuild).Requests);

        // The report: one event per file, readable through its stylesheet.
        var log = new XmlDocument();
        log.Load(Path.Combine(folder, "UpgradeLog.xml"));
        // One event for each of the 8 scanned files, including those that needed no conversion.
        Assert.Equal(8, log.SelectNodes("/UpgradeLog/Event").Count);
        Assert.Equal("No need to convert", log.SelectSingleNode("/UpgradeLog/Event[@Project='Shop' and @Source='notes.txt']/@Description").Value);
        Assert.True(File.Exists(Path.Combine(folder, "_UpgradeReport_Files", "UpgradeReport.css")));
        var xslt = new XslCompiledTransform();
        xslt.Load(Path.Combine(folder, "_UpgradeReport_Files", "UpgradeReport.xslt"));
        var html = new StringWriter();
        xslt.Transform(log, null, html);
        // The regex removes whitespace between tags, so the row match does not depend on the
        // stylesheet's indentation.
        Assert.Contains("<td>Stock</td><td>licenses.licx</td><td>Converted</td>", System.Text.RegularExpressions.Regex.Replace(html.ToString(), @">\s+<", "><"));
    }

    [Fact]
    public void ConverterReplacesProviderNamesAndKeepsTheFileEncoding()
    {
        bool found;
        // Each old namespace prefix is replaced, and found reports that at least one replacement
        // was made.
        Assert.Equal("Devart.Data.PostgreSql.PgSqlProviderFactory; Devart.Data.Oracle; Devart.Common", ProjectFileConverter.ReplaceProviderNames("JallaRel.PostgreSql.PgSqlDirectFactory; JallaRel.Oracle; JallaRel.Common", out found));
        Assert.True(found);
        // Text with no old names comes back unchanged, with found false.
        Assert.Equal("Npgsql", ProjectFileConverter.ReplaceProviderNames("Npgsql", out found));
        Assert.False(found);

        var converter = new ProjectFileConverter();
        // The cases are UTF-16 little-endian with a byte order mark, UTF-8 with a mark and UTF-8
        // without one. The accented character makes the byte check depend on the encoding.
        foreach (var encoding in new Encoding[] { new UnicodeEncoding(false, true), new UTF8Encoding(true), new UTF8Encoding(false) })
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "// Conexión: JallaRel.PostgreSql\n", encoding);
            Assert.True(converter.ConvertFile(file));
            // The file must start with the same preamble, which is empty for UTF-8 without a mark,
            // followed by the text in the same encoding.
            Assert.Equal(encoding.GetPreamble().Concat(encoding.GetBytes("// Conexión: Devart.Data.PostgreSql\n")), File.ReadAllBytes(file));
            // A second pass finds nothing left to replace and returns false.
            Assert.False(converter.ConvertFile(file));
        }
    }
}
