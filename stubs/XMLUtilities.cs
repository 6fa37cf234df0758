// Stand-in for the maker's ClassLibrary.IO.XMLUtilities (not served anywhere): XML text through
// XmlSerializer.
using System.IO;
using System.Xml.Serialization;

namespace ClassLibrary.IO
{
    public static class XMLUtilities
    {
        public static string toXMLString(object obj)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
                return writer.ToString();
            }
        }

        /// <summary>
        /// The object read as obj's type, or obj itself where the reader is null.
        /// </summary>
        public static object toObject(TextReader reader, object obj)
        {
            if (reader == null) return obj;
            using (reader)
            {
                return new XmlSerializer(obj.GetType()).Deserialize(reader);
            }
        }
    }
}
