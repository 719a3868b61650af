/*
 * Root miroTra document deserialized by Downloader: each wersja element and each component element
 * becomes a list entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace eu.miroTra.XML
{
    [Serializable()]
    [XmlRoot("miroTra")]
    public class Wersje
    {
        [XmlElement("wersja")]
        public List<Wersja> wersje { get; set; }

        [XmlElement("component")]
        public List<Component> Components { get; set; }
    }
}
