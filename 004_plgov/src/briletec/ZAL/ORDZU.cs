/*
 * XML-serialization models of the ORD-ZU correction-explanation attachment, declared once per
 * schema namespace. Every namespace declares the same four classes: a root holding a header and
 * the items, a header with the form code and variant, a form code written as element text with two
 * attributes, and an items class with the single free-text field P_13. Apart from the namespace,
 * the variants differ only in the default system code and the print layout constant. Because
 * XmlSerializer matches the root element by name and namespace, a document of one variant does not
 * deserialize into another variant's classes, so a new schema namespace needs its own copy of
 * these classes.
 */
using System.Xml.Serialization;

namespace pl.gov.briletec.ZAL.ORDZUv2_2_0
{
    /// <summary>
    /// Załącznik ORD-ZU (2): uzasadnienie przyczyn korekty deklaracji
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/10/07/eD/ORDZU/")]
    [XmlRoot("Zalacznik_ORD-ZU", Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/10/07/eD/ORDZU/", IsNullable = false)]
    public class Zalacznik_ORDZU
    {
        /// <summary>
        /// Resource name of the print layout. This variant points to the (2) layout, while every
        /// later variant in this file points to the (3) layout.
        /// </summary>
        public const string REPORT_NAME = "pl.gov.Reports.rap_ORD-ZU(2).rdlc";
        /// <summary>
        /// Not created by the class. It stays null until it is set or read from XML, and
        /// XmlSerializer writes nothing for a null header.
        /// </summary>
        public TNaglowek_ORDZU Naglowek { get; set; }
        /// <summary>
        /// Also null by default, so a new attachment serialized without items has no
        /// PozycjeSzczegolowe element.
        /// </summary>
        public Zalacznik_ORDZUPozycjeSzczegolowe PozycjeSzczegolowe { get; set; }
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/10/07/eD/ORDZU/")]
    public class TNaglowek_ORDZU
    {
        public TNaglowek_ORDZUKodFormularza KodFormularza { get; set; }
        /// <summary>
        /// sbyte is the XML byte type, so only values from -128 to 127 can be read back. Being a
        /// value type, it is always written, as 0 when it is never set.
        /// </summary>
        public sbyte WariantFormularza { get; set; }
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/10/07/eD/ORDZU/")]
    public class TNaglowek_ORDZUKodFormularza
    {
        /// <summary>
        /// The initializer gives a new header its system code without extra setup. On
        /// deserialization the value from the XML replaces it, and when the attribute is absent
        /// this default is kept.
        /// </summary>
        [XmlAttribute]
        public string kodSystemowy { get; set; } = "ORD-ZU (2)";
        /// <summary>
        /// Has no default. A null string makes XmlSerializer omit the attribute, so the schema
        /// version appears only when a caller sets it.
        /// </summary>
        [XmlAttribute]
        public string wersjaSchemy { get; set; }
        /// <summary>
        /// Written as the text content of KodFormularza, next to the two attributes above. When
        /// reading, the element text replaces this default.
        /// </summary>
        [XmlText]
        public string Value { get; set; } = "ORD-ZU";
    }

    /// <summary>
    /// P_13 is the only item. A null value omits the element, and an empty string writes an empty
    /// element.
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/10/07/eD/ORDZU/")]
    public class Zalacznik_ORDZUPozycjeSzczegolowe
    {
        /// <summary>Treść wyjaśnień</summary>
        public string P_13 { get; set; }
    }
}

namespace pl.gov.briletec.ZAL.ORDZUv3_1_0
{
    /// <summary>
    /// Załącznik ORD-ZU (3): uzasadnienie przyczyn korekty deklaracji
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/ORDZU/")]
    [XmlRoot("Zalacznik_ORD-ZU", Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/ORDZU/", IsNullable = false)]
    public class Zalacznik_ORDZU
    {
        /// <summary>
        /// The print data set for ORD-ZU (_ds_ORD_ZU) is declared in this same namespace, next to
        /// the (3) models.
        /// </summary>
        public const string REPORT_NAME = "pl.gov.Reports.rap_ORD-ZU(3).rdlc";
        public TNaglowek_ORDZU Naglowek { get; set; }
        public Zalacznik_ORDZUPozycjeSzczegolowe PozycjeSzczegolowe { get; set; }
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/ORDZU/")]
    public class TNaglowek_ORDZU
    {
        public TNaglowek_ORDZUKodFormularza KodFormularza { get; set; }
        public sbyte WariantFormularza { get; set; }
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/ORDZU/")]
    public class TNaglowek_ORDZUKodFormularza
    {
        /// <summary>
        /// From this variant onward, the system code stays "ORD-ZU (3)" for every version in this
        /// file. Only the namespace tells these variants apart.
        /// </summary>
        [XmlAttribute]
        public string kodSystemowy { get; set; } = "ORD-ZU (3)";
        [XmlAttribute]
        public string wersjaSchemy { get; set; }
        [XmlText]
        public string Value { get; set; } = "ORD-ZU";
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/ORDZU/")]
    public class Zalacznik_ORDZUPozycjeSzczegolowe
    {
        /// <summary>Treść wyjaśnień</summary>
        public string P_13 { get; set; }
    }
}

namespace pl.gov.briletec.ZAL.ORDZUv3_2_0
{
    /// <summary>
    /// Załącznik ORD-ZU (3): uzasadnienie przyczyn korekty deklaracji
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/ORDZU/")]
    [XmlRoot("Zalacznik_ORD-ZU", Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/ORDZU/", IsNullable = false)]
    public class Zalacznik_ORDZU
    {
        /// <summary>
        /// This is the variant named by the VAT-7 (19) attachments container, whose Zalacznik_ORDZU
        /// element uses this namespace.
        /// </summary>
        public const string REPORT_NAME = "pl.gov.Reports.rap_ORD-ZU(3).rdlc";
        public TNaglowek_ORDZU Naglowek { get; set; }
        public Zalacznik_ORDZUPozycjeSzczegolowe PozycjeSzczegolowe { get; set; }
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/ORDZU/")]
    public class TNaglowek_ORDZU
    {
        public TNaglowek_ORDZUKodFormularza KodFormularza { get; set; }
        /// <summary>
        /// Same sbyte rule as in the other variants: it is written as 0 unless it is set.
        /// </summary>
        public sbyte WariantFormularza { get; set; }
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/ORDZU/")]
    public class TNaglowek_ORDZUKodFormularza
    {
        [XmlAttribute]
        public string kodSystemowy { get; set; } = "ORD-ZU (3)";
        [XmlAttribute]
        public string wersjaSchemy { get; set; }
        [XmlText]
        public string Value { get; set; } = "ORD-ZU";
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/ORDZU/")]
    public class Zalacznik_ORDZUPozycjeSzczegolowe
    {
        /// <summary>Treść wyjaśnień</summary>
        public string P_13 { get; set; }
    }
}

namespace pl.gov.briletec.ZAL.ORDZUv3_4_0
{
    /// <summary>
    /// Załącznik ORD-ZU (3): uzasadnienie przyczyn korekty deklaracji
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/07/06/eD/ORDZU/")]
    [XmlRoot("Zalacznik_ORD-ZU", Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/07/06/eD/ORDZU/", IsNullable = false)]
    public class Zalacznik_ORDZU
    {
        public const string REPORT_NAME = "pl.gov.Reports.rap_ORD-ZU(3).rdlc";
        /// <summary>
        /// Same shape as the neighbouring (3) variants, so a change to the header here must be
        /// repeated in each copy to keep them aligned.
        /// </summary>
        public TNaglowek_ORDZU Naglowek { get; set; }
        public Zalacznik_ORDZUPozycjeSzczegolowe PozycjeSzczegolowe { get; set; }
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/07/06/eD/ORDZU/")]
    public class TNaglowek_ORDZU
    {
        public TNaglowek_ORDZUKodFormularza KodFormularza { get; set; }
        public sbyte WariantFormularza { get; set; }
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/07/06/eD/ORDZU/")]
    public class TNaglowek_ORDZUKodFormularza
    {
        [XmlAttribute]
        public string kodSystemowy { get; set; } = "ORD-ZU (3)";
        [XmlAttribute]
        public string wersjaSchemy { get; set; }
        [XmlText]
        public string Value { get; set; } = "ORD-ZU";
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/07/06/eD/ORDZU/")]
    public class Zalacznik_ORDZUPozycjeSzczegolowe
    {
        /// <summary>Treść wyjaśnień</summary>
        public string P_13 { get; set; }
    }
}

namespace pl.gov.briletec.ZAL.ORDZUv3_9_0
{
    /// <summary>
    /// Załącznik ORD-ZU (3): uzasadnienie przyczyn korekty deklaracji
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/03/15/eD/ORDZU/")]
    [XmlRoot("Zalacznik_ORD-ZU", Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/03/15/eD/ORDZU/", IsNullable = false)]
    public class Zalacznik_ORDZU
    {
        public const string REPORT_NAME = "pl.gov.Reports.rap_ORD-ZU(3).rdlc";
        /// <summary>
        /// Same layout constant as the other (3) variants, so all of them print through one report.
        /// </summary>
        public TNaglowek_ORDZU Naglowek { get; set; }
        public Zalacznik_ORDZUPozycjeSzczegolowe PozycjeSzczegolowe { get; set; }
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/03/15/eD/ORDZU/")]
    public class TNaglowek_ORDZU
    {
        public TNaglowek_ORDZUKodFormularza KodFormularza { get; set; }
        public sbyte WariantFormularza { get; set; }
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/03/15/eD/ORDZU/")]
    public class TNaglowek_ORDZUKodFormularza
    {
        [XmlAttribute]
        public string kodSystemowy { get; set; } = "ORD-ZU (3)";
        [XmlAttribute]
        public string wersjaSchemy { get; set; }
        [XmlText]
        public string Value { get; set; } = "ORD-ZU";
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/03/15/eD/ORDZU/")]
    public class Zalacznik_ORDZUPozycjeSzczegolowe
    {
        /// <summary>Treść wyjaśnień</summary>
        public string P_13 { get; set; }
    }
}

namespace pl.gov.briletec.ZAL.ORDZUv3_11_0
{
    /// <summary>
    /// Załącznik ORD-ZU (3): uzasadnienie przyczyn korekty deklaracji
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2024/07/08/eD/ORDZU/")]
    [XmlRoot("Zalacznik_ORD-ZU", Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2024/07/08/eD/ORDZU/", IsNullable = false)]
    public class Zalacznik_ORDZU
    {
        public const string REPORT_NAME = "pl.gov.Reports.rap_ORD-ZU(3).rdlc";
        /// <summary>
        /// This is the last variant in the file. As in the others, the header and items are null
        /// until they are set.
        /// </summary>
        public TNaglowek_ORDZU Naglowek { get; set; }
        public Zalacznik_ORDZUPozycjeSzczegolowe PozycjeSzczegolowe { get; set; }
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2024/07/08/eD/ORDZU/")]
    public class TNaglowek_ORDZU
    {
        public TNaglowek_ORDZUKodFormularza KodFormularza { get; set; }
        public sbyte WariantFormularza { get; set; }
    }

    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2024/07/08/eD/ORDZU/")]
    public class TNaglowek_ORDZUKodFormularza
    {
        /// <summary>
        /// Same default system code as the other (3) variants. Deserialized documents keep their
        /// own value.
        /// </summary>
        [XmlAttribute]
        public string kodSystemowy { get; set; } = "ORD-ZU (3)";
        [XmlAttribute]
        public string wersjaSchemy { get; set; }
        [XmlText]
        public string Value { get; set; } = "ORD-ZU";
    }

    /// <summary>
    /// The explanation text is serialized as is; nothing in this class limits its length or
    /// content.
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2024/07/08/eD/ORDZU/")]
    public class Zalacznik_ORDZUPozycjeSzczegolowe
    {
        /// <summary>Treść wyjaśnień</summary>
        public string P_13 { get; set; }
    }
}
