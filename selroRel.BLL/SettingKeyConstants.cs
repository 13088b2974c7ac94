namespace selroRel.BLL
{
	/// <summary>
	/// Keys of the rows in the CommonSetting table.
	/// </summary>
	public static class SettingKeyConstants
	{
		public const string CommonDBVersion = "CommonDBVersion";
		public const string DBProviderName = "DBProviderName";
		public const string DefaultCompanyDB = "DefaultCompanyDB";
		public const string ConnectionTimeOut = "ConnectionTimeOut";
		public const string LoginPwdRequired = "LoginPwdRequired";
		public const string LockUsedSalesClaimPeriod = "LockUsedSalesClaimPeriod";
	}
}
