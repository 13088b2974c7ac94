using System.Resources;

namespace selroRel.BLL.Properties
{
	/// <summary>
	/// The messages of this part, read from Resources.resx.
	/// </summary>
	internal static class Resources
	{
		private static readonly ResourceManager manager = new ResourceManager("selroRel.BLL.Properties.Resources", typeof(Resources).Assembly);

		internal static string strJEImblance { get { return manager.GetString("strJEImblance"); } }
		internal static string strJESaveImblance { get { return manager.GetString("strJESaveImblance"); } }
		internal static string strJEError { get { return manager.GetString("strJEError"); } }
		internal static string strCantOpEntryForClosedPostingPeriod { get { return manager.GetString("strCantOpEntryForClosedPostingPeriod"); } }
		internal static string strDocStatus_None { get { return manager.GetString("strDocStatus_None"); } }
		internal static string strDocStatus_New { get { return manager.GetString("strDocStatus_New"); } }
		internal static string strDocStatus_Draft { get { return manager.GetString("strDocStatus_Draft"); } }
		internal static string strDocStatus_Generated { get { return manager.GetString("strDocStatus_Generated"); } }
		internal static string strDocStatus_Pending { get { return manager.GetString("strDocStatus_Pending"); } }
		internal static string strDocStatus_Approved { get { return manager.GetString("strDocStatus_Approved"); } }
		internal static string strDocStatus_Rejected { get { return manager.GetString("strDocStatus_Rejected"); } }
		internal static string strDocStatus_Posted { get { return manager.GetString("strDocStatus_Posted"); } }
		internal static string strDocStatus_Closed { get { return manager.GetString("strDocStatus_Closed"); } }
		internal static string strDocStatus_PartialClosed { get { return manager.GetString("strDocStatus_PartialClosed"); } }
	}
}
