namespace selroRel.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images of the program, read from Properties/Resources.resx (files under Resources/).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("selroRel.Properties.Resources", typeof(Resources).Assembly);
                return resourceManager;
            }
        }

        internal static Bitmap Account { get { return (Bitmap)ResourceManager.GetObject("Account"); } }
        internal static Bitmap Account1 { get { return (Bitmap)ResourceManager.GetObject("Account1"); } }
        internal static Bitmap DataSet { get { return (Bitmap)ResourceManager.GetObject("DataSet"); } }
        internal static Bitmap Approve32 { get { return (Bitmap)ResourceManager.GetObject("Approve32"); } }
        internal static Bitmap Cancel32 { get { return (Bitmap)ResourceManager.GetObject("Cancel32"); } }
        internal static Bitmap First { get { return (Bitmap)ResourceManager.GetObject("First"); } }
        internal static Bitmap Previous { get { return (Bitmap)ResourceManager.GetObject("Previous"); } }
        internal static Bitmap Next { get { return (Bitmap)ResourceManager.GetObject("Next"); } }
        internal static Bitmap Last { get { return (Bitmap)ResourceManager.GetObject("Last"); } }
    }
}
