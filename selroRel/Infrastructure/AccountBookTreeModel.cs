/*
 * Presents account books as a lazily queried tree for an Aga tree view. The roots are held in
 * memory, one per book. Below them, year, month and day nodes are rebuilt from AccumuBalance rows
 * in the database each time GetChildren runs. Year nodes are synthetic AccumuBalance objects with
 * Month set to 0, and GetChildren uses that marker to tell a year node from a month node.
 * AddAccountBook, RemoveAccountBook and Refresh change or re-announce the structure by raising
 * StructureChanged.
 */
using System;
using System.Collections.Generic;
using Aga.Controls.Tree;
using selroRel.BLL;
using System.Collections;

namespace selroRel.Infrastructure
{
    public class AccountBookTreeModel : TreeModelBase
    {
        public const string YEAR = "year";
        public const string MONTH = "month";
        public const string DAY = "day";

        /// <summary>
        /// Root nodes, kept in insertion order; GetChildren returns this list itself for the empty
        /// path.
        /// </summary>
        private IList<BizObjNode> ns = new List<BizObjNode>();
        
        #region Constructor
        /// <summary>
        /// Each book gets one root labelled with its LedgerName, and duplicates are not filtered
        /// here; IsAccountBookExistis checks for a duplicate by AccountCode.
        /// </summary>
        public AccountBookTreeModel(IList<AccountBook> books)
        {
            foreach (AccountBook book in books)
            {
                ns.Add(new BizObjNode(book, book.LedgerName));
            }
        }

        /// <summary>
        /// A leaf account's rows are matched by its exact code. A non-leaf account's rows are
        /// matched against the codes from GetSubLeafAccountsAsString. Each non-leaf row's
        /// AccountCode is then overwritten in memory with the requested code, so the rows read as
        /// belonging to that account; no save is made here.
        /// </summary>
        private IList<AccumuBalance> GetAccumuBalanceByAccountCode(string code) {
            IList<AccumuBalance> balances;

            Account account =BLL.DefaultDB.Record<Account>.SingleOrDefault(code);
            if (account.IsLeaf)
                balances = BLL.DefaultDB.Record<AccumuBalance>.Fetch("select * from AccumuBalance where AccountCode=?", code);
            else
            {
                balances= BLL.DefaultDB.Record<AccumuBalance>.Fetch("select * from AccumuBalance where AccountCode in(?)", account.GetSubLeafAccountsAsString());
                foreach (AccumuBalance a in balances)
                {
                    a.AccountCode = code;
                }
                
            }
            return balances;
        }

        /// <summary>
        /// Same lookup, narrowed to one year and month. Here the AccountCode rewrite runs for leaf
        /// and non-leaf accounts alike.
        /// </summary>
        private IList<AccumuBalance> GetAccumuBalanceByAccountCodeYearMonth(string code,int year,int month)
        {
            IList<AccumuBalance> balances;
            Account account = BLL.DefaultDB.Record<Account>.SingleOrDefault(code);
            if (account.IsLeaf)
                balances = BLL.DefaultDB.Record<AccumuBalance>.Fetch("select * from AccumuBalance where AccountCode=? and year=? and month=?", code, year, month);
            else
            {
                balances= BLL.DefaultDB.Record<AccumuBalance>.Fetch("select * from AccumuBalance where AccountCode in(?) and year=? and month=?", account.GetSubLeafAccountsAsString(), year, month);
            }
            // Day nodes copy their code from the month node, and GetValidMonthBalanceDays queries
            // with it again, so the rows must carry the requested code.
            foreach (AccumuBalance a in balances)
            {
                a.AccountCode = code;
            }
            return balances;

        }
        
        /// <summary>
        /// Distinct years in the order they first appear in the fetched rows, with no sorting. For
        /// example, rows with Year values 2, 1, 2 give 2, 1.
        /// </summary>
        private IList<int> GetCreateYears(string code)
        {
            List<int> years = new List<int>();
            IList<AccumuBalance> balances = GetAccumuBalanceByAccountCode(code);
            foreach (AccumuBalance aa in balances)
            {
                if (!years.Contains(aa.Year))
                    years.Add(aa.Year);
            }

            return years;
        }

        /// <summary>
        /// Keeps one row per month of the given year: the first one fetched. Later rows for the
        /// same month are dropped, so the kept row becomes the month node.
        /// </summary>
        private IList<AccumuBalance> GetAccumuBalanceMonth(string code,int year)
        {
            List<AccumuBalance> balances = new List<AccumuBalance>();
            IList<AccumuBalance> abs = GetAccumuBalanceByAccountCode(code);
            foreach (AccumuBalance ab in abs)
            {
                if (ab.Year == year)
                {
                    // Find returns null while no row for this month has been kept yet.
                    AccumuBalance accu = balances.Find(delegate(AccumuBalance a) { return a.Month == ab.Month; });
                    if (accu == null) balances.Add(ab);
                }
            }

            return balances;
        }

        /// <summary>
        /// Days is a '|'-separated list, as JE.Save writes it. Entries that don't parse or fall
        /// outside 1..31 are skipped, and duplicates across rows are merged. Example: "|3|15|x|3|"
        /// and "|40|1|" give 1,3,15.
        /// </summary>
        private IList<int> GetValidMonthBalanceDays(AccumuBalance accu)
        {
            List<int> days = new List<int>();
            foreach (AccumuBalance a  in GetAccumuBalanceByAccountCodeYearMonth(accu.AccountCode,accu.Year,accu.Month))
            {
                string[] dayStrs = a.Days.Split("|".ToCharArray());
                foreach (string dayStr in dayStrs)
                {
                    int dayI;
                    // On failure TryParse leaves dayI at 0. Empty pieces from a leading or
                    // trailing '|' also fail, so the dayI > 0 test drops them.
                    int.TryParse(dayStr, out dayI);
                    if (dayI > 0 && dayI <= 31 && !days.Contains(dayI)) days.Add(dayI);
                }
            }
            
            days.Sort();
            return days;

        }

        #endregion

        #region ITreeModel Members

        public override System.Collections.IEnumerable GetChildren(TreePath treePath)
        {
            if (treePath.IsEmpty())
                return ns;
            else
            {
                List<BizObjNode> ret = new List<BizObjNode>();
                BizObjNode objNode = treePath.LastNode as BizObjNode;
                // Children depend on the type of the last node's BizObj; any other type yields an
                // empty list.
                if (objNode.BizObj is AccountBook)
                {
                    AccountBook book = objNode.BizObj as AccountBook;
                    foreach (int year in GetCreateYears(book.AccountCode))
                    {
                        AccumuBalance child = new AccumuBalance();
                        child.AccountCode = book.AccountCode;
                        child.Year = year;
                        child.Month = 0;
                        ret.Add(new BizObjNode(child, year.ToString() + "年"));
                    }

                }
                else if (objNode.BizObj is AccumuBalance)
                {
                    AccumuBalance accu = objNode.BizObj as AccumuBalance;
                    // Month 0 means a year node, so its children are the month rows themselves.
                    if (accu.Month == 0)
                    {
                        foreach (AccumuBalance a in GetAccumuBalanceMonth(accu.AccountCode, accu.Year))
                            ret.Add(new BizObjNode(a, a.Month.ToString() + "月"));
                    }
                    else if (accu.IsValidMonthlyBalance())
                    {
                        foreach (int day in GetValidMonthBalanceDays(accu))
                        {
                            // A day node is a new AccumuBalance whose Days holds a single day
                            // number as text.
                            AccumuBalance child = new AccumuBalance();
                            child.AccountCode = accu.AccountCode;
                            child.Year = accu.Year;
                            child.Month = accu.Month;
                            child.Days = day.ToString();
                            ret.Add(new BizObjNode(child, day.ToString() + "日"));
                        }

                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Every node is reported as expandable; whether it has children is only known once
        /// GetChildren runs.
        /// </summary>
        public override bool IsLeaf(TreePath treePath)
        {
            return false;
        }


        #endregion

        public void Refresh(TreePath parent)
        {
            this.OnStructureChanged(new TreePathEventArgs(parent));
        }

        /// <summary>
        /// Books are compared by AccountCode, not by reference, and only nodes whose BizObj is an
        /// AccountBook are checked.
        /// </summary>
        public bool IsAccountBookExistis(AccountBook book)
        {
            foreach (BizObjNode node in ns)
            {
                AccountBook existBook = node.BizObj as AccountBook;
                if (existBook != null && existBook.AccountCode == book.AccountCode)
                {
                    return true;
                }
            }

            return false;           
        }

        public void AddAccountBook(TreePath root, AccountBook book)
        {
            ns.Add(new BizObjNode(book, book.LedgerName));
            OnStructureChanged(new TreePathEventArgs(root));
        }

        /// <summary>
        /// BizObjNode does not override Equals, so the node is removed only if it is the same
        /// instance held in ns.
        /// </summary>
        public void RemoveAccountBook(TreePath root, BizObjNode node)
        {
            ns.Remove(node);
            OnStructureChanged(new TreePathEventArgs(root));
        }
    }
}
