/*
 * Builds, extends, checks and saves the payer's KEDU document held in _kedu, which may be an
 * instance of any of several KEDU version classes. GenerateXML and Write serialize whatever
 * version _kedu currently holds, using its runtime type. AddItem appends one document to the
 * KEDU's Items. For the v5 family it also rebuilds the parallel ItemsElementName array that the
 * serializer needs to name each element. ValidateXML reads the root namespace of a finished XML
 * string and passes that string to the matching version class's own Validate, so _kedu must be the
 * same version as the XML.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using pl.gov.Utils.XmlDSig;
using pl.gov.ZUS.KEDUv4;

namespace pl.gov.ZUS
{
    /// <summary>
    /// Główna klasa systemu płatnika. Udostępnia metody do tworzenia dokumentów KEDU, RCA, RZA itd.
    /// </summary>
    public partial class Platnik
    {
        /// <summary>
        /// Generuje dokument XML ze wcześniej przygotowanych danych.
        /// </summary>
        /// <returns>Dane xml z formatowaniem.</returns>
        public string GenerateXML()
        {
            // The serializer is built from the runtime type of _kedu, so one method covers every
            // KEDU version. Signature is registered as an extra type so that the XML digital
            // signature array can be serialized alongside the version-specific types.
            XmlSerializer serializer = new XmlSerializer(_kedu.GetType(), new Type[] { typeof(pl.gov.Utils.XmlDSig.Signature) });

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // When the writer is disposed, WriteEndDocumentOnClose closes any elements left open.
            // CloseOutput also closes the MemoryStream at that point.
            settings.WriteEndDocumentOnClose = true;
            settings.CloseOutput = true;
            settings.Encoding = Encoding.UTF8;

            // MemoryStream.ToArray still returns the buffer after the stream has been closed, so
            // reading the bytes after the inner using block is valid.
            using (MemoryStream stream = new MemoryStream())
            {
                // The writer must be disposed before the bytes are read, because output it still
                // holds in its buffer only reaches the stream when it is flushed and closed. The
                // bytes are then decoded with the same encoding the writer used.
                using (XmlWriter xmlwriter = XmlWriter.Create(stream, settings))
                    serializer.Serialize(xmlwriter, _kedu);

                /// Zwrócenie XML'a w kodowaniu określonym w properties.
                return settings.Encoding.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// Appends one document by copying Items into a list, adding the item and storing a new
        /// array, since the generated classes expose plain arrays. Items must already be an array,
        /// possibly empty, because the List constructor throws on null. If _kedu is none of the
        /// listed version types, the method does nothing.
        /// </summary>
        private void AddItem(object item)
        {
            // The v4 class has no ItemsElementName here, so for v4 only Items is extended.
            if (_kedu is pl.gov.ZUS.KEDUv4.t_KEDU)
            {
                pl.gov.ZUS.KEDUv4.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv4.t_KEDU;
                List<object> items  = new List<object>(kedu.Items);
                items.Add(item);
                kedu.Items            = items.ToArray();
            }
            else if (_kedu is pl.gov.ZUS.KEDUv5.t_KEDU)
            {
                pl.gov.ZUS.KEDUv5.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv5.t_KEDU;
                List<object> items  = new List<object>(kedu.Items);
                items.Add(item);
                kedu.Items            = items.ToArray();
                // The choice-identifier array must have exactly one entry per element of Items,
                // because the serializer reads ItemsElementName[i] to choose the tag for Items[i].
                // It is therefore rebuilt in full, at the new length, on every call. For example,
                // Items [t_RCA, t_DRA] gives [ZUSRCA, ZUSDRA].
                kedu.ItemsElementName = new pl.gov.ZUS.KEDUv5.ItemsChoiceType4[items.Count];
                for (int i = 0; i < items.Count; i++)
                {
                    // Each element is matched by its class to one enum value. A class that is not
                    // listed raises NotSupportedException. That exception comes after Items has
                    // already been replaced, so on failure the new item remains in Items and
                    // ItemsElementName is only partly filled.
                    if      (kedu.Items[i] is pl.gov.ZUS.KEDUv5.t_RCA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5.ItemsChoiceType4.ZUSRCA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5.t_RSA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5.ItemsChoiceType4.ZUSRSA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5.t_RZA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5.ItemsChoiceType4.ZUSRZA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5.t_DRA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5.ItemsChoiceType4.ZUSDRA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5.t_ZCNA)  kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5.ItemsChoiceType4.ZUSZCNA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5.t_ZUA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5.ItemsChoiceType4.ZUSZUA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5.t_ZWUA)  kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5.ItemsChoiceType4.ZUSZWUA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5.t_ZZA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5.ItemsChoiceType4.ZUSZZA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5.t_RPA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5.ItemsChoiceType4.ZUSRPA;
                    else throw new System.NotSupportedException("Nieobsługiwany typ dokumentu - " + kedu.Items[i].GetType());
                }
            }
            // V5_2
            else if (_kedu is pl.gov.ZUS.KEDUv5_2.t_KEDU)
            {
                pl.gov.ZUS.KEDUv5_2.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv5_2.t_KEDU;
                List<object> items  = new List<object>(kedu.Items);
                items.Add(item);
                kedu.Items            = items.ToArray();
                kedu.ItemsElementName = new pl.gov.ZUS.KEDUv5_2.ItemsChoiceType4[items.Count];
                // The same mapping is repeated per version because every version namespace has its
                // own classes and its own ItemsChoiceType4 enum, and these cannot be mixed across
                // versions.
                for (int i = 0; i < items.Count; i++)
                {
                    if      (kedu.Items[i] is pl.gov.ZUS.KEDUv5_2.t_RCA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_2.ItemsChoiceType4.ZUSRCA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_2.t_RSA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_2.ItemsChoiceType4.ZUSRSA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_2.t_RZA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_2.ItemsChoiceType4.ZUSRZA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_2.t_DRA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_2.ItemsChoiceType4.ZUSDRA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_2.t_ZCNA)  kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_2.ItemsChoiceType4.ZUSZCNA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_2.t_ZUA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_2.ItemsChoiceType4.ZUSZUA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_2.t_ZWUA)  kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_2.ItemsChoiceType4.ZUSZWUA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_2.t_ZZA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_2.ItemsChoiceType4.ZUSZZA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_2.t_RPA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_2.ItemsChoiceType4.ZUSRPA;
                    else throw new System.NotSupportedException("Nieobsługiwany typ dokumentu - " + kedu.Items[i].GetType());
                }
            }
            // V5_3
            else if (_kedu is pl.gov.ZUS.KEDUv5_3.t_KEDU)
            {
                pl.gov.ZUS.KEDUv5_3.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv5_3.t_KEDU;
                List<object> items  = new List<object>(kedu.Items);
                items.Add(item);
                kedu.Items            = items.ToArray();
                kedu.ItemsElementName = new pl.gov.ZUS.KEDUv5_3.ItemsChoiceType4[items.Count];
                for (int i = 0; i < items.Count; i++)
                {
                    if      (kedu.Items[i] is pl.gov.ZUS.KEDUv5_3.t_RCA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_3.ItemsChoiceType4.ZUSRCA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_3.t_RSA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_3.ItemsChoiceType4.ZUSRSA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_3.t_RZA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_3.ItemsChoiceType4.ZUSRZA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_3.t_DRA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_3.ItemsChoiceType4.ZUSDRA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_3.t_ZCNA)  kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_3.ItemsChoiceType4.ZUSZCNA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_3.t_ZUA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_3.ItemsChoiceType4.ZUSZUA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_3.t_ZWUA)  kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_3.ItemsChoiceType4.ZUSZWUA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_3.t_ZZA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_3.ItemsChoiceType4.ZUSZZA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_3.t_RPA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_3.ItemsChoiceType4.ZUSRPA;
                    else throw new System.NotSupportedException("Nieobsługiwany typ dokumentu - " + kedu.Items[i].GetType());
                }
            }
            // V5_4
            else if (_kedu is pl.gov.ZUS.KEDUv5_4.t_KEDU)
            {
                pl.gov.ZUS.KEDUv5_4.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv5_4.t_KEDU;
                List<object> items  = new List<object>(kedu.Items);
                items.Add(item);
                kedu.Items            = items.ToArray();
                kedu.ItemsElementName = new pl.gov.ZUS.KEDUv5_4.ItemsChoiceType4[items.Count];
                for (int i = 0; i < items.Count; i++)
                {
                    // Unlike the v5, v5_2 and v5_3 chains, this chain has no t_RZA branch, so an
                    // RZA item added to a v5_4 document throws.
                    if      (kedu.Items[i] is pl.gov.ZUS.KEDUv5_4.t_RCA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_4.ItemsChoiceType4.ZUSRCA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_4.t_RSA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_4.ItemsChoiceType4.ZUSRSA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_4.t_DRA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_4.ItemsChoiceType4.ZUSDRA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_4.t_ZCNA)  kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_4.ItemsChoiceType4.ZUSZCNA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_4.t_ZUA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_4.ItemsChoiceType4.ZUSZUA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_4.t_ZWUA)  kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_4.ItemsChoiceType4.ZUSZWUA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_4.t_ZZA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_4.ItemsChoiceType4.ZUSZZA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_4.t_RPA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_4.ItemsChoiceType4.ZUSRPA;
                    else throw new System.NotSupportedException("Nieobsługiwany typ dokumentu - " + kedu.Items[i].GetType());
                }
            }
            // V5_5
            else if (_kedu is pl.gov.ZUS.KEDUv5_5.t_KEDU)
            {
                pl.gov.ZUS.KEDUv5_5.t_KEDU kedu = _kedu as pl.gov.ZUS.KEDUv5_5.t_KEDU;
                List<object> items = new List<object>(kedu.Items);
                items.Add(item);
                kedu.Items = items.ToArray();
                // In v5_5 the serializer needs these names because one class can appear under two
                // tags: t_DRR2 is declared for both ZUSDRA2 and ZUSRCA2. The chain below maps only
                // eight of the classes the v5_5 Items property accepts. Others, such as t_ZAA or
                // t_zestaw, end in NotSupportedException.
                kedu.ItemsElementName = new pl.gov.ZUS.KEDUv5_5.ItemsChoiceType4[items.Count];
                for (int i = 0; i < items.Count; i++)
                {
                    if      (kedu.Items[i] is pl.gov.ZUS.KEDUv5_5.t_RCA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_5.ItemsChoiceType4.ZUSRCA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_5.t_RSA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_5.ItemsChoiceType4.ZUSRSA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_5.t_DRA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_5.ItemsChoiceType4.ZUSDRA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_5.t_ZCNA)  kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_5.ItemsChoiceType4.ZUSZCNA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_5.t_ZUA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_5.ItemsChoiceType4.ZUSZUA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_5.t_ZWUA)  kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_5.ItemsChoiceType4.ZUSZWUA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_5.t_ZZA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_5.ItemsChoiceType4.ZUSZZA;
                    else if (kedu.Items[i] is pl.gov.ZUS.KEDUv5_5.t_RPA)   kedu.ItemsElementName[i] = pl.gov.ZUS.KEDUv5_5.ItemsChoiceType4.ZUSRPA;
                    else throw new System.NotSupportedException("Nieobsługiwany typ dokumentu - " + kedu.Items[i].GetType());
                }
            }
        }
        /// <summary>
        /// Used for amounts that must be kept to two decimal places.
        /// </summary>
        private decimal Rount2d(decimal d)
        {
            // Half-up rounding, as for contribution amounts: 2.345 becomes 2.35 and 2.355 becomes
            // 2.36, where decimal.Round's default banker's rounding would give 2.34 for the first.
            return decimal.Round(d, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Metoda sprawdza poprawność xml'a względem tworzonego schematu
        /// </summary>
        /// <param name="xml">Dane xml do sprawdzenia</param>
        public void ValidateXML(string xml)
        {
            // The document is loaded only to find the KEDU root namespace and pick the version.
            // The schema check itself is done by the version class's Validate on the original
            // string.
            XmlDocument document = new XmlDocument();
            using (MemoryStream stream = new MemoryStream())
            {
                // The string is always encoded as UTF-8 here. The reader detects the encoding from
                // the bytes, and GetByteCount gives the same length as the array returned by
                // GetBytes.
                stream.Write(Encoding.UTF8.GetBytes(xml), 0, UTF8Encoding.UTF8.GetByteCount(xml));
                stream.Flush();
                stream.Seek(0, SeekOrigin.Begin);

                XmlReaderSettings settings = new XmlReaderSettings();
                using (XmlReader reader = XmlReader.Create(stream, settings))
                {
                    // A malformed string already throws here, before any schema check. After
                    // loading, the namespace lookups cast _kedu with as, so XML of one version
                    // with _kedu of another leaves a null reference when Validate is called. XML
                    // whose KEDU element is in none of the four checked namespaces returns without
                    // validation and without an error.
                    document.Load(reader);
                }
            }

            /// Szukamy node KEDU aby uzyskać numer wersji generowanego KEDU.
            if (document.GetElementsByTagName("KEDU", "http://www.zus.pl/2020/KEDU_5_2").Count > 0)
                (_kedu as pl.gov.ZUS.KEDUv5_2.t_KEDU).Validate(xml);
            else if (document.GetElementsByTagName("KEDU", "http://www.zus.pl/2021/KEDU_5_3").Count > 0)
                (_kedu as pl.gov.ZUS.KEDUv5_3.t_KEDU).Validate(xml);
            else if (document.GetElementsByTagName("KEDU", "http://www.zus.pl/2021/KEDU_5_4").Count > 0)
                (_kedu as pl.gov.ZUS.KEDUv5_4.t_KEDU).Validate(xml);
            else if (document.GetElementsByTagName("KEDU", "http://www.zus.pl/2022/KEDU_5_5").Count > 0)
                (_kedu as pl.gov.ZUS.KEDUv5_5.t_KEDU).Validate(xml);
        }

        /// <summary>
        /// Metoda zapisuje dane do pliku
        /// </summary>
        /// <param name="filename">ścieżka pliku</param>
        public void Write(string filename)
        {
            // This is the same serialization as in GenerateXML, but it writes straight to a file
            // using the writer's default settings apart from indentation.
            XmlSerializer serializer = new XmlSerializer(_kedu.GetType(), new Type[] { typeof(pl.gov.Utils.XmlDSig.Signature) });
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // XmlWriter.Create with a path creates the file or overwrites an existing one.
            // Disposing the writer closes the file.
            using (XmlWriter xmlwriter = XmlWriter.Create(filename, settings))
                serializer.Serialize(xmlwriter, _kedu, ns);
        }
        /// <summary>
        /// Wersja KEDU do wygerenowania.
        /// </summary>
        public enum Wersja { v4, v5, v5_2, v5_3, v5_4, v5_5 }
    }
}
