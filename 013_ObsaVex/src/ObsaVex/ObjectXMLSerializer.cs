/*
 * Reads and writes objects of type T as XML text through XmlSerializer. The public Load and Save
 * take only a path and forward to private overloads with no extra types and no isolated-storage
 * file, so a plain StreamReader or StreamWriter on that path is used.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;


namespace ObsaVex
{
    public static class ObjectXMLSerializer<T> where T : class
    {
        public static T Load(string path)
        {
            return Load(null, path, null);
        }

        public static void Save(T serializableObject, string path)
        {
            Save(serializableObject, null, path, null);
        }

        static T Load(Type[] extraTypes, string path, IsolatedStorageFile file)
        {
            T toRet = default(T);
            // The reader is disposed after deserialising; a deserialised object that is not a T
            // comes back as null because of the as cast.
            using (TextReader tr = getTextReader(file, path))
                toRet = getXmlSerializer(extraTypes).Deserialize(tr) as T;
            return toRet;
        }

        static TextReader getTextReader(IsolatedStorageFile file, string path)
        {
            TextReader tr = null;
            if (file == null)
            {
                tr = new StreamReader(path);
            }
            else
            {
                tr = new StreamReader(new IsolatedStorageFileStream(path, FileMode.Open, file));
            }
            return tr;
        }

        static TextWriter getTextWriter(IsolatedStorageFile file, string path)
        {
            TextWriter textWriter = null;
            // A StreamWriter on a path creates the file or overwrites an existing one.
            if (file == null)
                textWriter = new StreamWriter(path);
            else
            {
                textWriter = new StreamWriter(new IsolatedStorageFileStream(path, FileMode.OpenOrCreate, file));
            }
            return textWriter;
        }

        /// <summary>
        /// A new XmlSerializer is built on every call; extraTypes, when given, lets it handle types
        /// not declared on T.
        /// </summary>
        static XmlSerializer getXmlSerializer(Type[] extraTypes)
        {
            Type serType = typeof(T);
            XmlSerializer serializer = null;
            if (extraTypes != null)
            {
                serializer = new XmlSerializer(serType, extraTypes);
            }
            else
            {
                serializer = new XmlSerializer(serType);
            }
            return serializer;
        }

        static void Save(T serializableObject, Type[] extraTypes, string path, IsolatedStorageFile file)
        {
            using (TextWriter tw = getTextWriter(file, path))
                getXmlSerializer(extraTypes).Serialize(tw, serializableObject);
        }
    }
}
