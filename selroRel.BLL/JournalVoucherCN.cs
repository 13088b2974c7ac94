/*
 * Shows a journal entry as a paged voucher of six lines per page. It pads the entry's line list
 * with blank JELine objects so every page is full, and it tracks the current page that the row
 * indexer, the page moves and the totals work from. The default constructor starts from a new JE
 * with one blank page.
 */
namespace selroRel.BLL
{
	using System;

	using System.Linq ;

	using PetaPoco;
	using selroRel;
	using selroRel.BLL;
	using selroRel.Transactions;
	using selroRel.Core;

	public class JournalVoucherCN
	{
		public const int LineCountPerPage = 6;
		
		private JE journalEntry;
		private int curPage = 1;
		private int rowIndex;
		private long voucherNum;
		private int countOfOriginVoucher;
		private decimal sumDebit;
		private decimal sumCredit;
		
		
		public JournalVoucherCN()
		{
			journalEntry = new JE();
			for(int i=0;i<LineCountPerPage;i++)
			{
				journalEntry.Lines.Add(new JELine());
			}
		}
		
		public JournalVoucherCN(JE je)
		{
			journalEntry = je;
		}
		
		public JE JE
		{
			get	{return journalEntry;}
			set
			{
				if(value.Status<=DocStatus.Closed)
				{
					// Padding applies only when the status ranks at or below Closed. For example,
					// 8 lines leave a remainder of 2, so 4 blank lines are added, giving 12.
					int i = value.Lines.Count%LineCountPerPage;
					if(i!=0)
					{
						for(int j=i;j<LineCountPerPage;j++)
						{
							value.Lines.Add(new JELine());
						}
					}
				}
				journalEntry = value;
			}
		}
		
		public JELine this[int row]
		{
			get
			{
				int lineIndex = (CurPage-1)*LineCountPerPage+row-2;
				if(lineIndex >=JE.Lines.Count)
					return null;
				else
					return JE.Lines[lineIndex];
			}
		}
		
		public void AddPage()
		{
			curPage++;
			for(int i=0;i<LineCountPerPage;i++)
			{
				JE.Lines.Add(new JELine());
			}
		}
		
		public void NextPage()
		{
			if(CurPage<TotalPage)
			{
				curPage++;
			}
		}
		
		public void PrevPage()
		{
			if(CurPage>1)
			{
				curPage--;
			}
		}
		
		public int CurPage
		{
			get	{return curPage;}
			set	 //设置页号
			{
				if(value<=TotalPage)
				{
					curPage = value;
				}
			}
		}
		
		public int TotalPage
		{
			// This is the ceiling of Count/6. An empty list still counts as one page, since -1/6
			// truncates to 0.
			get{return 1+(JE.Lines.Count-1)/LineCountPerPage;}
		}
		
		public long VoucherNum
		{
			get	{return voucherNum;}
			set
			{
				voucherNum = value;
			}
		}
		
		public int CountOfOriginVoucher
		{
			get	{return countOfOriginVoucher;}
			set
			{
				countOfOriginVoucher = value;
			}
		}
		
		public decimal SumDebit
		{
			get
			{
				// The total is recomputed from every line on each read, and blank padding lines
				// add zero.
				decimal sum = 0.0m;
				foreach(JELine line in JE.Lines)
				{
					sum+=line.DebitAmt;
				}
				return sum;
			}
			set
			{
				sumDebit = value;
			}
		}
		
		public decimal SumCredit
		{
			get
			{
				decimal sum = 0.0m;
				foreach(JELine line in JE.Lines)
				{
					sum+=line.CreditAmt;
				}
				return sum;
			}
			set
			{
				sumCredit = value;
			}
		}
	}
}
