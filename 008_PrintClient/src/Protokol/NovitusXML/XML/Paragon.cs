/*
 * XML-serializable receipt element in the paragon namespace. It holds header attributes for mode,
 * system number, till, cashier, total, buyer identifiers and action, plus an ordered list of
 * non-fiscal lines and payments.
 */
using System.Xml.Serialization;
using System.Collections;

namespace PrintClient.Protokol.NovitusXML.XML
{
	[System.Xml.Serialization.XmlRootAttribute("paragon", Namespace="http://tempuri.org/paragon", IsNullable=false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Paragon.tryb))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Paragon.akcja))]
	public class Paragon {
		
		/// <summary>
		/// Tryb and Akcja default to their first members, online and poczatek, and are always
		/// written; Kwota is likewise written even at 0.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("tryb")]
		public tryb Tryb;
		
		[System.Xml.Serialization.XmlAttributeAttribute("numer_systemowy")]
		public string NumerSystemowy;

		[System.Xml.Serialization.XmlAttributeAttribute("numer_kasy")]
		public string NumerKasy;

		[System.Xml.Serialization.XmlAttributeAttribute("kasjer")]
		public string Kasjer;
		
		[System.Xml.Serialization.XmlAttributeAttribute("kwota")]
		public decimal Kwota;

		/// <summary>
		/// Buyer identifiers left null are omitted, so only those that are set appear.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("nip")]
		public string NIP;

		[System.Xml.Serialization.XmlAttributeAttribute("regon")]
		public string REGON;

		[System.Xml.Serialization.XmlAttributeAttribute("pesel")]
		public string PESEL;
		
		[System.Xml.Serialization.XmlAttributeAttribute("akcja", Namespace="http://tempuri.org/paragon")]
		public akcja Akcja;

		/// <summary>
		/// Uses the same runtime-type mapping as Faktura, in list order: LiniaNiefiskalna becomes
		/// linia_niefiskalna and Platnosc becomes platnosc. Here IsNullable is true.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("linia_niefiskalna", typeof(LiniaNiefiskalna), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		[System.Xml.Serialization.XmlElementAttribute("platnosc", typeof(Platnosc), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public System.Collections.ArrayList LinieNiefiskalne = new System.Collections.ArrayList();

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/paragon")]
		public enum akcja
		{
			poczatek,
			
			zamknij,
			
			anuluj,
		}

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/paragon")]
		public enum tryb
		{		
			online,
			
			offline,
		}
	}
}
