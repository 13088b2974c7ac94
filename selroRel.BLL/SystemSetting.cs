namespace DefaultDB
{
	using PetaPoco;

	/// <summary>
	/// One row of the company database's settings, read by SystemSettings. It stands in the
	/// namespace DefaultDB that SystemSettings.cs and other record files open.
	/// </summary>
	[TableName("SystemSetting"), PrimaryKey("SettingKey", autoIncrement = false), ExplicitColumns]
	public class SystemSetting : selroRel.BLL.DefaultDB.Record<SystemSetting>
	{
		public SystemSetting()
		{
		}

		public SystemSetting(SystemSetting other)
		{
			SettingKey = other.SettingKey;
			Value = other.Value;
		}

		[Column]
		public string SettingKey { get; set; }

		[Column]
		public string Value { get; set; }
	}
}
