/*
 * Device control element: Akcja is dzwiek, wysuniecie_papieru, szuflada or wyswietlanie, and
 * Wartosc is a free value. Linia1 to Linia8 are eight optional text lines written as linia_1 to
 * linia_8.
 */
using System.Xml.Serialization;

namespace PrintClient.Protokol.NovitusXML.XML
{
	/// <summary>
	/// The class's own root name is blad, but inside Pakiet it is written as sterowanie. Null
	/// string attributes are omitted, and Akcja defaults to dzwiek.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("blad", Namespace="http://tempuri.org/sterowanie", IsNullable=false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Sterowanie.akcja))]
	public class Sterowanie {
		
		[System.Xml.Serialization.XmlAttributeAttribute("akcja", Namespace="http://tempuri.org/sterowanie")]
		public akcja Akcja;
		
		[System.Xml.Serialization.XmlAttributeAttribute("wartosc")]
		public string Wartosc;
		
		[System.Xml.Serialization.XmlAttributeAttribute("linia_1")]
		public string Linia1;
		
		[System.Xml.Serialization.XmlAttributeAttribute("linia_2")]
		public string Linia2;
		
		[System.Xml.Serialization.XmlAttributeAttribute("linia_3")]
		public string Linia3;
		
		[System.Xml.Serialization.XmlAttributeAttribute("linia_4")]
		public string Linia4;
		
		[System.Xml.Serialization.XmlAttributeAttribute("linia_5")]
		public string Linia5;
		
		[System.Xml.Serialization.XmlAttributeAttribute("linia_6")]
		public string Linia6;
		
		[System.Xml.Serialization.XmlAttributeAttribute("linia_7")]
		public string Linia7;
		
		[System.Xml.Serialization.XmlAttributeAttribute("linia_8")]
		public string Linia8;

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/sterowanie")]
		public enum akcja {
			
			dzwiek,
			
			wysuniecie_papieru,
			
			szuflada,
			
			wyswietlanie,
		}
	}

}
