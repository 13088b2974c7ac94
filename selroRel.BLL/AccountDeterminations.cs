using PetaPoco;

namespace selroRel.Core
{
	/// <summary>
	/// Which account stands for a role, such as cash on hand; stored, so it can change.
	/// </summary>
	[TableName("AccountDetermination"), PrimaryKey("Name", autoIncrement = false), ExplicitColumns]
	public class AccountDeterminations : BLL.DefaultDB.Record<AccountDeterminations>
	{
		[Column]
		public string Name { get; set; }

		[Column]
		public string AccountCode { get; set; }

		public static AccountDeterminations CashOnHands
		{
			get { return SingleOrDefault("CashOnHands"); }
		}
	}
}
