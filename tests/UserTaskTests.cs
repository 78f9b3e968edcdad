/*
 * Drives the customer part cross-reference screen through whole user tasks, one xUnit test per
 * task. Each test builds a Screen in a using block and acts on it only through its helpers: Load,
 * Type, Pick, Click, Tool, SelectRow, EditCell, Press and Raise. Searches are answered by setting
 * Choose to a delegate that gets the offered DataTable and returns the rows to pick, and dialog
 * answers are queued in Answers ahead of the action. Results are checked on the transaction's
 * views (Trans), the two grids, the detail controls and the message keys gathered in Messages.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Tests
{
    /// <summary>One test per task a user does on the screen, driven through its own code as the program joins it.</summary>
    public class UserTaskTests
    {
        [Fact]
        public void StartShowsTheScreen()
        {
            // Even with the list sheet in front before load, the screen opens on the customer sheet.
            using (Screen s = new Screen(null, f => Screen.Get<Ice.Lib.Framework.EpiDockManagerPanel>(f, "mainPanel1").ActivateSheet("listHeaderPanel")))
            {
                // The constructor's callback brings the list sheet forward before load, so the
                // sheet key checked below shows that startup itself switches back to the detail
                // panel.
                Assert.True(s.Form.Visible);
                Assert.Equal("Customer Part Cross Reference", s.Form.Text);
                Assert.True(s.Toolbars.Tools.Exists("NewCrossReference"));
                Assert.Equal("detailPanel", Ice.Lib.Framework.FormFunctions.GetActiveSheetKey(s.Main));
                Assert.True(s.Customer.txtCustomerId.Focused);
                Assert.True(s.Customer.txtPartNum.ReadOnly);
                // The grid may show an add-row placeholder, so counting only rows where IsNewRow
                // is false gives the real number of mappings, which is zero with no customer.
                Assert.Equal(0, s.ListGrid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            }
        }

        [Fact]
        public void TypingACustomerIdLoadsItsMappings()
        {
            using (Screen s = new Screen())
            {
                // Type returns a bool, and a false result fails the test here before any view is
                // checked.
                Assert.True(s.Type(s.Customer.txtCustomerId, "ADDISON"));
                Assert.Equal("ADDISON", s.Customer.txtCustomerId.Text);
                Assert.Equal("S", s.Trans.CustomerView.dataView[0]["CustPartOpts"]);
                Assert.Equal("ADDISON", Screen.Get<Ice.Lib.Framework.EpiTreeViewPanel>(s.Form, "epiTreeViewPanel1").EpiTreeView.Nodes[0].Text);
                Assert.Equal(1, s.Trans.CustomerListView.dataView.Count);
                // The grid has the same eight rows as PartView, which shows the grid is bound to
                // that view. The part box unlocks only after a customer is current.
                Assert.Equal(8, s.Trans.PartView.dataView.Count);
                Assert.Equal(8, s.DetailGrid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.False(s.Customer.txtPartNum.ReadOnly);
            }
        }

        [Fact]
        public void CustomerSearchMakesTheFirstChosenCurrentAndListsAll()
        {
            using (Screen s = new Screen())
            {
                // Choose returns two customers. The first one chosen (DALTON) becomes CustID, and
                // both go into the list view, which gives a count of 2.
                s.Choose = rows => Screen.RowsWhere(rows, "CustID", "DALTON", "EMERSON");
                s.Click(Screen.Get<Control>(s.Customer, "btnCustomerId"));
                Assert.Equal("DALTON", s.Trans.CustID);
                Assert.Equal(2, s.Trans.CustomerListView.dataView.Count);

                // A second search through the toolbar tool replaces the list. Picking only O'BRIEN
                // gives one entry and also sets the customer box.
                s.Choose = rows => Screen.RowsWhere(rows, "CustID", "O'BRIEN");
                s.Tool("PrimarySearchTool");
                Assert.Equal("O'BRIEN", s.Customer.txtCustomerId.Text);
                Assert.Equal(1, s.Trans.CustomerListView.dataView.Count);
            }
        }

        [Fact]
        public void NavigationComboSwitchesTheCustomer()
        {
            using (Screen s = new Screen())
            {
                s.Choose = rows => Screen.RowsWhere(rows, "CustID", "ADDISON", "DALTON");
                s.Tool("PrimarySearchTool");
                // The option is chosen by the display text of the third item of the inner
                // ComboBox. It is then saved before the customer is switched, so the later check
                // can see whether the value was kept.
                s.Pick(s.Customer.cmbCustPartOpts, s.Customer.cmbCustPartOpts.Controls.OfType<ComboBox>().First().Items[2].ToString());
                s.Tool("SaveTool");
                s.Type(s.Customer.txtPartNum, "AD-7781");
                // Picking from the navigation combo is enough to make DALTON current. CustNum
                // follows as 2 and the part view is rebuilt for the new customer.
                s.Pick(Screen.Get<Control>(s.Form, "navControl"), "DALTON");
                Assert.Equal("DALTON", s.Trans.CustID);
                Assert.Equal(2, s.Trans.CustNum);
                Assert.Equal(0, s.Trans.PartView.dataView.Count);

                // The option saved for ADDISON stays when the user comes back to it.
                s.Pick(Screen.Get<Control>(s.Form, "navControl"), "ADDISON");
                Assert.Equal("A", s.Trans.CustomerView.dataView[0]["CustPartOpts"]);
            }
        }

        [Fact]
        public void TypingACustomerPartNumberFindsItsPartsMappings()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                Assert.True(s.Type(s.Customer.txtPartNum, "AD-WASH-8"));
                // Typing the customer's part number resolves to the own part 1002. The lookup
                // leaves exactly one cross-reference row and one part row.
                Assert.Equal("1002", s.Customer.txtPartNum.Text);
                Assert.Equal(new[] { "AD-WASH-8" }, s.Trans.CrossView.dataView.Cast<DataRowView>().Select(r => r["XPartNum"].ToString()));
                Assert.Equal(1, s.Trans.PartView.dataView.Count);
            }
        }

        [Fact]
        public void PartSearchOffersUnmappedPartsOrFillsTheNewRow()
        {
            using (Screen s = new Screen())
            {
                s.Load("DALTON");
                DataTable offered = null;
                // The assignment inside the call stores the offered table in `offered`, so the
                // test can later check which parts the search offered, not just which part was
                // picked.
                s.Choose = rows => Screen.RowsWhere(offered = rows, "PartNum", "3001");
                s.Click(s.Customer.btnPartNum);
                // Only 1001, 2001 and 3001 are offered to DALTON, which fits the test name: parts
                // that already have a mapping for this customer are left out.
                Assert.Equal(new[] { "1001", "2001", "3001" }, offered.Rows.Cast<DataRow>().Select(r => r["PartNum"].ToString()));
                Assert.Contains("areYouSure", s.Messages);
                Assert.Equal("A", s.Cross["RowMod"]);
                Assert.Equal("3001", s.Cross["PartNum"]);

                // A second pick does not add a row. It refills the same row, still marked "A", and
                // copies the part's description into both description columns.
                s.Choose = rows => Screen.RowsWhere(rows, "PartNum", "2002");
                s.Click(s.Customer.btnPartNum);
                Assert.Equal("A", s.Cross["RowMod"]);
                Assert.Equal("2002", s.Cross["PartNum"]);
                Assert.Equal("Wire harness 12-way", s.Cross["PartPartDescription"]);
                Assert.Equal("Wire harness 12-way", s.Cross["PartDescription"]);
            }
        }

        [Fact]
        public void NewAddsAMarkedRowToBothGridsOnlyWithACustomer()
        {
            using (Screen s = new Screen())
            {
                // With no customer loaded, New adds no row, and the test then expects focus on the
                // part box.
                s.Tool("NewTool");
                Assert.Equal(0, s.Trans.CrossView.dataView.Count);
                // Refused as handled: the screen goes on to the part box.
                Assert.True(s.Customer.txtPartNum.Focused);

                s.Load("ADDISON");
                // The list sheet is brought forward first, so the active-sheet check afterwards
                // proves that New moves back to the customer panel.
                s.Customer.principalDockPanel1.ActivateSheet("listPanel");
                s.Tool("NewCrossReference");
                Assert.Equal("A", s.Cross["RowMod"]);
                // The detail fields of the new row are shown.
                Assert.Equal("customerPanel", Ice.Lib.Framework.FormFunctions.GetActiveSheetKey(s.Customer.principalDockPanel1));
                // Exactly one row is marked "A". The part view's current row carries the same
                // mark, so the new row shows in both grids.
                Assert.Equal(1, s.Trans.CrossView.dataView.Cast<DataRowView>().Count(r => r["RowMod"].ToString() == "A"));
                Assert.Equal("A", s.Trans.PartView.dataView[s.Trans.PartView.Row]["RowMod"]);
            }
        }

        [Fact]
        public void AnEditInOneGridShowsInTheOther()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Type(s.Customer.txtPartNum, "AD-WASH-8");
                // An edit in the detail box reaches PartView row 0 and marks the cross-reference
                // row "U".
                s.Type(s.Detail.txtXRevisionNum, "B");
                Assert.Equal("B", s.Trans.PartView.dataView[0]["XRevisionNum"]);
                Assert.Equal("U", s.Cross["RowMod"]);

                s.Main.ActivateSheet("listHeaderPanel");
                // The edit is made in the list grid's cell. Row 0 of the detail grid and the
                // detail text box must both show it.
                s.EditCell(s.ListGrid, 0, "PartDescription", "Washer, zinc");
                Assert.Equal("Washer, zinc", s.DetailGrid.Rows[0].Cells["PartDescription"].Value);
                Assert.Equal("Washer, zinc", s.Detail.txtPartDescription.Text);
            }
        }

        [Fact]
        public void SerialMaskSearchFillsTheMask()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Type(s.Customer.txtPartNum, "AD-CTRL-1");
                s.Choose = rows => Screen.RowsWhere(rows, "SerialMaskId", "SN-SEQ");
                s.Click(Screen.Get<Control>(s.Detail.serialNoDetailPanel1, "btnSerialMasks"));
                Assert.Equal("SN-SEQ", s.Cross["SNMask"]);
                // MaskType is compared as a boxed int, so the column must hold an int-compatible
                // value equal to 1 for the check to pass.
                Assert.Equal(1, s.Cross["SerialMaskMaskType"]);
                Assert.Equal("Plain sequence", s.Cross["SerialMaskDescription"]);
                Assert.Equal("SN000001", s.Cross["SNMaskExample"]);
            }
        }

        [Fact]
        public void ChangedDocumentOptionIsSavedForTheCustomer()
        {
            using (Screen s = new Screen())
            {
                s.Load("DALTON");
                s.Pick(s.Customer.cmbCustPartOpts, s.Customer.cmbCustPartOpts.Controls.OfType<ComboBox>().First().Items[2].ToString());
                // Clear and then a fresh Load read the option back, so the "A" checked below must
                // come from the stored customer and not from the screen's memory.
                s.Tool("SaveTool");
                s.Tool("ClearTool");
                s.Load("DALTON");
                Assert.Equal("A", s.Trans.CustomerView.dataView[0]["CustPartOpts"]);
            }
        }

        [Fact]
        public void SaveStoresTheMappingAndReselectsIt()
        {
            using (Screen s = new Screen())
            {
                s.Load("EMERSON");
                s.Tool("NewTool");
                s.Type(s.Customer.txtPartNum, "1002");
                s.Type(s.Detail.txtXPartNum, "EM-WASH");
                s.Tool("SaveTool");
                Assert.Equal("EM-WASH", s.Cross["XPartNum"]);
                // After a successful save the row's RowMod is empty, which means no pending
                // change.
                Assert.Equal("", s.Cross["RowMod"]);

                s.Tool("ClearTool");
                s.Load("EMERSON");
                Assert.Contains("EM-WASH", s.Trans.PartView.dataView.Cast<DataRowView>().Select(r => r["XPartNum"].ToString()));
            }
        }

        [Fact]
        public void DeleteKeyInAGridDeletesTheSavedMapping()
        {
            using (Screen s = new Screen())
            {
                s.Load("DALTON");
                // Row index 1 is the second DALTON mapping. No SaveTool is used, so the deletion
                // must be stored as part of the delete action; after a reload only DW-8 remains.
                s.SelectRow(s.ListGrid, 1);
                s.ListGrid.PerformAction(UltraGridAction.DeleteRows);
                Assert.Contains("deleteConfirm", s.Messages);
                s.Tool("ClearTool");
                s.Load("DALTON");
                Assert.Equal(new[] { "DW-8" }, s.Trans.PartView.dataView.Cast<DataRowView>().Select(r => r["XPartNum"].ToString()));
            }
        }

        [Fact]
        public void UndoAndEscapeRejectPendingEdits()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Type(s.Customer.txtPartNum, "AD-BOLT-8");
                s.Type(s.Detail.txtXRevisionNum, "Z");
                // Ctrl+Z puts back the old value "A" in both the row and the text box.
                s.Press(s.Detail.txtXRevisionNum, Keys.Control | Keys.Z);
                Assert.Equal("A", s.Cross["XRevisionNum"]);
                Assert.Equal("A", s.Detail.txtXRevisionNum.Text);

                s.Type(s.Detail.txtXRevisionNum, "Y");
                // Escape is raised on the detail grid. HasChanges on the whole DataSet returning
                // false shows that every pending edit was rejected, not just the current field.
                Screen.Raise(s.DetailGrid, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                Assert.False(s.Trans.CrossView.dataView.Table.DataSet.HasChanges());
            }
        }

        [Fact]
        public void RefreshReloadsFromTheServer()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Type(s.Customer.txtPartNum, "AD-7781");
                s.Type(s.Detail.txtPartDescription, "changed");
                // Refresh drops the typed description and reloads the row, leaving no changes
                // pending in the DataSet.
                s.Tool("RefreshTool");
                Assert.Equal("AD-BOLT-8", s.Cross["XPartNum"]);
                Assert.Equal("Bolt, hex, M8 x 40", s.Cross["PartDescription"]);
                Assert.False(s.Trans.CrossView.dataView.Table.DataSet.HasChanges());
            }
        }

        [Fact]
        public void ClearEmptiesTheScreen()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Tool("ClearTool");
                // Clear empties both views and locks the part box again.
                Assert.Equal(0, s.Trans.CustomerView.dataView.Count);
                Assert.Equal(0, s.Trans.PartView.dataView.Count);
                Assert.Equal("", s.Customer.txtCustomerId.Text);
                Assert.True(s.Customer.txtPartNum.ReadOnly);
            }
        }

        [Fact]
        public void SelectingARowInOneGridMovesTheOther()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                // Selecting list-grid index 4 moves PartView to the same index 4, so the two grids
                // share row positions.
                s.SelectRow(s.ListGrid, 4);
                Assert.Equal("AD-CTRL-1", s.Cross["XPartNum"]);
                Assert.Equal(4, s.Trans.PartView.Row);

                s.Type(s.Customer.txtPartNum, "1001");
                // After filtering by part 1001, picking detail-grid row 2 must leave the current
                // cross row and PartView's current row on the same XPartNum.
                s.SelectRow(s.DetailGrid, 2);
                Assert.Equal(s.Cross["XPartNum"], s.Trans.PartView.dataView[s.Trans.PartView.Row]["XPartNum"]);
            }
        }

        [Fact]
        public void CustomerPartContextMenuOpensASecondScreenOnThatMapping()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Type(s.Customer.txtPartNum, "AD-7781");
                s.Customer.principalDockPanel1.ActivateSheet("listPanel");
                s.SelectRow(s.DetailGrid, 2);
                // OnEnter is raised before the menu is used, so the context menu is in place for
                // this field when item 0 is clicked.
                Screen.Raise(s.Detail.txtXPartNum, "OnEnter", System.EventArgs.Empty);
                s.Detail.txtXPartNum.ContextMenuStrip.Items[0].PerformClick();
                // Pump runs the queued messages so the second screen has opened before Launched is
                // counted.
                Screen.Pump();
                Assert.Equal(2, s.Launched.Count);
                // The second screen's transaction is read through its "trans" field. The test
                // expects it to carry the customer and customer part of the row that was selected.
                Erp.UI.App.CustomerPartXRefEntry.Transaction second = Screen.Get<Erp.UI.App.CustomerPartXRefEntry.Transaction>(s.Launched[1], "trans");
                Assert.Equal("ADDISON", second.CustID);
                Assert.Equal("AD-7781", second.XPartNum);
            }
        }

        [Fact]
        public void ClosingOffersToSaveAndAFailedSaveKeepsTheWindow()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Tool("NewTool");
                // With an unsaved new row and no answer queued, closing records the saveChanges
                // prompt and the form stays open and visible.
                s.Form.Close();
                Assert.Contains("saveChanges", s.Messages);
                Assert.False(s.Form.IsDisposed);
                Assert.True(s.Form.Visible);

                // The queued No answers the save prompt, so the next Close goes ahead without
                // saving and hides the form.
                s.Answers.Enqueue(DialogResult.No);
                s.Form.Close();
                Assert.False(s.Form.Visible);
            }
        }

        [Fact]
        public void RowRulesFollowTheCurrentRow()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Type(s.Customer.txtPartNum, "AD-WASH-8");
                // For a saved mapping the customer part number is read-only, and the serial-number
                // override depends on the part.
                Assert.True(s.Detail.txtXPartNum.ReadOnly);
                Assert.False(s.Detail.chkSNOverride.Enabled);

                s.Type(s.Customer.txtPartNum, "AD-CTRL-1");
                Assert.True(s.Detail.chkSNOverride.Enabled);
                Assert.True(s.Detail.txtServicePartNum.Visible);
                // Entering a production part number hides the service part box and sets
                // ProductionPartNumIsValid on the row.
                s.Type(s.Detail.txtProductionPartNum, "P-1");
                Assert.False(s.Detail.txtServicePartNum.Visible);
                Assert.True((bool)s.Cross["ProductionPartNumIsValid"]);

                s.Tool("NewTool");
                // On a new row the customer part stays locked until an own part is chosen. After
                // that it unlocks, and the customer box locks so the row cannot change customer.
                Assert.True(s.Detail.txtXPartNum.ReadOnly);
                s.Type(s.Customer.txtPartNum, "3001");
                Assert.False(s.Detail.txtXPartNum.ReadOnly);
                Assert.True(s.Customer.txtCustomerId.ReadOnly);
            }
        }
    }
}
