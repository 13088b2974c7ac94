/*
 * Maps a CashFlowItem row, which links to a parent item, and totals the signed cash flow
 * transactions posted to one item over a date range.
 */
using System;
using System.Linq;
using PetaPoco;

namespace selroRel.BLL
{
    [TableName("CashFlowItem")]
    [PrimaryKey("ID", autoIncrement = false)]
    [ExplicitColumns]
    public class CashFlowItem : DefaultDB.Record<CashFlowItem>
    {
        int _ID;
        [PetaPoco.Column]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; MarkColumnModified("ID"); }
        }

        string _Name;
        [PetaPoco.Column]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; MarkColumnModified("Name"); }
        }

        int _Parent;
        [PetaPoco.Column]
        public int Parent
        {
            get { return _Parent; }
            set { _Parent = value; MarkColumnModified("Parent"); }
        }

        int _DisplayLevel;
        [PetaPoco.Column]
        public int DisplayLevel
        {
            get { return _DisplayLevel; }
            set { _DisplayLevel = value; MarkColumnModified("DisplayLevel"); }
        }

        bool _IsLeaf;
        [PetaPoco.Column]
        public bool IsLeaf
        {
            get { return _IsLeaf; }
            set { _IsLeaf = value; MarkColumnModified("IsLeaf"); }
        }

        decimal _Amount;
        [PetaPoco.Column]
        public decimal Amount
        {
            get { return _Amount; }
            set { _Amount = value; MarkColumnModified("Amount"); }
        }

        public static decimal GetAccumulateAmount(int cashFlowItemID, DateTime startDate, DateTime endDate)
        {
            // Extends the end to the last tick of its day so the inclusive BETWEEN covers the
            // whole day: an end at midnight becomes 23:59:59.9999999 of that day. The start keeps
            // its time of day.
            endDate = endDate.Date.AddDays(1).AddTicks(-1);
            var sql = PetaPoco.Sql.Builder
                .Append(@"select sum(case ((select discriminator from BP where BP.Code = CashFlowTransaction.AccountCode)&1)
                                        when 1 then Amount when 0 then -Amount  
                                        end) 
                            from CashFlowTransaction  
                            where CashFlowItemID = @0 and 
                                  (select DocumentDate from JournalEntry where JournalEntry.RecID = CashFlowTransaction.JEID) 
                                  between @1  and @2", cashFlowItemID, startDate, endDate);

            var accamount = repo.SingleOrDefault<decimal?>(sql);
            // SUM returns NULL when no rows match, so an item with no transactions in the range
            // gives 0.
            if (!accamount.HasValue)
                accamount = 0;
            return (decimal)accamount;
        }
    }
}
