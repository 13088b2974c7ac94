using System;
using System.Collections.Generic;
using System.Linq;
using selroRel.BLL;
using SqlCeExtension;
using Xunit;

namespace selroRel.Tests
{
    public class DataLayerTests : DatabaseTest
    {
        [Fact]
        public void PostedBalancedVoucherSavesLinesBalancesAndAccounts()
        {
            JE je = SaveVoucher(DocStatus.Posted, new object[] { "1001", 100, 0 }, new object[] { "1002", 0, 100 });

            Assert.Equal(2, JELine.Fetch("WHERE JEID = @0", je.ID).Count);
            Assert.Equal(100m, JE.SingleOrDefault(je.ID).Amount);
            AccumuBalance cash = AccumuBalance.GetAccumuBalance("1001", DateTime.Today.Year, DateTime.Today.Month);
            Assert.Equal(100m, cash.MonthlyBalance);
            Assert.Equal("|" + DateTime.Today.Day + "|", cash.Days);
            Assert.Equal(100m, Account.SingleOrDefault((object)"1001").Balance);
            Assert.Equal(-100m, Account.SingleOrDefault((object)"1002").Balance);
        }

        [Fact]
        public void PendingVoucherLeavesAccountBalanceAlone()
        {
            SaveVoucher(DocStatus.PendingApproval, new object[] { "1001", 40, 0 }, new object[] { "4001", 0, 40 });

            Assert.Equal(40m, AccumuBalance.GetAccumuBalance("4001", DateTime.Today.Year, DateTime.Today.Month).MonthlyBalance);
            Assert.Equal(0m, Account.SingleOrDefault((object)"1001").Balance);
        }

        [Fact]
        public void UnbalancedVoucherIsRefused()
        {
            var ex = Assert.Throws<Exception>(() => SaveVoucher(DocStatus.Posted, new object[] { "1001", 100, 0 }, new object[] { "1002", 0, 90 }));

            Assert.Contains("借贷不平衡", ex.Message);
            Assert.Empty(JE.Fetch(string.Empty));
            Assert.Empty(JELine.Fetch(string.Empty));
        }

        [Fact]
        public void CurrentPeriodCreatesAYearOfPeriods()
        {
            PostingPeriod current = PostingPeriod.CurrentPeriod;

            Assert.Equal(12, PostingPeriod.Fetch("WHERE Year = @0", DateTime.Today.Year).Count);
            Assert.Equal(DateTime.Today.Month, current.Month);
            Assert.Equal(DateTime.Today.Month > 1 ? PeriodStatus.Closed : PeriodStatus.Open, PostingPeriod.GetPostingPeriod(DateTime.Today.Year, 1).Status);
            Assert.Equal(current.ID, PostingPeriod.CurrentPeriod.ID);
            Assert.Equal(12, PostingPeriod.Fetch(string.Empty).Count);
        }

        [Fact]
        public void JEsOfCurrentPeriodAreThoseOfTheStatus()
        {
            JE pending = SaveVoucher(DocStatus.PendingApproval, new object[] { "1001", 10, 0 }, new object[] { "1002", 0, 10 });
            SaveVoucher(DocStatus.Posted, new object[] { "1001", 20, 0 }, new object[] { "1002", 0, 20 });

            Assert.Equal(new[] { pending.ID }, JE.GetJEsOfCurrentPeriod(DocStatus.SaveAndApprove).Select(j => j.ID));
        }

        [Fact]
        public void CalcGivesBeginningPeriodAndEndingBalances()
        {
            SaveVoucher(DocStatus.Posted, new object[] { "6602.01", 50, 0 }, new object[] { "6602.02", 30, 0 }, new object[] { "1001", 0, 80 });
            Calc.startDate = DateTime.Today;
            Calc.endDate = DateTime.Today;

            Assert.Equal(0m, Calc.BeginningBalance("6602"));
            Assert.Equal(80m, Calc.PeriodBalance("6602"));
            Assert.Equal(80m, Calc.EndingBalance("6602"));
            Assert.Equal(-80m, Calc.EndingBalance("1001", "1002"));
            Calc.startDate = DateTime.Today.AddDays(1);
            Assert.Equal(-80m, Calc.BeginningBalance("1001"));
        }

        [Fact]
        public void CashFlowAmountCountsCustomersUpAndOthersDown()
        {
            JE je = SaveVoucher(DocStatus.Posted, new object[] { "1001", 50, 0 }, new object[] { "1122", 0, 50 });
            new BP { Code = "C1", Discriminator = 1 }.Insert();
            new BP { Code = "S1", Discriminator = 2 }.Insert();
            new CashFlowTransaction { CashFlowItemID = 7, JEID = je.ID, JELineID = 1, AccountCode = "C1", Amount = 30m }.Insert();
            new CashFlowTransaction { CashFlowItemID = 7, JEID = je.ID, JELineID = 2, AccountCode = "S1", Amount = 10m }.Insert();

            Assert.Equal(20m, CashFlowItem.GetAccumulateAmount(7, DateTime.Today, DateTime.Today));
            Assert.Equal(0m, CashFlowItem.GetAccumulateAmount(7, DateTime.Today.AddDays(1), DateTime.Today.AddDays(2)));
            Assert.Equal(0m, CashFlowItem.GetAccumulateAmount(7, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1)));
        }

        [Fact]
        public void NavigationHelperStepsThroughVouchers()
        {
            int[] ids = Enumerable.Range(1, 3).Select(i => SaveVoucher(DocStatus.PendingApproval, new object[] { "1001", i, 0 }, new object[] { "1002", 0, i }).ID).ToArray();
            var nav = new NavigationHelper<JE>();

            Assert.Equal(ids[0], nav.First().ID);
            Assert.Equal(ids[1], nav.Next().ID);
            Assert.Equal(ids[0], nav.Prev().ID);
            Assert.Equal(ids[0], nav.Prev().ID);
            Assert.Equal(ids[2], nav.Last().ID);
            Assert.Equal(ids[2], nav.Next().ID);
        }

        [Fact]
        public void NavigationHelperTakesANewVoucherAfterAnEmptyTableAndStepsThroughTextKeys()
        {
            var nav = new NavigationHelper<JE>();
            Assert.Equal(0, nav.First().ID);
            JE je = SaveVoucher(DocStatus.PendingApproval, new object[] { "1001", 1, 0 }, new object[] { "1002", 0, 1 });
            nav.MoveToObj(je.ID, je);
            Assert.Equal(je.ID, nav.First().ID);

            var accounts = new NavigationHelper<Account>();
            Assert.Equal("1001", accounts.First().Code);
            Assert.Equal("1002", accounts.Next().Code);
        }

        [Fact]
        public void VoucherPagesHoldSixLinesEach()
        {
            var voucher = new JournalVoucherCN();
            Assert.Equal(1, voucher.TotalPage);

            voucher.AddPage();
            voucher[2].DebitAmt = 5m;
            voucher.PrevPage();
            voucher[2].CreditAmt = 5m;

            Assert.Equal(2, voucher.TotalPage);
            Assert.Equal(1, voucher.CurPage);
            Assert.Same(voucher.JE.Lines[6], voucher.JE.Lines.First(l => l.DebitAmt == 5m));
            Assert.Equal(5m, voucher.SumDebit);
            Assert.Equal(voucher.SumDebit, voucher.SumCredit);
            voucher.CurPage = 3;
            Assert.Equal(1, voucher.CurPage);
        }

        [Fact]
        public void JournalMemosRoundTripThroughSave()
        {
            var settings = new SystemSettings();
            settings.JournalMemos = new List<string> { "x;y", "z" };
            settings.Save();

            Assert.Equal(new[] { "x y", "z" }, new SystemSettings().JournalMemos);
        }

        [Flags]
        private enum Rights { Read = 1, Write = 2, Run = 4 }

        [Fact]
        public void GetFlagsListsTheSetFlagsOfAFlagsEnum()
        {
            Assert.Equal(new[] { Rights.Read, Rights.Run }, (Rights.Read | Rights.Run).GetFlags().ToArray());
            Assert.Empty(DayOfWeek.Tuesday.GetFlags());
        }

        [Fact]
        public void LicenceCheckRefusesWithoutAValidLicence()
        {
            Assert.False(CommonSettings.Instance.IsCommonDBConnected);

            const string file = "<Connection><Kind>Demo</Kind><ComputerID>x</ComputerID><FeatureList><Feature Name=\"iWMS.1.0\" TimeDepend=\"false\" /></FeatureList><Signature>00</Signature></Connection>";
            Assert.False(new Logic().IsValidConnectionString(file, "iWMS.1.0", "pass", false));
            Assert.Throws<SqlCeConnectionException>(() => new Logic().IsValidConnectionString(file, "iWMS.1.0", "pass", true));
        }
    }
}
