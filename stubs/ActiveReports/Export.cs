// Stand-in for ActiveReports' section exports: PDF (through PDFsharp), XLS (through NPOI) and TIFF (written here).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using GrapeCity.ActiveReports.Document;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace GrapeCity.ActiveReports.Export.Pdf.Section
{
    /// <summary>Writes each page as a PDF page holding the page's image.</summary>
    public class PdfExport
    {
        public void Export(SectionDocument document, string filePath)
        {
            using (var pdf = new PdfDocument())
            {
                // PDFsharp's deflate leaves out the zlib checksum here, so nothing is deflated: pages are JPEG images.
                pdf.Options.NoCompression = true;
                pdf.Options.CompressContentStreams = false;
                foreach (Page page in document.Pages)
                {
                    PdfPage pdfPage = pdf.AddPage();
                    pdfPage.Width = XUnit.FromInch(page.Width);
                    pdfPage.Height = XUnit.FromInch(page.Height);
                    // Each page becomes a 150 dpi JPEG image in this stub, so the PDF holds no
                    // text. ActiveReports' PdfExport writes the report's text and drawings as PDF
                    // content.
                    using (Bitmap bitmap = page.Render(150))
                    using (var jpeg = new MemoryStream())
                    {
                        bitmap.Save(jpeg, ImageFormat.Jpeg);
                        jpeg.Position = 0;
                        using (XGraphics graphics = XGraphics.FromPdfPage(pdfPage))
                        using (XImage image = XImage.FromStream(jpeg))
                            graphics.DrawImage(image, 0, 0, pdfPage.Width.Point, pdfPage.Height.Point);
                    }
                }
                pdf.Save(filePath);
            }
        }
    }
}

namespace GrapeCity.ActiveReports.Export.Excel.Section
{
    public enum FileFormat { Xls97Plus }

    /// <summary>Writes the document's texts into one sheet: a row for each line of text on the pages
    /// (by its top), a column for each distinct left edge.</summary>
    public class XlsExport
    {
        /// <summary>
        /// This stub never reads FileFormat and always writes an XLS workbook through NPOI's HSSF.
        /// ActiveReports writes the format that FileFormat names.
        /// </summary>
        public FileFormat FileFormat { get; set; }
        /// <summary>Rows are always written without the empty space between them.</summary>
        public bool RemoveVerticalSpace { get; set; }

        public void Export(SectionDocument document, string filePath)
        {
            var texts = document.Pages.SelectMany((page, index) => page.Items.OfType<TextItem>()
                .Where(item => item.Text.Length > 0)
                .Select(item => new { Line = (page: index, top: (int)System.Math.Round(item.Bounds.Top * 20)), item })).ToList();
            List<int> columns = texts.Select(t => (int)System.Math.Round(t.item.Bounds.Left * 20)).Distinct().OrderBy(x => x).ToList();
            var workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(NPOI.SS.Util.WorkbookUtil.CreateSafeSheetName(string.IsNullOrEmpty(document.Name) ? "Sheet1" : document.Name));
            int rowIndex = 0;
            foreach (var line in texts.GroupBy(t => t.Line).OrderBy(g => g.Key.page).ThenBy(g => g.Key.top))
            {
                IRow row = sheet.CreateRow(rowIndex++);
                foreach (var text in line)
                {
                    ICell cell = row.CreateCell(columns.IndexOf((int)System.Math.Round(text.item.Bounds.Left * 20)));
                    object value = text.item.Value;
                    if (value is decimal || value is double || value is float || value is int || value is long || value is short)
                        cell.SetCellValue(System.Convert.ToDouble(value));
                    else
                        cell.SetCellValue(text.item.Text);
                }
            }
            using (var file = File.Create(filePath)) workbook.Write(file);
        }
    }
}

namespace GrapeCity.ActiveReports.Export.Image.Tiff.Section
{
    /// <summary>Writes the pages as the pages of one TIFF file (8-bit grey, PackBits), written here because
    /// libgdiplus saves no multi-page TIFF.</summary>
    public class TiffExport
    {
        /// <summary>
        /// This stub fixes the resolution at 150 dpi and always writes 8-bit grey with PackBits.
        /// ActiveReports' TiffExport takes its resolution and its compression scheme as settings.
        /// </summary>
        const int Dpi = 150;

        public void Export(SectionDocument document, string filePath)
        {
            using (var writer = new BinaryWriter(File.Create(filePath)))
            {
                writer.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
                long link = writer.BaseStream.Position;
                writer.Write(0u);
                foreach (Page page in document.Pages)
                {
                    int width, height;
                    long data = writer.BaseStream.Position;
                    using (Bitmap bitmap = page.Render(Dpi))
                    {
                        width = bitmap.Width; height = bitmap.Height;
                        for (int y = 0; y < height; y++)
                        {
                            var row = new byte[width];
                            for (int x = 0; x < width; x++) { Color c = bitmap.GetPixel(x, y); row[x] = (byte)((c.R * 30 + c.G * 59 + c.B * 11) / 100); }
                            PackBits(writer, row);
                        }
                    }
                    long count = writer.BaseStream.Position - data;
                    long resolution = writer.BaseStream.Position;
                    writer.Write((uint)Dpi); writer.Write(1u);
                    if (writer.BaseStream.Position % 2 == 1) writer.Write((byte)0);
                    long directory = writer.BaseStream.Position;
                    writer.BaseStream.Position = link;
                    writer.Write((uint)directory);
                    writer.BaseStream.Position = directory;
                    var entries = new (ushort tag, ushort type, uint value)[]
                    {
                        (256, 4, (uint)width), (257, 4, (uint)height), (258, 3, 8), (259, 3, 32773), (262, 3, 1),
                        (273, 4, (uint)data), (277, 3, 1), (278, 4, (uint)height), (279, 4, (uint)count),
                        (282, 5, (uint)resolution), (283, 5, (uint)resolution), (296, 3, 2)
                    };
                    writer.Write((ushort)entries.Length);
                    foreach (var e in entries) { writer.Write(e.tag); writer.Write(e.type); writer.Write(1u); writer.Write(e.value); }
                    link = writer.BaseStream.Position;
                    writer.Write(0u);
                }
            }
        }

        /// <summary>One row in PackBits: runs of a repeated byte, and literal stretches, of at most 128 bytes.</summary>
        static void PackBits(BinaryWriter writer, byte[] row)
        {
            int i = 0;
            while (i < row.Length)
            {
                int run = 1;
                while (i + run < row.Length && run < 128 && row[i + run] == row[i]) run++;
                if (run > 1) { writer.Write((sbyte)(1 - run)); writer.Write(row[i]); i += run; continue; }
                int start = i;
                while (i < row.Length && i - start < 128 && (i + 1 >= row.Length || row[i + 1] != row[i])) i++;
                if (i == start) i++;
                writer.Write((byte)(i - start - 1));
                writer.Write(row, start, i - start);
            }
        }
    }
}
