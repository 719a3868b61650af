using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace pl.gov.Intrastat.XML
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.mf.gov.pl/xsd/Intrastat/IST.xsd")]
    [XmlRootAttribute(Namespace = "http://www.mf.gov.pl/xsd/Intrastat/IST.xsd", IsNullable = false)]
    public class IST
    {
        [XmlIgnore]
        public System.Collections.Generic.List<briletec.ShemaNamespaceInfo> XmlShemaNamespaces { get { return _xmlShemaNamespaces; } }
		private System.Collections.Generic.List< briletec.ShemaNamespaceInfo > _xmlShemaNamespaces;

        public virtual XmlSerializerNamespaces AddNamespaces()
        {
            var nsc = new XmlSerializerNamespaces();

            foreach (var ns in this.XmlShemaNamespaces)
                if (!String.IsNullOrEmpty(ns.Prefix))
                    nsc.Add(ns.Prefix, ns.Namespaces);

            return nsc;
        }
                                     
        public IST()
        {
			_xmlShemaNamespaces = new System.Collections.Generic.List<briletec.ShemaNamespaceInfo>(); 
			this._xmlShemaNamespaces.Add(new briletec.ShemaNamespaceInfo("http://www.mf.gov.pl/xsd/Intrastat/IST.xsd", "", "pl.gov.Intrastat.XML.IST.xsd"));
			this._xmlShemaNamespaces.Add(new briletec.ShemaNamespaceInfo("http://www.mf.gov.pl/xsd/aesais/typy", "typy", ""));
			this._xmlShemaNamespaces.Add(new briletec.ShemaNamespaceInfo("http://www.w3.org/2001/XMLSchema-instance", "xsi", ""));
			this._xmlShemaNamespaces.Add(new briletec.ShemaNamespaceInfo("http://www.w3.org/2000/09/xmldsig#", "ds", ""));
			
		}

        public void Validate(string dekleracja_xml)
        {
            bool valid = true;
            string _info = "";

            XmlSchemaSet _schemaSet = new XmlSchemaSet();
            foreach (var ns in this.XmlShemaNamespaces)
                if (String.IsNullOrEmpty(ns.Prefix))
                    using (var s = ns.GetResourceStream())
                    {
                        if (s == null)
                            throw new Exception("Nie znaleziono danych '" + ns.Resources + "'");
                        _schemaSet.Add(ns.Namespaces, XmlReader.Create(s));
                    }
            XmlReaderSettings settings = new XmlReaderSettings
            {
                ValidationType = ValidationType.Schema,
                Schemas = _schemaSet
            };
            settings.ValidationEventHandler += (sender, e) =>
            {
                valid = false;
                _info += e.Message;

                if (e.Exception != null)
                    _info += (Environment.NewLine + "Linia: " + e.Exception.LineNumber + ", " + e.Exception.LinePosition + Environment.NewLine);
            };

            using (var ms = new MemoryStream())
            {
                ms.Write(System.Text.Encoding.UTF8.GetBytes(dekleracja_xml), 0, System.Text.Encoding.UTF8.GetByteCount(dekleracja_xml));
                ms.Seek(0, SeekOrigin.Begin);

                using (var xmlReader = XmlReader.Create(ms, settings))
                {
                    while (xmlReader.Read()) { }
                }
            }
            if (valid == false)
            {
                if (!String.IsNullOrEmpty(_info))
                    _info = "Błąd weryfikacji dokumentu !" + System.Environment.NewLine + _info;

                throw new Exception(_info);
            }
        }

        public string Serialize()
        {
            var _serXml = new System.Xml.Serialization.XmlSerializer(GetType());
            using (Stream stream = new MemoryStream())
            {
                _serXml.Serialize(stream, this, AddNamespaces());
                stream.Position = 0;
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public bool LoadData(System.Data.DataSet data)
        {
            DataRow r_enadpm = null;
            r_enadpm = data.Tables[0].Rows[0];
            #region Deklaracja.Wypelniajacy
            Deklaracja = new DeklaracjaType();

            Deklaracja.Wypelniajacy = new WypelniajacyType();
            Deklaracja.Wypelniajacy.Email = GetValueString(r_enadpm, "Email");
            Deklaracja.Wypelniajacy.Faks = GetValueString(r_enadpm, "Faks");
            Deklaracja.Wypelniajacy.NazwiskoImie = GetValueString(r_enadpm, "NazwiskoImie");
            Deklaracja.Wypelniajacy.NrWpisu = GetValueString(r_enadpm, "NrWpisu");
            Deklaracja.Wypelniajacy.Telefon = GetValueString(r_enadpm, "Telefon");

            #endregion
            #region Deklaracja.Zglaszajacy
            if (!(String.IsNullOrEmpty(GetValueString(r_enadpm, "Zglaszajacy.KodPocztowy")) && 
                String.IsNullOrEmpty(GetValueString(r_enadpm, "Zglaszajacy.Miejscowosc"))   && 
                String.IsNullOrEmpty(GetValueString(r_enadpm, "Zglaszajacy.Nazwa"))   && 
                String.IsNullOrEmpty(GetValueString(r_enadpm, "Zglaszajacy.Nip"))   && 
                String.IsNullOrEmpty(GetValueString(r_enadpm, "Zglaszajacy.Regon")))    ||
                !String.IsNullOrEmpty(GetValueString(r_enadpm, "Zglaszajacy.UlicaNumer")))
            {
                Deklaracja.Zglaszajacy = new ZglaszajacyType();
                Deklaracja.Zglaszajacy.KodPocztowy = GetValueString(r_enadpm, "Zglaszajacy.KodPocztowy");
                Deklaracja.Zglaszajacy.Miejscowosc = GetValueString(r_enadpm, "Zglaszajacy.Miejscowosc");
                Deklaracja.Zglaszajacy.Nazwa = GetValueString(r_enadpm, "Zglaszajacy.Nazwa");
                Deklaracja.Zglaszajacy.Nip = GetValueString(r_enadpm, "Zglaszajacy.Nip");
                Deklaracja.Zglaszajacy.Regon = GetValueString(r_enadpm, "Zglaszajacy.Regon");
                Deklaracja.Zglaszajacy.UlicaNumer = GetValueString(r_enadpm, "Zglaszajacy.UlicaNumer");
            }
            #endregion

            #region Deklaracja.PodmiotZobowiazany
            Deklaracja.PodmiotZobowiazany = new PodmiotZobowiazanyType();
            Deklaracja.PodmiotZobowiazany.KodPocztowy = GetValueString(r_enadpm, "PodmiotZobowiazany.KodPocztowy");
            Deklaracja.PodmiotZobowiazany.Miejscowosc = GetValueString(r_enadpm, "PodmiotZobowiazany.Miejscowosc");
            Deklaracja.PodmiotZobowiazany.Nazwa = GetValueString(r_enadpm, "PodmiotZobowiazany.Nazwa");
            Deklaracja.PodmiotZobowiazany.Nip = GetValueString(r_enadpm, "PodmiotZobowiazany.Nip");
            Deklaracja.PodmiotZobowiazany.Regon = GetValueString(r_enadpm, "PodmiotZobowiazany.Regon");
            Deklaracja.PodmiotZobowiazany.UlicaNumer = GetValueString(r_enadpm, "PodmiotZobowiazany.UlicaNumer");
            #endregion

            #region Deklaracja.Czas składania
            Deklaracja.Data = GetValueDateTime(r_enadpm, "Data");
            if (r_enadpm["LacznaLiczbaPozycji"] != System.DBNull.Value)
            {
                Deklaracja.LacznaLiczbaPozycji = (int)GetValueLong(r_enadpm, "LacznaLiczbaPozycji");
                Deklaracja.LacznaLiczbaPozycjiSpecified = true;
            }
            if (r_enadpm["LacznaWartoscFaktur"] != System.DBNull.Value)
            {
                Deklaracja.LacznaWartoscFaktur = GetValueLong(r_enadpm, "LacznaWartoscFaktur");
                Deklaracja.LacznaWartoscFakturSpecified = true;
            }
            if (r_enadpm["LacznaWartoscStatystyczna"] != System.DBNull.Value)
            {
                Deklaracja.LacznaWartoscStatystyczna = GetValueLong(r_enadpm, "LacznaWartoscStatystyczna");
                Deklaracja.LacznaWartoscStatystycznaSpecified = true;
            }
            Deklaracja.Miejscowosc = GetValueString(r_enadpm, "Miejscowosc");
            Deklaracja.Miesiac = (int)GetValueLong(r_enadpm, "Miesiac");
            Deklaracja.NrWlasny = GetValueString(r_enadpm, "NrWlasny");
            Deklaracja.Numer = (int)GetValueLong(r_enadpm, "Numer");
            Deklaracja.Rodzaj = GetValueString(r_enadpm, "Rodzaj");
            Deklaracja.Rok = (int)GetValueLong(r_enadpm, "Rok");
            Deklaracja.Typ = GetValueString(r_enadpm, "Typ");
            Deklaracja.UC = GetValueString(r_enadpm, "UC");
            Deklaracja.Wersja = (int)GetValueLong(r_enadpm, "Wersja");

            #endregion

            #region Deklaracja.Towar
            Deklaracja.Towar = new TowarType[data.Tables[1].Rows.Count];
            for (int t = 0; t < Deklaracja.Towar.Length; t++)
            {
          
                r_enadpm = data.Tables[1].Rows[t];
                Deklaracja.Towar[t] = new TowarType();
                Deklaracja.Towar[t].IdKontrahenta = GetValueString(r_enadpm, "IdKontrahenta");
                if (r_enadpm["IloscUzupelniajacaJm"] != System.DBNull.Value)
                {
                    Deklaracja.Towar[t].IloscUzupelniajacaJm = GetValueLong(r_enadpm, "IloscUzupelniajacaJm");
                    Deklaracja.Towar[t].IloscUzupelniajacaJmSpecified = true;
                }
                Deklaracja.Towar[t].KodTowarowy = GetValueString(r_enadpm, "KodTowarowy");
                Deklaracja.Towar[t].KrajPochodzenia = GetValueString(r_enadpm, "KrajPochodzenia");
                Deklaracja.Towar[t].KrajPrzeznaczeniaWysylki = GetValueString(r_enadpm, "KrajPrzeznaczeniaWysylki");
                if (r_enadpm["MasaNetto"] != System.DBNull.Value)
                {
                    Deklaracja.Towar[t].MasaNetto = GetValueLong(r_enadpm, "MasaNetto");
                    Deklaracja.Towar[t].MasaNettoSpecified = true;
                }
                Deklaracja.Towar[t].OpisTowaru = GetValueString(r_enadpm, "OpisTowaru");
                Deklaracja.Towar[t].PozId = (int)GetValueLong(r_enadpm, "PozId");
                Deklaracja.Towar[t].RodzajTransakcji = GetValueString(r_enadpm, "RodzajTransakcji");
                Deklaracja.Towar[t].RodzajTransportu = GetValueString(r_enadpm, "RodzajTransportu");
                if (r_enadpm["WartoscFaktury"] != System.DBNull.Value)
                {
                    Deklaracja.Towar[t].WartoscFaktury = GetValueLong(r_enadpm, "WartoscFaktury");
                    Deklaracja.Towar[t].WartoscFakturySpecified = true;
                }
                if (r_enadpm["WartoscStatystyczna"] != System.DBNull.Value)
                {
                    Deklaracja.Towar[t].WartoscStatystyczna = GetValueLong(r_enadpm, "WartoscStatystyczna");
                    Deklaracja.Towar[t].WartoscStatystycznaSpecified = true;
                }
                Deklaracja.Towar[t].WarunkiDostawy = GetValueString(r_enadpm, "WarunkiDostawy");

            }
            #endregion
            return false;
        }


        protected string GetValueString(DataRow row, string pole)
        {
            try
            {
                if (row.IsNull(pole)) return null;
                return row[pole].ToString().Replace("\0", "");
            }
            catch (Exception ex) { throw new Exception("Błąd dekodowania pola '" + pole + "' na typ 'System.String'.", ex); }
        }
        protected long GetValueLong(DataRow row, string pole)
        {
            try
            {
                return Convert.ToInt64(row[pole]);
            }
            catch (Exception ex) { throw new Exception("Błąd dekodowania pola '" + pole + "' na typ 'System.Int64'.", ex); }
        }
        protected DateTime GetValueDateTime(DataRow row, string pole)
        {
            try
            {
                return Convert.ToDateTime(row[pole]);
            }
            catch (Exception ex) { throw new Exception("Błąd dekodowania pola '" + pole + "' na typ 'System.DateTime'.", ex); }
        }
      


        /// <remarks/>
        public DeklaracjaType Deklaracja
        {
            get
            {
                return this.deklaracjaField;
            }
            set
            {
                this.deklaracjaField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }


        public IST DeSerialize(Byte[] data)
        {
            var _serXml = new System.Xml.Serialization.XmlSerializer(GetType());
            using (Stream stream = new MemoryStream(data))
            {
                return (IST)_serXml.Deserialize(stream);
            }
        }

        private DeklaracjaType deklaracjaField;

        private string emailField;
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.mf.gov.pl/xsd/Intrastat/IST.xsd")]
    public class DeklaracjaType
    {

        private PodmiotZobowiazanyType podmiotZobowiazanyField;

        private ZglaszajacyType zglaszajacyField;

        private TowarType[] towarField;

        private WypelniajacyType wypelniajacyField;

        private string nrWlasnyField;

        private string typField;

        private int rokField;

        private int miesiacField;

        private int numerField;

        private int wersjaField;

        private string rodzajField;

        private string ucField;

        private long lacznaWartoscFakturField;

        private bool lacznaWartoscFakturFieldSpecified;

        private long lacznaWartoscStatystycznaField;

        private bool lacznaWartoscStatystycznaFieldSpecified;

        private int lacznaLiczbaPozycjiField;

        private bool lacznaLiczbaPozycjiFieldSpecified;

        private string miejscowoscField;

        private System.DateTime dataField;

        /// <remarks/>
        public PodmiotZobowiazanyType PodmiotZobowiazany
        {
            get
            {
                return this.podmiotZobowiazanyField;
            }
            set
            {
                this.podmiotZobowiazanyField = value;
            }
        }

        /// <remarks/>
        public ZglaszajacyType Zglaszajacy
        {
            get
            {
                return this.zglaszajacyField;
            }
            set
            {
                this.zglaszajacyField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute("Towar")]
        public TowarType[] Towar
        {
            get
            {
                return this.towarField;
            }
            set
            {
                this.towarField = value;
            }
        }

        /// <remarks/>
        public WypelniajacyType Wypelniajacy
        {
            get
            {
                return this.wypelniajacyField;
            }
            set
            {
                this.wypelniajacyField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string NrWlasny
        {
            get
            {
                return this.nrWlasnyField;
            }
            set
            {
                this.nrWlasnyField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Typ
        {
            get
            {
                return this.typField;
            }
            set
            {
                this.typField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public int Rok
        {
            get
            {
                return this.rokField;
            }
            set
            {
                this.rokField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public int Miesiac
        {
            get
            {
                return this.miesiacField;
            }
            set
            {
                this.miesiacField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public int Numer
        {
            get
            {
                return this.numerField;
            }
            set
            {
                this.numerField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public int Wersja
        {
            get
            {
                return this.wersjaField;
            }
            set
            {
                this.wersjaField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Rodzaj
        {
            get
            {
                return this.rodzajField;
            }
            set
            {
                this.rodzajField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string UC
        {
            get
            {
                return this.ucField;
            }
            set
            {
                this.ucField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public long LacznaWartoscFaktur
        {
            get
            {
                return this.lacznaWartoscFakturField;
            }
            set
            {
                this.lacznaWartoscFakturField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool LacznaWartoscFakturSpecified
        {
            get
            {
                return this.lacznaWartoscFakturFieldSpecified;
            }
            set
            {
                this.lacznaWartoscFakturFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public long LacznaWartoscStatystyczna
        {
            get
            {
                return this.lacznaWartoscStatystycznaField;
            }
            set
            {
                this.lacznaWartoscStatystycznaField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool LacznaWartoscStatystycznaSpecified
        {
            get
            {
                return this.lacznaWartoscStatystycznaFieldSpecified;
            }
            set
            {
                this.lacznaWartoscStatystycznaFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public int LacznaLiczbaPozycji
        {
            get
            {
                return this.lacznaLiczbaPozycjiField;
            }
            set
            {
                this.lacznaLiczbaPozycjiField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool LacznaLiczbaPozycjiSpecified
        {
            get
            {
                return this.lacznaLiczbaPozycjiFieldSpecified;
            }
            set
            {
                this.lacznaLiczbaPozycjiFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Miejscowosc
        {
            get
            {
                return this.miejscowoscField;
            }
            set
            {
                this.miejscowoscField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute(DataType = "date")]
        public System.DateTime Data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.mf.gov.pl/xsd/Intrastat/IST.xsd")]
    public class PodmiotZobowiazanyType
    {

        private string nazwaField;

        private string ulicaNumerField;

        private string kodPocztowyField;

        private string miejscowoscField;

        private string nipField;

        private string regonField;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Nazwa
        {
            get
            {
                return this.nazwaField;
            }
            set
            {
                this.nazwaField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string UlicaNumer
        {
            get
            {
                return this.ulicaNumerField;
            }
            set
            {
                this.ulicaNumerField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string KodPocztowy
        {
            get
            {
                return this.kodPocztowyField;
            }
            set
            {
                this.kodPocztowyField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Miejscowosc
        {
            get
            {
                return this.miejscowoscField;
            }
            set
            {
                this.miejscowoscField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Nip
        {
            get
            {
                return this.nipField;
            }
            set
            {
                this.nipField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Regon
        {
            get
            {
                return this.regonField;
            }
            set
            {
                this.regonField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.mf.gov.pl/xsd/Intrastat/IST.xsd")]
    public class WypelniajacyType
    {

        private string nazwiskoImieField;

        private string telefonField;

        private string faksField;

        private string emailField;

        private string nrWpisuField;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string NazwiskoImie
        {
            get
            {
                return this.nazwiskoImieField;
            }
            set
            {
                this.nazwiskoImieField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Telefon
        {
            get
            {
                return this.telefonField;
            }
            set
            {
                this.telefonField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Faks
        {
            get
            {
                return this.faksField;
            }
            set
            {
                this.faksField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string NrWpisu
        {
            get
            {
                return this.nrWpisuField;
            }
            set
            {
                this.nrWpisuField = value;
            }
        }
    }
}
