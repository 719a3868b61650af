/*
 * XML-serialization models of the VAT-ZD, VAT-ZT and VAT-ZZ attachment requests. For each form, an
 * abstract base holds the shared system code and item shape, and its constructor creates an empty
 * PozycjeSzczegolowe. Each concrete class only binds the root element to one schema namespace.
 * ZalacznikBase makes LoadData refuse any table, so these objects are filled through their
 * properties. TTekst carries free text or a date as element text and turns it into a DateTime on
 * an explicit cast.
 */
using System;
using System.Data;
using System.Xml.Serialization;

namespace pl.gov.briletec.ZAL
{
    /// <summary>
    /// Wniosek VAT-ZD (1): zawiadomienie o skorygowaniu podstawy opodatkowania i podatku należnego (wierzytelności nieściągalne)
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2013/01/10/eD/VATZD/")]
    [XmlRoot("Wniosek_VAT-ZD", Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2013/01/10/eD/VATZD/", IsNullable = false)]
    public class VAT_ZD_1_v1 : VAT_ZD_1<VAT_ZD_1_v1.TPozycjeSzczegoloweP_B>
    {
        /// <summary>
        /// An empty nested subclass per version makes the generic argument differ. Each version
        /// therefore gets a distinct closed base type, and with it its own nested
        /// TPozycjeSzczegolowe type.
        /// </summary>
        public class TPozycjeSzczegoloweP_B : VAT_ZD_1_P_B { }
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/07/29/eD/VATZD/")]
    [XmlRoot("Wniosek_VAT-ZD", Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/07/29/eD/VATZD/", IsNullable = false)]
    public class VAT_ZD_1_v2 : VAT_ZD_1<VAT_ZD_1_v2.TPozycjeSzczegoloweP_B>
    {
        public class TPozycjeSzczegoloweP_B : VAT_ZD_1_P_B { }
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2019/02/07/eD/VATZD/")]
    [XmlRoot("Wniosek_VAT-ZD", Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2019/02/07/eD/VATZD/", IsNullable = false)]
    public class VAT_ZD_1_v3 : VAT_ZD_1<VAT_ZD_1_v3.TPozycjeSzczegoloweP_B>
    {
        public class TPozycjeSzczegoloweP_B : VAT_ZD_1_P_B { }
    }

    /// <summary>
    /// Wspólna treść wersji VAT-ZD (1): lista wierzytelności (P_B) i sumy korekt (P_10, P_11)
    /// </summary>
    public abstract class VAT_ZD_1<TP_B> : ZalacznikBase where TP_B : VAT_ZD_1_P_B
    {
        public const string KOD_SYSTEMOWY = "VAT-ZD (1)";
        /// <summary>
        /// Every VAT-ZD version reports the same system code through this override. Only the root
        /// namespace differs between versions.
        /// </summary>
        public override string KodSystemowy { get { return KOD_SYSTEMOWY; } }

        /// <summary>
        /// Creating the container up front lets callers fill P_B and the sums without a null check.
        /// A deserialized document replaces it when the element is present.
        /// </summary>
        public VAT_ZD_1() { PozycjeSzczegolowe = new TPozycjeSzczegolowe(); }

        public TPozycjeSzczegolowe PozycjeSzczegolowe { get; set; }

        public class TPozycjeSzczegolowe
        {
            /// <summary>
            /// XmlElement makes the array flat: each item is a P_B element placed directly in the
            /// container, with no wrapper element. A null array writes no P_B elements.
            /// </summary>
            [XmlElement("P_B")]
            public TP_B[] P_B { get; set; }
            /// <summary>
            /// The sums are strings, so the serializer copies the text unchanged, with no decimal
            /// parsing or formatting.
            /// </summary>
            public string P_10 { get; set; }
            public string P_11 { get; set; }
        }
    }

    /// <summary>
    /// Wierzytelność VAT-ZD: dłużnik (nazwa, NIP), faktura (numer, data), termin płatności, podstawa i podatek
    /// </summary>
    public abstract class VAT_ZD_1_P_B
    {
        public string P_BB { get; set; }
        public string P_BC { get; set; }
        public string P_BD1 { get; set; }
        /// <summary>
        /// With DataType "date", only the date part is written, for example 2019-05-31, and the
        /// time of day is dropped. An unset value is written as 0001-01-01.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime P_BD2 { get; set; }
        [XmlElement(DataType = "date")]
        public DateTime P_BE { get; set; }
        /// <summary>
        /// The decimals are always written, as 0 when they are never set.
        /// </summary>
        public decimal P_BF { get; set; }
        public decimal P_BG { get; set; }
    }

    /// <summary>
    /// Wniosek VAT-ZT (5): o przyspieszenie terminu zwrotu różnicy podatku
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2012/08/28/eD/VATZT/")]
    [XmlRoot("Wniosek_VAT-ZT", Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2012/08/28/eD/VATZT/", IsNullable = false)]
    public class VAT_ZT_v5_1 : VAT_ZT_5 { }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/07/29/eD/VATZT/")]
    [XmlRoot("Wniosek_VAT-ZT", Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/07/29/eD/VATZT/", IsNullable = false)]
    public class VAT_ZT_v5_2 : VAT_ZT_5 { }

    public abstract class VAT_ZT_5 : ZalacznikBase
    {
        public const string KOD_SYSTEMOWY = "VAT-ZT (5)";
        /// <summary>
        /// Like VAT-ZD, both VAT-ZT classes share this code and differ only in their namespace.
        /// </summary>
        public override string KodSystemowy { get { return KOD_SYSTEMOWY; } }

        /// <summary>
        /// Pre-creates the items, so the P_10 amount is written as 0 even when the caller sets
        /// nothing.
        /// </summary>
        public VAT_ZT_5() { PozycjeSzczegolowe = new TPozycjeSzczegolowe(); }

        public TPozycjeSzczegolowe PozycjeSzczegolowe { get; set; }

        public class TPozycjeSzczegolowe
        {
            /// <summary>Kwota zwrotu</summary>
            public decimal P_10 { get; set; }
            /// <summary>Uzasadnienie wniosku</summary>
            public TTekst P_11 { get; set; }
        }
    }

    /// <summary>
    /// Wniosek VAT-ZZ (5): o zwrot kwoty na rachunek VAT / zaliczenie na poczet zobowiązań
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2012/08/28/eD/VATZZ/")]
    [XmlRoot("Wniosek_VAT-ZZ", Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2012/08/28/eD/VATZZ/", IsNullable = false)]
    public class VAT_ZZ_v5_1_0 : VAT_ZZ_5 { }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/07/29/eD/VATZZ/")]
    [XmlRoot("Wniosek_VAT-ZZ", Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/07/29/eD/VATZZ/", IsNullable = false)]
    public class VAT_ZZ_v5_2_1 : VAT_ZZ_5 { }

    public abstract class VAT_ZZ_5 : ZalacznikBase
    {
        public const string KOD_SYSTEMOWY = "VAT-ZZ (5)";
        /// <summary>
        /// Shared by both VAT-ZZ versions.
        /// </summary>
        public override string KodSystemowy { get { return KOD_SYSTEMOWY; } }

        public VAT_ZZ_5() { PozycjeSzczegolowe = new TPozycjeSzczegolowe(); }

        public TPozycjeSzczegolowe PozycjeSzczegolowe { get; set; }

        public class TPozycjeSzczegolowe
        {
            /// <summary>Sposób zaliczenia zwrotu (1-4)</summary>
            public sbyte P_8 { get; set; }
            /// <summary>Kwota</summary>
            public decimal P_9 { get; set; }
            /// <summary>Uzasadnienie</summary>
            public TTekst P_10 { get; set; }
        }
    }

    /// <summary>
    /// Tekst elementu (uzasadnienie, data) zapisany jako treść węzła
    /// </summary>
    public class TTekst
    {
        [XmlText]
        public string Value { get; set; }

        /// <summary>
        /// XmlConvert parses XML date or dateTime text. For example, text 2020-03-31 gives midnight
        /// of that day. A null TTekst throws when Value is read, and text that is not a valid date
        /// throws a FormatException.
        /// </summary>
        public static explicit operator DateTime(TTekst t)
        {
            return System.Xml.XmlConvert.ToDateTime(t.Value, System.Xml.XmlDateTimeSerializationMode.Unspecified);
        }
    }

    /// <summary>
    /// Załącznik deklaracji: wypełniany w oknie deklaracji, nie z danych procedury
    /// </summary>
    public abstract class ZalacznikBase : DeklaracjaBase
    {
        /// <summary>
        /// Returns false for any table, including null or empty, without touching it. Attachments
        /// take no values from a procedure result.
        /// </summary>
        public override bool LoadData(DataTable dt)
        {
            return false;
        }
    }
}
