/*
 * Represents a journal entry header and its lines. It checks that debits equal credits and that
 * the posting period is open, then saves the entry and its balance effects in one transaction.
 * Save(status) stores the header first, then writes each non-zero line with the header's ID. It
 * updates account balances only when posting, and adds amounts to monthly AccumuBalance totals
 * only when the previous status was None or New.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PetaPoco;

namespace selroRel.BLL
{
    [ExplicitColumns, PrimaryKey("ID"), TableName("JE")]
    public class JE : DefaultDB.Record<JE>
    {
        int _ID;
        [Column]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; MarkColumnModified("ID"); }
        }

        /// <summary>
        /// Lines has no [Column] attribute, so with ExplicitColumns it is not stored with the
        /// header. The null value means the lines have not been loaded yet.
        /// </summary>
        List<JELine> _Lines = null;
        public List<JELine> Lines
        {
            get
            {
                // The lines are fetched once, using the ID at first access, and reused afterwards.
                // Changing ID later does not reload the list.
                if (_Lines == null)
                    _Lines = DefaultDB.Record<JELine>.Fetch("Where JEID = @0", ID);
                return _Lines;
            }
        }

        /// <summary>
        /// Reports failure by throwing rather than returning false. Imbalance is checked before the
        /// posting period, and true comes back only when both checks pass.
        /// </summary>
        public bool IsValid()
        {
            if (IsValidCreditDebit() == false)
            {
                throw new Exception(Properties.Resources.strJEImblance);
            }
            if (IsMyPostingPeriodClosed())
            {
                PostingPeriod postingPeriod = PostingPeriod.GetPostingPeriod(DocumentDate.Year, DocumentDate.Month);
                throw new Exception(string.Format(Properties.Resources.strCantOpEntryForClosedPostingPeriod, postingPeriod.Name));
            }
            return true;
        }

        public bool IsValidCreditDebit()
        {
            // An entry with no lines counts as unbalanced rather than trivially balanced.
            if (Lines.Count == 0)
                return false;
            decimal totalDebit = 0;
            decimal totalCredit = 0;
            foreach (var line in Lines)
            {
                totalDebit += line.DebitAmt;
                totalCredit += line.CreditAmt;
            }
            // Example: one line debiting 100 and one crediting 100 give totals of 100 and 100, so
            // the entry passes. Any difference, even 0.01, fails.
            return (totalDebit == totalCredit);
        }

        public bool IsMyPostingPeriodClosed()
        {
            PostingPeriod postingPeriod = PostingPeriod.GetPostingPeriod(DocumentDate.Year, DocumentDate.Month);
            // Any status other than Open counts as closed.
            return (postingPeriod.Status != PeriodStatus.Open);
        }

        public void Save(DocStatus status)
        {
            DocStatus oldStatus = Status;
            // Saving an already posted entry as posted again returns before opening a transaction,
            // so account balances are not updated a second time.
            if (oldStatus == DocStatus.Posted && status == DocStatus.Posted)
            {
                return;
            }
            using (Transaction ts = DefaultDB.GetInstance().GetTransaction())
            {
                try
                {
                    Status = status;
                    decimal totalDebitAmt = 0, totalCreditAmt = 0;
                    foreach (JELine jeline in Lines)
                    {
                        // Memo is overwritten on each pass, so the header ends up with the last
                        // line's memo.
                        Memo = jeline.Memo;
                        totalDebitAmt += jeline.DebitAmt;
                        totalCreditAmt += jeline.CreditAmt;
                    }
                    // Amount becomes the debit total. For example, debit lines of 60 and 40
                    // against a credit of 100 give Amount 100. An imbalance throws before anything
                    // is written.
                    if (totalDebitAmt == totalCreditAmt)
                        Amount = totalDebitAmt;
                    else
                        throw new Exception(Properties.Resources.strJESaveImblance);
                    // The header is saved before the lines so that ID is set when each line's JEID
                    // is assigned below.
                    this.Save();

                    foreach (JELine jeline in Lines)
                    {
                        decimal amt = 0;
                        // Lines with zero debit and zero credit are skipped and never saved.
                        if (jeline.CreditAmt != 0 ||
                            jeline.DebitAmt != 0)
                        {
                            // The sign follows the account's normal side. A debit of 100 on a
                            // debit-balance account gives +100, while the same line on a
                            // credit-balance account gives -100.
                            if (jeline.Account.IsBalanceDebit)
                                amt = jeline.DebitAmt - jeline.CreditAmt;
                            else
                                amt = jeline.CreditAmt - jeline.DebitAmt;

                            //Only Update Balances if Posting
                            if (status == DocStatus.Posted)
                                jeline.Account.UpdateBalance(amt);

                            //Update Balance For closing periods if needed
                            if (oldStatus == DocStatus.None || oldStatus == DocStatus.New)
                            {
                                // Runs only when the old status was None or New, whatever the new
                                // status is. The amount is added to the account's total for the
                                // document's year and month.
                                AccumuBalance acc = AccumuBalance.GetAccumuBalance(jeline.AccountCode, DocumentDate.Year, DocumentDate.Month);
                                acc.MonthlyBalance += amt;
                                if (string.IsNullOrEmpty(acc.Days))
                                    acc.Days = "|";
                                // Days holds day numbers between pipes. For example, "|" becomes
                                // "|5|" for day 5 and then "|5|15|" for day 15. Searching for
                                // "|5|" with both pipes keeps day 5 from matching inside 15.
                                if (acc.Days.Contains("|" + DocumentDate.Day.ToString() + "|") == false)
                                    acc.Days += DocumentDate.Day.ToString() + "|";
                                acc.Save();
                            }

                            jeline.JEID = ID;
                            jeline.Save();
                        }
                    }
                    // Complete is reached only if every step succeeded. Leaving the using block
                    // without it discards the transaction's work.
                    ts.Complete();
                }
                catch (Exception ex)
                {
                    // Status is put back in memory so a failed save does not leave the requested
                    // status on the object. The original exception is kept as the inner exception.
                    Status = oldStatus;
                    throw new Exception(Properties.Resources.strJEError + ex.Message, ex);
                }
            }
        }

        public string StatusDesciption
        {
            get
            {
                // Status values not listed in the switch fall back to the None description.
                string s = selroRel.BLL.Properties.Resources.strDocStatus_None;
                switch (Status)
                {
                    case DocStatus.None:
                        s = selroRel.BLL.Properties.Resources.strDocStatus_None;
                        break;
                    case DocStatus.New:
                        s = selroRel.BLL.Properties.Resources.strDocStatus_New;
                        break;
                    case DocStatus.Draft:
                        s = selroRel.BLL.Properties.Resources.strDocStatus_Draft;
                        break;
                    case DocStatus.Generated:
                        s = selroRel.BLL.Properties.Resources.strDocStatus_Generated;
                        break;
                    case DocStatus.Pending:
                        s = selroRel.BLL.Properties.Resources.strDocStatus_Pending;
                        break;
                    case DocStatus.Approved:
                        s = selroRel.BLL.Properties.Resources.strDocStatus_Approved;
                        break;
                    case DocStatus.Rejected:
                        s = selroRel.BLL.Properties.Resources.strDocStatus_Rejected;
                        break;
                    case DocStatus.Posted:
                        s = selroRel.BLL.Properties.Resources.strDocStatus_Posted;
                        break;
                    case DocStatus.Closed:
                        s = selroRel.BLL.Properties.Resources.strDocStatus_Closed;
                        break;
                    case DocStatus.PartialClosed:
                        s = selroRel.BLL.Properties.Resources.strDocStatus_PartialClosed;
                        break;
                    default:
                        break;
                }

                return s;
            }
        }

        DocStatus _Status;
        [Column]
        public DocStatus Status
        {
            get { return _Status; }
            set { _Status = value; MarkColumnModified("Status"); }
        }

        DateTime _DocumentDate;
        [Column]
        public DateTime DocumentDate
        {
            get { return _DocumentDate; }
            set { _DocumentDate = value; MarkColumnModified("DocumentDate"); }
        }

        JEType _TransactionType;
        [Column]
        public JEType TransactionType
        {
            get { return _TransactionType; }
            set { _TransactionType = value; MarkColumnModified("TransactionType"); }
        }

        int? _OriginDocType;
        [Column]
        public int? OriginDocType
        {
            get { return _OriginDocType; }
            set { _OriginDocType = value; MarkColumnModified("OriginDocType"); }
        }

        int? _OriginDocID;
        [Column]
        public int? OriginDocID
        {
            get { return _OriginDocID; }
            set { _OriginDocID = value; MarkColumnModified("OriginDocID"); }
        }

        decimal _Amount;
        [Column]
        public decimal Amount
        {
            get { return _Amount; }
            set { _Amount = value; MarkColumnModified("Amount"); }
        }

        string _Memo;
        [Column]
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; MarkColumnModified("Memo"); }
        }

        /// <summary>
        /// Returns entries with the given status dated within the current posting period's month,
        /// using a half-open range. For month 12, AddMonths(1) makes toDate the first day of month
        /// 1 of the next year, and entries on that day are excluded.
        /// </summary>
        public static List<JE> GetJEsOfCurrentPeriod(DocStatus status)
        {
            PostingPeriod CurrentPostingPeriod = PostingPeriod.CurrentPeriod;
            DateTime fromDate = new DateTime(CurrentPostingPeriod.Year, CurrentPostingPeriod.Month, 1);
             DateTime toDate = fromDate.AddMonths(1);
            return Fetch("Where DocumentDate >= @0 And DocumentDate < @1 And Status = @2", fromDate, toDate, status);
        }
    }
}
