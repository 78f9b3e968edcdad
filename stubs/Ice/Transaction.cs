// Stand-in for the client framework's transaction base (Ice.Lib.Framework.EpiTransaction and
// EpiMultiViewTransaction): named views, the binding of the form's controls to them, row rules,
// confirmations, status text and the adapter hooks that a screen's transaction overrides.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.ExtendedProps;
using Ice.Lib.Searches;

namespace Ice.Lib.Framework
{
    /// <summary>
    /// Keeps a screen's named data views and ties the form's controls to them. BindControls walks
    /// the control tree and resolves each "View.Column" binding through TryGetView. It hands grids
    /// to the grid itself and other controls to Binder, then adds any registered context-menu items
    /// for that view and column. RefreshBindings shows every view's current row, then ApplyRules
    /// gathers per-binding styles from row rules, from columns whose ReadOnly extended property is
    /// "True" and from manual settings, and pushes them to each control and grid. The refreshing
    /// flag stops a refresh from starting another. Status texts form a stack whose top the panel
    /// shows, and a status scope pops its text only once.
    /// </summary>
    public enum TransactionEvent { None, AddNew, Update, Delete, Exit, Preview, DeleteHasBeenCancelled, BeginEditHasBeenCancelled }

    /// <summary>Thrown by a column handler to refuse a value; the binding restores the shown value silently.</summary>
    public class UIException : Exception
    {
        public UIException() : base("UIException") { }

        public UIException(string message) : base(message) { }
    }

    /// <summary>A context-menu call registered on a "View.Column" binding.</summary>
    public delegate object EpiContextHandler(object sender, object currentValue);

    public class EpiTransaction : IDisposable
    {
        public enum NotifyType { Initialize, AddRow, DeleteRow, UpdateRow }

        private readonly Stack<string> statusTexts = new Stack<string>();
        private readonly List<Control> boundControls = new List<Control>();
        private readonly List<Tuple<string, string, EpiContextHandler>> contextHandlers = new List<Tuple<string, string, EpiContextHandler>>();
        private bool refreshing;

        public EpiTransaction(object sender)
        {
            Sender = sender;
            Name = GetType().FullName;
        }

        public object Sender { get; private set; }
        public string Name { get; set; }
        public Dictionary<string, EpiDataView> EpiDataViews { get; } = new Dictionary<string, EpiDataView>();
        public EpiDataView MainDataView { get; set; }
        public EpiDataView LastView { get; set; }
        public string KeyFieldName { get; set; }
        public bool ViewChangeAsRowChange { get; set; }
        public bool DialogReject { get; protected set; }
        public TransactionEvent CurrentEvent { get; private set; }
        public DialogResult SearchResult { get; set; }
        public EpiBaseAdapter PrimaryAdapter { get; set; }
        public Infragistics.Win.UltraWinStatusBar.UltraStatusPanel StatusPanel { get; set; }

        /// <summary>The key field's value on the main view's current row, as text.</summary>
        public string KeyField
        {
            get
            {
                EpiDataView v = MainDataView;
                return v != null && v.HasRow && !string.IsNullOrEmpty(KeyFieldName) ? Convert.ToString(v.dataView[v.Row][KeyFieldName]) : string.Empty;
            }
        }

        public virtual void TransactionLoad() { }

        public void Add(string name, EpiDataView view)
        {
            view.ViewName = name;
            view.Trans = this;
            EpiDataViews[name] = view;
        }

        public void loadEpiDataView(EpiDataView view, string name, DataTable table, bool unused)
        {
            Add(name, view);
            view.dataView = new DataView(table);
        }

        public void NotifyAll()
        {
            foreach (EpiDataView view in EpiDataViews.Values.ToList())
            {
                view.Notify(new EpiNotifyArgs(this, 0, NotifyType.Initialize));
            }
        }

        public void NotifyAll(NotifyType type, EpiDataView view)
        {
            view.Notify(new EpiNotifyArgs(this, 0, type));
        }

        public void SetCurrentEvent(TransactionEvent transactionEvent)
        {
            CurrentEvent = transactionEvent;
        }

        public bool isNewRow(EpiDataView view)
        {
            return view.HasRow && view.dataView.Table.Columns.Contains("RowMod") && Convert.ToString(view.dataView[view.Row]["RowMod"]) == "A";
        }

        /// <summary>Rejects every pending change of the views' data and shows the result.</summary>
        public void Undo()
        {
            foreach (DataSet ds in EpiDataViews.Values.Where(v => v.dataView != null && v.dataView.Table.DataSet != null).Select(v => v.dataView.Table.DataSet).Distinct())
            {
                ds.RejectChanges();
            }
            NotifyAll();
        }

        public bool ConfirmDelete(bool unused)
        {
            return EpiMessageBox.Show(EpiString.GetString("deleteConfirm"), EpiString.GetString("delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>An explicit save needs no question; otherwise Yes saves, No discards (DialogReject), Cancel stops.</summary>
        public bool ConfirmUpdate(bool unused)
        {
            DialogReject = false;
            if (CurrentEvent == TransactionEvent.Update)
            {
                return true;
            }
            DialogResult answer = EpiMessageBox.Show(EpiString.GetString("saveChanges"), EpiString.GetString("save"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            DialogReject = answer == DialogResult.No;
            return answer != DialogResult.Cancel;
        }

        public bool ConfirmAddNew(bool unused)
        {
            bool pending = EpiDataViews.Values.Any(v => v.dataView != null && v.dataView.Table.DataSet != null && v.dataView.Table.DataSet.HasChanges());
            return !pending || EpiMessageBox.Show(EpiString.GetString("addNewConfirm"), EpiString.GetString("new"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void PushStatusText(string text, bool unused)
        {
            statusTexts.Push(text);
            ShowStatus();
        }

        public void PopStatus()
        {
            if (statusTexts.Count > 0)
            {
                statusTexts.Pop();
            }
            ShowStatus();
        }

        public IDisposable PushDisposableStatusText(string text, bool unused)
        {
            PushStatusText(text, unused);
            return new StatusScope(this);
        }

        private void ShowStatus()
        {
            if (StatusPanel != null)
            {
                StatusPanel.Text = statusTexts.Count > 0 ? statusTexts.Peek() : EpiString.GetString("ready");
            }
        }

        private sealed class StatusScope : IDisposable
        {
            private EpiTransaction owner;

            public StatusScope(EpiTransaction owner)
            {
                this.owner = owner;
            }

            public void Dispose()
            {
                if (owner != null)
                {
                    owner.PopStatus();
                    owner = null;
                }
            }
        }

        public void RegisterContextHandler(string binding, string caption, EpiContextHandler handler, string unused)
        {
            contextHandlers.Add(Tuple.Create(binding, caption, handler));
        }

        public void OnDataChanged()
        {
            RefreshBindings();
        }

        /// <summary>Loads the row of the key typed in the box, then shows it.</summary>
        public virtual bool ValidateKeyField(EpiTextBox tb)
        {
            if (!adapterGetByID(tb.Text))
            {
                return false;
            }
            NotifyAll();
            return true;
        }

        public virtual bool Update()
        {
            return adapterUpdate();
        }

        public virtual void Delete() { }

        public virtual void Refresh() { }

        protected virtual void OnButtonClick(string epiBinding) { }

        protected virtual bool adapterUpdate() { return true; }

        protected virtual bool adapterGetNew() { return false; }

        protected virtual bool adapterGetByID(string id) { return false; }

        protected virtual bool adapterDelete(DataRow dr) { return false; }

        protected virtual void adapterGetRows(SearchOptions o, ref bool morePages) { }

        protected virtual void adapterInvokeSearch(SearchOptions o) { }

        protected virtual void adapterClearDataSets() { }

        public void Dispose()
        {
            Dispose(true);
        }

        public virtual void Dispose(bool disposing) { }

        // ---- binding of the form's controls ----

        internal void ButtonClicked(EpiButton button)
        {
            try
            {
                OnButtonClick(button.EpiBinding);
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        internal bool TryGetView(string binding, out EpiDataView view, out string column)
        {
            view = null;
            column = null;
            if (string.IsNullOrEmpty(binding))
            {
                return false;
            }
            int dot = binding.IndexOf('.');
            column = dot > 0 ? binding.Substring(dot + 1) : null;
            return EpiDataViews.TryGetValue(dot > 0 ? binding.Substring(0, dot) : binding, out view);
        }

        /// <summary>Binds every control under <paramref name="root"/> that names a view.</summary>
        internal void BindControls(Control root)
        {
            foreach (Control control in root.Controls)
            {
                BindControls(control);
                EpiDataView view;
                string column;
                string binding = Binder.BindingOf(control);
                if (binding == null || !TryGetView(binding, out view, out column))
                {
                    continue;
                }
                control.Enter += (s, e) => LastView = view;
                if (control is EpiUltraGrid)
                {
                    ((EpiUltraGrid)control).Attach(view);
                }
                else
                {
                    boundControls.Add(control);
                    Binder.Attach(this, control, view, column);
                }
                AddContextItems(control, view, column);
            }
        }

        private void AddContextItems(Control control, EpiDataView view, string column)
        {
            foreach (Tuple<string, string, EpiContextHandler> entry in contextHandlers)
            {
                EpiDataView target;
                string targetColumn;
                if (!TryGetView(entry.Item1, out target, out targetColumn) || target != view || (column != null && column != targetColumn))
                {
                    continue;
                }
                if (control.ContextMenuStrip == null)
                {
                    control.ContextMenu = null;
                    control.ContextMenuStrip = new ContextMenuStrip();
                    if (control is EpiUltraGrid)
                    {
                        // A grid offers the items of the column of its current cell (a right-click makes the cell current).
                        EpiUltraGrid grid = (EpiUltraGrid)control;
                        ContextMenuStrip strip = control.ContextMenuStrip;
                        strip.Opening += (s, e) =>
                        {
                            string at = grid.CurrentCell != null ? grid.CurrentCell.OwningColumn.DataPropertyName : null;
                            foreach (ToolStripItem item in strip.Items)
                            {
                                item.Available = (string)item.Tag == at;
                            }
                            e.Cancel = !strip.Items.Cast<ToolStripItem>().Any(i => i.Available);
                        };
                    }
                }
                EpiContextHandler handler = entry.Item3;
                control.ContextMenuStrip.Items.Add(entry.Item2, null, (s, e) =>
                {
                    LastView = view;
                    handler(control, view.HasRow ? view.dataView[view.Row][targetColumn] : null);
                }).Tag = targetColumn;
            }
        }

        /// <summary>Shows every view's current row in its controls and grids, then applies the row rules.</summary>
        internal void RefreshBindings()
        {
            if (refreshing)
            {
                return;
            }
            refreshing = true;
            try
            {
                foreach (Control control in boundControls)
                {
                    Binder.Show(this, control);
                }
                foreach (EpiDataView view in EpiDataViews.Values)
                {
                    foreach (EpiUltraGrid grid in view.Grids)
                    {
                        grid.ShowRow(view);
                    }
                }
                ApplyRules();
            }
            finally
            {
                refreshing = false;
            }
        }

        private void ApplyRules()
        {
            Dictionary<string, HashSet<SettingStyle>> styles = new Dictionary<string, HashSet<SettingStyle>>(StringComparer.OrdinalIgnoreCase);
            foreach (EpiDataView view in EpiDataViews.Values.ToList())
            {
                foreach (RowRule rule in view.Rules)
                {
                    if (!rule.Evaluate(this, view))
                    {
                        continue;
                    }
                    foreach (RuleAction action in rule.Actions)
                    {
                        foreach (string binding in action.Bindings)
                        {
                            AddStyle(styles, binding, action.Style);
                        }
                    }
                }
            }
            foreach (EpiDataView view in EpiDataViews.Values.Where(v => v.dataView != null))
            {
                foreach (DataColumn column in view.dataView.Table.Columns.Cast<DataColumn>().Where(c => Convert.ToString(c.ExtendedProperties["ReadOnly"]) == "True"))
                {
                    AddStyle(styles, view.ViewName + "." + column.ColumnName, SettingStyle.ReadOnly);
                }
            }
            foreach (EpiDataView view in EpiDataViews.Values)
            {
                foreach (KeyValuePair<string, ControlSettings> manual in view.ManualSettings)
                {
                    string binding = view.ViewName + "." + manual.Key;
                    if (!manual.Value.IsEnabled)
                    {
                        AddStyle(styles, binding, SettingStyle.Disabled);
                    }
                    if (manual.Value.IsReadOnly)
                    {
                        AddStyle(styles, binding, SettingStyle.ReadOnly);
                    }
                    if (!manual.Value.IsVisible)
                    {
                        AddStyle(styles, binding, SettingStyle.Invisible);
                    }
                }
            }
            HashSet<SettingStyle> none = new HashSet<SettingStyle>();
            foreach (Control control in boundControls)
            {
                HashSet<SettingStyle> set;
                EpiDataView view;
                string column;
                string binding = Binder.BindingOf(control);
                TryGetView(binding, out view, out column);
                Binder.ApplyStyles(control, styles.TryGetValue(binding, out set) ? set : none, view.HasRow);
            }
            foreach (EpiDataView view in EpiDataViews.Values)
            {
                foreach (EpiUltraGrid grid in view.Grids)
                {
                    grid.ApplyColumnStyles(view, styles);
                }
            }
        }

        private static void AddStyle(Dictionary<string, HashSet<SettingStyle>> styles, string binding, SettingStyle style)
        {
            if (!styles.ContainsKey(binding))
            {
                styles[binding] = new HashSet<SettingStyle>();
            }
            styles[binding].Add(style);
        }
    }

    public class EpiMultiViewTransaction : EpiTransaction
    {
        public EpiMultiViewTransaction(object sender) : base(sender) { }
    }

    /// <summary>What a transaction's primary adapter tells the form.</summary>
    public class EpiBaseAdapter
    {
        public string PrimarySearchForm { get; set; }
    }
}
