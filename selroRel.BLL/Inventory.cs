/*
 * Maps one row of the Inventory table, holding stock for one product at one location. Each row
 * carries a shelf and bin position, stock, ordered and committed quantities, an optional average
 * cost, a row GUID and the modification time. The key is the pair of ProductID and LocationID, and
 * setters report changed columns through MarkColumnModified.
 */
using System;
using PetaPoco;

namespace selroRel.BLL
{
    /// <summary>
    /// autoIncrement is false, so both key parts come from the caller, and a product has at most
    /// one row per location.
    /// </summary>
    [ExplicitColumns, PrimaryKey("ProductID,LocationID", autoIncrement = false), TableName("Inventory")]
    public class Inventory : DefaultDB.Record<Inventory>
    {
        string _ProductID;
        [Column]
        public string ProductID
        {
            get { return _ProductID; }
            set { _ProductID = value; MarkColumnModified("ProductID"); }
        }

        /// <summary>
        /// Int16, so location IDs must lie between -32768 and 32767.
        /// </summary>
        Int16 _LocationID;
        [Column]
        public Int16 LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; MarkColumnModified("LocationID"); }
        }

        string _Shelf;
        [Column]
        public string Shelf
        {
            get { return _Shelf; }
            set { _Shelf = value; MarkColumnModified("Shelf"); }
        }

        /// <summary>
        /// A byte, so bin numbers are limited to 0 to 255.
        /// </summary>
        byte _Bin;
        [Column]
        public byte Bin
        {
            get { return _Bin; }
            set { _Bin = value; MarkColumnModified("Bin"); }
        }

        /// <summary>
        /// Quantities are decimal, so fractional amounts such as 2.5 are kept exactly.
        /// </summary>
        decimal _StockQuantity;
        [Column]
        public decimal StockQuantity
        {
            get { return _StockQuantity; }
            set { _StockQuantity = value; MarkColumnModified("StockQuantity"); }
        }

        decimal _OrderedQuantity;
        [Column]
        public decimal OrderedQuantity
        {
            get { return _OrderedQuantity; }
            set { _OrderedQuantity = value; MarkColumnModified("OrderedQuantity"); }
        }

        decimal _ComittedQuantity;
        [Column]
        public decimal ComittedQuantity
        {
            get { return _ComittedQuantity; }
            set { _ComittedQuantity = value; MarkColumnModified("ComittedQuantity"); }
        }

        /// <summary>
        /// Null means no average cost is recorded, which differs from a stored cost of zero.
        /// </summary>
        decimal? _AverageCost;
        [Column]
        public decimal? AverageCost
        {
            get { return _AverageCost; }
            set { _AverageCost = value; MarkColumnModified("AverageCost"); }
        }

        Guid _rowguid;
        [Column]
        public Guid rowguid
        {
            get { return _rowguid; }
            set { _rowguid = value; MarkColumnModified("rowguid"); }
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
