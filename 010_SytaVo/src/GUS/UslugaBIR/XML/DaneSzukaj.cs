/*
 * Holds one entity from a search result: its Regon, name, address fields and Typ, filled in by XML
 * deserialization.
 */
namespace GUS.UslugaBIR.XML
{
    using System.Xml.Serialization;

    /// <summary>
    /// One entity found by DaneSzukaj: root/dane of the search result.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DaneSzukaj
    {
        public string Regon { get; set; }

        public string Nazwa { get; set; }

        public string Wojewodztwo { get; set; }

        public string Powiat { get; set; }

        public string Gmina { get; set; }

        public string Miejscowosc { get; set; }

        public string KodPocztowy { get; set; }

        public string Ulica { get; set; }

        public DaneSzukajTyp Typ { get; set; }

        /// <summary>
        /// Parsing is handed to the generic DaneRoot&lt;DaneSzukaj&gt;, and this class adds only
        /// its properties and attributes.
        /// </summary>
        public static DaneSzukaj Deserialize(string xml)
        {
            return DaneRoot<DaneSzukaj>.Deserialize(xml);
        }
    }
}
