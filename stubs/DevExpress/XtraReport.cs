// Stand-in for the DevExpress reports (XtraReport, ReportPrintTool): a report draws its own pages; printing writes them as PNG images into a folder.
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A report is a PrintDocument: a report class draws its pages in OnPrintPage.</summary>
    public class XtraReport : PrintDocument
    {
        public string PrinterName { get; set; }

        /// <summary>Draws every page on a bitmap of a letter page at 100 dots per inch.</summary>
        internal Bitmap[] RenderPages()
        {
            var pages = new System.Collections.Generic.List<Bitmap>();
            var settings = new PageSettings { Margins = new Margins(50, 50, 50, 50) };
            var paper = new Rectangle(0, 0, 850, 1100);
            var printArgs = new PrintEventArgs();
            OnBeginPrint(printArgs);
            PrintPageEventArgs page;
            do
            {
                var bitmap = new Bitmap(paper.Width, paper.Height);
                pages.Add(bitmap);
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                    page = new PrintPageEventArgs(graphics, Rectangle.Inflate(paper, -50, -50), paper, settings);
                    OnPrintPage(page);
                }
            } while (page.HasMorePages && !page.Cancel);
            OnEndPrint(printArgs);
            return pages.ToArray();
        }
    }

    /// <summary>Prints a report. There is no printer here: the pages go, as PNG images, into the folder that the
    /// appSettings key "PrinterFolder" names (default: "printer" under the temp folder), in a subfolder named after the printer.</summary>
    public class ReportPrintTool : IDisposable
    {
        private readonly XtraReport report;

        public ReportPrintTool(XtraReport report)
        {
            this.report = report;
        }

        public void Print()
        {
            Print(report.PrinterName);
        }

        public void Print(string printerName)
        {
            string root = ConfigurationManager.AppSettings["PrinterFolder"];
            if (string.IsNullOrEmpty(root)) root = Path.Combine(Path.GetTempPath(), "printer");
            string printer = string.IsNullOrEmpty(printerName) ? "default" : printerName;
            foreach (char c in Path.GetInvalidFileNameChars()) printer = printer.Replace(c, '_');
            string folder = Path.Combine(root, printer.Replace('\\', '_'));
            Directory.CreateDirectory(folder);
            string name = report.GetType().Name + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            var pages = report.RenderPages();
            for (int i = 0; i < pages.Length; i++)
                using (pages[i])
                    pages[i].Save(Path.Combine(folder, name + "_" + (i + 1) + ".png"), ImageFormat.Png);
        }

        public void Dispose() { }
    }
}
