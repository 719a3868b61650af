namespace pl.gov.briletec.JPK {
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
    [System.Xml.Serialization.XmlRootAttribute("JPK", Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/", IsNullable=false)]
    public class JPK_FA_v4 : JPKBase, IDocXmlValidationObject {
        /// <remarks/>
        private JPKNaglowek naglowekField;
        
        /// <remarks/>
        private JPKPodmiot1 podmiot1Field;
        
        /// <remarks/>
        private JPKFaktura[] fakturaField;
        
        /// <remarks/>
        private JPKFakturaCtrl fakturaCtrlField;
        
        /// <remarks/>
        private JPKFakturaWiersz[] fakturaWierszField;

        private JPKFakturaWierszCtrl fakturaWierszCtrlField;

        /// <remarks/>
        private JPKZamowienie[] zamowienieField;

        private JPKZamowienieCtrl zamowienieCtrlField;

        /// <remarks/>
        public JPKNaglowek Naglowek {
            get {
                return this.naglowekField;
            }
            set {
                this.naglowekField = value;
            }
        }

        /// <remarks/>
        public JPKPodmiot1 Podmiot1 {
            get {
                return this.podmiot1Field;
            }
            set {
                this.podmiot1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Faktura")]
        public JPKFaktura[] Faktura {
            get {
                return this.fakturaField;
            }
            set {
                this.fakturaField = value;
            }
        }

        /// <remarks/>
        public JPKFakturaCtrl FakturaCtrl {
            get {
                return this.fakturaCtrlField;
            }
            set {
                this.fakturaCtrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FakturaWiersz")]
        public JPKFakturaWiersz[] FakturaWiersz {
            get {
                return this.fakturaWierszField;
            }
            set {
                this.fakturaWierszField = value;
            }
        }

        /// <remarks/>
        public JPKFakturaWierszCtrl FakturaWierszCtrl {
            get {
                return this.fakturaWierszCtrlField;
            }
            set {
                this.fakturaWierszCtrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Zamowienie")]
        public JPKZamowienie[] Zamowienie {
            get {
                return this.zamowienieField;
            }
            set {
                this.zamowienieField = value;
            }
        }

        /// <remarks/>
        public JPKZamowienieCtrl ZamowienieCtrl {
            get {
                return this.zamowienieCtrlField;
            }
            set {
                this.zamowienieCtrlField = value;
            }
        }

        public const string NAMESPACE = "http://jpk.mf.gov.pl/wzor/2022/02/17/02171/";
        private static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo(NAMESPACE, "pl.gov.briletec.XSD.Schemat_JPK_FA(4)_v1-0.xsd");

        public static ShemaNamespaceInfo XSD
        {
            get
            {
                return _XSD;
            }
        }

        public override JPKNaglowekInfo NaglowekInfo
        {
            get
            {
                JPKNaglowekInfo r = new JPKNaglowekInfo();
                r.KodFormularza = this.Naglowek.KodFormularza;
                r.CelZlozenia = this.Naglowek.CelZlozenia;
                r.WariantFormularza = this.Naglowek.WariantFormularza;
                r.DataOd = this.Naglowek.DataOd;
                r.DataDo = this.Naglowek.DataDo;
                r.Podmiot1NIP = this.Podmiot1.IdentyfikatorPodmiotu.Item;
                return r;
            }
        }

        public JPK_FA_v4()
        {
            this.XmlShemaNamespaces.Add(XSD);
            this.XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v5_0E);
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
        public class JPKNaglowek : JPKNaglowekBase {
            /// <remarks/>
            private pl.gov.briletec.StrukturyDanych_v5.TKodUS kodUrzeduField;

            public pl.gov.briletec.StrukturyDanych_v5.TKodUS KodUrzedu
            {
                get
                {
                    return this.kodUrzeduField;
                }
                set
                {
                    this.kodUrzeduField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
        public class TIdentyfikatorOsobyNiefizycznej1 {
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("EUPLVATID", typeof(string), DataType="NMTOKEN")]
            [System.Xml.Serialization.XmlElementAttribute("IMPLVATID", typeof(string), DataType="NMTOKEN")]
            [System.Xml.Serialization.XmlElementAttribute("NIP", typeof(string))]
            [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
            public string Item {
                get {
                    return this.itemField;
                }
                set {
                    this.itemField = value;
                }
            }
            private string itemField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public ItemChoiceType ItemElementName {
                get {
                    return this.itemElementNameField;
                }
                set {
                    this.itemElementNameField = value;
                }
            }
            private ItemChoiceType itemElementNameField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string PelnaNazwa {
                get {
                    return this.pelnaNazwaField;
                }
                set {
                    this.pelnaNazwaField = value;
                }
            }
            private string pelnaNazwaField;
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/", IncludeInSchema=false)]
        public enum ItemChoiceType {
            
            /// <remarks/>
            EUPLVATID,
            
            /// <remarks/>
            IMPLVATID,
            
            /// <remarks/>
            NIP,
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
        public class JPKPodmiot1 {
            
            /// <remarks/>
            public TIdentyfikatorOsobyNiefizycznej1 IdentyfikatorPodmiotu {
                get {
                    return this.identyfikatorPodmiotuField;
                }
                set {
                    this.identyfikatorPodmiotuField = value;
                }
            }
            private TIdentyfikatorOsobyNiefizycznej1 identyfikatorPodmiotuField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("AdresPodmiotu", typeof(pl.gov.briletec.StrukturyDanych_v5.TAdresPolski1))]
            [System.Xml.Serialization.XmlElementAttribute("AdresPodmiotu2", typeof(pl.gov.briletec.StrukturyDanych_v5.TAdresZagraniczny))]
            public object Item {
                get {
                    return this.itemField;
                }
                set {
                    this.itemField = value;
                }
            }
            private object itemField;
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
        public class JPKFaktura {
            /// <remarks/>
            public TKodWaluty KodWaluty {
                get {
                    return this.kodWalutyField;
                }
                set {
                    this.kodWalutyField = value;
                }
            }
            private TKodWaluty kodWalutyField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime P_1 {
                get {
                    return this.p_1Field;
                }
                set {
                    this.p_1Field = value;
                }
            }
            private System.DateTime p_1Field;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_2A {
                get {
                    return this.p_2AField;
                }
                set {
                    this.p_2AField = value;
                }
            }
            private string p_2AField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_3A {
                get {
                    return this.p_3AField;
                }
                set {
                    this.p_3AField = value;
                }
            }
            private string p_3AField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_3B {
                get {
                    return this.p_3BField;
                }
                set {
                    this.p_3BField = value;
                }
            }
            private string p_3BField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_3C {
                get {
                    return this.p_3CField;
                }
                set {
                    this.p_3CField = value;
                }
            }
            private string p_3CField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_3D {
                get {
                    return this.p_3DField;
                }
                set {
                    this.p_3DField = value;
                }
            }
            private string p_3DField;
            
            /// <remarks/>
            public TKodyKrajowUE P_4A {
                get {
                    return this.p_4AField;
                }
                set {
                    this.p_4AField = value;
                }
            }
            private TKodyKrajowUE p_4AField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_4ASpecified {
                get {
                    return this.p_4AFieldSpecified;
                }
                set {
                    this.p_4AFieldSpecified = value;
                }
            }
            private bool p_4AFieldSpecified;
            
            /// <remarks/>
            public string P_4B {
                get {
                    return this.p_4BField;
                }
                set {
                    this.p_4BField = value;
                }
            }
            private string p_4BField;
            
            /// <remarks/>
            public TKodyKrajowUE P_5A {
                get {
                    return this.p_5AField;
                }
                set {
                    this.p_5AField = value;
                }
            }
            private TKodyKrajowUE p_5AField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_5ASpecified {
                get {
                    return this.p_5AFieldSpecified;
                }
                set {
                    this.p_5AFieldSpecified = value;
                }
            }
            private bool p_5AFieldSpecified;
            
            /// <remarks/>
            public string P_5B {
                get {
                    return this.p_5BField;
                }
                set {
                    this.p_5BField = value;
                }
            }
            private string p_5BField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime P_6 {
                get {
                    return this.p_6Field;
                }
                set {
                    this.p_6Field = value;
                }
            }
            private System.DateTime p_6Field;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_6Specified {
                get {
                    return this.p_6FieldSpecified;
                }
                set {
                    this.p_6FieldSpecified = value;
                }
            }
            private bool p_6FieldSpecified;
            
            /// <remarks/>
            public decimal P_13_1 {
                get {
                    return this.p_13_1Field;
                }
                set {
                    this.p_13_1Field = value;
                }
            }
            private decimal p_13_1Field;
            
            /// <remarks/>
            public decimal P_14_1 {
                get {
                    return this.p_14_1Field;
                }
                set {
                    this.p_14_1Field = value;
                }
            }
            private decimal p_14_1Field;
            
            /// <remarks/>
            public decimal P_14_1W {
                get {
                    return this.p_14_1WField;
                }
                set {
                    this.p_14_1WField = value;
                }
            }
            private decimal p_14_1WField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_14_1WSpecified {
                get {
                    return this.p_14_1WFieldSpecified;
                }
                set {
                    this.p_14_1WFieldSpecified = value;
                }
            }
            private bool p_14_1WFieldSpecified;
            
            /// <remarks/>
            public decimal P_13_2 {
                get {
                    return this.p_13_2Field;
                }
                set {
                    this.p_13_2Field = value;
                }
            }
            private decimal p_13_2Field;
            
            /// <remarks/>
            public decimal P_14_2 {
                get {
                    return this.p_14_2Field;
                }
                set {
                    this.p_14_2Field = value;
                }
            }
            private decimal p_14_2Field;
            
            /// <remarks/>
            public decimal P_14_2W {
                get {
                    return this.p_14_2WField;
                }
                set {
                    this.p_14_2WField = value;
                }
            }
            private decimal p_14_2WField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_14_2WSpecified {
                get {
                    return this.p_14_2WFieldSpecified;
                }
                set {
                    this.p_14_2WFieldSpecified = value;
                }
            }
            private bool p_14_2WFieldSpecified;
            
            /// <remarks/>
            public decimal P_13_3 {
                get {
                    return this.p_13_3Field;
                }
                set {
                    this.p_13_3Field = value;
                }
            }
            private decimal p_13_3Field;
            
            /// <remarks/>
            public decimal P_14_3 {
                get {
                    return this.p_14_3Field;
                }
                set {
                    this.p_14_3Field = value;
                }
            }
            private decimal p_14_3Field;
            
            /// <remarks/>
            public decimal P_14_3W {
                get {
                    return this.p_14_3WField;
                }
                set {
                    this.p_14_3WField = value;
                }
            }
            private decimal p_14_3WField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_14_3WSpecified {
                get {
                    return this.p_14_3WFieldSpecified;
                }
                set {
                    this.p_14_3WFieldSpecified = value;
                }
            }
            private bool p_14_3WFieldSpecified;
            
            /// <remarks/>
            public decimal P_13_4 {
                get {
                    return this.p_13_4Field;
                }
                set {
                    this.p_13_4Field = value;
                }
            }
            private decimal p_13_4Field;
            
            /// <remarks/>
            public decimal P_14_4 {
                get {
                    return this.p_14_4Field;
                }
                set {
                    this.p_14_4Field = value;
                }
            }
            private decimal p_14_4Field;
            
            /// <remarks/>
            public decimal P_14_4W {
                get {
                    return this.p_14_4WField;
                }
                set {
                    this.p_14_4WField = value;
                }
            }
            private decimal p_14_4WField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_14_4WSpecified {
                get {
                    return this.p_14_4WFieldSpecified;
                }
                set {
                    this.p_14_4WFieldSpecified = value;
                }
            }
            private bool p_14_4WFieldSpecified;
            
            /// <remarks/>
            public decimal P_13_5 {
                get {
                    return this.p_13_5Field;
                }
                set {
                    this.p_13_5Field = value;
                }
            }
            private decimal p_13_5Field;
            
            /// <remarks/>
            public decimal P_14_5 {
                get {
                    return this.p_14_5Field;
                }
                set {
                    this.p_14_5Field = value;
                }
            }
            private decimal p_14_5Field;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_14_5Specified {
                get {
                    return this.p_14_5FieldSpecified;
                }
                set {
                    this.p_14_5FieldSpecified = value;
                }
            }
            private bool p_14_5FieldSpecified;
            
            /// <remarks/>
            public decimal P_13_6 {
                get {
                    return this.p_13_6Field;
                }
                set {
                    this.p_13_6Field = value;
                }
            }
            private decimal p_13_6Field;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_13_6Specified {
                get {
                    return this.p_13_6FieldSpecified;
                }
                set {
                    this.p_13_6FieldSpecified = value;
                }
            }
            private bool p_13_6FieldSpecified;
            
            /// <remarks/>
            public decimal P_13_7 {
                get {
                    return this.p_13_7Field;
                }
                set {
                    this.p_13_7Field = value;
                }
            }
            private decimal p_13_7Field;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_13_7Specified {
                get {
                    return this.p_13_7FieldSpecified;
                }
                set {
                    this.p_13_7FieldSpecified = value;
                }
            }
            private bool p_13_7FieldSpecified;
            
            /// <remarks/>
            public decimal P_15 {
                get {
                    return this.p_15Field;
                }
                set {
                    this.p_15Field = value;
                }
            }
            private decimal p_15Field;
            
            /// <remarks/>
            public bool P_16 {
                get {
                    return this.p_16Field;
                }
                set {
                    this.p_16Field = value;
                }
            }
            private bool p_16Field;
            
            /// <remarks/>
            public bool P_17 {
                get {
                    return this.p_17Field;
                }
                set {
                    this.p_17Field = value;
                }
            }
            private bool p_17Field;
            
            /// <remarks/>
            public bool P_18 {
                get {
                    return this.p_18Field;
                }
                set {
                    this.p_18Field = value;
                }
            }
            private bool p_18Field;
            
            /// <remarks/>
            public bool P_18A {
                get {
                    return this.p_18AField;
                }
                set {
                    this.p_18AField = value;
                }
            }
            private bool p_18AField;
            
            /// <remarks/>
            public bool P_19 {
                get {
                    return this.p_19Field;
                }
                set {
                    this.p_19Field = value;
                }
            }
            private bool p_19Field;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            [System.ComponentModel.DefaultValueAttribute("false")]
            public string P_19A {
                get {
                    return this.p_19AField;
                }
                set {
                    this.p_19AField = value;
                }
            }
            private string p_19AField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            [System.ComponentModel.DefaultValueAttribute("false")]
            public string P_19B {
                get {
                    return this.p_19BField;
                }
                set {
                    this.p_19BField = value;
                }
            }
            private string p_19BField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            [System.ComponentModel.DefaultValueAttribute("false")]
            public string P_19C {
                get {
                    return this.p_19CField;
                }
                set {
                    this.p_19CField = value;
                }
            }
            private string p_19CField;
            
            /// <remarks/>
            public bool P_20 {
                get {
                    return this.p_20Field;
                }
                set {
                    this.p_20Field = value;
                }
            }
            private bool p_20Field;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_20A {
                get {
                    return this.p_20AField;
                }
                set {
                    this.p_20AField = value;
                }
            }
            private string p_20AField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_20B {
                get {
                    return this.p_20BField;
                }
                set {
                    this.p_20BField = value;
                }
            }
            private string p_20BField;
            
            /// <remarks/>
            public bool P_21 {
                get {
                    return this.p_21Field;
                }
                set {
                    this.p_21Field = value;
                }
            }
            private bool p_21Field;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_21A {
                get {
                    return this.p_21AField;
                }
                set {
                    this.p_21AField = value;
                }
            }
            private string p_21AField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_21B {
                get {
                    return this.p_21BField;
                }
                set {
                    this.p_21BField = value;
                }
            }
            private string p_21BField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_21C {
                get {
                    return this.p_21CField;
                }
                set {
                    this.p_21CField = value;
                }
            }
            private string p_21CField;
            
            /// <remarks/>
            public bool P_22 {
                get {
                    return this.p_22Field;
                }
                set {
                    this.p_22Field = value;
                }
            }
            private bool p_22Field;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime P_22A {
                get {
                    return this.p_22AField;
                }
                set {
                    this.p_22AField = value;
                }
            }
            private System.DateTime p_22AField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_22ASpecified {
                get {
                    return this.p_22AFieldSpecified;
                }
                set {
                    this.p_22AFieldSpecified = value;
                }
            }
            private bool p_22AFieldSpecified;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_22B {
                get {
                    return this.p_22BField;
                }
                set {
                    this.p_22BField = value;
                }
            }
            private string p_22BField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_22C {
                get {
                    return this.p_22CField;
                }
                set {
                    this.p_22CField = value;
                }
            }
            private string p_22CField;
            
            /// <remarks/>
            public bool P_23 {
                get {
                    return this.p_23Field;
                }
                set {
                    this.p_23Field = value;
                }
            }
            private bool p_23Field;
            
            /// <remarks/>
            public bool P_106E_2 {
                get {
                    return this.p_106E_2Field;
                }
                set {
                    this.p_106E_2Field = value;
                }
            }
            private bool p_106E_2Field;
            
            /// <remarks/>
            public bool P_106E_3 {
                get {
                    return this.p_106E_3Field;
                }
                set {
                    this.p_106E_3Field = value;
                }
            }
            private bool p_106E_3Field;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            [System.ComponentModel.DefaultValueAttribute("false")]
            public string P_106E_3A {
                get {
                    return this.p_106E_3AField;
                }
                set {
                    this.p_106E_3AField = value;
                }
            }
            private string p_106E_3AField;
            
            /// <remarks/>
            public JPKFakturaRodzajFaktury RodzajFaktury {
                get {
                    return this.rodzajFakturyField;
                }
                set {
                    this.rodzajFakturyField = value;
                }
            }
            private JPKFakturaRodzajFaktury rodzajFakturyField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string PrzyczynaKorekty {
                get {
                    return this.przyczynaKorektyField;
                }
                set {
                    this.przyczynaKorektyField = value;
                }
            }
            private string przyczynaKorektyField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string NrFaKorygowanej {
                get {
                    return this.nrFaKorygowanejField;
                }
                set {
                    this.nrFaKorygowanejField = value;
                }
            }
            private string nrFaKorygowanejField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string OkresFaKorygowanej {
                get {
                    return this.okresFaKorygowanejField;
                }
                set {
                    this.okresFaKorygowanejField = value;
                }
            }
            private string okresFaKorygowanejField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string NrFaZaliczkowej {
                get {
                    return this.nrFaZaliczkowejField;
                }
                set {
                    this.nrFaZaliczkowejField = value;
                }
            }
            private string nrFaZaliczkowejField;

            public JPKFaktura() {
                this.p_16Field = false;
                this.p_17Field = false;
                this.p_18Field = false;
                this.p_18AField = false;
                this.p_19Field = false;
                this.p_19AField = "false";
                this.p_19BField = "false";
                this.p_19CField = "false";
                this.p_20Field = false;
                this.p_21Field = false;
                this.p_21AField = "false";
                this.p_21BField = "false";
                this.p_21CField = "false";
                this.p_22Field = false;
                this.p_23Field = false;
                this.p_106E_2Field = false;
                this.p_106E_3Field = false;
                this.p_106E_3AField = "false";
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
        public class JPKFakturaCtrl {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
            public string LiczbaFaktur {
                get {
                    return this.liczbaFakturField;
                }
                set {
                    this.liczbaFakturField = value;
                }
            }
            private string liczbaFakturField;
            
            /// <remarks/>
            public decimal WartoscFaktur {
                get {
                    return this.wartoscFakturField;
                }
                set {
                    this.wartoscFakturField = value;
                }
            }
            private decimal wartoscFakturField;
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
        public class JPKFakturaWiersz {
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_2B {
                get {
                    return this.p_2BField;
                }
                set {
                    this.p_2BField = value;
                }
            }
            private string p_2BField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_7 {
                get {
                    return this.p_7Field;
                }
                set {
                    this.p_7Field = value;
                }
            }
            private string p_7Field;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_8A {
                get {
                    return this.p_8AField;
                }
                set {
                    this.p_8AField = value;
                }
            }
            private string p_8AField;
            
            /// <remarks/>
            public decimal P_8B {
                get {
                    return this.p_8BField;
                }
                set {
                    this.p_8BField = value;
                }
            }
            private decimal p_8BField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_8BSpecified {
                get {
                    return this.p_8BFieldSpecified;
                }
                set {
                    this.p_8BFieldSpecified = value;
                }
            }
            private bool p_8BFieldSpecified;
            
            /// <remarks/>
            public decimal P_9A {
                get {
                    return this.p_9AField;
                }
                set {
                    this.p_9AField = value;
                }
            }
            private decimal p_9AField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_9ASpecified {
                get {
                    return this.p_9AFieldSpecified;
                }
                set {
                    this.p_9AFieldSpecified = value;
                }
            }
            private bool p_9AFieldSpecified;
            
            /// <remarks/>
            public decimal P_9B {
                get {
                    return this.p_9BField;
                }
                set {
                    this.p_9BField = value;
                }
            }
            private decimal p_9BField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_9BSpecified {
                get {
                    return this.p_9BFieldSpecified;
                }
                set {
                    this.p_9BFieldSpecified = value;
                }
            }
            private bool p_9BFieldSpecified;
            
            /// <remarks/>
            public decimal P_10 {
                get {
                    return this.p_10Field;
                }
                set {
                    this.p_10Field = value;
                }
            }
            private decimal p_10Field;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_10Specified {
                get {
                    return this.p_10FieldSpecified;
                }
                set {
                    this.p_10FieldSpecified = value;
                }
            }
            private bool p_10FieldSpecified;
            
            /// <remarks/>
            public decimal P_11 {
                get {
                    return this.p_11Field;
                }
                set {
                    this.p_11Field = value;
                }
            }
            private decimal p_11Field;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_11Specified {
                get {
                    return this.p_11FieldSpecified;
                }
                set {
                    this.p_11FieldSpecified = value;
                }
            }
            private bool p_11FieldSpecified;
            
            /// <remarks/>
            public decimal P_11A {
                get {
                    return this.p_11AField;
                }
                set {
                    this.p_11AField = value;
                }
            }
            private decimal p_11AField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_11ASpecified {
                get {
                    return this.p_11AFieldSpecified;
                }
                set {
                    this.p_11AFieldSpecified = value;
                }
            }
            private bool p_11AFieldSpecified;
            
            /// <remarks/>
            public JPKFakturaWierszP_12 P_12 {
                get {
                    return this.p_12Field;
                }
                set {
                    this.p_12Field = value;
                }
            }
            private JPKFakturaWierszP_12 p_12Field;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_12Specified {
                get {
                    return this.p_12FieldSpecified;
                }
                set {
                    this.p_12FieldSpecified = value;
                }
            }
            private bool p_12FieldSpecified;
            
            /// <remarks/>
            public decimal P_12_XII {
                get {
                    return this.p_12_XIIField;
                }
                set {
                    this.p_12_XIIField = value;
                }
            }
            private decimal p_12_XIIField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_12_XIISpecified {
                get {
                    return this.p_12_XIIFieldSpecified;
                }
                set {
                    this.p_12_XIIFieldSpecified = value;
                }
            }
            private bool p_12_XIIFieldSpecified;
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
        public enum JPKFakturaWierszP_12
        {
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("23")]
            Item23,
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("22")]
            Item22,
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("8")]
            Item8,
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("7")]
            Item7,
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("5")]
            Item5,
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("4")]
            Item4,
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("3")]
            Item3,
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("0")]
            Item0,
            /// <remarks/>
            zw,
            /// <remarks/>
            oo,
            /// <remarks/>
            np,
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
        public class JPKFakturaWierszCtrl {
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
            public string LiczbaWierszyFaktur {
                get {
                    return this.liczbaWierszyFakturField;
                }
                set {
                    this.liczbaWierszyFakturField = value;
                }
            }
            private string liczbaWierszyFakturField;
            
            /// <remarks/>
            public decimal WartoscWierszyFaktur {
                get {
                    return this.wartoscWierszyFakturField;
                }
                set {
                    this.wartoscWierszyFakturField = value;
                }
            }
            private decimal wartoscWierszyFakturField;
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
        public class JPKZamowienie {
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_2AZ {
                get {
                    return this.p_2AZField;
                }
                set {
                    this.p_2AZField = value;
                }
            }
            private string p_2AZField;
            
            /// <remarks/>
            public decimal WartoscZamowienia {
                get {
                    return this.wartoscZamowieniaField;
                }
                set {
                    this.wartoscZamowieniaField = value;
                }
            }
            private decimal wartoscZamowieniaField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("ZamowienieWiersz")]
            public JPKZamowienieZamowienieWiersz[] ZamowienieWiersz {
                get {
                    return this.zamowienieWierszField;
                }
                set {
                    this.zamowienieWierszField = value;
                }
            }
            private JPKZamowienieZamowienieWiersz[] zamowienieWierszField;
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
        public class JPKZamowienieZamowienieWiersz {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_7Z {
                get {
                    return this.p_7ZField;
                }
                set {
                    this.p_7ZField = value;
                }
            }
            private string p_7ZField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_8AZ {
                get {
                    return this.p_8AZField;
                }
                set {
                    this.p_8AZField = value;
                }
            }
            private string p_8AZField;
            
            /// <remarks/>
            public decimal P_8BZ {
                get {
                    return this.p_8BZField;
                }
                set {
                    this.p_8BZField = value;
                }
            }
            private decimal p_8BZField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_8BZSpecified {
                get {
                    return this.p_8BZFieldSpecified;
                }
                set {
                    this.p_8BZFieldSpecified = value;
                }
            }
            private bool p_8BZFieldSpecified;
            
            /// <remarks/>
            public decimal P_9AZ {
                get {
                    return this.p_9AZField;
                }
                set {
                    this.p_9AZField = value;
                }
            }
            private decimal p_9AZField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_9AZSpecified {
                get {
                    return this.p_9AZFieldSpecified;
                }
                set {
                    this.p_9AZFieldSpecified = value;
                }
            }
            private bool p_9AZFieldSpecified;
            
            /// <remarks/>
            public decimal P_11NettoZ {
                get {
                    return this.p_11NettoZField;
                }
                set {
                    this.p_11NettoZField = value;
                }
            }
            private decimal p_11NettoZField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_11NettoZSpecified {
                get {
                    return this.p_11NettoZFieldSpecified;
                }
                set {
                    this.p_11NettoZFieldSpecified = value;
                }
            }
            private bool p_11NettoZFieldSpecified;
            
            /// <remarks/>
            public decimal P_11VatZ {
                get {
                    return this.p_11VatZField;
                }
                set {
                    this.p_11VatZField = value;
                }
            }
            private decimal p_11VatZField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_11VatZSpecified {
                get {
                    return this.p_11VatZFieldSpecified;
                }
                set {
                    this.p_11VatZFieldSpecified = value;
                }
            }
            private bool p_11VatZFieldSpecified;
            
            /// <remarks/>
            public JPKZamowienieZamowienieWierszP_12Z P_12Z {
                get {
                    return this.p_12ZField;
                }
                set {
                    this.p_12ZField = value;
                }
            }
            private JPKZamowienieZamowienieWierszP_12Z p_12ZField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_12ZSpecified {
                get {
                    return this.p_12ZFieldSpecified;
                }
                set {
                    this.p_12ZFieldSpecified = value;
                }
            }
            private bool p_12ZFieldSpecified;
            
            /// <remarks/>
            public decimal P_12Z_XII {
                get {
                    return this.p_12Z_XIIField;
                }
                set {
                    this.p_12Z_XIIField = value;
                }
            }
            private decimal p_12Z_XIIField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_12Z_XIISpecified {
                get {
                    return this.p_12Z_XIIFieldSpecified;
                }
                set {
                    this.p_12Z_XIIFieldSpecified = value;
                }
            }
            private bool p_12Z_XIIFieldSpecified;
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
        public enum JPKZamowienieZamowienieWierszP_12Z {
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("23")]
            Item23,
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("22")]
            Item22,
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("8")]
            Item8,
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("7")]
            Item7,
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("5")]
            Item5,
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("4")]
            Item4,
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("3")]
            Item3,
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("0")]
            Item0,
            /// <remarks/>
            zw,
            /// <remarks/>
            oo,
            /// <remarks/>
            np,
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
        public class JPKZamowienieCtrl {
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
            public string LiczbaZamowien {
                get {
                    return this.liczbaZamowienField;
                }
                set {
                    this.liczbaZamowienField = value;
                }
            }
            private string liczbaZamowienField;
            
            /// <remarks/>
            public decimal WartoscZamowien {
                get {
                    return this.wartoscZamowienField;
                }
                set {
                    this.wartoscZamowienField = value;
                }
            }
            private decimal wartoscZamowienField;
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
        public enum JPKFakturaRodzajFaktury {
            
            /// <remarks/>
            VAT,
            
            /// <remarks/>
            KOREKTA,
            
            /// <remarks/>
            ZAL,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
        public enum TKodWaluty {
            /// <remarks/>
            AED,
            /// <remarks/>
            AFN,
            /// <remarks/>
            ALL,
            /// <remarks/>
            AMD,
            /// <remarks/>
            ANG,
            /// <remarks/>
            AOA,
            /// <remarks/>
            ARS,
            /// <remarks/>
            AUD,
            /// <remarks/>
            AWG,
            /// <remarks/>
            AZN,
            /// <remarks/>
            BAM,
            /// <remarks/>
            BBD,
            /// <remarks/>
            BDT,
            /// <remarks/>
            BGN,
            /// <remarks/>
            BHD,
            /// <remarks/>
            BIF,
            /// <remarks/>
            BMD,
            /// <remarks/>
            BND,
            /// <remarks/>
            BOB,
            /// <remarks/>
            BOV,
            /// <remarks/>
            BRL,
            /// <remarks/>
            BSD,
            /// <remarks/>
            BTN,
            /// <remarks/>
            BWP,
            /// <remarks/>
            BYN,
            /// <remarks/>
            BYR,
            /// <remarks/>
            BZD,
            /// <remarks/>
            CAD,
            /// <remarks/>
            CDF,
            /// <remarks/>
            CHE,
            /// <remarks/>
            CHF,
            /// <remarks/>
            CHW,
            /// <remarks/>
            CLF,
            /// <remarks/>
            CLP,
            /// <remarks/>
            CNY,
            /// <remarks/>
            COP,
            /// <remarks/>
            COU,
            /// <remarks/>
            CRC,
            /// <remarks/>
            CUC,
            /// <remarks/>
            CUP,
            /// <remarks/>
            CVE,
            /// <remarks/>
            CZK,
            /// <remarks/>
            DJF,
            /// <remarks/>
            DKK,
            /// <remarks/>
            DOP,
            /// <remarks/>
            DZD,
            /// <remarks/>
            EEK,
            /// <remarks/>
            EGP,
            /// <remarks/>
            ERN,
            /// <remarks/>
            ETB,
            /// <remarks/>
            EUR,
            /// <remarks/>
            FJD,
            /// <remarks/>
            FKP,
            /// <remarks/>
            GBP,
            /// <remarks/>
            GEL,
            /// <remarks/>
            GGP,
            /// <remarks/>
            GHS,
            /// <remarks/>
            GIP,
            /// <remarks/>
            GMD,
            /// <remarks/>
            GNF,
            /// <remarks/>
            GTQ,
            /// <remarks/>
            GWP,
            /// <remarks/>
            GYD,
            /// <remarks/>
            HKD,
            /// <remarks/>
            HNL,
            /// <remarks/>
            HRK,
            /// <remarks/>
            HTG,
            /// <remarks/>
            HUF,
            /// <remarks/>
            IDR,
            /// <remarks/>
            ILS,
            /// <remarks/>
            IMP,
            /// <remarks/>
            INR,
            /// <remarks/>
            IQD,
            /// <remarks/>
            IRR,
            /// <remarks/>
            ISK,
            /// <remarks/>
            JEP,
            /// <remarks/>
            JMD,
            /// <remarks/>
            JOD,
            /// <remarks/>
            JPY,
            /// <remarks/>
            KES,
            /// <remarks/>
            KGS,
            /// <remarks/>
            KHR,
            /// <remarks/>
            KMF,
            /// <remarks/>
            KPW,
            /// <remarks/>
            KRW,
            /// <remarks/>
            KWD,
            /// <remarks/>
            KYD,
            /// <remarks/>
            KZT,
            /// <remarks/>
            LAK,
            /// <remarks/>
            LBP,
            /// <remarks/>
            LKR,
            /// <remarks/>
            LRD,
            /// <remarks/>
            LSL,
            /// <remarks/>
            LTL,
            /// <remarks/>
            LVL,
            /// <remarks/>
            LYD,
            /// <remarks/>
            MAD,
            /// <remarks/>
            MDL,
            /// <remarks/>
            MGA,
            /// <remarks/>
            MKD,
            /// <remarks/>
            MMK,
            /// <remarks/>
            MNT,
            /// <remarks/>
            MOP,
            /// <remarks/>
            MRO,
            /// <remarks/>
            MRU,
            /// <remarks/>
            MTL,
            /// <remarks/>
            MUR,
            /// <remarks/>
            MVR,
            /// <remarks/>
            MWK,
            /// <remarks/>
            MXN,
            /// <remarks/>
            MXV,
            /// <remarks/>
            MYR,
            /// <remarks/>
            MZN,
            /// <remarks/>
            NAD,
            /// <remarks/>
            NGN,
            /// <remarks/>
            NIO,
            /// <remarks/>
            NOK,
            /// <remarks/>
            NPR,
            /// <remarks/>
            NZD,
            /// <remarks/>
            OMR,
            /// <remarks/>
            PAB,
            /// <remarks/>
            PEN,
            /// <remarks/>
            PGK,
            /// <remarks/>
            PHP,
            /// <remarks/>
            PKR,
            /// <remarks/>
            PLN,
            /// <remarks/>
            PYG,
            /// <remarks/>
            QAR,
            /// <remarks/>
            RON,
            /// <remarks/>
            RSD,
            /// <remarks/>
            RUB,
            /// <remarks/>
            RWF,
            /// <remarks/>
            SAR,
            /// <remarks/>
            SBD,
            /// <remarks/>
            SCR,
            /// <remarks/>
            SDG,
            /// <remarks/>
            SEK,
            /// <remarks/>
            SGD,
            /// <remarks/>
            SHP,
            /// <remarks/>
            SLL,
            /// <remarks/>
            SOS,
            /// <remarks/>
            SRD,
            /// <remarks/>
            SSP,
            /// <remarks/>
            STD,
            /// <remarks/>
            STN,
            /// <remarks/>
            SVC,
            /// <remarks/>
            SYP,
            /// <remarks/>
            SZL,
            /// <remarks/>
            THB,
            /// <remarks/>
            TJS,
            /// <remarks/>
            TMT,
            /// <remarks/>
            TND,
            /// <remarks/>
            TOP,
            /// <remarks/>
            TRY,
            /// <remarks/>
            TTD,
            /// <remarks/>
            TWD,
            /// <remarks/>
            TZS,
            /// <remarks/>
            UAH,
            /// <remarks/>
            UGX,
            /// <remarks/>
            USD,
            /// <remarks/>
            USN,
            /// <remarks/>
            USS,
            /// <remarks/>
            UYI,
            /// <remarks/>
            UYU,
            /// <remarks/>
            UYW,
            /// <remarks/>
            UZS,
            /// <remarks/>
            VEF,
            /// <remarks/>
            VES,
            /// <remarks/>
            VND,
            /// <remarks/>
            VUV,
            /// <remarks/>
            WST,
            /// <remarks/>
            XAF,
            /// <remarks/>
            XAG,
            /// <remarks/>
            XAU,
            /// <remarks/>
            XBA,
            /// <remarks/>
            XBB,
            /// <remarks/>
            XBC,
            /// <remarks/>
            XBD,
            /// <remarks/>
            XCD,
            /// <remarks/>
            XDR,
            /// <remarks/>
            XFU,
            /// <remarks/>
            XOF,
            /// <remarks/>
            XPD,
            /// <remarks/>
            XPF,
            /// <remarks/>
            XPT,
            /// <remarks/>
            XSU,
            /// <remarks/>
            XUA,
            /// <remarks/>
            XXX,
            /// <remarks/>
            YER,
            /// <remarks/>
            ZAR,
            /// <remarks/>
            ZMW,
            /// <remarks/>
            ZWL,
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
        public enum TKodyKrajowUE {
            /// <remarks/>
            AT,
            /// <remarks/>
            BE,
            /// <remarks/>
            BG,
            /// <remarks/>
            CY,
            /// <remarks/>
            CZ,
            /// <remarks/>
            DK,
            /// <remarks/>
            EE,
            /// <remarks/>
            FI,
            /// <remarks/>
            FR,
            /// <remarks/>
            DE,
            /// <remarks/>
            EL,
            /// <remarks/>
            HR,
            /// <remarks/>
            HU,
            /// <remarks/>
            IE,
            /// <remarks/>
            IT,
            /// <remarks/>
            LV,
            /// <remarks/>
            LT,
            /// <remarks/>
            LU,
            /// <remarks/>
            MT,
            /// <remarks/>
            NL,
            /// <remarks/>
            PL,
            /// <remarks/>
            PT,
            /// <remarks/>
            RO,
            /// <remarks/>
            SK,
            /// <remarks/>
            SI,
            /// <remarks/>
            ES,
            /// <remarks/>
            SE,
            /// <remarks/>
            GB,
            /// <remarks/>
            XI,
    }

    #region IDocXmlValidationObject Members

    public virtual string GetXmlNodeIdentifier(System.Xml.XmlNode node) {
            
            for (System.Xml.XmlNode n = node; n != null; n = n.ParentNode) {
                if (n.LocalName == "Naglowek") {
                    return "Nagłówek JPK";
                } else if (n.LocalName == "Podmiot1") {
                    return "Dane firmy";
                } else if (n.LocalName == "Faktura") {
                    foreach (System.Xml.XmlNode cn in n.ChildNodes)
                        if (cn.LocalName == "P_2A")
                            return "Faktura " + cn.InnerXml;

                    break;
                }
                else if (n.LocalName == "FakturaCtrl") {
                    return "Sumy kontrolne dla faktur";

                }
                else if (n.LocalName == "FakturaWiersz") {
                    foreach (System.Xml.XmlNode cn in n.ChildNodes)
                        if(cn.LocalName == "P_2B")
                            return "Pozycje faktury " + cn.InnerXml;

                    break;
                }
                else if (n.LocalName == "FakturaWierszCtrl") {
                    return "Sumy kontrolne dla wierszy faktur";

                }
                else if (n.LocalName == "Zamowienie") {
                    foreach (System.Xml.XmlNode cn in n.ChildNodes)
                        if (cn.LocalName == "P_2AZ")
                            return "Zamówienie " + cn.InnerXml;

                    break;
                }
                else if (n.LocalName == "ZamowienieCtrl") {
                    return "Sumy kontrolne dla zamówień lub umów";

                }
            }
            return "";
        }

    #endregion

        public override bool LoadData(System.Data.DataSet data ) {

            this.Naglowek = new JPKNaglowek();

            foreach (System.Data.DataRow r in data.Tables[0].Rows) {
                this.Naglowek.KodFormularza = new TNaglowekKodFormularza();
                this.Naglowek.KodFormularza.wersjaSchemy = "1-0";
                
                try {
                    this.Naglowek.KodFormularza.Value = (EKodFormularza)Enum.Parse(typeof(EKodFormularza), JPKValueConverter.GetValueString(r, "KodFormularza"));
                } catch (Exception e) {
                    throw new Exception("Błąd dekodowania kodu formularza.", e);
                }

                this.Naglowek.KodFormularza.kodSystemowy = JPKValueConverter.GetValueString(r, "KodFormularza") + " (" + JPKValueConverter.GetValueString(r, "WariantFormularza") + ")";
                this.Naglowek.WariantFormularza = JPKValueConverter.GetValueSByte(r, "WariantFormularza");
                this.Naglowek.CelZlozenia = JPKValueConverter.GetValueSByte(r, "CelZlozenia");
                this.Naglowek.DataWytworzeniaJPK = JPKValueConverter.GetValueDateTime(r, "DataWytworzeniaJPK");
                this.Naglowek.DataOd = JPKValueConverter.GetValueDateTime(r, "DataOd");
                this.Naglowek.DataDo = JPKValueConverter.GetValueDateTime(r, "DataDo");
                
                try {
                    this.Naglowek.KodUrzedu = (pl.gov.briletec.StrukturyDanych_v5.TKodUS)System.Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v5.TKodUS), "Item" + JPKValueConverter.GetValueString(r, "KodUrzedu"));
                } catch (Exception e) {
                    throw new Exception("Błąd dekodowania kodu urzedu skarbowego.", e);
                }
            }

            this.Podmiot1 = new JPKPodmiot1();
            this.Podmiot1.IdentyfikatorPodmiotu = new TIdentyfikatorOsobyNiefizycznej1();
            foreach (System.Data.DataRow r in data.Tables[1].Rows) {
                string nip = r["NIP"] as string;
                if (nip != null && !string.IsNullOrEmpty(nip)) {
                    this.Podmiot1.IdentyfikatorPodmiotu.Item = nip;
                    this.Podmiot1.IdentyfikatorPodmiotu.ItemElementName = ItemChoiceType.NIP;
                } else {
                    string eu = r["EUPLVATID"] as string;
                    if (eu != null && !string.IsNullOrEmpty(eu)) {
                        this.Podmiot1.IdentyfikatorPodmiotu.Item = eu;
                        this.Podmiot1.IdentyfikatorPodmiotu.ItemElementName = ItemChoiceType.EUPLVATID;
                    } else {
                        string impl = r["IMPLVATID"] as string;
                        if (impl != null && !string.IsNullOrEmpty(impl)) {
                            this.Podmiot1.IdentyfikatorPodmiotu.Item = impl;
                            this.Podmiot1.IdentyfikatorPodmiotu.ItemElementName = ItemChoiceType.IMPLVATID;
                        }
                    }
                }
            
                this.Podmiot1.IdentyfikatorPodmiotu.PelnaNazwa = this.GetValueString(r, "PelnaNazwa");
            }

            this.Podmiot1.Item = LoadAdresPolski1v5(data.Tables[1]);

            System.Data.DataRow row = null;

            if (data.Tables[2].Rows.Count < 1) throw new Exception("Brak dokumentów w wybranym okresie");

            this.Faktura = new JPKFaktura[data.Tables[2].Rows.Count];
            for (int i = 0; i < this.Faktura.Length; ++i) {
                row = data.Tables[2].Rows[i];
                this.Faktura[i] = new JPKFaktura();

                try {
                    this.Faktura[i].KodWaluty = (TKodWaluty)Enum.Parse(typeof(TKodWaluty), this.GetValueString(row, "KodWaluty"));
                } catch (Exception e) {
                    throw new Exception("Błąd dekodowania pola 'KodWaluty'.", e);
                }

                this.Faktura[i].P_1 = this.GetValueDateTime(row, "P_1");
                this.Faktura[i].P_2A = this.GetValueString(row, "P_2A");
                this.Faktura[i].P_3A = this.GetValueString(row, "P_3A");
                this.Faktura[i].P_3B = this.GetValueString(row, "P_3B");
                this.Faktura[i].P_3C = this.GetValueString(row, "P_3C");
                this.Faktura[i].P_3D = this.GetValueString(row, "P_3D");
                
                if (row["P_4A"] is string) {
                    try {
                        this.Faktura[i].P_4A = (TKodyKrajowUE)Enum.Parse(typeof(TKodyKrajowUE), this.GetValueString(row, "P_4A"));
                    } catch (Exception e) {
                        throw new Exception("Błąd dekodowania pola 'P_4A'.", e);
                    }
                    this.Faktura[i].P_4ASpecified = true;
                }
                
                this.Faktura[i].P_4B = this.GetValueString(row, "P_4B");

                if (row["P_5A"] is string) {
                    try {
                        this.Faktura[i].P_5A = (TKodyKrajowUE)Enum.Parse(typeof(TKodyKrajowUE), this.GetValueString(row, "P_5A"));
                    } catch (Exception e) {
                        throw new Exception("Błąd dekodowania pola 'P_5A'.", e);
                    }

                    this.Faktura[i].P_5ASpecified = true;
                }

                this.Faktura[i].P_5B = this.GetValueString(row, "P_5B");

                if (row["P_6"] is DateTime) {
                    this.Faktura[i].P_6 = this.GetValueDateTime(row, "P_6");
                    this.Faktura[i].P_6Specified = true;
                }

                this.Faktura[i].P_13_1 = this.GetValueDecimal(row, "P_13_1");
                this.Faktura[i].P_13_2 = this.GetValueDecimal(row, "P_13_2");
                this.Faktura[i].P_13_3 = this.GetValueDecimal(row, "P_13_3");
                this.Faktura[i].P_13_4 = this.GetValueDecimal(row, "P_13_4");
                this.Faktura[i].P_13_5 = this.GetValueDecimal(row, "P_13_5");

                if (row["P_13_6"] is decimal) {
                    this.Faktura[i].P_13_6 = this.GetValueDecimal(row, "P_13_6");
                    this.Faktura[i].P_13_6Specified = true;
                }
                if (row["P_13_7"] is decimal) {
                    this.Faktura[i].P_13_7 = this.GetValueDecimal(row, "P_13_7");
                    this.Faktura[i].P_13_7Specified = true;
                }

                this.Faktura[i].P_14_1 = this.GetValueDecimal(row, "P_14_1");

                if (row["P_14_1W"] is decimal) {
                    this.Faktura[i].P_14_1W = this.GetValueDecimal(row, "P_14_1W");
                    this.Faktura[i].P_14_1WSpecified = true;
                }

                this.Faktura[i].P_14_2 = this.GetValueDecimal(row, "P_14_2");

                if (row["P_14_2W"] is decimal) {
                    this.Faktura[i].P_14_2W = this.GetValueDecimal(row, "P_14_2W");
                    this.Faktura[i].P_14_2WSpecified = true;
                }

                this.Faktura[i].P_14_3 = this.GetValueDecimal(row, "P_14_3");

                if (row["P_14_3W"] is decimal) {
                    this.Faktura[i].P_14_3W = this.GetValueDecimal(row, "P_14_3W");
                    this.Faktura[i].P_14_3WSpecified = true;
                }

                this.Faktura[i].P_14_4 = this.GetValueDecimal(row, "P_14_4");

                if (row["P_14_4W"] is decimal) {
                    this.Faktura[i].P_14_4W = this.GetValueDecimal(row, "P_14_4W");
                    this.Faktura[i].P_14_4WSpecified = true;
                }

                if (row["P_14_5"] is decimal) {
                    this.Faktura[i].P_14_5 = this.GetValueDecimal(row, "P_14_5");
                    this.Faktura[i].P_14_5Specified = true;
                }
                this.Faktura[i].P_15 = this.GetValueDecimal(row, "P_15");

                this.Faktura[i].P_16 = this.GetValueBoolean(row, "P_16");
                this.Faktura[i].P_17 = this.GetValueBoolean(row, "P_17");
                this.Faktura[i].P_18 = this.GetValueBoolean(row, "P_18");
                this.Faktura[i].P_18A = this.GetValueBoolean(row, "P_18A");
                this.Faktura[i].P_19 = this.GetValueBoolean(row, "P_19");
                this.Faktura[i].P_19A = this.GetValueString(row, "P_19A");
                this.Faktura[i].P_19B = this.GetValueString(row, "P_19B");
                this.Faktura[i].P_19C = this.GetValueString(row, "P_19C");
                this.Faktura[i].P_20 = this.GetValueBoolean(row, "P_20");
                this.Faktura[i].P_20A = this.GetValueString(row, "P_20A");
                this.Faktura[i].P_20B = this.GetValueString(row, "P_20B");
                this.Faktura[i].P_21 = this.GetValueBoolean(row, "P_21");
                this.Faktura[i].P_21A = this.GetValueString(row, "P_21A");
                this.Faktura[i].P_21B = this.GetValueString(row, "P_21B");
                this.Faktura[i].P_21C = this.GetValueString(row, "P_21C");
                this.Faktura[i].P_22 = this.GetValueBoolean(row, "P_22");

                if (row["P_22A"] is DateTime) {
                    this.Faktura[i].P_22A = this.GetValueDateTime(row, "P_22A");
                    this.Faktura[i].P_22ASpecified = true;
                }

                this.Faktura[i].P_22B = this.GetValueString(row, "P_22B");
                this.Faktura[i].P_22C = this.GetValueString(row, "P_22C");
                this.Faktura[i].P_23 = this.GetValueBoolean(row, "P_23");
                this.Faktura[i].P_106E_2 = this.GetValueBoolean(row, "P_106E_2");
                this.Faktura[i].P_106E_3 = this.GetValueBoolean(row, "P_106E_3");
                this.Faktura[i].P_106E_3A = this.GetValueString(row, "P_106E_3A");

                try {
                    this.Faktura[i].RodzajFaktury = (JPKFakturaRodzajFaktury)Enum.Parse(typeof(JPKFakturaRodzajFaktury), this.GetValueString(row, "RodzajFaktury"));
                } catch (Exception e) {
                    throw new Exception("Błąd dekodowania pola 'RodzajFaktury'.", e);
                }

                this.Faktura[i].PrzyczynaKorekty = this.GetValueString(row, "PrzyczynaKorekty");
                this.Faktura[i].NrFaKorygowanej = this.GetValueString(row, "NrFaKorygowanej");
                this.Faktura[i].OkresFaKorygowanej = this.GetValueString(row, "OkresFaKorygowanej");
                this.Faktura[i].NrFaZaliczkowej = this.GetValueString(row, "NrFaZaliczkowej");
            }

            if (data.Tables[3].Rows.Count > 0) {
                this.FakturaCtrl = new JPKFakturaCtrl();
                row = data.Tables[3].Rows[0];
                this.FakturaCtrl.LiczbaFaktur = this.GetValueString(row, "LiczbaFaktur");
                this.FakturaCtrl.WartoscFaktur = this.GetValueDecimal(row, "WartoscFaktur");
            }

            this.FakturaWiersz = new JPKFakturaWiersz[data.Tables[4].Rows.Count];
            for (int i = 0; i < this.FakturaWiersz.Length; ++i) {
                row = data.Tables[4].Rows[i];

                this.FakturaWiersz[i] = new JPKFakturaWiersz();
                this.FakturaWiersz[i].P_2B = this.GetValueString(row, "P_2B");
                this.FakturaWiersz[i].P_7 = this.GetValueString(row, "P_7");
                this.FakturaWiersz[i].P_8A = this.GetValueString(row, "P_8A");

                if (row["P_8B"] is decimal) {
                    this.FakturaWiersz[i].P_8B = this.GetValueDecimal(row, "P_8B");
                    this.FakturaWiersz[i].P_8BSpecified = true;
                }

                if (row["P_9A"] is decimal) {
                    this.FakturaWiersz[i].P_9A = this.GetValueDecimal(row, "P_9A");
                    this.FakturaWiersz[i].P_9ASpecified = true;
                }

                if (row["P_9B"] is decimal) {
                    this.FakturaWiersz[i].P_9B = this.GetValueDecimal(row, "P_9B");
                    this.FakturaWiersz[i].P_9BSpecified = true;
                }

                if (row["P_10"] is decimal) {
                    this.FakturaWiersz[i].P_10 = this.GetValueDecimal(row, "P_10");
                    this.FakturaWiersz[i].P_10Specified = true;
                }

                if (row["P_11"] is decimal) {
                    this.FakturaWiersz[i].P_11 = this.GetValueDecimal(row, "P_11");
                    this.FakturaWiersz[i].P_11Specified = true;
                }

                if (row["P_11A"] is decimal) {
                    this.FakturaWiersz[i].P_11A = this.GetValueDecimal(row, "P_11A");
                    this.FakturaWiersz[i].P_11ASpecified = true;
                }

                try {
                    string v = this.GetValueString(row, "P_12");
                    if (!string.IsNullOrEmpty(v)) {
                        if (v == "zw") {
                            this.FakturaWiersz[i].P_12 = JPKFakturaWierszP_12.zw;
                            this.FakturaWiersz[i].P_12Specified = true;
                        } else if (v == "oo") {
                            this.FakturaWiersz[i].P_12 = JPKFakturaWierszP_12.oo;
                            this.FakturaWiersz[i].P_12Specified = true;
                        } else if (v == "np") {
                            this.FakturaWiersz[i].P_12 = JPKFakturaWierszP_12.np;
                            this.FakturaWiersz[i].P_12Specified = true;
                        } else {
                            this.FakturaWiersz[i].P_12 = (JPKFakturaWierszP_12)Enum.Parse(typeof(JPKFakturaWierszP_12), "Item" + v);
                            this.FakturaWiersz[i].P_12Specified = true;
                        }
                    }
                } catch (Exception e) {
                    throw new Exception("Błąd dekodowania pola 'P_12'.", e);
                }

                if (row["P_12_XII"] is decimal) {
                    this.FakturaWiersz[i].P_12_XII = this.GetValueDecimal(row, "P_12_XII");
                    this.FakturaWiersz[i].P_12_XIISpecified = true;
                }
            }

            if (data.Tables[5].Rows.Count > 0) {
                this.FakturaWierszCtrl = new JPKFakturaWierszCtrl();
                row = data.Tables[5].Rows[0];
                this.FakturaWierszCtrl.LiczbaWierszyFaktur = this.GetValueString(row, "LiczbaWierszyFaktur");
                this.FakturaWierszCtrl.WartoscWierszyFaktur = this.GetValueDecimal(row, "WartoscWierszyFaktur");
            }

            if (data.Tables.Count > 6 && data.Tables[6].Rows.Count > 0) {
                System.Collections.Generic.List<JPKZamowienie> zamowienieList = new System.Collections.Generic.List<JPKZamowienie>();
                System.Collections.Generic.List<JPKZamowienieZamowienieWiersz> wierszList = new System.Collections.Generic.List<JPKZamowienieZamowienieWiersz>();
                string docId = "";
                JPKZamowienie o = null;
                foreach (System.Data.DataRow r in data.Tables[6].Rows) {
                    row = r;
                    if (o == null || docId != this.GetValueString(row, "P_2AZ")) {
                        if (o != null) {
                            o.ZamowienieWiersz = wierszList.ToArray();
                            zamowienieList.Add(o);
                        }

                        o = new JPKZamowienie();
                        wierszList = new System.Collections.Generic.List<JPKZamowienieZamowienieWiersz>();
                        docId = this.GetValueString(row, "P_2AZ");
                    }
                    o.P_2AZ = this.GetValueString(row, "P_2AZ");
                    o.WartoscZamowienia = this.GetValueDecimal(row, "WartoscZamowienia");

                    JPKZamowienieZamowienieWiersz w = new JPKZamowienieZamowienieWiersz();

                    w.P_7Z = this.GetValueString(row, "P_7Z");
                    w.P_8AZ = this.GetValueString(row, "P_8AZ");

                    if (row["P_8BZ"] is decimal) {
                        w.P_8BZ = this.GetValueDecimal(row, "P_8BZ");
                        w.P_8BZSpecified = true;
                    }

                    if (row["P_9AZ"] is decimal) {
                        w.P_9AZ = this.GetValueDecimal(row, "P_9AZ");
                        w.P_9AZSpecified = true;
                    }

                    if (row["P_11NettoZ"] is decimal) {
                        w.P_11NettoZ = this.GetValueDecimal(row, "P_11NettoZ");
                        w.P_11NettoZSpecified = true;
                    }

                    if (row["P_11VatZ"] is decimal) {
                        w.P_11VatZ = this.GetValueDecimal(row, "P_11VatZ");
                        w.P_11VatZSpecified = true;
                    }

                    try {
                        string v = this.GetValueString(row, "P_12Z");
                        if (!string.IsNullOrEmpty(v)) {
                            if (v == "zw") {
                                w.P_12Z = JPKZamowienieZamowienieWierszP_12Z.zw;
                                w.P_12ZSpecified = true;
                            } else if (v == "oo") {
                                w.P_12Z = JPKZamowienieZamowienieWierszP_12Z.oo;
                                w.P_12ZSpecified = true;
                            } else if (v == "np") {
                                w.P_12Z = JPKZamowienieZamowienieWierszP_12Z.np;
                                w.P_12ZSpecified = true;
                            } else {
                                w.P_12Z = (JPKZamowienieZamowienieWierszP_12Z)Enum.Parse(typeof(JPKZamowienieZamowienieWierszP_12Z), "Item" + v);
                                w.P_12ZSpecified = true;
                            }
                        }
                    } catch (Exception e) {
                        throw new Exception("Błąd dekodowania pola 'P_12Z'.", e);
                    }

                    if (row["P_12Z_XII"] is decimal) {
                        w.P_12Z_XII = this.GetValueDecimal(row, "P_12Z_XII");
                        w.P_12Z_XIISpecified = true;
                    }

                    wierszList.Add(w);
                }

                if (o != null) {
                    o.ZamowienieWiersz = wierszList.ToArray();
                    zamowienieList.Add(o);
                }

                this.Zamowienie = zamowienieList.ToArray();
            }

            if (data.Tables.Count > 7 && data.Tables[7].Rows.Count > 0) {
                this.ZamowienieCtrl = new JPKZamowienieCtrl();
                row = data.Tables[7].Rows[0];
                this.ZamowienieCtrl.LiczbaZamowien = this.GetValueString(row, "LiczbaZamowien");
                this.ZamowienieCtrl.WartoscZamowien = this.GetValueDecimal(row, "WartoscZamowien");
            }

            return false;

        }

        public override void Merge(JPKBase jpk) {
            if (!(jpk is JPK_FA_v4)) throw new Exception("Nieprawidłowy typ pliku JPK do połączenia");
            JPK_FA_v4 j = jpk as JPK_FA_v4;

            JPKFaktura[] newFakturas = new JPKFaktura[this.Faktura.Length + j.Faktura.Length];
            int i;
            for (i = 0; i < this.Faktura.Length; ++i) {
                newFakturas[i] = this.Faktura[i];
            }
            foreach (JPKFaktura f in j.Faktura) {
                JPKFaktura nf = new JPKFaktura();
                nf.KodWaluty = f.KodWaluty;
                nf.NrFaKorygowanej = f.NrFaKorygowanej;
                nf.OkresFaKorygowanej = f.OkresFaKorygowanej;
                nf.PrzyczynaKorekty = f.PrzyczynaKorekty;
                nf.NrFaZaliczkowej = f.NrFaZaliczkowej;
                nf.RodzajFaktury = f.RodzajFaktury;
                nf.P_1 = f.P_1;
                nf.P_2A = f.P_2A;
                nf.P_3A = f.P_3A;
                nf.P_3B = f.P_3B;
                nf.P_3C = f.P_3C;
                nf.P_3D = f.P_3D;
                nf.P_4A = f.P_4A;
                nf.P_4ASpecified = f.P_4ASpecified;
                nf.P_4B = f.P_4B;
                nf.P_5A = f.P_5A;
                nf.P_5ASpecified = f.P_5ASpecified;
                nf.P_5B = f.P_5B;
                nf.P_6 = f.P_6;
                nf.P_6Specified = f.P_6Specified;
                nf.P_13_1 = f.P_13_1;
                nf.P_13_2 = f.P_13_2;
                nf.P_13_3 = f.P_13_3;
                nf.P_13_4 = f.P_13_4;
                nf.P_13_5 = f.P_13_5;
                nf.P_13_6 = f.P_13_6;
                nf.P_13_6Specified = f.P_13_6Specified;
                nf.P_13_7 = f.P_13_7;
                nf.P_13_7Specified = f.P_13_7Specified;
                nf.P_14_1 = f.P_14_1;
                nf.P_14_1W = f.P_14_1W;
                nf.P_14_1WSpecified = f.P_14_1WSpecified;
                nf.P_14_2 = f.P_14_2;
                nf.P_14_2W = f.P_14_2W;
                nf.P_14_2WSpecified = f.P_14_2WSpecified;
                nf.P_14_3 = f.P_14_3;
                nf.P_14_3W = f.P_14_3W;
                nf.P_14_3WSpecified = f.P_14_3WSpecified;
                nf.P_14_4 = f.P_14_4;
                nf.P_14_4W = f.P_14_4W;
                nf.P_14_4WSpecified = f.P_14_4WSpecified;
                nf.P_14_5 = f.P_14_5;
                nf.P_14_5Specified = f.P_14_5Specified;
                nf.P_15 = f.P_15;
                nf.P_16 = f.P_16;
                nf.P_17 = f.P_17;
                nf.P_18 = f.P_18;
                nf.P_18A = f.P_18A;
                nf.P_19 = f.P_19;
                nf.P_19A = f.P_19A;
                nf.P_19B = f.P_19B;
                nf.P_19C = f.P_19C;
                nf.P_20 = f.P_20;
                nf.P_20A = f.P_20A;
                nf.P_20B = f.P_20B;
                nf.P_21 = f.P_21;
                nf.P_21A = f.P_21A;
                nf.P_21B = f.P_21B;
                nf.P_21C = f.P_21C;
                nf.P_22 = f.P_22;
                nf.P_22A = f.P_22A;
                nf.P_22ASpecified = f.P_22ASpecified;
                nf.P_22B = f.P_22B;
                nf.P_22C = f.P_22C;
                nf.P_23 = f.P_23;
                nf.P_106E_2 = f.P_106E_2;
                nf.P_106E_3 = f.P_106E_3;
                nf.P_106E_3A = f.P_106E_3A;
                newFakturas[i++] = nf;
            }
            this.Faktura = newFakturas;
            if (this.Faktura != null && this.Faktura.Length > 0) {
                if (this.FakturaCtrl == null)
                    this.FakturaCtrl = new JPKFakturaCtrl();
                this.FakturaCtrl.LiczbaFaktur = (Convert.ToInt64(this.FakturaCtrl.LiczbaFaktur) + Convert.ToInt64(j.FakturaCtrl.LiczbaFaktur)).ToString();
                this.FakturaCtrl.WartoscFaktur += j.FakturaCtrl.WartoscFaktur;
            }


            JPKFakturaWiersz[] newFakturasWiersz = new JPKFakturaWiersz[this.FakturaWiersz.Length + j.FakturaWiersz.Length];
            for (i = 0; i < this.FakturaWiersz.Length; ++i) {
                newFakturasWiersz[i] = this.FakturaWiersz[i];
            }
            foreach (JPKFakturaWiersz f in j.FakturaWiersz) {
                JPKFakturaWiersz nf = new JPKFakturaWiersz();
                nf.P_2B = f.P_2B;
                nf.P_7 = f.P_7;
                nf.P_8A = f.P_8A;
                nf.P_8B = f.P_8B;
                nf.P_8BSpecified = f.P_8BSpecified;
                nf.P_9A = f.P_9A;
                nf.P_9ASpecified = f.P_9ASpecified;
                nf.P_9B = f.P_9B;
                nf.P_9BSpecified = f.P_9BSpecified;
                nf.P_10 = f.P_10;
                nf.P_10Specified = f.P_10Specified;
                nf.P_11 = f.P_11;
                nf.P_11Specified = f.P_11Specified;
                nf.P_11A = f.P_11A;
                nf.P_11ASpecified = f.P_11ASpecified;
                nf.P_12 = f.P_12;
                nf.P_12Specified = f.P_12Specified;
                nf.P_12_XII = f.P_12_XII;
                nf.P_12_XIISpecified = f.P_12_XIISpecified;
                newFakturasWiersz[i++] = nf;
            }
            this.FakturaWiersz = newFakturasWiersz;
            if (this.FakturaWiersz != null && this.FakturaWiersz.Length > 0) {
                if (this.FakturaWierszCtrl == null)
                    this.FakturaWierszCtrl = new JPKFakturaWierszCtrl();
                this.FakturaWierszCtrl.LiczbaWierszyFaktur = (Convert.ToInt64(this.FakturaWierszCtrl.LiczbaWierszyFaktur) + Convert.ToInt64(j.FakturaWierszCtrl.LiczbaWierszyFaktur)).ToString();
                this.FakturaWierszCtrl.WartoscWierszyFaktur += j.FakturaWierszCtrl.WartoscWierszyFaktur;
            }
        }

        public override void RecalculateSummary() {
            int n = 0;
            decimal sum = 0;
            foreach (JPKFaktura f in this.Faktura) {
                ++n;
                sum += f.P_15;
            }
            if (n > 0) {
                if (this.FakturaCtrl == null) this.FakturaCtrl = new JPKFakturaCtrl();
                this.FakturaCtrl.LiczbaFaktur = n.ToString();
                this.FakturaCtrl.WartoscFaktur = sum;
            } else if (this.FakturaCtrl != null) {
                this.FakturaCtrl = null;
            }

            n = 0;
            sum = 0;
            foreach (JPKFakturaWiersz f in this.FakturaWiersz) {
                ++n;
                if (f.P_11Specified)
                    sum += f.P_11;
            }
            if (n > 0) {
                if (this.FakturaWierszCtrl == null) this.FakturaWierszCtrl = new JPKFakturaWierszCtrl();
                this.FakturaWierszCtrl.LiczbaWierszyFaktur = n.ToString();
                this.FakturaWierszCtrl.WartoscWierszyFaktur = sum;
            } else if (this.FakturaWierszCtrl != null) {
                this.FakturaWierszCtrl = null;
            }
        }

    }
}
