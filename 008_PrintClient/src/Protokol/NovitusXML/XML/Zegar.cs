/*
 * Clock element with one DateTime, written as the data attribute in XML dateTime format with the
 * time included.
 */
using System;
using System.Xml.Serialization;

namespace PrintClient.Protokol.NovitusXML.XML
{
	[System.Xml.Serialization.XmlRootAttribute("zegar", Namespace="http://tempuri.org/zegar", IsNullable=false)]
	public class Zegar {
		
		[System.Xml.Serialization.XmlAttributeAttribute("data")]
		public System.DateTime Data;
	}

}
