// Stand-in for the data side of Infragistics.Win.UltraWinGrid (layout, bands, columns, rows, cells, filters) shared by UltraGrid and UltraCombo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Models the bands, columns, rows and cells that a grid or combo shows over a bound list,
    /// table, view or binding source, and the column filters that mark rows as filtered out.
    /// Changes to a bound list or to a related child table mostly just mark the rows dirty and ask
    /// the owning control, through IGridOwner, to schedule a sync. An ItemChanged event for a row
    /// that is already known refreshes only that row. Otherwise the rows are rebuilt the next time
    /// the root Rows collection is read, and row objects are reused for list items that are still
    /// there; DataRowViews are matched by their DataRow. Cell writes go through
    /// UltraGridLayout.SetCellValue, which converts the value, raises the owner's cell update
    /// events, and commits a bound cell's row at once when that row is neither active nor newly
    /// added. Typing into the template add row first adds a new list item and copies the template's
    /// non-null bound cell values into it.
    /// </summary>
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum AllowAddNew { Default, No, Yes, TemplateOnBottom, TemplateOnTop, TemplateOnTopWithTabRepeat, FixedAddRowOnBottom, FixedAddRowOnTop }
    public enum AllowColSizing { Default, None, Free, Synchronized }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
    public enum ColumnStyle { Default, Edit, EditButton, CheckBox, TriStateCheckBox, DropDown, DropDownList, DropDownValidate, Button, DropDownCalendar, Date, DateWithoutDropDown, DateWithSpin, DateTime, DateTimeWithoutDropDown, DateTimeWithSpin, Time, TimeWithSpin, Currency, Double, Integer, Image, ImageAndText, URL, FormattedText }
    public enum FilterComparisionOperator { Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, NotLike, Match, DoesNotMatch, StartsWith, DoesNotStartWith, EndsWith, DoesNotEndWith, Contains, DoesNotContain, Custom }
    public enum FilterLogicalOperator { And, Or }
    public enum FilterOperandDropDownItems { Default, None, All, CellValues }
    public enum FilterOperandStyle { Default, None, Disabled, Edit, DropDownList, Combo, FilterUIProvider }
    public enum FilterOperatorDefaultValue { Default, Equals, NotEquals, LessThan, GreaterThan, Like, Contains, StartsWith }
    public enum FilterOperatorDropDownItems { Default, None, All }
    public enum FilterOperatorLocation { Default, WithOperand, AboveOperand, Hidden }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
    public enum RowFilterAction { Default, HideFilteredOutRows, DisableFilteredOutRows, AppearancesOnly }
    public enum RowFilterMode { Default, AllRowsInBand, SiblingRowsOnly }
    public enum RowLayoutCellNavigation { Default, Adjacent, WithinColumn }
    public enum RowLayoutStyle { None, ColumnLayout, GroupLayout }
    public enum RowSelectorHeaderStyle { Default, None, ExtendFirstColumn, SeparateElement, ColumnChooserButton }
    public enum RowSelectorNumberStyle { Default, None, RowIndex, ListIndex, VisibleIndex }
    public enum RowSizing { Default, Fixed, Free, Sychronized, AutoFixed, AutoFree }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Deferred, Immediate }
    public enum SelectType { Default, None, Single, Extended, ExtendedAutoDrag, SingleAutoDrag }
    public enum SortIndicator { None, Ascending, Descending, Disabled }
    public enum TipStyle { Default, Show, Hide }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
    public enum UltraComboStyle { DropDown, DropDownList }

    /// <summary>What a grid or a combo does when its data or layout changes.</summary>
    internal interface IGridOwner
    {
        void OnStructureChanged();
        void OnRowsChanged();
        void OnRowChanged(UltraGridRow row);
        bool FireBeforeCellUpdate(UltraGridCell cell, object newValue);
        void FireAfterCellUpdate(UltraGridCell cell);
        bool FireBeforeRowUpdate(UltraGridRow row);
        void FireAfterRowUpdate(UltraGridRow row);
        void FireInitializeLayout();
        void FireInitializeRow(UltraGridRow row, bool reinitialize);
        bool DeleteRows(UltraGridRow[] rows, bool displayPrompt);
        void OnRowInserted(UltraGridRow row, UltraGridRow template);
        UltraGridRow ActiveRow { get; set; }
        UltraGridCell ActiveCell { get; set; }
        void SetRowSelected(UltraGridRow row, bool selected);
        bool IsRowSelected(UltraGridRow row);
        void ScheduleSync();
    }

    /// <summary>The settings that bands and the layout can override for their rows, columns and cells.</summary>
    public class UltraGridOverride
    {
        Appearance activeCell, activeRow, activeRowCell, cell, row, header, rowSelector, selectedRow, hotTrackRow, cardArea, groupByRow, templateAddRow;
        static Appearance Make(ref Appearance a) { return a ?? (a = new Appearance()); }
        public Appearance ActiveCellAppearance { get { return Make(ref activeCell); } set { activeCell = value; } }
        public Appearance ActiveRowAppearance { get { return Make(ref activeRow); } set { activeRow = value; } }
        public Appearance ActiveRowCellAppearance { get { return Make(ref activeRowCell); } set { activeRowCell = value; } }
        public Appearance CellAppearance { get { return Make(ref cell); } set { cell = value; } }
        public Appearance RowAppearance { get { return Make(ref row); } set { row = value; } }
        public Appearance HeaderAppearance { get { return Make(ref header); } set { header = value; } }
        public Appearance RowSelectorAppearance { get { return Make(ref rowSelector); } set { rowSelector = value; } }
        public Appearance SelectedRowAppearance { get { return Make(ref selectedRow); } set { selectedRow = value; } }
        public Appearance HotTrackRowAppearance { get { return Make(ref hotTrackRow); } set { hotTrackRow = value; } }
        public Appearance CardAreaAppearance { get { return Make(ref cardArea); } set { cardArea = value; } }
        public Appearance GroupByRowAppearance { get { return Make(ref groupByRow); } set { groupByRow = value; } }
        public Appearance TemplateAddRowAppearance { get { return Make(ref templateAddRow); } set { templateAddRow = value; } }
        public AllowAddNew AllowAddNew { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public int CellPadding { get; set; }
        public TextOrientationInfo ColumnHeaderTextOrientation { get; set; }
        public FilterOperandDropDownItems FilterOperandDropDownItems { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public FilterOperatorDropDownItems FilterOperatorDropDownItems { get; set; }
        public FilterOperatorLocation FilterOperatorLocation { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public int MaxSelectedRows { get; set; }
        public string NullText { get; set; }
        public RowFilterAction RowFilterAction { get; set; }
        public RowFilterMode RowFilterMode { get; set; }
        public RowLayoutCellNavigation RowLayoutCellNavigationVertical { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public int RowSelectorWidth { get; set; }
        public RowSizing RowSizing { get; set; }
        public DefaultableBoolean SelectedAppearancesEnabled { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public TipStyle TipStyleHeader { get; set; }
    }

    public class GroupByBox
    {
        Appearance appearance, bandLabel, prompt;
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public Appearance BandLabelAppearance { get { return bandLabel ?? (bandLabel = new Appearance()); } set { bandLabel = value; } }
        public Appearance PromptAppearance { get { return prompt ?? (prompt = new Appearance()); } set { prompt = value; } }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
        public string Prompt { get; set; }
    }

    public class AddNewBox
    {
        public bool Hidden { get; set; }
        public string Prompt { get; set; }
    }

    /// <summary>Designer bands are handed in here before the data source is known.</summary>
    public class BandsSerializer
    {
        readonly UltraGridLayout layout;
        internal BandsSerializer(UltraGridLayout layout) { this.layout = layout; }
        public void Add(UltraGridBand band) { layout.AddDesignerBand(band); }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        readonly UltraGridLayout layout;
        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }
        List<UltraGridBand> List { get { layout.EnsureStructure(); return layout.bands; } }
        public int Count { get { return List.Count; } }
        public UltraGridBand this[int index] { get { return List[index]; } }
        public UltraGridBand this[string key]
        {
            get
            {
                var b = List.Find(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase));
                if (b == null) throw new ArgumentException("Key not found: " + key, nameof(key));
                return b;
            }
        }
        public bool Exists(string key) { return List.Exists(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase)); }
        public IEnumerator<UltraGridBand> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The layout of a grid or combo: its bands (from the data source and the designer), rows and shared settings.</summary>
    public class UltraGridLayout
    {
        internal readonly IGridOwner Owner;
        internal readonly List<UltraGridBand> designerBands = new List<UltraGridBand>();
        internal List<UltraGridBand> bands = new List<UltraGridBand>();
        internal readonly RowsCollection rows;
        internal bool initializing;
        object dataSource;
        string dataMember;
        bool structureDirty, rowsDirty, binding;
        IList list;
        readonly List<IBindingList> watched = new List<IBindingList>();
        readonly List<DataTable> watchedTables = new List<DataTable>();
        readonly List<BindingSource> watchedSources = new List<BindingSource>();
        Appearance appearance;

        internal UltraGridLayout(IGridOwner owner)
        {
            Owner = owner;
            Bands = new BandsCollection(this);
            BandsSerializer = new BandsSerializer(this);
            Override = new UltraGridOverride();
            GroupByBox = new GroupByBox();
            AddNewBox = new AddNewBox();
            ValueLists = new ValueListsCollection();
            rows = new RowsCollection(this, null);
        }

        public BandsCollection Bands { get; }
        public BandsSerializer BandsSerializer { get; }
        public UltraGridOverride Override { get; }
        public GroupByBox GroupByBox { get; }
        public AddNewBox AddNewBox { get; }
        public ValueListsCollection ValueLists { get; }
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public AutoFitStyle AutoFitStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public Color DefaultSelectedBackColor { get; set; }
        public Color DefaultSelectedForeColor { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }

        internal IList List { get { EnsureStructure(); return list; } }

        UltraGridRow template;
        bool expectingAdd;

        /// <summary>The template add row of the first band, when its AllowAddNew asks for one.</summary>
        internal UltraGridRow Template
        {
            get
            {
                if (bands.Count == 0 || !(list is IBindingList) || !((IBindingList)list).AllowNew) return null;
                var mode = bands[0].Override.AllowAddNew != AllowAddNew.Default ? bands[0].Override.AllowAddNew : Override.AllowAddNew;
                if (mode == AllowAddNew.Default || mode == AllowAddNew.No || mode == AllowAddNew.Yes) return null;
                if (template == null || template.Band != bands[0]) template = new UltraGridRow(bands[0], null, null) { IsTemplateAddRow = true };
                return template;
            }
        }

        /// <summary>Turns the template row into a new row of the list (the user typed into it), raising AfterRowInsert.</summary>
        UltraGridRow AddFromTemplate(UltraGridRow t)
        {
            var bl = (IBindingList)list;
            expectingAdd = true;
            object item;
            try { item = bl.AddNew(); } finally { expectingAdd = false; }
            var row = new UltraGridRow(t.Band, item, null) { IsAddRow = true, Index = rows.Items.Count, ListIndex = list.IndexOf(item) };
            var items = rows.Items.ToList();
            items.Add(row);
            rows.Set(items);
            template = null;
            foreach (var c in t.CreatedCells)
                if (c.Column.pd != null && !Loose.IsNull(c.unboundValue)) c.Column.pd.SetValue(item, Loose.ChangeType(c.unboundValue, c.Column.pd.PropertyType, item is DataRowView));
            row.DataChanged = true;
            Owner.OnRowInserted(row, t);
            Owner.FireInitializeRow(row, false);
            return row;
        }

        internal void AddDesignerBand(UltraGridBand band)
        {
            band.Layout = this;
            designerBands.Add(band);
            if (list == null) bands = designerBands.ToList();
            structureDirty = true;
            if (!initializing && dataSource != null) EnsureStructure();
        }

        internal void SetDataBinding(object source, string member)
        {
            dataSource = source;
            dataMember = member;
            structureDirty = true;
            if (!initializing) EnsureStructure();
        }

        internal void EndInit()
        {
            initializing = false;
            EnsureStructure();
        }

        /// <summary>Binds the bands and columns to the data source's lists when something changed.</summary>
        internal void EnsureStructure()
        {
            if (!structureDirty || initializing || binding) return;
            binding = true;
            try
            {
                structureDirty = false;
                Unwatch();
                WatchSources();
                string name;
                list = ResolveList(dataSource, dataMember, out name);
                if (list == null)
                {
                    bands = designerBands.ToList();
                    foreach (var b in bands) b.Layout = this;
                }
                else
                {
                    bands = new List<UltraGridBand>();
                    var root = FindBand(name, null) ?? new UltraGridBand(string.IsNullOrEmpty(name) ? "Band 0" : name, -1);
                    BindBand(root, null, list as ITypedList, ListBindingHelper.GetListItemProperties(list), null);
                    Watch(list);
                }
                rowsDirty = true;
            }
            finally { binding = false; }
            Owner.OnStructureChanged();
            if (list != null) Owner.FireInitializeLayout();
            Owner.ScheduleSync();
        }

        UltraGridBand FindBand(string key, UltraGridBand parent)
        {
            var same = designerBands.Find(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase) && !bands.Contains(b));
            if (same != null) return same;
            if (parent == null)
            {
                var roots = designerBands.Where(b => b.designerParentIndex < 0).ToList();
                if (roots.Count == 1 && !bands.Contains(roots[0])) return roots[0];
            }
            return null;
        }

        void BindBand(UltraGridBand band, UltraGridBand parent, ITypedList typed, PropertyDescriptorCollection props, PropertyDescriptor[] path)
        {
            band.Layout = this;
            band.ParentBand = parent;
            band.Index = bands.Count;
            bands.Add(band);
            var columnProps = new List<PropertyDescriptor>();
            var childProps = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor pd in props)
            {
                if (typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(byte[])) childProps.Add(pd);
                else columnProps.Add(pd);
            }
            band.BindColumns(columnProps);
            foreach (var pd in childProps)
            {
                var child = FindBand(pd.Name, band) ?? new UltraGridBand(pd.Name, band.Index);
                child.relation = pd;
                var childPath = (path ?? new PropertyDescriptor[0]).Concat(new[] { pd }).ToArray();
                PropertyDescriptorCollection childItemProps = typed != null ? typed.GetItemProperties(childPath) : new PropertyDescriptorCollection(null);
                BindBand(child, band, typed, childItemProps, childPath);
            }
        }

        static IList ResolveList(object source, string member, out string name)
        {
            name = "";
            member = member ?? "";
            object src = source;
            while (src is BindingSource)
            {
                var bs = (BindingSource)src;
                if (member.Length == 0 && string.IsNullOrEmpty(bs.DataMember) && !(bs.DataSource is DataSet)) { name = ListBindingHelper.GetListName(bs, null); return bs; }
                if (!string.IsNullOrEmpty(bs.DataMember)) member = member.Length == 0 ? bs.DataMember : bs.DataMember + "." + member;
                src = bs.DataSource;
            }
            if (src is DataSet)
            {
                var ds = (DataSet)src;
                if (ds.Tables.Count == 0) return null;
                string tableName = member.Split('.')[0];
                DataTable t = tableName.Length == 0 ? ds.Tables[0] : ds.Tables[tableName];
                if (t == null) return null;
                name = t.TableName;
                return t.DefaultView;
            }
            if (src is DataTable) { name = ((DataTable)src).TableName; return ((DataTable)src).DefaultView; }
            if (src is DataView) { name = ((DataView)src).Table?.TableName ?? ""; return (DataView)src; }
            if (src is IListSource) src = ((IListSource)src).GetList();
            if (src is IList)
            {
                var l = (IList)src;
                if (member.Length > 0) l = ListBindingHelper.GetList(l, member) as IList;
                name = l == null ? "" : ListBindingHelper.GetListName(l, null);
                return l;
            }
            if (src is IEnumerable && !(src is string)) return ((IEnumerable)src).Cast<object>().ToList();
            return null;
        }

        void Watch(IList l)
        {
            var bl = l as IBindingList;
            if (bl != null) { bl.ListChanged += OnListChanged; watched.Add(bl); }
            var view = l as DataView;
            if (view != null && view.Table != null)
            {
                foreach (var band in bands.Where(b => b.relation != null))
                {
                    var rel = view.Table.DataSet?.Relations[band.relation.Name];
                    if (rel != null && !watchedTables.Contains(rel.ChildTable))
                    {
                        rel.ChildTable.RowChanged += OnChildTableChanged;
                        rel.ChildTable.RowDeleted += OnChildTableChanged;
                        rel.ChildTable.TableCleared += OnChildTableCleared;
                        watchedTables.Add(rel.ChildTable);
                    }
                }
            }
        }

        void WatchSources()
        {
            for (object s = dataSource; s is BindingSource; s = ((BindingSource)s).DataSource)
            {
                var bs = (BindingSource)s;
                bs.DataSourceChanged += OnSourceChanged;
                bs.DataMemberChanged += OnSourceChanged;
                watchedSources.Add(bs);
            }
        }

        void Unwatch()
        {
            foreach (var bl in watched) bl.ListChanged -= OnListChanged;
            watched.Clear();
            foreach (var t in watchedTables)
            {
                t.RowChanged -= OnChildTableChanged;
                t.RowDeleted -= OnChildTableChanged;
                t.TableCleared -= OnChildTableCleared;
            }
            watchedTables.Clear();
            foreach (var bs in watchedSources) { bs.DataSourceChanged -= OnSourceChanged; bs.DataMemberChanged -= OnSourceChanged; }
            watchedSources.Clear();
        }

        void OnSourceChanged(object sender, EventArgs e) { structureDirty = true; if (!initializing) EnsureStructure(); }
        void OnChildTableChanged(object sender, DataRowChangeEventArgs e) { if (e.Action != DataRowAction.Commit) MarkRowsDirty(); }
        void OnChildTableCleared(object sender, DataTableClearEventArgs e) { MarkRowsDirty(); }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (expectingAdd && e.ListChangedType == ListChangedType.ItemAdded) return;
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                structureDirty = true;
                Owner.ScheduleSync();
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemChanged && !rowsDirty && e.NewIndex >= 0 && e.NewIndex < list.Count)
            {
                var row = rows.FindByListObject(list[e.NewIndex]);
                if (row != null)
                {
                    ApplyFilters(row);
                    Owner.OnRowChanged(row);
                    Owner.FireInitializeRow(row, true);
                    return;
                }
            }
            MarkRowsDirty();
        }

        internal void MarkRowsDirty()
        {
            rowsDirty = true;
            Owner.ScheduleSync();
        }

        internal bool RowsDirty { get { return rowsDirty || structureDirty; } }

        /// <summary>Brings the rows up to date with the data source, keeping rows (and their unbound values) that are still there.</summary>
        internal void EnsureRows()
        {
            EnsureStructure();
            if (!rowsDirty) return;
            rowsDirty = false;
            var created = new List<UltraGridRow>();
            if (list == null || bands.Count == 0) rows.Set(new List<UltraGridRow>());
            else rows.Set(BuildRows(bands[0], list, null, rows, created));
            ApplyFilters();
            Owner.OnRowsChanged();
            foreach (var r in created) Owner.FireInitializeRow(r, false);
        }

        List<UltraGridRow> BuildRows(UltraGridBand band, IList source, UltraGridRow parent, RowsCollection old, List<UltraGridRow> created)
        {
            var result = new List<UltraGridRow>();
            for (int i = 0; i < source.Count; i++)
            {
                object item = source[i];
                var row = old?.FindByListObject(item);
                if (row == null) { row = new UltraGridRow(band, item, parent); created.Add(row); }
                row.ListObject = item;
                row.Index = i;
                row.ListIndex = i;
                result.Add(row);
                foreach (var child in bands.Where(b => b.ParentBand == band && b.relation != null))
                {
                    var childList = child.relation.GetValue(item) as IList;
                    var kids = row.ChildRows(child);
                    kids.Set(childList == null ? new List<UltraGridRow>() : BuildRows(child, childList, row, kids, created));
                }
            }
            return result;
        }

        internal IEnumerable<UltraGridRow> AllRows()
        {
            foreach (var r in rows.Items) foreach (var x in r.WithDescendants()) yield return x;
        }

        internal void ApplyFilters()
        {
            foreach (var r in AllRows()) r.IsFilteredOut = !r.Band.ColumnFilters.Matches(r);
        }

        internal void ApplyFilters(UltraGridRow row) { row.IsFilteredOut = !row.Band.ColumnFilters.Matches(row); }

        internal void OnFiltersChanged()
        {
            EnsureRows();
            ApplyFilters();
            Owner.OnRowsChanged();
        }

        /// <summary>Writes a cell's value into its row (or keeps it, for an unbound column), raising the update events.</summary>
        internal bool SetCellValue(UltraGridCell cell, object value, bool fireEvents)
        {
            var row = cell.Row;
            var column = cell.Column;
            if (row.IsTemplateAddRow)
            {
                if (row != Template || list == null) { cell.unboundValue = value; return true; }
                row = AddFromTemplate(row);
                cell = row.Cells[column];
            }
            if (fireEvents && !Owner.FireBeforeCellUpdate(cell, value)) return false;
            if (!cell.dataChanged) { cell.originalValue = cell.Value; }
            if (column.pd != null)
            {
                object converted = Loose.ChangeType(value, column.pd.PropertyType, row.ListObject is DataRowView);
                var drv = row.ListObject as DataRowView;
                if (drv != null && !drv.IsEdit && !drv.IsNew) drv.BeginEdit();
                column.pd.SetValue(row.ListObject, converted);
                row.DataChanged = true;
            }
            else cell.unboundValue = value;
            cell.dataChanged = true;
            Owner.OnRowChanged(row);
            if (fireEvents) Owner.FireAfterCellUpdate(cell);
            if (column.pd != null && Owner.ActiveRow != row && !row.IsAddRow) row.Update();
            return true;
        }
    }

    public class UltraGridBand
    {
        internal int designerParentIndex;
        internal PropertyDescriptor relation;
        internal UltraGridLayout Layout;
        Appearance appearance;

        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            designerParentIndex = parentIndex;
            Columns = new ColumnsCollection(this);
            ColumnFilters = new ColumnFiltersCollection(this);
            Override = new UltraGridOverride();
            Header = new BandHeader();
        }

        public string Key { get; set; }
        public int Index { get; internal set; }
        public UltraGridBand ParentBand { get; internal set; }
        public ColumnsCollection Columns { get; }
        public ColumnFiltersCollection ColumnFilters { get; }
        public UltraGridOverride Override { get; }
        public BandHeader Header { get; }
        public RowLayoutStyle RowLayoutStyle { get; set; }
        public bool Hidden { get; set; }
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public override string ToString() { return Key; }

        /// <summary>Bound columns in the list's order, then the unbound ones; designer columns for fields that are gone are dropped.</summary>
        internal void BindColumns(List<PropertyDescriptor> props)
        {
            var result = new List<UltraGridColumn>();
            foreach (var pd in props)
            {
                var col = Columns.Items.Find(c => string.Equals(c.Key, pd.Name, StringComparison.OrdinalIgnoreCase) && !result.Contains(c)) ?? new UltraGridColumn(pd.Name);
                col.pd = pd;
                result.Add(col);
            }
            foreach (var col in Columns.Items)
            {
                if (result.Contains(col)) continue;
                if (col.designerBound) continue;
                col.pd = null;
                result.Add(col);
            }
            Columns.Set(result);
        }
    }

    public class BandHeader
    {
        Appearance appearance;
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public string Caption { get; set; }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        readonly UltraGridBand band;
        internal List<UltraGridColumn> Items = new List<UltraGridColumn>();
        internal ColumnsCollection(UltraGridBand band) { this.band = band; }

        internal void Set(List<UltraGridColumn> columns)
        {
            Items = columns;
            for (int i = 0; i < Items.Count; i++) { Items[i].Band = band; Items[i].Index = i; }
        }

        public int Count { get { return Items.Count; } }
        public UltraGridColumn this[int index] { get { return Items[index]; } }
        public UltraGridColumn this[string key]
        {
            get
            {
                var c = Find(key);
                if (c == null) throw new ArgumentException("Key not found: " + key, nameof(key));
                return c;
            }
        }
        internal UltraGridColumn Find(string key) { return Items.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
        public bool Exists(string key) { return Find(key) != null; }
        public int IndexOf(string key) { var c = Find(key); return c == null ? -1 : c.Index; }

        /// <summary>Designer form: the columns of a band, before it is bound.</summary>
        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn c in columns) Items.Add(c);
            Set(Items);
        }

        /// <summary>Adds an unbound column after the others.</summary>
        public UltraGridColumn Add(string key) { return Add(key, key); }
        public UltraGridColumn Add(string key, string caption)
        {
            var c = new UltraGridColumn(key, Items.Count);
            c.Header.Caption = caption;
            Items.Add(c);
            Set(Items);
            band.Layout?.Owner.OnStructureChanged();
            return c;
        }

        public IEnumerator<UltraGridColumn> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ColumnHeader
    {
        Appearance appearance;
        internal ColumnHeader(UltraGridColumn column) { Column = column; VisiblePosition = -1; }
        public UltraGridColumn Column { get; }
        public string Caption { get; set; }
        public int VisiblePosition { get; set; }
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public string ToolTipText { get; set; }
    }

    public class RowLayoutColumnInfo
    {
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public Size PreferredCellSize { get; set; }
        public Size PreferredLabelSize { get; set; }
    }

    public class UltraGridColumn
    {
        internal PropertyDescriptor pd;
        internal readonly bool designerBound;
        Appearance cellAppearance, cellButtonAppearance;
        Type dataType;

        public UltraGridColumn(string key) { Key = key; designerBound = true; Header = new ColumnHeader(this); RowLayoutColumnInfo = new RowLayoutColumnInfo(); }
        public UltraGridColumn(string key, int unboundIndex) : this(key) { designerBound = unboundIndex < 0; }
        /// <summary>
        /// The sortIndex argument is ignored in this stub. In Infragistics, it gives the column's
        /// place among the band's sorted columns.
        /// </summary>
        public UltraGridColumn(string key, int unboundIndex, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden) : this(key, unboundIndex)
        {
            ValueList = valueList;
            SortIndicator = sortIndicator;
            Hidden = hidden;
        }

        public string Key { get; set; }
        public UltraGridBand Band { get; internal set; }
        public int Index { get; internal set; }
        public bool IsBound { get { return pd != null; } }
        public ColumnHeader Header { get; }
        public RowLayoutColumnInfo RowLayoutColumnInfo { get; }
        bool hidden;
        /// <summary>Shows or hides the column, also once the grid is shown.</summary>
        public bool Hidden
        {
            get { return hidden; }
            set
            {
                if (hidden == value) return;
                hidden = value;
                var owner = Band?.Layout?.Owner;
                if (owner != null) { owner.OnStructureChanged(); owner.ScheduleSync(); }
            }
        }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public int MaxLength { get; set; }
        public string MaskInput { get; set; }
        public string Format { get; set; }
        public ColumnStyle Style { get; set; }
        public Activation CellActivation { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public object EditorComponent { get; set; }
        public object ValueList { get; set; }
        public SortIndicator SortIndicator { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterOperatorLocation FilterOperatorLocation { get; set; }
        public object Tag { get; set; }
        public Appearance CellAppearance { get { return cellAppearance ?? (cellAppearance = new Appearance()); } set { cellAppearance = value; } }
        public Appearance CellButtonAppearance { get { return cellButtonAppearance ?? (cellButtonAppearance = new Appearance()); } set { cellButtonAppearance = value; } }
        public Type DataType { get { return dataType ?? pd?.PropertyType ?? typeof(object); } set { dataType = value; } }

        public override string ToString() { return Key; }

        internal bool IsCheckBox
        {
            get { return Style == ColumnStyle.CheckBox || Style == ColumnStyle.TriStateCheckBox || (Style == ColumnStyle.Default && EditorComponent == null && DataType == typeof(bool)); }
        }
        internal bool IsButton { get { return Style == ColumnStyle.Button || Style == ColumnStyle.EditButton; } }
        internal IValueDisplay Editor
        {
            get
            {
                // an UltraComboEditor as the column's editor gives the cells its items as their list
                var combo = EditorComponent as UltraWinEditors.UltraComboEditor;
                return (EditorComponent as IValueDisplay) ?? (combo != null ? new ValueListDisplay(combo.Items) : null)
                    ?? (ValueList as IValueDisplay) ?? (ValueList is ValueList ? new ValueListDisplay(((ValueList)ValueList).ValueListItems) : null);
            }
        }

        /// <summary>The text a cell shows for a value: through the column's editor or value list, else its format.</summary>
        internal string GetText(object value)
        {
            if (Loose.IsNull(value)) return "";
            var editor = Editor;
            if (editor != null) return editor.GetDisplayText(value);
            var f = value as IFormattable;
            if (!string.IsNullOrEmpty(Format) && f != null)
            {
                try { return f.ToString(Format, CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            if (value is DateTime && (Style == ColumnStyle.Date || Style == ColumnStyle.DropDownCalendar || Style == ColumnStyle.DateWithoutDropDown || Style == ColumnStyle.DateWithSpin))
                return ((DateTime)value).ToShortDateString();
            if (value is byte[] || value is Image) return "";
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>The value for the text a user typed into a cell of this column.</summary>
        internal object ParseText(string text)
        {
            var editor = Editor;
            object value;
            if (editor != null && editor.TryGetValue(text, out value)) return value;
            if (DataType == typeof(object) || DataType == typeof(string)) return text;
            return Loose.ChangeType(text, DataType, pd != null);
        }
    }

    /// <summary>An editor or list that shows a value as text (combos, value lists, masked editors).</summary>
    internal interface IValueDisplay
    {
        string GetDisplayText(object value);
        bool TryGetValue(string text, out object value);
        IEnumerable<string> DisplayTexts { get; }
    }

    internal class ValueListDisplay : IValueDisplay
    {
        readonly ValueListItemsCollection items;
        public ValueListDisplay(ValueListItemsCollection items) { this.items = items; }
        public string GetDisplayText(object value) { var i = items.FindByValue(value); return i != null ? i.DisplayText : Convert.ToString(value); }
        public bool TryGetValue(string text, out object value) { var i = items.FindByText(text); value = i?.DataValue; return i != null; }
        public IEnumerable<string> DisplayTexts { get { return items.Select(i => i.DisplayText); } }
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        readonly UltraGridLayout layout;
        internal List<UltraGridRow> Items = new List<UltraGridRow>();
        Dictionary<object, UltraGridRow> byObject = new Dictionary<object, UltraGridRow>();
        internal RowsCollection(UltraGridLayout layout, UltraGridRow parent) { this.layout = layout; ParentRow = parent; }

        static object KeyOf(object item) { var drv = item as DataRowView; return drv != null ? drv.Row : item; }

        internal void Set(List<UltraGridRow> rows)
        {
            Items = rows;
            byObject = new Dictionary<object, UltraGridRow>();
            foreach (var r in rows) if (r.ListObject != null) byObject[KeyOf(r.ListObject)] = r;
        }

        internal UltraGridRow FindByListObject(object item)
        {
            UltraGridRow r;
            return item != null && byObject.TryGetValue(KeyOf(item), out r) ? r : null;
        }

        List<UltraGridRow> List { get { if (ParentRow == null) layout.EnsureRows(); return Items; } }

        public UltraGridRow ParentRow { get; }

        /// <summary>The empty row at the bottom where a new row is typed, when the band allows adding.</summary>
        public UltraGridRow TemplateAddRow { get { if (ParentRow == null) layout.EnsureRows(); return ParentRow == null ? layout.Template : null; } }
        public int Count { get { return List.Count; } }
        public UltraGridRow this[int index] { get { return List[index]; } }
        public int VisibleRowCount { get { return List.Count(r => r.IsVisible); } }
        public UltraGridRow GetRowWithListIndex(int listIndex) { return List.Find(r => r.ListIndex == listIndex); }
        public IEnumerator<UltraGridRow> GetEnumerator() { return List.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraGridRow
    {
        readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();
        readonly Dictionary<UltraGridBand, RowsCollection> children = new Dictionary<UltraGridBand, RowsCollection>();
        Appearance appearance, cellAppearance;
        bool hidden;

        internal UltraGridRow(UltraGridBand band, object listObject, UltraGridRow parent)
        {
            Band = band;
            ListObject = listObject;
            ParentRow = parent;
            Cells = new CellsCollection(this);
        }

        internal UltraGridLayout Layout { get { return Band.Layout; } }
        internal DataGridViewRow view;

        public UltraGridBand Band { get; }
        public UltraGridRow ParentRow { get; }
        public object ListObject { get; internal set; }
        public int Index { get; internal set; }
        public int ListIndex { get; internal set; }
        public CellsCollection Cells { get; }
        public bool IsFilteredOut { get; internal set; }
        public bool IsAddRow { get; internal set; }
        public bool IsTemplateAddRow { get; internal set; }
        public bool DataChanged { get; internal set; }
        public object Tag { get; set; }
        public bool IsDataRow { get { return !IsTemplateAddRow; } }
        public bool IsActiveRow { get { return Layout.Owner.ActiveRow == this; } }
        public bool HasParent() { return ParentRow != null; }
        public bool Hidden { get { return hidden; } set { hidden = value; Layout.Owner.OnRowChanged(this); } }
        public bool Selected { get { return Layout.Owner.IsRowSelected(this); } set { Layout.Owner.SetRowSelected(this, value); } }
        internal bool IsVisible { get { return !hidden && !IsFilteredOut && (ParentRow == null || ParentRow.IsVisible); } }
        public int VisibleIndex { get { return Layout.AllRows().Where(r => r.IsVisible).ToList().IndexOf(this); } }

        public Appearance Appearance
        {
            get { if (appearance == null) { appearance = new Appearance(); appearance.Changed += (s, e) => Layout.Owner.OnRowChanged(this); } return appearance; }
            set { appearance = value; Layout.Owner.OnRowChanged(this); }
        }
        public Appearance CellAppearance
        {
            get { if (cellAppearance == null) { cellAppearance = new Appearance(); cellAppearance.Changed += (s, e) => Layout.Owner.OnRowChanged(this); } return cellAppearance; }
            set { cellAppearance = value; Layout.Owner.OnRowChanged(this); }
        }
        internal Appearance AppearanceIfAny { get { return appearance; } }
        internal Appearance CellAppearanceIfAny { get { return cellAppearance; } }

        internal UltraGridCell GetCell(UltraGridColumn column)
        {
            UltraGridCell c;
            if (!cells.TryGetValue(column, out c)) cells[column] = c = new UltraGridCell(this, column);
            return c;
        }
        internal IEnumerable<UltraGridCell> CreatedCells { get { return cells.Values; } }

        /// <summary>The rows under this one, per child band.</summary>
        public ChildBandsCollection ChildBands { get { return new ChildBandsCollection(this); } }

        internal RowsCollection ChildRows(UltraGridBand band)
        {
            RowsCollection r;
            if (!children.TryGetValue(band, out r)) children[band] = r = new RowsCollection(Layout, this);
            return r;
        }

        internal IEnumerable<UltraGridRow> WithDescendants()
        {
            yield return this;
            foreach (var c in children.Values) foreach (var r in c.Items) foreach (var x in r.WithDescendants()) yield return x;
        }

        public void Activate() { Layout.Owner.ActiveRow = this; }
        public bool Delete() { return Layout.Owner.DeleteRows(new[] { this }, false); }
        public bool Delete(bool displayPrompt) { return Layout.Owner.DeleteRows(new[] { this }, displayPrompt); }
        public void Refresh() { Layout.Owner.OnRowChanged(this); }

        /// <summary>Commits the row's pending changes to the data source.</summary>
        public bool Update()
        {
            if (!DataChanged && !IsAddRow) return true;
            if (!Layout.Owner.FireBeforeRowUpdate(this)) return false;
            var drv = ListObject as DataRowView;
            var edit = ListObject as IEditableObject;
            if (drv != null) drv.EndEdit();
            else if (edit != null) edit.EndEdit();
            DataChanged = false;
            IsAddRow = false;
            foreach (var c in cells.Values) c.dataChanged = false;
            Layout.Owner.FireAfterRowUpdate(this);
            return true;
        }

        /// <summary>Throws away the row's pending changes.</summary>
        public void CancelUpdate()
        {
            var edit = ListObject as IEditableObject;
            if (edit != null && (DataChanged || IsAddRow)) edit.CancelEdit();
            foreach (var c in cells.Values)
            {
                if (c.dataChanged && !c.Column.IsBound) c.unboundValue = c.originalValue;
                c.dataChanged = false;
            }
            DataChanged = false;
            if (IsAddRow) Layout.MarkRowsDirty();
            Layout.Owner.OnRowChanged(this);
        }

        internal object GetValue(UltraGridCell cell)
        {
            var grid = Layout.Owner as UltraGrid;
            if (grid != null && grid.Leaving == cell) return grid.LeavingValue;
            if (cell.Column.pd == null || IsTemplateAddRow) return cell.unboundValue;
            var drv = ListObject as DataRowView;
            if (drv != null && drv.Row.RowState == DataRowState.Detached && !drv.IsNew) return DBNull.Value;
            if (drv != null && drv.Row.RowState == DataRowState.Deleted) return DBNull.Value;
            return cell.Column.pd.GetValue(ListObject);
        }
    }

    public class UltraGridChildBand
    {
        internal UltraGridChildBand(UltraGridBand band, RowsCollection rows) { Band = band; Rows = rows; }
        public UltraGridBand Band { get; }
        public RowsCollection Rows { get; }
    }

    public class ChildBandsCollection
    {
        readonly UltraGridRow row;
        internal ChildBandsCollection(UltraGridRow row) { this.row = row; }
        IEnumerable<UltraGridBand> Bands { get { row.Layout.EnsureRows(); return row.Layout.Bands.Where(b => b.ParentBand == row.Band); } }
        public int Count { get { return Bands.Count(); } }
        public UltraGridChildBand this[int index] { get { var b = Bands.ElementAt(index); return new UltraGridChildBand(b, row.ChildRows(b)); } }
    }

    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        readonly UltraGridRow row;
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        public int Count { get { return row.Band.Columns.Count; } }
        public UltraGridCell this[int index] { get { return row.GetCell(row.Band.Columns[index]); } }
        public UltraGridCell this[string key] { get { return row.GetCell(row.Band.Columns[key]); } }
        public UltraGridCell this[UltraGridColumn column] { get { return row.GetCell(column); } }
        public bool Exists(string key) { return row.Band.Columns.Exists(key); }
        public IEnumerator<UltraGridCell> GetEnumerator() { return row.Band.Columns.Items.Select(c => row.GetCell(c)).ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraGridCell
    {
        internal object unboundValue, originalValue;
        internal bool dataChanged;
        Activation? activation;
        ColumnStyle? style;
        Appearance appearance;
        string toolTip;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }

        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        public UltraGridBand Band { get { return Row.Band; } }
        public object Value { get { return Row.GetValue(this); } set { Row.Layout.SetCellValue(this, value, true); } }
        public string Text { get { return (Row.Layout.Owner as UltraGrid)?.EditingText(this) ?? Column.GetText(Value); } }
        public object OriginalValue { get { return dataChanged ? originalValue : Value; } }
        public bool DataChanged { get { return dataChanged; } }
        public Activation Activation { get { return activation ?? Column.CellActivation; } set { activation = value; Row.Layout.Owner.OnRowChanged(Row); } }
        public ColumnStyle Style { get { return style ?? Column.Style; } set { style = value; Row.Layout.Owner.OnRowChanged(Row); } }
        public string ToolTipText { get { return toolTip; } set { toolTip = value; Row.Layout.Owner.OnRowChanged(Row); } }
        public object Tag { get; set; }
        public bool IsActiveCell { get { return Row.Layout.Owner.ActiveCell == this; } }
        public bool IsInEditMode { get { return IsActiveCell && (Row.Layout.Owner as UltraGrid)?.IsCurrentCellInEditMode == true; } }
        /// <summary>
        /// In this stub, selection is just activation: reading gives whether this is the active
        /// cell, and setting false does nothing. In Infragistics, a cell's selected state is kept
        /// apart from activation, and setting false deselects the cell.
        /// </summary>
        public bool Selected { get { return IsActiveCell; } set { if (value) Activate(); } }
        public Appearance Appearance
        {
            get { if (appearance == null) { appearance = new Appearance(); appearance.Changed += (s, e) => Row.Layout.Owner.OnRowChanged(Row); } return appearance; }
            set { appearance = value; Row.Layout.Owner.OnRowChanged(Row); }
        }
        internal Appearance AppearanceIfAny { get { return appearance; } }

        public void Activate() { Row.Layout.Owner.ActiveCell = this; }
        public void Refresh() { Row.Layout.Owner.OnRowChanged(Row); }

        /// <summary>Puts the cell's value back to what it was before the pending change.</summary>
        public bool CancelUpdate()
        {
            if (!dataChanged) return false;
            var old = originalValue;
            if (Column.pd != null) Column.pd.SetValue(Row.ListObject, Loose.ChangeType(old, Column.pd.PropertyType, Row.ListObject is DataRowView));
            else unboundValue = old;
            dataChanged = false;
            Row.Layout.Owner.OnRowChanged(Row);
            return true;
        }
    }

    public class FilterCondition
    {
        Regex like;
        public FilterCondition(FilterComparisionOperator comparisionOperator, object compareValue)
        {
            ComparisionOperator = comparisionOperator;
            CompareValue = compareValue;
        }
        public FilterComparisionOperator ComparisionOperator { get; }
        public object CompareValue { get; }

        /// <summary>Whether a cell passes the condition: text operators compare the shown text, case-insensitively.</summary>
        public bool MeetsCriteria(UltraGridCell cell)
        {
            string text = cell.Text ?? "";
            string operand = Loose.IsNull(CompareValue) ? "" : CompareValue.ToString();
            var ci = CultureInfo.CurrentCulture.CompareInfo;
            switch (ComparisionOperator)
            {
                case FilterComparisionOperator.Equals: return Loose.AreEqual(cell.Value, CompareValue) || string.Equals(text, operand, StringComparison.CurrentCultureIgnoreCase);
                case FilterComparisionOperator.NotEquals: return !(Loose.AreEqual(cell.Value, CompareValue) || string.Equals(text, operand, StringComparison.CurrentCultureIgnoreCase));
                case FilterComparisionOperator.LessThan: return Loose.Compare(cell.Value, CompareValue) < 0;
                case FilterComparisionOperator.LessThanOrEqualTo: return Loose.Compare(cell.Value, CompareValue) <= 0;
                case FilterComparisionOperator.GreaterThan: return Loose.Compare(cell.Value, CompareValue) > 0;
                case FilterComparisionOperator.GreaterThanOrEqualTo: return Loose.Compare(cell.Value, CompareValue) >= 0;
                case FilterComparisionOperator.Like: return Like(text, operand);
                case FilterComparisionOperator.NotLike: return !Like(text, operand);
                case FilterComparisionOperator.Match: return Regex.IsMatch(text, operand, RegexOptions.IgnoreCase);
                case FilterComparisionOperator.DoesNotMatch: return !Regex.IsMatch(text, operand, RegexOptions.IgnoreCase);
                case FilterComparisionOperator.StartsWith: return ci.IsPrefix(text, operand, CompareOptions.IgnoreCase);
                case FilterComparisionOperator.DoesNotStartWith: return !ci.IsPrefix(text, operand, CompareOptions.IgnoreCase);
                case FilterComparisionOperator.EndsWith: return ci.IsSuffix(text, operand, CompareOptions.IgnoreCase);
                case FilterComparisionOperator.DoesNotEndWith: return !ci.IsSuffix(text, operand, CompareOptions.IgnoreCase);
                case FilterComparisionOperator.Contains: return ci.IndexOf(text, operand, CompareOptions.IgnoreCase) >= 0;
                case FilterComparisionOperator.DoesNotContain: return ci.IndexOf(text, operand, CompareOptions.IgnoreCase) < 0;
                default: return true;
            }
        }

        /// <summary>Wildcard match: * any run of characters, ? one character, # one digit.</summary>
        bool Like(string text, string pattern)
        {
            if (like == null)
            {
                var sb = new System.Text.StringBuilder("^");
                foreach (char ch in pattern)
                {
                    if (ch == '*') sb.Append(".*");
                    else if (ch == '?') sb.Append('.');
                    else if (ch == '#') sb.Append("[0-9]");
                    else sb.Append(Regex.Escape(ch.ToString()));
                }
                like = new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            }
            return like.IsMatch(text);
        }
    }

    public class FilterConditionsCollection : IEnumerable<FilterCondition>
    {
        readonly ColumnFilter filter;
        readonly List<FilterCondition> items = new List<FilterCondition>();
        internal FilterConditionsCollection(ColumnFilter filter) { this.filter = filter; }
        public int Count { get { return items.Count; } }
        public FilterCondition this[int index] { get { return items[index]; } }
        public FilterCondition Add(FilterComparisionOperator comparisionOperator, object compareValue)
        {
            var c = new FilterCondition(comparisionOperator, compareValue);
            items.Add(c);
            filter.OnChanged();
            return c;
        }
        public void Add(FilterCondition condition) { items.Add(condition); filter.OnChanged(); }
        public void Clear() { items.Clear(); filter.OnChanged(); }
        public IEnumerator<FilterCondition> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ColumnFilter
    {
        readonly ColumnFiltersCollection owner;
        internal ColumnFilter(ColumnFiltersCollection owner, string key)
        {
            this.owner = owner;
            Key = key;
            FilterConditions = new FilterConditionsCollection(this);
        }
        internal string Key { get; }
        public UltraGridColumn Column { get { return owner.Band.Columns[Key]; } }
        public FilterConditionsCollection FilterConditions { get; }
        public FilterLogicalOperator LogicalOperator { get; set; }
        public void ClearFilterConditions() { FilterConditions.Clear(); }
        internal void OnChanged() { owner.OnChanged(); }

        internal bool Matches(UltraGridRow row)
        {
            if (FilterConditions.Count == 0) return true;
            var cell = row.Cells[Key];
            return LogicalOperator == FilterLogicalOperator.Or ? FilterConditions.Any(c => c.MeetsCriteria(cell)) : FilterConditions.All(c => c.MeetsCriteria(cell));
        }
    }

    public class ColumnFiltersCollection : IEnumerable<ColumnFilter>
    {
        readonly Dictionary<string, ColumnFilter> filters = new Dictionary<string, ColumnFilter>(StringComparer.OrdinalIgnoreCase);
        bool suspended;
        internal ColumnFiltersCollection(UltraGridBand band) { Band = band; }
        internal UltraGridBand Band { get; }
        public int Count { get { return filters.Count; } }
        public FilterLogicalOperator LogicalOperator { get; set; }
        public ColumnFilter this[string key]
        {
            get
            {
                ColumnFilter f;
                if (!filters.TryGetValue(key, out f)) filters[key] = f = new ColumnFilter(this, key);
                return f;
            }
        }
        public ColumnFilter this[UltraGridColumn column] { get { return this[column.Key]; } }
        public ColumnFilter this[int index] { get { return this[Band.Columns[index].Key]; } }

        public void ClearAllFilters()
        {
            suspended = true;
            foreach (var f in filters.Values) f.FilterConditions.Clear();
            suspended = false;
            OnChanged();
        }

        internal void OnChanged() { if (!suspended) Band.Layout?.OnFiltersChanged(); }

        internal bool Matches(UltraGridRow row)
        {
            var active = filters.Values.Where(f => f.FilterConditions.Count > 0 && Band.Columns.Exists(f.Key)).ToList();
            if (active.Count == 0) return true;
            return LogicalOperator == FilterLogicalOperator.Or ? active.Any(f => f.Matches(row)) : active.All(f => f.Matches(row));
        }

        public IEnumerator<ColumnFilter> GetEnumerator() { return filters.Values.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
