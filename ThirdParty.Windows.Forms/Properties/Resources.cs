using System.Resources;

namespace ThirdParty.Windows.Forms.Properties
{
    /// <summary>
    /// The strings of this part, read from the embedded Properties/Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("ThirdParty.Windows.Forms.Properties.Resources", typeof(Resources).Assembly);
                return resourceManager;
            }
        }

        /// <summary>
        /// A message about an invalid argument; {0} is the argument's name.
        /// </summary>
        internal static string IDS_ArgumentException
        {
            get { return ResourceManager.GetString("IDS_ArgumentException"); }
        }
    }
}
