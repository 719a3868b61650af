/*
 * Defines the person, entity and address types and the country code list that XmlSerializer maps
 * into one DefinicjeTypy namespace, so the same elements bind to these types wherever they appear.
 * String fields are declared as XSD token, and null strings are left out of the output.
 * DataUrodzenia uses DataType "date", so it is written without a time part. Being a non-nullable
 * DateTime, it is always written, as 0001-01-01 if never set. The Polish address starts with
 * KodKraju set to PL. The foreign address has no initializer, so its KodKraju falls back to the
 * enum's first member, AD.
 */
using System.Xml.Serialization;

namespace pl.gov.briletec.StrukturyDanych_v10
{
    /// <summary>
    /// NIP, first name and surname are written as child elements in the order declared, and any
    /// that are null are left out.
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/")]
    public class TIdentyfikatorOsobyFizycznej2
    {
        [XmlElement(DataType = "token")]
        public string NIP { get; set; }
        [XmlElement(DataType = "token")]
        public string ImiePierwsze { get; set; }
        [XmlElement(DataType = "token")]
        public string Nazwisko { get; set; }
        /// <summary>
        /// DateTime cannot be null, so this element is always present. For example, a value of
        /// 1980-03-15 14:30 is written as 1980-03-15.
        /// </summary>
        [XmlElement(DataType = "date")]
        public System.DateTime DataUrodzenia { get; set; }
    }

    /// <summary>
    /// This identifies a non-natural person by NIP, full name and REGON, each written only when it
    /// is not null.
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/")]
    public class TIdentyfikatorOsobyNiefizycznej
    {
        [XmlElement(DataType = "token")]
        public string NIP { get; set; }
        [XmlElement(DataType = "token")]
        public string PelnaNazwa { get; set; }
        [XmlElement(DataType = "token")]
        public string REGON { get; set; }
    }

    /// <summary>
    /// Adres na terytorium Rzeczypospolitej Polskiej
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/")]
    public class TAdresPolski1
    {
        /// <summary>
        /// The initializer runs when XmlSerializer creates the object, so reading an address
        /// without a KodKraju element leaves PL in place, while a present element overwrites it.
        /// </summary>
        public TKodKraju KodKraju { get; set; } = TKodKraju.PL;
        [XmlElement(DataType = "token")]
        public string Wojewodztwo { get; set; }
        [XmlElement(DataType = "token")]
        public string Powiat { get; set; }
        [XmlElement(DataType = "token")]
        public string Gmina { get; set; }
        [XmlElement(DataType = "token")]
        public string Ulica { get; set; }
        [XmlElement(DataType = "token")]
        public string NrDomu { get; set; }
        [XmlElement(DataType = "token")]
        public string NrLokalu { get; set; }
        [XmlElement(DataType = "token")]
        public string Miejscowosc { get; set; }
        [XmlElement(DataType = "token")]
        public string KodPocztowy { get; set; }
    }

    /// <summary>
    /// Adres poza terytorium Rzeczypospolitej Polskiej
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/")]
    public class TAdresZagraniczny
    {
        /// <summary>
        /// There is no initializer, so an unset country is enum value 0, AD, and it is still
        /// written because enums are value types.
        /// </summary>
        public TKodKraju KodKraju { get; set; }
        [XmlElement(DataType = "token")]
        public string KodPocztowy { get; set; }
        [XmlElement(DataType = "token")]
        public string Miejscowosc { get; set; }
        [XmlElement(DataType = "token")]
        public string Ulica { get; set; }
        [XmlElement(DataType = "token")]
        public string NrDomu { get; set; }
        [XmlElement(DataType = "token")]
        public string NrLokalu { get; set; }
    }

    /// <summary>
    /// Kody krajów (ISO 3166-1 alfa-2)
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/")]
    public enum TKodKraju
    {
        /// <summary>
        /// Member names are written verbatim as codes. The declaration order sets the numeric
        /// values, so AD is 0 and is the default for any unset TKodKraju.
        /// </summary>
        AD,
        AE,
        AF,
        AG,
        AI,
        AL,
        AM,
        AO,
        AQ,
        AR,
        AS,
        AT,
        AU,
        AW,
        AX,
        AZ,
        BA,
        BB,
        BD,
        BE,
        BF,
        BG,
        BH,
        BI,
        BJ,
        BL,
        BM,
        BN,
        BO,
        BQ,
        BR,
        BS,
        BT,
        BV,
        BW,
        BY,
        BZ,
        CA,
        CC,
        CD,
        CF,
        CG,
        CH,
        CI,
        CK,
        CL,
        CM,
        CN,
        CO,
        CR,
        CU,
        CV,
        CW,
        CX,
        CY,
        CZ,
        DE,
        DJ,
        DK,
        DM,
        DO,
        DZ,
        EC,
        EE,
        EG,
        EH,
        ER,
        ES,
        ET,
        FI,
        FJ,
        FK,
        FM,
        FO,
        FR,
        GA,
        GB,
        GD,
        GE,
        GF,
        GG,
        GH,
        GI,
        GL,
        GM,
        GN,
        GP,
        GQ,
        GR,
        GS,
        GT,
        GU,
        GW,
        GY,
        HK,
        HM,
        HN,
        HR,
        HT,
        HU,
        ID,
        IE,
        IL,
        IM,
        IN,
        IO,
        IQ,
        IR,
        IS,
        IT,
        JE,
        JM,
        JO,
        JP,
        KE,
        KG,
        KH,
        KI,
        KM,
        KN,
        KP,
        KR,
        KW,
        KY,
        KZ,
        LA,
        LB,
        LC,
        LI,
        LK,
        LR,
        LS,
        LT,
        LU,
        LV,
        LY,
        MA,
        MC,
        MD,
        ME,
        MF,
        MG,
        MH,
        MK,
        ML,
        MM,
        MN,
        MO,
        MP,
        MQ,
        MR,
        MS,
        MT,
        MU,
        MV,
        MW,
        MX,
        MY,
        MZ,
        NA,
        NC,
        NE,
        NF,
        NG,
        NI,
        NL,
        NO,
        NP,
        NR,
        NU,
        NZ,
        OM,
        PA,
        PE,
        PF,
        PG,
        PH,
        PK,
        PL,
        PM,
        PN,
        PR,
        PS,
        PT,
        PW,
        PY,
        QA,
        RE,
        RO,
        RS,
        RU,
        RW,
        SA,
        SB,
        SC,
        SD,
        SE,
        SG,
        SH,
        SI,
        SJ,
        SK,
        SL,
        SM,
        SN,
        SO,
        SR,
        SS,
        ST,
        SV,
        SX,
        SY,
        SZ,
        TC,
        TD,
        TF,
        TG,
        TH,
        TJ,
        TK,
        TL,
        TM,
        TN,
        TO,
        TR,
        TT,
        TV,
        TW,
        TZ,
        UA,
        UG,
        UM,
        US,
        UY,
        UZ,
        VA,
        VC,
        VE,
        VG,
        VI,
        VN,
        VU,
        WF,
        WS,
        XK,
        YE,
        YT,
        ZA,
        ZM,
        ZW,
    }
}
