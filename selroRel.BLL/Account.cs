using System;
using System.Collections.Generic;
using PetaPoco;

namespace selroRel.BLL
{
	/// <summary>
	/// An account of the chart of accounts. Only leaf accounts take journal lines; a parent's
	/// figures are those of its sub-leaf accounts.
	/// </summary>
	[TableName("Account"), PrimaryKey("Code", autoIncrement = false), ExplicitColumns]
	public class Account : DefaultDB.Record<Account>
	{
		[Column]
		public string Code { get; set; }

		[Column]
		public string Name { get; set; }

		[Column]
		public string ParentCode { get; set; }

		[Column]
		public int AccountLevel { get; set; }

		[Column]
		public bool IsLeaf { get; set; }

		[Column]
		public bool IsBalanceDebit { get; set; }

		[Column]
		public bool IsCashAccount { get; set; }

		[Column]
		public bool IsUseCostCenter { get; set; }

		[Column]
		public bool IsUseForeignCurrency { get; set; }

		[Column]
		public bool IsUseExchangeRate { get; set; }

		[Column]
		public bool IsLocalCurrencyLocked { get; set; }

		[Column]
		public bool IsExchangeRate { get; set; }

		[Column]
		public bool IsSupervisorUnlock { get; set; }

		[Column]
		public bool IsUseBudget { get; set; }

		[Column]
		public decimal Balance { get; set; }

		public string CodeAndName
		{
			get { return Code + " " + Name; }
		}

		public bool IsAccountHasJETrans()
		{
			return JELine.Fetch("WHERE AccountCode IN (@0)", GetSubLeafAccountsAsString()).Count > 0;
		}

		/// <summary>
		/// The leaf accounts under this one; a leaf account gives itself.
		/// </summary>
		public List<Account> GetSubLeafAccounts()
		{
			var leaves = new List<Account>();
			if (IsLeaf)
				leaves.Add(this);
			else
				foreach (Account child in Fetch("WHERE ParentCode = @0", Code))
					leaves.AddRange(child.GetSubLeafAccounts());
			return leaves;
		}

		public List<string> GetSubLeafAccountsAsString()
		{
			return GetSubLeafAccounts().ConvertAll(a => a.Code);
		}

		public Account GetLevel1Parent()
		{
			Account account = this;
			while (!string.IsNullOrEmpty(account.ParentCode))
				account = SingleOrDefault(account.ParentCode);
			return account;
		}

		/// <summary>
		/// The balance before the given day.
		/// </summary>
		public decimal GetBeginningBalance(DateTime date)
		{
			return SumLines(DateTime.MinValue, date.Date);
		}

		/// <summary>
		/// The balance at the end of the given day.
		/// </summary>
		public decimal GetEndingBalance(DateTime date)
		{
			return SumLines(DateTime.MinValue, date.Date.AddDays(1));
		}

		/// <summary>
		/// What the days from start to end, both included, add to the balance.
		/// </summary>
		public decimal GetPeriodBalance(DateTime start, DateTime end)
		{
			return SumLines(start.Date, end.Date.AddDays(1));
		}

		/// <summary>
		/// Sums the lines of saved vouchers (Status from 1 up, as the ledger counts them) dated from
		/// 'from' up to but not including 'to', signed by the account's balance side.
		/// </summary>
		private decimal SumLines(DateTime from, DateTime to)
		{
			Sql sql = Sql.Builder.Append("SELECT [JELine].* FROM [JELine] INNER JOIN [JE] ON [JE].[ID]=[JELine].[JEID]")
				.Append("WHERE [JE].[Status]>=1 AND [AccountCode] IN (@0) AND [JE].[DocumentDate]>=@1 AND [JE].[DocumentDate]<@2", GetSubLeafAccountsAsString(), from, to);
			decimal sum = 0;
			foreach (JELine line in JELine.Fetch(sql))
				sum += IsBalanceDebit ? line.DebitAmt - line.CreditAmt : line.CreditAmt - line.DebitAmt;
			return sum;
		}

		public void UpdateBalance(decimal amount)
		{
			Balance += amount;
			Update();
		}
	}
}
