// Stand-in for ActiveReports' section document: the pages a run produced, drawn with System.Drawing, and its printer.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports.Document
{
    public class SectionDocument
    {
        public string Name { get; set; }
        public Printer Printer { get; } = new Printer();
        public List<Page> Pages { get; } = new List<Page>();
    }

    /// <summary>A printer is a device that is not here: printing writes the pages into a folder (see PrintExtension).</summary>
    public class Printer
    {
        public string PrinterName { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public PrinterOptions PrinterSettings { get; } = new PrinterOptions();
    }

    public class PrinterOptions
    {
        public short Copies { get; set; } = 1;
        public bool Collate { get; set; }
    }

    /// <summary>One page: its size and the items laid on it, all in inches.</summary>
    public class Page
    {
        internal Page(float width, float height) { Width = width; Height = height; }

        public float Width { get; }
        public float Height { get; }
        internal List<PageItem> Items { get; } = new List<PageItem>();

        /// <summary>The page as an image at the given resolution.</summary>
        public Bitmap Render(float dpi)
        {
            var bitmap = new Bitmap((int)Math.Ceiling(Width * dpi), (int)Math.Ceiling(Height * dpi));
            bitmap.SetResolution(dpi, dpi);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                foreach (PageItem item in Items) item.Draw(g, dpi);
            }
            return bitmap;
        }
    }

    internal abstract class PageItem
    {
        internal RectangleF Bounds;
        internal abstract void Draw(Graphics g, float dpi);

        /// <summary>The bounds in pixels (inches times dpi): libgdiplus draws no text in inch units.</summary>
        internal RectangleF Pixels(float dpi) => new RectangleF(Bounds.X * dpi, Bounds.Y * dpi, Bounds.Width * dpi, Bounds.Height * dpi);
    }

    internal class TextItem : PageItem
    {
        // The bitmap is held as long as the graphics made on it: once collected, the graphics would use freed memory.
        static readonly Bitmap measureBitmap = new Bitmap(1, 1);
        static readonly Graphics measure = Graphics.FromImage(measureBitmap);
        internal string Text;
        internal readonly object Value;
        internal readonly Style Style;
        readonly bool top, bottom, left, right;
        /// <summary>Not null for a total page count, filled in once the run has made all its pages.</summary>
        internal string Format;

        internal TextItem(RectangleF bounds, string text, object value, Style style, Border border)
        {
            Bounds = bounds; Text = text; Value = value; Style = style;
            top = border.TopStyle != BorderLineStyle.None; bottom = border.BottomStyle != BorderLineStyle.None;
            left = border.LeftStyle != BorderLineStyle.None; right = border.RightStyle != BorderLineStyle.None;
        }

        internal static float MeasureHeight(string text, Style style, float width)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            lock (measure) return measure.MeasureString(text, style.FontAt(96), new SizeF(width * 96, 100000f), style.Layout).Height / 96;
        }

        internal override void Draw(Graphics g, float dpi)
        {
            RectangleF r = Pixels(dpi);
            if (Style.Back != Color.Transparent) using (var b = new SolidBrush(Style.Back)) g.FillRectangle(b, r);
            using (var brush = new SolidBrush(Style.Color)) g.DrawString(Text, Style.FontAt(dpi), brush, r, Style.Layout);
            using (var pen = new Pen(Color.Black, 0))
            {
                if (top) g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                if (bottom) g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
                if (left) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                if (right) g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
            }
        }
    }

    internal class CheckItem : TextItem
    {
        readonly bool check;

        internal CheckItem(RectangleF bounds, string text, bool check, Style style, Border border)
            : base(bounds, text, check, style, border) { this.check = check; }

        internal override void Draw(Graphics g, float dpi)
        {
            RectangleF r = Pixels(dpi);
            float side = Math.Min(0.11f * dpi, Math.Min(r.Width, r.Height));
            var box = new RectangleF(r.Left, r.Top + (r.Height - side) / 2, side, side);
            using (var pen = new Pen(Style.Color, 0))
            {
                g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
                if (check)
                {
                    g.DrawLine(pen, box.Left, box.Top, box.Right, box.Bottom);
                    g.DrawLine(pen, box.Left, box.Bottom, box.Right, box.Top);
                }
            }
            RectangleF rest = Bounds;
            Bounds = new RectangleF(rest.Left + side / dpi + 0.03f, rest.Top, Math.Max(0, rest.Width - side / dpi - 0.03f), rest.Height);
            base.Draw(g, dpi);
            Bounds = rest;
        }
    }

    internal class LineItem : PageItem
    {
        readonly PointF from, to;
        readonly Color color;
        readonly float weight;

        internal LineItem(PointF from, PointF to, Color color, float weight)
        {
            this.from = from; this.to = to; this.color = color; this.weight = weight;
            Bounds = RectangleF.FromLTRB(Math.Min(from.X, to.X), Math.Min(from.Y, to.Y), Math.Max(from.X, to.X), Math.Max(from.Y, to.Y));
        }

        internal override void Draw(Graphics g, float dpi)
        {
            using (var pen = new Pen(color, weight * dpi / 96f)) g.DrawLine(pen, from.X * dpi, from.Y * dpi, to.X * dpi, to.Y * dpi);
        }
    }

    internal class ImageItem : PageItem
    {
        readonly Image image;

        internal ImageItem(RectangleF bounds, Image image) { Bounds = bounds; this.image = image; }

        internal override void Draw(Graphics g, float dpi)
        {
            if (image == null) return;
            RectangleF r = Pixels(dpi);
            float side = Math.Min(r.Width, r.Height);
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.DrawImage(image, new RectangleF(r.Left + (r.Width - side) / 2, r.Top, side, side));
        }
    }

    /// <summary>The CSS-like style text of a control ("font-size: 12pt; text-align: center"), over the report's "Normal" rule.</summary>
    internal class Style
    {
        static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
        readonly Dictionary<string, string> values;

        internal Style(string css) : this(new Dictionary<string, string>(), css) { }

        Style(Dictionary<string, string> inherited, string css)
        {
            values = new Dictionary<string, string>(inherited);
            foreach (string part in (css ?? "").Split(';'))
            {
                int colon = part.IndexOf(':');
                if (colon <= 0) continue;
                string value = part.Substring(colon + 1).Trim();
                if (value != "inherit") values[part.Substring(0, colon).Trim().ToLowerInvariant()] = value;
            }
            family = values.TryGetValue("font-family", out string f) ? f.Trim('"', '\'') : "Arial";
            size = 10f;
            if (values.TryGetValue("font-size", out string s) &&
                !float.TryParse(s.Replace("pt", "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out size)) size = 10f;
            if (Get("font-weight") == "bold") fontStyle |= FontStyle.Bold;
            if (Get("font-style") == "italic") fontStyle |= FontStyle.Italic;
            if (Get("text-decoration").Contains("underline")) fontStyle |= FontStyle.Underline;
            if (Get("text-decoration").Contains("line-through")) fontStyle |= FontStyle.Strikeout;
            Color = ColorOf("color", Color.Black);
            Back = ColorOf("background-color", Color.Transparent);
            Layout = new StringFormat
            {
                Alignment = Get("text-align") == "center" ? StringAlignment.Center : Get("text-align") == "right" ? StringAlignment.Far : StringAlignment.Near,
                LineAlignment = Get("vertical-align") == "middle" ? StringAlignment.Center : Get("vertical-align") == "bottom" ? StringAlignment.Far : StringAlignment.Near,
                Trimming = StringTrimming.Word
            };
        }

        readonly string family;
        readonly float size;
        readonly FontStyle fontStyle;
        internal Color Color { get; }
        internal Color Back { get; }
        internal StringFormat Layout { get; }

        readonly Dictionary<string, Style> derived = new Dictionary<string, Style>();

        internal Style With(string css)
        {
            if (string.IsNullOrWhiteSpace(css)) return this;
            lock (derived)
            {
                if (!derived.TryGetValue(css, out Style style)) derived[css] = style = new Style(values, css);
                return style;
            }
        }

        string Get(string key) => values.TryGetValue(key, out string v) ? v.ToLowerInvariant() : "";

        Color ColorOf(string key, Color otherwise)
        {
            try { return values.ContainsKey(key) ? ColorTranslator.FromHtml(values[key]) : otherwise; }
            catch (Exception) { return otherwise; }
        }

        /// <summary>The font sized in pixels for the resolution (libgdiplus draws point sizes at screen resolution).</summary>
        internal Font FontAt(float dpi)
        {
            string key = family + "|" + size + "|" + fontStyle + "|" + dpi;
            lock (fonts)
            {
                if (!fonts.TryGetValue(key, out Font font))
                    fonts[key] = font = new Font(family, (size > 0 ? size : 10f) * dpi / 72f, fontStyle, GraphicsUnit.Pixel);
                return font;
            }
        }
    }
}

namespace GrapeCity.ActiveReports
{
    using GrapeCity.ActiveReports.Document;

    /// <summary>Printing: there is no printer here, so each print writes the document's pages, as PNG images,
    /// into the folder that the appSettings key "PrinterFolder" names (default: "printer" under the temp folder),
    /// in a subfolder named after the printer.</summary>
    public static class PrintExtension
    {
        /// <summary>
        /// The three flags are ignored in this stub: no print dialog or progress dialog appears and
        /// no printing thread is started, unlike ActiveReports, where these arguments show those
        /// dialogs and can print on a separate thread. Here every page is rendered at 150 dpi and
        /// saved as a PNG file before the call returns, once per copy (at least one copy), in files
        /// named document_timestamp_copy_page.
        /// </summary>
        public static void Print(this SectionDocument document, bool showPrintDialog, bool showProgressDialog, bool usePrintingThread = true)
        {
            string root = ConfigurationManager.AppSettings["PrinterFolder"];
            if (string.IsNullOrEmpty(root)) root = Path.Combine(Path.GetTempPath(), "printer");
            string printer = string.IsNullOrEmpty(document.Printer.PrinterName) ? "default" : document.Printer.PrinterName;
            string folder = Path.Combine(root, Safe(printer));
            Directory.CreateDirectory(folder);
            string name = Safe(string.IsNullOrEmpty(document.Name) ? "document" : document.Name) + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            for (int copy = 1; copy <= Math.Max((short)1, document.Printer.PrinterSettings.Copies); copy++)
                for (int i = 0; i < document.Pages.Count; i++)
                    using (Bitmap page = document.Pages[i].Render(150))
                        page.Save(Path.Combine(folder, name + "_" + copy + "_" + (i + 1) + ".png"), ImageFormat.Png);
        }

        static string Safe(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            return name.Replace('\\', '_');
        }
    }
}
