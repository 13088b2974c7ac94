/*
 * Maps a row of the WarehouseJournal table for PetaPoco through the DefaultDB.Record base. Each
 * row carries a warehouse ID and product ID, a price, quantities moved in and out, a remaining
 * quantity and an optional link to a target document. Each property setter stores its value and
 * then passes the column name to MarkColumnModified, so assigning a property always does this,
 * even when the value is unchanged.
 */
using System;
using DefaultDB;
using PetaPoco;

namespace selroRel.BLL
{
    /// <summary>
    /// PetaPoco treats a primary key as auto-incremented by default, so WarehouseJournalID is left
    /// to the database on insert.
    /// </summary>
    [PrimaryKey("WarehouseJournalID")]
    [ExplicitColumns]
    [TableName("WarehouseJournal")]
    public class WarehouseJournal : DefaultDB.Record<WarehouseJournal>
    {
        int _WarehouseJournalID;
        [Column]
        public int WarehouseJournalID
        {
            get
            {
                return _WarehouseJournalID;
            }
            set
            {
                _WarehouseJournalID = value;
                MarkColumnModified("WarehouseJournalID");
            }
        }

        int _WarehouseID;

        [Column]
        public int WarehouseID
        {
            get
            {
                return _WarehouseID;
            }
            set
            {
                _WarehouseID = value;
                MarkColumnModified("WarehouseID");
            }
        }

        int _ProductID;

        [Column]
        public int ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                _ProductID = value;
                MarkColumnModified("ProductID");
            }
        }

        decimal _Price;

        /// <summary>
        /// Price and the quantities are decimal, so fractional amounts such as 2.5 are allowed.
        /// </summary>
        [Column]
        public decimal Price
        {
            get
            {
                return _Price;
            }
            set
            {
                _Price = value;
                MarkColumnModified("Price");
            }
        }

        decimal _InQuantity;

        [Column]
        public decimal InQuantity
        {
            get
            {
                return _InQuantity;
            }
            set
            {
                _InQuantity = value;
                MarkColumnModified("InQuantity");
            }
        }

        decimal _OutQuantity;

        [Column]
        public decimal OutQuantity
        {
            get
            {
                return _OutQuantity;
            }
            set
            {
                _OutQuantity = value;
                MarkColumnModified("OutQuantity");
            }
        }

        decimal _RemainingQuantity;

        /// <summary>
        /// Nothing here keeps RemainingQuantity equal to InQuantity minus OutQuantity; callers must
        /// set it themselves.
        /// </summary>
        [Column]
        public decimal RemainingQuantity
        {
            get
            {
                return _RemainingQuantity;
            }
            set
            {
                _RemainingQuantity = value;
                MarkColumnModified("RemainingQuantity");
            }
        }

        /// <summary>
        /// Nullable because a journal row need not point to a document. TargetDocumentType and
        /// TargetDocumentID are set independently, so nothing here stops one being null while the
        /// other has a value.
        /// </summary>
        byte? _TargetDocumentType;
        [Column]
        public byte? TargetDocumentType
        {
            get
            {
                return _TargetDocumentType;
            }
            set
            {
                _TargetDocumentType = value;
                MarkColumnModified("TargetDocumentType");
            }
        }

        int? _TargetDocumentID;

        [Column]
        public int? TargetDocumentID
        {
            get
            {
                return _TargetDocumentID;
            }
            set
            {
                _TargetDocumentID = value;
                MarkColumnModified("TargetDocumentID");
            }
        }

        /// <summary>
        /// CreatedDate and ModifiedDate are plain DateTime fields that stay at DateTime.MinValue
        /// until set, and nothing here fills them in.
        /// </summary>
        DateTime _CreatedDate;

        [Column]
        public DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                _CreatedDate = value;
                MarkColumnModified("CreatedDate");
            }
        }

        DateTime _ModifiedDate;
        [Column]
        public DateTime ModifiedDate
        {
            get
            {
                return _ModifiedDate;
            }
            set
            {
                _ModifiedDate = value;
                MarkColumnModified("ModifiedDate");
            }
        }


    }
}
