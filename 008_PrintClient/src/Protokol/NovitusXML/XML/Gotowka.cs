/*
 * XML-serializable cash operation: Akcja is wplata, wyplata or odczyt in the gotowka namespace,
 * and the decimal Wartosc is written even when 0. The till number and cashier attributes are
 * dropped when null.
 */
using System.Xml.Serialization;

namespace PrintClient.Protokol.NovitusXML.XML
{
	[System.Xml.Serialization.XmlRootAttribute("blad", Namespace="http://tempuri.org/gotowka", IsNullable=false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Gotowka.akcja))]
	public class Gotowka {
		
		[System.Xml.Serialization.XmlAttributeAttribute("akcja", Namespace="http://tempuri.org/gotowka")]
		public akcja Akcja;
		
		[System.Xml.Serialization.XmlAttributeAttribute("wartosc")]
		public decimal Wartosc;

		[System.Xml.Serialization.XmlAttributeAttribute("numer_kasy")]
		public string NumerKasy;

		[System.Xml.Serialization.XmlAttributeAttribute("kasjer")]
		public string Kasjer;

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/gotowka")]
		public enum akcja
		{
			wplata,
			
			wyplata,
			
			odczyt,
		}
	}

}
