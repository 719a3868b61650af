/*
 * Serializes a run request to and from XML under the root AkcjaUruchom: an object id, a period id
 * and lists of header and position ids. Because the arrays use XmlElement, each id is written as a
 * repeated NaglowekID or PozycjaID element directly under the root, with no wrapper element.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace miroTra.Classes
{
    [XmlRoot("AkcjaUruchom")]
    public class SysRunXmlFile
    {
        [XmlElement("Obiekt")]
        public long Obiekt { get; set; }
        [XmlElement("OkresID")]
        public long Okres_id { get; set; }
        [XmlElement("NaglowekID", IsNullable=false)]
        public long[] Naglowki { get; set; }
        [XmlElement("PozycjaID", IsNullable = false)]
        public long[] Pozycje { get; set; }

        public static SysRunXmlFile Read(string fileName)
        {
            var formatter = new XmlSerializer(typeof(SysRunXmlFile));
            using (var stream = File.OpenRead(fileName))
            {
                return formatter.Deserialize(stream) as SysRunXmlFile;
            }
        }
        /// <summary>
        /// Zapis do pliku XML
        /// </summary>
        /// <param name="fileName">nazwa pliku</param>
        public void Write(string fileName)
        {
            XmlSerializer ser = new XmlSerializer(typeof(SysRunXmlFile));
            // File.Create truncates an existing file, so Write replaces its contents.
            using (var w = File.Create(fileName))
                ser.Serialize(w, this);
        }
    }
}
