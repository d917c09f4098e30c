// Stand-in for the DevExpress appearance and look-and-feel settings that designers set; each change is handed to its control.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Colours, font and text options of a control; the owner applies them when they change.</summary>
    public class ControlAppearance
    {
        private readonly Action changed;
        private Color backColor, foreColor, borderColor;
        private Font font;

        public ControlAppearance(Action changed = null)
        {
            this.changed = changed ?? (() => { });
            Options = new AppearanceOptions();
            TextOptions = new TextOptions(this.changed);
        }

        public Color BackColor { get { return backColor; } set { backColor = value; changed(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; changed(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; changed(); } }
        public Font Font { get { return font; } set { font = value; changed(); } }
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }

        /// <summary>Puts the colours and font that were set on the control.</summary>
        internal void ApplyTo(Control control)
        {
            // The Options.Use flags are not read and BorderColor is never applied: any colour or
            // font that was set takes effect, whereas DevExpress uses an appearance value only
            // when its matching Use flag is on.
            if (!backColor.IsEmpty) control.BackColor = backColor;
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            if (font != null) control.Font = font;
        }

        internal ContentAlignment Align(ContentAlignment near)
        {
            switch (TextOptions.HAlignment)
            {
                case HorzAlignment.Center: return ContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return ContentAlignment.MiddleRight;
                default: return near;
            }
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        private readonly Action changed;
        private HorzAlignment hAlignment;
        internal TextOptions(Action changed) { this.changed = changed; }
        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; changed(); } }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Skin settings: plain stored values.</summary>
    public class LookAndFeelSettings
    {
        public DevExpress.LookAndFeel.LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public Color SkinMaskColor { get; set; }
        public string SkinName { get; set; }
        public DefaultBoolean TouchUIMode { get; set; }
    }

    /// <summary>The tool tips that PictureEdit.ToolTip and SimpleButton.ToolTip show.</summary>
    internal static class ToolTips
    {
        private static ToolTip tip;
        internal static void Set(Control control, string text)
        {
            if (tip == null) tip = new ToolTip();
            tip.SetToolTip(control, text);
        }
    }
}
