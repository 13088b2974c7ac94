/*
 * Maps one row of the PaymentMethod table, keyed by PaymentMethodID, holding a name, a description
 * and a modified date. Every setter flags its column as modified in the record base, and nothing
 * here fills ModifiedDate on its own.
 */
namespace selroRel.BLL
{
	using System;


	using selroRel;
	using selroRel.Transactions;
	using PetaPoco;

	[ExplicitColumns]
	[TableName("PaymentMethod")]
	[PrimaryKey("PaymentMethodID")]
	public class PaymentMethod :DefaultDB.Record<PaymentMethod>
	{
		private int paymentMethodID;
		private string name;
		private string description;
		private DateTime modifiedDate;
		
		[Column]
		public int PaymentMethodID
		{
			get { return paymentMethodID; } 
			set
			{
				paymentMethodID = value;
				MarkColumnModified("PaymentMethodID");
			}
		}

		[Column]
		public string Name
		{
			get { return name; } 
			set
			{
				name = value;
				MarkColumnModified("Name");
			}
		}

		[Column]
		public string Description
		{
			get { return description; } 
			set
			{
				description = value;
				MarkColumnModified("Description");
			}
		}

		[Column]
		public DateTime ModifiedDate
		{
			get { return modifiedDate; } 
			set
			{
				modifiedDate = value;
				MarkColumnModified("ModifiedDate");
			}
		}
	}
}
