/*
 * Builds, reads and checks JPK files as XmlSerializer object graphs. Create and IsMergable map a
 * kind and version to a concrete JPKBase subclass by its type name, while Parse reads only the
 * header of any JPK file with XPath. Serialize, DeSerialize and Validate move a subclass between
 * objects, XML text and the schema check. Subclasses fill themselves in LoadData from procedure
 * result tables through JPKValueConverter, which reads typed values from a DataRow and can copy
 * whole rows into structures by matching column and property names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace pl.gov.briletec.JPK
{
    /// <summary>
    /// Kody formularzy JPK (element Naglowek/KodFormularza)
    /// </summary>
    public enum EKodFormularza
    {
        /// <summary>
        /// Each name must be the exact text of Naglowek/KodFormularza, because Parse turns that
        /// text into a member with Enum.Parse. Any other code makes Parse throw.
        /// </summary>
        JPK_VAT,
        JPK_FA,
        JPK_MAG,
        JPK_EWP,
        JPK_PKPIR,
        JPK_KR_PD,
        JPK_ST,
        JPK_ST_KR,
        JPK_V7M,
        JPK_V7K,
    }

    /// <summary>
    /// Dane nagłówka pliku JPK, wspólne dla wszystkich rodzajów
    /// </summary>
    public class JPKNaglowekInfo
    {
        /// <summary>
        /// Parse fills this with the form code and its kodSystemowy and wersjaSchemy attributes.
        /// </summary>
        public TNaglowekKodFormularza KodFormularza { get; set; }
        public sbyte WariantFormularza { get; set; }
        public sbyte CelZlozenia { get; set; }
        public DateTime DataOd { get; set; }
        public DateTime DataDo { get; set; }
        public string Podmiot1NIP { get; set; }
    }

    /// <summary>
    /// Podstawowa klasa każdego pliku JPK
    /// </summary>
    public abstract class JPKBase
    {
        /// <summary>
        /// Serialize turns each entry that has a prefix into an xmlns declaration. SchemaInfo hands
        /// the same list to the validator.
        /// </summary>
        private List<ShemaNamespaceInfo> _xmlShemaNamespaces = new List<ShemaNamespaceInfo>();

        [XmlIgnore]
        public List<ShemaNamespaceInfo> XmlShemaNamespaces { get { return _xmlShemaNamespaces; } }

        /// <summary>
        /// XmlIgnore keeps these helper properties out of the serialized file.
        /// </summary>
        [XmlIgnore]
        public abstract JPKNaglowekInfo NaglowekInfo { get; }

        public abstract bool LoadData(DataSet data);

        public virtual void RecalculateSummary()
        {
        }

        /// <summary>
        /// Default for kinds that cannot be merged. IsMergable treats a subclass as mergeable
        /// exactly when it overrides this method.
        /// </summary>
        public virtual void Merge(JPKBase jpk)
        {
            throw new NotSupportedException("Pliku " + GetType().Name + " nie można łączyć");
        }

        /// <summary>
        /// Tworzy plik JPK danego rodzaju i wariantu (klasa JPK_{rodzaj}_v{wersja})
        /// </summary>
        public static JPKBase Create(string rodzaj, int wersja, string wersjaSchemy)
        {
            // rodzaj "VAT" with wersja 3 gives pl.gov.briletec.JPK.JPK_VAT_v3. Next, for
            // wersjaSchemy "1-2E" with wersja 1, the trailing 'E' is trimmed and the part after
            // '-' is kept, so "2" is appended and JPK_..._v1_2 is tried first. A value without '-'
            // is used whole after trimming.
            string nazwa = typeof(JPKBase).Namespace + ".JPK_" + rodzaj + "_v" + wersja;
            // Wydanie schematu o innej strukturze (np. "1-2E": klasa JPK_..._v1_2), jeśli ma własną klasę
            Type t = String.IsNullOrEmpty(wersjaSchemy) ? null : typeof(JPKBase).Assembly.GetType(nazwa + "_" + wersjaSchemy.TrimEnd('E').Substring(wersjaSchemy.IndexOf('-') + 1));
            // When there is no schema-specific class, or only an abstract one, the class for the
            // version alone is used.
            if (t == null || t.IsAbstract)
                t = typeof(JPKBase).Assembly.GetType(nazwa);
            // The type must exist, be concrete and derive from JPKBase; otherwise the kind and
            // version are reported as unsupported.
            if (t == null || t.IsAbstract || !typeof(JPKBase).IsAssignableFrom(t))
                throw new Exception("Nieobsługiwany plik JPK_" + rodzaj + " (" + wersja + ")");
            // The chosen class needs a public parameterless constructor.
            return (JPKBase)Activator.CreateInstance(t);
        }

        public static bool IsMergable(string rodzaj, int wersja)
        {
            try
            {
                // GetMethod returns the most derived public Merge, so its DeclaringType is JPKBase
                // only when no subclass overrides it.
                return Create(rodzaj, wersja, null).GetType().GetMethod("Merge").DeclaringType != typeof(JPKBase);
            }
            catch (Exception)
            {
                // An unsupported kind or version counts as not mergeable instead of throwing.
                return false;
            }
        }

        /// <summary>
        /// Odczytuje nagłówek pliku JPK bez znajomości jego rodzaju
        /// </summary>
        public static JPKNaglowekInfo Parse(byte[] data)
        {
            XmlDocument doc = new XmlDocument();
            // No external DTD or entity is fetched while loading.
            doc.XmlResolver = null;
            using (MemoryStream ms = new MemoryStream(data))
                doc.Load(ms);
            XmlNamespaceManager nm = new XmlNamespaceManager(doc.NameTable);
            // Binds prefix j to whatever namespace the root element uses, so the same paths work
            // for every JPK schema version.
            nm.AddNamespace("j", doc.DocumentElement.NamespaceURI);
            XmlElement kod = (XmlElement)doc.SelectSingleNode("/j:JPK/j:Naglowek/j:KodFormularza", nm);
            if (kod == null)
                throw new Exception("Plik nie jest plikiem JPK");
            JPKNaglowekInfo info = new JPKNaglowekInfo();
            info.KodFormularza = new TNaglowekKodFormularza();
            // Enum.Parse is case-sensitive and throws on a code that is not in EKodFormularza.
            info.KodFormularza.Value = (EKodFormularza)Enum.Parse(typeof(EKodFormularza), kod.InnerText.Trim());
            info.KodFormularza.kodSystemowy = kod.GetAttribute("kodSystemowy");
            info.KodFormularza.wersjaSchemy = kod.GetAttribute("wersjaSchemy");
            // WariantFormularza and CelZlozenia are required: without them SelectSingleNode
            // returns null and this line throws.
            info.WariantFormularza = sbyte.Parse(doc.SelectSingleNode("/j:JPK/j:Naglowek/j:WariantFormularza", nm).InnerText);
            info.CelZlozenia = sbyte.Parse(doc.SelectSingleNode("/j:JPK/j:Naglowek/j:CelZlozenia", nm).InnerText);
            XmlNode od = doc.SelectSingleNode("/j:JPK/j:Naglowek/j:DataOd", nm);
            if (od != null)
            {
                info.DataOd = XmlConvert.ToDateTime(od.InnerText, XmlDateTimeSerializationMode.Unspecified);
                info.DataDo = XmlConvert.ToDateTime(doc.SelectSingleNode("/j:JPK/j:Naglowek/j:DataDo", nm).InnerText, XmlDateTimeSerializationMode.Unspecified);
            }
            else
            {
                // JPK_V7x: okres z roku i miesiąca nagłówka albo kwartału deklaracji
                XmlNode kwartal = doc.SelectSingleNode("/j:JPK/j:Deklaracja/j:Naglowek/j:Kwartal", nm);
                int rok = int.Parse(doc.SelectSingleNode("/j:JPK/j:Naglowek/j:Rok", nm).InnerText);
                // Quarter K starts at month 3K-2, so Kwartal 3 gives month 7. Monthly files take
                // Miesiac directly.
                int miesiac = kwartal != null ? int.Parse(kwartal.InnerText) * 3 - 2 : int.Parse(doc.SelectSingleNode("/j:JPK/j:Naglowek/j:Miesiac", nm).InnerText);
                info.DataOd = new DateTime(rok, miesiac, 1);
                // The period ends the day before the next one starts, so a quarter starting in
                // month 7 ends on the last day of month 9, and a single month ends on its own last
                // day.
                info.DataDo = info.DataOd.AddMonths(kwartal != null ? 3 : 1).AddDays(-1);
            }
            // Takes the first NIP element anywhere below Podmiot1, whatever its namespace. Without
            // one, Podmiot1NIP stays null.
            XmlNode nip = doc.SelectSingleNode("/j:JPK/j:Podmiot1//*[local-name()='NIP']", nm);
            if (nip != null)
                info.Podmiot1NIP = nip.InnerText;
            return info;
        }

        public virtual string Serialize()
        {
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            // Entries with an empty prefix are skipped and add no declaration.
            foreach (ShemaNamespaceInfo si in XmlShemaNamespaces)
                if (!String.IsNullOrEmpty(si.Prefix))
                    namespaces.Add(si.Prefix, si.Namespaces);
            // The runtime type is serialized, so the subclass's own XML attributes define the
            // document.
            XmlSerializer ser = new XmlSerializer(GetType());
            using (MemoryStream s = new MemoryStream())
            {
                // UTF8Encoding(false) writes no byte order mark, so the returned string does not
                // begin with U+FEFF. The writer is disposed before ToArray, so all of its output
                // is flushed.
                using (XmlWriter w = XmlWriter.Create(s, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
                    ser.Serialize(w, this, namespaces);
                return Encoding.UTF8.GetString(s.ToArray());
            }
        }

        public virtual JPKBase DeSerialize(byte[] data)
        {
            // Returns a new object read from data. This instance supplies only its type and is not
            // changed.
            XmlSerializer ser = new XmlSerializer(GetType());
            using (MemoryStream s = new MemoryStream(data))
                return (JPKBase)ser.Deserialize(s);
        }

        /// <summary>
        /// Sprawdza plik ze schematami XSD tego rodzaju JPK; przy błędach rzuca wyjątek
        /// </summary>
        public virtual void Validate(string xml)
        {
            // SchemaInfo gives DocXmlValidator this file's namespace list and its node
            // identifiers.
            new DocXmlValidator(new SchemaInfo(this)).Validate(xml);
        }

        public void Validate()
        {
            // Checks the current object by first serializing it exactly as Serialize does.
            Validate(Serialize());
        }

        /// <summary>
        /// Adapter that lets the validator reach the namespaces of a JPKBase and a node identifier
        /// without the JPK class itself implementing the interface.
        /// </summary>
        private class SchemaInfo : IDocXmlValidationObject
        {
            private readonly JPKBase _jpk;
            public SchemaInfo(JPKBase jpk) { _jpk = jpk; }
            public List<ShemaNamespaceInfo> XmlShemaNamespaces { get { return _jpk.XmlShemaNamespaces; } }
            public string GetXmlNodeIdentifier(XmlNode node)
            {
                IDocXmlValidationObject o = _jpk as IDocXmlValidationObject;
                // A subclass that implements IDocXmlValidationObject decides the identifier;
                // otherwise the node's local name is used.
                return o != null ? o.GetXmlNodeIdentifier(node) : node.LocalName;
            }
        }

        /// <summary>
        /// Adres podmiotu z wiersza danych (pola jak w Podmiot1 procedury JPK)
        /// </summary>
        protected StrukturyDanych_v5.TAdresPolski1 LoadAdresPolski1v5(DataTable dt)
        {
            StrukturyDanych_v5.TAdresPolski1 adres = new StrukturyDanych_v5.TAdresPolski1();
            // Each row overwrites the same fields, so with several rows the last one wins. An
            // empty table returns an address with nothing set.
            foreach (DataRow row in dt.Rows)
            {
                JPKValueConverter v = new JPKValueConverter(row);
                try
                {
                    adres.KodKraju = v.GetValueEnum<StrukturyDanych_v5.TKodKraju>("KodKraju");
                }
                catch (Exception e)
                {
                    throw new Exception("Błąd dekodowania kodu kraju.", e);
                }
                adres.Wojewodztwo = v.GetValueString("Wojewodztwo");
                adres.Powiat = v.GetValueString("Powiat");
                adres.Gmina = v.GetValueString("Gmina");
                // Ulica and NrLokalu are assigned only when the column is non-empty, and otherwise
                // keep their default.
                if (!v.IsNullOrEmpty("Ulica"))
                    adres.Ulica = v.GetValueString("Ulica");
                adres.NrDomu = v.GetValueString("NrDomu");
                if (!v.IsNullOrEmpty("NrLokalu"))
                    adres.NrLokalu = v.GetValueString("NrLokalu");
                adres.Miejscowosc = v.GetValueString("Miejscowosc");
                adres.KodPocztowy = v.GetValueString("KodPocztowy");
            }
            return adres;
        }

        /// <summary>
        /// Podmiot pliku JPK (identyfikator i adres) z danych procedury
        /// </summary>
        protected XSD.TPodmiot1 LoadDataPodmiot1(DataTable dt)
        {
            XSD.TPodmiot1 podmiot = new XSD.TPodmiot1();
            // New identifier and address objects are created for every row, so only the last row's
            // data is returned. With no rows, nothing is set.
            foreach (DataRow row in dt.Rows)
            {
                JPKValueConverter v = new JPKValueConverter(row);
                podmiot.IdentyfikatorPodmiotu = new StrukturyDanych_v4.TIdentyfikatorOsobyNiefizycznej();
                podmiot.IdentyfikatorPodmiotu.NIP = v.GetValueString("NIP");
                podmiot.IdentyfikatorPodmiotu.PelnaNazwa = v.GetValueString("PelnaNazwa");
                if (!v.IsNullOrEmpty("REGON"))
                    podmiot.IdentyfikatorPodmiotu.REGON = v.GetValueString("REGON");
                podmiot.AdresPodmiotu = new StrukturyDanych_v4.TAdresPolski();
                try
                {
                    podmiot.AdresPodmiotu.KodKraju = v.GetValueEnum<StrukturyDanych_v4.TKodKraju>("KodKraju");
                }
                catch (Exception e)
                {
                    throw new Exception("Błąd dekodowania kodu kraju.", e);
                }
                podmiot.AdresPodmiotu.Wojewodztwo = v.GetValueString("Wojewodztwo");
                podmiot.AdresPodmiotu.Powiat = v.GetValueString("Powiat");
                podmiot.AdresPodmiotu.Gmina = v.GetValueString("Gmina");
                if (!v.IsNullOrEmpty("Ulica"))
                    podmiot.AdresPodmiotu.Ulica = v.GetValueString("Ulica");
                podmiot.AdresPodmiotu.NrDomu = v.GetValueString("NrDomu");
                if (!v.IsNullOrEmpty("NrLokalu"))
                    podmiot.AdresPodmiotu.NrLokalu = v.GetValueString("NrLokalu");
                podmiot.AdresPodmiotu.Miejscowosc = v.GetValueString("Miejscowosc");
                podmiot.AdresPodmiotu.KodPocztowy = v.GetValueString("KodPocztowy");
                podmiot.AdresPodmiotu.Poczta = v.GetValueString("Poczta");
            }
            return podmiot;
        }

        /// <summary>
        /// Thin wrappers that let subclasses read a single value without creating a
        /// JPKValueConverter themselves.
        /// </summary>
        protected string GetValueString(DataRow row, string name) { return JPKValueConverter.GetValueString(row, name); }
        protected decimal GetValueDecimal(DataRow row, string name) { return new JPKValueConverter(row).GetValueDecimal(name); }
        protected DateTime GetValueDateTime(DataRow row, string name) { return JPKValueConverter.GetValueDateTime(row, name); }
        protected bool GetValueBoolean(DataRow row, string name) { return new JPKValueConverter(row).GetValueBoolean(name); }
    }

    /// <summary>
    /// Odczyt pól wiersza danych JPK (wyniku procedury) jako wartości struktur XML
    /// </summary>
    public class JPKValueConverter
    {
        private readonly DataRow _row;

        public JPKValueConverter(DataRow row)
        {
            _row = row;
        }

        /// <summary>
        /// A missing column makes the DataRow indexer throw, and the error is rethrown with the
        /// column name.
        /// </summary>
        private object Value(string name)
        {
            try
            {
                return _row[name];
            }
            catch (Exception ex)
            {
                throw new Exception("Brak pola " + name + ".", ex);
            }
        }

        public bool IsNull(string name)
        {
            return Value(name) == DBNull.Value;
        }

        public bool IsNullOrEmpty(string name)
        {
            // Only DBNull and an empty string count as empty; whitespace does not.
            return IsNull(name) || Value(name).ToString() == "";
        }

        public string GetValueString(string name)
        {
            // DBNull gives null rather than an empty string.
            return IsNull(name) ? null : Value(name).ToString();
        }

        public decimal GetValueDecimal(string name)
        {
            try
            {
                // Rounds to two places with the default to-even rounding, so 2.345 becomes 2.34
                // and 2.355 becomes 2.36. Strings are parsed with the invariant culture, so
                // "12.50" reads as 12.5. DBNull fails the conversion and is rethrown with the
                // field name.
                return decimal.Round(Convert.ToDecimal(Value(name), CultureInfo.InvariantCulture), 2);
            }
            catch (Exception ex)
            {
                throw new Exception("Error converting fields " + name + " to decimal.", ex);
            }
        }

        public DateTime GetValueDateTime(string name)
        {
            try
            {
                return Convert.ToDateTime(Value(name), CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                throw new Exception("Error converting fields " + name + " to DateTime.", ex);
            }
        }

        public string GetValueDateTimeString(string name)
        {
            // Returns null for DBNull, otherwise the date as yyyy-MM-dd with no time part.
            return IsNull(name) ? null : GetValueDateTime(name).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public sbyte GetValueSByte(string name)
        {
            try
            {
                // Values outside -128..127 overflow and are rethrown with the field name.
                return Convert.ToSByte(Value(name), CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                throw new Exception("Error converting fields " + name + " to SByte.", ex);
            }
        }

        public bool GetValueBoolean(string name)
        {
            object v = Value(name);
            // A string counts as true only when it is "1" or "true" in any case, so "0", "T" or
            // "yes" give false. Other types go through Convert.ToBoolean, where a non-zero number
            // is true and DBNull throws.
            return v is string ? (string)v == "1" || ((string)v).ToLower() == "true" : Convert.ToBoolean(v);
        }

        /// <summary>
        /// Wartość jako element wyliczenia; prefix poprzedza wartość w nazwie elementu, np. "Item" + "1471"
        /// </summary>
        public T GetValueEnum<T>(string name, string prefix = "")
        {
            string value = Value(name).ToString().Trim();
            // Elementy o nazwie innej niż wartość w XML (np. "8.5" -> Item85) znajduje ich XmlEnum.
            foreach (System.Reflection.FieldInfo f in typeof(T).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                XmlEnumAttribute a = (XmlEnumAttribute)Attribute.GetCustomAttribute(f, typeof(XmlEnumAttribute));
                // The first public static field whose XmlEnum name equals the trimmed text wins,
                // before any match by member name.
                if (a != null && a.Name == value)
                    return (T)f.GetValue(null);
            }
            // Otherwise the member named prefix plus text is used, so "Item" and "1471" give
            // Item1471. Enum.Parse is case-sensitive and throws when no such member exists.
            return (T)Enum.Parse(typeof(T), prefix + value);
        }

        /// <summary>
        /// Przepisuje kolumny wiersza do właściwości struktury o tej samej nazwie; pusta kolumna zostawia wartość
        /// (i znacznik ...Specified) bez zmian. Właściwość-klasa z polem Value (np. CelZlozenia) dostaje wartość w Value.
        /// </summary>
        public static void Fill(object target, DataRow row)
        {
            JPKValueConverter v = new JPKValueConverter(row);
            foreach (DataColumn c in row.Table.Columns)
            {
                // The property is looked up by the exact, case-sensitive column name. A column
                // without a matching writable property, or holding DBNull, is skipped.
                System.Reflection.PropertyInfo p = target.GetType().GetProperty(c.ColumnName);
                if (p == null || !p.CanWrite || v.IsNull(c.ColumnName))
                    continue;
                object owner = target;
                // A class-typed property other than string is treated as a wrapper: its existing
                // instance, or a new one, is stored on the target, and the value goes into its
                // Value property. For a CelZlozenia column holding 1, target.CelZlozenia.Value
                // becomes 1 converted to that property's type.
                if (p.PropertyType.IsClass && p.PropertyType != typeof(string))
                {
                    owner = p.GetValue(target, null) ?? Activator.CreateInstance(p.PropertyType);
                    p.SetValue(target, owner, null);
                    p = p.PropertyType.GetProperty("Value");
                }
                object value;
                // The conversion depends on the property type. Enums go through GetValueEnum with
                // no prefix, decimals are rounded to two places and strings are copied as text.
                // Anything else goes through Convert.ChangeType with the invariant culture.
                if (p.PropertyType.IsEnum)
                    value = typeof(JPKValueConverter).GetMethod("GetValueEnum").MakeGenericMethod(p.PropertyType).Invoke(v, new object[] { c.ColumnName, "" });
                else if (p.PropertyType == typeof(decimal))
                    value = v.GetValueDecimal(c.ColumnName);
                else if (p.PropertyType == typeof(string))
                    value = v.GetValueString(c.ColumnName);
                else
                    value = Convert.ChangeType(row[c], p.PropertyType, CultureInfo.InvariantCulture);
                p.SetValue(owner, value, null);
                // The ...Specified flag is looked up on the target itself, not on a wrapper, and
                // set to true so that XmlSerializer writes the value.
                System.Reflection.PropertyInfo specified = target.GetType().GetProperty(c.ColumnName + "Specified");
                if (specified != null)
                    specified.SetValue(target, true, null);
            }
        }

        /// <summary>
        /// Struktura T z każdego wiersza tabeli (Fill)
        /// </summary>
        public static T[] FillAll<T>(DataTable dt) where T : new()
        {
            // One new T per row, filled in row order.
            T[] result = new T[dt.Rows.Count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = new T();
                Fill(result[i], dt.Rows[i]);
            }
            // An empty table gives null rather than an empty array.
            return result.Length > 0 ? result : null;
        }

        /// <summary>
        /// Static shortcuts that build a one-off converter for a single read.
        /// </summary>
        public static string GetValueString(DataRow row, string name) { return new JPKValueConverter(row).GetValueString(name); }
        public static sbyte GetValueSByte(DataRow row, string name) { return new JPKValueConverter(row).GetValueSByte(name); }
        public static DateTime GetValueDateTime(DataRow row, string name) { return new JPKValueConverter(row).GetValueDateTime(name); }
    }
}
