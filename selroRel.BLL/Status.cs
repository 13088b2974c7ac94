namespace selroRel.BLL
{
	/// <summary>
	/// The order counts: a voucher stays editable up to PendingApproval, every status above it is
	/// locked, and every status from 1 up is counted in the ledger.
	/// </summary>
	public enum DocStatus
	{
		None = 0,
		New = 1,
		Draft = 2,
		Generated = 3,
		Pending = 4,
		PendingApproval = 5,
		SaveAndApprove = PendingApproval,
		Approved = 6,
		Rejected = 7,
		Cancelled = 8,
		Posted = 9,
		Closed = 10,
		PartialClosed = 11
	}

	public enum PeriodStatus
	{
		Open = 0,
		Closed = 1,
		NotExist = 2
	}

	public enum JEType
	{
		Manual = 0
	}
}
