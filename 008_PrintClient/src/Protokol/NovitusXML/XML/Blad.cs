/*
 * XML-serializable model of the blad element: Akcja, either ustaw or odczytaj, is written as an
 * attribute in the blad namespace, Wartosc as a plain attribute, and two string constants sit
 * alongside them.
 */
using System.Xml.Serialization;

namespace PrintClient.Protokol.NovitusXML.XML
{
	[System.Xml.Serialization.XmlRootAttribute("blad", Namespace="http://tempuri.org/blad", IsNullable=false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Blad.akcja))]
	public class Blad {
		public const string WYSWITLANIE = "wyswietlanie";
		public const string CICHY = "cichy";

		[System.Xml.Serialization.XmlAttributeAttribute("akcja", Namespace="http://tempuri.org/blad")]
		public akcja Akcja;
		
		[System.Xml.Serialization.XmlAttributeAttribute("wartosc")]
		public string Wartosc;

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/blad")]
		public enum akcja {
			
			ustaw,
			
			odczytaj,
		}
	}
}
