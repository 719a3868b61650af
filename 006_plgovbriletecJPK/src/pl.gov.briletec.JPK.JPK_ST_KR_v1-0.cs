namespace pl.gov.briletec.JPK {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/04/24/04242/")]
    [System.Xml.Serialization.XmlRootAttribute("JPK", Namespace="http://jpk.mf.gov.pl/wzor/2024/04/24/04242/", IsNullable=false)]
    public class JPK_ST_KR_v1 : JPKBase2, pl.gov.briletec.IDocXmlValidationObject {
        
        public const string NAMESPACE = "http://jpk.mf.gov.pl/wzor/2024/04/24/04242/";
        
        private TNaglowek naglowekField;
        
        private JPKPodmiot1 podmiot1Field;
        
        private JPKST_KR[] sT_KRField;
        
        public override JPKNaglowekInfo NaglowekInfo {
            get {
                JPKNaglowekInfo info = new JPKNaglowekInfo();

                info.KodFormularza = this.Naglowek.KodFormularza;
                info.CelZlozenia = this.Naglowek.CelZlozenia;
                info.WariantFormularza = this.Naglowek.WariantFormularza;
                info.DataOd = this.Naglowek.RokDataOd;
                info.DataDo = this.Naglowek.RokDataDo;
                info.Podmiot1NIP = this.Podmiot1.IdentyfikatorPodmiotu.NIP;

                return info;
            }
        }
        
        public static pl.gov.briletec.ShemaNamespaceInfo XSD { get; } = new pl.gov.briletec.ShemaNamespaceInfo("http://jpk.mf.gov.pl/wzor/2024/04/24/04242/", 
                                                         "pl.gov.mf.JPK.XSD.Schemat_JPK_ST_KR(1)_v1-0.xsd");
        
        public JPK_ST_KR_v1() : 
                base() {
            this.XmlShemaNamespaces.Add(XSD);
            this.XmlShemaNamespaces.Add(pl.gov.briletec.ShemaNamespaceInfo.StrukturyDanych_v10_0E);
        }
        
        public override bool LoadData(System.Data.DataSet data) {
            this.Naglowek = new TNaglowek();
            foreach (System.Data.DataRow dsRow in data.Tables[0].Rows) {
                JPKValueConverter rr = new JPKValueConverter(dsRow);

                this.Naglowek.KodFormularza = new TNaglowekKodFormularza();
                try {
                    this.Naglowek.KodFormularza.Value = EKodFormularza.JPK_ST_KR;
                } catch (Exception idiotException) {
                    throw new Exception(@"Błąd dekodowania kodu formularza.", idiotException);
                }
                this.Naglowek.KodFormularza.kodSystemowy = rr.GetValueString(@"KodFormularza") + @" (" + rr.GetValueString(@"WariantFormularza") + @")";
                this.Naglowek.KodFormularza.wersjaSchemy = rr.GetValueString(@"WersjaSchemy");
                this.Naglowek.WariantFormularza = rr.GetValueSByte(@"WariantFormularza");
                this.Naglowek.CelZlozenia = rr.GetValueSByte(@"CelZlozenia");
                this.Naglowek.DataWytworzeniaJPK = rr.GetValueDateTime(@"DataWytworzeniaJPK");
                this.Naglowek.RokDataOd = rr.GetValueDateTime(@"RokDataOd");
                this.Naglowek.RokDataDo = rr.GetValueDateTime(@"RokDataDo");
                this.Naglowek.RokPdDataOd = rr.GetValueDateTimeString(@"RokPdDataOd");
                this.Naglowek.RokPdDataDo = rr.GetValueDateTimeString(@"RokPdDataDo");
                try {
                    this.Naglowek.DomyslnyKodWaluty = rr.GetValueEnum<TKodWaluty>(@"DomyslnyKodWaluty");
                } catch (Exception idiotException) {
                    throw new Exception(@"Błąd dekodowania kodu waluty.", idiotException);
                }
                try {
                    this.Naglowek.KodUrzedu = rr.GetValueEnum<pl.gov.briletec.KodyUrzedowSkarbowych_v8.TKodUS>(@"KodUrzedu", @"Item");
                } catch (Exception idiotException) {
                    throw new Exception(@"Błąd dekodowania kodu urzędu skarbowego.", idiotException);
                }
            }
            this.Podmiot1 = new JPKPodmiot1();
            foreach (System.Data.DataRow dsRow in data.Tables[1].Rows) {
                JPKValueConverter rr = new JPKValueConverter(dsRow);

                this.Podmiot1.IdentyfikatorPodmiotu = new pl.gov.briletec.StrukturyDanych_v10.TIdentyfikatorOsobyNiefizycznej();
                this.Podmiot1.IdentyfikatorPodmiotu.NIP = rr.GetValueString(@"NIP");
                this.Podmiot1.IdentyfikatorPodmiotu.PelnaNazwa = rr.GetValueString(@"PelnaNazwa");
                this.Podmiot1.IdentyfikatorPodmiotu.REGON = rr.GetValueString(@"REGON");
                pl.gov.briletec.StrukturyDanych_v10.TAdresPolski1 ap = new pl.gov.briletec.StrukturyDanych_v10.TAdresPolski1();
                ap.Gmina = rr.GetValueString(@"Gmina");
                try {
                    ap.KodKraju = rr.GetValueEnum<pl.gov.briletec.StrukturyDanych_v10.TKodKraju>(@"KodKraju");
                } catch (Exception idiotException) {
                    throw new Exception(@"Błąd dekodowania kodu urzędu skarbowego.", idiotException);
                }
                ap.KodPocztowy = rr.GetValueString(@"KodPocztowy");
                ap.Miejscowosc = rr.GetValueString(@"Miejscowosc");
                ap.NrDomu = rr.GetValueString(@"NrDomu");
                if(!rr.IsNullOrEmpty(@"NrLokalu"))
                    ap.NrLokalu = rr.GetValueString(@"NrLokalu");
                ap.Powiat = rr.GetValueString(@"Powiat");
                if(!rr.IsNullOrEmpty(@"Ulica"))
                    ap.Ulica = rr.GetValueString(@"Ulica");
                ap.Wojewodztwo = rr.GetValueString(@"Wojewodztwo");
                this.Podmiot1.Adres = new JPKPodmiot1Adres();
                this.Podmiot1.Adres.Item = ap;
            }

            this.ST_KR = new JPKST_KR[data.Tables[2].Rows.Count];
            for(int j = 0; j < this.ST_KR.Length; j++) {
                JPKValueConverter rr = new JPKValueConverter(data.Tables[2].Rows[j]);
                this.ST_KR[j] = new JPKST_KR();
                this.ST_KR[j].E_1 = rr.GetValueString(@"E_1");
                this.ST_KR[j].E_2 = rr.GetValueDateTimeString(@"E_2");
                this.ST_KR[j].E_3 = rr.GetValueDateTimeString(@"E_3");
                this.ST_KR[j].E_4 = rr.GetValueDateTime(@"E_4");
                this.ST_KR[j].E_5 = rr.GetValueString(@"E_5");
                try {
                    this.ST_KR[j].E_6 = rr.GetValueEnum<TNabycia>(@"E_6");
                } catch (Exception idiotException) {
                    throw new Exception(@"Błąd dekodowania kodu Nabycia.", idiotException);
                }
                this.ST_KR[j].E_7 = rr.GetValueString(@"E_7");
                this.ST_KR[j].E_8 = rr.GetValueString(@"E_8");
                try {
                    this.ST_KR[j].E_9_1 = rr.GetValueEnum<TMetodaAmoryzacji>(@"E_9_1");
                } catch (Exception idiotException) {
                    throw new Exception(@"Błąd dekodowania metody amortyzacji.", idiotException);
                }
                if (!rr.IsNullOrEmpty(@"E_9_2")) {
                    try {
                        this.ST_KR[j].E_9_2 = rr.GetValueEnum<TMetodaAmoryzacji>(@"E_9_2");
                        this.ST_KR[j].E_9_2Specified = true;
                    } catch (Exception idiotException) {
                        throw new Exception(@"Błąd dekodowania metody amortyzacji.", idiotException);
                    }
                }
                if (!rr.IsNullOrEmpty(@"E_9_3")) {
                    try {
                        this.ST_KR[j].E_9_3 = rr.GetValueEnum<TMetodaAmoryzacji>(@"E_9_3");
                        this.ST_KR[j].E_9_3Specified = true;
                    } catch (Exception idiotException) {
                        throw new Exception(@"Błąd dekodowania metody amortyzacji.", idiotException);
                    }
                }
                this.ST_KR[j].E_10A = rr.GetValueDecimal(@"E_10A");
                this.ST_KR[j].E_10B = rr.GetValueDecimal(@"E_10B");
                if (!rr.IsNull(@"E_11")) {
                    this.ST_KR[j].E_11 = rr.GetValueDecimal(@"E_11");
                    this.ST_KR[j].E_11Specified = true;
                }
                this.ST_KR[j].E_12 = rr.GetValueDecimal(@"E_12");
                if (!rr.IsNull(@"E_13")) {
                    this.ST_KR[j].E_13 = rr.GetValueDecimal(@"E_13");
                    this.ST_KR[j].E_13Specified = true;
                }
                if (!rr.IsNull(@"E_14")) {
                    this.ST_KR[j].E_14 = rr.GetValueDecimal(@"E_14");
                    this.ST_KR[j].E_14Specified = true;
                }
                if (!rr.IsNull(@"E_15")) {
                    this.ST_KR[j].E_15 = rr.GetValueDecimal(@"E_15");
                    this.ST_KR[j].E_15Specified = true;
                }
                if (!rr.IsNull(@"E_16")) {
                    this.ST_KR[j].E_16 = rr.GetValueDecimal(@"E_16");
                    this.ST_KR[j].E_16Specified = true;
                }
                try {
                    this.ST_KR[j].E_17 = rr.GetValueEnum<TOdpis>(@"E_17");
                } catch (Exception idiotException) {
                    throw new Exception(@"Błąd dekodowania metody amortyzacji.", idiotException);
                }
                if (!rr.IsNull(@"E_18")) {
                    this.ST_KR[j].E_18 = rr.GetValueDecimal(@"E_18");
                    this.ST_KR[j].E_18Specified = true;
                }
                this.ST_KR[j].E_19 = rr.GetValueDecimal(@"E_19");
                this.ST_KR[j].E_20 = rr.GetValueDecimal(@"E_20");
                this.ST_KR[j].E_21 = rr.GetValueDecimal(@"E_21");
                if (!rr.IsNull(@"E_22")) {
                    this.ST_KR[j].E_22 = rr.GetValueDecimal(@"E_22");
                    this.ST_KR[j].E_22Specified = true;
                }
                if (!rr.IsNull(@"E_23")) {
                    this.ST_KR[j].E_23 = rr.GetValueDecimal(@"E_23");
                    this.ST_KR[j].E_23Specified = true;
                }
                if (!rr.IsNull(@"E_24")) {
                    this.ST_KR[j].E_24 = rr.GetValueDecimal(@"E_24");
                    this.ST_KR[j].E_24Specified = true;
                }
                this.ST_KR[j].E_25A = rr.GetValueDecimal(@"E_25A");
                this.ST_KR[j].E_25B = rr.GetValueDecimal(@"E_25B");
                this.ST_KR[j].E_26 = rr.GetValueDecimal(@"E_26");
                this.ST_KR[j].E_27 = rr.GetValueDecimal(@"E_27");
                if (!rr.IsNull(@"E_28")) {
                    this.ST_KR[j].E_28 = rr.GetValueDateTime(@"E_28");
                    this.ST_KR[j].E_28Specified = true;
                }
                if (!rr.IsNullOrEmpty(@"E_29")) {
                    try {
                        this.ST_KR[j].E_29 = rr.GetValueEnum<TWykreslenie>(@"E_29");
                        this.ST_KR[j].E_29Specified = true;
                    } catch (Exception idiotException) {
                        throw new Exception(@"Błąd dekodowania metody amortyzacji.", idiotException);
                    }
                }
                this.ST_KR[j].E_30 = rr.GetValueString(@"E_30");

                if (!rr.IsNullOrEmpty(@"E_31"))
                    this.ST_KR[j].KSeF = new string[] { rr.GetValueString(@"E_31") };
                this.ST_KR[j].E_32 = rr.GetValueSByte(@"E_32");
            }
            return false;
        }

        public virtual string GetXmlNodeIdentifier(System.Xml.XmlNode node)
        {
            for (System.Xml.XmlNode n = node; n != null; n = n.ParentNode)
            {
                switch (n.LocalName)
                {
                    case "Naglowek": return "Nagłówek JPK";
                    case "Podmiot1": return "Dane firmy";
                    case "PZWartosc":
                        foreach (System.Xml.XmlNode nn in n.ChildNodes)
                            if (nn.LocalName == "NumerPZ")
                                return "Dok. PZ " + nn.InnerXml;
                        return node.LocalName;
                }
            }
            return node.LocalName;
        }


        public TNaglowek Naglowek {
            get {
                return this.naglowekField;
            }
            set {
                this.naglowekField = value;
            }
        }
        
        public JPKPodmiot1 Podmiot1 {
            get {
                return this.podmiot1Field;
            }
            set {
                this.podmiot1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ST_KR")]
        public JPKST_KR[] ST_KR {
            get {
                return this.sT_KRField;
            }
            set {
                this.sT_KRField = value;
            }
        }
        
        ///Nagłówek struktury
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/04/24/04242/")]
        public class TNaglowek {
            
            private TNaglowekKodFormularza kodFormularzaField;
            
            private sbyte wariantFormularzaField;
            
            private sbyte celZlozeniaField;
            
            private System.DateTime dataWytworzeniaJPKField;
            
            private System.DateTime rokDataOdField;
            
            private System.DateTime rokDataDoField;
            
            private string rokPdDataOdField;
            
            private string rokPdDataDoField;
            
            private TKodWaluty domyslnyKodWalutyField;
            
            private pl.gov.briletec.KodyUrzedowSkarbowych_v8.TKodUS kodUrzeduField;
            
            public TNaglowek() {
                this.domyslnyKodWalutyField = TKodWaluty.PLN;
            }
            
            public TNaglowekKodFormularza KodFormularza {
                get {
                    return this.kodFormularzaField;
                }
                set {
                    this.kodFormularzaField = value;
                }
            }
            
            public sbyte WariantFormularza {
                get {
                    return this.wariantFormularzaField;
                }
                set {
                    this.wariantFormularzaField = value;
                }
            }
            
            public sbyte CelZlozenia {
                get {
                    return this.celZlozeniaField;
                }
                set {
                    this.celZlozeniaField = value;
                }
            }
            
            public System.DateTime DataWytworzeniaJPK {
                get {
                    return this.dataWytworzeniaJPKField;
                }
                set {
                    this.dataWytworzeniaJPKField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime RokDataOd {
                get {
                    return this.rokDataOdField;
                }
                set {
                    this.rokDataOdField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime RokDataDo {
                get {
                    return this.rokDataDoField;
                }
                set {
                    this.rokDataDoField = value;
                }
            }
            
            public string RokPdDataOd {
                get {
                    return this.rokPdDataOdField;
                }
                set {
                    this.rokPdDataOdField = value;
                }
            }
            
            public string RokPdDataDo {
                get {
                    return this.rokPdDataDoField;
                }
                set {
                    this.rokPdDataDoField = value;
                }
            }
            
            public TKodWaluty DomyslnyKodWaluty {
                get {
                    return this.domyslnyKodWalutyField;
                }
                set {
                    this.domyslnyKodWalutyField = value;
                }
            }
            
            public pl.gov.briletec.KodyUrzedowSkarbowych_v8.TKodUS KodUrzedu {
                get {
                    return this.kodUrzeduField;
                }
                set {
                    this.kodUrzeduField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/04/24/04242/")]
        public class JPKPodmiot1 {
            
            private pl.gov.briletec.StrukturyDanych_v10.TIdentyfikatorOsobyNiefizycznej identyfikatorPodmiotuField;
            
            private JPKPodmiot1Adres adresField;
            
            public pl.gov.briletec.StrukturyDanych_v10.TIdentyfikatorOsobyNiefizycznej IdentyfikatorPodmiotu {
                get {
                    return this.identyfikatorPodmiotuField;
                }
                set {
                    this.identyfikatorPodmiotuField = value;
                }
            }
            
            public JPKPodmiot1Adres Adres {
                get {
                    return this.adresField;
                }
                set {
                    this.adresField = value;
                }
            }
        }
        
        ///Adres podmiotu
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/04/24/04242/")]
        public class JPKPodmiot1Adres {
            
            private object itemField;
            
            [System.Xml.Serialization.XmlElementAttribute("AdresPol", typeof(pl.gov.briletec.StrukturyDanych_v10.TAdresPolski1))]
            [System.Xml.Serialization.XmlElementAttribute("AdresZagr", typeof(pl.gov.briletec.StrukturyDanych_v10.TAdresZagraniczny))]
            public object Item {
                get {
                    return this.itemField;
                }
                set {
                    this.itemField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/04/24/04242/")]
        public class JPKST_KR {
            
            private string e_1Field;
            
            private string e_2Field;
            
            private string e_3Field;
            
            private System.DateTime e_4Field;
            
            private string e_5Field;
            
            private TNabycia e_6Field;
            
            private string e_7Field;
            
            private string e_8Field;
            
            private TMetodaAmoryzacji e_9_1Field;
            
            private TMetodaAmoryzacji e_9_2Field;
            
            private bool e_9_2FieldSpecified;
            
            private TMetodaAmoryzacji e_9_3Field;
            
            private bool e_9_3FieldSpecified;
            
            private decimal e_10AField;
            
            private decimal e_10BField;
            
            private decimal e_11Field;
            
            private bool e_11FieldSpecified;
            
            private decimal e_12Field;
            
            private decimal e_13Field;
            
            private bool e_13FieldSpecified;
            
            private decimal e_14Field;
            
            private bool e_14FieldSpecified;
            
            private decimal e_15Field;
            
            private bool e_15FieldSpecified;
            
            private decimal e_16Field;
            
            private bool e_16FieldSpecified;
            
            private TOdpis e_17Field;
            
            private decimal e_18Field;
            
            private bool e_18FieldSpecified;
            
            private decimal e_19Field;
            
            private decimal e_20Field;
            
            private decimal e_21Field;
            
            private decimal e_22Field;
            
            private bool e_22FieldSpecified;
            
            private decimal e_23Field;
            
            private bool e_23FieldSpecified;
            
            private decimal e_24Field;
            
            private bool e_24FieldSpecified;
            
            private decimal e_25AField;
            
            private decimal e_25BField;
            
            private decimal e_26Field;
            
            private decimal e_27Field;
            
            private System.DateTime e_28Field;
            
            private bool e_28FieldSpecified;
            
            private TWykreslenie e_29Field;
            
            private bool e_29FieldSpecified;
            
            private string e_30Field;
            
            private string[] kSeFField;
            
            private sbyte e_32Field;

            public JPKST_KR() {
                this.e_32Field = ((sbyte)(2));
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string E_1 {
                get {
                    return this.e_1Field;
                }
                set {
                    this.e_1Field = value;
                }
            }
            
            public string E_2 {
                get {
                    return this.e_2Field;
                }
                set {
                    this.e_2Field = value;
                }
            }
            
            public string E_3 {
                get {
                    return this.e_3Field;
                }
                set {
                    this.e_3Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime E_4 {
                get {
                    return this.e_4Field;
                }
                set {
                    this.e_4Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string E_5 {
                get {
                    return this.e_5Field;
                }
                set {
                    this.e_5Field = value;
                }
            }
            
            public TNabycia E_6 {
                get {
                    return this.e_6Field;
                }
                set {
                    this.e_6Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string E_7 {
                get {
                    return this.e_7Field;
                }
                set {
                    this.e_7Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string E_8 {
                get {
                    return this.e_8Field;
                }
                set {
                    this.e_8Field = value;
                }
            }
            
            public TMetodaAmoryzacji E_9_1 {
                get {
                    return this.e_9_1Field;
                }
                set {
                    this.e_9_1Field = value;
                }
            }
            
            public TMetodaAmoryzacji E_9_2 {
                get {
                    return this.e_9_2Field;
                }
                set {
                    this.e_9_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool E_9_2Specified {
                get {
                    return this.e_9_2FieldSpecified;
                }
                set {
                    this.e_9_2FieldSpecified = value;
                }
            }
            
            public TMetodaAmoryzacji E_9_3 {
                get {
                    return this.e_9_3Field;
                }
                set {
                    this.e_9_3Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool E_9_3Specified {
                get {
                    return this.e_9_3FieldSpecified;
                }
                set {
                    this.e_9_3FieldSpecified = value;
                }
            }
            
            public decimal E_10A {
                get {
                    return this.e_10AField;
                }
                set {
                    this.e_10AField = value;
                }
            }
            
            public decimal E_10B {
                get {
                    return this.e_10BField;
                }
                set {
                    this.e_10BField = value;
                }
            }
            
            public decimal E_11 {
                get {
                    return this.e_11Field;
                }
                set {
                    this.e_11Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool E_11Specified {
                get {
                    return this.e_11FieldSpecified;
                }
                set {
                    this.e_11FieldSpecified = value;
                }
            }
            
            public decimal E_12 {
                get {
                    return this.e_12Field;
                }
                set {
                    this.e_12Field = value;
                }
            }
            
            public decimal E_13 {
                get {
                    return this.e_13Field;
                }
                set {
                    this.e_13Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool E_13Specified {
                get {
                    return this.e_13FieldSpecified;
                }
                set {
                    this.e_13FieldSpecified = value;
                }
            }
            
            public decimal E_14 {
                get {
                    return this.e_14Field;
                }
                set {
                    this.e_14Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool E_14Specified {
                get {
                    return this.e_14FieldSpecified;
                }
                set {
                    this.e_14FieldSpecified = value;
                }
            }
            
            public decimal E_15 {
                get {
                    return this.e_15Field;
                }
                set {
                    this.e_15Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool E_15Specified {
                get {
                    return this.e_15FieldSpecified;
                }
                set {
                    this.e_15FieldSpecified = value;
                }
            }
            
            public decimal E_16 {
                get {
                    return this.e_16Field;
                }
                set {
                    this.e_16Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool E_16Specified {
                get {
                    return this.e_16FieldSpecified;
                }
                set {
                    this.e_16FieldSpecified = value;
                }
            }
            
            public TOdpis E_17 {
                get {
                    return this.e_17Field;
                }
                set {
                    this.e_17Field = value;
                }
            }
            
            public decimal E_18 {
                get {
                    return this.e_18Field;
                }
                set {
                    this.e_18Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool E_18Specified {
                get {
                    return this.e_18FieldSpecified;
                }
                set {
                    this.e_18FieldSpecified = value;
                }
            }
            
            public decimal E_19 {
                get {
                    return this.e_19Field;
                }
                set {
                    this.e_19Field = value;
                }
            }
            
            public decimal E_20 {
                get {
                    return this.e_20Field;
                }
                set {
                    this.e_20Field = value;
                }
            }
            
            public decimal E_21 {
                get {
                    return this.e_21Field;
                }
                set {
                    this.e_21Field = value;
                }
            }
            
            public decimal E_22 {
                get {
                    return this.e_22Field;
                }
                set {
                    this.e_22Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool E_22Specified {
                get {
                    return this.e_22FieldSpecified;
                }
                set {
                    this.e_22FieldSpecified = value;
                }
            }
            
            public decimal E_23 {
                get {
                    return this.e_23Field;
                }
                set {
                    this.e_23Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool E_23Specified {
                get {
                    return this.e_23FieldSpecified;
                }
                set {
                    this.e_23FieldSpecified = value;
                }
            }
            
            public decimal E_24 {
                get {
                    return this.e_24Field;
                }
                set {
                    this.e_24Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool E_24Specified {
                get {
                    return this.e_24FieldSpecified;
                }
                set {
                    this.e_24FieldSpecified = value;
                }
            }
            
            public decimal E_25A {
                get {
                    return this.e_25AField;
                }
                set {
                    this.e_25AField = value;
                }
            }
            
            public decimal E_25B {
                get {
                    return this.e_25BField;
                }
                set {
                    this.e_25BField = value;
                }
            }
            
            public decimal E_26 {
                get {
                    return this.e_26Field;
                }
                set {
                    this.e_26Field = value;
                }
            }
            
            public decimal E_27 {
                get {
                    return this.e_27Field;
                }
                set {
                    this.e_27Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime E_28 {
                get {
                    return this.e_28Field;
                }
                set {
                    this.e_28Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool E_28Specified {
                get {
                    return this.e_28FieldSpecified;
                }
                set {
                    this.e_28FieldSpecified = value;
                }
            }
            
            public TWykreslenie E_29 {
                get {
                    return this.e_29Field;
                }
                set {
                    this.e_29Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool E_29Specified {
                get {
                    return this.e_29FieldSpecified;
                }
                set {
                    this.e_29FieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string E_30 {
                get {
                    return this.e_30Field;
                }
                set {
                    this.e_30Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlArrayItemAttribute("E_31", DataType="token", IsNullable=false)]
            public string[] KSeF {
                get {
                    return this.kSeFField;
                }
                set {
                    this.kSeFField = value;
                }
            }
            
            public sbyte E_32 {
                get {
                    return this.e_32Field;
                }
                set {
                    this.e_32Field = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/04/24/04242/")]
        public enum TKodWaluty {
            
            AED,
            
            AFN,
            
            ALL,
            
            AMD,
            
            ANG,
            
            AOA,
            
            ARS,
            
            AUD,
            
            AWG,
            
            AZN,
            
            BAM,
            
            BBD,
            
            BDT,
            
            BGN,
            
            BHD,
            
            BIF,
            
            BMD,
            
            BND,
            
            BOB,
            
            BOV,
            
            BRL,
            
            BSD,
            
            BTN,
            
            BWP,
            
            BYN,
            
            BZD,
            
            CAD,
            
            CDF,
            
            CHE,
            
            CHF,
            
            CHW,
            
            CLF,
            
            CLP,
            
            CNY,
            
            COP,
            
            COU,
            
            CRC,
            
            CUC,
            
            CUP,
            
            CVE,
            
            CZK,
            
            DJF,
            
            DKK,
            
            DOP,
            
            DZD,
            
            EGP,
            
            ERN,
            
            ETB,
            
            EUR,
            
            FJD,
            
            FKP,
            
            GBP,
            
            GEL,
            
            GGP,
            
            GHS,
            
            GIP,
            
            GMD,
            
            GNF,
            
            GTQ,
            
            GYD,
            
            HKD,
            
            HNL,
            
            HRK,
            
            HTG,
            
            HUF,
            
            IDR,
            
            ILS,
            
            IMP,
            
            INR,
            
            IQD,
            
            IRR,
            
            ISK,
            
            JEP,
            
            JMD,
            
            JOD,
            
            JPY,
            
            KES,
            
            KGS,
            
            KHR,
            
            KMF,
            
            KPW,
            
            KRW,
            
            KWD,
            
            KYD,
            
            KZT,
            
            LAK,
            
            LBP,
            
            LKR,
            
            LRD,
            
            LSL,
            
            LYD,
            
            MAD,
            
            MDL,
            
            MGA,
            
            MKD,
            
            MMK,
            
            MNT,
            
            MOP,
            
            MRU,
            
            MUR,
            
            MVR,
            
            MWK,
            
            MXN,
            
            MXV,
            
            MYR,
            
            MZN,
            
            NAD,
            
            NGN,
            
            NIO,
            
            NOK,
            
            NPR,
            
            NZD,
            
            OMR,
            
            PAB,
            
            PEN,
            
            PGK,
            
            PHP,
            
            PKR,
            
            PLN,
            
            PYG,
            
            QAR,
            
            RON,
            
            RSD,
            
            RUB,
            
            RWF,
            
            SAR,
            
            SBD,
            
            SCR,
            
            SDG,
            
            SEK,
            
            SGD,
            
            SHP,
            
            SLL,
            
            SOS,
            
            SRD,
            
            SSP,
            
            STN,
            
            SVC,
            
            SYP,
            
            SZL,
            
            THB,
            
            TJS,
            
            TMT,
            
            TND,
            
            TOP,
            
            TRY,
            
            TTD,
            
            TWD,
            
            TZS,
            
            UAH,
            
            UGX,
            
            USD,
            
            USN,
            
            UYI,
            
            UYU,
            
            UYW,
            
            UZS,
            
            VES,
            
            VND,
            
            VUV,
            
            WST,
            
            XAF,
            
            XAG,
            
            XAU,
            
            XBA,
            
            XBB,
            
            XBC,
            
            XBD,
            
            XCD,
            
            XDR,
            
            XOF,
            
            XPD,
            
            XPF,
            
            XPT,
            
            XSU,
            
            XUA,

            XXX,
            
            YER,
            
            ZAR,
            
            ZMW,
            
            ZWL,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/04/24/04242/")]
        public enum TMetodaAmoryzacji {

            D,

            L,

            J,

            I,

            X,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/04/24/04242/")]
        public enum TNabycia {
            
            S,
            
            D,
            
            N,
            
            W,
            
            F,
            
            I,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/04/24/04242/")]
        public enum TOdpis {
            
            M,
            
            K,
            
            R,
            
            J,
            
            S,
            
            I,
            
            X,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/04/24/04242/")]
        public enum TWykreslenie {
            
            A,
            
            S,
            
            X,
            
            K,
            
            D,
            
            N,
            
            I,
        }
    }
}
