// Stand-in for the client framework's data views (Ice.Lib.Framework.EpiDataView and its
// notification types): a named DataView with a current row, row rules and the controls and
// grids bound to it.
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Ice.Lib.ExtendedProps;

namespace Ice.Lib.Framework
{
    /// <summary>
    /// EpiDataView wraps a DataView with a current row, which is -1 when there is none and is kept
    /// in range whenever the list's rows change. Notify sets the current row, refreshes the
    /// transaction's bindings and raises EpiViewNotification. UserMovedTo first raises
    /// EpiRowChanging, then notifies with either the old row or the proposed row, depending on
    /// Cancel. The view stores row rules, manual settings and bound grids for the transaction and
    /// the grids to read.
    /// </summary>
    public delegate void EpiRowChanging(EpiRowChangingArgs args);

    public delegate void EpiViewNotification(EpiDataView view, EpiNotifyArgs args);

    public class EpiRowChangingArgs
    {
        public EpiRowChangingArgs(EpiDataView view, int currentRow, int proposedRow)
        {
            View = view;
            CurrentRow = currentRow;
            ProposedRow = proposedRow;
        }

        public EpiDataView View { get; private set; }
        public int CurrentRow { get; private set; }
        public int ProposedRow { get; private set; }
        public bool Cancel { get; set; }
    }

    public class EpiNotifyArgs
    {
        public EpiNotifyArgs(object sender, int row, EpiTransaction.NotifyType notifyType)
        {
            Sender = sender;
            Row = row;
            NotifyType = notifyType;
        }

        public object Sender { get; private set; }
        public int Row { get; private set; }

        public EpiTransaction.NotifyType NotifyType { get; private set; }
        public bool ChangeGridPropsCurrentRowOnly { get; set; }
        public bool NotifyTree { get; set; } = true;
    }

    public class EpiDataView
    {
        private DataView view;
        internal EpiTransaction Trans;
        internal readonly string NewMenuKey;
        internal readonly string NewMenuCaption;
        internal readonly List<RowRule> Rules = new List<RowRule>();
        internal readonly Dictionary<string, ControlSettings> ManualSettings = new Dictionary<string, ControlSettings>(System.StringComparer.OrdinalIgnoreCase);
        internal readonly List<EpiUltraGrid> Grids = new List<EpiUltraGrid>();

        public EpiDataView()
        {
            Row = -1;
        }

        /// <summary>A view built this way adds an item <paramref name="newKey"/> to the form's New menu.</summary>
        public EpiDataView(bool addNewMenu, string newKey, string newCaption) : this()
        {
            if (addNewMenu)
            {
                NewMenuKey = newKey;
                NewMenuCaption = newCaption;
            }
        }

        public DataView dataView
        {
            get { return view; }
            set
            {
                if (view != null)
                {
                    view.ListChanged -= TrackPosition;
                }
                view = value;
                if (view != null)
                {
                    view.ListChanged += TrackPosition;
                    KeepRowInRange();
                }
                foreach (EpiUltraGrid grid in Grids)
                {
                    grid.BindView(this);
                }
            }
        }

        public int Row { get; private set; }

        private void TrackPosition(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType != System.ComponentModel.ListChangedType.ItemChanged)
            {
                KeepRowInRange();
            }
        }

        /// <summary>Keeps the current row within the rows as they come and go, as a binding position does.</summary>
        private void KeepRowInRange()
        {
            Row = view.Count == 0 ? -1 : Row < 0 ? 0 : System.Math.Min(Row, view.Count - 1);
        }

        public string ViewName { get; internal set; }

        public bool HasRow
        {
            get { return view != null && Row >= 0 && Row < view.Count; }
        }

        public event EpiRowChanging EpiRowChanging;

        public event EpiViewNotification EpiViewNotification;

        /// <summary>Moves the current row (out of range means none), refreshes what is bound and raises EpiViewNotification.</summary>
        public void Notify(EpiNotifyArgs args)
        {
            Row = (view != null && args.Row >= 0 && args.Row < view.Count) ? args.Row : -1;
            if (Trans != null)
            {
                Trans.RefreshBindings();
            }
            if (EpiViewNotification != null)
            {
                EpiViewNotification(this, args);
            }
        }

        public void ResetDataView(DataView newView)
        {
            dataView = newView;
        }

        public void AddRowRule(RowRule rule)
        {
            Rules.Add(rule);
        }

        public void SetCurrentRowPropertyManually(string column, ControlSettings settings)
        {
            ManualSettings[column] = settings;
        }

        /// <summary>The user moved to another row: raises EpiRowChanging, then makes the row current unless cancelled.</summary>
        internal void UserMovedTo(object sender, int proposedRow)
        {
            if (proposedRow == Row)
            {
                return;
            }
            EpiRowChangingArgs args = new EpiRowChangingArgs(this, Row, proposedRow);
            try
            {
                if (EpiRowChanging != null)
                {
                    EpiRowChanging(args);
                }
                Notify(new EpiNotifyArgs(sender, args.Cancel ? Row : proposedRow, EpiTransaction.NotifyType.Initialize));
            }
            catch (UIException)
            {
                Trans.RefreshBindings();
            }
            catch (System.Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
    }
}
