namespace pl.gov.briletec.XSD
{
    /// <summary>
    /// Podmiot (firma) pliku JPK: identyfikator i adres
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class TPodmiot1
    {
        public StrukturyDanych_v4.TIdentyfikatorOsobyNiefizycznej IdentyfikatorPodmiotu { get; set; }

        public StrukturyDanych_v4.TAdresPolski AdresPodmiotu { get; set; }
    }
}
