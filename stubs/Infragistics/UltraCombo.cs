// Stand-in for Infragistics.Win.UltraWinGrid.UltraCombo (a combo box over the rows of a bound list, with a value member).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public enum UltraComboAction { NextRow, PrevRow, NextPage, PrevPage, FirstRow, LastRow, Dropdown, CloseDropdown, ToggleDropdown }

    public class CheckedListSettings
    {
        /// <summary>
        /// CheckStateMember is stored only and no check boxes are shown in this stub, unlike
        /// UltraCombo, which shows a check box column bound to that member.
        /// </summary>
        public string CheckStateMember { get; set; }
    }

    /// <summary>A drop-down list of a bound list's rows: shows DisplayMember, holds ValueMember as Value.</summary>
    public class UltraCombo : ComboBox, ISupportInitialize, IGridOwner, IValueDisplay
    {
        object dataSource;
        string dataMember = "";
        string displayMember, valueMember;
        object value;
        int syncing;
        bool itemsDirty = true, syncPosted;
        List<UltraGridRow> itemRows = new List<UltraGridRow>();
        UltraComboStyle style;
        Appearance appearance;

        public UltraCombo()
        {
            DisplayLayout = new UltraGridLayout(this);
            CheckedListSettings = new CheckedListSettings();
            base.DropDownStyle = ComboBoxStyle.DropDown;
        }

        public UltraGridLayout DisplayLayout { get; }
        public CheckedListSettings CheckedListSettings { get; }
        /// <summary>
        /// AutoCompleteMode and NullText are stored but ignored here: typed text is matched only as
        /// a whole in OnTextChanged, and a null value shows empty text, unlike UltraCombo, which
        /// applies both.
        /// </summary>
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public string NullText { get; set; }
        public Size PreferredDropDownSize { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public CharacterCasing CharacterCasing { get; set; }

        public new UltraComboStyle DropDownStyle
        {
            get { return style; }
            set { style = value; base.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public new object DataSource { get { return dataSource; } set { dataSource = value; DisplayLayout.SetDataBinding(dataSource, dataMember); } }
        public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; DisplayLayout.SetDataBinding(dataSource, dataMember); } }
        public new string DisplayMember { get { return displayMember; } set { displayMember = value; itemsDirty = true; } }
        public new string ValueMember { get { return valueMember; } set { valueMember = value; itemsDirty = true; } }
        public void SetDataBinding(object dataSource, string dataMember) { this.dataSource = dataSource; this.dataMember = dataMember ?? ""; DisplayLayout.SetDataBinding(dataSource, this.dataMember); }
        public void DataBind() { DisplayLayout.MarkRowsDirty(); SyncItems(); }

        public RowsCollection Rows { get { return DisplayLayout.rows; } }
        public bool IsDroppedDown { get { return DroppedDown; } }

        public event EventHandler ValueChanged;
        public event EventHandler RowSelected;
        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;

        public void BeginInit() { DisplayLayout.initializing = true; }
        public void EndInit() { DisplayLayout.EndInit(); SyncItems(); }

        UltraGridColumn ColumnOf(string member)
        {
            if (DisplayLayout.bands.Count == 0) return null;
            var cols = DisplayLayout.bands[0].Columns;
            if (!string.IsNullOrEmpty(member) && cols.Exists(member)) return cols[member];
            return cols.Count > 0 ? cols[0] : null;
        }

        object ValueOf(UltraGridRow row) { var c = ColumnOf(valueMember ?? displayMember); return c == null ? null : row.Cells[c].Value; }
        string TextOf(UltraGridRow row) { var c = ColumnOf(displayMember ?? valueMember); return c == null ? "" : row.Cells[c].Text; }

        /// <summary>Reloads the items from the rows and selects the row that matches the current value.</summary>
        void SyncItems()
        {
            if (DisplayLayout.initializing) return;
            DisplayLayout.EnsureRows();
            if (!itemsDirty) return;
            itemsDirty = false;
            syncing++;
            try
            {
                itemRows = DisplayLayout.rows.Items.Where(r => !r.Hidden && !r.IsFilteredOut).ToList();
                BeginUpdate();
                Items.Clear();
                foreach (var r in itemRows) Items.Add(TextOf(r));
                EndUpdate();
                ShowValue();
            }
            finally { syncing--; }
            ItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        internal event EventHandler ItemsChanged;

        int IndexOfValue(object v)
        {
            if (Loose.IsNull(v)) return -1;
            return itemRows.FindIndex(r => Loose.AreEqual(ValueOf(r), v));
        }

        void ShowValue()
        {
            syncing++;
            try
            {
                int i = IndexOfValue(value);
                if (i >= 0) { SelectedIndex = i; value = ValueOf(itemRows[i]); }
                else
                {
                    SelectedIndex = -1;
                    if (base.DropDownStyle != ComboBoxStyle.DropDownList) base.Text = Loose.IsNull(value) ? "" : value.ToString();
                }
            }
            finally { syncing--; }
        }

        void SetValue(object v, bool show)
        {
            object old = value;
            value = Loose.IsNull(v) ? null : v;
            if (show) ShowValue();
            if (!Loose.AreEqual(old, value) || (old == null) != (value == null)) OnValueChanged(EventArgs.Empty);
        }

        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }

        /// <summary>The selected row's value; a value set before the list loads is kept and matched ("5" matches 5) once it does.</summary>
        public object Value
        {
            get { SyncItems(); return value; }
            set { SyncItems(); SetValue(value, true); }
        }

        public UltraGridRow SelectedRow
        {
            get { SyncItems(); return SelectedIndex >= 0 && SelectedIndex < itemRows.Count ? itemRows[SelectedIndex] : null; }
            set
            {
                SyncItems();
                int i = value == null ? -1 : itemRows.IndexOf(value);
                syncing++;
                try { SelectedIndex = i; } finally { syncing--; }
                SetValue(i >= 0 ? ValueOf(itemRows[i]) : null, false);
                if (i >= 0) RowSelected?.Invoke(this, EventArgs.Empty);
            }
        }

        public UltraGridRow ActiveRow { get { return SelectedRow; } set { SelectedRow = value; } }

        public override string Text
        {
            get { SyncItems(); return base.Text; }
            set
            {
                SyncItems();
                string t = value ?? "";
                int i = itemRows.FindIndex(r => string.Equals(TextOf(r), t, StringComparison.CurrentCultureIgnoreCase));
                if (i >= 0) { SelectedRow = itemRows[i]; return; }
                syncing++;
                try { SelectedIndex = -1; base.Text = t; } finally { syncing--; }
                SetValue(t.Length == 0 ? null : (object)t, false);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (syncing > 0) return;
            if (SelectedIndex >= 0 && SelectedIndex < itemRows.Count)
            {
                SetValue(ValueOf(itemRows[SelectedIndex]), false);
                RowSelected?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (syncing > 0 || base.DropDownStyle == ComboBoxStyle.DropDownList || !Focused) return;
            string t = base.Text;
            int i = itemRows.FindIndex(r => string.Equals(TextOf(r), t, StringComparison.CurrentCultureIgnoreCase));
            if (i >= 0) { if (SelectedIndex != i) { syncing++; try { SelectedIndex = i; Select(t.Length, 0); } finally { syncing--; } } SetValue(ValueOf(itemRows[i]), false); }
            else SetValue(t.Length == 0 ? null : (object)t, false);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (CharacterCasing == CharacterCasing.Upper) e.KeyChar = char.ToUpper(e.KeyChar);
            else if (CharacterCasing == CharacterCasing.Lower) e.KeyChar = char.ToLower(e.KeyChar);
            base.OnKeyPress(e);
        }

        public bool PerformAction(UltraComboAction action)
        {
            SyncItems();
            int count = itemRows.Count, i = SelectedIndex, page = Math.Max(1, MaxDropDownItems);
            switch (action)
            {
                case UltraComboAction.NextRow: i++; break;
                case UltraComboAction.PrevRow: i--; break;
                case UltraComboAction.NextPage: i += page; break;
                case UltraComboAction.PrevPage: i -= page; break;
                case UltraComboAction.FirstRow: i = 0; break;
                case UltraComboAction.LastRow: i = count - 1; break;
                case UltraComboAction.Dropdown: DroppedDown = true; return true;
                case UltraComboAction.CloseDropdown: DroppedDown = false; return true;
                case UltraComboAction.ToggleDropdown: DroppedDown = !DroppedDown; return true;
            }
            if (count == 0) return false;
            SelectedRow = itemRows[Math.Max(0, Math.Min(count - 1, i))];
            return true;
        }

        // ---- the list's changes ----

        void IGridOwner.OnStructureChanged() { itemsDirty = true; }
        void IGridOwner.OnRowsChanged() { itemsDirty = true; ((IGridOwner)this).ScheduleSync(); }
        void IGridOwner.OnRowChanged(UltraGridRow row) { itemsDirty = true; ((IGridOwner)this).ScheduleSync(); }
        void IGridOwner.ScheduleSync()
        {
            if (syncPosted || !IsHandleCreated || IsDisposed) return;
            syncPosted = true;
            BeginInvoke((MethodInvoker)delegate { syncPosted = false; SyncItems(); });
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            itemsDirty = true;
            SyncItems();
        }

        protected override void OnDropDown(EventArgs e)
        {
            SyncItems();
            base.OnDropDown(e);
        }

        bool IGridOwner.FireBeforeCellUpdate(UltraGridCell cell, object newValue) { return true; }
        void IGridOwner.FireAfterCellUpdate(UltraGridCell cell) { }
        bool IGridOwner.FireBeforeRowUpdate(UltraGridRow row) { return true; }
        void IGridOwner.FireAfterRowUpdate(UltraGridRow row) { }
        void IGridOwner.FireInitializeLayout() { InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout)); }
        void IGridOwner.FireInitializeRow(UltraGridRow row, bool reinitialize) { InitializeRow?.Invoke(this, new InitializeRowEventArgs(row, reinitialize)); }
        bool IGridOwner.DeleteRows(UltraGridRow[] rows, bool displayPrompt)
        {
            // displayPrompt is ignored and rows are deleted without asking, while the Infragistics
            // grid asks for confirmation when it is true; here only rows whose list object is a
            // DataRowView are deleted, and the others stay.
            foreach (var r in rows) (r.ListObject as System.Data.DataRowView)?.Delete();
            DisplayLayout.MarkRowsDirty();
            return true;
        }
        void IGridOwner.OnRowInserted(UltraGridRow row, UltraGridRow template) { }
        UltraGridRow IGridOwner.ActiveRow { get { return SelectedRow; } set { SelectedRow = value; } }
        UltraGridCell IGridOwner.ActiveCell { get { return null; } set { } }
        void IGridOwner.SetRowSelected(UltraGridRow row, bool selected) { if (selected) SelectedRow = row; }
        bool IGridOwner.IsRowSelected(UltraGridRow row) { return SelectedRow == row; }

        // ---- as a grid column's editor ----

        string IValueDisplay.GetDisplayText(object v)
        {
            DisplayLayout.EnsureRows();
            var row = DisplayLayout.rows.Items.FirstOrDefault(r => Loose.AreEqual(ValueOf(r), v));
            return row != null ? TextOf(row) : Convert.ToString(v);
        }

        bool IValueDisplay.TryGetValue(string text, out object v)
        {
            DisplayLayout.EnsureRows();
            var row = DisplayLayout.rows.Items.FirstOrDefault(r => string.Equals(TextOf(r), text, StringComparison.CurrentCultureIgnoreCase));
            v = row == null ? null : ValueOf(row);
            return row != null;
        }

        IEnumerable<string> IValueDisplay.DisplayTexts { get { DisplayLayout.EnsureRows(); return DisplayLayout.rows.Items.Select(TextOf).ToList(); } }
    }
}
