/*
 * Maps a BPAddress row, which holds a BP code, an address number and an address type, and marks
 * each column as changed when it is set.
 */
using PetaPoco;

namespace selroRel.BLL
{
    /// <summary>
    /// The key is the pair BPCode and AddressID; neither is generated, so both must be set before
    /// insert.
    /// </summary>
    [TableName("BPAddress")]
    [PrimaryKey("BPCode,AddressID", autoIncrement = false)]
    [ExplicitColumns]
    public class BPAddress : DefaultDB.Record<BPAddress>
    {
        string _BPCode;
        [PetaPoco.Column]
        public string BPCode
        {
            get { return _BPCode; }
            set { _BPCode = value; MarkColumnModified("BPCode"); }
        }

        int _AddressID;
        [PetaPoco.Column]
        public int AddressID
        {
            get { return _AddressID; }
            set { _AddressID = value; MarkColumnModified("AddressID"); }
        }

        int _AddressTypeID;
        [PetaPoco.Column]
        public int AddressTypeID
        {
            get { return _AddressTypeID; }
            set { _AddressTypeID = value; MarkColumnModified("AddressTypeID"); }
        }
    }
}
