/*
 * Streams a typed sequence lazily, either from an in-memory list or by deserializing each child of
 * a WCF message's "datas" body element as the caller enumerates.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ServiceModel.Channels;
using System.Xml;
using System.ServiceModel;

namespace R_StreamExtendedLibrary
{
    public class StreamExtendedUtility<E>
    {
        public static IEnumerable<E> GetDatasImpl(List<E> poDatas)
        {
            foreach (var loData in poDatas)
                yield return loData;
        }

        public static IEnumerable<E> GetAllDatas(Message message)
        {
            XmlReader reader = message.GetReaderAtBodyContents();
            XmlSerializer serializer = new XmlSerializer(typeof(E));
            
            // Throws XmlException if the body does not open with a "datas" element.
            reader.ReadStartElement("datas");
            while(reader.IsStartElement())
            {
                // Deserialize consumes the whole child element, moving the reader to the next
                // sibling or to the closing tag.
                yield return (E)serializer.Deserialize(reader);
            }
            reader.ReadEndElement();
        }
    }
}
