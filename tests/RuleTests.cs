/*
 * Checks the entry screen's validation rules and toolbar branches through the Screen helper. The
 * tests drive it with typed values, toolbar tools, dialog answers queued in Answers, and row
 * pickers supplied through Choose. Type returns whether the field accepted the value, Messages
 * keeps the prompts in order, and Cross gives the current cross-reference row. Together these let
 * a test assert both what the screen said and what the data views hold afterwards. Some tests
 * reach into a second launched form, or raise protected events directly through Screen.Raise.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Erp.UI.App.CustomerPartXRefEntry;
using Ice.Lib.Framework;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Tests
{
    /// <summary>The rules, branches and refusals those tasks rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void UnknownCustomerIdPutsTheCustomersIdBackAndAnEmptyIdClears()
        {
            using (Screen s = new Screen())
            {
                s.Load("DALTON");
                // Type returns false for the unknown id. The field must then show the loaded
                // customer's id again, and leaving the field must succeed.
                Assert.False(s.Type(s.Customer.txtCustomerId, "XYZ"));
                Assert.Equal(new[] { "customerNotFound" }, s.Messages);
                Assert.Equal("DALTON", s.Customer.txtCustomerId.Text);
                Assert.True(s.Leave(s.Customer.txtCustomerId));

                // An empty id is accepted and empties both the customer view and the
                // cross-reference view.
                Assert.True(s.Type(s.Customer.txtCustomerId, ""));
                Assert.Equal(0, s.Trans.CustomerView.dataView.Count);
                Assert.Equal(0, s.Trans.CrossView.dataView.Count);
            }
        }

        [Fact]
        public void StartWithOnlyACustomerLoadsIt()
        {
            // The Screen is built from a launch value instead of calling Load. The asserts expect
            // a customer filled in, eight list rows not counting the new-row placeholder, and an
            // editable part field.
            using (Screen s = new Screen("1"))
            {
                Assert.Equal("ADDISON", s.Customer.txtCustomerId.Text);
                Assert.Equal(8, s.ListGrid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.False(s.Customer.txtPartNum.ReadOnly);
            }
        }

        [Fact]
        public void ApostrophesAreQuotedInSearchesAndReselection()
        {
            using (Screen s = new Screen())
            {
                // The customer id and the cross part number both contain an apostrophe. The
                // asserts after the save require both the current row and the part view's current
                // row to be found again by that value.
                s.Load("O'BRIEN");
                Assert.Equal(3, s.Trans.CustNum);
                s.Tool("NewTool");
                s.Type(s.Customer.txtPartNum, "1002");
                s.Type(s.Detail.txtXPartNum, "OB'9");
                s.Tool("SaveTool");
                Assert.Equal("OB'9", s.Cross["XPartNum"]);
                // After SaveTool, RowMod is expected to be empty rather than the A of an added
                // row.
                Assert.Equal("", s.Cross["RowMod"]);
                Assert.Equal("OB'9", s.Trans.PartView.dataView[s.Trans.PartView.Row]["XPartNum"]);
            }
        }

        [Fact]
        public void DuplicateCustomerPartNumberIsRefused()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Tool("NewTool");
                s.Type(s.Customer.txtPartNum, "1002");
                // The lower-case entry differs only in case from an existing number, yet it is
                // refused. The text is cleared, but the added row remains.
                s.Type(s.Detail.txtXPartNum, "ad-bolt-8");
                Assert.Equal("", s.Cross["XPartNum"]);
                Assert.Equal("", s.Detail.txtXPartNum.Text);
                Assert.Equal("A", s.Cross["RowMod"]);

                s.Type(s.Detail.txtXPartNum, "AD-WASH-9");
                Assert.Equal("AD-WASH-9", s.Trans.PartView.dataView[s.Trans.PartView.Row]["XPartNum"]);
            }
        }

        [Fact]
        public void PartNumberBranches()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                // An unknown part is refused, and no mappings are listed afterwards.
                Assert.False(s.Type(s.Customer.txtPartNum, "ZZZ"));
                Assert.Contains("partNotFound", s.Messages);
                Assert.Equal(0, s.Trans.CrossView.dataView.Count);

                // Choose picks the 1001 row from whatever list the screen offers. Typing 1002
                // therefore ends on part 1001, with three mappings.
                s.Choose = rows => Screen.RowsWhere(rows, "PartNum", "1001");
                Assert.True(s.Type(s.Customer.txtPartNum, "1002"));
                Assert.Equal(3, s.Trans.CrossView.dataView.Count);
                Assert.Equal("1001", s.Cross["PartNum"]);

                // On this customer, part 2001 raises the confirmation prompt and starts an added
                // row whose part has PartTrackSerialNum set.
                s.Load("FRANKLIN");
                s.Type(s.Customer.txtPartNum, "2001");
                Assert.Contains("areYouSure", s.Messages);
                Assert.Equal("A", s.Cross["RowMod"]);
                Assert.Equal("2001", s.Cross["PartNum"]);
                Assert.True((bool)s.Cross["PartTrackSerialNum"]);
            }
        }

        [Fact]
        public void ChangingThePartOfASavedMappingAsksBeforeStartingANewOne()
        {
            using (Screen s = new Screen())
            {
                s.Load("DALTON");
                s.Customer.principalDockPanel1.ActivateSheet("listPanel");
                // With No queued, the prompt keeps the saved part 1002 and leaves the dataset with
                // no pending changes.
                s.Answers.Enqueue(DialogResult.No);
                s.EditCell(s.DetailGrid, 0, "PartNum", "3001");
                Assert.Equal(new[] { "areYouSure" }, s.Messages);
                Assert.Equal("1002", s.Cross["PartNum"]);
                Assert.False(s.Trans.CrossView.dataView.Table.DataSet.HasChanges());

                // The same edit with no queued answer prompts a second time and ends as an added
                // row on 3001.
                s.EditCell(s.DetailGrid, 0, "PartNum", "3001");
                Assert.Equal(new[] { "areYouSure", "areYouSure" }, s.Messages);
                Assert.Equal("3001", s.Cross["PartNum"]);
                Assert.Equal("A", s.Cross["RowMod"]);
            }
        }

        [Fact]
        public void InactivePartChosenForATypedNumberIsConfirmed()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Tool("NewTool");
                s.Customer.principalDockPanel1.ActivateSheet("listPanel");
                // The picker returns inactive part 9001 for the typed 2002. The No answer to its
                // prompt leaves the part empty.
                s.Choose = rows => Screen.RowsWhere(rows, "PartNum", "9001");
                s.Answers.Enqueue(DialogResult.No);
                s.EditCell(s.DetailGrid, 0, "PartNum", "2002");
                Assert.Equal(new[] { "Part 9001 is inactive." }, s.Messages);
                Assert.Equal("", s.Cross["PartNum"]);
            }
        }

        [Fact]
        public void DeletingAMappingGoneFromTheServerReportsAndReloads()
        {
            using (Screen s = new Screen("1,1001,AD-7781"))
            {
                // A second form opened with the same launch value deletes the mapping first.
                // OnEnter is raised on each form's revision field before its toolbar action, as a
                // change of focus would do.
                Form second = (Form)ProcessCaller.LaunchForm(null, "Erp.UI.CustomerPartXRefEntry", new LaunchFormOptions { ValueIn = "1,1001,AD-7781" });
                Screen.Raise(Screen.Get<MainPanel>(second, "mainPanel1").customerPanel.principalDockPanel1.detailPanel1.txtXRevisionNum, "OnEnter", System.EventArgs.Empty);
                Screen.Get<UltraToolbarsManager>(second, "baseToolbarsManager").Tools["DeleteTool"].PerformClick();
                Screen.Raise(s.Detail.txtXRevisionNum, "OnEnter", System.EventArgs.Empty);
                // Clearing here keeps only this form's messages: the delete confirmation, then the
                // not-found report. After that, the mapping must be gone from the part view.
                s.Messages.Clear();
                s.Tool("DeleteTool");
                Assert.Equal(new[] { "deleteConfirm", "The customer part cross reference was not found." }, s.Messages);
                Assert.DoesNotContain("AD-7781", s.Trans.PartView.dataView.Cast<DataRowView>().Select(r => r["XPartNum"].ToString()));
            }
        }

        [Fact]
        public void DeletingAnUnsavedRowDropsItWithoutTheServer()
        {
            using (Screen s = new Screen())
            {
                // An added row that was never saved is deleted. After clearing and reloading, the
                // customer still has one part row.
                s.Load("EMERSON");
                s.Tool("NewTool");
                s.Type(s.Customer.txtPartNum, "1001");
                Screen.Raise(s.Detail.txtXPartNum, "OnEnter", System.EventArgs.Empty);
                s.Tool("DeleteTool");
                Assert.DoesNotContain(s.Trans.CrossView.dataView.Cast<DataRowView>(), r => r["RowMod"].ToString() == "A");
                s.Tool("ClearTool");
                s.Load("EMERSON");
                Assert.Equal(1, s.Trans.PartView.dataView.Count);
            }
        }

        [Fact]
        public void SerialMaskFieldsAreCheckedAgainstTheMask()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                // The prefix field stays read-only until a mask is picked. Choosing SN-LOT through
                // the search button must select generation and unlock the prefix. ABCD is then not
                // stored as typed, while ABC is.
                s.Type(s.Customer.txtPartNum, "AD-CTRL-1");
                Control prefix = Screen.Get<Control>(s.Detail.serialNoDetailPanel1, "txtSNMaskPrefix");
                Assert.True(((TextBox)prefix).ReadOnly);

                s.Choose = rows => Screen.RowsWhere(rows, "SerialMaskId", "SN-LOT");
                s.Click(Screen.Get<Control>(s.Detail.serialNoDetailPanel1, "btnSerialMasks"));
                Assert.True(Screen.Get<RadioButton>(s.Detail.serialNoDetailPanel1, "rbGeneration").Checked);
                Assert.False(((TextBox)prefix).ReadOnly);
                s.Type(prefix, "ABCD");
                Assert.Equal("AD", s.Cross["SNMaskPrefix"]);
                s.Type(prefix, "ABC");
                Assert.Equal("ABC", s.Cross["SNMaskPrefix"]);

                Control search = Screen.Get<Control>(s.Detail.serialNoDetailPanel1, "btnSerialMasks");
                Assert.True(search.Enabled);
                // Clicking the override box must leave SNOverride false and disable the mask
                // search.
                s.Click(s.Detail.chkSNOverride);
                Assert.False((bool)s.Cross["SNOverride"]);
                Assert.False(search.Enabled);
            }
        }

        [Fact]
        public void ARefusedEntryStopsTheToolbarAction()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                // The text is set directly while the field is active, so it is validated only when
                // NewTool runs. The refusal must stop the new row, leaving Cross null.
                s.Form.ActiveControl = s.Customer.txtPartNum;
                s.Customer.txtPartNum.Text = "ZZZ";
                s.Tool("NewTool");
                Assert.Contains("partNotFound", s.Messages);
                Assert.Null(s.Cross);
            }
        }

        [Fact]
        public void GridAddFollowsTheSheetInUse()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Main.ActivateSheet("listHeaderPanel");
                // With the list sheet active, the grid's AddRow adds to the part view, taking it
                // from eight rows to nine. The new row must be in edit mode, starting on PartNum.
                Screen.Mouse(s.ListGrid, 2, "XRevisionNum");
                s.ListGrid.PerformAction(UltraGridAction.AddRow);
                Screen.Pump();
                Assert.Equal(9, s.Trans.PartView.dataView.Count);
                Assert.Equal("A", s.Trans.PartView.dataView[s.Trans.PartView.Row]["RowMod"]);
                Assert.True(s.ListGrid.IsCurrentCellInEditMode);
                Assert.Equal("PartNum", s.ListGrid.CurrentCell.OwningColumn.DataPropertyName);
            }
        }

        [Fact]
        public void DeleteStaysOnThePartOfTheDeletedMapping()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                // A new mapping is saved and then deleted. The current row must stay on part 2002
                // and land on that part's other mapping.
                s.Tool("NewTool");
                s.Type(s.Customer.txtPartNum, "2002");
                s.Type(s.Detail.txtXPartNum, "AD-HARN-13");
                s.Tool("SaveTool");
                s.Tool("DeleteTool");
                Assert.Equal("2002", s.Cross["PartNum"]);
                Assert.Equal("AD-HARN-12", s.Cross["XPartNum"]);
            }
        }
    }
}
