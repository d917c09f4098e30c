// Stand-in for ActiveReports' section report model: sections and the controls placed on them (sizes in inches).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using GrapeCity.ActiveReports.Document;
using QRCoder;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    public enum SummaryType { None, SubTotal, GrandTotal, PageCount }

    public enum SummaryRunning { None, Group, All }

    /// <summary>
    /// Only QRCode exists in this stub, unlike ActiveReports, whose BarCodeStyle lists many linear
    /// and two-dimensional symbologies.
    /// </summary>
    public enum BarCodeStyle { QRCode }

    public abstract class Section
    {
        public string Name { get; set; }
        public float Height { get; set; }
        public ControlCollection Controls { get; } = new ControlCollection();
        public event EventHandler Format;
        public event EventHandler BeforePrint;

        internal void OnFormat() => Format?.Invoke(this, EventArgs.Empty);
        internal void OnBeforePrint() => BeforePrint?.Invoke(this, EventArgs.Empty);
    }

    public class ReportHeader : Section { }
    public class ReportFooter : Section { }
    public class PageHeader : Section { }
    public class PageFooter : Section { }
    public class Detail : Section { }
    public class GroupFooter : Section { }

    public class GroupHeader : Section
    {
        /// <summary>The column whose change between consecutive rows starts a new group; empty: one group of all rows.</summary>
        public string DataField { get; set; }
    }

    public class ControlCollection : List<ARControl>
    {
        public void AddRange(ARControl[] controls) => base.AddRange(controls);
    }

    public class Border
    {
        public BorderLineStyle TopStyle { get; set; }
        public BorderLineStyle BottomStyle { get; set; }
        public BorderLineStyle LeftStyle { get; set; }
        public BorderLineStyle RightStyle { get; set; }
    }

    /// <summary>A control of a section; it lays itself out on a page at the section's position.</summary>
    public abstract class ARControl : ISupportInitialize
    {
        public string Name { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public bool Visible { get; set; } = true;
        public Border Border { get; } = new Border();

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Takes the value of its DataField from the bound row (null when none).</summary>
        internal virtual void Bind(DataRow row) { }

        /// <summary>The height this control needs, at least its own.</summary>
        internal virtual float Measure(Style normal) => Height;

        internal abstract PageItem Layout(float x, float y, Style normal);

        internal static object Field(DataRow row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field) || !row.Table.Columns.Contains(field)) return null;
            object v = row[field];
            return v == DBNull.Value ? null : v;
        }
    }

    public class Label : ARControl
    {
        public string Text { get; set; }
        public string Style { get; set; }
        public string HyperLink { get; set; }

        internal virtual string DisplayText => Text ?? "";

        internal override PageItem Layout(float x, float y, Style normal) =>
            new TextItem(new RectangleF(x + Left, y + Top, Width, Height), DisplayText, null, normal.With(Style), Border);
    }

    public class TextBox : Label
    {
        public string DataField { get; set; }
        public object Value { get; set; }
        public bool CanGrow { get; set; } = true;
        /// <summary>A .NET format string for the value.</summary>
        public string OutputFormat { get; set; }
        public SummaryType SummaryType { get; set; }
        public SummaryRunning SummaryRunning { get; set; }
        /// <summary>The Name of the GroupHeader whose group a running or sub total covers.</summary>
        public string SummaryGroup { get; set; }

        internal bool Computed => !string.IsNullOrEmpty(DataField) || SummaryType != SummaryType.None;

        internal override void Bind(DataRow row)
        {
            if (!string.IsNullOrEmpty(DataField) && SummaryType == SummaryType.None) Value = Field(row, DataField);
        }

        internal override string DisplayText
        {
            get
            {
                if (Value == null || Value == DBNull.Value) return Computed ? "" : Text ?? "";
                object v = Value;
                if (string.IsNullOrEmpty(OutputFormat)) return Convert.ToString(v, CultureInfo.CurrentCulture);
                if (v is string s && decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal d)) v = d;
                return v is IFormattable f ? f.ToString(OutputFormat, CultureInfo.CurrentCulture) : v.ToString();
            }
        }

        internal override float Measure(Style normal)
        {
            if (!CanGrow) return Height;
            return Math.Max(Height, TextItem.MeasureHeight(DisplayText, normal.With(Style), Width));
        }

        internal override PageItem Layout(float x, float y, Style normal)
        {
            var item = new TextItem(new RectangleF(x + Left, y + Top, Width, Measure(normal)), DisplayText, Value, normal.With(Style), Border);
            if (SummaryType == SummaryType.PageCount && SummaryRunning == SummaryRunning.None) item.Format = OutputFormat ?? "";
            return item;
        }
    }

    public class CheckBox : Label
    {
        public string DataField { get; set; }
        internal bool Checked { get; set; }

        internal override void Bind(DataRow row)
        {
            object v = Field(row, DataField);
            if (!string.IsNullOrEmpty(DataField)) Checked = v != null && Convert.ToBoolean(v);
        }

        internal override PageItem Layout(float x, float y, Style normal) =>
            new CheckItem(new RectangleF(x + Left, y + Top, Width, Height), Text ?? "", Checked, normal.With(Style), Border);
    }

    public class Line : ARControl
    {
        public Color LineColor { get; set; } = Color.Black;
        public float LineWeight { get; set; } = 1f;
        public float X1 { get; set; }
        public float X2 { get; set; }
        public float Y1 { get; set; }
        public float Y2 { get; set; }

        internal override PageItem Layout(float x, float y, Style normal) =>
            new LineItem(new PointF(x + X1, y + Y1), new PointF(x + X2, y + Y2), LineColor, LineWeight);
    }

    public class QRCodeOptions
    {
        public System.Text.Encoding Encoding { get; set; }
    }

    /// <summary>A bar code of its Text; the only style the reports use is a QR code, drawn by QRCoder.</summary>
    public class Barcode : ARControl
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public BarCodeStyle Style { get; set; }
        public float QuietZoneTop { get; set; }
        public float QuietZoneBottom { get; set; }
        public float QuietZoneLeft { get; set; }
        public float QuietZoneRight { get; set; }
        public QRCodeOptions QRCode { get; } = new QRCodeOptions();

        /// <summary>
        /// Style and Font are not read here, so every bar code is drawn as a QR code whatever its
        /// settings, whereas ActiveReports draws the symbology that Style names.
        /// </summary>
        internal override PageItem Layout(float x, float y, Style normal)
        {
            var area = new RectangleF(x + Left + QuietZoneLeft, y + Top + QuietZoneTop,
                Width - QuietZoneLeft - QuietZoneRight, Height - QuietZoneTop - QuietZoneBottom);
            Image image = null;
            if (!string.IsNullOrEmpty(Text))
            {
                bool utf8 = QRCode.Encoding != null && QRCode.Encoding.CodePage == 65001;
                using (var generator = new QRCodeGenerator())
                using (var data = generator.CreateQrCode(Text, QRCodeGenerator.ECCLevel.M, utf8))
                    image = Image.FromStream(new MemoryStream(new PngByteQRCode(data).GetGraphic(4, false)));
            }
            return new ImageItem(area, image);
        }
    }
}
