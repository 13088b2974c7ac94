using System;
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

        /// <summary>
        /// Answers null when the file can't be read or parsed.
        /// </summary>
        public static T Load(string path)
        {
            try
            {
                using (var reader = new StreamReader(path))
                    return new XmlSerializer(typeof(T)).Deserialize(reader) as T;
            }
            catch (Exception e) when (e is InvalidOperationException || e is IOException)
            {
                return null;
            }
        }
    }
}
