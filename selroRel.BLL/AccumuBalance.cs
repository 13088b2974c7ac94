using PetaPoco;

namespace selroRel.BLL
{
	/// <summary>
	/// The balance an account gathered in one month, and the days that had entries, as "|3|15|".
	/// </summary>
	[TableName("AccumuBalance"), PrimaryKey("AccountCode,Year,Month", autoIncrement = false), ExplicitColumns]
	public class AccumuBalance : DefaultDB.Record<AccumuBalance>
	{
		[Column]
		public string AccountCode { get; set; }

		[Column]
		public int Year { get; set; }

		[Column]
		public int Month { get; set; }

		[Column]
		public decimal MonthlyBalance { get; set; }

		[Column]
		public string Days { get; set; }

		public Account Account
		{
			get { return Account.SingleOrDefault(AccountCode); }
		}

		public AccountBook AccountBook
		{
			get { return AccountBook.SingleOrDefault(AccountCode); }
		}

		/// <summary>
		/// The stored row of that month, or a new one when the month has none yet.
		/// </summary>
		public static AccumuBalance GetAccumuBalance(string code, int year, int month)
		{
			var acc = SingleOrDefault("WHERE AccountCode=@0 AND Year=@1 AND Month=@2", new object[] { code, year, month });
			if (acc == null)
				acc = new AccumuBalance { AccountCode = code, Year = year, Month = month };
			return acc;
		}

		/// <summary>
		/// True for the balance of a whole month: a month is set and Days is empty or in its stored
		/// "|d|" form, while a node for one day holds a bare day number.
		/// </summary>
		public bool IsValidMonthlyBalance()
		{
			return Month >= 1 && Month <= 12 && (string.IsNullOrEmpty(Days) || Days.StartsWith("|"));
		}
	}
}
