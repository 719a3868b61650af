/*
 * Reads a KSeF UPO receipt of namespace v4 into objects and copies it into the report data set.
 * Deserialize hands the bytes to UpoXml.Load, and XmlSerializer builds this class. WriteTo then
 * adds one Potwierdzenie row and one Dokument row for each listed document. FirstDocKsefNr gives
 * the KSeF number of the first document.
 */
using System.Xml.Serialization;

namespace pl.gov.ksef.UPO_v4_0
{
    /// <summary>
    /// UPO receipt of KSeF, namespace http://upo.schematy.mf.gov.pl/KSeF/v4, with the elements that the program reads.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://upo.schematy.mf.gov.pl/KSeF/v4")]
    [XmlRoot("Potwierdzenie", Namespace = "http://upo.schematy.mf.gov.pl/KSeF/v4", IsNullable = false)]
    public class Potwierdzenie : pl.gov.ksef.Potwierdzenie
    {
        public string NazwaPodmiotuPrzyjmujacego { get; set; }
        public string NumerReferencyjnySesji { get; set; }
        public string NazwaStrukturyLogicznej { get; set; }
        public string KodFormularza { get; set; }

        /// <summary>
        /// With XmlElement on an array, each repeated Dokument element becomes one item and there
        /// is no wrapping element; both readers below check the array for null before using it.
        /// </summary>
        [XmlElement("Dokument")]
        public PotwierdzenieDokument[] Dokument { get; set; }

        public override string NamespaceURI { get { return "http://upo.schematy.mf.gov.pl/KSeF/v4"; } }

        public override string FirstDocKsefNr
        {
            // Returns null both when the array is null and when it is empty, so callers need only
            // one null check.
            get { return Dokument != null && Dokument.Length > 0 ? Dokument[0].NumerKSeFDokumentu : null; }
        }

        public override void WriteTo(Reports.ds_upo dsUpo)
        {
            // Rows.Add takes the values in the table's column order. The third column is null
            // because this version has no context identifier; the v4-2 and v4-3 classes put
            // IdKontekstu.Item there.
            dsUpo.Potwierdzenie.Rows.Add(NazwaPodmiotuPrzyjmujacego, NumerReferencyjnySesji, null, NazwaStrukturyLogicznej, KodFormularza);
            // The last Dokument column is null here because this version has no TrybWysylki.
            if (Dokument != null)
                foreach (PotwierdzenieDokument d in Dokument)
                    dsUpo.Dokument.Rows.Add(d.NipSprzedawcy, d.NumerKSeFDokumentu, d.NumerFaktury, d.DataWystawieniaFaktury, d.DataPrzeslaniaDokumentu, d.DataNadaniaNumeruKSeF, d.SkrotDokumentu, null);
        }

        /// <summary>
        /// The new modifier hides the base Deserialize, so the static type used at the call decides
        /// which version runs. The generic argument fixes the expected root namespace, and
        /// XmlSerializer throws InvalidOperationException for a receipt of another version.
        /// </summary>
        public static new Potwierdzenie Deserialize(byte[] upoBytes)
        {
            return UpoXml.Load<Potwierdzenie>(upoBytes);
        }
    }

    /// <summary>
    /// Dates and numbers stay the strings of the XML, so they reach the report without being
    /// parsed.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://upo.schematy.mf.gov.pl/KSeF/v4")]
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
}
