/*
 * XML shape of a plik element: id, path and platforma attributes, with optional and demo
 * defaulting to false when absent.
 */
using System.Xml.Serialization;

namespace eu.miroTra.XML
{
    [XmlRoot("plik")]
	public class Plik
    {
        [XmlAttribute("id")]
		public string id;

        [XmlAttribute("path")]
		public string path;

        [XmlAttribute("optional")]
		public bool optional = false;

        [XmlAttribute("demo")]
		public bool demo = false;

        [XmlAttribute("platforma")]
		public string platforma;
	}
}
