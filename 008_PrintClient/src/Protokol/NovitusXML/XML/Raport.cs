/*
 * Report request element. Typ is dobowy, okresowy or gotowka, Rodzaj names the variant, and Od and
 * Do hold a range as preformatted strings. Data is an optional date backed by a nullable field.
 */
using System;
using System.Xml.Serialization;

namespace PrintClient.Protokol.NovitusXML.XML
{
	[System.Xml.Serialization.XmlRootAttribute("raport", Namespace="http://tempuri.org/raport", IsNullable=false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Raport.typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Raport.rodzaj))]
	public class Raport {
		
		[System.Xml.Serialization.XmlAttributeAttribute("typ", Namespace="http://tempuri.org/raport")]
		public typ Typ;

		private System.Nullable<System.DateTime> _data;
		
		[System.Xml.Serialization.XmlAttributeAttribute("od")]
		public string Od;

		[System.Xml.Serialization.XmlAttributeAttribute("do")]
		public string Do;

		[System.Xml.Serialization.XmlAttributeAttribute("data")]
		public System.DateTime Data
		{
			get
			{
				// An unset date reads as DateTime.MinValue, so the serializer always gets a
				// non-nullable value.
				if ((this._data.HasValue==false))
				{
					return System.DateTime.MinValue;
				}
				return this._data.Value;
			}
			set
			{
				// Any assignment, including deserialization of a data attribute, stores the value
				// and makes DataSpecified true.
				this._data = value;
				this.DataSpecified = true;
			}
		}

		/// <summary>
		/// The serializer writes data only while a value is stored, and the empty setter means
		/// nothing can clear it once set. A new Raport omits data; after Data is assigned, the
		/// attribute is written.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DataSpecified
		{
			get
			{
				return this._data.HasValue;
			}
			set
			{
				// Intentionally empty.
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("numer_kasy")]
		public string NumerKasy;
		
		[System.Xml.Serialization.XmlAttributeAttribute("kasjer")]
		public string Kasjer;
		
		/// <summary>
		/// Always written; defaults to pelny.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("rodzaj", Namespace="http://tempuri.org/raport")]
		public rodzaj Rodzaj;

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/raport")]
		public enum typ {
			
			dobowy,
			
			okresowy,

			gotowka,
		}

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/raport")]
		public enum rodzaj {
			
			pelny,
			
			podsumowanie_sprzedazy,
			
			pelny_miesiac,
			
			podsumowanie_miesiaca,
			
			cały_biling,
			
			podsumowanie_bilingu,
		}
	}

}
