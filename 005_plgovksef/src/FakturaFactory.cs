/*
 * Builds the invoice class for a given FA schema, either empty from the kind and versions reported
 * in a UPO, or filled from invoice XML. The XML path reads the bytes twice. First it loads them
 * into a DOM only to read the kodSystemowy attribute of Naglowek/KodFormularza, which picks FA
 * (1), FA (2) or FA (3). Then it runs them through an XmlSerializer for that type. Every result is
 * cast to FA_VAT_Base, so each mapped class must derive from it.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using pl.gov.ksef.FA_VAT_1_v1_0E;

namespace pl.gov.ksef
{
    /// <summary>
    /// Fabryka dokumentów na podstawie wersji/rodzaju wygenerowanego przez KSeF UPO
    /// </summary>
    public class FakturaFactory
    {
        /// <summary>
        /// Tworzy pusty dokument na podstawie rodzaju wygenerowanego UPO
        /// </summary>
        /// <param name="rodzaj">Rodzaj dokumentu w wersji KSeF UPO</param>
        /// <param name="wersja">Wersja dokumentu w wersji KSeF UPO</param>
        /// <param name="wersjaSchemy">Wesja schemy dokumentu w wersji KSeF UPO</param>
        /// <returns>Instancja pustego dokumentu</returns>
        public static FA_VAT_Base Create(string rodzaj, int wersja, string wersjaSchemy)
        {
            Type t = null;
            // Only kind "FA" is mapped, and all three versions need schema version "1-0E". For
            // example ("FA", 2, "1-0E") gives the FA_VAT_2 class, while ("FA", 2, "1-0") throws
            // NotSupportedException.
            switch (rodzaj)
            {
                case "FA":
                    if (wersja == 1 && wersjaSchemy == "1-0E")
                        t = typeof(Faktura);
                    else if (wersja == 2 && wersjaSchemy == "1-0E")
                        t = typeof(pl.gov.ksef.FA_VAT_2_v1_0E.Faktura);
                    else if (wersja == 3 && wersjaSchemy == "1-0E")
                        t = typeof(pl.gov.ksef.FA_VAT_3_v1_0E.Faktura);
                    else
                        throw new NotSupportedException("Nieobsługiwana wersja schemy dokumentu " + rodzaj + " (" + wersja + ") [" + wersjaSchemy + "]");
                    break;
                default:
                    throw new NotSupportedException("Nieobsługiwany rodzaj dokumentu [" + rodzaj + "]");
            }

            // Each mapped type is created through its parameterless constructor, so each needs
            // one.
            return (FA_VAT_Base)Activator.CreateInstance(t);
        }

        /// <summary>
        /// Tworzy instancję dokumentu na podstawie XML
        /// </summary>
        /// <param name="xmlData">Dane dokumenty</param>
        /// <returns>Instancja dokumentu</returns>
        public static FA_VAT_Base Create(byte[] xmlData)
        {
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, external DTDs and entities named in the input are not fetched
            // while the form is detected.
            xmlDocument.XmlResolver = null;
            using (MemoryStream ms = new MemoryStream(xmlData))
                xmlDocument.Load(ms);
            Type t = null;
            // Only direct children of the root are searched, matched by local name, so any
            // namespace prefix is accepted. The break leaves only the inner loop, so a later
            // Naglowek element can still replace the chosen type.
            foreach (var e in xmlDocument.DocumentElement.ChildNodes)
                if (e is XmlElement && ((XmlElement)e).LocalName == "Naglowek")
                    foreach (var e1 in ((XmlElement)e).ChildNodes)
                        if (e1 is XmlElement && ((XmlElement)e1).LocalName == "KodFormularza")
                            if (((XmlElement)e1).Attributes["kodSystemowy"] != null && ((XmlElement)e1).Attributes["kodSystemowy"].Value == "FA (1)")
                            {
                                t = typeof(Faktura);
                                break;
                            }
                            else if (((XmlElement)e1).Attributes["kodSystemowy"] != null && ((XmlElement)e1).Attributes["kodSystemowy"].Value == "FA (2)")
                            {
                                t = typeof(pl.gov.ksef.FA_VAT_2_v1_0E.Faktura);
                                break;
                            }
                            else if (((XmlElement)e1).Attributes["kodSystemowy"] != null && ((XmlElement)e1).Attributes["kodSystemowy"].Value == "FA (3)")
                            {
                                t = typeof(pl.gov.ksef.FA_VAT_3_v1_0E.Faktura);
                                break;
                            }

            // No recognised kodSystemowy, or no Naglowek at all, ends here before any
            // deserialization.
            if (t == null)
                throw new NotSupportedException("Nieobsługiwany format dokumentu");

            XmlSerializer xs = new XmlSerializer(t);
            // A new stream over the same bytes is needed, because the first one was read and
            // disposed by the DOM load.
            using (MemoryStream ms = new MemoryStream(xmlData))
                return (FA_VAT_Base)xs.Deserialize(ms);
        }
    }
}
