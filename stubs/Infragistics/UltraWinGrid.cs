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
        SortSingle
    }

    public enum UltraComboStyle
    {
        DropDown,
        DropDownList
    }

    public enum UltraGridAction
    {
        EnterEditMode,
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
        }

        public DataGridViewRow[] Rows { get; }
        public bool DisplayPromptMsg { get; set; } = true;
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
        }

        public string Key { get; }
        public GridColumnHeader Header { get; } = new GridColumnHeader();
        public bool Hidden { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
    }

    public class UltraGridOverride
    {
        public HeaderClickAction HeaderClickAction { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
    }

    public class ColumnsCollection : KeyedItems<UltraGridColumn>
    {
        internal ColumnsCollection() : base(c => c.Key)
        {
        }

        public void AddRange(object[] columns)
        {
            base.AddRange(columns.OfType<UltraGridColumn>().ToArray());
        }

        internal UltraGridColumn Find(string key)
        {
            return this.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class UltraGridBand
    {
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
        }

        public string Key { get; }
        public ColumnsCollection Columns { get; } = new ColumnsCollection();
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public bool ColHeadersVisible { get; set; } = true;
    }

    public class BandsCollection : KeyedItems<UltraGridBand>
    {
        private readonly Action changed;

        internal BandsCollection(Action changed) : base(b => b.Key)
        {
            this.changed = changed;
        }

        public override UltraGridBand Add(UltraGridBand band)
        {
            base.Add(band);
            changed?.Invoke();
            return band;
        }
    }

    public class UltraGridLayout
    {
        internal UltraGridLayout(Action bandsChanged)
        {
            Bands = new BandsCollection(bandsChanged);
        }

        public BandsCollection Bands { get; }
        public BandsCollection BandsSerializer => Bands;
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public int MaxBandDepth { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public class UltraGrid : DataGridView
    {
        private bool insertPending;
        private bool rowsCheckPending;
        private CurrencyManager watched;
        // Counts the rebindings and the changes of the rows (not of their values).
        private int rowsRebuilt;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(ApplyLayout);
            // The Delete key is handled here, so that BeforeRowsDeleted can refuse it.
            AllowUserToDeleteRows = false;
            RowHeadersWidth = 24;
            BackgroundColor = SystemColors.Window;
        }

        public UltraGridLayout DisplayLayout { get; }

        // The column of the cell that the user last made current, by a click or a key.
        internal string UserColumn { get; private set; }

        // Raised before the user's delete of the selected rows (else the current row).
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;

        // Raised before the user's add of a row (starting to edit the add-new row, or clicking in it).
        public event BeforeRowInsertEventHandler BeforeRowInsert;

        // Shows the bound columns as the first band says: its order and hidden columns; the columns
        // it does not list are hidden. Runs after each binding.
        public void ApplyLayout()
        {
            ColumnsCollection band = DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0].Columns : null;
            if (band == null || band.Count == 0 || Columns.Count == 0)
            {
                return;
            }
            var listed = new List<KeyValuePair<int, DataGridViewColumn>>();
            var others = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn col in Columns)
            {
                UltraGridColumn bandCol = band.Find(string.IsNullOrEmpty(col.DataPropertyName) ? col.Name : col.DataPropertyName);
                col.Visible = bandCol != null && !bandCol.Hidden;
                if (bandCol == null)
                {
                    others.Add(col);
                    continue;
                }
                col.HeaderText = bandCol.Key;
                listed.Add(new KeyValuePair<int, DataGridViewColumn>(bandCol.Header.VisiblePosition, col));
            }
            // Mono's grid renumbers the display indexes after each change, breaking ties at random:
            // there each column in turn is sent past the last one.
            bool mono = Type.GetType("Mono.Runtime") != null;
            int position = 0;
            foreach (DataGridViewColumn col in listed.OrderBy(p => p.Key).Select(p => p.Value).Concat(others))
            {
                col.DisplayIndex = mono ? Columns.Count : position++;
            }
        }

        // DeleteRows and AddRow do what the user's Delete key and starting to edit the add-new row do
        // (AddRow raises BeforeRowInsert at once; the user's edit raises it from the message loop).
        public bool PerformAction(UltraGridAction action)
        {
            switch (action)
            {
                case UltraGridAction.EnterEditMode:
                    // On a row the screen has added (New), the edit starts in the first shown column.
                    DataRowView added = CurrentRow == null ? null : CurrentRow.DataBoundItem as DataRowView;
                    if (added != null && added.Row.RowState == DataRowState.Added && MoveToCell(CurrentRow.Index, -1))
                    {
                        NoteUserColumn();
                    }
                    return (CurrentCell != null || MoveToCell(0, -1)) && BeginEdit(true);
                case UltraGridAction.DeleteRows:
                    return DeleteRowsByUser();
                case UltraGridAction.AddRow:
                    return RaiseBeforeRowInsert(CurrentCell != null ? CurrentCell.ColumnIndex : -1);
            }
            return false;
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            CurrencyManager manager = BoundManager();
            if (manager != watched)
            {
                if (watched != null)
                {
                    watched.ListChanged -= ManagerListChanged;
                }
                watched = manager;
                if (watched != null)
                {
                    watched.ListChanged += ManagerListChanged;
                }
            }
            ApplyLayout();
            base.OnDataBindingComplete(e);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // The key that starts an edit by typing comes here too, once the edit has begun: it commits nothing.
            if (e.KeyCode != Keys.Escape && !(CurrentCell != null && CurrentCell.KeyEntersEditMode(e)) && !CommitUserEdit(true))
            {
                return true;
            }
            if (e.KeyCode == Keys.Delete && e.Modifiers == Keys.None && !IsCurrentCellInEditMode)
            {
                DeleteRowsByUser();
                return true;
            }
            bool across = (e.KeyCode == Keys.Tab && !e.Control) || ((e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) && e.Modifiers == Keys.None);
            bool handled = across ? MoveAcross(e.KeyCode == Keys.Left || e.Shift ? -1 : 1, e.KeyCode == Keys.Tab) : base.ProcessDataGridViewKey(e);
            // Mono's grid drops the editor that had the focus on Escape without giving the focus back.
            if (e.KeyCode == Keys.Escape && !Focused)
            {
                Focus();
            }
            NoteUserColumn();
            return handled;
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (IsTemplateRow(e.RowIndex))
            {
                // The add-new row itself is never edited: starting to is asking for a row.
                e.Cancel = true;
                RequestInsert(e.ColumnIndex);
                return;
            }
            base.OnCellBeginEdit(e);
        }

        // A click commits the cell being edited first; a click on a row selector makes that row
        // current, as a click on one of its cells does.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!CommitUserEdit(true))
            {
                return;
            }
            base.OnMouseDown(e);
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.RowHeader && !IsTemplateRow(hit.RowIndex))
            {
                MoveToCell(hit.RowIndex, CurrentCell != null ? CurrentCell.ColumnIndex : -1);
            }
            NoteUserColumn();
        }

        protected override void OnLeave(EventArgs e)
        {
            CommitUserEdit(false);
            base.OnLeave(e);
        }

        // Mono's grid may still name the cell that it moved to from a removed row when that row's
        // place is gone too: there is nothing left to leave.
        protected override void OnCellLeave(DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.RowIndex < Rows.Count && e.ColumnIndex < Rows.SharedRow(e.RowIndex).Cells.Count)
            {
                base.OnCellLeave(e);
            }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            rowsRebuilt++;
            base.OnDataSourceChanged(e);
        }

        // A click in the add-new row counts as starting to edit it.
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);
            if (e.Button == MouseButtons.Left && e.ColumnIndex >= 0 && IsTemplateRow(e.RowIndex))
            {
                RequestInsert(e.ColumnIndex);
            }
        }

        // Mono's grid calls this whenever the add-new row becomes current (even by binding), to add a
        // data row at once, which breaks when that row is current: nothing is added before the user
        // starts to edit the row and BeforeRowInsert allows it.
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
        }

        private bool IsTemplateRow(int index)
        {
            return index >= 0 && index == NewRowIndex && Rows[index].DataBoundItem == null;
        }

        // Handlers may rebind the grid, which the grid's own code does not survive in the middle of
        // moving the current cell: ask from the message loop, once the grid is done.
        private void RequestInsert(int column)
        {
            if (insertPending)
            {
                return;
            }
            insertPending = true;
            if (!IsHandleCreated)
            {
                RaiseBeforeRowInsert(column);
                return;
            }
            BeginInvoke((MethodInvoker)(() =>
            {
                if (!IsDisposed)
                {
                    RaiseBeforeRowInsert(column);
                }
            }));
        }

        private bool RaiseBeforeRowInsert(int column)
        {
            var args = new BeforeRowInsertEventArgs();
            insertPending = true;
            try
            {
                BeforeRowInsert?.Invoke(this, args);
            }
            finally
            {
                insertPending = false;
            }
            CurrencyManager manager = BoundManager();
            var list = manager != null ? manager.List as IBindingList : null;
            if (args.Cancel || list == null || !list.AllowNew)
            {
                // Leave the add-new row, so that typing on does not ask again.
                if (CurrentCell != null && IsTemplateRow(CurrentCell.RowIndex))
                {
                    MoveToCell(CurrentCell.RowIndex - 1, CurrentCell.ColumnIndex);
                }
                return false;
            }
            manager.AddNew();
            if (MoveToCell(manager.Position, column))
            {
                BeginEdit(true);
            }
            return true;
        }

        private CurrencyManager BoundManager()
        {
            return DataSource != null && BindingContext != null
                ? BindingContext[DataSource, DataMember ?? ""] as CurrencyManager : null;
        }

        // Mono's grid shows a committed new row twice (the list reports it added twice): rebuild
        // the rows when they outnumber the list's.
        private void ManagerListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged)
            {
                rowsRebuilt++;
            }
            if (e.ListChangedType != ListChangedType.ItemAdded || !IsHandleCreated || rowsCheckPending)
            {
                return;
            }
            rowsCheckPending = true;
            BeginInvoke((MethodInvoker)(() =>
            {
                rowsCheckPending = false;
                int dataRows = Rows.Count - (IsTemplateRow(NewRowIndex) ? 1 : 0);
                if (!IsDisposed && watched != null && dataRows > watched.Count && !IsCurrentCellInEditMode)
                {
                    watched.Refresh();
                }
            }));
        }

        // Commits the cell being edited before the user's key, click, tool or leaving goes on, with the grid
        // out of edit mode: the handlers may refuse the value or rebuild the rows, which the grid's
        // own commit does not survive (it commits again on each rebinding). False when they refused
        // or rebuilt the rows: the key or click then ends there.
        internal bool CommitUserEdit(bool refocus)
        {
            DataGridViewCell cell = IsCurrentCellInEditMode ? CurrentCell : null;
            CurrencyManager manager = BoundManager();
            object item = cell == null ? null : cell.OwningRow.DataBoundItem;
            PropertyDescriptor property = item == null || manager == null ? null : manager.GetItemProperties().Find(cell.OwningColumn.DataPropertyName, true);
            if (property == null || property.IsReadOnly)
            {
                return true;
            }
            int column = cell.ColumnIndex;
            int row = cell.RowIndex;
            int rebuilt = rowsRebuilt;
            try
            {
                object value = cell.ParseFormattedValue(cell.EditedFormattedValue, cell.InheritedStyle, null, null);
                CancelEdit();
                if (refocus)
                {
                    Focus();
                }
                if (Convert.ToString(value) != Convert.ToString(property.GetValue(item)))
                {
                    property.SetValue(item, value);
                }
            }
            catch (Exception ex)
            {
                CancelEdit();
                OnDataError(false, new DataGridViewDataErrorEventArgs(ex, column, cell.RowIndex, DataGridViewDataErrorContexts.Commit));
                return false;
            }
            if (rowsRebuilt != rebuilt || cell.DataGridView != this)
            {
                return false;
            }
            OnCellEndEdit(new DataGridViewCellEventArgs(column, row));
            return true;
        }

        // Tab and the side arrows go to the next shown column in display order (Mono's grid steps by
        // display index and, on a hidden column, takes the next shown one by collection index);
        // Tab goes on to the next row.
        private bool MoveAcross(int step, bool wrap)
        {
            if (CurrentCell == null)
            {
                return false;
            }
            List<DataGridViewColumn> shown = ShownColumns().ToList();
            int column = shown.IndexOf(CurrentCell.OwningColumn) + step;
            int row = CurrentCell.RowIndex;
            if (column < 0 || column >= shown.Count)
            {
                if (!wrap || row + step < 0 || row + step >= Rows.Count)
                {
                    return false;
                }
                row += step;
                column = step > 0 ? 0 : shown.Count - 1;
            }
            CurrentCell = Rows[row].Cells[shown[column].Index];
            return true;
        }

        // The shown columns in display order. (Mono's Columns.GetFirstColumn always answers null.)
        internal IEnumerable<DataGridViewColumn> ShownColumns()
        {
            return Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex);
        }

        private void NoteUserColumn()
        {
            if (CurrentCell != null)
            {
                UserColumn = CurrentCell.OwningColumn.DataPropertyName;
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
                DataGridViewColumn first = ShownColumns().FirstOrDefault();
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
                .Where(r => !IsTemplateRow(r.Index)).OrderBy(r => r.Index).ToList();
            if (rows.Count == 0 && CurrentRow != null && !IsTemplateRow(CurrentRow.Index))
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
            foreach (object item in rows.Select(r => r.DataBoundItem).ToList())
            {
                var view = item as DataRowView;
                if (view != null && view.Row.RowState != DataRowState.Detached)
                {
                    view.Delete();
                }
            }
            foreach (DataGridViewRow row in rows.Where(r => DataSource == null && r.DataGridView == this))
            {
                Rows.Remove(row);
            }
            return true;
        }
    }

    public class UltraCombo : UserControl, ISupportInitialize
    {
        private readonly ComboBox box = new ComboBox();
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
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Dock = DockStyle.Fill;
            box.SelectedIndexChanged += BoxSelectedIndexChanged;
            Controls.Add(box);
            Size = new Size(150, box.Height);
        }

        // Only when the user picks an item.
        public event EventHandler RowSelected;

        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout(null);
        public UltraComboStyle DropDownStyle { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }

        // A DataTable or DataView (or a list whose items have the members as properties).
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
                boundList = (value is DataTable ? ((DataTable)value).DefaultView : value) as IBindingList;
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
            set { valueMember = value; Fill(); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value; Fill(); }
        }

        // The value member of the chosen item; null when none.
        public object Value
        {
            get { return value; }
            set { SetValue(value, false); }
        }

        // Refuses the user's picking.
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; box.Enabled = !value; }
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

        protected virtual void OnRowSelected(EventArgs e)
        {
            RowSelected?.Invoke(this, e);
        }

        private void SetValue(object newValue, bool byUser)
        {
            newValue = newValue is DBNull ? null : newValue;
            value = newValue;
            SelectItemOf(newValue);
            if (byUser)
            {
                OnRowSelected(EventArgs.Empty);
            }
        }

        private static bool SameValue(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            return a.Equals(b) || Convert.ToString(a) == Convert.ToString(b);
        }

        private void SelectItemOf(object v)
        {
            int index = box.Items.Cast<Item>().ToList().FindIndex(i => v != null && SameValue(i.Value, v));
            if (box.SelectedIndex != index)
            {
                codeChange++;
                box.SelectedIndex = index;
                codeChange--;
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
            box.BeginUpdate();
            box.Items.Clear();
            foreach (object row in list ?? new object[0])
            {
                object v = Field(row, valueMember);
                box.Items.Add(new Item { Value = v, Text = Convert.ToString(Field(row, shown) ?? v) });
            }
            box.EndUpdate();
            codeChange--;
            SelectItemOf(value);
        }

        private static object Field(object row, string member)
        {
            PropertyDescriptor prop = string.IsNullOrEmpty(member) ? null : TypeDescriptor.GetProperties(row).Find(member, true);
            object v = prop != null ? prop.GetValue(row) : null;
            return v is DBNull ? null : v;
        }
    }
}
