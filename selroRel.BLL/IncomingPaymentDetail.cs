/*
 * Maps one row of the IncomingPaymentDetail table: a single business document settled by an
 * incoming payment, with its type, ID, date, balance due, amount paid and modification time. Rows
 * are keyed by the parent IncomingPaymentID plus IncomingPaymentDetailID. Setters report changed
 * columns through MarkColumnModified in the same way as IncomingPayment.
 */
using System;
using PetaPoco;

namespace selroRel.BLL
{
    /// <summary>
    /// The composite key has autoIncrement false. The caller must set both IncomingPaymentID and
    /// IncomingPaymentDetailID before inserting, and each pair must be unique in the table.
    /// </summary>
    [ExplicitColumns, PrimaryKey("IncomingPaymentID,IncomingPaymentDetailID", autoIncrement = false), TableName("IncomingPaymentDetail")]
    public class IncomingPaymentDetail : DefaultDB.Record<IncomingPaymentDetail>
    {
        int _IncomingPaymentID;
        [Column] public int IncomingPaymentID
        {
            get { return _IncomingPaymentID; }
            set { _IncomingPaymentID = value; MarkColumnModified("IncomingPaymentID"); }
        }

        int _IncomingPaymentDetailID;
        [Column] public int IncomingPaymentDetailID
        {
            get { return _IncomingPaymentDetailID; }
            set { _IncomingPaymentDetailID = value; MarkColumnModified("IncomingPaymentDetailID"); }
        }

        /// <summary>
        /// Stored as a byte, so only document type values from 0 to 255 fit.
        /// </summary>
        byte _BizDocType;
        [Column] public byte BizDocType
        {
            get { return _BizDocType; }
            set { _BizDocType = value; MarkColumnModified("BizDocType"); }
        }

        int _BizDocID;
        [Column] public int BizDocID
        {
            get { return _BizDocID; }
            set { _BizDocID = value; MarkColumnModified("BizDocID"); }
        }

        /// <summary>
        /// A non-nullable DateTime, so an unassigned value is DateTime.MinValue rather than null.
        /// </summary>
        DateTime _BizDocDate;
        [Column] public DateTime BizDocDate
        {
            get { return _BizDocDate; }
            set { _BizDocDate = value; MarkColumnModified("BizDocDate"); }
        }

        decimal _BalanceDue;
        [Column] public decimal BalanceDue
        {
            get { return _BalanceDue; }
            set { _BalanceDue = value; MarkColumnModified("BalanceDue"); }
        }

        decimal _PaymentAmount;
        [Column] public decimal PaymentAmount
        {
            get { return _PaymentAmount; }
            set { _PaymentAmount = value; MarkColumnModified("PaymentAmount"); }
        }

        DateTime _ModifiedDate;
        [Column] public DateTime ModifiedDate
        {
            get { return _ModifiedDate; }
            set { _ModifiedDate = value; MarkColumnModified("ModifiedDate"); }
        }
    }
}
