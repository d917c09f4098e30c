// Stand-in for Infragistics.Win.UltraWinTabControl and Infragistics.Win.UltraWinTabs (a tab control over the Windows Forms TabControl).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonVisibility { Default, Never, Always, WhenSelected, WhenSelectedOrHotTracked }
    public enum TabLayoutStyle { SingleRowAutoSize, SingleRowFixed, SingleRowSizeToFit, SingleRowCompressed, SingleRowTabsPerRow, MultiRowAutoSize, MultiRowFixed, MultiRowSizeToFit, MultiRowTabsPerRow }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Flat, PropertyPage, PropertyPage2003, Excel, VisualStudio, StateButtons, Office2007Ribbon, NotePage, Wizard }
    public enum ViewStyle { Default, Standard, Office2000, Office2003, Office2007, VisualStudio2005, Office2010 }
    public enum UltraTabControlAction { SelectFirstTab, SelectLastTab, SelectedTabItemNext, SelectedTabItemPrevious, SelectNextTab, SelectPreviousTab }

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab previousSelectedTab, UltraTab tab) { PreviousSelectedTab = previousSelectedTab; Tab = tab; }
        public UltraTab PreviousSelectedTab { get; }
        public UltraTab Tab { get; }
    }
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class ActiveTabChangedEventArgs : EventArgs
    {
        public ActiveTabChangedEventArgs(UltraTab previousActiveTab, UltraTab tab) { PreviousActiveTab = previousActiveTab; Tab = tab; }
        public UltraTab PreviousActiveTab { get; }
        public UltraTab Tab { get; }
    }
    public delegate void ActiveTabChangedEventHandler(object sender, ActiveTabChangedEventArgs e);

    public class UltraTabControlEventManager
    {
        /// <summary>
        /// AllEventsEnabled set to false mutes only ActiveTabChanged and SelectedTabChanged here,
        /// and PropertyChanged is never raised by this stub, unlike UltraTabControl, where the flag
        /// suppresses all its events.
        /// </summary>
        public bool AllEventsEnabled { get; set; } = true;
    }

    /// <summary>The page of a tab.</summary>
    public class UltraTabPageControl : TabPage
    {
        public UltraTab Tab { get; internal set; }
    }

    /// <summary>Controls shown on every tab.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class UltraTab
    {
        string text;
        Appearance appearance;
        public UltraTab() { }
        public UltraTab(string key, string text) { Key = key; Text = text; }
        public string Key { get; set; }
        public string Text { get { return text; } set { text = value; if (TabPage != null) TabPage.Text = value ?? ""; } }
        public UltraTabPageControl TabPage { get; set; }
        public UltraTabControl TabControl { get; internal set; }
        public int Index { get { return TabControl == null ? -1 : TabControl.Tabs.IndexOf(this); } }
        /// <summary>
        /// Visible and Enabled are only stored here: a hidden or disabled tab still shows and can
        /// be selected, unlike UltraTab, where they hide or disable the tab.
        /// </summary>
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        /// <summary>
        /// Before the tab is added no page exists, so the text is dropped and reading gives null;
        /// the base TabControl also shows page tooltips only when ShowToolTips is on, which this
        /// stub never sets. UltraTab keeps and shows the text either way.
        /// </summary>
        public string ToolTipText { get { return TabPage?.ToolTipText; } set { if (TabPage != null) TabPage.ToolTipText = value; } }
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public bool Selected
        {
            get { return TabControl != null && TabControl.SelectedTab == this; }
            set { if (value && TabControl != null) TabControl.SelectedTab = this; }
        }
        public override string ToString() { return Text; }
    }

    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        readonly UltraTabControl owner;
        readonly List<UltraTab> tabs = new List<UltraTab>();
        internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }
        public int Count { get { return tabs.Count; } }
        public UltraTab this[int index] { get { return tabs[index]; } }
        public UltraTab this[string key] { get { return tabs.Find(t => t.Key == key); } }
        public bool Exists(string key) { return tabs.Exists(t => t.Key == key); }
        public int IndexOf(UltraTab tab) { return tabs.IndexOf(tab); }
        public UltraTab Add() { return Add(null, null); }
        public UltraTab Add(string key) { return Add(key, key); }
        public UltraTab Add(string key, string text) { var t = new UltraTab(key, text); Add(t); return t; }
        public void AddRange(UltraTab[] range) { foreach (var t in range) Add(t); }
        void Add(UltraTab tab)
        {
            tabs.Add(tab);
            owner.Attach(tab);
        }
        public void Remove(UltraTab tab)
        {
            if (!tabs.Remove(tab)) return;
            owner.Detach(tab);
        }
        public void Clear() { foreach (var t in tabs.ToList()) Remove(t); }
        public IEnumerator<UltraTab> GetEnumerator() { return tabs.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class SharedControlsCollection
    {
        readonly UltraTabControl owner;
        internal SharedControlsCollection(UltraTabControl owner) { this.owner = owner; }
        public void AddRange(Control[] controls) { owner.SharedControlsPage.Controls.AddRange(controls); }
        public void Add(Control control) { owner.SharedControlsPage.Controls.Add(control); }
    }

    /// <summary>Tabs with keys; the first tab added is selected, and SelectedTabChanged tells of each change to another
    /// tab (none when the last tab goes).</summary>
    public class UltraTabControl : TabControl, ISupportInitialize
    {
        bool adding;
        UltraTab lastSelected;
        UltraTabSharedControlsPage shared;
        Appearance appearance;

        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            EventManager = new UltraTabControlEventManager();
            SharedControls = new SharedControlsCollection(this);
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        /// <summary>Draws each tab in its appearance's colours and font.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Appearance look = (TabPages[e.Index] as UltraTabPageControl)?.Tab?.Appearance ?? new Appearance();
            using (var back = new SolidBrush(look.BackColor.IsEmpty ? SystemColors.Control : look.BackColor))
                e.Graphics.FillRectangle(back, e.Bounds);
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, Border3DStyle.Raised);
            using (Font font = look.FontData.Apply(Font) ?? (Font)Font.Clone())
                TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, font, e.Bounds, look.ForeColor.IsEmpty ? ForeColor : look.ForeColor);
            base.OnDrawItem(e);
        }

        public void BeginInit() { }
        public void EndInit() { CheckSelection(); }

        public UltraTabsCollection Tabs { get; }
        public UltraTabControlEventManager EventManager { get; }
        public SharedControlsCollection SharedControls { get; }
        /// <summary>
        /// Style, TabButtonStyle, ShowButtonSeparators, TabCloseButtonVisibility, TabLayoutStyle,
        /// ViewStyle and UseOsThemes are stored but ignored, and OnDrawItem always draws raised
        /// tabs, unlike UltraTabControl, which lays out and draws its tabs by them.
        /// </summary>
        public UltraTabControlStyle Style { get; set; }
        public UIElementButtonStyle TabButtonStyle { get; set; }
        public bool ShowButtonSeparators { get; set; }
        public UltraWinTabs.TabCloseButtonVisibility TabCloseButtonVisibility { get; set; }
        public UltraWinTabs.TabLayoutStyle TabLayoutStyle { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return shared ?? (shared = new UltraTabSharedControlsPage()); }
            set { shared = value; PlaceShared(); }
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event ActiveTabChangedEventHandler ActiveTabChanged;
        public event Infragistics.Win.PropertyChangedEventHandler PropertyChanged;

        public new UltraTab SelectedTab
        {
            get { return (base.SelectedTab as UltraTabPageControl)?.Tab; }
            set { if (value?.TabPage != null && value.TabControl == this) base.SelectedTab = value.TabPage; CheckSelection(); }
        }
        public UltraTab ActiveTab { get { return SelectedTab; } set { SelectedTab = value; } }

        internal void Attach(UltraTab tab)
        {
            tab.TabControl = this;
            if (tab.TabPage == null) tab.TabPage = new UltraTabPageControl();
            tab.TabPage.Tab = tab;
            tab.TabPage.Text = tab.Text ?? "";
            tab.Appearance.Changed += (s, e) => Invalidate();
            adding = true;
            try { TabPages.Add(tab.TabPage); } finally { adding = false; }
            CheckSelection();
        }

        internal void Detach(UltraTab tab)
        {
            adding = true;
            try { TabPages.Remove(tab.TabPage); } finally { adding = false; }
            tab.TabControl = null;
            CheckSelection();
        }

        protected override Control.ControlCollection CreateControlsInstance() { return new TabControls(this); }

        class TabControls : ControlCollection
        {
            readonly UltraTabControl tabs;
            public TabControls(UltraTabControl owner) : base(owner) { tabs = owner; }
            public override void Add(Control value)
            {
                if (tabs.adding) { base.Add(value); return; }
                if (value is UltraTabSharedControlsPage) { tabs.SharedControlsPage = (UltraTabSharedControlsPage)value; return; }
                if (value is UltraTabPageControl) return; // joins the control when a tab names it
                base.Add(value);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            CheckSelection();
        }

        /// <summary>Raises the change events when the selected tab is not the one last seen.</summary>
        void CheckSelection()
        {
            var now = SelectedTab;
            if (now == lastSelected) return;
            var before = lastSelected;
            lastSelected = now;
            PlaceShared();
            if (!EventManager.AllEventsEnabled || now == null) return;
            ActiveTabChanged?.Invoke(this, new ActiveTabChangedEventArgs(before, now));
            SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(before, now));
        }

        void PlaceShared()
        {
            var page = base.SelectedTab;
            if (shared == null || page == null || shared.Parent == page) return;
            shared.Dock = DockStyle.Fill;
            page.Controls.Add(shared);
            shared.SendToBack();
        }

        public void PerformAction(UltraTabControlAction action)
        {
            int n = Tabs.Count, i = SelectedTab == null ? -1 : SelectedTab.Index;
            if (n == 0) return;
            switch (action)
            {
                case UltraTabControlAction.SelectFirstTab: i = 0; break;
                case UltraTabControlAction.SelectLastTab: i = n - 1; break;
                case UltraTabControlAction.SelectedTabItemNext:
                case UltraTabControlAction.SelectNextTab: i = Math.Min(n - 1, i + 1); break;
                case UltraTabControlAction.SelectedTabItemPrevious:
                case UltraTabControlAction.SelectPreviousTab: i = Math.Max(0, i - 1); break;
            }
            SelectedTab = Tabs[i];
        }
    }
}
