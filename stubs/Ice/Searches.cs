// Stand-in for the client framework's search services (Ice.Lib.Searches): the search options the
// screen and the adapters pass around, and a small list dialog that the searches show.
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Ice.Lib.Searches
{
    public enum SearchMode { ShowDialog, AutoSearch }

    /// <summary>RowsDataSet: chosen rows go into the adapter's list data set; ListDataSet: into its full data set.</summary>
    public enum DataSetMode { RowsDataSet, ListDataSet }

    public enum SelectMode { SingleSelect, MultiSelect }

    /// <summary>Fetches the rows of a search in place of the adapter's own query.</summary>
    public delegate DataSet AlternateSearchMethod(SearchOptions options);

    public class SearchOptions
    {
        public SearchOptions(SearchMode mode)
        {
            SearchMode = mode;
        }

        public SearchMode SearchMode { get; set; }
        public DataSetMode DataSetMode { get; set; }
        public SelectMode SelectMode { get; set; }
        public string PreLoadSearchFilter { get; set; } = string.Empty;
        public Hashtable CustomArgs { get; } = new Hashtable();
        public AlternateSearchMethod SearchMethod { get; set; }
    }

    /// <summary>
    /// A small modal list of rows to choose from; tests answer it through <see cref="Ice.Lib.DialogSeam.Choose"/>.
    /// </summary>
    public static class SearchDialog
    {
        /// <returns>Indexes of the chosen rows, or null when the user cancels.</returns>
        public static int[] Choose(string title, DataTable rows, bool multiSelect)
        {
            if (DialogSeam.Choose != null)
            {
                return DialogSeam.Choose(title, rows, multiSelect);
            }

            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView();
                Button ok = new Button();
                Button cancel = new Button();
                FlowLayoutPanel buttons = new FlowLayoutPanel();
                form.Text = title;
                form.Size = new System.Drawing.Size(640, 400);
                form.StartPosition = FormStartPosition.CenterParent;
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grid.MultiSelect = multiSelect;
                grid.DataSource = rows;
                grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { form.DialogResult = DialogResult.OK; } };
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                buttons.Dock = DockStyle.Bottom;
                buttons.FlowDirection = FlowDirection.RightToLeft;
                buttons.Height = 34;
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                form.Controls.Add(grid);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }

                // Rows as the table holds them, whatever order the user sorted the list into.
                return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => rows.Rows.IndexOf(((DataRowView)r.DataBoundItem).Row)).OrderBy(i => i).ToArray();
            }
        }
    }
}
