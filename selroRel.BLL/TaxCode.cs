/*
 * Maps a row of the TaxCode table for PetaPoco through the DefaultDB.Record base, with one backing
 * field and one [Column] property per column. Each setter stores the value and then passes its
 * column name to MarkColumnModified, even when the value is unchanged.
 */
using System;
using DefaultDB;
using PetaPoco;

namespace selroRel.BLL
{
    /// <summary>
    /// Because autoIncrement is false, the caller must set TaxCodeID before insert. ExplicitColumns
    /// means only properties marked [Column] are mapped.
    /// </summary>
    [PrimaryKey("TaxCodeID", autoIncrement = false)]
    [ExplicitColumns]
    [TableName("TaxCode")]
    public class TaxCode : DefaultDB.Record<TaxCode>
    {
        string _TaxCodeID;

        [Column]
        public string TaxCodeID
        {
            get
            {
                return _TaxCodeID;
            }
            set
            {
                _TaxCodeID = value;
                MarkColumnModified("TaxCodeID");
            }
        }

        string _Name;

        [Column]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                MarkColumnModified("Name");
            }
        }

        decimal _TaxRate;


        [Column]
        public decimal TaxRate
        {
            get
            {
                return _TaxRate;
            }
            set
            {
                _TaxRate = value;
                // TaxRate is a decimal, so rates keep exact base-10 digits rather than binary
                // fractions.
                MarkColumnModified("TaxRate");
            }
        }

        Boolean _IsIncoming;

        [Column]
        public Boolean IsIncoming
        {
            get
            {
                return _IsIncoming;
            }
            set
            {
                _IsIncoming = value;
                MarkColumnModified("IsIncoming");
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
