using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aga.Controls.Tree;
using selroRel.BLL;
using selroRel.Infrastructure;
using Xunit;

namespace selroRel.Tests
{
    public class WindowTests : WindowTest
    {
        private static object BizObj(TreeNodeAdv node)
        {
            return ((BizObjNode)node.Tag).BizObj;
        }

        [Fact]
        public void MainWindowListsTheBookAndShowsAMonthsLedger()
        {
            SaveVoucher(DocStatus.Posted, new object[] { "1001", 100, 0 }, new object[] { "1002", 0, 100 });
            using (var main = Show(new MainLiteForm()))
            {
                var tree = Field<TreeViewAdv>(main, "accountBookTreeView");
                TreeNodeAdv book = tree.Root.Children.Single();
                Assert.Equal("现金日记账", ((AccountBook)BizObj(book)).LedgerName);

                tree.SelectedNode = book.Children.Single().Children.Single();

                SourceGrid.Grid grid = Field<LedgerCNControl>(main, "ledgerCNControl").Grid;
                Assert.Equal(0m, grid[2, 7].Value);
                Assert.Equal(100m, grid[3, 4].Value);
                Assert.Equal(100m, grid[3, 7].Value);
            }
        }

        [Fact]
        public void MainWindowShowsAParentAccountsYearWithEachMonthsOwnTotal()
        {
            int year = DateTime.Today.Year - 1;
            SaveVoucher(new DateTime(year, 1, 10), DocStatus.Posted, new object[] { "6602.01", 10, 0 }, new object[] { "1001", 0, 10 });
            SaveVoucher(new DateTime(year, 2, 10), DocStatus.Posted, new object[] { "6602.02", 20, 0 }, new object[] { "1001", 0, 20 });
            new AccountBook { AccountCode = "6602", LedgerName = "管理费用明细账" }.Insert();
            using (var main = Show(new MainLiteForm()))
            {
                var tree = Field<TreeViewAdv>(main, "accountBookTreeView");
                tree.SelectedNode = tree.Root.Children.Single(n => ((AccountBook)BizObj(n)).AccountCode == "6602").Children.Single();

                SourceGrid.Grid grid = Field<LedgerCNControl>(main, "ledgerCNControl").Grid;
                Assert.Equal(new object[] { 10m, "本月合计", 10m, 30m, "本月合计", 20m },
                    new[] { grid[3, 7].Value, grid[5, 3].Value, grid[5, 4].Value, grid[7, 7].Value, grid[9, 3].Value, grid[9, 4].Value });
            }
        }

        [Fact]
        public void AccountFormListsTheChartAndAddsASubAccount()
        {
            using (var form = Show(new AccountForm()))
            {
                var tree = Field<TreeViewAdv>(form, "coaTree");
                Assert.Equal(7, tree.Root.Children.Count);
                tree.SelectedNode = tree.Root.Children.Single(n => ((Account)BizObj(n)).Code == "1002");

                WithDialogs(() => Click(form, "createNewAccountMenu"), dialog =>
                {
                    var editor = (AccountEditor)dialog;
                    Assert.Equal("1002.", editor.AccountCode);
                    editor.AccountCode = "1002.01";
                    editor.AccountDescription = "工商银行";
                    editor.DialogResult = DialogResult.OK;
                });

                Assert.False(Account.SingleOrDefault((object)"1002").IsLeaf);
                Account child = Account.SingleOrDefault((object)"1002.01");
                Assert.Equal(new object[] { "工商银行", "1002", 2, true }, new object[] { child.Name, child.ParentCode, child.AccountLevel, child.IsLeaf });
                Assert.Equal("1002.01", ((Account)BizObj(tree.SelectedNode.Children.Single())).Code);
            }
        }

        [Fact]
        public void AccountFormRestoresTheChartThatRefreshSaved()
        {
            using (var form = Show(new AccountForm()))
            {
                WithDialogs(() => Click(form, "refreshBtn"));
                WithDialogs(() => Click(form, "restoreBtn"));
                File.WriteAllText(Path.Combine("config", "coaDefault.xml"), "not xml");
                WithDialogs(() => Click(form, "restoreBtn"));
            }

            Assert.Equal(new[] { "SaveRestoreCOAOK", "LoadRestorePlease", "LoadRestoreFail" }, Messages.Select(m => m.Split('\n')[0]));
        }

        [Fact]
        public void VoucherEnteredInTheGridIsRefusedUnbalancedAndSavedBalanced()
        {
            using (var form = Show(new JournalEntryCNForm()))
            {
                var grid = Field<SourceGrid.Grid>(form, "grid");
                grid[2, 0].Value = "提现";
                grid[2, 2].Value = "1001";
                grid[2, 3].Value = 100m;
                grid[3, 2].Value = "1002";
                grid[3, 4].Value = 90m;

                WithDialogs(() => Click(form, "saveToolStripButton"));
                Assert.Contains("借贷不平衡", Messages.Single());
                Assert.Empty(JE.Fetch(string.Empty));

                grid[3, 4].Value = 100m;
                WithDialogs(() => Click(form, "saveToolStripButton"));
                JE je = JE.Fetch(string.Empty).Single();
                Assert.Equal(DocStatus.PendingApproval, je.Status);
                Assert.Equal(new[] { "1001", "1002" }, je.Lines.Select(l => l.AccountCode));
                Assert.Equal("1001 库存现金", grid[2, 1].Value);
            }
        }

        [Fact]
        public void VoucherPageButtonsShowTheFollowingAndThePreviousPage()
        {
            using (var form = Show(new JournalEntryCNForm()))
            {
                var grid = Field<SourceGrid.Grid>(form, "grid");
                grid[2, 0].Value = "第一页";
                Click(form, "toolStripButtonAdd");
                grid[2, 0].Value = "第二页";

                Click(form, "toolStripButtonPrevPage");
                Assert.Equal(new object[] { "第一页", "1/2" }, new object[] { grid[2, 0].Value, Field<Label>(form, "pageNo").Text });
                Click(form, "toolStripButtonNextPage");
                Assert.Equal(new object[] { "第二页", "2/2" }, new object[] { grid[2, 0].Value, Field<Label>(form, "pageNo").Text });
            }
        }

        [Fact]
        public void VoucherOpenedByItsIDStepsToTheNextVoucher()
        {
            int[] ids = Enumerable.Range(1, 3).Select(i => SaveVoucher(DateTime.Today.AddDays(-i), DocStatus.PendingApproval, new object[] { "1001", i, 0 }, new object[] { "1002", 0, i }).ID).ToArray();
            using (var form = Show(new JournalEntryCNForm(ids[0])))
            {
                Click(form, "toolStripButtonNext");
                Assert.Equal(ids[1], Field<JE>(form, "m_je").ID);
                Click(form, "toolStripButtonApprove");
                Click(form, "newToolStripButton");
                Assert.True(Field<DateTimePicker>(form, "createDate").Enabled);
            }

            JE approved = JE.SingleOrDefault(ids[1]);
            Assert.Equal(new object[] { DocStatus.Approved, DateTime.Today.AddDays(-2) }, new object[] { approved.Status, approved.DocumentDate });
        }

        [Fact]
        public void BatchApproveFormPostsThePendingVouchers()
        {
            JE je = SaveVoucher(DocStatus.PendingApproval, new object[] { "1001", 100, 0 }, new object[] { "1002", 0, 100 });
            using (var form = Show(new BatchApproveForm()))
            {
                Assert.Equal(je.ID, Field<DataGridView>(form, "dataGridView").Rows[0].Cells[0].Value);
                Click(form, "postBut");
                Click(form, "rejectBut");
            }

            Assert.Equal(DocStatus.Posted, JE.SingleOrDefault(je.ID).Status);
            Assert.Equal(100m, Account.SingleOrDefault((object)"1001").Balance);
        }

        [Fact]
        public void BatchApproveFormRejectsThePendingVouchers()
        {
            JE je = SaveVoucher(DocStatus.PendingApproval, new object[] { "1001", 100, 0 }, new object[] { "1002", 0, 100 });
            using (var form = Show(new BatchApproveForm()))
            {
                Click(form, "rejectBut");
                Click(form, "postBut");
            }

            Assert.Equal(DocStatus.Rejected, JE.SingleOrDefault(je.ID).Status);
            Assert.Equal(0m, Account.SingleOrDefault((object)"1001").Balance);
        }

        [Fact]
        public void ReportFormShowsTheMonthsBalances()
        {
            SaveVoucher(DocStatus.Posted, new object[] { "6602.01", 30, 0 }, new object[] { "1001", 0, 30 });
            using (var form = Show(new ReportForm("余额表", "", DateTime.Today)))
            {
                DataGridViewRow row = Field<DataGridView>(form, "dataGridView").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "6602");
                Assert.Equal(new object[] { 0m, 30m, 30m }, new[] { row.Cells[2].Value, row.Cells[3].Value, row.Cells[4].Value });
            }
        }

        [Fact]
        public void PeriodClosingFormClosesTheCurrentPeriod()
        {
            PostingPeriod current = PostingPeriod.CurrentPeriod;
            using (var form = Show(new PeriodClosingForm()))
                Click(form, "okBut");

            Assert.Equal(PeriodStatus.Closed, PostingPeriod.SingleOrDefault(current.ID).Status);
            Assert.Equal(current.ID + 1, PostingPeriod.CurrentPeriod.ID);
        }

        [Fact]
        public void SystemSettingFormSavesAChangedSetting()
        {
            using (var form = Show(new SystemSettingForm()))
            {
                TextBox box = Field<TextBox>(form, "textBoxSalesClaimPeriod");
                box.Text = "45";
                box.DataBindings[0].WriteValue();
                Click(form, "okButton");
            }

            Assert.Equal("45", new SystemSettings().SalesClaimPeriod);
        }
    }
}
