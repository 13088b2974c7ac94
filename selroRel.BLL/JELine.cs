/*
 * Maps one row of the JELine table, keyed by ID, to an object through the PetaPoco record base.
 * Every mapped property stores its field and then flags that column as modified, so the base class
 * knows which columns have changed. The columns hold an account code, debit and credit amounts in
 * two forms with a rate and a foreign currency code, several classification codes, a quantity with
 * its unit, and a memo. The one derived member, Account, resolves the account code to an Account
 * record on first read and keeps it.
 */
namespace selroRel.BLL
{
	using System.Linq ;

	using selroRel;
	using selroRel.Transactions;
	using PetaPoco;

	[PrimaryKey("ID")]
	[ExplicitColumns]
	[TableName("JELine")]
	public class JELine :DefaultDB.Record<JELine>
	{
		
		/// <summary>
		/// Write these only through the properties below, because assigning a field directly skips
		/// MarkColumnModified and the change is never flagged.
		/// </summary>
		private int id;
		private int jeId;
		private string accountCode;
		private decimal debitAmt;
		private decimal creditAmt;
		private string foreignCurrency;
		private decimal rate;
		private decimal debitAmtFC;
		private decimal creditAmtFC;
		private string institutionCode;
		private string departmentCode;
		private string employeeCode;
		private string projectCode;
		private string bpCode;
		private string itemCode;
		private decimal quantity;
		private string unitOfQty;
		private string memo;
		
		/// <summary>
		/// Cache for the Account property. It stays null until the first read, and also after a
		/// lookup that finds nothing.
		/// </summary>
		private Account account = null ;
		
		[Column]
		public int ID
		{
			get { return id; } 
			set
			{
				id = value;
				// Each setter passes its own column's name here, and the record base keeps that
				// name in its set of modified columns.
				MarkColumnModified("ID");
			}
		}

		[Column]
		public int JEID
		{
			get { return jeId; } 
			set
			{
				jeId = value;
				MarkColumnModified("JEID");
			}
		}

		[Column]
		public string AccountCode
		{
			get { return accountCode; } 
			set
			{
				accountCode = value;
				MarkColumnModified("AccountCode");
			}
		}

		[Column]
		public decimal DebitAmt
		{
			get { return debitAmt; } 
			set
			{
				debitAmt = value;
				MarkColumnModified("DebitAmt");
			}
		}

		[Column]
		public decimal CreditAmt
		{
			get { return creditAmt; } 
			set
			{
				creditAmt = value;
				MarkColumnModified("CreditAmt");
			}
		}

		[Column]
		public string ForeignCurrency
		{
			get { return foreignCurrency; } 
			set
			{
				foreignCurrency = value;
				MarkColumnModified("ForeignCurrency");
			}
		}

		[Column]
		public decimal Rate
		{
			get { return rate; } 
			set
			{
				rate = value;
				MarkColumnModified("Rate");
			}
		}

		[Column]
		public decimal DebitAmtFC
		{
			get { return debitAmtFC; } 
			set
			{
				debitAmtFC = value;
				MarkColumnModified("DebitAmtFC");
			}
		}

		[Column]
		public decimal CreditAmtFC
		{
			get { return creditAmtFC; } 
			set
			{
				creditAmtFC = value;
				MarkColumnModified("CreditAmtFC");
			}
		}

		[Column]
		public string InstitutionCode
		{
			get { return institutionCode; } 
			set
			{
				institutionCode = value;
				MarkColumnModified("InstitutionCode");
			}
		}

		[Column]
		public string DepartmentCode
		{
			get { return departmentCode; } 
			set
			{
				departmentCode = value;
				MarkColumnModified("DepartmentCode");
			}
		}

		[Column]
		public string EmployeeCode
		{
			get { return employeeCode; } 
			set
			{
				employeeCode = value;
				MarkColumnModified("EmployeeCode");
			}
		}

		[Column]
		public string ProjectCode
		{
			get { return projectCode; } 
			set
			{
				projectCode = value;
				MarkColumnModified("ProjectCode");
			}
		}

		[Column]
		public string BPCode
		{
			get { return bpCode; } 
			set
			{
				bpCode = value;
				MarkColumnModified("BPCode");
			}
		}

		[Column]
		public string ItemCode
		{
			get { return itemCode; } 
			set
			{
				itemCode = value;
				MarkColumnModified("ItemCode");
			}
		}

		[Column]
		public decimal Quantity
		{
			get { return quantity; } 
			set
			{
				quantity = value;
				MarkColumnModified("Quantity");
			}
		}

		[Column]
		public string UnitOfQty
		{
			get { return unitOfQty; } 
			set
			{
				unitOfQty = value;
				MarkColumnModified("UnitOfQty");
			}
		}

		[Column]
		public string Memo
		{
			get { return memo; } 
			set
			{
				memo = value;
				MarkColumnModified("Memo");
			}
		}
		
		
		public Account Account
		{
			get	
			{
				// The account loads once. A later change to AccountCode leaves the cached Account
				// in place, while a null lookup result is tried again on the next read.
				if(account==null)
				{
					account = Account.SingleOrDefault(AccountCode);
				}
				return account;
			}
		}
	}
}
