/*
 * XML-serializable model of an invoice element in the faktura namespace, read and written through
 * XmlSerializer. Header data such as buyer, NIP, payment, copies and totals are attributes, buyer
 * lines are repeated klient elements, and LinieNiefiskalne carries non-fiscal lines and payments
 * in one ordered list. Nested enums give the action, description mode and name-printing options.
 * String fields left null are omitted, while value-type fields are always written.
 */
using System;
using System.Xml.Serialization;
using System.Collections;

namespace PrintClient.Protokol.NovitusXML.XML
{
	[System.Xml.Serialization.XmlRootAttribute("faktura", Namespace="http://tempuri.org/faktura", IsNullable=false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Faktura.akcja))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Faktura.opis))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Faktura.opcje_nazwy))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Faktura.opcja))]
	public class Faktura {
		
		/// <summary>
		/// Defaults to poczatek, the first member, so an invoice built without setting Akcja is
		/// serialized as a start action.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("akcja", Namespace="http://tempuri.org/faktura")]
		public akcja Akcja;

		[System.Xml.Serialization.XmlAttributeAttribute("numer")]
		public string Numer;

		[System.Xml.Serialization.XmlAttributeAttribute("nip")]
		public string NIP;

		[System.Xml.Serialization.XmlAttributeAttribute("nabywca")]
		public string Nabywca;

		[System.Xml.Serialization.XmlAttributeAttribute("opis")]
		public opis Opis;

		[System.Xml.Serialization.XmlAttributeAttribute("nazwa_platnosci")]
		public string NazwaPlatnosci;

		[System.Xml.Serialization.XmlAttributeAttribute("data_platnosci")]
		public string DataPlatnosci;

		[System.Xml.Serialization.XmlAttributeAttribute("odbiorca")]
		public string Odbiorca;

		[System.Xml.Serialization.XmlAttributeAttribute("wystawiajacy")]
		public string Wystawiajacy;

		[System.Xml.Serialization.XmlAttributeAttribute("ilosc_kopii")]
		public int IloscKopii;

		/// <summary>
		/// Booleans are written as true or false; Marginesy and MiejsceNaPodpis default to false
		/// and are always present.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("marginesy")]
		public bool Marginesy;

		[System.Xml.Serialization.XmlAttributeAttribute("miejsce_na_podpis")]
		public bool MiejsceNaPodpis;

		[System.Xml.Serialization.XmlAttributeAttribute("zaplacono")]
		public string Zaplacono;

		/// <summary>
		/// XmlSerializer writes this in the XML dateTime format, with the time part included.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("data_sprzedazy")]
		public System.DateTime DataSprzedazy;
		
		[System.Xml.Serialization.XmlAttributeAttribute("kwota")]
		public decimal Kwota;

		[System.Xml.Serialization.XmlAttributeAttribute("numer_systemowy")]
		public string NumerSystemowy;

		[System.Xml.Serialization.XmlAttributeAttribute("numer_kasy")]
		public string NumerKasy;

		[System.Xml.Serialization.XmlAttributeAttribute("kasjer")]
		public string Kasjer;

		[System.Xml.Serialization.XmlElementAttribute("klient", typeof(string))]
		public string[] klient;

		/// <summary>
		/// Both name options start as wszystkie and are always written, since no ShouldSerialize
		/// method skips them.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("opcje_nazwy_kupujacego", Namespace="http://tempuri.org/faktura")]
		public opcje_nazwy OpcjeNazwyKupujacego = opcje_nazwy.wszystkie;
		
		[System.Xml.Serialization.XmlAttributeAttribute("opcje_nazwy_sprzedajacego", Namespace="http://tempuri.org/faktura")]
		public opcje_nazwy OpcjeNazwySprzedajacego=opcje_nazwy.wszystkie;

		/// <summary>
		/// Each item gets its element name from its runtime type, in list order: LiniaNiefiskalna
		/// becomes linia_niefiskalna and Platnosc becomes platnosc. An item of any other type makes
		/// serialization throw. The list starts empty, so items can be added without a null check.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("linia_niefiskalna", typeof(LiniaNiefiskalna), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		[System.Xml.Serialization.XmlElementAttribute("platnosc", typeof(Platnosc), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.ArrayList LinieNiefiskalne = new System.Collections.ArrayList();

		[System.Xml.Serialization.XmlRootAttribute("opcja", Namespace="http://tempuri.org/faktura", IsNullable=false)]
		public class opcja {
			
			[System.Xml.Serialization.XmlAttributeAttribute("identyfikator")]
			public string Identyfikator;
		}

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/faktura")]
		public enum akcja
		{
			poczatek,
			
			zamknij,
			
			anuluj
		}

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/faktura")]
		public enum opcje_nazwy
		{
			informacja,
			
			wszystkie,
			
			brak
		}

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/faktura")]
		public enum opis
		{
			obie,
			
			orginal
		}
	}
}
