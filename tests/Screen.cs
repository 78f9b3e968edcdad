using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Erp.UI.App.CustomerPartXRefEntry;
using Ice.Lib;
using Ice.Lib.Framework;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Opens the screen as the host does (ProcessCaller -> Launch -> Transaction + form) on a fresh
    /// seed store and drives it as a user would; dialogs are answered through the stand-in's seam.
    /// </summary>
    internal sealed class Screen : IDisposable
    {
        /// <summary>Answers for the next message boxes; when empty, Yes (or OK) is pressed.</summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        public readonly List<string> Messages = new List<string>();
        public readonly List<Form> Launched = new List<Form>();
        /// <summary>Picks rows in a search or selection dialog (null cancels); the first row by default.</summary>
        public Func<DataTable, int[]> Choose = rows => rows.Rows.Count > 0 ? new[] { 0 } : null;
        public readonly CustomerPartXRefForm Form;
        public readonly Transaction Trans;
        // Set when a test picks several rows in a single-select dialog, which a user can't do.
        private static string misuse;

        /// <param name="beforeLoad">Runs on the form before it loads, as a layout the real client restores would.</param>
        public Screen(string valueIn = null, Action<Form> beforeLoad = null)
        {
            Erp.Server.Store.Reset();
            misuse = null;
            DialogSeam.Message = (text, caption, buttons) =>
            {
                Messages.Add(text);
                return Answers.Count > 0 ? Answers.Dequeue() : buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.Yes;
            };
            DialogSeam.Choose = (title, rows, multi) =>
            {
                int[] chosen = Choose(rows);
                if (!multi && chosen != null && chosen.Length > 1)
                {
                    misuse = "several rows picked in the single-select dialog " + title;
                }
                return chosen;
            };
            ProcessCaller.FormLaunched += Launched.Add;
            ProcessCaller.FormLaunched += beforeLoad;
            Form = (CustomerPartXRefForm)ProcessCaller.LaunchForm(null, "Erp.UI.CustomerPartXRefEntry", new LaunchFormOptions { ValueIn = valueIn });
            ProcessCaller.FormLaunched -= beforeLoad;
            Trans = Get<Transaction>(Form, "trans");
            Pump();
        }

        public MainPanel Main => Get<MainPanel>(Form, "mainPanel1");
        public customerPanel Customer => Main.customerPanel;
        public customerPartDetail Detail => Customer.principalDockPanel1.detailPanel1;
        public EpiUltraGrid ListGrid => Main.headerListPanel1.GrdList;
        public EpiUltraGrid DetailGrid => Customer.principalDockPanel1.listCustXPrtPanel1.GrdList;
        public UltraToolbarsManager Toolbars => Get<UltraToolbarsManager>(Form, "baseToolbarsManager");

        public DataRowView Cross => Trans.CrossView.HasRow ? Trans.CrossView.dataView[Trans.CrossView.Row] : null;

        public static T Get<T>(object owner, string field)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (info != null)
                {
                    return (T)info.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        public static void Raise(Control control, string method, EventArgs args)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
        }

        /// <summary>The user types into the box and leaves it; false when the entry is refused.</summary>
        public bool Type(Control box, string text)
        {
            Raise(box, "OnEnter", EventArgs.Empty);
            box.Text = text;
            return Leave(box);
        }

        public bool Leave(Control control)
        {
            CancelEventArgs args = new CancelEventArgs();
            Raise(control, "OnValidating", args);
            if (!args.Cancel)
            {
                Raise(control, "OnValidated", EventArgs.Empty);
            }
            Pump();
            return !args.Cancel;
        }

        public void Tool(string key)
        {
            Toolbars.Tools[key].PerformClick();
            Pump();
        }

        /// <summary>The user presses keys in the control: the form's key processing sees them first.</summary>
        public void Press(Control control, Keys keys)
        {
            Message msg = Message.Create(control.Handle, 0x100, (IntPtr)(int)(keys & Keys.KeyCode), IntPtr.Zero);
            typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { msg, keys });
            Pump();
        }

        public void Click(Control button)
        {
            Raise(button, "OnClick", EventArgs.Empty);
            Pump();
        }

        public void Load(string custId)
        {
            Type(Customer.txtCustomerId, custId);
        }

        /// <summary>The user clicks a row of the grid.</summary>
        public void SelectRow(EpiUltraGrid grid, int row)
        {
            Raise(grid, "OnEnter", EventArgs.Empty);
            grid.CurrentCell = grid.Rows[row].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
            Pump();
        }

        /// <summary>The user types a value into a grid cell and leaves it.</summary>
        public void EditCell(EpiUltraGrid grid, int row, string column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            TypeInCell(grid, text);
            grid.EndEdit();
            Pump();
        }

        /// <summary>The user presses a key in the grid (the grid's own key handling).</summary>
        public static void Key(EpiUltraGrid grid, Keys key)
        {
            typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { key });
            Pump();
        }

        /// <summary>The user clicks a cell of the grid (row -1: the column's header; no column: the row selector).</summary>
        public static void Mouse(EpiUltraGrid grid, int row, string column, MouseButtons button = MouseButtons.Left)
        {
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(column == null ? -1 : grid.Columns[column].Index, row, false);
            MouseEventArgs args = new MouseEventArgs(button, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            Raise(grid, "OnMouseDown", args);
            Raise(grid, "OnMouseUp", args);
            Raise(grid, "OnMouseClick", args);
            Pump();
        }

        /// <summary>The user types into the grid's current cell, without leaving it.</summary>
        public static void TypeInCell(EpiUltraGrid grid, string text)
        {
            grid.BeginEdit(true);
            // The key that started the edit reaches the grid too, as Mono's grid hands it on.
            Raise(grid, "OnKeyDown", new KeyEventArgs((Keys)char.ToUpperInvariant(text[0])));
            grid.EditingControl.Text = text;
        }

        /// <summary>The user picks an item of a drop-down.</summary>
        public void Pick(Control combo, string text)
        {
            while (!(combo is ComboBox))
            {
                combo = combo.Controls[0];
            }
            ComboBox box = (ComboBox)combo;
            box.SelectedIndex = box.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(text);
            Pump();
        }

        public static int[] RowsWhere(DataTable rows, string column, params string[] values)
        {
            return values.Select(v => rows.Rows.IndexOf(rows.Rows.Cast<DataRow>().First(r => r[column].ToString() == v))).ToArray();
        }

        public static void Pump()
        {
            for (int i = 0; i < 3; i++)
            {
                Application.DoEvents();
            }
            Assert.True(misuse == null, misuse);
        }

        public void Dispose()
        {
            Answers.Clear();
            Answers.Enqueue(DialogResult.No);
            foreach (Form form in Launched.Where(f => !f.IsDisposed).Reverse())
            {
                form.Close();
                form.Dispose();
            }
            ProcessCaller.FormLaunched -= Launched.Add;
            DialogSeam.Message = null;
            DialogSeam.Choose = null;
        }
    }
}
