// Stand-in for ActiveReports' SectionReport: the report base class and its run, which walks the data and lays sections on pages.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.SectionReportModel;

namespace DDCssLib
{
    public class StyleSheetRule
    {
        public StyleSheetRule(string css, string name, string parent = null) { Css = css; Name = name; Parent = parent; }

        public string Css { get; }
        public string Name { get; }
        public string Parent { get; }
    }
}

namespace GrapeCity.ActiveReports.Document.Section
{
    public enum PageOrientation { Portrait, Landscape }
}

namespace GrapeCity.ActiveReports
{
    public enum BorderLineStyle { None, Solid }

    public class Margins
    {
        public float Top { get; set; } = 1f;
        public float Bottom { get; set; } = 1f;
        public float Left { get; set; } = 1f;
        public float Right { get; set; } = 1f;
    }

    public class PageSettings
    {
        public bool DefaultPaperSize { get; set; } = true;
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public Margins Margins { get; } = new Margins();
        public Document.Section.PageOrientation Orientation { get; set; }
        public float PaperWidth { get; set; } = 8.5f;
        public float PaperHeight { get; set; } = 11f;
    }

    public class SectionCollection : List<SectionReportModel.Section> { }

    public class StyleSheet : List<DDCssLib.StyleSheetRule> { }

    public class SectionReport : Component, ISupportInitialize
    {
        public SectionDocument Document { get; } = new SectionDocument();
        public PageSettings PageSettings { get; } = new PageSettings();
        public SectionCollection Sections { get; } = new SectionCollection();
        public StyleSheet StyleSheet { get; } = new StyleSheet();
        /// <summary>The rows the report runs over: a DataTable (null: the detail prints once).</summary>
        public object DataSource { get; set; }
        public float PrintWidth { get; set; }
        public bool MasterReport { get; set; }

        public event EventHandler ReportStart;
        public event EventHandler ReportEnd;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Raises ReportStart, lays the sections over the rows of DataSource into Document.Pages, then raises ReportEnd.</summary>
        public void Run()
        {
            Document.Pages.Clear();
            ReportStart?.Invoke(this, EventArgs.Empty);
            new ReportRun(this).Execute();
            ReportEnd?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>One run: groups break where their DataField changes between consecutive rows; a group's
        /// footer prints while its last row is still bound.</summary>
        class ReportRun
        {
            readonly SectionReport report;
            readonly Style normal;
            readonly List<DataRow> rows = new List<DataRow>();
            readonly List<GroupHeader> headers;
            readonly List<GroupFooter> footers;
            readonly Section reportHeader, reportFooter, pageHeader, pageFooter, detail;
            readonly int[] groupStart, groupEnd;
            readonly float pageWidth, pageHeight;
            int current;
            Page page;
            float y;

            internal ReportRun(SectionReport report)
            {
                this.report = report;
                // This stub reads only the rule named Normal and applies it to every control.
                // ActiveReports applies the style class that each control names.
                DDCssLib.StyleSheetRule rule = report.StyleSheet.FirstOrDefault(r => r.Name == "Normal");
                normal = new Style(rule?.Css);
                // Any DataSource other than a DataTable, such as a DataView, DataSet or list, runs
                // here as a single unbound row. ActiveReports binds those sources too.
                if (report.DataSource is DataTable table)
                    rows.AddRange(table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted));
                else
                    rows.Add(null);
                headers = report.Sections.OfType<GroupHeader>().ToList();
                footers = report.Sections.OfType<GroupFooter>().ToList();
                reportHeader = report.Sections.OfType<ReportHeader>().FirstOrDefault();
                reportFooter = report.Sections.OfType<ReportFooter>().FirstOrDefault();
                pageHeader = report.Sections.OfType<PageHeader>().FirstOrDefault();
                pageFooter = report.Sections.OfType<PageFooter>().FirstOrDefault();
                detail = report.Sections.OfType<Detail>().FirstOrDefault();
                groupStart = new int[headers.Count];
                groupEnd = new int[headers.Count];
                PageSettings settings = report.PageSettings;
                bool landscape = settings.Orientation == global::GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;
                pageWidth = landscape ? Math.Max(settings.PaperWidth, settings.PaperHeight) : Math.Min(settings.PaperWidth, settings.PaperHeight);
                pageHeight = landscape ? Math.Min(settings.PaperWidth, settings.PaperHeight) : Math.Max(settings.PaperWidth, settings.PaperHeight);
            }

            internal void Execute()
            {
                int n = headers.Count;
                StartPage(false);
                Print(reportHeader, -1);
                Print(pageHeader, -1);
                for (int r = 0; r < rows.Count; r++)
                {
                    current = r;
                    for (int level = FirstBreak(r); level < n; level++)
                    {
                        groupStart[level] = r;
                        int end = r;
                        while (end + 1 < rows.Count && FirstBreak(end + 1) > level) end++;
                        groupEnd[level] = end;
                        Print(headers[level], level);
                    }
                    Print(detail, n - 1);
                    int last = r + 1 < rows.Count ? FirstBreak(r + 1) : 0;
                    for (int level = n - 1; level >= last; level--)
                    {
                        int f = footers.Count - 1 - level;
                        if (f >= 0) Print(footers[f], level);
                    }
                }
                Print(reportFooter, -1);
                EndPage();
                foreach (Page done in report.Document.Pages)
                    foreach (TextItem item in done.Items.OfType<TextItem>().Where(i => i.Format != null))
                        item.Text = report.Document.Pages.Count.ToString(item.Format);
            }

            /// <summary>The outermost group level that starts a new group at row r (0 for the first row, the level count when none does).</summary>
            int FirstBreak(int r)
            {
                if (r == 0) return 0;
                for (int level = 0; level < headers.Count; level++)
                    if (!Equals(ARControl.Field(rows[r], headers[level].DataField), ARControl.Field(rows[r - 1], headers[level].DataField)))
                        return level;
                return headers.Count;
            }

            void StartPage(bool withHeader)
            {
                page = new Page(pageWidth, pageHeight);
                report.Document.Pages.Add(page);
                y = report.PageSettings.Margins.Top;
                if (withHeader) Print(pageHeader, -1);
            }

            void EndPage()
            {
                y = pageHeight - report.PageSettings.Margins.Bottom - (pageFooter?.Height ?? 0);
                Print(pageFooter, -1);
            }

            /// <summary>Binds the section's controls to the current row, fills its summaries, raises Format and
            /// BeforePrint, and lays it on the page, starting a new page when it does not fit.</summary>
            void Print(Section section, int level)
            {
                if (section == null) return;
                foreach (ARControl control in section.Controls)
                {
                    // A report over no rows still prints its headers and footers, with nothing bound.
                    control.Bind(current < rows.Count ? rows[current] : null);
                    if (control is TextBox box && box.SummaryType != SummaryType.None) box.Value = Summary(box, level);
                }
                section.OnFormat();
                section.OnBeforePrint();
                // A control that grows pushes down the controls that start below its bottom.
                List<ARControl> visible = section.Controls.Where(c => c.Visible).ToList();
                var grown = visible.Select(c => (control: c, extra: c.Measure(normal) - c.Height)).Where(g => g.extra > 0).ToList();
                var shifts = visible.ToDictionary(c => c, c => grown.Where(g => g.control != c && c.Top >= g.control.Top + g.control.Height - 0.001f)
                    .Select(g => g.extra).DefaultIfEmpty(0).Max());
                float height = section.Height;
                foreach (ARControl control in visible)
                    height = Math.Max(height, control.Top + shifts[control] + control.Measure(normal));
                bool onPage = section is PageHeader || section is PageFooter;
                float bottom = pageHeight - report.PageSettings.Margins.Bottom - (pageFooter?.Height ?? 0);
                if (!onPage && visible.Count > 0 && y + height > bottom && page.Items.Count > 0)
                {
                    EndPage();
                    StartPage(true);
                }
                foreach (ARControl control in visible)
                    page.Items.Add(control.Layout(report.PageSettings.Margins.Left, y + shifts[control], normal));
                y += height;
            }

            object Summary(TextBox box, int level)
            {
                if (box.SummaryType == SummaryType.PageCount)
                    return box.SummaryRunning == SummaryRunning.None ? (object)null : report.Document.Pages.Count;
                int group = headers.FindIndex(h => h.Name == box.SummaryGroup);
                if (group < 0) group = level;
                int from = 0, to = rows.Count - 1;
                if (box.SummaryRunning == SummaryRunning.All) to = current;
                else if (group >= 0 && (box.SummaryRunning == SummaryRunning.Group || box.SummaryType == SummaryType.SubTotal))
                {
                    from = groupStart[group];
                    to = box.SummaryRunning == SummaryRunning.Group ? current : groupEnd[group];
                }
                if (string.IsNullOrEmpty(box.DataField)) return box.Value;
                decimal sum = 0;
                for (int r = from; r <= to && r < rows.Count; r++)
                {
                    object v = ARControl.Field(rows[r], box.DataField);
                    if (v != null) sum += Convert.ToDecimal(v);
                }
                return sum;
            }
        }
    }
}
