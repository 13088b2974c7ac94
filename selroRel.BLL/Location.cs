/*
 * Maps one row of the Location table, keyed by LocationID, holding a name, a cost rate, an
 * availability and a modified date. Each setter stores the value and flags its column as modified
 * in the PetaPoco record base.
 */
namespace selroRel.BLL
{
	using System;


	using selroRel;
	using selroRel.Transactions;
	using PetaPoco;

	[PrimaryKey("LocationID")]
	[ExplicitColumns]
	[TableName("Location")]
	public class Location :DefaultDB.Record<Location>
	{
		private int locationID;
		private string name;
		private decimal costRate;
		private decimal availability;
		private DateTime modifiedDate;
		
		[Column]
		public int LocationID
		{
			get { return locationID; } 
			set
			{
				locationID = value;
				MarkColumnModified("LocationID");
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
		public decimal CostRate
		{
			get { return costRate; } 
			set
			{
				costRate = value;
				MarkColumnModified("CostRate");
			}
		}

		[Column]
		public decimal Availability
		{
			get { return availability; } 
			set
			{
				availability = value;
				MarkColumnModified("Availability");
			}
		}

		[Column]
		public DateTime ModifiedDate
		{
			get { return modifiedDate; } 
			set
			{
				// ModifiedDate changes only when a caller sets it; nothing here stamps it
				// automatically.
				modifiedDate = value;
				MarkColumnModified("ModifiedDate");
			}
		}
	}
}
