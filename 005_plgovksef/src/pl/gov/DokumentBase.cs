/*
 * Base for the XML documents of this library. Subclasses supply their system code, schema version,
 * target namespace and loading from a DataTable. The base handles serialization, reading XML back
 * into whichever concrete subclass fits its root element, saving and loading files, XAdES signing
 * and XSD validation. One ShemaNamespaceInfo list serves two jobs: prefixed entries become
 * namespace prefixes on output, and unprefixed entries name embedded schema resources loaded for
 * validation. The nested DeklaracjaPozycjaSzczegolowa wraps a single field value and converts it
 * to text, numbers, dates or enum names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using pl.gov.briletec;
using System.Xml.Xsl;
using pl.gov.Utils.Xades;
using System.Text;
using pl.gov.Utils;

namespace pl.gov
{
    public abstract class DokumentBase
    {
        public abstract string KodSystemowy { get; }
        public abstract string WersjaSchemy { get; }
        public abstract string TargetNamespace { get; }

        /// <summary>
        /// Never assigned in this class, which only exposes it through ReportName.
        /// </summary>
        protected string _reportName = null;

        /// <summary>
        /// Created empty in the constructor. Its entries drive both AddNamespaces and Validate.
        /// </summary>
        private List<ShemaNamespaceInfo> _xmlShemaNamespaces = null;

        public abstract bool LoadData(DataTable dt);

        [XmlIgnore()]
        public string ReportName
        {
            get { return _reportName; }
        }

        [XmlIgnore()]
        public List<ShemaNamespaceInfo> XmlShemaNamespaces
        {
            get { return _xmlShemaNamespaces; }
        }

        public DokumentBase()
        {
            _xmlShemaNamespaces = new List<ShemaNamespaceInfo>();
        }

        /// <summary>
        /// Parses the XML text, lets Xades sign the document with the certificate, and returns the
        /// inner XML of what GetXML(true) gives back. Malformed input throws from LoadXml before
        /// any signing.
        /// </summary>
        public string Sign(string deklaracja, System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
        {
            XmlDocument xml = new XmlDocument();

            xml.LoadXml(deklaracja);
            Xades xades = new Xades(xml);

            xades.Sign(cert);
            return xades.GetXML(true).InnerXml;
        }

        public virtual XmlSerializerNamespaces AddNamespaces()
        {
            // Only prefixed entries are added, because unprefixed ones are the schema entries that
            // Validate loads.
            var ns = new XmlSerializerNamespaces();
            foreach (ShemaNamespaceInfo nsInfo in XmlShemaNamespaces)
                if (!String.IsNullOrEmpty(nsInfo.Prefix))
                    ns.Add(nsInfo.Prefix, nsInfo.Namespaces);
            return ns;
        }

        public virtual System.IO.Stream GetResource(string resource)
        {
            // The lookup runs in the assembly of the method that called GetResource, so names must
            // be full manifest resource names there. It gives null when nothing matches.
            return Assembly.GetCallingAssembly().GetManifestResourceStream(resource);
        }

        /// <summary>
        /// Built on the first Validate call and then shared by every instance and document type.
        /// Its resolver therefore holds the namespace list of whichever document validated first,
        /// and loaded schemas pile up across types.
        /// </summary>
        private static XmlReaderSettings settings;

        public virtual void Validate(string dekleracja_xml)
        {
            bool valid = true;
            string _info = "";

            if (settings == null)
            {
                settings = new XmlReaderSettings();
               settings.ValidationType = ValidationType.Schema;
                SchemaXmlResolver resolver = new SchemaXmlResolver(XmlShemaNamespaces) { PreferLocal = true };
                settings.XmlResolver = resolver;
                settings.Schemas.XmlResolver = resolver;
            }

            // Only unprefixed entries are schemas. A namespace already in the shared set is
            // skipped, so each schema resource is read once. A missing resource throws before
            // validation starts.
            foreach (ShemaNamespaceInfo info in _xmlShemaNamespaces)
                if (String.IsNullOrEmpty(info.Prefix) && !settings.Schemas.Contains(info.Namespaces))
                    using (System.IO.Stream resource = GetResource(info.Resources))
                    {
                        if (resource == null) 
                            throw new Exception("Nie znaleziono danych '" + info.Resources + "'");
                        using (XmlReader r = XmlReader.Create(resource))
                            settings.Schemas.Add(info.Namespaces, r);
                    }

            // Collects every validation message rather than stopping at the first, and adds line
            // and position when an exception is attached. Any event marks the document invalid.
            ValidationEventHandler handler = delegate(object sender, ValidationEventArgs e)
            {
                valid = false;
                _info += e.Message;
                if (e.Exception != null)
                    _info += Environment.NewLine + "Linia: " + e.Exception.LineNumber + ", " + e.Exception.LinePosition + Environment.NewLine;
            };
            // Attached for this call only and removed in finally, so handlers from earlier calls
            // on the shared settings never fire for this document.
            settings.ValidationEventHandler += handler;

            try
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    ms.Write(Encoding.UTF8.GetBytes(dekleracja_xml), 0, Encoding.UTF8.GetByteCount(dekleracja_xml));
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    using (XmlReader r = XmlReader.Create(ms, settings))
                    {
                        // Reading to the end is what drives validation. Schema errors arrive
                        // through the handler, while malformed XML throws from Read itself.
                        while (r.Read()) { }
                    }
                }
            }
            finally
            {
                settings.ValidationEventHandler -= handler;
            }

            // All collected messages go into one Exception under a fixed heading, so two schema
            // errors give the heading followed by both messages.
            if (!valid)
            {

                if (!String.IsNullOrEmpty(_info))
                    _info = "Błąd weryfikacji dokumentu !" + Environment.NewLine + _info;
                throw new Exception(_info);
            }
        }


        #region Serializacja

        public virtual string Serialize()
        {
            using (var ms = new System.IO.MemoryStream())
            {
                // AddNamespaces controls the prefixes written, so subclasses can change them by
                // overriding it. The serializer is made for the document's own type, whose element
                // is the root.
                new XmlSerializer(GetType()).Serialize(ms, this, AddNamespaces());
                // Rewinds so the StreamReader reads the serialized text from its start; the reader
                // also detects and drops a byte order mark.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                using (var sr = new System.IO.StreamReader(ms))
                    return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Tworzy obiekt z podanego XMLa
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="obj"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        public static bool Deserialize(string xml, out DokumentBase obj, out Exception exception)
        {
            // Wraps Deserialize(string) so that a failure comes back as false plus the exception
            // instead of being thrown; obj stays null then.
            exception = null;
            obj = null;
            try
            {
                obj = Deserialize(xml);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        /// <summary>
        /// Tworzy obiekt z podanego XMLa
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool Deserialize(string xml, out DokumentBase obj)
        {
            Exception ex = null;
            return Deserialize(xml, out obj, out ex);
        }

        /// <summary>
        /// Tworzy obiekt z podanego XMLa
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static DokumentBase Deserialize(string xml)
        {
            // The text is already decoded, so an encoding named in the XML prolog has no effect
            // here. The document type is the one of this library whose root element the XML has.
            using (var sr = new System.IO.StringReader(xml))
            using (var rdr = XmlReader.Create(sr))
            {
                // Tries every concrete subclass of DokumentBase in this assembly, in the order
                // GetTypes returns them, building a new XmlSerializer for each. The first one
                // whose CanDeserialize accepts the reader's root element wins.
                foreach (Type t in typeof(DokumentBase).Assembly.GetTypes())
                    if (t.IsSubclassOf(typeof(DokumentBase)) && !t.IsAbstract)
                    {
                        XmlSerializer serializer = new XmlSerializer(t);
                        if (serializer.CanDeserialize(rdr))
                            return (DokumentBase)serializer.Deserialize(rdr);
                    }
                // XML whose root element matches no subclass ends here.
                throw new NotSupportedException("Nieobsługiwany format dokumentu");
            }
        }

        /// <summary>
        /// Errors from SaveToFile come back through exception and a false result instead of being
        /// thrown.
        /// </summary>
        public virtual bool SaveToFile(string fileName, out Exception exception)
        {
            exception = null;
            try
            {
                SaveToFile(fileName);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public virtual void SaveToFile(string fileName)
        {
            System.IO.StreamWriter sw = null;
            try
            {
                // Serializing before the file is opened means a failure here leaves any existing
                // file untouched.
                string xml = Serialize();

                System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
                // CreateText creates or overwrites the file and writes UTF-8, and WriteLine adds a
                // line break after the XML.
                sw = fi.CreateText();
                sw.WriteLine(xml);
                sw.Close();
            }
            finally
            {
                if (sw != null)
                {
                    sw.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns false with the exception instead of throwing, leaving obj null on failure.
        /// </summary>
        public static bool LoadFromFile(string fileName, out DokumentBase obj, out Exception exception)
        {
            exception = null;
            obj = null;
            try
            {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static bool LoadFromFile(string fileName, out DokumentBase obj)
        {
            Exception ex = null;
            return LoadFromFile(fileName, out obj, out ex);
        }

        public static DokumentBase LoadFromFile(string fileName)
        {
            System.IO.FileStream fs = null;
            System.IO.StreamReader sr = null;
            try
            {
                // Opens the file read-only. The StreamReader honours a byte order mark and
                // otherwise reads UTF-8, and the whole text is handed to Deserialize(string).
                fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                sr = new System.IO.StreamReader(fs);
                string xml = sr.ReadToEnd();
                sr.Close();
                fs.Close();

                return Deserialize(xml);
            }
            finally
            {
                // Disposing in finally releases the file handle even when reading or deserializing
                // throws.
                if (fs != null)
                {
                    fs.Dispose();
                }
                if (sr != null)
                {
                    sr.Dispose();
                }
            }
        }

        #endregion Serializacja


        /// <summary>
        /// Wraps one named field value, taken either from a DataRow column or from a pole/wartosc
        /// row of a data reader, and converts it on demand. Each typed getter wraps conversion
        /// errors in an Exception that names the field.
        /// </summary>
        public class DeklaracjaPozycjaSzczegolowa
        {
            private Object _value;
            private String _name;

            public String Name { get { return _name; } }

            public String Text
            {
                get
                {
                    try
                    {
                        // Null characters are removed. A null value fails here and is reported
                        // with the field name, while DBNull gives an empty string.
                        return _value.ToString().Replace("\0", "");
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error converting fields " + _name + " to string.", ex);
                    }
                }
            }

            public String TextOrNull
            {
                get
                {
                    // Null, DBNull and values whose text is empty all map to null; otherwise the
                    // plain ToString text is returned, without stripping null characters.
                    if (_value == null || _value == DBNull.Value || _value.ToString() == "")
                        return null;
                    return _value.ToString();
                }
            }


            public Decimal Decimal
            {
                get
                {
                    try
                    {
                        // Strings are parsed with the invariant culture, so the dot is the decimal
                        // separator. Both branches round to two places with Math.Round's default
                        // to-even rule, so "2.345" becomes 2.34 and "2.355" becomes 2.36.
                        if (_value is string)
                            return Math.Round(Decimal.Parse(_value.ToString(), System.Globalization.CultureInfo.InvariantCulture), 2);
                        return Math.Round(Convert.ToDecimal(_value), 2);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error converting fields " + _name + " to decimal.", ex);
                    }
                }
            }

            public String DecimalOrNull
            {
                get
                {
                    if (_value == null || _value == DBNull.Value || _value.ToString() == "")
                        return null;
                    try
                    {
                        // Strings get the same parsing and rounding as Decimal and are then
                        // written with two decimals in invariant form, so "12.5" gives "12.50".
                        // Other values skip the explicit rounding and rely on the F2 format alone.
                        if (_value is string)
                            return Math.Round(Decimal.Parse(_value.ToString(), System.Globalization.CultureInfo.InvariantCulture), 2).ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
                        return Convert.ToDecimal(_value).ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error converting fields " + _name + " to decimal.", ex);
                    }
                }
            }
            public String IntOrNull
            {
                get
                {
                    if (_value == null || _value == DBNull.Value || _value.ToString() == "")
                        return null;
                    try
                    {
                        // Converts through decimal with the invariant culture and formats with no
                        // decimals, so the string "42" gives "42".
                        return Convert.ToDecimal(_value, System.Globalization.CultureInfo.InvariantCulture).ToString("F0");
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
                        // Convert.ToSByte accepts only -128 to 127. Values outside that range, or
                        // text that is not a number, throw and are rewrapped with the field name.
                        return Convert.ToSByte(_value);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error converting fields " + _name + " to SByte.", ex);
                    }
                }
            }

            public String SbyteOrNull
            {
                get
                {
                    if (_value == null || _value == DBNull.Value || _value.ToString() == "")
                        return null;
                    try
                    {
                        return Convert.ToSByte(_value).ToString("F0");
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error converting fields " + _name + " to SByte.", ex);
                    }
                }
            }

            public DateTime DateTime
            {
                get
                {
                    try
                    {
                        // Convert.ToDateTime parses strings with the current culture and returns
                        // DateTime.MinValue for null.
                        return Convert.ToDateTime(_value);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error converting fields " + _name + " to DateTime.", ex);
                    }
                }
            }

            public bool IsNULL
            {
                get { return _value == null || _value == DBNull.Value || _value == ""; }
            }

            private DeklaracjaPozycjaSzczegolowa() { }

            public DeklaracjaPozycjaSzczegolowa(string name, DataRow row)
            {
                _name = name;
                // row[name] throws when the table has no such column.
                _value = row[name];
            }

            public override string ToString()
            {
                return _name + ":" + (_value != null ? _value.ToString() : "");
            }

            public string GetElementOnTypeOrNull<T>()
            {
                if (IsNULL)
                    return null;
                else
                {
                    // Accepts only enum types. Enum.Parse is case-sensitive and also accepts a
                    // number, and the member name is returned, so "1" gives the name of the member
                    // with value 1 if one is defined.
                    if (!typeof(T).IsEnum)
                        throw new NotSupportedException("Metoda GetElementOnType nie obsługuje typu " + typeof(T).ToString() + ".");
                    return ((T)Enum.Parse(typeof(T), _value.ToString())).ToString();
                }
            }

            public T GetElementOnType<T>()
            {
                // Unlike GetElementOnTypeOrNull, this form has no null check.
                if (!typeof(T).IsEnum)
                    throw new NotSupportedException("Metoda GetElementOnType nie obsługuje typu " + typeof(T).ToString() + ".");
                return (T)Enum.Parse(typeof(T), _value.ToString());
            }

            public static List<DeklaracjaPozycjaSzczegolowa> Parse(IDataReader reader)
            {
                List<DeklaracjaPozycjaSzczegolowa> pozycje = new List<DeklaracjaPozycjaSzczegolowa>();

                int pole_col = -1;
                int wartosc_col = -1;

                // The schema table has one row per result column, with the column name and ordinal
                // as its first two columns. Names are matched exactly, in lower case.
                DataTable tbl = reader.GetSchemaTable();
                foreach (DataRow row in tbl.Rows)
                    switch (row[0].ToString())
                    {
                        case "pole":
                            pole_col = (int)row[1];
                            break;
                        case "wartosc":
                            wartosc_col = (int)row[1];
                            break;
                    }


                while (reader.Read())
                {
                    DeklaracjaPozycjaSzczegolowa pozycja = new DeklaracjaPozycjaSzczegolowa();
                    // A missing pole or wartosc column, or a DB null in it, gives an empty name or
                    // a null value rather than an error. Each reader row becomes one entry, in
                    // reader order.
                    pozycja._name = (pole_col < 0 || reader.IsDBNull(pole_col)) ? "" : reader[pole_col].ToString();
                    pozycja._value = (wartosc_col < 0 || reader.IsDBNull(wartosc_col)) ? null : reader[wartosc_col];

                    pozycje.Add(pozycja);
                }

                return pozycje;
            }
        }
    }
}
