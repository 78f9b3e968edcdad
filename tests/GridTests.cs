/*
 * Drives the customer part cross-reference grids as a user would. Each test builds a Screen, loads
 * a customer and activates a sheet, then sends mouse clicks, typed cell text and keys through the
 * Screen helpers. It then checks the grid's current cell against the current cross-reference row
 * exposed as Cross. Dialog answers queued in Answers reply to prompts, and Messages records every
 * prompt in order, so a test can both steer and check the dialogs. Each Screen is disposed by its
 * using block.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>The grids driven through their own key and mouse handling, as the user drives them.</summary>
    public class GridTests
    {
        [Fact]
        public void PartChangeOfASavedRowLeftByAKeyEndsThereOnEitherAnswer()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Customer.principalDockPanel1.ActivateSheet("listPanel");
                Screen.Mouse(s.DetailGrid, 2, "PartNum");
                // The No is queued before the edit so the prompt raised when Enter leaves the cell
                // has a reply. Afterwards the row must still hold its saved part and cross part
                // number.
                s.Answers.Enqueue(DialogResult.No);
                Screen.TypeInCell(s.DetailGrid, "2002");
                Screen.Key(s.DetailGrid, Keys.Enter);
                Assert.Equal(new[] { "areYouSure" }, s.Messages);
                Assert.Equal("AD-7781", s.Cross["XPartNum"]);
                Assert.Equal("1001", s.Cross["PartNum"]);

                // The second attempt has no queued No. The asserts expect the row to become an
                // added row (RowMod A) with the new part, and Tab to leave the current cell on
                // PartNum.
                Screen.TypeInCell(s.DetailGrid, "2002");
                Screen.Key(s.DetailGrid, Keys.Tab);
                Assert.Equal("A", s.Cross["RowMod"]);
                Assert.Equal("2002", s.Cross["PartNum"]);
                Assert.Equal("PartNum", s.DetailGrid.CurrentCell.OwningColumn.DataPropertyName);
            }
        }

        [Fact]
        public void RefusedEntriesInANewRowAreShownOnceAndTheOldValueStays()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Customer.principalDockPanel1.ActivateSheet("listPanel");
                s.Tool("NewTool");
                s.Type(s.Customer.txtPartNum, "3001");
                // The click targets the cross view's current row, which is the row NewTool has
                // just added.
                Screen.Mouse(s.DetailGrid, s.Trans.CrossView.Row, "XPartNum");
                Screen.TypeInCell(s.DetailGrid, "AD-STEEL-2");
                Screen.Key(s.DetailGrid, Keys.Tab);
                // Exactly one message is expected, so the refusal must not be reported twice while
                // the cell commits. Both the data and the cell must fall back to empty.
                Assert.Single(s.Messages);
                Assert.Equal("", s.Cross["XPartNum"]);
                Assert.Equal("", s.DetailGrid.CurrentCell.Value);

                s.Main.ActivateSheet("listHeaderPanel");
                Screen.Mouse(s.ListGrid, s.Trans.PartView.Row, "PartNum");
                Screen.TypeInCell(s.ListGrid, "ZZZ");
                Screen.Key(s.ListGrid, Keys.Tab);
                // Skip(1) drops the earlier refusal so only the list grid's not-found text is
                // compared. The cell must still show the part typed in the header field.
                Assert.Equal(new[] { "Part ZZZ not found." }, s.Messages.Skip(1));
                Assert.Equal("3001", s.ListGrid.CurrentCell.Value);
            }
        }

        [Fact]
        public void ToolbarSaveCommitsTheCellBeingEdited()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Customer.principalDockPanel1.ActivateSheet("listPanel");
                Screen.Mouse(s.DetailGrid, 2, "XRevisionNum");
                Screen.TypeInCell(s.DetailGrid, "W");
                // Saving from the toolbar while the cell is still being edited. Loading another
                // customer and then this one again rereads the rows, so the W asserted afterwards
                // shows that the pending edit reached the save.
                s.Tool("SaveTool");
                s.Load("DALTON");
                s.Load("ADDISON");
                Assert.Equal("W", s.Trans.CrossView.dataView[2]["XRevisionNum"]);
            }
        }

        [Fact]
        public void EscapeCancelsTheCellAndTheGridKeepsTheFocus()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Customer.principalDockPanel1.ActivateSheet("listPanel");
                Screen.Mouse(s.DetailGrid, 2, "XRevisionNum");
                Screen.TypeInCell(s.DetailGrid, "Z");
                // Escape must undo the typed Z, bring back the cell's earlier empty value, and
                // leave the focus on the grid.
                Screen.Key(s.DetailGrid, Keys.Escape);
                Assert.Equal("", s.DetailGrid.CurrentCell.Value);
                Assert.True(s.DetailGrid.Focused);
            }
        }

        [Fact]
        public void RowSelectorMakesItsRowCurrent()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Customer.principalDockPanel1.ActivateSheet("listPanel");
                // A null column makes a click with no column named. Row 2's mapping must become
                // current anyway.
                Screen.Mouse(s.DetailGrid, 2, null);
                Assert.Equal("AD-7781", s.Cross["XPartNum"]);
            }
        }

        [Fact]
        public void ClickOnAnotherRowKeepsTheClickedCell()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Main.ActivateSheet("listHeaderPanel");
                // Clicking a cell on another row must make that row current and keep the clicked
                // column. The two Tabs that follow must then reach PartDescription, counting from
                // the clicked cell.
                Screen.Mouse(s.ListGrid, 2, "XPartNum");
                Assert.Equal("AD-7781", s.Cross["XPartNum"]);
                Assert.Equal("XPartNum", s.ListGrid.CurrentCell.OwningColumn.DataPropertyName);
                Assert.Equal("AD-7781", s.ListGrid.CurrentCell.Value);
                Screen.Key(s.ListGrid, Keys.Tab);
                Screen.Key(s.ListGrid, Keys.Tab);
                Assert.Equal("PartDescription", s.ListGrid.CurrentCell.OwningColumn.DataPropertyName);
            }
        }

        [Fact]
        public void SortKeepsTheCurrentMappingAndClicksLandOnTheirRow()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Main.ActivateSheet("listHeaderPanel");
                // Row -1 clicks the XPartNum header, which sorts the list. The three asserts
                // require Cross, the part view's current row and the grid's current row to still
                // agree after the sort.
                Screen.Mouse(s.ListGrid, -1, "XPartNum");
                Assert.Equal("AD-BOLT-8", s.Cross["XPartNum"]);
                Assert.Equal("AD-BOLT-8", s.Trans.PartView.dataView[s.Trans.PartView.Row]["XPartNum"]);
                Assert.Equal("AD-BOLT-8", s.ListGrid.CurrentRow.Cells["XPartNum"].Value);

                // The target row is found by its value, because after the sort grid indexes need
                // not follow the data view's order.
                int row = s.ListGrid.Rows.Cast<DataGridViewRow>().First(r => "AD-CTRL-1".Equals(r.Cells["XPartNum"].Value)).Index;
                Screen.Mouse(s.ListGrid, row, "XPartNum");
                Assert.Equal("AD-CTRL-1", s.Cross["XPartNum"]);
            }
        }

        [Fact]
        public void RightClickOffersTheClickedColumnsMenuOnThatRow()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Customer.principalDockPanel1.ActivateSheet("listPanel");
                ContextMenuStrip menu = s.DetailGrid.ContextMenuStrip;
                // A right click on a PartNum cell of row 4 must leave every menu item unavailable.
                // The menu is shown before Available is read, as the user would see it.
                Screen.Mouse(s.DetailGrid, 4, "PartNum", MouseButtons.Right);
                menu.Show(s.DetailGrid, Point.Empty);
                Assert.DoesNotContain(menu.Items.Cast<ToolStripItem>(), i => i.Available);

                Screen.Mouse(s.DetailGrid, 2, "XPartNum", MouseButtons.Right);
                menu.Show(s.DetailGrid, Point.Empty);
                // An XPartNum cell must offer exactly one available item. Clicking it launches a
                // form, and Pump lets that launch run before the transaction of the form at
                // Launched[1] is read.
                menu.Items.Cast<ToolStripItem>().Single(i => i.Available).PerformClick();
                menu.Close();
                Screen.Pump();
                Assert.Equal("AD-7781", Screen.Get<Erp.UI.App.CustomerPartXRefEntry.Transaction>(s.Launched[1], "trans").XPartNum);
            }
        }
    }
}
