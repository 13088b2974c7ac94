/*
 * Holds a single mutable name given at construction; it has no database mapping or other
 * behaviour.
 */
namespace selroRel.BLL
{
	using selroRel;
	using selroRel.Transactions;
	using PetaPoco;

	public class JournalMemo
	{
		private string name;
		
		
		public JournalMemo(string name)
		{
			this.name = name;
		}
		
		public string Name
		{
			get	{return name;}
			set
			{
				name = value;
			}
		}
	}
}
