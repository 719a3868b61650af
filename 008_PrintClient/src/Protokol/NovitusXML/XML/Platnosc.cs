/*
 * Payment entry with action, name, amount, payment type, exchange rate and mode. The
 * ShouldSerialize methods keep typ, kurs and tryb out of the XML while they hold their skip
 * values.
 */
using System.Xml.Serialization;

namespace PrintClient.Protokol.NovitusXML.XML
{
	[System.Xml.Serialization.XmlRootAttribute("platnosc", Namespace="http://tempuri.org/platnosc", IsNullable=false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Platnosc.akcja))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Platnosc.typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Platnosc.tryb))]
	public class Platnosc {
		
		[System.Xml.Serialization.XmlAttributeAttribute("akcja", Namespace="http://tempuri.org/platnosc")]
		public akcja Akcja;
	
		[System.Xml.Serialization.XmlAttributeAttribute("nazwa")]
		public string Nazwa;
		
		[System.Xml.Serialization.XmlAttributeAttribute("wartosc")]
		public decimal Wartosc;
		
		[System.Xml.Serialization.XmlAttributeAttribute("typ", Namespace="http://tempuri.org/platnosc")]
		public typ Typ=typ.gotowka;
		
		[System.Xml.Serialization.XmlAttributeAttribute("kurs")]
		public decimal Kurs=1;
		
		[System.Xml.Serialization.XmlAttributeAttribute("tryb", Namespace="http://tempuri.org/platnosc")]
		public tryb Tryb=tryb.typ_platnosci;
		
		/// <summary>
		/// No typ member equals 0, since karta starts at 1. With the gotowka default this returns
		/// true, so typ is written unless the field holds an undefined 0.
		/// </summary>
		public bool ShouldSerializeTyp()
		{
			return (this.Typ!=0);
		}

		/// <summary>
		/// Kurs 1 is omitted and read back as 1 from the initializer; a rate such as 4.25 is
		/// written.
		/// </summary>
		public bool ShouldSerializeKurs()
		{
			return (this.Kurs!=1);
		}

		/// <summary>
		/// Only reszta is written; typ_platnosci is omitted and restored by the initializer on
		/// reading.
		/// </summary>
		public bool ShouldSerializeTryb()
		{
			return (this.Tryb!=tryb.typ_platnosci);
		}

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/platnosc")]
		public enum akcja
		{
			dodaj,
		}

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/platnosc")]
		public enum tryb
		{
			typ_platnosci,

			reszta
		}

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/platnosc")]
		public enum typ
		{
			karta=1,
			
			czek,
			
			voucher,
			
			kredyt,
			
			przelew,
			
			konto_klienta,
			
			waluta_obca,
			
			gotowka,
			
			inne,
		}

	}

}
