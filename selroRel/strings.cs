namespace selroRel
{
    using System.Resources;

    /// <summary>
    /// The program's texts, read from strings.resx.
    /// </summary>
    internal class strings
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("selroRel.strings", typeof(strings).Assembly);
                return resourceManager;
            }
        }

        internal static string SystemName { get { return ResourceManager.GetString("SystemName"); } }
        internal static string AccountBookNameExist { get { return ResourceManager.GetString("AccountBookNameExist"); } }
    }
}
