/*
 * Device information element exchanged through XmlSerializer. Akcja carries one of seven action
 * names, and nearly every other field is kept as a raw string, so parsing is left to the reader.
 * The class doubles as an IFormatProvider that supplies a dash-separated day-month-year date
 * format, so dates held in those strings can be parsed by passing the instance as the provider.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Globalization;
namespace PrintClient.Protokol.NovitusXML.XML
{
	/// <summary>
	/// Informacje o urządzeniu.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("informacja", Namespace="http://tempuri.org/informacja", IsNullable=false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Informacja.akcja))]
	public class Informacja:System.IFormatProvider {

		[System.Xml.Serialization.XmlAttributeAttribute("akcja", Namespace="http://tempuri.org/informacja")]
		public akcja Akcja;
		
		public enum typ
		{
			paragon,
			zewnetrzna
		}

		/// <summary>
		/// Typ has no XmlType namespace and no ShouldSerialize method, so it is always written and
		/// defaults to paragon.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("typ")]
		public typ Typ;
		
		[System.Xml.Serialization.XmlAttributeAttribute("ostatni_blad")]
		public string OstaniBlad;

		[System.Xml.Serialization.XmlAttributeAttribute("zafiskalizowana")]
		public string Zafiskalizowana;

		[System.Xml.Serialization.XmlAttributeAttribute("otwarta_transakcja")]
		public string OtwartaTransakcja;

		[System.Xml.Serialization.XmlAttributeAttribute("ostatnia_transakcja_bledna")]
		public string OstatniaTransakcjaBledna;
			
		[System.Xml.Serialization.XmlAttributeAttribute("ilosc_zerowan_pamieci")]
		public string IloscZerowanPamieci;

		[System.Xml.Serialization.XmlAttributeAttribute("data")]
		public string Data;
		
		[System.Xml.Serialization.XmlAttributeAttribute("ilosc_paragonow")]
		public string IloscParagonow;

		[System.Xml.Serialization.XmlAttributeAttribute("gotowka")]
		public string Gotowka;

		[System.Xml.Serialization.XmlAttributeAttribute("numer_unikatowy")]
		public string NumerUnikatowy;

		[System.Xml.Serialization.XmlAttributeAttribute("numer_ostatniego_paragonu")]
		public string NumerOstatniegoParagonu;

		[System.Xml.Serialization.XmlAttributeAttribute("numer_ostatniej_faktury")]
		public string NumerOstatniejFaktury;

		[System.Xml.Serialization.XmlAttributeAttribute("numer_ostatniego_wydruku")]
		public string NumerOstatniegoWydruku;

		/// <summary>
		/// With XmlArrayItem alone, the list is written as a wrapper element named Stawki holding
		/// one stawka element per Stawka; a null list is omitted.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("stawka", IsNullable=false, Type=typeof(Stawka))]
		public System.Collections.ArrayList Stawki;

		#region IFormatProvider Members

		/// <summary>
		/// Returns a new DateTimeFormatInfo for DateTime or DateTimeFormatInfo requests and throws
		/// NotSupportedException for every other type. Passing this object to a numeric parse,
		/// which asks for NumberFormatInfo, therefore fails.
		/// </summary>
		public Object GetFormat(Type formatType)
		{
			if (formatType == typeof(DateTime) || 
				formatType == typeof(DateTimeFormatInfo))
			{
				DateTimeFormatInfo date;
				date = new DateTimeFormatInfo();
				date.DateSeparator="-";
				date.TimeSeparator=":";
				// FullDateTimePattern serves the F specifier and ShortDatePattern the d specifier,
				// giving day-month-year order with a four-digit year and 24-hour time.
				date.FullDateTimePattern="dd-MM-yyyy HH:mm";
				date.ShortDatePattern="dd-MM-yyyy";
					
				return date;
			}

			throw new NotSupportedException();
		}
		#endregion

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/informacja")]
		public enum akcja {
			
			data,
			
			urzadzenie,
			
			gotowka,
			
			pamiec_fiskalna,
			
			karta_sd,
			
			transakcja,
			
			ostatnia_transakcja,
		}
	}
}
