using PetaPoco;

namespace selroRel.BLL
{
	/// <summary>
	/// A ledger kept for one account.
	/// </summary>
	[TableName("AccountBook"), PrimaryKey("AccountCode", autoIncrement = false), ExplicitColumns]
	public class AccountBook : DefaultDB.Record<AccountBook>
	{
		[Column]
		public string AccountCode { get; set; }

		[Column]
		public string LedgerName { get; set; }

		public Account Account
		{
			get { return Account.SingleOrDefault(AccountCode); }
		}
	}
}
