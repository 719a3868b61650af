/*
 * Reads an acknowledgement XML into a few fields and turns it into one row of a print data set.
 * Parse loads the text and picks each value with Text, which finds the first element with that
 * local name anywhere in the document. It converts the dates to local time. CreateUpoRow then adds
 * one row to the upo table of ds_upo, whose columns are defined in the same order.
 */
using System;
using System.Xml;

namespace pl.gov
{
    /// <summary>
    /// Urzędowe Poświadczenie Odbioru (UPO) dokumentu przyjętego przez bramkę MF. Pola są czytane
    /// po nazwie elementu, bez względu na wersję przestrzeni nazw i na kopertę podpisu.
    /// </summary>
    public class UPO
    {
        public string NumerReferencyjny { get; private set; }
        public string KodFormularza { get; private set; }
        public string NIP { get; private set; }
        public string KodUrzedu { get; private set; }
        public DateTime DataWplyniecia { get; private set; }

        /// <summary>
        /// Czas podpisu poświadczenia (SigningTime jego podpisu, a bez niego stempel czasu)
        /// </summary>
        public DateTime Czas_podpisu { get; private set; }

        public static UPO Parse(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // No external DTD or entity is fetched while the text loads.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            UPO upo = new UPO();
            upo.NumerReferencyjny = Text(doc, "NumerReferencyjny");
            upo.KodFormularza = Text(doc, "KodFormularza");
            // NIP1 is preferred, and NIP is the fallback.
            upo.NIP = Text(doc, "NIP1") ?? Text(doc, "NIP");
            upo.KodUrzedu = Text(doc, "KodUrzedu");
            string wplyniecie = Text(doc, "DataWplyniecia");
            if (wplyniecie != null)
                upo.DataWplyniecia = XmlConvert.ToDateTime(wplyniecie, XmlDateTimeSerializationMode.Local);
            // Takes the first of SigningTime, StempelCzasu and DataWplyniecia that exists. An
            // acknowledgement with none of them is rejected below.
            string czas = Text(doc, "SigningTime") ?? Text(doc, "StempelCzasu") ?? wplyniecie;
            if (czas == null)
                throw new FormatException("UPO nie zawiera czasu podpisu");
            upo.Czas_podpisu = XmlConvert.ToDateTime(czas, XmlDateTimeSerializationMode.Local);
            return upo;
        }

        private static string Text(XmlDocument doc, string localName)
        {
            // Matches by local name in any namespace and returns the first hit in document order,
            // trimmed, or null when absent. localName is placed into the XPath as it is given.
            XmlNode n = doc.SelectSingleNode("//*[local-name()='" + localName + "']");
            return n == null ? null : n.InnerText.Trim();
        }

        /// <summary>
        /// Wiersz wydruku UPO
        /// </summary>
        public void CreateUpoRow(Reports.ds_upo ds, string info, string urzad)
        {
            // The values are positional and must follow the column order of ds_upo. The urzad
            // argument is stored, not KodUrzedu.
            ds.upo.Rows.Add(NumerReferencyjny, KodFormularza, NIP, urzad, DataWplyniecia, Czas_podpisu, info);
        }
    }
}

namespace pl.gov.Reports
{
    /// <summary>
    /// Dane wydruku UPO
    /// </summary>
    public class ds_upo : System.Data.DataSet
    {
        public ds_upo()
        {
            DataSetName = "ds_upo";
            // Columns without a type hold strings. Only the two date columns are typed as
            // DateTime.
            System.Data.DataTable t = Tables.Add("upo");
            t.Columns.Add("numer_referencyjny");
            t.Columns.Add("kod_formularza");
            t.Columns.Add("nip");
            t.Columns.Add("urzad");
            t.Columns.Add("data_wplyniecia", typeof(DateTime));
            t.Columns.Add("czas_podpisu", typeof(DateTime));
            t.Columns.Add("info");
        }

        public System.Data.DataTable upo { get { return Tables["upo"]; } }
    }
}
