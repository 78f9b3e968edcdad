using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Tests
{
    /// <summary>The rules, branches and refusals the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void UnknownCustomerIsRefusedAndAnEmptyIdClears()
        {
            using (Screen s = new Screen())
            {
                Assert.False(s.Type(s.Customer.txtCustomerId, "NOBODY"));
                Assert.Contains("customerNotFound", s.Messages);
                Assert.Equal(0, s.Trans.CustomerView.dataView.Count);

                s.Load("ADDISON");
                Assert.True(s.Type(s.Customer.txtCustomerId, ""));
                Assert.Equal(0, s.Trans.CustomerView.dataView.Count);
                Assert.Equal(0, s.Trans.CrossView.dataView.Count);
            }
        }

        [Fact]
        public void ApostrophesAreQuotedInSearchesAndReselection()
        {
            using (Screen s = new Screen())
            {
                s.Load("O'BRIEN");
                Assert.Equal(3, s.Trans.CustNum);
                s.Tool("NewTool");
                s.Type(s.Customer.txtPartNum, "1002");
                s.Type(s.Detail.txtXPartNum, "OB'9");
                s.Tool("SaveTool");
                Assert.Equal("OB'9", s.Cross["XPartNum"]);
                Assert.Equal("", s.Cross["RowMod"]);
                Assert.Equal(s.Trans.PartView.Row, s.Trans.FindRowPosition(s.Trans.PartView, "PartNum = '1002' AND XPartNum = 'OB''9'"));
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
                Assert.False(s.Type(s.Customer.txtPartNum, "ZZZ"));
                Assert.Contains("partNotFound", s.Messages);
                Assert.Equal(0, s.Trans.CrossView.dataView.Count);

                s.Choose = rows => Screen.RowsWhere(rows, "PartNum", "1001");
                Assert.True(s.Type(s.Customer.txtPartNum, "1002"));
                Assert.Equal(3, s.Trans.CrossView.dataView.Count);
                Assert.Equal("1001", s.Cross["PartNum"]);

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
                s.Answers.Enqueue(DialogResult.No);
                s.EditCell(s.DetailGrid, 0, "PartNum", "3001");
                Assert.Equal(new[] { "areYouSure" }, s.Messages);
                Assert.Equal("1002", s.Cross["PartNum"]);
                Assert.False(s.Trans.CrossView.dataView.Table.DataSet.HasChanges());

                s.EditCell(s.DetailGrid, 0, "PartNum", "3001");
                Assert.Equal(new[] { "areYouSure", "areYouSure" }, s.Messages);
                Assert.Equal("3001", s.Cross["PartNum"]);
                Assert.Equal("A", s.Cross["RowMod"]);
            }
        }

        [Fact]
        public void DeletingAnUnsavedRowDropsItWithoutTheServer()
        {
            using (Screen s = new Screen())
            {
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
                s.Type(s.Customer.txtPartNum, "AD-CTRL-1");
                Control prefix = Screen.Get<Control>(s.Detail.serialNoDetailPanel1, "txtSNMaskPrefix");
                Assert.True(((TextBox)prefix).ReadOnly);

                s.Choose = rows => Screen.RowsWhere(rows, "SerialMaskId", "SN-LOT");
                s.Click(Screen.Get<Control>(s.Detail.serialNoDetailPanel1, "btnSerialMasks"));
                Assert.False(((TextBox)prefix).ReadOnly);
                s.Type(prefix, "ABCD");
                Assert.Equal("AD", s.Cross["SNMaskPrefix"]);
                s.Type(prefix, "ABC");
                Assert.Equal("ABC", s.Cross["SNMaskPrefix"]);

                s.Type(s.Customer.txtPartNum, "AD-WASH-8");
                s.Trans.CrossView.dataView[0].Row.BeginEdit();
                Assert.Throws<Ice.Lib.Framework.UIException>(() => s.Trans.CrossView.dataView[0].Row["SNOverride"] = true);
            }
        }

        [Fact]
        public void ARefusedEntryStopsTheToolbarAction()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Form.ActiveControl = s.Customer.txtPartNum;
                s.Customer.txtPartNum.Text = "ZZZ";
                s.Tool("NewTool");
                Assert.Contains("partNotFound", s.Messages);
                Assert.Null(s.Cross);
            }
        }

        [Fact]
        public void ToolShortcutsRunTheirTools()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Type(s.Customer.txtPartNum, "AD-BOLT-8");
                s.Type(s.Detail.txtXRevisionNum, "Z");
                s.Press(s.Detail.txtXRevisionNum, Keys.Control | Keys.Z);
                Assert.Equal("A", s.Cross["XRevisionNum"]);
                s.Press(s.DetailGrid, Keys.Control | Keys.Delete);
                Assert.Contains("deleteConfirm", s.Messages);
            }
        }

        [Fact]
        public void TheNewSplitButtonFaceIsToolbarNew()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                ToolStripSplitButton face = (ToolStripSplitButton)((ToolStrip)s.Form.Controls.Find("Standard Tools", true)[0]).Items["NewMenuTool"];
                Assert.True(string.IsNullOrEmpty(face.Text));
                face.PerformButtonClick();
                Assert.Equal("A", s.Cross["RowMod"]);
            }
        }

        [Fact]
        public void ClosingTheFormDisposesItsTransaction()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Form.Close();
                Assert.Null(Screen.Get<System.Delegate>(s.Trans.CrossView, "EpiRowChanging"));
            }
        }

        [Fact]
        public void GridAddAndTabsFollowTheSheetInUse()
        {
            using (Screen s = new Screen())
            {
                s.Load("ADDISON");
                s.Main.ActivateSheet("listHeaderPanel");
                Assert.Equal("listHeaderPanel", Ice.Lib.Framework.FormFunctions.GetActiveSheetKey(s.Main));
                s.ListGrid.PerformAction(UltraGridAction.AddRow);
                Screen.Pump();
                Assert.Equal(8, s.Trans.PartView.dataView.Count);
                Assert.Equal("A", s.Trans.PartView.dataView[s.Trans.PartView.Row]["RowMod"]);

                s.Tool("ClearTool");
                Assert.Equal("detailPanel", Ice.Lib.Framework.FormFunctions.GetActiveSheetKey(s.Main));
            }
        }
    }
}
