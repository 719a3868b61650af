/*
 * Root pakiet element, in the empty namespace, that wraps an ordered batch of protocol elements in
 * dane, with an optional crc attribute. On reading, XmlSerializer rebuilds the matching class from
 * each element name.
 */
using System.Xml.Serialization;

namespace PrintClient.Protokol.NovitusXML.XML
{
	[System.Xml.Serialization.XmlRootAttribute("pakiet", Namespace="", IsNullable=false)]
	public class Pakiet {
		
		[System.Xml.Serialization.XmlAttributeAttribute("crc")]
		public string CRC;
		
		/// <summary>
		/// Follows the XmlSerializer Specified convention: crc is written only when this is true,
		/// and reading sets it when the attribute is present.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CRCSpecified;
		
		/// <summary>
		/// These names override the classes' own root names, so Gotowka and Sterowanie appear here
		/// as gotowka and sterowanie even though their root is blad. An entry of an unlisted type
		/// makes serialization throw.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("paragon", typeof(Paragon), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlElementAttribute("faktura", typeof(Faktura), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlElementAttribute("pozycja", typeof(Pozycja), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlElementAttribute("dle_pl", typeof(DlePl), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlElementAttribute("informacja", typeof(Informacja), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlElementAttribute("blad", typeof(Blad), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlElementAttribute("platnosc", typeof(Platnosc), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlElementAttribute("sterowanie", typeof(Sterowanie), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlElementAttribute("raport", typeof(Raport), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlElementAttribute("gotowka", typeof(Gotowka), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlElementAttribute("wydruk_niefiskalny", typeof(WydukNiefiskalny), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlElementAttribute("zegar", typeof(Zegar), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public object[] dane;
	}

}
