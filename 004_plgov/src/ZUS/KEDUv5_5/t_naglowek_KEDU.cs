namespace pl.gov.ZUS.KEDUv5_5
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zus.pl/2022/KEDU_5_5")]
    public class t_naglowek_KEDU {
        
        private t_program programField;
        
        private string iD_KEDUField;
        
        private System.DateTime data_utworzenia_KEDUField;
        
        private bool data_utworzenia_KEDUFieldSpecified;
        
        private string id_nadawcy_ID_KEDUField;
        
        private string id_miejsca_utworzeniaField;
        
        private string skrot_KEDUField;
        
        private string skrot_wynikow_weryfikacjiField;
        
        private t_status_weryfikacji status_weryfikacjiField;
        
        private bool status_weryfikacjiFieldSpecified;
        
        private t_status_kontroli status_kontroliField;
        
        private bool status_kontroliFieldSpecified;
        
        private t_status_wyliczenia status_wyliczeniaField;
        
        private bool status_wyliczeniaFieldSpecified;
        
        /// <remarks/>
        public t_program program {
            get {
                return this.programField;
            }
            set {
                this.programField = value;
            }
        }
        
        /// <remarks/>
        public string ID_KEDU {
            get {
                return this.iD_KEDUField;
            }
            set {
                this.iD_KEDUField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime data_utworzenia_KEDU {
            get {
                return this.data_utworzenia_KEDUField;
            }
            set {
                this.data_utworzenia_KEDUField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool data_utworzenia_KEDUSpecified {
            get {
                return this.data_utworzenia_KEDUFieldSpecified;
            }
            set {
                this.data_utworzenia_KEDUFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string id_nadawcy_ID_KEDU {
            get {
                return this.id_nadawcy_ID_KEDUField;
            }
            set {
                this.id_nadawcy_ID_KEDUField = value;
            }
        }
        
        /// <remarks/>
        public string id_miejsca_utworzenia {
            get {
                return this.id_miejsca_utworzeniaField;
            }
            set {
                this.id_miejsca_utworzeniaField = value;
            }
        }
        
        /// <remarks/>
        public string skrot_KEDU {
            get {
                return this.skrot_KEDUField;
            }
            set {
                this.skrot_KEDUField = value;
            }
        }
        
        /// <remarks/>
        public string skrot_wynikow_weryfikacji {
            get {
                return this.skrot_wynikow_weryfikacjiField;
            }
            set {
                this.skrot_wynikow_weryfikacjiField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public t_status_wyliczenia status_wyliczenia {
            get {
                return this.status_wyliczeniaField;
            }
            set {
                this.status_wyliczeniaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status_wyliczeniaSpecified {
            get {
                return this.status_wyliczeniaFieldSpecified;
            }
            set {
                this.status_wyliczeniaFieldSpecified = value;
            }
        }
    }
}
