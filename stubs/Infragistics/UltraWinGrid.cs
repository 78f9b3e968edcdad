// Stand-in for the third-party control suite's grid and grid combo (namespace
// Infragistics.Win.UltraWinGrid): UltraGrid is a DataGridView laid out from the designer's first
// band, with the before-delete / before-insert events; UltraCombo is a drop-down list of a table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum ViewStyle
    {
        SingleBand,
        MultiBand
    }

    public enum ViewStyleBand
    {
        Vertical,
        Horizontal,
        OutlookGroupBy
    }

    public enum HeaderClickAction
    {
        Default,
        Select,
        SortSingle,
        SortMulti
    }

    public enum UltraComboStyle
    {
        Default,
        DropDown,
        DropDownList
    }

    public enum UltraGridAction
    {
        EnterEditMode,
        ExitEditMode,
        DeleteRows,
        AddRow
    }

    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);

    public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(DataGridViewRow[] rows)
        {
            Rows = rows;
            DisplayPromptMsg = true;
        }

        public DataGridViewRow[] Rows { get; private set; }
        public bool DisplayPromptMsg { get; set; }
    }

    public class BeforeRowInsertEventArgs : CancelEventArgs
    {
    }

    public class GridColumnHeader
    {
        public int VisiblePosition { get; set; }
    }

    public class UltraGridColumn
    {
        public UltraGridColumn(string key)
        {
            Key = key;
            Header = new GridColumnHeader();
        }

        public string Key { get; private set; }
        public GridColumnHeader Header { get; private set; }
        public bool Hidden { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
    }

    public class UltraGridOverride
    {
        public HeaderClickAction HeaderClickAction { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly List<UltraGridColumn> items = new List<UltraGridColumn>();

        public int Count
        {
            get { return items.Count; }
        }

        public UltraGridColumn this[int index]
        {
            get { return items[index]; }
        }

        public UltraGridColumn this[string key]
        {
            get { return Find(key); }
        }

        public void Add(UltraGridColumn column)
        {
            items.Add(column);
        }

        public void AddRange(object[] columns)
        {
            items.AddRange(columns.OfType<UltraGridColumn>());
        }

        public bool Exists(string key)
        {
            return Find(key) != null;
        }

        internal UltraGridColumn Find(string key)
        {
            return items.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator<UltraGridColumn> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraGridBand
    {
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            Columns = new ColumnsCollection();
            Override = new UltraGridOverride();
            ColHeadersVisible = true;
        }

        public string Key { get; private set; }
        public ColumnsCollection Columns { get; private set; }
        public UltraGridOverride Override { get; private set; }
        public bool ColHeadersVisible { get; set; }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        private readonly List<UltraGridBand> items = new List<UltraGridBand>();
        private readonly Action changed;

        internal BandsCollection(Action changed)
        {
            this.changed = changed;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public UltraGridBand this[int index]
        {
            get { return items[index]; }
        }

        public UltraGridBand this[string key]
        {
            get { return items.FirstOrDefault(b => b.Key == key); }
        }

        public void Add(UltraGridBand band)
        {
            items.Add(band);
            changed?.Invoke();
        }

        public IEnumerator<UltraGridBand> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraGridLayout
    {
        internal UltraGridLayout(Action bandsChanged)
        {
            Bands = new BandsCollection(bandsChanged);
            Override = new UltraGridOverride();
        }

        public BandsCollection Bands { get; private set; }

        // The designers fill the bands through this name.
        public BandsCollection BandsSerializer
        {
            get { return Bands; }
        }

        public UltraGridOverride Override { get; private set; }
        public int MaxBandDepth { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public class UltraGrid : DataGridView
    {
        private readonly UltraGridLayout layout;
        private bool raisingInsert;
        private bool insertAllowed;

        public UltraGrid()
        {
            layout = new UltraGridLayout(ApplyLayout);
            // The Delete key is handled here so BeforeRowsDeleted can refuse it.
            AllowUserToDeleteRows = false;
            RowHeadersWidth = 24;
            BackgroundColor = SystemColors.Window;
        }

        public UltraGridLayout DisplayLayout
        {
            get { return layout; }
        }

        // Raised before the user's delete of the selected rows (or the current row); Cancel keeps them.
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;

        // Raised before the user's edit of the add-new row makes a row; Cancel adds nothing.
        public event BeforeRowInsertEventHandler BeforeRowInsert;

        // Shows the bound columns as the first band says: its order, its hidden columns, the others hidden.
        public void ApplyLayout()
        {
            if (layout.Bands.Count == 0 || layout.Bands[0].Columns.Count == 0 || Columns.Count == 0)
            {
                return;
            }
            ColumnsCollection band = layout.Bands[0].Columns;
            var listed = new List<KeyValuePair<int, DataGridViewColumn>>();
            var others = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn col in Columns)
            {
                string key = string.IsNullOrEmpty(col.DataPropertyName) ? col.Name : col.DataPropertyName;
                UltraGridColumn bandCol = band.Find(key);
                if (bandCol == null)
                {
                    col.Visible = false;
                    others.Add(col);
                    continue;
                }
                col.HeaderText = bandCol.Key;
                col.Visible = !bandCol.Hidden;
                listed.Add(new KeyValuePair<int, DataGridViewColumn>(bandCol.Header.VisiblePosition, col));
            }
            int position = 0;
            foreach (DataGridViewColumn col in listed.OrderBy(p => p.Key).Select(p => p.Value).Concat(others))
            {
                col.DisplayIndex = position++;
            }
        }

        public bool PerformAction(UltraGridAction action)
        {
            switch (action)
            {
                case UltraGridAction.EnterEditMode:
                    if (CurrentCell == null && !MoveToCell(Rows.Count > 0 ? 0 : -1, -1))
                    {
                        return false;
                    }
                    return BeginEdit(true);
                case UltraGridAction.ExitEditMode:
                    return EndEdit();
                case UltraGridAction.DeleteRows:
                    return DeleteRowsByUser();
                case UltraGridAction.AddRow:
                    // The same path as the user starting to type in the add-new row.
                    int column = CurrentCell != null ? CurrentCell.ColumnIndex : -1;
                    return NewRowIndex >= 0 && MoveToCell(NewRowIndex, column) && BeginEdit(true);
            }
            return false;
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            ApplyLayout();
            base.OnDataBindingComplete(e);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && e.Modifiers == Keys.None && !IsCurrentCellInEditMode)
            {
                DeleteRowsByUser();
                return true;
            }
            return base.ProcessDataGridViewKey(e);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (!insertAllowed && e.RowIndex >= 0 && e.RowIndex == NewRowIndex)
            {
                // A handler may rebind the grid, which the grid refuses in the middle of its own
                // edit: cancel this edit first, then ask.
                e.Cancel = true;
                if (!raisingInsert)
                {
                    RaiseBeforeRowInsert(e.ColumnIndex);
                }
                return;
            }
            base.OnCellBeginEdit(e);
        }

        private void RaiseBeforeRowInsert(int column)
        {
            var args = new BeforeRowInsertEventArgs();
            raisingInsert = true;
            try
            {
                BeforeRowInsert?.Invoke(this, args);
            }
            finally
            {
                raisingInsert = false;
            }
            if (args.Cancel || NewRowIndex < 0)
            {
                return;
            }
            insertAllowed = true;
            try
            {
                if (MoveToCell(NewRowIndex, column))
                {
                    BeginEdit(true);
                }
            }
            finally
            {
                insertAllowed = false;
            }
        }

        private bool MoveToCell(int row, int column)
        {
            if (row < 0 || row >= Rows.Count)
            {
                return false;
            }
            if (column < 0 || column >= Columns.Count || !Columns[column].Visible)
            {
                DataGridViewColumn first = Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                if (first == null)
                {
                    return false;
                }
                column = first.Index;
            }
            if (CurrentCell == null || CurrentCell.RowIndex != row || CurrentCell.ColumnIndex != column)
            {
                CurrentCell = Rows[row].Cells[column];
            }
            return CurrentCell != null;
        }

        private bool DeleteRowsByUser()
        {
            List<DataGridViewRow> rows = SelectedRows.Cast<DataGridViewRow>()
                .Where(r => !r.IsNewRow).OrderBy(r => r.Index).ToList();
            if (rows.Count == 0 && CurrentRow != null && !CurrentRow.IsNewRow)
            {
                rows.Add(CurrentRow);
            }
            if (rows.Count == 0)
            {
                return false;
            }
            var args = new BeforeRowsDeletedEventArgs(rows.ToArray());
            BeforeRowsDeleted?.Invoke(this, args);
            if (args.Cancel)
            {
                return false;
            }
            var bound = rows.Select(r => r.DataBoundItem).ToList();
            foreach (object item in bound)
            {
                var view = item as DataRowView;
                if (view != null && view.Row.RowState != DataRowState.Detached)
                {
                    view.Delete();
                }
            }
            foreach (DataGridViewRow row in rows.Where(r => !(r.DataBoundItem is DataRowView)))
            {
                if (row.DataGridView == this && row.Index >= 0)
                {
                    Rows.Remove(row);
                }
            }
            return true;
        }
    }

    public class UltraCombo : UserControl, ISupportInitialize
    {
        private readonly ComboBox box;
        private readonly UltraGridLayout layout = new UltraGridLayout(null);
        private object dataSource;
        private IBindingList boundList;
        private string valueMember;
        private string displayMember;
        private object value;
        private bool readOnly;
        private int codeChange;

        private class Item
        {
            public object Value;
            public string Text;

            public override string ToString()
            {
                return Text;
            }
        }

        public UltraCombo()
        {
            box = new ComboBox();
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Dock = DockStyle.Fill;
            box.SelectedIndexChanged += BoxSelectedIndexChanged;
            Controls.Add(box);
            Size = new Size(150, box.Height);
        }

        public event EventHandler ValueChanged;

        // Raised only when the user picks an item.
        public event EventHandler RowSelected;

        public UltraGridLayout DisplayLayout
        {
            get { return layout; }
        }

        public UltraComboStyle DropDownStyle { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }

        // A DataTable or a DataView (or any list whose items have the members as properties).
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (boundList != null)
                {
                    boundList.ListChanged -= ListChanged;
                }
                dataSource = value;
                var table = value as DataTable;
                boundList = (table != null ? table.DefaultView : value) as IBindingList;
                if (boundList != null)
                {
                    boundList.ListChanged += ListChanged;
                }
                Fill();
            }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set
            {
                valueMember = value;
                Fill();
            }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set
            {
                displayMember = value;
                Fill();
            }
        }

        public object Value
        {
            get { return value; }
            set { SetValue(value, false); }
        }

        public override string Text
        {
            get
            {
                if (box == null)
                {
                    return base.Text;
                }
                var item = box.SelectedItem as Item;
                return item != null ? item.Text : Convert.ToString(value);
            }
            set
            {
                if (box == null)
                {
                    base.Text = value;
                    return;
                }
                Item item = box.Items.Cast<Item>()
                    .FirstOrDefault(i => string.Equals(i.Text, value, StringComparison.OrdinalIgnoreCase));
                if (item != null)
                {
                    SetValue(item.Value, false);
                }
                else if (string.IsNullOrEmpty(value))
                {
                    SetValue(null, false);
                }
            }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                box.Enabled = !value;
            }
        }

        // The first of the columns becomes what the list shows.
        public void SetColumnFilter(string[] columns)
        {
            if (columns != null && columns.Length > 0)
            {
                DisplayMember = columns[0];
            }
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }

        protected virtual void OnRowSelected(EventArgs e)
        {
            RowSelected?.Invoke(this, e);
        }

        private void SetValue(object newValue, bool byUser)
        {
            if (newValue is DBNull)
            {
                newValue = null;
            }
            bool changed = !SameValue(value, newValue);
            value = newValue;
            SelectItemOf(newValue);
            if (changed)
            {
                OnValueChanged(EventArgs.Empty);
            }
            if (byUser)
            {
                OnRowSelected(EventArgs.Empty);
            }
        }

        private static bool SameValue(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == null && b == null;
            }
            return a.Equals(b) || string.Equals(Convert.ToString(a), Convert.ToString(b));
        }

        private void SelectItemOf(object v)
        {
            int index = -1;
            for (int i = 0; v != null && i < box.Items.Count; i++)
            {
                if (SameValue(((Item)box.Items[i]).Value, v))
                {
                    index = i;
                    break;
                }
            }
            if (box.SelectedIndex != index)
            {
                codeChange++;
                try
                {
                    box.SelectedIndex = index;
                }
                finally
                {
                    codeChange--;
                }
            }
        }

        private void BoxSelectedIndexChanged(object sender, EventArgs e)
        {
            var item = box.SelectedItem as Item;
            if (codeChange == 0 && item != null && !readOnly)
            {
                SetValue(item.Value, true);
            }
        }

        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            Fill();
        }

        private void Fill()
        {
            var list = (dataSource is DataTable ? ((DataTable)dataSource).DefaultView : dataSource) as IEnumerable;
            string shown = string.IsNullOrEmpty(displayMember) ? valueMember : displayMember;
            codeChange++;
            try
            {
                box.BeginUpdate();
                box.Items.Clear();
                if (list != null)
                {
                    foreach (object row in list)
                    {
                        object v = Field(row, valueMember);
                        box.Items.Add(new Item { Value = v, Text = Convert.ToString(Field(row, shown) ?? v) });
                    }
                }
                box.EndUpdate();
                SelectItemOf(value);
            }
            finally
            {
                codeChange--;
            }
        }

        private static object Field(object row, string member)
        {
            if (string.IsNullOrEmpty(member))
            {
                return null;
            }
            PropertyDescriptor prop = TypeDescriptor.GetProperties(row).Find(member, true);
            object v = prop != null ? prop.GetValue(row) : null;
            return v is DBNull ? null : v;
        }
    }
}
