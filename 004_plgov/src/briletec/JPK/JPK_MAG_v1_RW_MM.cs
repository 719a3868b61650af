/*
 * Declares the XmlSerializer classes for the RW and MM parts of a JPK_MAG file, all bound to one
 * target namespace. JPKRW and JPKMM have the same shape: repeated header records (Wartosc),
 * repeated item rows (Wiersz) and one control record (Ctrl) with a count and a total. Nothing here
 * computes or checks values, so the control record is not derived from the rows by these classes.
 */
namespace pl.gov.briletec.JPK
{
    // Rozchody wewnętrzne (RW) i przesunięcia międzymagazynowe (MM) pliku JPK_MAG (1).

    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKRW
    {
        /// <summary>
        /// Naming the element on the array writes each item as a repeated RWWartosc sibling with no
        /// wrapping element; a null array writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElement("RWWartosc")]
        public JPKRWRWWartosc[] RWWartosc { get; set; }

        /// <summary>
        /// Item rows are written the same way, as flat RWWiersz siblings after all RWWartosc
        /// elements, because property order fixes element order.
        /// </summary>
        [System.Xml.Serialization.XmlElement("RWWiersz")]
        public JPKRWRWWiersz[] RWWiersz { get; set; }

        /// <summary>
        /// The single control record comes last; when null, XmlSerializer omits it.
        /// </summary>
        public JPKRWRWCtrl RWCtrl { get; set; }
    }

    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKRWRWWartosc
    {
        /// <summary>
        /// DataType token makes XmlSerializer treat the string as xs:token.
        /// </summary>
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        public string NumerRW { get; set; }
        /// <summary>
        /// DataType date writes only the date part of the DateTime, so any time of day is not
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime DataRW { get; set; }
        /// <summary>
        /// Non-nullable decimal, so it is always written, 0 included.
        /// </summary>
        public decimal WartoscRW { get; set; }
        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime DataWydaniaRW { get; set; }
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        public string SkadRW { get; set; }
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        public string DokadRW { get; set; }
    }

    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKRWRWWiersz
    {
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        public string Numer2RW { get; set; }
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        public string KodTowaruRW { get; set; }
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        public string NazwaTowaruRW { get; set; }
        public decimal IloscWydanaRW { get; set; }
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        public string JednostkaMiaryRW { get; set; }
        public decimal CenaJednRW { get; set; }
        public decimal WartoscPozycjiRW { get; set; }
    }

    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKRWRWCtrl
    {
        /// <summary>
        /// XmlSerializer maps nonNegativeInteger onto a string, so the count is held as text and
        /// nothing here checks that it is a number.
        /// </summary>
        [System.Xml.Serialization.XmlElement(DataType = "nonNegativeInteger")]
        public string LiczbaRW { get; set; }
        public decimal SumaRW { get; set; }
    }

    /// <summary>
    /// Same layout as JPKRW, with MM in place of RW in every element name.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKMM
    {
        [System.Xml.Serialization.XmlElement("MMWartosc")]
        public JPKMMMMWartosc[] MMWartosc { get; set; }

        [System.Xml.Serialization.XmlElement("MMWiersz")]
        public JPKMMMMWiersz[] MMWiersz { get; set; }

        public JPKMMMMCtrl MMCtrl { get; set; }
    }

    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKMMMMWartosc
    {
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        public string NumerMM { get; set; }
        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime DataMM { get; set; }
        public decimal WartoscMM { get; set; }
        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime DataWydaniaMM { get; set; }
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        public string SkadMM { get; set; }
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        public string DokadMM { get; set; }
    }

    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKMMMMWiersz
    {
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        public string Numer2MM { get; set; }
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        public string KodTowaruMM { get; set; }
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        public string NazwaTowaruMM { get; set; }
        public decimal IloscWydanaMM { get; set; }
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        public string JednostkaMiaryMM { get; set; }
        public decimal CenaJednMM { get; set; }
        public decimal WartoscPozycjiMM { get; set; }
    }

    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKMMMMCtrl
    {
        /// <summary>
        /// Held as text for the same reason as LiczbaRW.
        /// </summary>
        [System.Xml.Serialization.XmlElement(DataType = "nonNegativeInteger")]
        public string LiczbaMM { get; set; }
        public decimal SumaMM { get; set; }
    }
}
