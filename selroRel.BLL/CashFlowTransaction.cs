/*
 * Maps one CashFlowTransaction row, which ties a journal entry line to a cash flow item along with
 * an account code and an amount; CashFlowItem.GetAccumulateAmount sums these rows.
 */
using System;
using PetaPoco;

namespace selroRel.BLL
{
    [ExplicitColumns]
    [TableName("CashFlowTransaction")]
    [PrimaryKey("CashFlowItemID,JEID,JELineID", autoIncrement = false)]
    public class CashFlowTransaction : DefaultDB.Record<CashFlowTransaction>
    {
        int _CashFlowItemID;
        [PetaPoco.Column]
        public int CashFlowItemID
        {
            get { return _CashFlowItemID; }
            set { _CashFlowItemID = value; MarkColumnModified("CashFlowItemID"); }
        }

        int _JEID;
        [PetaPoco.Column]
        public int JEID
        {
            get { return _JEID; }
            set { _JEID = value; MarkColumnModified("JEID"); }
        }

        int _JELineID;
        [PetaPoco.Column]
        public int JELineID
        {
            get { return _JELineID; }
            set { _JELineID = value; MarkColumnModified("JELineID"); }
        }

        string _AccountCode;
        [PetaPoco.Column]
        public string AccountCode
        {
            get { return _AccountCode; }
            set { _AccountCode = value; MarkColumnModified("AccountCode"); }
        }

        /// <summary>
        /// The sign this amount takes in totals is set by the account's BP discriminator, not by
        /// this value alone.
        /// </summary>
        decimal _Amount;
        [PetaPoco.Column]
        public decimal Amount
        {
            get { return _Amount; }
            set { _Amount = value; MarkColumnModified("Amount"); }
        }

        /// <summary>
        /// GetAccumulateAmount filters on the journal entry's DocumentDate instead, so this value
        /// does not affect its totals.
        /// </summary>
        DateTime _DocumentDate;
        [PetaPoco.Column]
        public DateTime DocumentDate
        {
            get { return _DocumentDate; }
            set { _DocumentDate = value; MarkColumnModified("DocumentDate"); }
        }
    }
}
