// Stand-in for the DevExpress editors (PictureEdit, TextEdit, MemoEdit, LabelControl, SimpleButton), built on the Windows Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings behind an editor's Properties.</summary>
    public class EditorProperties : ISupportInitialize
    {
        protected readonly Action Changed;
        public EditorProperties(Action changed = null)
        {
            Changed = changed ?? (() => { });
            Appearance = new ControlAppearance(Changed);
        }
        public ControlAppearance Appearance { get; }
        public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public void BeginInit() { }
        public void EndInit() { Changed(); }
    }

    public class PictureEditProperties : EditorProperties
    {
        private BorderStyles borderStyle;
        private PictureSizeMode sizeMode;
        public PictureEditProperties(Action changed) : base(changed) { }
        public bool AllowFocused { get; set; } = true;
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; Changed(); } }
        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; Changed(); } }
    }

    public class TextEditProperties : EditorProperties
    {
        public TextEditProperties(Action changed) : base(changed) { }
        public MaskSettings Mask { get; } = new MaskSettings();
    }

    public class MaskSettings
    {
        public DevExpress.XtraEditors.Mask.MaskType MaskType { get; set; }
        public string EditMask { get; set; }
        public bool BeepOnError { get; set; }
        public char PlaceHolder { get; set; } = '_';
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; }
    }
}

namespace DevExpress.XtraEditors
{
    internal static class Borders
    {
        internal static BorderStyle Of(BorderStyles style, BorderStyle byDefault)
        {
            switch (style)
            {
                case BorderStyles.NoBorder: return BorderStyle.None;
                case BorderStyles.Simple: case BorderStyles.Flat: return BorderStyle.FixedSingle;
                default: return byDefault;
            }
        }
    }

    /// <summary>A picture box whose EditValue is its image.</summary>
    public class PictureEdit : PictureBox
    {
        private string toolTip;

        public PictureEdit()
        {
            Properties = new PictureEditProperties(Apply);
            Apply();
        }

        public PictureEditProperties Properties { get; }

        public object EditValue
        {
            get { return Image; }
            // Getting EditValue gives the Image even after a byte array was assigned, whereas a
            // DevExpress PictureEdit in its default store mode gives back the byte array.
            set { Image = value is byte[] bytes ? Image.FromStream(new MemoryStream(bytes)) : value as Image; }
        }

        public new Image Image
        {
            get { return base.Image; }
            set { base.Image = value; Apply(); }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; ToolTips.Set(this, value); }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Apply();
        }

        private void Apply()
        {
            if (Properties == null) return;
            Properties.Appearance.ApplyTo(this);
            BorderStyle = Borders.Of(Properties.BorderStyle, BorderStyle.Fixed3D);
            bool larger = Image != null && (Image.Width > ClientSize.Width || Image.Height > ClientSize.Height);
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Zoom: SizeMode = PictureBoxSizeMode.Zoom; break;
                case PictureSizeMode.Squeeze: SizeMode = larger ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage; break;
                // PictureAlignment is not read: a picture that is not zoomed is always centered,
                // while DevExpress places it by PictureAlignment.
                default: SizeMode = PictureBoxSizeMode.CenterImage; break;
            }
        }
    }

    /// <summary>A text box whose EditValue is its text; a numeric mask takes only what a number is written with.</summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new TextEditProperties(Apply);
        }

        public TextEditProperties Properties { get; }

        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Keys are only filtered here: EditMask, PlaceHolder and BeepOnError are not read, and
            // separators or minus signs pass in any position and number, whereas a DevExpress
            // numeric mask formats and checks the value against EditMask.
            if (Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                var format = CultureInfo.CurrentCulture.NumberFormat;
                string key = e.KeyChar.ToString();
                e.Handled = key != format.NumberDecimalSeparator && key != format.NumberGroupSeparator && key != format.NegativeSign;
            }
            base.OnKeyPress(e);
        }

        private void Apply()
        {
            Properties.Appearance.ApplyTo(this);
            var align = Properties.Appearance.Align(ContentAlignment.MiddleLeft);
            TextAlign = align == ContentAlignment.MiddleRight ? HorizontalAlignment.Right : align == ContentAlignment.MiddleCenter ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>A label; AutoSizeMode Vertical keeps the width the designer gave it.</summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;
        private BorderStyles borderStyle;

        public LabelControl()
        {
            Appearance = new ControlAppearance(Apply);
            AutoSize = true;
        }

        public ControlAppearance Appearance { get; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            // Vertical only turns AutoSize off, so the label also keeps its designed height,
            // whereas DevExpress grows the height to fit wrapped text.
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Horizontal; }
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = Borders.Of(value, System.Windows.Forms.BorderStyle.None); }
        }

        private void Apply()
        {
            Appearance.ApplyTo(this);
            TextAlign = Appearance.Align(ContentAlignment.TopLeft);
        }
    }

    /// <summary>A button with its image set through ImageOptions.</summary>
    public class SimpleButton : Button
    {
        private BorderStyles buttonStyle;
        private string toolTip;

        public SimpleButton()
        {
            Appearance = new ControlAppearance(() => Appearance.ApplyTo(this));
            ImageOptions = new ButtonImageOptions(this);
        }

        public ControlAppearance Appearance { get; }
        public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();
        public ButtonImageOptions ImageOptions { get; }

        public BorderStyles ButtonStyle
        {
            get { return buttonStyle; }
            set { buttonStyle = value; FlatStyle = value == BorderStyles.Flat ? FlatStyle.Flat : FlatStyle.Standard; }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; ToolTips.Set(this, value); }
        }
    }

    public class ButtonImageOptions
    {
        private readonly Button button;
        private ImageAlignToText alignment;
        internal ButtonImageOptions(Button button) { this.button = button; }

        public Image Image { get { return button.Image; } set { button.Image = value; } }

        public ImageAlignToText ImageToTextAlignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                // Only LeftCenter changes the button; other values are stored without effect,
                // while DevExpress places the image by each value.
                if (value != ImageAlignToText.LeftCenter) return;
                button.ImageAlign = ContentAlignment.MiddleLeft;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }
}
