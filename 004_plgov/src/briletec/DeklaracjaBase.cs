/*
 * Builds declaration objects from database rows, turns them into XML with XmlSerializer, checks
 * that XML against XSD schemas stored as embedded resources, and wraps it in a XAdES signature. A
 * subclass fills itself through LoadData and lists its schemas in XmlShemaNamespaces. That one
 * list drives three things: the xmlns prefixes Serialize writes, the schemas Validate loads, and
 * the files the SchemaXmlResolver built by Validate can serve. Validate and Sign take XML text,
 * not the object, so they work on the string Serialize returns. The nested
 * DeklaracjaPozycjaSzczegolowa holds one named value from a DataRow or a field/value reader and
 * converts it to the text forms the XML needs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using pl.gov.Utils.Xades;
using pl.gov.Utils.XmlDSig;
using System.Globalization;
using System.IO;
using System.Reflection;


namespace pl.gov.briletec
{
    /// <summary>
    /// Podstawowa klasa każdej deklaracji
    /// </summary>
    public abstract class DeklaracjaBase
    {
        protected string _reportName;
        /// <summary>
        /// One list read in three places. AddNamespaces writes entries with a prefix as xmlns
        /// declarations, Validate loads entries without a prefix as schemas, and the resolver
        /// Validate builds matches requested files against the entries' resource names.
        /// </summary>
        private List<ShemaNamespaceInfo> _xmlShemaNamespaces;
        /// <summary>
        /// Returns the manifest resource prefix under which the embedded XSD files are named, not
        /// an XML namespace URI.
        /// </summary>
        public static string DefaultXSDNamespace { get { return ShemaNamespaceInfo.MAIN_XSD_NAMESPACE; } }

        /// <summary>
        /// XmlIgnore keeps this property and XmlShemaNamespaces out of the XML that Serialize
        /// produces.
        /// </summary>
        [XmlIgnore]
        public string ReportName { get { return _reportName; } }
        [XmlIgnore]
        public List<ShemaNamespaceInfo> XmlShemaNamespaces { get { return _xmlShemaNamespaces; } }

        /// <summary>
        /// Sprawdza czy typ jest deklaracją i tworzy ją
        /// </summary>
        /// <param name="resultType"></param>
        /// <returns></returns>
        public static DeklaracjaBase Create(Type resultType)
        {
            // The type needs a public parameterless constructor; an abstract type or a missing
            // constructor makes Activator throw. A type not derived from DeklaracjaBase fails the
            // cast with InvalidCastException.
            DeklaracjaBase rslt = (DeklaracjaBase)Activator.CreateInstance(resultType);
            return rslt;
        }

        public DeklaracjaBase()
        {
            // Starts empty, so a new declaration has no prefixes and no schemas until entries are
            // added.
            _xmlShemaNamespaces = new List<ShemaNamespaceInfo>();
        }

        /// <summary>
        /// Wynikowa deklaracja jako string
        /// </summary>
        /// <returns></returns>
        public virtual string Serialize()
        {
            #region serializacja

            // The serializer is built for the runtime subclass, so the subclass's own members are
            // written, not only this base type's.
            XmlSerializer ser = new XmlSerializer(this.GetType());
            using (Stream s = new MemoryStream())
            {
                // AddNamespaces runs on every call, so entries added to XmlShemaNamespaces before
                // serializing appear as xmlns declarations in the result.
                ser.Serialize(s, this, AddNamespaces());
                // The serializer leaves the stream position at the end, so without this rewind
                // ReadToEnd would return an empty string.
                s.Position = 0;
                using (StreamReader sr = new StreamReader(s))
                {
                    return sr.ReadToEnd();
                }
            }
            #endregion

        }

        /// <summary>
        /// Walidacja wewnętrzna deklaracji
        /// </summary>
        /// <param name="deklaracja"></param>
        public virtual string[] InternalValidate(string deklaracja)
        {
            // The base version returns an empty array, so a declaration with no checks of its own
            // reports no messages.
            return new String[] { };
        }

        /// <summary>
        /// Opakowuje dekalrację w ePodpis
        /// </summary>
        /// <returns></returns>
        public string Sign(string deklaracja, X509Certificate2 cert)
        {
            //wczytanie obiektu XML
            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities referenced in the
            // text.
            doc.XmlResolver = null;
            // Text that is not well-formed throws XmlException here, before any signing. The value
            // returned later is the InnerXml of what xa.GetXML(true) returns, not of doc.
            doc.LoadXml(deklaracja);

            //stworzenie obiektu XADeS
            Xades xa = new Xades(doc);
            //złożenie podpisu XADeS
            xa.Sign(cert);
            //pobranie podpisanej deklaracji z podpisem i zastąpienie aktualnej

            return xa.GetXML(true).InnerXml;
        }

        #region schemas methods

        /// <summary>
        /// Schemat domyślny - jest dodawany zawsze
        /// </summary>
        protected virtual void AddSchemaStrukturyDanych()
        {
            // Appends the shared static entry on every call, so calling it twice lists the same
            // entry twice.
            _xmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v3_0E);
        }

        /// <summary>
        /// Dodaje namespace do deklaracji
        /// </summary>
        /// <returns></returns>
        public virtual XmlSerializerNamespaces AddNamespaces()
        {
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();

            foreach (ShemaNamespaceInfo si in XmlShemaNamespaces)
            {
                // Entries with an empty prefix are schema-only: Validate loads them, but they get
                // no xmlns declaration. For example, an entry with prefix "etd" yields xmlns:etd
                // bound to that entry's Namespaces value.
                if (!String.IsNullOrEmpty(si.Prefix))
                    namespaces.Add(si.Prefix, si.Namespaces);
            }
            return namespaces;
        }
        #endregion

        #region resources

        /// <summary>
        /// Domyślna metoda odczytu zasobą, opakowana aby móc przekazać 
        /// </summary>
        /// <param name="resource"></param>
        /// <returns></returns>
        public virtual Stream GetResource(string resource)
        {
            // Looks in the assembly that called GetResource and returns null when the name is not
            // there; Validate then throws. Overriding lets a subclass read from another assembly.
            return Assembly.GetCallingAssembly().GetManifestResourceStream(resource);
        }
        /// <summary>
        /// Metoda sprawdzająca deklarację zgodnie z XSDami
        /// </summary>
        /// <param name="dekleracja_xml"></param>
        public virtual void Validate(string dekleracja_xml)
        {
            // These two locals are set by the handler below. A validation error does not stop the
            // read, so every error of one document is collected; well-formedness errors still
            // throw XmlException from Read.
            bool valid = true;
            string _info = "";
            
            // settings is static. The first call in the process builds it with a SchemaXmlResolver
            // over that instance's XmlShemaNamespaces, and every later call, from any declaration,
            // reuses that resolver and the accumulated schema set.
            if (settings==null)
            {
                settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;

                var resolver = new SchemaXmlResolver(XmlShemaNamespaces);
                // PreferLocal makes the resolver try embedded copies before going to the network.
                resolver.PreferLocal = true;
                settings.XmlResolver = resolver;
                // The resolver is set in both places: the reader uses one for references in the
                // document, and the schema set uses the other for imports and includes inside the
                // XSDs.
                settings.Schemas.XmlResolver = resolver;
            }
            //// Ładujemy
            foreach (ShemaNamespaceInfo si in _xmlShemaNamespaces)
            {
                // Only prefix-less entries are loaded, and a target namespace already in the
                // shared set is skipped. So a second entry with the same namespace, or a later
                // call, adds nothing.
                if (String.IsNullOrEmpty(si.Prefix) && !settings.Schemas.Contains(si.Namespaces))
                {
                    using (Stream s = GetResource(si.Resources))
                    {
                        // A resource name that cannot be found stops validation with an exception
                        // naming it.
                        if (s == null)
                            throw new Exception("Nie znaleziono danych '" + si.Resources + "'");
                        using (XmlReader xr = XmlReader.Create(s))
                        {
                            // Imports and includes inside this XSD are fetched through the
                            // resolver set above.
                            settings.Schemas.Add(si.Namespaces, xr);
                        }
                    }
                }
            }

            // Określamy zdarzenie które będzie obsługiwać sytuację błędnego
            // dokumentu
            ValidationEventHandler handler = delegate(object sender, ValidationEventArgs e)
            {
                valid = false;
                // Messages are joined in the order they arrive; line and position are appended
                // only when the event carries an exception.
                _info += e.Message;
                if (e.Exception != null)
                    _info += Environment.NewLine + "Linia: " + e.Exception.LineNumber + ", " + e.Exception.LinePosition + Environment.NewLine;
            };
            // The handler is added per call and removed in finally, because settings is shared.
            // Without the removal, later calls would also write into this call's locals.
            settings.ValidationEventHandler += handler;
          
            // Z domyślnymi ustawieniami wczytujemy dokument. Podczas parsowania
            // dokumentu zostanie on zwalidowany.
           
            try
            {
            using (MemoryStream dek = new MemoryStream())
            {
                // The text is written as UTF-8, with the byte count matching the GetBytes buffer,
                // and the stream is rewound so the reader starts at the first byte.
                dek.Write(Encoding.UTF8.GetBytes(dekleracja_xml), 0, Encoding.UTF8.GetByteCount(dekleracja_xml));
                dek.Seek(0, SeekOrigin.Begin);
                // Validation happens as the reader advances, so reading to the end with an empty
                // loop body is what checks the whole document.
                using (var reader = XmlReader.Create(dek, settings))
                {
                    while (reader.Read()) ;
                }
            }
            }
            finally
            {
                settings.ValidationEventHandler -= handler;
            }
            // Errors surface as one Exception whose message holds every collected message; a valid
            // document returns normally.
            if (!valid)
            {
                if (!String.IsNullOrEmpty(_info))
                    _info = "Błąd weryfikacji dokumentu !" + Environment.NewLine + _info;
                throw new Exception(_info);
            }
        }
        static XmlReaderSettings settings;

        #endregion

        public abstract bool LoadData(DataTable dt);

        public abstract string KodSystemowy { get; }

        /// <summary>
        /// Holds one named value and converts it on demand. Every conversion error carries the
        /// name, so the failing column can be found; a value taken from a DataRow may be DBNull,
        /// while one from Parse is null instead.
        /// </summary>
        public class DeklaracjaPozycjaSzczegolowa
        {
            object _value;
            string _name;

            public string Name { get { return _name; } }

            /// <summary>
            /// Weź wartość jako string
            /// </summary>
            public string Text
            {
                get
                {
                    try
                    {
                        // NUL characters are removed. DBNull gives an empty string, while a null
                        // value fails in ToString and is rethrown with the field name.
                        return _value.ToString().Replace("\0","");
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error converting fields " + _name + " to string.", ex);
                    }
                }
            }
            public string TextOrNull
            {
                get
                {
                    // DBNull.ToString() returns an empty string, so DBNull also gives null here.
                    if (_value == null || _value == "" || _value.ToString() == "")
                            return null;
                        return _value.ToString();
                    
                }

            }

            /// <summary>
            /// Weź wartość jako decimal
            /// </summary>
            public decimal Decimal
            {
                get
                {
                    try
                    {
                        if (_value is string)
                        {
                            // Strings are parsed with the invariant culture, so a point is the
                            // decimal separator. decimal.Round to two places rounds halves to
                            // even: "2.345" gives 2.34 and "2.355" gives 2.36.
                            return decimal.Round(decimal.Parse(_value.ToString(),CultureInfo.InvariantCulture),2);
                        }
                        // Other types go through Convert.ToDecimal. Null becomes 0, and DBNull
                        // throws and is rethrown with the field name.
                        return decimal.Round(Convert.ToDecimal(_value),2);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error converting fields " + _name + " to decimal.", ex);
                    }
                }
            }

            public string DecimalOrNull
            {
                get
                {
                    if (_value == null || _value == "" || _value.ToString() == "")
                        return null;

                    try
                    {
                        if (_value is string)
                        {
                            // Strings are rounded to two places and then formatted with two
                            // decimals, so "7" gives "7.00" and "2.345" gives "2.34".
                            return decimal.Round(decimal.Parse(_value.ToString(),CultureInfo.InvariantCulture),2).ToString("F2",CultureInfo.InvariantCulture);
                        }
                        return Convert.ToDecimal(_value).ToString("F2", CultureInfo.InvariantCulture);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error converting fields " + _name + " to decimal.", ex);
                    }

                }

            }


            public string IntOrNull
            {
                get
                {
                    if (_value == null || _value == "" || _value.ToString() == "")
                        return null;

                    try
                    {
                        // Formatted with no decimal places, so 7.00 gives "7". The invariant
                        // culture only matters when the value is a string to parse.
                        return Convert.ToDecimal(_value, CultureInfo.InvariantCulture).ToString("F0");
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error converting fields " + _name + " to int.", ex);
                    }

                }

            }

            public SByte Sbyte
            {
                get
                {
                    try
                    {
                        // The range is -128 to 127; a larger value throws OverflowException, which
                        // is wrapped with the field name. Null gives 0.
                        return Convert.ToSByte(_value);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error converting fields " + _name + " to SByte.", ex);
                    }
                }
            }
            public string SbyteOrNull
            {
                get
                {
                    if (_value == null || _value == "" || _value.ToString() == "")
                        return null;

                    try
                    {
                        // F0 on an integral value gives its plain digits, e.g. 5 gives "5".
                        return Convert.ToSByte(_value).ToString("F0");
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error converting fields " + _name + " to SByte.", ex);
                    }
                }
            }

            

            /// <summary>
            /// Weź wartość jako DateTime
            /// </summary>
            public DateTime DateTime
            {
                get
                {
                    try
                    {
                        // Null gives DateTime.MinValue, strings are parsed with the current
                        // culture, and DBNull throws and is wrapped.
                        return Convert.ToDateTime(_value);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error converting fields " + _name + " to DateTime.", ex);
                    }
                }
            }

            /// <summary>
            /// Czy wartości nie istnieje (null lub pusty string)
            /// </summary>
            public bool IsNULL { get { return _value == null || _value == DBNull.Value || _value == ""; } }

            /// <summary>
            /// Used by Parse, which sets both fields directly.
            /// </summary>
            private DeklaracjaPozycjaSzczegolowa()
            {
            }


            /// <summary>
            /// Tworzy z wiersza
            /// </summary>
            /// <param name="row"></param>
            public DeklaracjaPozycjaSzczegolowa(String name,DataRow row)
            {
                _name = name;
                // Indexing by name throws if the row has no such column; a database null is kept
                // as DBNull.Value.
                _value = row[name];
            }

            /// <summary>
            /// Informacja
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                // A null value prints as nothing after the colon.
                return _name + ":" + (_value != null ? _value.ToString() : "");
            }

            /// <summary>
            /// Zwraca odpowiedni enumerator (null jeżeli wartość jest nullem) - metoda generyczna
            /// </summary>
            /// <typeparam name="T"></typeparam>
            /// <returns></returns>
            public string GetElementOnTypeOrNull<T>()
            {
                // The null check runs before the enum check, so a missing value returns null even
                // when T is not an enum.
                if (IsNULL)
                    return null;

                if (!typeof(T).IsEnum)
                    throw new NotSupportedException("Metoda GetElementOnType nie obsługuje typu " + typeof(T).ToString() + ".");

                // Parsing and printing back gives the member name. The stored text may be a
                // case-sensitive name or a number: 1 becomes the name of member 1, while a number
                // with no member prints as that number. An unknown name throws ArgumentException.
                return ((T)Enum.Parse(typeof(T), _value.ToString())).ToString();
            }

            public T GetElementOnType<T>()
            {
                if (!typeof(T).IsEnum)
                    throw new NotSupportedException("Metoda GetElementOnType nie obsługuje typu " + typeof(T).ToString() + ".");

                // There is no null check here: a null value throws NullReferenceException, and
                // DBNull yields empty text, which Enum.Parse rejects.
                return (T)Enum.Parse(typeof(T), _value.ToString());
            }

            /// <summary>
            /// Odczytuje czytacz
            /// </summary>
            /// <param name="reader"></param>
            /// <returns></returns>
            public static List<DeklaracjaPozycjaSzczegolowa> Parse(IDataReader reader)
            {
                List<DeklaracjaPozycjaSzczegolowa> rslt = new List<DeklaracjaPozycjaSzczegolowa>();

                // odczytaj indeksy dla w
                int wn = -1, wv = -1;
                // In the schema table, column 0 is the column name and column 1 its ordinal. Only
                // columns named exactly "pole" and "wartosc" are used.
                DataTable schemaTable = reader.GetSchemaTable();
                foreach (DataRow dataRow in schemaTable.Rows)
                {
                    switch (dataRow[0].ToString())
                    {
                        case "pole":
                            wn = (int)dataRow[1];
                            break;
                        case "wartosc":
                            wv = (int)dataRow[1];
                            break;
                    }
                }

                // Every row gives one entry. If a column is missing its index stays -1, so that
                // entry's name is empty or its value null.
                while (reader.Read())
                {
                    DeklaracjaPozycjaSzczegolowa dps = new DeklaracjaPozycjaSzczegolowa();
                    dps._name = (wn >= 0 && !reader.IsDBNull(wn)) ? reader[wn].ToString() : "";
                    dps._value = (wv >= 0 && !reader.IsDBNull(wv)) ? reader[wv] : null;
                    rslt.Add(dps);
                }
                return rslt;
            }
        }
    }
}
