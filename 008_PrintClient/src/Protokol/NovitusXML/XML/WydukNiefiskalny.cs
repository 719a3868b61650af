/*
 * Non-fiscal printout: a system number and header attribute followed by an ordered list of linia
 * elements. Each linia holds its text plus optional type, font and style attributes, which drop
 * out of the XML while they hold their default values.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace PrintClient.Protokol.NovitusXML.XML
{
	[System.Xml.Serialization.XmlRootAttribute("wydruk_niefiskalny", Namespace="http://tempuri.org/wydruk_niefiskalny", IsNullable=false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(WydukNiefiskalny.Linia))]
	public class WydukNiefiskalny {
		
		[System.Xml.Serialization.XmlAttributeAttribute("numer_systemowy")]
		public string NumerSystemowy;
		
		[System.Xml.Serialization.XmlAttributeAttribute("naglowek_wydruku_niefiskalnego")]
		public string NaglowekWydrukuNiefiskalnego;
		
		/// <summary>
		/// Starts empty; each entry becomes an unqualified linia element in list order.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("linia", IsNullable=false, Type=typeof(Linia), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public List<Linia> Linie=new List<Linia>();
		
		[System.Xml.Serialization.XmlRootAttribute("linia", Namespace="http://tempuri.org/linia", IsNullable=false)]
		public class Linia {
			
			[System.Xml.Serialization.XmlAttributeAttribute("typ")]
			public typ Typ;

			[System.Xml.Serialization.XmlAttributeAttribute("pogrobienie")]
			public string Pogrubienie;
			
			/// <summary>
			/// Font number defaults to 1 and is omitted at 1, so reading a line without
			/// numer_czcionki gives 1.
			/// </summary>
			[System.Xml.Serialization.XmlAttributeAttribute("numer_czcionki")]
			public int NumerCzcionki=1;
			
			[System.Xml.Serialization.XmlAttributeAttribute("negatyw")]
			public string Negatyw;
	
			[System.Xml.Serialization.XmlAttributeAttribute("wysrodkowany")]
			public string Wysrodkowany;
			
			[System.Xml.Serialization.XmlAttributeAttribute("atrybut_czcionki")]
			public atrybut_czcionki AtrybutCzcionki;
			
			[System.Xml.Serialization.XmlTextAttribute()]
			public string Value;
			
			/// <summary>
			/// The Typ and AtrybutCzcionki enums start at 1, so 0 means unset and is left out. A
			/// line with only Value is written as bare text.
			/// </summary>
			public virtual bool ShouldSerializeTyp()
			{
				return (this.Typ!=0);
			}
			
			public virtual bool ShouldSerializeNumerCzcionki()
			{
				return (this.NumerCzcionki!=1);
			}
			
			public virtual bool ShouldSerializeAtrybutCzcionki()
			{
				return (this.AtrybutCzcionki!=0);
			}
			
			/// <summary>
			/// Appends the type name only when a type is set: Value ABC with kod_kreskowy gives
			/// ABCkod_kreskowy, and with Typ 0 just ABC.
			/// </summary>
			public override string ToString()
			{
				return this.Value+(this.Typ!=0?this.Typ.ToString():"");
			}

			[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/atrubyt_czcionki")]
			public enum atrybut_czcionki {
				
				duza=1,
				
				wysoka=2,
				
				gruba=3,
				
				odwrocona=4,
			}

			[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/linia")]
			public enum typ
			{		
				linia=1,
				
				kod_kreskowy=2,
				
				qr_kod=3,

				podkreslenie=4
			}
			
		}
	}
}
