/*
 * Maps accounting-period rows with a year, month, description and status. It supplies a lookup by
 * year and month, and a current open period that creates a year of periods when none is open. It
 * also gives a first-to-last-day label.
 */
namespace selroRel.BLL
{
	using System;

	using System.Text ;
	using System.Linq ;

	using selroRel;
	using selroRel.Transactions;
	using PetaPoco;

	[PrimaryKey("ID")]
	[ExplicitColumns]
	[TableName("PostingPeriod")]
	public class PostingPeriod :DefaultDB.Record<PostingPeriod>
	{
		private int id;
		private int periodYear;
		private int periodMonth;
		private string description;
		private PeriodStatus status;
		
		[Column]
		public int ID
		{
			get { return id; } 
			set
			{
				id = value;
				MarkColumnModified("ID");
			}
		}

		[Column]
		public int Year
		{
			get { return periodYear; } 
			set
			{
				periodYear = value;
				MarkColumnModified("Year");
			}
		}

		[Column]
		public int Month
		{
			get { return periodMonth; } 
			set
			{
				periodMonth = value;
				MarkColumnModified("Month");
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
		public PeriodStatus Status
		{
			get { return status; } 
			set
			{
				status = value;
				MarkColumnModified("Status");
			}
		}
		
		public static PostingPeriod GetPostingPeriod(int year, int month)
		{
			// An absent period comes back as an unsaved object with status NotExist rather than
			// null.
			var p = PostingPeriod.SingleOrDefault("Where Year=@0 And Month=@1",new object[]{year,month});
			if(p==null)
			{
				p = new PostingPeriod();
				p.Year = year;
				p.Month = month;
				p.Status = PeriodStatus.NotExist;
			}
			return p;
		}
		
		public static PostingPeriod CurrentPeriod
		{
			get	
			{
				var p = PostingPeriod.FirstOrDefault("Where Status=@0",new object[]{PeriodStatus.Open});//找一个打开的
				if(p==null)//如果一个都没有找到，创建一组
				{
					int year, month;
					var today = DateTime.Today;
					year = today.Year;
					month = 1;
					// If the current year already has rows, the new set is for the following year,
					// with all twelve months open.
					if(PostingPeriod.Fetch("Where Year=@0",new object[]{year}).Count>0)
					{
						year++;
					}
					for(int i=month;i<=12;i++)//新生成一个年度的
					{
						p = new PostingPeriod();
						p.Year = year;
						p.Month = i;
						p.Description = String.Format("{0}年{1}月",year,i);
						// For the current year, months before today's month are Closed. Run in
						// month 4 with no rows, months 1 to 3 close and months 4 to 12 open.
						if(year==DateTime.Today.Year)
						{
							if(i<DateTime.Today.Month)
							{
								p.Status = PeriodStatus.Closed;
							}
							else
							{
								p.Status = PeriodStatus.Open;
							}
						}
						else
						{
							p.Status = PeriodStatus.Open;
						}
						
						p.Insert();
					}
				}
				// This queries again after the inserts, so the result is whichever open row the
				// database returns first.
				return PostingPeriod.FirstOrDefault("Where Status=@0",new object[]{PeriodStatus.Open});
			}
		}
		
		public string Name
		{
			get
			{
				DateTime firstDay = new DateTime(Year,Month,1);
				// Adding a month and then taking away a day lands on the month's last day, so
				// month 2 ends on 28 or 29. Both dates use the current culture's short date
				// format.
				DateTime lastDay = firstDay.AddMonths(1).AddDays(-1);
				StringBuilder sb = new StringBuilder(firstDay.ToShortDateString());
				sb.Append(" - ");
				sb.Append(lastDay.ToShortDateString());
				return sb.ToString();
			}
		}
	}
}
