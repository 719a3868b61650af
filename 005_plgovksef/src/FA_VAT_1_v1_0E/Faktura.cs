using System;
using System.Data;
using System.Xml.Serialization;
using pl.gov.briletec;

namespace pl.gov.ksef.FA_VAT_1_v1_0E
{
    /// <summary>
    /// E-invoice FA (1), schema 1-0E, namespace http://crd.gov.pl/wzor/2021/11/29/11089/: the header, the seller's identification
    /// and the invoice's date and number, which the program reads from a ready XML.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = NS)]
    [XmlRoot("Faktura", Namespace = NS, IsNullable = false)]
    public class Faktura : FA_VAT_Base
    {
        public const string NS = "http://crd.gov.pl/wzor/2021/11/29/11089/";

        public TNaglowek Naglowek { get; set; }
        public FakturaPodmiot1 Podmiot1 { get; set; }
        public FakturaFA Fa { get; set; }

        public Faktura()
        {
            // The default namespace names the schema resource and the folder of its stylesheet.
            XmlShemaNamespaces.Add(new ShemaNamespaceInfo(NS, DefaultXSDNamespace + ".schemat_FA(1)_v1-0E.xsd"));
        }

        public override string KodSystemowy { get { return "FA (1)"; } }
        public override string WersjaSchemy { get { return "1-0E"; } }
        public override string TargetNamespace { get { return NS; } }

        public override DateTime DataDok { get { return Fa.P_1; } }
        public override string SprzedawcaNIP { get { return Podmiot1.DaneIdentyfikacyjne.NIP; } }

        /// <summary>
        /// The invoice XML is made by the database; it is not filled from a table.
        /// </summary>
        public override bool LoadData(DataTable dt)
        {
            return false;
        }
    }

    [XmlType(Namespace = Faktura.NS)]
    public class TNaglowek
    {
        public TNaglowekKodFormularza KodFormularza { get; set; }
        public byte WariantFormularza { get; set; }
        public DateTime DataWytworzeniaFa { get; set; }
        public string SystemInfo { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Faktura.NS)]
    public class TNaglowekKodFormularza
    {
        [XmlAttribute]
        public string kodSystemowy { get; set; }
        [XmlAttribute]
        public string wersjaSchemy { get; set; }
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Faktura.NS)]
    public class FakturaPodmiot1
    {
        public TPodmiot1 DaneIdentyfikacyjne { get; set; }
    }

    [XmlType(Namespace = Faktura.NS)]
    public class TPodmiot1
    {
        public string NIP { get; set; }
        public string Nazwa { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Faktura.NS)]
    public class FakturaFA
    {
        public string KodWaluty { get; set; }
        [XmlElement(DataType = "date")]
        public DateTime P_1 { get; set; }
        public string P_2 { get; set; }
    }
}
