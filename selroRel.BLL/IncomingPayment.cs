/*
 * Maps one row of the IncomingPayment table to an object through PetaPoco. Each row holds a
 * customer payment header: optional contact, employee and payment method links, the total due, a
 * journal entry link, a memo and timestamps. Each property setter stores the value and then passes
 * its column name to MarkColumnModified, so the record tracks which columns were assigned.
 */
using System;
using PetaPoco;

namespace selroRel.BLL
{
    /// <summary>
    /// With ExplicitColumns only properties marked [Column] are mapped. PrimaryKey leaves
    /// autoIncrement at its PetaPoco default of true, so the database supplies IncomingPaymentID on
    /// insert.
    /// </summary>
    [ExplicitColumns, PrimaryKey("IncomingPaymentID"), TableName("IncomingPayment")]
    public class IncomingPayment : DefaultDB.Record<IncomingPayment>
    {
        int _IncomingPaymentID;
        [Column] public int IncomingPaymentID
        {
            get { return _IncomingPaymentID; }
            // The string passed to MarkColumnModified must equal the property name, which is also
            // the mapped column name here. Renaming one without the other breaks the change
            // tracking for that column.
            set { _IncomingPaymentID = value; MarkColumnModified("IncomingPaymentID"); }
        }

        int _CustomerID;
        [Column] public int CustomerID
        {
            get { return _CustomerID; }
            set { _CustomerID = value; MarkColumnModified("CustomerID"); }
        }

        /// <summary>
        /// Nullable, so null is stored as a database NULL, unlike CustomerID and JournalEnryID,
        /// which always carry a value.
        /// </summary>
        Nullable<int> _ContactID;
        [Column] public Nullable<int> ContactID
        {
            get { return _ContactID; }
            set { _ContactID = value; MarkColumnModified("ContactID"); }
        }

        Nullable<int> _EmployeeID;
        [Column] public Nullable<int> EmployeeID
        {
            get { return _EmployeeID; }
            set { _EmployeeID = value; MarkColumnModified("EmployeeID"); }
        }

        Nullable<int> _PaymentMethodID;
        [Column] public Nullable<int> PaymentMethodID
        {
            get { return _PaymentMethodID; }
            set { _PaymentMethodID = value; MarkColumnModified("PaymentMethodID"); }
        }

        decimal _TotalPaymentDue;
        [Column] public decimal TotalPaymentDue
        {
            get { return _TotalPaymentDue; }
            set { _TotalPaymentDue = value; MarkColumnModified("TotalPaymentDue"); }
        }

        int _JournalEnryID;
        [Column] public int JournalEnryID
        {
            get { return _JournalEnryID; }
            set { _JournalEnryID = value; MarkColumnModified("JournalEnryID"); }
        }

        string _Memo;
        [Column] public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; MarkColumnModified("Memo"); }
        }

        DateTime _CreatedDate;
        [Column]
        public DateTime CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; MarkColumnModified("CreatedDate"); }
        }

        DateTime _ModifiedDate;
        [Column]
        public DateTime ModifiedDate
        {
            get { return _ModifiedDate; }
            set { _ModifiedDate = value; MarkColumnModified("ModifiedDate"); }
        }

    }
}
