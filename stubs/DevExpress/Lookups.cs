// Stand-in for the DevExpress DateEdit, SearchLookUpEdit and the GridView that describes its drop-down, built on DateTimePicker and ComboBox.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    public class DateEditProperties : EditorProperties
    {
        public DateEditProperties(Action changed) : base(changed) { }
        public EditorProperties CalendarTimeProperties { get; } = new EditorProperties();
    }

    public class SearchLookUpEditProperties : EditorProperties
    {
        private object dataSource;
        public SearchLookUpEditProperties(Action changed) : base(changed) { }
        public object DataSource { get { return dataSource; } set { dataSource = value; Changed(); } }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public GridView PopupView { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A date picker whose EditValue may be empty (null); a date the user picks becomes the EditValue.</summary>
    public class DateEdit : DateTimePicker
    {
        private object editValue;
        private bool showing;

        public DateEdit()
        {
            Properties = new DateEditProperties(() => Properties.Appearance.ApplyTo(this));
            Format = DateTimePickerFormat.Short;
            Display(null);
        }

        public DateEditProperties Properties { get; }

        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; Display(value); }
        }

        private void Display(object value)
        {
            showing = true;
            // A value that is no date (null, empty text) leaves the box blank.
            if (value is DateTime date || DateTime.TryParse(Convert.ToString(value), out date))
            {
                Value = date;
                Format = DateTimePickerFormat.Short;
            }
            else
            {
                Format = DateTimePickerFormat.Custom;
                CustomFormat = " ";
            }
            showing = false;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (!showing)
            {
                editValue = Value.Date;
                Format = DateTimePickerFormat.Short;
            }
            base.OnValueChanged(e);
        }
    }

    /// <summary>A drop-down list over Properties.DataSource: it lists the PopupView's columns, shows DisplayMember and
    /// keeps ValueMember as EditValue. An EditValue set in code picks the row with that value (compared as text).</summary>
    public class SearchLookUpEdit : ComboBox
    {
        private object editValue;
        private bool filling;
        private IBindingList watched;

        public SearchLookUpEdit()
        {
            Properties = new SearchLookUpEditProperties(Fill);
            // The list has no search box: the DevExpress SearchLookUpEdit opens a grid popup with
            // a find panel that filters its rows by the text the user types, but this stub offers
            // only the plain Windows drop-down list.
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public SearchLookUpEditProperties Properties { get; }

        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; Pick(); }
        }

        private class Row
        {
            public object Value;
            public string Text;
            public string[] Cells;
            public override string ToString() { return Text; }
        }

        private void Fill()
        {
            Properties.Appearance.ApplyTo(this);
            var source = Properties.DataSource;
            if (source == null) return;
            IList list = ListBindingHelper.GetList(source) as IList;
            if (!ReferenceEquals(list, watched))
            {
                if (watched != null) watched.ListChanged -= ListChanged;
                watched = list as IBindingList;
                if (watched != null) watched.ListChanged += ListChanged;
            }
            var fields = ListBindingHelper.GetListItemProperties(source);
            var columns = Properties.PopupView == null ? new List<GridColumn>() : Properties.PopupView.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            filling = true;
            Items.Clear();
            if (list != null)
                foreach (object item in list)
                    Items.Add(new Row
                    {
                        Value = Read(fields, item, Properties.ValueMember),
                        Text = Convert.ToString(Read(fields, item, Properties.DisplayMember)),
                        Cells = columns.Select(c => Convert.ToString(Read(fields, item, c.FieldName))).ToArray()
                    });
            filling = false;
            Pick();
        }

        private static object Read(PropertyDescriptorCollection fields, object item, string name)
        {
            var field = string.IsNullOrEmpty(name) ? null : fields.Find(name, true);
            return field == null ? item : field.GetValue(item);
        }

        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!filling) Fill();
        }

        private void Pick()
        {
            filling = true;
            string wanted = Convert.ToString(editValue);
            SelectedIndex = Items.Cast<Row>().ToList().FindIndex(r => Convert.ToString(r.Value) == wanted);
            filling = false;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!filling && SelectedItem is Row row) editValue = row.Value;
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            if (Items.Count == 0) Fill();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                var row = (Row)Items[e.Index];
                bool inEditBox = (e.State & DrawItemState.ComboBoxEdit) != 0 || row.Cells.Length == 0;
                string[] texts = inEditBox ? new[] { row.Text } : row.Cells;
                int width = e.Bounds.Width / texts.Length;
                for (int i = 0; i < texts.Length; i++)
                    TextRenderer.DrawText(e.Graphics, texts[i], e.Font, new Rectangle(e.Bounds.X + i * width, e.Bounds.Y, width, e.Bounds.Height),
                        e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Describes the columns that a SearchLookUpEdit's drop-down lists.</summary>
    public class GridView : Component, ISupportInitialize
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string Name { get; set; }
        public SelectionOptions OptionsSelection { get; } = new SelectionOptions();
        public ViewOptions OptionsView { get; } = new ViewOptions();
        public void BeginInit() { }
        public void EndInit() { }

        public class SelectionOptions { public bool EnableAppearanceFocusedCell { get; set; } = true; }
        public class ViewOptions { public bool ShowGroupPanel { get; set; } = true; }
    }
}
