using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace pl.gov.ksef
{
    /// <summary>
    /// Reading of UPO XML into the class of its version.
    /// </summary>
    internal static class UpoXml
    {
        public static T Load<T>(byte[] upoBytes)
        {
            // No resolver: external DTDs and entities are never fetched.
            using (var ms = new MemoryStream(upoBytes))
            using (var reader = XmlReader.Create(ms, new XmlReaderSettings { XmlResolver = null, DtdProcessing = DtdProcessing.Prohibit }))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }
}
