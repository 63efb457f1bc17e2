/*
 * Turns an object of type T into XML text with XmlSerializer and back, building a new serializer
 * on each call. StorageHelper uses it for its lists of pairs.
 */
using System.IO;
using System.Xml.Serialization;

namespace OracleProfiler
{
    /// <summary>
    /// Serializzazione XML di un oggetto in stringa e ritorno
    /// </summary>
    class XMLUtil<T>
    {
        public static string Serializza(T obj)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StringWriter writr = new StringWriter();
            serializer.Serialize(writr, obj);
            // The text is read before the writer is closed.
            string v = writr.ToString();
            writr.Close();
            return v;
        }

        public static T Deserializza(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StringReader readr = new StringReader(xml);
            T v = (T)serializer.Deserialize(readr);
            readr.Close();
            return v;
        }
    }
}
