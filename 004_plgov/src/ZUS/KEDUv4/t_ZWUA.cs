namespace pl.gov.ZUS.KEDUv4 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2013/KEDU_4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class t_ZWUA {
        
        private t_naglowek_DP naglowekDPField;
        
        private t_dane_PL_id identyfikacjaPLField;
        
        private t_dane_UB_id identyfikacjaUBField;
        
        private t_cecha[] cechyDPField;
        
        private t_DOZWUA iField;
        
        private t_DIPL iiField;
        
        private t_DAU iIIField;
        
        private t_WUBD ivField;
        
        private t_OPL1 vField;
        
        private t_blad[] stopkaDPField;
        
        private string id_dokumentuField;
        
        private string kolejnoscField;
        
        private t_status_weryfikacji status_weryfikacjiField;
        
        private bool status_weryfikacjiFieldSpecified;
        
        private t_status_kontroli status_kontroliField;
        
        private bool status_kontroliFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("naglowek.DP")]
        public t_naglowek_DP naglowekDP {
            get {
                return this.naglowekDPField;
            }
            set {
                this.naglowekDPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("identyfikacja.PL")]
        public t_dane_PL_id identyfikacjaPL {
            get {
                return this.identyfikacjaPLField;
            }
            set {
                this.identyfikacjaPLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("identyfikacja.UB")]
        public t_dane_UB_id identyfikacjaUB {
            get {
                return this.identyfikacjaUBField;
            }
            set {
                this.identyfikacjaUBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("cechy.DP")]
        [System.Xml.Serialization.XmlArrayItemAttribute("cecha", IsNullable=false)]
        public t_cecha[] cechyDP {
            get {
                return this.cechyDPField;
            }
            set {
                this.cechyDPField = value;
            }
        }
        
        /// <remarks/>
        public t_DOZWUA I {
            get {
                return this.iField;
            }
            set {
                this.iField = value;
            }
        }
        
        /// <remarks/>
        public t_DIPL II {
            get {
                return this.iiField;
            }
            set {
                this.iiField = value;
            }
        }
        
        /// <remarks/>
        public t_DAU III {
            get {
                return this.iIIField;
            }
            set {
                this.iIIField = value;
            }
        }
        
        /// <remarks/>
        public t_WUBD IV {
            get {
                return this.ivField;
            }
            set {
                this.ivField = value;
            }
        }
        
        /// <remarks/>
        public t_OPL1 V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("stopka.DP")]
        [System.Xml.Serialization.XmlArrayItemAttribute("blad", IsNullable=false)]
        public t_blad[] stopkaDP {
            get {
                return this.stopkaDPField;
            }
            set {
                this.stopkaDPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string id_dokumentu {
            get {
                return this.id_dokumentuField;
            }
            set {
                this.id_dokumentuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string kolejnosc {
            get {
                return this.kolejnoscField;
            }
            set {
                this.kolejnoscField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_weryfikacji status_weryfikacji {
            get {
                return this.status_weryfikacjiField;
            }
            set {
                this.status_weryfikacjiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status_weryfikacjiSpecified {
            get {
                return this.status_weryfikacjiFieldSpecified;
            }
            set {
                this.status_weryfikacjiFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_kontroli status_kontroli {
            get {
                return this.status_kontroliField;
            }
            set {
                this.status_kontroliField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status_kontroliSpecified {
            get {
                return this.status_kontroliFieldSpecified;
            }
            set {
                this.status_kontroliFieldSpecified = value;
            }
        }
    }
}
