#pragma warning disable 1591

namespace pl.gov.ZUS.KEDUv5_5 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2022/KEDU_5_5")]
    public partial class t_RSA {
        
        private t_naglowek_DP naglowekDPField;
        
        private t_dane_PL_id identyfikacjaPLField;
        
        private t_cecha[] cechyDPField;
        
        private t_DORSA iField;
        
        private t_DIPL iiField;
        
        private t_DDORSA[] iIIField;
        
        private t_OPLR xiField;
        
        private t_blad[] stopkaDPField;
        
        private string id_dokumentuField;
        
        private string kolejnoscField;
        
        private t_status_weryfikacji status_weryfikacjiField;
        
        private bool status_weryfikacjiFieldSpecified;
        
        private t_status_kontroli status_kontroliField;
        
        private bool status_kontroliFieldSpecified;
        
        private t_status_wyliczenia status_wyliczeniaField;
        
        private bool status_wyliczeniaFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("naglowek.DP")]
        public t_naglowek_DP naglowekDP {
            get {
                return this.naglowekDPField;
            }
            set {
                this.naglowekDPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("identyfikacja.PL")]
        public t_dane_PL_id identyfikacjaPL {
            get {
                return this.identyfikacjaPLField;
            }
            set {
                this.identyfikacjaPLField = value;
            }
        }
        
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
        
        public t_DORSA I {
            get {
                return this.iField;
            }
            set {
                this.iField = value;
            }
        }
        
        public t_DIPL II {
            get {
                return this.iiField;
            }
            set {
                this.iiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("III")]
        public t_DDORSA[] III {
            get {
                return this.iIIField;
            }
            set {
                this.iIIField = value;
            }
        }
        
        public t_OPLR XI {
            get {
                return this.xiField;
            }
            set {
                this.xiField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string id_dokumentu {
            get {
                return this.id_dokumentuField;
            }
            set {
                this.id_dokumentuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string kolejnosc {
            get {
                return this.kolejnoscField;
            }
            set {
                this.kolejnoscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_weryfikacji status_weryfikacji {
            get {
                return this.status_weryfikacjiField;
            }
            set {
                this.status_weryfikacjiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status_weryfikacjiSpecified {
            get {
                return this.status_weryfikacjiFieldSpecified;
            }
            set {
                this.status_weryfikacjiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_kontroli status_kontroli {
            get {
                return this.status_kontroliField;
            }
            set {
                this.status_kontroliField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status_kontroliSpecified {
            get {
                return this.status_kontroliFieldSpecified;
            }
            set {
                this.status_kontroliFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_wyliczenia status_wyliczenia {
            get {
                return this.status_wyliczeniaField;
            }
            set {
                this.status_wyliczeniaField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2022/KEDU_5_5")]
    public partial class t_DORSA {
        
        private t_IdentyfikatorDeklRap_8 p1Field;
        
        public t_IdentyfikatorDeklRap_8 p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2022/KEDU_5_5")]
    public partial class t_DDORSA {
        
        private t_dane_UB_id identyfikacjaUBField;
        
        private t_cecha[] cechyBLField;
        
        private t_DDORSA_A aField;
        
        private t_DDORSA_B bField;
        
        private string id_blokuField;
        
        private t_status_weryfikacji status_weryfikacjiField;
        
        private bool status_weryfikacjiFieldSpecified;
        
        private t_status_kontroli status_kontroliField;
        
        private bool status_kontroliFieldSpecified;
        
        private t_status_wyliczenia status_wyliczeniaField;
        
        private bool status_wyliczeniaFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("identyfikacja.UB")]
        public t_dane_UB_id identyfikacjaUB {
            get {
                return this.identyfikacjaUBField;
            }
            set {
                this.identyfikacjaUBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("cechy.BL")]
        [System.Xml.Serialization.XmlArrayItemAttribute("cecha", IsNullable=false)]
        public t_cecha[] cechyBL {
            get {
                return this.cechyBLField;
            }
            set {
                this.cechyBLField = value;
            }
        }
        
        public t_DDORSA_A A {
            get {
                return this.aField;
            }
            set {
                this.aField = value;
            }
        }
        
        public t_DDORSA_B B {
            get {
                return this.bField;
            }
            set {
                this.bField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string id_bloku {
            get {
                return this.id_blokuField;
            }
            set {
                this.id_blokuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_weryfikacji status_weryfikacji {
            get {
                return this.status_weryfikacjiField;
            }
            set {
                this.status_weryfikacjiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status_weryfikacjiSpecified {
            get {
                return this.status_weryfikacjiFieldSpecified;
            }
            set {
                this.status_weryfikacjiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_kontroli status_kontroli {
            get {
                return this.status_kontroliField;
            }
            set {
                this.status_kontroliField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status_kontroliSpecified {
            get {
                return this.status_kontroliFieldSpecified;
            }
            set {
                this.status_kontroliFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_wyliczenia status_wyliczenia {
            get {
                return this.status_wyliczeniaField;
            }
            set {
                this.status_wyliczeniaField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2022/KEDU_5_5")]
    public partial class t_DDORSA_A {
        
        private string p1Field;
        
        private string p2Field;
        
        private string p3Field;
        
        private string p4Field;
        
        public string p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
        
        public string p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }
        
        public string p3 {
            get {
                return this.p3Field;
            }
            set {
                this.p3Field = value;
            }
        }
        
        public string p4 {
            get {
                return this.p4Field;
            }
            set {
                this.p4Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2022/KEDU_5_5")]
    public partial class t_DDORSA_B {
        
        private t_KodTytuluUbezpieczenia_6 p1Field;
        
        private string p2Field;
        
        private System.DateTime p3Field;
        
        private bool p3FieldSpecified;
        
        private System.DateTime p4Field;
        
        private bool p4FieldSpecified;
        
        private string p5Field;
        
        private decimal p6Field;
        
        private bool p6FieldSpecified;
        
        public t_KodTytuluUbezpieczenia_6 p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
        
        public string p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p3 {
            get {
                return this.p3Field;
            }
            set {
                this.p3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p3Specified {
            get {
                return this.p3FieldSpecified;
            }
            set {
                this.p3FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p4 {
            get {
                return this.p4Field;
            }
            set {
                this.p4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p4Specified {
            get {
                return this.p4FieldSpecified;
            }
            set {
                this.p4FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string p5 {
            get {
                return this.p5Field;
            }
            set {
                this.p5Field = value;
            }
        }
        
        public decimal p6 {
            get {
                return this.p6Field;
            }
            set {
                this.p6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p6Specified {
            get {
                return this.p6FieldSpecified;
            }
            set {
                this.p6FieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2022/KEDU_5_5")]
    public partial class t_ZAA {
        
        private t_naglowek_DP naglowekDPField;
        
        private t_dane_PL_id identyfikacjaPLField;
        
        private t_cecha[] cechyDPField;
        
        private t_DOZCBA iField;
        
        private t_DIPL iiField;
        
        private t_ADPGAP[] iIIField;
        
        private t_OPL1 ixField;
        
        private t_blad[] stopkaDPField;
        
        private string id_dokumentuField;
        
        private string kolejnoscField;
        
        private t_status_weryfikacji status_weryfikacjiField;
        
        private bool status_weryfikacjiFieldSpecified;
        
        private t_status_kontroli status_kontroliField;
        
        private bool status_kontroliFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("naglowek.DP")]
        public t_naglowek_DP naglowekDP {
            get {
                return this.naglowekDPField;
            }
            set {
                this.naglowekDPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("identyfikacja.PL")]
        public t_dane_PL_id identyfikacjaPL {
            get {
                return this.identyfikacjaPLField;
            }
            set {
                this.identyfikacjaPLField = value;
            }
        }
        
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
        
        public t_DOZCBA I {
            get {
                return this.iField;
            }
            set {
                this.iField = value;
            }
        }
        
        public t_DIPL II {
            get {
                return this.iiField;
            }
            set {
                this.iiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("III")]
        public t_ADPGAP[] III {
            get {
                return this.iIIField;
            }
            set {
                this.iIIField = value;
            }
        }
        
        public t_OPL1 IX {
            get {
                return this.ixField;
            }
            set {
                this.ixField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string id_dokumentu {
            get {
                return this.id_dokumentuField;
            }
            set {
                this.id_dokumentuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string kolejnosc {
            get {
                return this.kolejnoscField;
            }
            set {
                this.kolejnoscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_weryfikacji status_weryfikacji {
            get {
                return this.status_weryfikacjiField;
            }
            set {
                this.status_weryfikacjiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status_weryfikacjiSpecified {
            get {
                return this.status_weryfikacjiFieldSpecified;
            }
            set {
                this.status_weryfikacjiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_kontroli status_kontroli {
            get {
                return this.status_kontroliField;
            }
            set {
                this.status_kontroliField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2022/KEDU_5_5")]
    public partial class t_DOZCBA {
        
        private System.DateTime p1Field;
        
        private bool p1FieldSpecified;
        
        private string p2Field;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p1Specified {
            get {
                return this.p1FieldSpecified;
            }
            set {
                this.p1FieldSpecified = value;
            }
        }
        
        public string p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2022/KEDU_5_5")]
    public partial class t_ADPGAP {
        
        private t_cecha[] cechyBLField;
        
        private string p1Field;
        
        private string p2Field;
        
        private string p3Field;
        
        private string p4Field;
        
        private string p5Field;
        
        private string p6Field;
        
        private string p7Field;
        
        private string p8Field;
        
        private string p9Field;
        
        private string id_blokuField;
        
        private t_status_weryfikacji status_weryfikacjiField;
        
        private bool status_weryfikacjiFieldSpecified;
        
        private t_status_kontroli status_kontroliField;
        
        private bool status_kontroliFieldSpecified;
        
        [System.Xml.Serialization.XmlArrayAttribute("cechy.BL")]
        [System.Xml.Serialization.XmlArrayItemAttribute("cecha", IsNullable=false)]
        public t_cecha[] cechyBL {
            get {
                return this.cechyBLField;
            }
            set {
                this.cechyBLField = value;
            }
        }
        
        public string p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
        
        public string p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }
        
        public string p3 {
            get {
                return this.p3Field;
            }
            set {
                this.p3Field = value;
            }
        }
        
        public string p4 {
            get {
                return this.p4Field;
            }
            set {
                this.p4Field = value;
            }
        }
        
        public string p5 {
            get {
                return this.p5Field;
            }
            set {
                this.p5Field = value;
            }
        }
        
        public string p6 {
            get {
                return this.p6Field;
            }
            set {
                this.p6Field = value;
            }
        }
        
        public string p7 {
            get {
                return this.p7Field;
            }
            set {
                this.p7Field = value;
            }
        }
        
        public string p8 {
            get {
                return this.p8Field;
            }
            set {
                this.p8Field = value;
            }
        }
        
        public string p9 {
            get {
                return this.p9Field;
            }
            set {
                this.p9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string id_bloku {
            get {
                return this.id_blokuField;
            }
            set {
                this.id_blokuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_weryfikacji status_weryfikacji {
            get {
                return this.status_weryfikacjiField;
            }
            set {
                this.status_weryfikacjiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status_weryfikacjiSpecified {
            get {
                return this.status_weryfikacjiFieldSpecified;
            }
            set {
                this.status_weryfikacjiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_kontroli status_kontroli {
            get {
                return this.status_kontroliField;
            }
            set {
                this.status_kontroliField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2022/KEDU_5_5")]
    public partial class t_ZBA {
        
        private t_naglowek_DP naglowekDPField;
        
        private t_dane_PL_id identyfikacjaPLField;
        
        private t_cecha[] cechyDPField;
        
        private t_DOZCBA iField;
        
        private t_DIPL iiField;
        
        private t_IORB[] iIIField;
        
        private t_OPL1 ixField;
        
        private t_blad[] stopkaDPField;
        
        private string id_dokumentuField;
        
        private string kolejnoscField;
        
        private t_status_weryfikacji status_weryfikacjiField;
        
        private bool status_weryfikacjiFieldSpecified;
        
        private t_status_kontroli status_kontroliField;
        
        private bool status_kontroliFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("naglowek.DP")]
        public t_naglowek_DP naglowekDP {
            get {
                return this.naglowekDPField;
            }
            set {
                this.naglowekDPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("identyfikacja.PL")]
        public t_dane_PL_id identyfikacjaPL {
            get {
                return this.identyfikacjaPLField;
            }
            set {
                this.identyfikacjaPLField = value;
            }
        }
        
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
        
        public t_DOZCBA I {
            get {
                return this.iField;
            }
            set {
                this.iField = value;
            }
        }
        
        public t_DIPL II {
            get {
                return this.iiField;
            }
            set {
                this.iiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("III")]
        public t_IORB[] III {
            get {
                return this.iIIField;
            }
            set {
                this.iIIField = value;
            }
        }
        
        public t_OPL1 IX {
            get {
                return this.ixField;
            }
            set {
                this.ixField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string id_dokumentu {
            get {
                return this.id_dokumentuField;
            }
            set {
                this.id_dokumentuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string kolejnosc {
            get {
                return this.kolejnoscField;
            }
            set {
                this.kolejnoscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_weryfikacji status_weryfikacji {
            get {
                return this.status_weryfikacjiField;
            }
            set {
                this.status_weryfikacjiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status_weryfikacjiSpecified {
            get {
                return this.status_weryfikacjiFieldSpecified;
            }
            set {
                this.status_weryfikacjiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_kontroli status_kontroli {
            get {
                return this.status_kontroliField;
            }
            set {
                this.status_kontroliField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2022/KEDU_5_5")]
    public partial class t_IORB {
        
        private t_cecha[] cechyBLField;
        
        private string p1Field;
        
        private string p2Field;
        
        private string id_blokuField;
        
        private t_status_weryfikacji status_weryfikacjiField;
        
        private bool status_weryfikacjiFieldSpecified;
        
        private t_status_kontroli status_kontroliField;
        
        private bool status_kontroliFieldSpecified;
        
        [System.Xml.Serialization.XmlArrayAttribute("cechy.BL")]
        [System.Xml.Serialization.XmlArrayItemAttribute("cecha", IsNullable=false)]
        public t_cecha[] cechyBL {
            get {
                return this.cechyBLField;
            }
            set {
                this.cechyBLField = value;
            }
        }
        
        public string p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
        
        public string p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string id_bloku {
            get {
                return this.id_blokuField;
            }
            set {
                this.id_blokuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_weryfikacji status_weryfikacji {
            get {
                return this.status_weryfikacjiField;
            }
            set {
                this.status_weryfikacjiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status_weryfikacjiSpecified {
            get {
                return this.status_weryfikacjiFieldSpecified;
            }
            set {
                this.status_weryfikacjiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_kontroli status_kontroli {
            get {
                return this.status_kontroliField;
            }
            set {
                this.status_kontroliField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2022/KEDU_5_5")]
    public partial class t_ZCNA {
        
        private t_naglowek_DP naglowekDPField;
        
        private t_dane_PL_id identyfikacjaPLField;
        
        private t_dane_UB_id identyfikacjaUBField;
        
        private t_cecha[] cechyDPField;
        
        private t_DOZCBA iField;
        
        private t_DIPL iiField;
        
        private t_DAU iIIField;
        
        private t_DCRAP[] ivField;
        
        private t_OPL1 viField;
        
        private t_blad[] stopkaDPField;
        
        private string id_dokumentuField;
        
        private string kolejnoscField;
        
        private t_status_weryfikacji status_weryfikacjiField;
        
        private bool status_weryfikacjiFieldSpecified;
        
        private t_status_kontroli status_kontroliField;
        
        private bool status_kontroliFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("naglowek.DP")]
        public t_naglowek_DP naglowekDP {
            get {
                return this.naglowekDPField;
            }
            set {
                this.naglowekDPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("identyfikacja.PL")]
        public t_dane_PL_id identyfikacjaPL {
            get {
                return this.identyfikacjaPLField;
            }
            set {
                this.identyfikacjaPLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("identyfikacja.UB")]
        public t_dane_UB_id identyfikacjaUB {
            get {
                return this.identyfikacjaUBField;
            }
            set {
                this.identyfikacjaUBField = value;
            }
        }
        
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
        
        public t_DOZCBA I {
            get {
                return this.iField;
            }
            set {
                this.iField = value;
            }
        }
        
        public t_DIPL II {
            get {
                return this.iiField;
            }
            set {
                this.iiField = value;
            }
        }
        
        public t_DAU III {
            get {
                return this.iIIField;
            }
            set {
                this.iIIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IV")]
        public t_DCRAP[] IV {
            get {
                return this.ivField;
            }
            set {
                this.ivField = value;
            }
        }
        
        public t_OPL1 VI {
            get {
                return this.viField;
            }
            set {
                this.viField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string id_dokumentu {
            get {
                return this.id_dokumentuField;
            }
            set {
                this.id_dokumentuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string kolejnosc {
            get {
                return this.kolejnoscField;
            }
            set {
                this.kolejnoscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_weryfikacji status_weryfikacji {
            get {
                return this.status_weryfikacjiField;
            }
            set {
                this.status_weryfikacjiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status_weryfikacjiSpecified {
            get {
                return this.status_weryfikacjiFieldSpecified;
            }
            set {
                this.status_weryfikacjiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_kontroli status_kontroli {
            get {
                return this.status_kontroliField;
            }
            set {
                this.status_kontroliField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2022/KEDU_5_5")]
    public partial class t_DAU {
        
        private string p1Field;
        
        private string p2Field;
        
        private string p3Field;
        
        private string p4Field;
        
        private string p5Field;
        
        private string p6Field;
        
        private System.DateTime p7Field;
        
        private bool p7FieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }
        
        public string p3 {
            get {
                return this.p3Field;
            }
            set {
                this.p3Field = value;
            }
        }
        
        public string p4 {
            get {
                return this.p4Field;
            }
            set {
                this.p4Field = value;
            }
        }
        
        public string p5 {
            get {
                return this.p5Field;
            }
            set {
                this.p5Field = value;
            }
        }
        
        public string p6 {
            get {
                return this.p6Field;
            }
            set {
                this.p6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p7 {
            get {
                return this.p7Field;
            }
            set {
                this.p7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p7Specified {
            get {
                return this.p7FieldSpecified;
            }
            set {
                this.p7FieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
