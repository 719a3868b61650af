/*
 * Non-fiscal line model: Wartosc and Identyfikator are attributes, and each Linia entry becomes a
 * linia element in the empty namespace. Typ is always written and defaults to linia.
 */
using System.Xml.Serialization;

namespace PrintClient.Protokol.NovitusXML.XML
{
	[System.Xml.Serialization.XmlRootAttribute("linia_niefiskalna", Namespace="http://tempuri.org/linia_niefiskalna", IsNullable=false)]
	public class LiniaNiefiskalna {
		
		[System.Xml.Serialization.XmlAttributeAttribute("wartosc")]
		public string Wartosc;
		
		[System.Xml.Serialization.XmlAttributeAttribute("identyfikator")]
		public string Identyfikator;
		
		[System.Xml.Serialization.XmlElementAttribute("linia", Namespace="")]
		public string[] Linia;
		
		[System.Xml.Serialization.XmlAttributeAttribute("typ")]
		public typ Typ;

		public enum typ
		{
			linia,
			
			definicja,
		}
	}
}
