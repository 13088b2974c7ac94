namespace selroRel.Transactions
{
	/// <summary>
	/// Steps through the records of one type.
	/// </summary>
	public interface INavigatable<T>
	{
		T First();
		T Next();
		T Prev();
		T Last();
	}
}
