// Stand-in for the editor controls of Infragistics.Win.UltraWinEditors and Infragistics.Win.UltraWinMaskedEdit (over the matching Windows Forms controls).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win
{
    /// <summary>Applies an appearance's colours, font and text alignment to a control when it changes.</summary>
    internal static class AppearanceLink
    {
        public static Appearance Attach(Control control, Appearance appearance)
        {
            if (appearance == null) return null;
            EventHandler apply = null;
            apply = (s, e) =>
            {
                // A change made on another thread (a worker that makes a label blink) reaches the control on its own thread.
                if (control.InvokeRequired) { control.BeginInvoke(apply, s, e); return; }
                if (!appearance.BackColor.IsEmpty) control.BackColor = appearance.BackColor;
                if (!appearance.ForeColor.IsEmpty) control.ForeColor = appearance.ForeColor;
                if (appearance.HasFont) { var f = appearance.FontData.Apply(control.Font); if (f != null) control.Font = f; }
                var label = control as Label;
                if (label != null && appearance.TextHAlign != HAlign.Default)
                    label.TextAlign = appearance.TextHAlign == HAlign.Center ? ContentAlignment.MiddleCenter : appearance.TextHAlign == HAlign.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            };
            appearance.Changed += apply;
            apply(null, EventArgs.Empty);
            return appearance;
        }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double, Decimal }

    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        Appearance appearance, nullTextAppearance;
        public UltraTextEditor() { }
        public void BeginInit() { }
        public void EndInit() { }
        public Appearance Appearance { get { return appearance ?? (appearance = AppearanceLink.Attach(this, new Appearance())); } set { appearance = AppearanceLink.Attach(this, value); } }
        /// <summary>
        /// NullText and NullTextAppearance are only stored in this stub. An empty box shows
        /// nothing, unlike Infragistics' UltraTextEditor, which shows NullText, drawn with
        /// NullTextAppearance, while it has no value.
        /// </summary>
        public Appearance NullTextAppearance { get { return nullTextAppearance ?? (nullTextAppearance = new Appearance()); } set { nullTextAppearance = value; } }
        public string NullText { get; set; }
        public ScrollBars Scrollbars { get { return ScrollBars; } set { ScrollBars = value; } }
        /// <summary>
        /// DisplayStyle and UseOsThemes are only stored, here and in the other editors of this
        /// file. In Infragistics they change how the editor is drawn; here the plain Windows Forms
        /// control looks the same whatever they hold.
        /// </summary>
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>The text, as the editor's value.</summary>
        /// <summary>The text; null while the editor is empty.</summary>
        public object Value { get { return Text == "" ? null : Text; } set { Text = value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture); } }
        public event EventHandler ValueChanged;
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        Appearance appearance, checkedAppearance;
        public void BeginInit() { }
        public void EndInit() { }
        public new Appearance Appearance { get { return appearance ?? (appearance = AppearanceLink.Attach(this, new Appearance())); } set { appearance = AppearanceLink.Attach(this, value); } }
        public Appearance CheckedAppearance { get { return checkedAppearance ?? (checkedAppearance = new Appearance()); } set { checkedAppearance = value; } }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public event EventHandler CheckedValueChanged;
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            CheckedValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A date editor; DateTime and Value are the picked date (today at first).</summary>
    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        public UltraDateTimeEditor()
        {
            Format = DateTimePickerFormat.Short;
            base.Value = DateTime.Today;
        }
        public void BeginInit() { }
        public void EndInit() { }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        /// <summary>
        /// PromptChar and MaskInput are only stored, unlike Infragistics' date editor, which edits
        /// the date through the input mask MaskInput gives. Here the DateTimePicker's own editing
        /// applies, with FormatString as its display format.
        /// </summary>
        public char PromptChar { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public string MaskInput { get; set; }
        public string FormatString { get { return CustomFormat; } set { CustomFormat = value; Format = string.IsNullOrEmpty(value) ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom; } }
        public DateTime DateTime { get { return base.Value; } set { base.Value = Clamp(value); } }
        public new object Value
        {
            get { return base.Value; }
            set { DateTime d; if (Loose.TryDate(value, out d)) base.Value = Clamp(d); }
        }
        DateTime Clamp(DateTime d) { return d < MinDate ? MinDate : d > MaxDate ? MaxDate : d; }
    }

    /// <summary>A numeric editor whose Value is an object (an int, or a decimal when it takes decimals).</summary>
    public class UltraNumericEditor : NumericUpDown, ISupportInitialize
    {
        NumericType numericType;
        public UltraNumericEditor()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }
        public void BeginInit() { }
        public void EndInit() { }
        public NumericType NumericType { get { return numericType; } set { numericType = value; DecimalPlaces = value == NumericType.Integer ? 0 : Math.Max(DecimalPlaces, 2); } }
        public object MinValue { get { return Minimum; } set { Minimum = Convert.ToDecimal(value); } }
        public object MaxValue { get { return Maximum; } set { Maximum = Convert.ToDecimal(value); } }
        /// <summary>
        /// MaskInput and FormatString are only stored. The NumericUpDown shows its number with its
        /// own formatting, only DecimalPlaces changing it, where Infragistics would apply the mask
        /// and format.
        /// </summary>
        public string MaskInput { get; set; }
        public string FormatString { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        /// <summary>With Nullable, an empty editor's Value is null (and setting null or DBNull empties it).</summary>
        public bool Nullable { get; set; }
        public new object Value
        {
            get
            {
                if (Nullable && Text.Trim() == "") return null;
                decimal typed;  // what the user typed counts before the editor loses the focus
                if (decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out typed) && typed != base.Value)
                    base.Value = Math.Max(Minimum, Math.Min(Maximum, typed));
                return numericType == NumericType.Integer ? (object)(int)base.Value : numericType == NumericType.Double ? (object)(double)base.Value : base.Value;
            }
            set
            {
                decimal d;
                if (Nullable && Loose.IsNull(value)) { Text = ""; return; }
                if (!Loose.TryDecimal(value, out d)) d = 0;
                base.Value = Math.Max(Minimum, Math.Min(Maximum, d));
                if (Nullable) UpdateEditText();
            }
        }
        /// <summary>An emptied Nullable editor stays empty when the user leaves it (the up-down box showed its last number again).</summary>
        protected override void ValidateEditText() { if (!Nullable || Text.Trim() != "") base.ValidateEditText(); }
    }

    /// <summary>A set of option buttons, one per item; Value is the checked item's DataValue.</summary>
    public class UltraOptionSet : FlowLayoutPanel
    {
        object value;
        public UltraOptionSet()
        {
            Items = new ValueListItemsCollection();
            Items.Changed += (s, e) => Reload();
            Height = 24;
        }
        public ValueListItemsCollection Items { get; }
        public event EventHandler ValueChanged;

        public object Value
        {
            get { return value; }
            set
            {
                var item = Items.FindByValue(value);
                var old = this.value;
                this.value = item?.DataValue;
                foreach (RadioButton b in Controls) b.Checked = b.Tag == item;
                if (!Loose.AreEqual(old, this.value)) ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        void Reload()
        {
            Controls.Clear();
            foreach (var i in Items)
            {
                var item = i;
                var b = new RadioButton { Text = i.DisplayText, Tag = i, AutoSize = true, Checked = Loose.AreEqual(i.DataValue, value) && value != null };
                b.CheckedChanged += (s, e) => { if (b.Checked) Value = item.DataValue; };
                Controls.Add(b);
            }
        }
    }

    /// <summary>A picture box whose Image may be an image, the bytes of one or a file path.</summary>
    public class UltraPictureBox : PictureBox
    {
        object image, defaultImage;
        public UltraPictureBox() { SizeMode = PictureBoxSizeMode.Zoom; }
        public Color BorderShadowColor { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public new object Image { get { return image; } set { image = value; Show(); } }
        public object DefaultImage { get { return defaultImage; } set { defaultImage = value; Show(); } }
        void Show() { base.Image = ToImage(image) ?? ToImage(defaultImage); }
        static Image ToImage(object v)
        {
            if (v is Image) return (Image)v;
            if (v is byte[] && ((byte[])v).Length > 0) return System.Drawing.Image.FromStream(new MemoryStream((byte[])v));
            if (v is string && File.Exists((string)v)) return System.Drawing.Image.FromFile((string)v);
            return null;
        }
    }

    /// <summary>A combo of value list items (or of a bound list); Value is the chosen item's DataValue.</summary>
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        object value, dataSource;
        string displayMember, valueMember;
        int syncing;
        Appearance appearance;

        public UltraComboEditor()
        {
            Items = new ValueListItemsCollection();
            Items.Changed += (s, e) => Reload();
        }

        public void BeginInit() { }
        public void EndInit() { }
        public new ValueListItemsCollection Items { get; }
        /// <summary>
        /// AutoCompleteMode is only stored, so typing does not complete from the items as it does
        /// in Infragistics. OnTextChanged below only takes an exact text match as the chosen item.
        /// </summary>
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public string NullText { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        /// <summary>
        /// Unlike in UltraTextEditor, this Appearance is not passed to AppearanceLink.Attach. Its
        /// colours and font never reach the combo, whereas Infragistics draws the editor with them.
        /// </summary>
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public new Infragistics.Win.DropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? Infragistics.Win.DropDownStyle.DropDownList : Infragistics.Win.DropDownStyle.DropDown; }
            set { base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        public new object DataSource { get { return dataSource; } set { dataSource = value; LoadList(); } }
        public new string DisplayMember { get { return displayMember; } set { displayMember = value; LoadList(); } }
        public new string ValueMember { get { return valueMember; } set { valueMember = value; LoadList(); } }
        public event EventHandler ValueChanged;

        /// <summary>Fills the items from a bound list's DisplayMember and ValueMember.</summary>
        void LoadList()
        {
            if (dataSource == null) return;
            var list = ListBindingHelper.GetList(dataSource) as System.Collections.IList;
            if (list == null) return;
            var props = ListBindingHelper.GetListItemProperties(list);
            var dp = string.IsNullOrEmpty(displayMember) ? null : props.Find(displayMember, true);
            var vp = string.IsNullOrEmpty(valueMember) ? null : props.Find(valueMember, true);
            var items = new List<ValueListItem>();
            foreach (var o in list)
                items.Add(new ValueListItem(vp != null ? vp.GetValue(o) : o, dp != null ? Convert.ToString(dp.GetValue(o)) : Convert.ToString(o)));
            Items.Clear();
            Items.AddRange(items.ToArray());
        }

        void Reload()
        {
            syncing++;
            try
            {
                base.Items.Clear();
                foreach (var i in Items) base.Items.Add(i);
                Show();
            }
            finally { syncing--; }
        }

        void Show()
        {
            syncing++;
            try
            {
                var item = Items.FindByValue(value);
                SelectedIndex = item == null ? -1 : Items.IndexOf(item);
                if (item == null && base.DropDownStyle != ComboBoxStyle.DropDownList) base.Text = Loose.IsNull(value) ? "" : value.ToString();
            }
            finally { syncing--; }
        }

        void SetValue(object v, bool show)
        {
            var old = value;
            value = Loose.IsNull(v) ? null : v;
            if (show) Show();
            if (!Loose.AreEqual(old, value)) ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The chosen item's value, or the typed text when it matches no item.</summary>
        public object Value
        {
            get { return value; }
            set { var item = Items.FindByValue(value); SetValue(item != null ? item.DataValue : value, true); }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                var item = Items.FindByText(value ?? "");
                if (item != null) { SetValue(item.DataValue, true); return; }
                syncing++;
                try { SelectedIndex = -1; base.Text = value ?? ""; } finally { syncing--; }
                SetValue(string.IsNullOrEmpty(value) ? null : value, false);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (syncing == 0 && SelectedIndex >= 0 && SelectedIndex < Items.Count) SetValue(Items[SelectedIndex].DataValue, false);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (syncing > 0 || base.DropDownStyle == ComboBoxStyle.DropDownList || !Focused) return;
            var item = Items.FindByText(base.Text);
            SetValue(item != null ? item.DataValue : (base.Text.Length == 0 ? null : base.Text), false);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (CharacterCasing == CharacterCasing.Upper) e.KeyChar = char.ToUpper(e.KeyChar);
            else if (CharacterCasing == CharacterCasing.Lower) e.KeyChar = char.ToLower(e.KeyChar);
            base.OnKeyPress(e);
        }
    }

    public class UltraColorPicker : TextBox, ISupportInitialize
    {
        Color color;
        /// <summary>
        /// There is no drop-down palette in this stub, unlike Infragistics' UltraColorPicker, so
        /// the user cannot choose a colour here. Setting Color only tints the box, and an empty
        /// colour gives the window colour back.
        /// </summary>
        public Color Color { get { return color; } set { color = value; BackColor = value.IsEmpty ? SystemColors.Window : value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum EditAsType { UseSpecifiedMask, Standard, Date, Time, DateTime, Integer, Double, Currency, String }
    public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth, IncludeLiteralsWithPadding }

    /// <summary>A masked editor; the suite's masks ("{LOC}hh:mm", "{longtime}", "###") become MaskedTextBox masks.</summary>
    public class UltraMaskedEdit : MaskedTextBox, IValueDisplay
    {
        string inputMask;
        public EditAsType EditAs { get; set; }
        public MaskMode ClipMode { get; set; }
        public MaskMode DataMode { get; set; }
        public MaskMode DisplayMode { get; set; }
        public string FormatString { get; set; }
        public string NullText { get; set; }
        /// <summary>
        /// SpinButtonDisplayStyle is only stored. No spin buttons are shown, unlike the
        /// Infragistics masked editor.
        /// </summary>
        public SpinButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public string InputMask
        {
            get { return inputMask; }
            set { inputMask = value; Mask = Translate(value); }
        }

        static string Translate(string mask)
        {
            if (string.IsNullOrEmpty(mask)) return "";
            string m = mask.Replace("{LOC}", "").Replace("{longtime}", "hh:mm:ss").Replace("{time}", "hh:mm").Replace("{shorttime}", "hh:mm")
                .Replace("{date}", "dd/mm/yyyy").Replace("{double:", "{").Replace("{", "").Replace("}", "");
            var sb = new System.Text.StringBuilder();
            foreach (char c in m)
            {
                if ("hmsdy".IndexOf(char.ToLower(c)) >= 0 || c == '#') sb.Append('0');
                else if (c == 'n') sb.Append('9');
                else if (c == ':' || c == '/' || c == '.' || c == '-' || c == ',' || c == ' ') sb.Append(c);
                else sb.Append('\\').Append(c);
            }
            return sb.ToString();
        }

        /// <summary>Shows a value the way the mask lays it out (a time as hh:mm).</summary>
        internal string Format(object value)
        {
            if (Loose.IsNull(value)) return "";
            string mask = Translate(inputMask);
            bool isTime = EditAs == EditAsType.Time || (inputMask ?? "").Contains("hh") || (inputMask ?? "").Contains("time");
            TimeSpan ts;
            if (isTime && (value is TimeSpan || value is DateTime || TimeSpan.TryParse(value.ToString(), out ts)))
            {
                ts = value is TimeSpan ? (TimeSpan)value : value is DateTime ? ((DateTime)value).TimeOfDay : TimeSpan.Parse(value.ToString());
                string text = ((int)ts.TotalHours).ToString("00") + ":" + ts.Minutes.ToString("00");
                if (mask.Split(':').Length > 2) text += ":" + ts.Seconds.ToString("00");
                return text;
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = Format(value); }
        }

        public object Value { get { return Text; } set { Text = Format(value); } }

        string IValueDisplay.GetDisplayText(object value) { return Format(value); }
        bool IValueDisplay.TryGetValue(string text, out object value) { value = null; return false; }
        IEnumerable<string> IValueDisplay.DisplayTexts { get { return null; } }
    }
}
