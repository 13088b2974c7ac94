/*
 * Computes account balances and cash flow totals for a period held in the static startDate and
 * endDate fields, which callers must set first. Each balance method fetches the matching Account
 * rows and sums what each account reports for those dates. The int overloads only convert codes to
 * strings. The monthly and yearly methods move startDate back to the first day of the month or
 * year, compute the figure, then put the old value back.
 */
using System;

namespace selroRel.BLL
{
    public class Calc
    {
        /// <summary>
        /// Both fields are shared by every method and every caller of the class, so one caller's
        /// period affects the next calculation.
        /// </summary>
        public static DateTime startDate;
        public static DateTime endDate;
        public static decimal BeginningBalance(string startAcc, string endAcc)
        {
            // Codes are compared as strings, character by character: with a range of "1000" to
            // "2000", code "15" is included.
            var lst = Account.Fetch("where code >= @0 and code <= @1", startAcc, endAcc);
            // If no account matches, the total stays at 0.
            decimal dBalance = 0;
            foreach (var acc in lst)
            {
                dBalance += acc.GetBeginningBalance(startDate);
            }
            return dBalance;
        }
        public static decimal EndingBalance(string startAcc, string endAcc)
        {
            var lst = Account.Fetch("where code >= @0 and code <= @1", startAcc, endAcc);
            decimal dBalance = 0;
            foreach (var acc in lst)
            {
                dBalance += acc.GetEndingBalance(endDate);
            }
            return dBalance;
        }
        public static decimal BeginningBalance(string accountCode)
        {
            // Equality may match no account, which gives 0, or several accounts, whose balances
            // are summed.
            var lst = Account.Fetch("where code = @0", accountCode);
            decimal dBalance = 0;
            foreach (var acc in lst)
            {
                dBalance += acc.GetBeginningBalance(startDate);
            }
            return dBalance;
        }
        public static decimal EndingBalance(string accountCode)
        {
            var lst = Account.Fetch("where code = @0", accountCode);
            decimal dBalance = 0;
            foreach (var acc in lst)
            {
                dBalance += acc.GetEndingBalance(endDate);
            }
            return dBalance;
        }
        public static decimal PeriodBalance(string accountCode)
        {
            var lst = Account.Fetch("where code = @0", accountCode);
            decimal dBalance = 0;
            foreach (var acc in lst)
            {
                // Uses both ends of the period, while the beginning and ending methods each read
                // only one of them.
                dBalance += acc.GetPeriodBalance(startDate, endDate);
            }
            return dBalance;
        }
        public static decimal PeriodBalance(int accountCode)
        {
            return PeriodBalance(accountCode.ToString());
        }
        public static decimal BeginningBalance(int startAcc, int endAcc)
        {
            return BeginningBalance(startAcc.ToString(), endAcc.ToString());
        }
        public static decimal EndingBalance(int startAcc, int endAcc)
        {
            return EndingBalance(startAcc.ToString(), endAcc.ToString());
        }
        public static decimal BeginningBalance(int accountCode)
        {
            return BeginningBalance(accountCode.ToString());
        }
        public static decimal EndingBalance(int accountCode)
        {
            return EndingBalance(accountCode.ToString());
        }
        public static decimal MonthlyBalance(int accountCode)
        {
            DateTime dtOldStartDate = startDate;

            // Only the start moves: a start on day 15 of a month becomes day 1 of that month, and
            // endDate is unchanged, so the span runs from the month's first day to endDate.
            startDate = new DateTime(startDate.Year, startDate.Month, 1);
            decimal dMonthlyBalance = PeriodBalance(accountCode);
            //restore value
            startDate = dtOldStartDate;
            return dMonthlyBalance;
        }
        public static decimal YearlyBalance(int accountCode)
        {
            DateTime dtOldStartDate = startDate;

            // Yearly variant: the start becomes the first day of startDate's year.
            startDate = new DateTime(startDate.Year, 1, 1);
            decimal dYearlyBalance = PeriodBalance(accountCode);
            //restore value
            startDate = dtOldStartDate;
            return dYearlyBalance;
        }
        public static decimal MonthlyCashFlowAmount(int cashFlowItemID)
        {
            DateTime dtOldStartDate = startDate;

            startDate = new DateTime(startDate.Year, startDate.Month, 1);
            // Passes the adjusted startDate explicitly, because GetAccumulateAmount takes the
            // dates as arguments and does not read the static fields.
            decimal dMonthlyCFAmount = CashFlowItem.GetAccumulateAmount(cashFlowItemID,startDate,endDate);
            //restore value
            startDate = dtOldStartDate;
            return dMonthlyCFAmount;
        }
        public static decimal YearlyCashFlowAmount(int cashFlowItemID)
        {
            DateTime dtOldStartDate = startDate;

            startDate = new DateTime(startDate.Year, 1, 1);
            decimal dYearlyCFAmount = CashFlowItem.GetAccumulateAmount(cashFlowItemID, startDate, endDate);
            //restore value
            startDate = dtOldStartDate;
            return dYearlyCFAmount;
        }

    }
}
