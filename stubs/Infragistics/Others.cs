// Stand-in for the smaller parts of the Infragistics WinForms suite: UltraWinSchedule's calendar combo, UltraWinToolTip, UltraWinExplorerBar, and namespaces that the code only imports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    namespace CalendarCombo
    {
        /// <summary>A button of the calendar drop-down (today, none).</summary>
        public class DateButton
        {
            public string Caption { get; set; }
        }
    }

    public class DateButtonsCollection : List<CalendarCombo.DateButton> { }

    /// <summary>A date picker whose Value is an object (the date).</summary>
    public class UltraCalendarCombo : DateTimePicker, ISupportInitialize
    {
        Appearance appearance;
        bool readOnly;
        public UltraCalendarCombo() { Format = DateTimePickerFormat.Short; base.Value = DateTime.Today; DateButtons = new DateButtonsCollection(); }
        public void BeginInit() { }
        public void EndInit() { }
        public DateButtonsCollection DateButtons { get; }
        public int NonAutoSizeHeight { get; set; }
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        /// <summary>
        /// ReadOnly disables the whole control here, unlike UltraCalendarCombo, whose ReadOnly does
        /// not disable the control.
        /// </summary>
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Enabled = !value; } }
        /// <summary>
        /// Setting Cancel in a handler does not stop the drop-down in this stub, unlike
        /// UltraCalendarCombo, where a cancelled BeforeDropDown keeps the calendar closed.
        /// </summary>
        public event CancelEventHandler BeforeDropDown;
        public new object Value
        {
            get { return base.Value; }
            set { DateTime d; if (Loose.TryDate(value, out d)) base.Value = d < MinDate ? MinDate : d > MaxDate ? MaxDate : d; }
        }
        protected override void OnDropDown(EventArgs eventargs)
        {
            var e = new CancelEventArgs();
            BeforeDropDown?.Invoke(this, e);
            base.OnDropDown(eventargs);
        }
    }
}

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        public UltraToolTipInfo() { }
        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            ToolTipText = toolTipText;
            ToolTipImage = toolTipImage;
            ToolTipTitle = toolTipTitle;
            Enabled = enabled;
        }
        public string ToolTipText { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipImage ToolTipImage { get; set; }
        public DefaultableBoolean Enabled { get; set; }
    }

    /// <summary>Shows each control's tooltip text through a Windows Forms ToolTip.</summary>
    public class UltraToolTipManager : Component
    {
        readonly ToolTip tip = new ToolTip();
        readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();
        public UltraToolTipManager() { }
        public UltraToolTipManager(IContainer container) { container?.Add(this); }
        public Control ContainingControl { get; set; }
        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            infos[control] = info;
            // All controls share one ToolTip, so the title set last shows over every control's
            // text in this stub, whereas UltraToolTipManager keeps each control's title apart.
            tip.ToolTipTitle = info?.ToolTipTitle ?? "";
            tip.SetToolTip(control, info == null || info.Enabled == DefaultableBoolean.False ? null : info.ToolTipText);
        }
        public UltraToolTipInfo GetUltraToolTip(Control control) { UltraToolTipInfo i; return infos.TryGetValue(control, out i) ? i : null; }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarItem
    {
        public UltraExplorerBarItem() { }
        public UltraExplorerBarItem(string key) { Key = key; }
        public string Key { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
        public UltraExplorerBarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

    /// <summary>
    /// Only Add and AddRange rebuild the bar here; Remove, Clear, Insert and later changes to an
    /// item's Text, Visible or Enabled leave the shown buttons as they were until EndInit or
    /// another Add, unlike UltraExplorerBar, which redraws on such changes.
    /// </summary>
    public class UltraExplorerBarItemsCollection : List<UltraExplorerBarItem>
    {
        readonly UltraExplorerBar bar;
        internal UltraExplorerBarItemsCollection(UltraExplorerBar bar) { this.bar = bar; }
        public UltraExplorerBarItem Add(string key, string text) { var i = new UltraExplorerBarItem(key) { Text = text }; Add(i); bar.Rebuild(); return i; }
        public void AddRange(UltraExplorerBarItem[] items) { base.AddRange(items); bar.Rebuild(); }
    }

    public class UltraExplorerBarGroup
    {
        internal UltraExplorerBarGroup(UltraExplorerBar bar) { Items = new UltraExplorerBarItemsCollection(bar); }
        public string Key { get; set; }
        public string Text { get; set; }
        public UltraExplorerBarItemsCollection Items { get; }
    }

    public class UltraExplorerBarGroupsCollection : List<UltraExplorerBarGroup>
    {
        readonly UltraExplorerBar bar;
        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) { this.bar = bar; }
        public UltraExplorerBarGroup Add(string key, string text) { var g = new UltraExplorerBarGroup(bar) { Key = key, Text = text }; Add(g); bar.Rebuild(); return g; }
        public void AddRange(UltraExplorerBarGroup[] groups) { base.AddRange(groups); bar.Rebuild(); }
    }

    /// <summary>Groups of clickable items, shown as a column of buttons; a click raises ItemClick.</summary>
    public class UltraExplorerBar : FlowLayoutPanel, ISupportInitialize
    {
        public UltraExplorerBar()
        {
            Groups = new UltraExplorerBarGroupsCollection(this);
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
        }
        public void BeginInit() { }
        public void EndInit() { Rebuild(); }
        public UltraExplorerBarGroupsCollection Groups { get; }
        public event ItemClickEventHandler ItemClick;

        internal void Rebuild()
        {
            Controls.Clear();
            foreach (var g in Groups)
            {
                Controls.Add(new Label { Text = g.Text ?? g.Key, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
                foreach (var i in g.Items)
                {
                    if (!i.Visible) continue;
                    var item = i;
                    var b = new Button { Text = i.Text ?? i.Key, Width = Math.Max(80, Width - 25), Enabled = i.Enabled, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft };
                    b.Click += (s, e) => ItemClick?.Invoke(this, new ItemEventArgs(item));
                    Controls.Add(b);
                }
            }
        }
    }
}

// Namespaces that the screens import without using a type from them.
namespace Infragistics.Excel { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinDock { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinCalcManager { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinToolbars { internal static class NamespaceMarker { } }
