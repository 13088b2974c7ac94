/*
 * Maps one row of the BP table, keyed by Code, to an object whose property setters each record the
 * changed column name through MarkColumnModified in the base record class.
 */
using PetaPoco;

namespace selroRel.BLL
{
    /// <summary>
    /// Code is the key and the database does not generate it, so it must be set before insert.
    /// </summary>
    [TableName("BP")]
    [PrimaryKey("Code", autoIncrement = false)]
    [ExplicitColumns]
    public class BP : DefaultDB.Record<BP>
    {

        string _Code;
        [PetaPoco.Column]
        public string Code
        {
            get { return _Code; }
            set { _Code = value; MarkColumnModified("Code"); }
        }

        string _Name;
        [PetaPoco.Column]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; MarkColumnModified("Name"); }
        }

        /// <summary>
        /// CashFlowItem.GetAccumulateAmount reads the lowest bit of this value to sign cash flow
        /// amounts for this account: odd adds them, even subtracts them, and null drops them from
        /// the sum.
        /// </summary>
        int? _Discriminator;
        [PetaPoco.Column]
        public int? Discriminator
        {
            get { return _Discriminator; }
            set { _Discriminator = value; MarkColumnModified("Discriminator"); }
        }

        string _AccountCode;
        [PetaPoco.Column]
        public string AccountCode
        {
            get { return _AccountCode; }
            set { _AccountCode = value; MarkColumnModified("AccountCode"); }
        }

        bool _IsActive;
        [PetaPoco.Column]
        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; MarkColumnModified("IsActive"); }
        }

        decimal _Balance;
        [PetaPoco.Column]
        public decimal Balance
        {
            get { return _Balance; }
            set { _Balance = value; MarkColumnModified("Balance"); }
        }
    }

}
