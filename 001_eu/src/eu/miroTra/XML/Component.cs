/*
 * XML shape of one component entry in the catalogue: ver, name and product attributes plus any
 * number of plik children.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace eu.miroTra.XML
{
    [Serializable()]
    public class Component
    {
        [XmlAttribute]
        public string ver;

        [XmlAttribute]
        public string name;

        [XmlAttribute]
        public string product;
        

        [XmlElement("plik")]
        public List<Plik> pliki { get; set; }
    }
}
