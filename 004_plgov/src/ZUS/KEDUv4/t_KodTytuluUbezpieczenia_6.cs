namespace pl.gov.ZUS.KEDUv4 {
    using System.Xml.Serialization;

    /// <summary>
    /// Kod tytułu ubezpieczenia: cztery znaki kodu, prawo do emerytury lub renty, stopień niepełnosprawności
    /// </summary>
    [XmlType(Namespace = "http://www.zus.pl/2013/KEDU_4")]
    public class t_KodTytuluUbezpieczenia_6 {
        public string p1 { get; set; }
        public string p2 { get; set; }
        public string p3 { get; set; }
    }
}
