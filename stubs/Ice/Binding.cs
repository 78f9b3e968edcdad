// Stand-in for the client framework's binding of controls and grids to views: a control shows
// its "View.Column" on the view's current row and writes a changed value back when the user
// leaves it; row rules decide what is read-only, disabled or invisible.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.ExtendedProps;

namespace Ice.Lib.Framework
{
    /// <summary>
    /// Attach hooks each bound control's change event to WriteBack, which writes a differing value
    /// to the view's current row. A refusal (UIException) is dropped silently and other exceptions
    /// are shown, then the bindings are refreshed and the control redrawn. The static showing flag
    /// makes WriteBack ignore events that Show raises while it fills controls. ApplyStyles turns
    /// the row-rule styles into read-only, enabled and visible states. EpiUltraGrid uses its own
    /// syncing flag in the same way, so that only the user's cell moves call UserMovedTo. It sorts
    /// a copy of the view, so the bound view's row order and current row stay as they are.
    /// </summary>
    internal static class Binder
    {
        private static bool showing;

        public static string BindingOf(Control control)
        {
            if (control is EpiTextBox) return ((EpiTextBox)control).EpiBinding;
            if (control is EpiCheckBox) return ((EpiCheckBox)control).EpiBinding;
            if (control is EpiRadioButton) return ((EpiRadioButton)control).EpiBinding;
            if (control is EpiButton) return ((EpiButton)control).EpiBinding;
            if (control is EpiUltraCombo) return ((EpiUltraCombo)control).EpiBinding;
            if (control is EpiUltraComboPlus) return ((EpiUltraComboPlus)control).EpiBinding;
            if (control is EpiUltraGrid) return ((EpiUltraGrid)control).EpiBinding;
            EpiTreeViewPanel tree = control as EpiTreeViewPanel;
            return tree != null && tree.EpiTreeBindings != null && tree.EpiTreeBindings.Length > 0 ? tree.EpiTreeBindings[0].Binding : null;
        }

        public static void Attach(EpiTransaction trans, Control control, EpiDataView view, string column)
        {
            EpiTextBox text = control as EpiTextBox;
            if (text != null)
            {
                text.BoundTrans = trans;
            }
            if (text != null && !text.EpiKeyField)
            {
                text.Validated += (s, e) => WriteBack(trans, control, view, column, text.Text);
            }
            EpiCheckBox check = control as EpiCheckBox;
            if (check != null)
            {
                check.CheckedChanged += (s, e) => WriteBack(trans, control, view, column, check.Checked);
            }
            EpiRadioButton radio = control as EpiRadioButton;
            if (radio != null)
            {
                radio.CheckedChanged += (s, e) => { if (radio.Checked) WriteBack(trans, control, view, column, radio.EpiRadioText); };
            }
            EpiUltraCombo combo = control as EpiUltraCombo;
            if (combo != null)
            {
                combo.DataSource = Erp.Adapters.FieldCodes.Get(combo.EpiTableName, combo.EpiFieldName);
                combo.ValueMember = "CodeID";
                combo.DisplayMember = "CodeDesc";
                combo.RowSelected += (s, e) => WriteBack(trans, control, view, column, combo.Value);
            }
            EpiUltraComboPlus nav = control as EpiUltraComboPlus;
            if (nav != null)
            {
                nav.EpiCombo.RowSelected += (s, e) =>
                {
                    for (int i = 0; i < view.dataView.Count; i++)
                    {
                        if (Convert.ToString(view.dataView[i][column]) == Convert.ToString(nav.EpiCombo.Value))
                        {
                            view.UserMovedTo(nav, i);
                            return;
                        }
                    }
                };
            }
        }

        /// <summary>Writes the control's value to the current row when it differs; a refusal restores the shown value.</summary>
        private static void WriteBack(EpiTransaction trans, Control control, EpiDataView view, string column, object value)
        {
            if (showing || !view.HasRow || !view.dataView.Table.Columns.Contains(column))
            {
                return;
            }
            DataRow row = view.dataView[view.Row].Row;
            if (string.Equals(Convert.ToString(row[column]), Convert.ToString(value), StringComparison.Ordinal))
            {
                return;
            }
            try
            {
                row[column] = value ?? (object)DBNull.Value;
            }
            catch (UIException)
            {
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
            trans.RefreshBindings();
            Show(trans, control);
        }

        public static void Show(EpiTransaction trans, Control control)
        {
            EpiDataView view;
            string column;
            if (!trans.TryGetView(BindingOf(control), out view, out column))
            {
                return;
            }
            EpiTextBox box = control as EpiTextBox;
            if (box != null && box.InValidation)
            {
                box.RefreshSkipped = true;
                return;
            }
            object value = view.HasRow && column != null && view.dataView.Table.Columns.Contains(column) ? view.dataView[view.Row][column] : null;
            showing = true;
            try
            {
                if (control is EpiTextBox)
                {
                    control.Text = Convert.ToString(value);
                }
                else if (control is EpiCheckBox)
                {
                    ((EpiCheckBox)control).Checked = value is bool && (bool)value;
                }
                else if (control is EpiRadioButton)
                {
                    ((EpiRadioButton)control).Checked = value != null && Convert.ToString(value) == ((EpiRadioButton)control).EpiRadioText;
                }
                else if (control is EpiUltraCombo)
                {
                    ((EpiUltraCombo)control).Value = value;
                }
                else if (control is EpiUltraComboPlus)
                {
                    EpiUltraCombo combo = ((EpiUltraComboPlus)control).EpiCombo;
                    if (combo.DataSource != view.dataView)
                    {
                        combo.ValueMember = column;
                        combo.DataSource = view.dataView;
                    }
                    combo.Value = value;
                }
                else if (control is EpiTreeViewPanel)
                {
                    ShowTree((EpiTreeViewPanel)control, view, column);
                }
            }
            finally
            {
                showing = false;
            }
        }

        private static void ShowTree(EpiTreeViewPanel panel, EpiDataView view, string column)
        {
            EpiTreeBinding binding = panel.EpiTreeBindings[0];
            TreeView tree = panel.EpiTreeView;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            for (int i = 0; view.dataView != null && i < view.dataView.Count; i++)
            {
                string text = Convert.ToString(view.dataView[i][column]);
                TreeNode node = tree.Nodes.Add(binding.ColumnCaption ? binding.ColumnString + ": " + text : text);
                node.ImageIndex = binding.ImageIndex;
                if (i == view.Row)
                {
                    tree.SelectedNode = node;
                }
            }
            tree.EndUpdate();
        }

        /// <summary>
        /// Applies the rules' styles; a control whose view has no current row is locked too,
        /// unless it is a key field or code has opened it (IsEpiReadOnly = false).
        /// </summary>
        public static void ApplyStyles(Control control, HashSet<SettingStyle> styles, bool viewHasRow)
        {
            bool readOnly = styles.Contains(SettingStyle.ReadOnly) || styles.Contains(SettingStyle.Disabled);
            bool visible = !styles.Contains(SettingStyle.Invisible);
            string label = null;
            if (control is EpiTextBox)
            {
                EpiTextBox text = (EpiTextBox)control;
                bool open = text.EpiKeyField || (text.IsEpiReadOnlySet && !text.IsEpiReadOnly);
                text.ReadOnly = readOnly || text.IsEpiReadOnly || (!viewHasRow && !open);
                label = text.EpiLabel;
            }
            else if (control is EpiButton)
            {
                EpiButton button = (EpiButton)control;
                bool open = button.EpiKeyField || (button.IsEpiReadOnlySet && !button.IsEpiReadOnly);
                button.Enabled = !readOnly && !button.IsEpiReadOnly && !button.ReadOnly && (viewHasRow || open);
            }
            else if (control is EpiCheckBox)
            {
                control.Enabled = !readOnly && viewHasRow;
                label = ((EpiCheckBox)control).EpiLabel;
            }
            else if (control is EpiRadioButton)
            {
                control.Enabled = !readOnly && viewHasRow;
            }
            else if (control is EpiUltraCombo)
            {
                ((EpiUltraCombo)control).ReadOnly = readOnly || !viewHasRow;
                label = ((EpiUltraCombo)control).EpiLabel;
            }
            else
            {
                return;
            }
            control.Visible = visible;
            Control labelControl = control.Parent == null || string.IsNullOrEmpty(label) ? null : control.Parent.Controls[label];
            if (labelControl is EpiLabel)
            {
                labelControl.Visible = visible;
            }
        }
    }

    /// <summary>A grid over its view's rows: the user's row moves raise EpiRowChanging; rules set column states.</summary>
    public class EpiUltraGrid : Infragistics.Win.UltraWinGrid.UltraGrid
    {
        private EpiDataView boundView;
        private bool syncing;
        private readonly Dictionary<string, bool> bandVisible = new Dictionary<string, bool>();

        public string[] BaseCurrencyCols { get; set; }
        public string[] DisabledColumns { get; set; }
        public string[] DocCurrencyCols { get; set; }
        public string[] PreserveColSettings { get; set; }
        public bool EpiAllowPaste { get; set; }
        public bool EpiAllowPasteInsert { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }

        internal void Attach(EpiDataView view)
        {
            boundView = view;
            view.Grids.Add(this);
            DataBindingComplete += (s, e) =>
            {
                bandVisible.Clear();
                foreach (DataGridViewColumn col in Columns)
                {
                    bandVisible[col.DataPropertyName] = col.Visible;
                }
                if (!syncing && boundView.Trans != null)
                {
                    boundView.Trans.RefreshBindings();
                }
            };
            CurrentCellChanged += (s, e) =>
            {
                if (!syncing && IsHandleCreated)
                {
                    BeginInvoke(new Action(CheckUserMove));
                }
                else if (!syncing)
                {
                    CheckUserMove();
                }
            };
            CellEndEdit += (s, e) =>
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(new Action(() => boundView.Trans.RefreshBindings()));
                }
            };
            DataRow editedRow = null;
            CellBeginEdit += (s, e) =>
            {
                DataRowView item = e.RowIndex >= 0 && e.RowIndex < Rows.Count ? Rows[e.RowIndex].DataBoundItem as DataRowView : null;
                editedRow = item == null ? null : item.Row;
            };
            DataError += (s, e) =>
            {
                e.ThrowException = false;
                e.Cancel = false;
                Exception ex = e.Exception;
                while (ex != null && !(ex is UIException) && ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }
                // A refusal restores the cell silently; so does an edit whose row the handlers removed.
                if (!(ex is UIException) && !(editedRow != null && editedRow.RowState == DataRowState.Detached))
                {
                    ExceptionBox.Show(ex ?? e.Exception);
                }
                CancelEdit();
            };
            BindView(view);
        }

        internal void BindView(EpiDataView view)
        {
            Bind(view.dataView);
        }

        private void Bind(DataView rows)
        {
            syncing = true;
            try
            {
                DataMember = string.Empty;
                DataSource = rows;
            }
            finally
            {
                syncing = false;
            }
        }

        /// <summary>A header click sorts a copy of the view that the grid shows: the view's own rows and current row stay.</summary>
        public override void Sort(DataGridViewColumn column, System.ComponentModel.ListSortDirection direction)
        {
            DataView rows = DataSource as DataView;
            if (boundView != null && rows != null && rows == boundView.dataView && !IsCurrentCellInEditMode)
            {
                Bind(new DataView(rows.Table, rows.RowFilter, rows.Sort, rows.RowStateFilter));
                column = Columns[column.Name];
            }
            base.Sort(column, direction);
            if (boundView != null)
            {
                boundView.Trans.RefreshBindings();
            }
        }

        /// <summary>The grid's rows may stand in another order than the view's: they are matched by their data row.</summary>
        private static int IndexOf(IEnumerable<object> items, DataRow row)
        {
            int index = 0;
            foreach (object item in items)
            {
                DataRowView rowView = item as DataRowView;
                if (rowView != null && rowView.Row == row)
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        private void CheckUserMove()
        {
            if (syncing || boundView == null || boundView.dataView == null || CurrentCell == null)
            {
                return;
            }
            DataRowView item = Rows[CurrentCell.RowIndex].DataBoundItem as DataRowView;
            int row = item == null ? -1 : IndexOf(boundView.dataView.Cast<object>(), item.Row);
            if (row >= 0 && row != boundView.Row)
            {
                boundView.Trans.LastView = boundView;
                boundView.UserMovedTo(this, row);
            }
        }

        /// <summary>Makes the view's current row the grid's current row (none when the view has none), in the user's column.</summary>
        internal void ShowRow(EpiDataView view)
        {
            syncing = true;
            try
            {
                int row = view.HasRow ? IndexOf(Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem), view.dataView[view.Row].Row) : -1;
                if (row < 0)
                {
                    if (CurrentCell != null && !IsCurrentCellInEditMode)
                    {
                        CurrentCell = null;
                    }
                    return;
                }
                DataGridViewColumn column = ShownColumns().FirstOrDefault(c => c.DataPropertyName == UserColumn) ?? ShownColumns().FirstOrDefault();
                // On that row already: only a rebuild's move away from the user's column is undone.
                if (CurrentCell != null && CurrentCell.RowIndex == row && (IsCurrentCellInEditMode || UserColumn == null || CurrentCell.OwningColumn == column))
                {
                    return;
                }
                if (column != null)
                {
                    CurrentCell = Rows[row].Cells[column.Index];
                }
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                syncing = false;
            }
        }

        internal void ApplyColumnStyles(EpiDataView view, Dictionary<string, HashSet<SettingStyle>> styles)
        {
            foreach (DataGridViewColumn col in Columns)
            {
                HashSet<SettingStyle> set;
                if (!styles.TryGetValue(view.ViewName + "." + col.DataPropertyName, out set))
                {
                    set = new HashSet<SettingStyle>();
                }
                col.ReadOnly = set.Contains(SettingStyle.ReadOnly) || set.Contains(SettingStyle.Disabled);
                bool bandShows;
                bool visible = (!bandVisible.TryGetValue(col.DataPropertyName, out bandShows) || bandShows) && !set.Contains(SettingStyle.Invisible);
                if (col.Visible != visible && (visible || CurrentCell == null || CurrentCell.ColumnIndex != col.Index))
                {
                    col.Visible = visible;
                }
            }
        }
    }
}
