/*
 * Maps one BPContact row keyed by CustomerID and ContactID, with a contact type and a modification
 * time, and marks each column as changed when it is set.
 */
using System;
using PetaPoco;

namespace selroRel.BLL
{
    /// <summary>
    /// Both key parts come from the caller rather than the database, and the same ContactID may
    /// repeat under different CustomerIDs.
    /// </summary>
    [TableName("BPContact")]
    [PrimaryKey("CustomerID,ContactID", autoIncrement = false)]
    [ExplicitColumns]
    public class BPContact : DefaultDB.Record<BPContact>
    {
        string _CustomerID;
        [PetaPoco.Column]
        public string CustomerID
        {
            get { return _CustomerID; }
            set { _CustomerID = value; MarkColumnModified("CustomerID"); }
        }

        int _ContactID;
        [PetaPoco.Column]
        public int ContactID
        {
            get { return _ContactID; }
            set { _ContactID = value; MarkColumnModified("ContactID"); }
        }

        int _ContactTypeID;
        [PetaPoco.Column]
        public int ContactTypeID
        {
            get { return _ContactTypeID; }
            set { _ContactTypeID = value; MarkColumnModified("ContactTypeID"); }
        }

        /// <summary>
        /// This field is not nullable, so an unset value stays DateTime.MinValue.
        /// </summary>
        DateTime _ModifiedDate;
        [PetaPoco.Column]
        public DateTime ModifiedDate
        {
            get { return _ModifiedDate; }
            set { _ModifiedDate = value; MarkColumnModified("ModifiedDate"); }
        }
    }
}
