namespace selroRel
{
    /// <summary>
    /// Looks texts up by name in the same resources as <see cref="strings"/>.
    /// </summary>
    internal static class ResMgr
    {
        public static string GetString(string name)
        {
            return strings.ResourceManager.GetString(name);
        }
    }
}
