using System.IO;
using System.Xml.Serialization;

namespace selroRel.Infrastructure
{
    /// <summary>
    /// Saves an object to an XML document and loads it back.
    /// </summary>
    public static class ObjectXMLSerializer<T> where T : class
    {
        public static void Save(T obj, string path)
        {
            string folder = Path.GetDirectoryName(path);
            if (folder.Length > 0)
                Directory.CreateDirectory(folder);
            using (var writer = new StreamWriter(path))
                new XmlSerializer(typeof(T)).Serialize(writer, obj);
        }

        public static T Load(string path)
        {
            using (var reader = new StreamReader(path))
                return new XmlSerializer(typeof(T)).Deserialize(reader) as T;
        }
    }
}
