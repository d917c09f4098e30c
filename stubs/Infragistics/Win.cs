// Stand-in for the Infragistics.Win namespace (appearances, shared enums, value lists, UI element events) of the Infragistics WinForms suite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>
    /// Shared enums, appearance and font settings, value lists and UI element event types that
    /// imitate the Infragistics.Win namespace; colour, image and font edits raise an internal
    /// Changed event so that owning objects can react.
    /// </summary>
    public enum DefaultableBoolean { Default, True, False }
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }
    public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2000, OfficeXP, Office2003, Office2007, VisualStudio2005, WindowsXP, WindowsVista, WindowsVistaFrame, ScenicRibbon, Office2010, Office2013, System }
    public enum GradientAlignment { Default, Element, Container, Client, Form }
    public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Rectangular, Circular, VerticalBump, HorizontalBump, GlassTop20, GlassTop37, GlassTop50 }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand, XPThemed, Office2007 }
    public enum ImageBackgroundStyle { Default, Centered, Stretched, Tiled }
    public enum SpinButtonDisplayStyle { None, OnLeft, OnRight }
    public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum TextFlowDirection { Horizontal, Vertical }
    public enum ToolTipImage { Default, None, Info, Warning, Error, Custom }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Inset, InsetSoft, Raised, RaisedSoft, Etched, Rounded1, Rounded4, TwoColor, WindowsVista }
    public enum UIElementButtonStyle { Default, Button, Button3D, Flat, Borderless, PopupBorderless, PopupSoft, Office2003ToolbarButton, Office2007RibbonButton, Office2010Button, VisualStudio2005Button, WindowsVistaButton, ScenicRibbonButton }

    /// <summary>Font settings of an appearance, in the text forms the designers write.</summary>
    public class FontData
    {
        internal event EventHandler Changed;
        DefaultableBoolean bold, italic;
        float size;
        public DefaultableBoolean Bold { get { return bold; } set { bold = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public DefaultableBoolean Italic { get { return italic; } set { italic = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public float SizeInPoints { get { return size; } set { size = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string BoldAsString { get { return bold.ToString(); } set { Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); } }
        public string ItalicAsString { get { return italic.ToString(); } set { Italic = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); } }

        /// <summary>The font to draw with, from a base font, or null when nothing is set.</summary>
        internal Font Apply(Font font)
        {
            if (font == null || (bold == DefaultableBoolean.Default && italic == DefaultableBoolean.Default && size <= 0)) return null;
            FontStyle style = font.Style;
            if (bold != DefaultableBoolean.Default) style = bold == DefaultableBoolean.True ? style | FontStyle.Bold : style & ~FontStyle.Bold;
            if (italic != DefaultableBoolean.Default) style = italic == DefaultableBoolean.True ? style | FontStyle.Italic : style & ~FontStyle.Italic;
            return new Font(font.FontFamily, size > 0 ? size : font.SizeInPoints, style);
        }
    }

    /// <summary>Colours, font and image of an element; controls read the colours back when they draw.</summary>
    public class Appearance
    {
        internal event EventHandler Changed;
        Color backColor = Color.Empty, foreColor = Color.Empty, backColor2 = Color.Empty;
        object image;
        FontData fontData;

        public Appearance() { }
        public Appearance(string key) { Key = key; }

        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public string Key { get; set; }
        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color BackColorDisabled { get; set; }
        public Color ForeColorDisabled { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Alpha BorderAlpha { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor3DBase { get; set; }
        public object Image { get { return image; } set { image = value; OnChanged(); } }
        public Image ImageBackground { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public string TextHAlignAsString { get { return TextHAlign.ToString(); } set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); } }
        public string TextVAlignAsString { get { return TextVAlign.ToString(); } set { TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); } }
        public TextTrimming TextTrimming { get; set; }

        public FontData FontData
        {
            get
            {
                if (fontData == null) { fontData = new FontData(); fontData.Changed += (s, e) => OnChanged(); }
                return fontData;
            }
        }

        internal bool HasFont { get { return fontData != null; } }

        /// <summary>Clears every setting back to its default.</summary>
        public void Reset()
        {
            // Only these settings are cleared here, so BorderAlpha, ImageBackgroundStyle,
            // ImageHAlign, ImageVAlign and TextTrimming keep their values, unlike the suite's
            // Appearance.Reset, which returns every property to its default.
            backColor = backColor2 = foreColor = Color.Empty;
            BackColorDisabled = ForeColorDisabled = BorderColor = BorderColor3DBase = Color.Empty;
            BackGradientStyle = GradientStyle.Default;
            BackGradientAlignment = GradientAlignment.Default;
            image = null;
            ImageBackground = null;
            fontData = null;
            TextHAlign = HAlign.Default;
            TextVAlign = VAlign.Default;
            OnChanged();
        }

        /// <summary>The image when it is one (designers hand it in as an object).</summary>
        internal Image ImageValue { get { return image as Image; } }
    }

    public class AppearancesCollection : List<Appearance>
    {
        public void AddRange(object[] items) { foreach (Appearance a in items) Add(a); }
    }

    /// <summary>Orientation of column header text.</summary>
    public class TextOrientationInfo
    {
        public TextOrientationInfo(int degrees, TextFlowDirection flowDirection) { Degrees = degrees; FlowDirection = flowDirection; }
        public int Degrees { get; }
        public TextFlowDirection FlowDirection { get; }
    }

    /// <summary>One entry of a value list: the stored value and the text shown for it.</summary>
    public class ValueListItem
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue) { DataValue = dataValue; }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        string displayText;
        public string DisplayText { get { return displayText ?? (DataValue == null ? "" : DataValue.ToString()); } set { displayText = value; } }
        public object Tag { get; set; }
        public override string ToString() { return DisplayText; }
    }

    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        readonly List<ValueListItem> items = new List<ValueListItem>();
        internal event EventHandler Changed;
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public int Count { get { return items.Count; } }
        public ValueListItem this[int index] { get { return items[index]; } }
        public ValueListItem Add(object dataValue) { return Add(dataValue is ValueListItem v ? v : new ValueListItem(dataValue)); }
        public ValueListItem Add(object dataValue, string displayText) { return Add(new ValueListItem(dataValue, displayText)); }
        public ValueListItem Add(ValueListItem item) { items.Add(item); OnChanged(); return item; }
        public void AddRange(ValueListItem[] range) { items.AddRange(range); OnChanged(); }
        public void Clear() { items.Clear(); OnChanged(); }
        public void Remove(ValueListItem item) { items.Remove(item); OnChanged(); }
        public int IndexOf(ValueListItem item) { return items.IndexOf(item); }
        public IEnumerator<ValueListItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }

        /// <summary>The item whose value matches, loosely ("5" matches 5).</summary>
        internal ValueListItem FindByValue(object value)
        {
            foreach (var i in items) if (Loose.AreEqual(i.DataValue, value)) return i;
            return null;
        }
        internal ValueListItem FindByText(string text)
        {
            foreach (var i in items) if (string.Equals(i.DisplayText, text, StringComparison.CurrentCultureIgnoreCase)) return i;
            return null;
        }
    }

    /// <summary>A list of values with display texts, usable as a grid column's drop-down.</summary>
    public class ValueList
    {
        public ValueList() { ValueListItems = new ValueListItemsCollection(); }
        public ValueList(int id) : this() { }
        public string Key { get; set; }
        public ValueListItemsCollection ValueListItems { get; }
        public System.Drawing.Size PreferredDropDownSize { get; set; }
        public object Tag { get; set; }
    }

    public class ValueListsCollection : IEnumerable<ValueList>
    {
        readonly List<ValueList> lists = new List<ValueList>();
        public int Count { get { return lists.Count; } }
        public ValueList this[int index] { get { return lists[index]; } }
        /// <summary>
        /// A key that is not in the list gives null in this stub, where the suite's keyed
        /// collections throw instead.
        /// </summary>
        public ValueList this[string key] { get { return lists.Find(l => string.Equals(l.Key, key, StringComparison.OrdinalIgnoreCase)); } }
        /// <summary>
        /// Duplicate keys are accepted here, and the key lookup then returns the first list added
        /// with that key; the suite's keyed collections reject a key that already exists.
        /// </summary>
        public ValueList Add(string key) { var l = new ValueList { Key = key }; lists.Add(l); return l; }
        public void Add(ValueList list) { lists.Add(list); }
        public void AddRange(ValueList[] range) { lists.AddRange(range); }
        public IEnumerator<ValueList> GetEnumerator() { return lists.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return lists.GetEnumerator(); }
    }

    /// <summary>A visible part of a control, as handed to mouse element events.</summary>
    public class UIElement
    {
        public UIElement(UIElement parent) { Parent = parent; }
        public UIElement Parent { get; }
        public Rectangle Rect { get; set; }
        public object Context { get; set; }
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; }
    }
    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    public class PropertyChangedEventArgs : EventArgs
    {
        public PropertyChangedEventArgs(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; }
    }
    public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

    /// <summary>Loose comparison and conversion of values, as the suite applies them ("5" equals 5).</summary>
    internal static class Loose
    {
        public static bool IsNull(object v) { return v == null || v is DBNull; }

        public static bool AreEqual(object a, object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            if (a.Equals(b)) return true;
            if (IsNumber(a) || IsNumber(b))
            {
                decimal x, y;
                if (TryDecimal(a, out x) && TryDecimal(b, out y)) return x == y;
            }
            if (a is DateTime || b is DateTime)
            {
                DateTime x, y;
                if (TryDate(a, out x) && TryDate(b, out y)) return x == y;
            }
            return string.Equals(a.ToString().Trim(), b.ToString().Trim(), StringComparison.CurrentCultureIgnoreCase);
        }

        public static bool IsNumber(object v)
        {
            return v is int || v is long || v is short || v is decimal || v is double || v is float || v is byte || v is uint || v is ulong || v is ushort || v is sbyte;
        }

        public static bool TryDecimal(object v, out decimal d)
        {
            d = 0;
            if (IsNull(v)) return false;
            if (IsNumber(v)) { try { d = Convert.ToDecimal(v); return true; } catch (OverflowException) { return false; } }
            return decimal.TryParse(v.ToString().Trim(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out d)
                || decimal.TryParse(v.ToString().Trim(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d);
        }

        public static bool TryDate(object v, out DateTime d)
        {
            d = default(DateTime);
            if (v is DateTime) { d = (DateTime)v; return true; }
            return !IsNull(v) && DateTime.TryParse(v.ToString(), out d);
        }

        public static int Compare(object a, object b)
        {
            decimal x, y;
            if (TryDecimal(a, out x) && TryDecimal(b, out y)) return x.CompareTo(y);
            DateTime p, q;
            if ((a is DateTime || b is DateTime) && TryDate(a, out p) && TryDate(b, out q)) return p.CompareTo(q);
            return string.Compare(IsNull(a) ? "" : a.ToString(), IsNull(b) ? "" : b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>Converts a value (often the text a user typed) to a column's type; empty text becomes DBNull.</summary>
        public static object ChangeType(object value, Type type, bool dbNull)
        {
            object empty = dbNull ? (object)DBNull.Value : null;
            if (IsNull(value)) return empty;
            if (type == null || type == typeof(object) || type.IsInstanceOfType(value)) return value;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            string s = value as string;
            if (s != null && s.Trim().Length == 0 && t != typeof(string)) return empty;
            if (t == typeof(TimeSpan))
            {
                if (value is DateTime) return ((DateTime)value).TimeOfDay;
                return TimeSpan.Parse(s ?? value.ToString());
            }
            if (t == typeof(DateTime) && s != null) return DateTime.Parse(s);
            if (t == typeof(bool) && s != null) return bool.Parse(s.Trim());
            if (t == typeof(string)) return value.ToString();
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt32(value));
            if (s != null && (t == typeof(decimal) || t == typeof(double) || t == typeof(float)))
                return Convert.ChangeType(decimal.Parse(s, System.Globalization.NumberStyles.Any), t);
            return Convert.ChangeType(value, t);
        }
    }
}
