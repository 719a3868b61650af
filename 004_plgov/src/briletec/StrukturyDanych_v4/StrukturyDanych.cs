using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;


namespace pl.gov.briletec.StrukturyDanych_v4 {
    /// <summary>
    /// Struktura danych opisująca adres zameldowania lub miejsca zamieszkania na terytorium Rzeczpospolitej Polskiej.
    /// </summary>
    [Serializable()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/")]
    public class TAdresPolski {
        
        private TKodKraju kodKrajuField;
        
        private string wojewodztwoField;
        
        private string powiatField;
        
        private string gminaField;
        
        private string ulicaField;
        
        private string nrDomuField;
        
        private string nrLokaluField;
        
        private string miejscowoscField;
        
        private string kodPocztowyField;
        
        private string pocztaField;
        
        public TAdresPolski() {
            this.kodKrajuField = TKodKraju.PL;
        }
        
        /// <remarks/>
        /// <summary>
        /// Oznaczenie kraju (nadpisuje wartość domyślną)
        /// </summary>
        public TKodKraju KodKraju {
            get {
                return this.kodKrajuField;
            }
            set {
                this.kodKrajuField = value;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Pole opcjonalne. Nazwa województwa, na terenie którego leży adres
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string Wojewodztwo {
            get {
                return this.wojewodztwoField;
            }
            set {
                this.wojewodztwoField = value;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Pole opcjonalne. Nazwa powiatu, na terenie którego leży adres
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string Powiat {
            get {
                return this.powiatField;
            }
            set {
                this.powiatField = value;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Pole opcjonalne. Nazwa gminy, na terenie którego leży adres
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string Gmina {
            get {
                return this.gminaField;
            }
            set {
                this.gminaField = value;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Pole opcjonalne. Ulica adresu
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string Ulica {
            get {
                return this.ulicaField;
            }
            set {
                this.ulicaField = value;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Numer domu adresu
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string NrDomu {
            get {
                return this.nrDomuField;
            }
            set {
                this.nrDomuField = value;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Pole opcjonalne. Numer lokalu adresu
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string NrLokalu {
            get {
                return this.nrLokaluField;
            }
            set {
                this.nrLokaluField = value;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Miejscowość adresu
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string Miejscowosc {
            get {
                return this.miejscowoscField;
            }
            set {
                this.miejscowoscField = value;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Kod pocztowy adresu
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string KodPocztowy {
            get {
                return this.kodPocztowyField;
            }
            set {
                this.kodPocztowyField = value;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Pole opcjonalne. Poczta adresu
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string Poczta {
            get {
                return this.pocztaField;
            }
            set {
                this.pocztaField = value;
            }
        }
    }

    /// <summary>
    /// Struktura danych opisująca adres zameldowania lub miejsca zamieszkania poza terytorium Rzeczpospolitej Polskiej.
    /// </summary>
    [Serializable()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/")]
    public class TAdresZagraniczny {
        
        private TKodKraju kodKrajuField;
        
        private string kodPocztowyField;
        
        private string miejscowoscField;
        
        private string ulicaField;
        
        private string nrDomuField;
        
        private string nrLokaluField;
        
        /// <summary>
        /// Kod kraju
        /// </summary>
        public TKodKraju KodKraju {
            get {
                return this.kodKrajuField;
            }
            set {
                this.kodKrajuField = value;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Pole opcjonalne. Kod pocztowy adresu
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string KodPocztowy {
            get {
                return this.kodPocztowyField;
            }
            set {
                this.kodPocztowyField = value;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Pole opcjonalne. Miejscowość adresu
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string Miejscowosc {
            get {
                return this.miejscowoscField;
            }
            set {
                this.miejscowoscField = value;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Pole opcjonalne. Ulica adresu
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string Ulica {
            get {
                return this.ulicaField;
            }
            set {
                this.ulicaField = value;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Numer domu lub nazwa budynku adresu
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string NrDomu {
            get {
                return this.nrDomuField;
            }
            set {
                this.nrDomuField = value;
            }
        }
        
        /// <remarks/>
        /// <summary>
        /// Pole opcjonalne. Numer lokalu adresu
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string NrLokalu {
            get {
                return this.nrLokaluField;
            }
            set {
                this.nrLokaluField = value;
            }
        }
    }
}
