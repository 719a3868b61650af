/*
 * Rate entry: Nazwa is an attribute and the decimal Value is the element's text, as used by
 * Informacja.Stawki.
 */
using System.Xml.Serialization;

namespace PrintClient.Protokol.NovitusXML.XML
{
	[System.Xml.Serialization.XmlRootAttribute("stawka", Namespace="http://tempuri.org/stawka", IsNullable=false)]
	public class Stawka {
		
		[System.Xml.Serialization.XmlAttributeAttribute("nazwa")]
		public string Nazwa;
		
		[System.Xml.Serialization.XmlTextAttribute()]
		public decimal Value;
	}
}
