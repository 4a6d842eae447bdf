/*
 * XML implementation of IFileSerializer using XmlSerializer, which reads and writes one object of
 * type T per file with the .xml extension.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using SAPSMenuItemsLib;

namespace ElteNo
{
    public class XmlFileSerializer<T> : IFileSerializer<T>
    {
        public string FileExtension
        {
            get { return ".xml"; }
        }

        public T Deserialize(string path)
        {
            var reader = new XmlSerializer(typeof(T));
            // DTDs are ignored and no XmlResolver is set, so external resources are never fetched;
            // a missing file throws from StreamReader.
            using (StreamReader file = new StreamReader(path))
            using (XmlReader xmlReader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
            {
                return (T)reader.Deserialize(xmlReader);
            }
        }

        public void Serialize(string path, T item)
        {
            var writer = new XmlSerializer(typeof(T));
            // StreamWriter creates the file or replaces its content.
            using (StreamWriter file = new StreamWriter(path))
            {
                writer.Serialize(file, item);
            }
        }
    }
}
