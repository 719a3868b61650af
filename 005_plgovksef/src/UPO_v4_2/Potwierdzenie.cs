/*
 * Reads a KSeF UPO receipt of namespace v4-2 into objects and copies it into the report data set.
 * Deserialize parses the bytes through UpoXml.Load, and WriteTo writes one Potwierdzenie row and
 * one Dokument row per document. This version adds Uwierzytelnienie, whose context identifier
 * fills the third column of the Potwierdzenie row. The two choice classes use XmlChoiceIdentifier:
 * one string property holds the element text and an ignored enum records which element name it
 * came from.
 */
using System.Xml.Serialization;

namespace pl.gov.ksef.UPO_v4_2
{
    /// <summary>
    /// UPO receipt of KSeF, namespace http://upo.schematy.mf.gov.pl/KSeF/v4-2, with the elements that the program reads.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://upo.schematy.mf.gov.pl/KSeF/v4-2")]
    [XmlRoot("Potwierdzenie", Namespace = "http://upo.schematy.mf.gov.pl/KSeF/v4-2", IsNullable = false)]
    public class Potwierdzenie : pl.gov.ksef.Potwierdzenie
    {
        public string NazwaPodmiotuPrzyjmujacego { get; set; }
        public string NumerReferencyjnySesji { get; set; }
        /// <summary>
        /// Describes how the session was authenticated. WriteTo reads only IdKontekstu.Item from
        /// it.
        /// </summary>
        public PotwierdzenieUwierzytelnienie Uwierzytelnienie { get; set; }

        public string NazwaStrukturyLogicznej { get; set; }
        public string KodFormularza { get; set; }

        [XmlElement("Dokument")]
        public PotwierdzenieDokument[] Dokument { get; set; }

        public override string NamespaceURI { get { return "http://upo.schematy.mf.gov.pl/KSeF/v4-2"; } }

        public override string FirstDocKsefNr
        {
            get { return Dokument != null && Dokument.Length > 0 ? Dokument[0].NumerKSeFDokumentu : null; }
        }

        public override void WriteTo(Reports.ds_upo dsUpo)
        {
            // The third value is filled only when both Uwierzytelnienie and IdKontekstu are
            // present, and is null otherwise. It is the bare identifier text, such as a NIP,
            // without the element name that says which kind it is.
            dsUpo.Potwierdzenie.Rows.Add(NazwaPodmiotuPrzyjmujacego, NumerReferencyjnySesji, Uwierzytelnienie != null && Uwierzytelnienie.IdKontekstu != null ? Uwierzytelnienie.IdKontekstu.Item : null, NazwaStrukturyLogicznej, KodFormularza);
            // The last Dokument column is null because v4-2 documents have no TrybWysylki.
            if (Dokument != null)
                foreach (PotwierdzenieDokument d in Dokument)
                    dsUpo.Dokument.Rows.Add(d.NipSprzedawcy, d.NumerKSeFDokumentu, d.NumerFaktury, d.DataWystawieniaFaktury, d.DataPrzeslaniaDokumentu, d.DataNadaniaNumeruKSeF, d.SkrotDokumentu, null);
        }

        public static new Potwierdzenie Deserialize(byte[] upoBytes)
        {
            return UpoXml.Load<Potwierdzenie>(upoBytes);
        }
    }

    /// <summary>
    /// Same fields as in v4; only the XML namespace differs.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://upo.schematy.mf.gov.pl/KSeF/v4-2")]
    public class PotwierdzenieDokument
    {
        public string NipSprzedawcy { get; set; }
        public string NumerKSeFDokumentu { get; set; }
        public string NumerFaktury { get; set; }
        public string DataWystawieniaFaktury { get; set; }
        public string DataPrzeslaniaDokumentu { get; set; }
        public string DataNadaniaNumeruKSeF { get; set; }
        public string SkrotDokumentu { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://upo.schematy.mf.gov.pl/KSeF/v4-2")]
    public class PotwierdzenieUwierzytelnienie
    {
        public PotwierdzenieUwierzytelnienieIdKontekstu IdKontekstu { get; set; }

        /// <summary>
        /// Exactly one of the two elements is expected. XmlSerializer puts its text in Item1 and
        /// the matching name in Item1ElementName, and on writing it takes the element name from
        /// Item1ElementName.
        /// </summary>
        [XmlElement("NumerReferencyjnyTokenaKSeF", typeof(string))]
        [XmlElement("SkrotDokumentuUwierzytelniajacego", typeof(string))]
        [XmlChoiceIdentifier("Item1ElementName")]
        public string Item1 { get; set; }

        /// <summary>
        /// XmlIgnore keeps the choice marker from being read or written as an element of its own.
        /// Its enum members have to match the two element names for XmlChoiceIdentifier to work.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType1 Item1ElementName { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://upo.schematy.mf.gov.pl/KSeF/v4-2")]
    public class PotwierdzenieUwierzytelnienieIdKontekstu
    {
        /// <summary>
        /// For an input of &lt;Nip&gt;…&lt;/Nip&gt;, Item receives the text and ItemElementName is
        /// set to the Nip member. Whichever of the four elements appears, its text goes to the same
        /// property.
        /// </summary>
        [XmlElement("IdDostawcyUslugPeppol", typeof(string))]
        [XmlElement("IdWewnetrzny", typeof(string))]
        [XmlElement("IdZlozonyVatUE", typeof(string))]
        [XmlElement("Nip", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        /// <summary>
        /// Read and written only through XmlChoiceIdentifier. ItemChoiceType needs a member for
        /// each of the four element names.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }
    }
}
