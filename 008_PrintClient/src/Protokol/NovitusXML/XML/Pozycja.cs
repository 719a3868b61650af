/*
 * XML-serializable line item. Name, quantity, unit, rate name, price, amount, PLU and other
 * descriptors are attributes, with an optional rabat child element and an action of sprzedaz or
 * storno.
 */
using System.Xml.Serialization;

namespace PrintClient.Protokol.NovitusXML.XML
{
	[System.Xml.Serialization.XmlRootAttribute("pozycja", Namespace="http://tempuri.org/pozycja", IsNullable=false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Pozycja.akcja))]
	public class Pozycja {
		
		[System.Xml.Serialization.XmlAttributeAttribute("nazwa")]
		public string Nazwa;
		
		/// <summary>
		/// Ilosc, Cena and Kwota are always written, 0 included, while string attributes left null
		/// are omitted.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("ilosc")]
		public decimal Ilosc;
		
		[System.Xml.Serialization.XmlAttributeAttribute("jednostka")]
		public string Jednostka;
		
		[System.Xml.Serialization.XmlAttributeAttribute("stawka")]
		public string Stawka;
		
		[System.Xml.Serialization.XmlAttributeAttribute("cena")]
		public decimal Cena;
		
		[System.Xml.Serialization.XmlAttributeAttribute("kwota")]
		public decimal Kwota;
		
		[System.Xml.Serialization.XmlAttributeAttribute("recepta")]
		public string Recepta;
		
		[System.Xml.Serialization.XmlAttributeAttribute("oplata")]
		public string Oplata;
		
		[System.Xml.Serialization.XmlAttributeAttribute("plu")]
		public string PLU;

		[System.Xml.Serialization.XmlAttributeAttribute("opis")]
		public string Opis;
		
		/// <summary>
		/// Written as a rabat child element and omitted when null.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("rabat")]
		public Rabat Rabat;
		
		/// <summary>
		/// Defaults to sprzedaz, the first member.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("akcja", Namespace="http://tempuri.org/pozycja")]
		public akcja Akcja;

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/pozycja")]
		public enum akcja {
			
			sprzedaz,
			
			storno,
		}
	}

}
