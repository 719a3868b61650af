namespace pl.gov.briletec.JPK {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10302/")]
    [System.Xml.Serialization.XmlRootAttribute("JPK", Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10302/", IsNullable=false)]
    public class JPK_PKPIR_v3 : JPKBase2, pl.gov.briletec.IDocXmlValidationObject {
        public const string NAMESPACE = "http://jpk.mf.gov.pl/wzor/2024/10/30/10302/";
        private TNaglowek naglowekField;
        private JPKPodmiot1 podmiot1Field;
        private JPKPKPIRInfo pKPIRInfoField;
        private JPKPKPIRSpis[] pKPIRSpisField;
        private JPKPKPIRWiersz[] pKPIRWierszField;
        private JPKPKPIRCtrl pKPIRCtrlField;

        public override JPKNaglowekInfo NaglowekInfo {
            get {
                JPKNaglowekInfo info = new JPKNaglowekInfo();
                info.KodFormularza = Naglowek.KodFormularza;
                info.CelZlozenia = Naglowek.CelZlozenia;
                info.WariantFormularza = Naglowek.WariantFormularza;
                info.DataOd = Naglowek.DataOd;
                info.DataDo = Naglowek.DataDo;
                TPodmiotDowolnyBezAdresuOsobaFizyczna osobaFizyczna = Podmiot1.Item as TPodmiotDowolnyBezAdresuOsobaFizyczna;
                if (osobaFizyczna != null) {
                    info.Podmiot1NIP = osobaFizyczna.NIP;
                }
                else {
                    TPodmiotDowolnyBezAdresuOsobaNiefizyczna osobaNiefizyczna = Podmiot1.Item as TPodmiotDowolnyBezAdresuOsobaNiefizyczna;
                    if (osobaNiefizyczna != null) {
                        info.Podmiot1NIP = osobaNiefizyczna.NIP;
                    }
                }
                return info;
            }
        }

        public JPK_PKPIR_v3() {
            base.XmlShemaNamespaces.Add(XSD);
            base.XmlShemaNamespaces.Add(pl.gov.briletec.ShemaNamespaceInfo.StrukturyDanych_v10_0E);
        }

        public override bool LoadData(System.Data.DataSet data) {
            Naglowek = new TNaglowek();
            foreach (System.Data.DataRow row in data.Tables[0].Rows) {
                JPKValueConverter converter = new JPKValueConverter(row);
                Naglowek.KodFormularza = new TNaglowekKodFormularza();
                try {
                    Naglowek.KodFormularza.Value = converter.GetValueEnum<EKodFormularza>("KodFormularza");
                }
                catch (System.Exception ex) {
                    throw new System.Exception("Błąd dekodowania kodu formularza.", ex);
                }
                Naglowek.KodFormularza.kodSystemowy = converter.GetValueString("KodFormularza") + " (" + converter.GetValueString("WariantFormularza") + ")";
                Naglowek.KodFormularza.wersjaSchemy = converter.GetValueString("WersjaSchemy");
                Naglowek.WariantFormularza = converter.GetValueSByte("WariantFormularza");
                Naglowek.CelZlozenia = converter.GetValueSByte("CelZlozenia");
                Naglowek.DataWytworzeniaJPK = converter.GetValueDateTime("DataWytworzeniaJPK");
                Naglowek.DataOd = converter.GetValueDateTime("DataOd");
                Naglowek.DataDo = converter.GetValueDateTime("DataDo");
                try {
                    Naglowek.KodUrzedu = converter.GetValueEnum<pl.gov.briletec.KodyUrzedowSkarbowych_v8.TKodUS>("KodUrzedu", "Item");
                }
                catch (System.Exception ex) {
                    throw new System.Exception("Błąd dekodowania kodu urzędu skarbowego.", ex);
                }
            }

            Podmiot1 = new JPKPodmiot1();
            foreach (System.Data.DataRow row in data.Tables[1].Rows) {
                JPKValueConverter converter = new JPKValueConverter(row);
                if (converter.GetValueSByte("CzyOsobaFizyczna") == 1) {
                    Podmiot1.Item = new TPodmiotDowolnyBezAdresuOsobaFizyczna();
                }
                else {
                    Podmiot1.Item = new TPodmiotDowolnyBezAdresuOsobaNiefizyczna();
                }
                TPodmiotDowolnyBezAdresuOsobaFizyczna osobaFizyczna = Podmiot1.Item as TPodmiotDowolnyBezAdresuOsobaFizyczna;
                TPodmiotDowolnyBezAdresuOsobaNiefizyczna osobaNiefizyczna = Podmiot1.Item as TPodmiotDowolnyBezAdresuOsobaNiefizyczna;
                if (osobaFizyczna != null) {
                    osobaFizyczna.DataUrodzenia = converter.GetValueDateTime("DataUrodzenia");
                    osobaFizyczna.Email = converter.GetValueString("Email");
                    osobaFizyczna.ImiePierwsze = converter.GetValueString("ImiePierwsze");
                    osobaFizyczna.Nazwisko = converter.GetValueString("Nazwisko");
                    osobaFizyczna.NIP = converter.GetValueString("NIP");
                    osobaFizyczna.Telefon = converter.GetValueString("Telefon");
                }
                else if (osobaNiefizyczna != null) {
                    osobaNiefizyczna.Email = converter.GetValueString("Email");
                    osobaNiefizyczna.NIP = converter.GetValueString("NIP");
                    osobaNiefizyczna.PelnaNazwa = converter.GetValueString("PelnaNazwa");
                    osobaNiefizyczna.Telefon = converter.GetValueString("Telefon");
                }
                if (!converter.IsNull("Kasowy_PIT")) {
                    Podmiot1.Kasowy_PIT = converter.GetValueSByte("Kasowy_PIT");
                    Podmiot1.Kasowy_PITSpecified = true;
                }
                if (!converter.IsNull("Rolnik_PIT")) {
                    Podmiot1.Rolnik_PIT = converter.GetValueSByte("Rolnik_PIT");
                    Podmiot1.Rolnik_PITSpecified = true;
                }
            }

            PKPIRInfo = new JPKPKPIRInfo();
            JPKValueConverter infoConverter = new JPKValueConverter(data.Tables[2].Rows[0]);
            PKPIRInfo.P_1 = infoConverter.GetValueDecimal("P_1");
            PKPIRInfo.P_2 = infoConverter.GetValueDecimal("P_2");
            PKPIRInfo.P_3 = infoConverter.GetValueDecimal("P_3");
            PKPIRInfo.P_4 = infoConverter.GetValueDecimal("P_4");

            PKPIRSpis = new JPKPKPIRSpis[data.Tables[3].Rows.Count];
            for (int i = 0; i < PKPIRSpis.Length; i++) {
                JPKValueConverter converter = new JPKValueConverter(data.Tables[3].Rows[i]);
                JPKPKPIRSpis spis = new JPKPKPIRSpis();
                spis.P_5A = converter.GetValueDateTime("P_5A");
                spis.P_5B = converter.GetValueDecimal("P_5B");
                PKPIRSpis[i] = spis;
            }

            PKPIRWiersz = new JPKPKPIRWiersz[data.Tables[4].Rows.Count];
            for (int i = 0; i < PKPIRWiersz.Length; i++) {
                JPKValueConverter converter = new JPKValueConverter(data.Tables[4].Rows[i]);
                JPKPKPIRWiersz wiersz = new JPKPKPIRWiersz();
                PKPIRWiersz[i] = wiersz;
                wiersz.K_1 = converter.GetValueString("K_1");
                wiersz.K_2 = converter.GetValueDateTime("K_2");
                wiersz.K_3A = converter.GetValueString("K_3A");
                wiersz.K_3B = converter.GetValueString("K_3B");
                if (!converter.IsNull("K_4A")) {
                    try {
                        wiersz.K_4A = converter.GetValueEnum<pl.gov.briletec.StrukturyDanych_v10.TKodKraju>("K_4A");
                        wiersz.K_4ASpecified = true;
                    }
                    catch (System.Exception ex) {
                        throw new System.Exception("Błąd dekodowania kodu kraju.", ex);
                    }
                }
                wiersz.K_4B = converter.GetValueString("K_4B");
                wiersz.K_5A = converter.GetValueString("K_5A");
                wiersz.K_5B = converter.GetValueString("K_5B");
                wiersz.K_6 = converter.GetValueString("K_6");
                if (!converter.IsNull("K_7")) {
                    wiersz.K_7 = converter.GetValueDecimal("K_7");
                    wiersz.K_7Specified = true;
                }
                if (!converter.IsNull("K_8")) {
                    wiersz.K_8 = converter.GetValueDecimal("K_8");
                    wiersz.K_8Specified = true;
                }
                if (!converter.IsNull("K_9")) {
                    wiersz.K_9 = converter.GetValueDecimal("K_9");
                    wiersz.K_9Specified = true;
                }
                if (!converter.IsNull("K_9A")) {
                    wiersz.K_9A = converter.GetValueDecimal("K_9A");
                    wiersz.K_9ASpecified = true;
                }
                if (!converter.IsNull("K_10")) {
                    wiersz.K_10 = converter.GetValueDecimal("K_10");
                    wiersz.K_10Specified = true;
                }
                if (!converter.IsNull("K_11")) {
                    wiersz.K_11 = converter.GetValueDecimal("K_11");
                    wiersz.K_11Specified = true;
                }
                if (!converter.IsNull("K_12")) {
                    wiersz.K_12 = converter.GetValueDecimal("K_12");
                    wiersz.K_12Specified = true;
                }
                if (!converter.IsNull("K_13")) {
                    wiersz.K_13 = converter.GetValueDecimal("K_13");
                    wiersz.K_13Specified = true;
                }
                if (!converter.IsNull("K_14")) {
                    wiersz.K_14 = converter.GetValueDecimal("K_14");
                    wiersz.K_14Specified = true;
                }
                if (!converter.IsNull("K_14A")) {
                    wiersz.K_14A = converter.GetValueDecimal("K_14A");
                    wiersz.K_14ASpecified = true;
                }
                if (!converter.IsNull("K_15")) {
                    wiersz.K_15 = converter.GetValueDecimal("K_15");
                    wiersz.K_15Specified = true;
                }
                wiersz.K_16A = converter.GetValueString("K_16A");
                if (!converter.IsNull("K_16B")) {
                    wiersz.K_16B = converter.GetValueDecimal("K_16B");
                    wiersz.K_16BSpecified = true;
                }
                wiersz.K_17 = converter.GetValueString("K_17");
            }

            PKPIRCtrl = new JPKPKPIRCtrl();
            JPKValueConverter ctrlConverter = new JPKValueConverter(data.Tables[5].Rows[0]);
            PKPIRCtrl.LiczbaWierszy = ctrlConverter.GetValueString("LiczbaWierszy");
            PKPIRCtrl.SumaPrzychodow = ctrlConverter.GetValueDecimal("SumaPrzychodow");
            if (!ctrlConverter.IsNull("SumaPrzychodow2")) {
                PKPIRCtrl.SumaPrzychodow2 = ctrlConverter.GetValueDecimal("SumaPrzychodow2");
                PKPIRCtrl.SumaPrzychodow2Specified = true;
            }
            return false;
        }

        public virtual string GetXmlNodeIdentifier(System.Xml.XmlNode node) {
            for (System.Xml.XmlNode current = node; current != null; current = current.ParentNode) {
                if (current.LocalName == "Naglowek") {
                    return "Nagłówek JPK";
                }
                if (current.LocalName == "Podmiot1") {
                    return "Dane firmy";
                }
                if (current.LocalName == "EWPWiersz") {
                    foreach (System.Xml.XmlNode child in current.ChildNodes) {
                        if (child.LocalName == "K_1") return "Lp.";
                        if (child.LocalName == "K_2") return "Data wpisu";
                        if (child.LocalName == "K_3") return "Data uzyskania przychodu";
                        if (child.LocalName == "K_4") return "Numer dowodu, na podstawie którego dokonano wpisu";
                        if (child.LocalName == "K_5") return "Numer identyfikujący fakturę wystawioną przy użyciu Krajowego Systemu e-Faktur (numer KSeF)";
                        if (child.LocalName == "K_6") return "Kod kraju nadania identyfikatora podatkowego";
                        if (child.LocalName == "K_7") return "Numer identyfikacji podatkowej kontrahenta";
                        if (child.LocalName == "K_8") return "Kwota przychodu w PLN";
                        if (child.LocalName == "K_9") return "Stawka podatku dla kwoty przychodu";
                        if (child.LocalName == "K_10") return "Uwagi";
                    }
                    break;
                }
                if (current.LocalName == "EWPCtrl") {
                    foreach (System.Xml.XmlNode child in current.ChildNodes) {
                        if (child.LocalName == "LiczbaWierszy") return "Liczba wierszy (zapisów) ewidencji przychodów, w okresie którego dotyczy JPK_EWP";
                        if (child.LocalName == "SumaPrzychodow") return "Łączna wartość przychodów (K_8) w ewidencji przychodów w okresie, którego dotyczy JPK_EWP";
                    }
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

        public JPKPKPIRInfo PKPIRInfo {
            get {
                return this.pKPIRInfoField;
            }
            set {
                this.pKPIRInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PKPIRSpis")]
        public JPKPKPIRSpis[] PKPIRSpis {
            get {
                return this.pKPIRSpisField;
            }
            set {
                this.pKPIRSpisField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PKPIRWiersz")]
        public JPKPKPIRWiersz[] PKPIRWiersz {
            get {
                return this.pKPIRWierszField;
            }
            set {
                this.pKPIRWierszField = value;
            }
        }

        public JPKPKPIRCtrl PKPIRCtrl {
            get {
                return this.pKPIRCtrlField;
            }
            set {
                this.pKPIRCtrlField = value;
            }
        }

        public static pl.gov.briletec.ShemaNamespaceInfo XSD { get; } = new pl.gov.briletec.ShemaNamespaceInfo(NAMESPACE, "pl.gov.mf.JPK.XSD.Schemat_JPK_PKPIR(3)_v1-0.xsd");

        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10302/")]
        public class TNaglowek {
            private TNaglowekKodFormularza kodFormularzaField;
            private sbyte wariantFormularzaField;
            private sbyte celZlozeniaField;
            private System.DateTime dataWytworzeniaJPKField;
            private System.DateTime dataOdField;
            private System.DateTime dataDoField;
            private pl.gov.briletec.KodyUrzedowSkarbowych_v8.TKodUS kodUrzeduField;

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
            public System.DateTime DataOd {
                get {
                    return this.dataOdField;
                }
                set {
                    this.dataOdField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime DataDo {
                get {
                    return this.dataDoField;
                }
                set {
                    this.dataDoField = value;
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

        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10302/")]
        public class TIdentyfikatorOsobyNiefizycznej {
            private string nIPField;
            private string pelnaNazwaField;

            public string NIP {
                get {
                    return this.nIPField;
                }
                set {
                    this.nIPField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string PelnaNazwa {
                get {
                    return this.pelnaNazwaField;
                }
                set {
                    this.pelnaNazwaField = value;
                }
            }
        }

        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10302/")]
        public class TPodmiotDowolnyBezAdresu {
            private object itemField;

            [System.Xml.Serialization.XmlElementAttribute("OsobaFizyczna", typeof(TPodmiotDowolnyBezAdresuOsobaFizyczna))]
            [System.Xml.Serialization.XmlElementAttribute("OsobaNiefizyczna", typeof(TPodmiotDowolnyBezAdresuOsobaNiefizyczna))]
            public object Item {
                get {
                    return this.itemField;
                }
                set {
                    this.itemField = value;
                }
            }
        }

        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10302/")]
        public class TPodmiotDowolnyBezAdresuOsobaFizyczna : pl.gov.briletec.StrukturyDanych_v10.TIdentyfikatorOsobyFizycznej2 {
            private string emailField;
            private string telefonField;

            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string Email {
                get {
                    return this.emailField;
                }
                set {
                    this.emailField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string Telefon {
                get {
                    return this.telefonField;
                }
                set {
                    this.telefonField = value;
                }
            }
        }

        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10302/")]
        public class TPodmiotDowolnyBezAdresuOsobaNiefizyczna : TIdentyfikatorOsobyNiefizycznej {
            private string emailField;
            private string telefonField;

            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string Email {
                get {
                    return this.emailField;
                }
                set {
                    this.emailField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string Telefon {
                get {
                    return this.telefonField;
                }
                set {
                    this.telefonField = value;
                }
            }
        }

        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10302/")]
        public class JPKPodmiot1 : TPodmiotDowolnyBezAdresu {
            private sbyte kasowy_PITField;
            private bool kasowy_PITFieldSpecified;
            private sbyte rolnik_PITField;
            private bool rolnik_PITFieldSpecified;
            private string rolaField;

            public JPKPodmiot1() {
                this.rolaField = "Podatnik";
            }

            public sbyte Kasowy_PIT {
                get {
                    return this.kasowy_PITField;
                }
                set {
                    this.kasowy_PITField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool Kasowy_PITSpecified {
                get {
                    return this.kasowy_PITFieldSpecified;
                }
                set {
                    this.kasowy_PITFieldSpecified = value;
                }
            }

            public sbyte Rolnik_PIT {
                get {
                    return this.rolnik_PITField;
                }
                set {
                    this.rolnik_PITField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool Rolnik_PITSpecified {
                get {
                    return this.rolnik_PITFieldSpecified;
                }
                set {
                    this.rolnik_PITFieldSpecified = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string rola {
                get {
                    return this.rolaField;
                }
                set {
                    this.rolaField = value;
                }
            }
        }

        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10302/")]
        public class JPKPKPIRInfo {
            private decimal p_1Field;
            private decimal p_2Field;
            private decimal p_3Field;
            private decimal p_4Field;

            public decimal P_1 {
                get {
                    return this.p_1Field;
                }
                set {
                    this.p_1Field = value;
                }
            }

            public decimal P_2 {
                get {
                    return this.p_2Field;
                }
                set {
                    this.p_2Field = value;
                }
            }

            public decimal P_3 {
                get {
                    return this.p_3Field;
                }
                set {
                    this.p_3Field = value;
                }
            }

            public decimal P_4 {
                get {
                    return this.p_4Field;
                }
                set {
                    this.p_4Field = value;
                }
            }
        }

        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10302/")]
        public class JPKPKPIRSpis {
            private System.DateTime p_5AField;
            private decimal p_5BField;

            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime P_5A {
                get {
                    return this.p_5AField;
                }
                set {
                    this.p_5AField = value;
                }
            }

            public decimal P_5B {
                get {
                    return this.p_5BField;
                }
                set {
                    this.p_5BField = value;
                }
            }
        }

        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10302/")]
        public class JPKPKPIRWiersz {
            private string k_1Field;
            private System.DateTime k_2Field;
            private string k_3AField;
            private string k_3BField;
            private pl.gov.briletec.StrukturyDanych_v10.TKodKraju k_4AField;
            private bool k_4AFieldSpecified;
            private string k_4BField;
            private string k_5AField;
            private string k_5BField;
            private string k_6Field;
            private decimal k_7Field;
            private bool k_7FieldSpecified;
            private decimal k_8Field;
            private bool k_8FieldSpecified;
            private decimal k_9Field;
            private bool k_9FieldSpecified;
            private decimal k_9AField;
            private bool k_9AFieldSpecified;
            private decimal k_10Field;
            private bool k_10FieldSpecified;
            private decimal k_11Field;
            private bool k_11FieldSpecified;
            private decimal k_12Field;
            private bool k_12FieldSpecified;
            private decimal k_13Field;
            private bool k_13FieldSpecified;
            private decimal k_14Field;
            private bool k_14FieldSpecified;
            private decimal k_14AField;
            private bool k_14AFieldSpecified;
            private decimal k_15Field;
            private bool k_15FieldSpecified;
            private string k_16AField;
            private decimal k_16BField;
            private bool k_16BFieldSpecified;
            private string k_17Field;

            [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
            public string K_1 {
                get {
                    return this.k_1Field;
                }
                set {
                    this.k_1Field = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime K_2 {
                get {
                    return this.k_2Field;
                }
                set {
                    this.k_2Field = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string K_3A {
                get {
                    return this.k_3AField;
                }
                set {
                    this.k_3AField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string K_3B {
                get {
                    return this.k_3BField;
                }
                set {
                    this.k_3BField = value;
                }
            }

            public pl.gov.briletec.StrukturyDanych_v10.TKodKraju K_4A {
                get {
                    return this.k_4AField;
                }
                set {
                    this.k_4AField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_4ASpecified {
                get {
                    return this.k_4AFieldSpecified;
                }
                set {
                    this.k_4AFieldSpecified = value;
                }
            }

            public string K_4B {
                get {
                    return this.k_4BField;
                }
                set {
                    this.k_4BField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string K_5A {
                get {
                    return this.k_5AField;
                }
                set {
                    this.k_5AField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string K_5B {
                get {
                    return this.k_5BField;
                }
                set {
                    this.k_5BField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string K_6 {
                get {
                    return this.k_6Field;
                }
                set {
                    this.k_6Field = value;
                }
            }

            public decimal K_7 {
                get {
                    return this.k_7Field;
                }
                set {
                    this.k_7Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_7Specified {
                get {
                    return this.k_7FieldSpecified;
                }
                set {
                    this.k_7FieldSpecified = value;
                }
            }

            public decimal K_8 {
                get {
                    return this.k_8Field;
                }
                set {
                    this.k_8Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_8Specified {
                get {
                    return this.k_8FieldSpecified;
                }
                set {
                    this.k_8FieldSpecified = value;
                }
            }

            public decimal K_9 {
                get {
                    return this.k_9Field;
                }
                set {
                    this.k_9Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_9Specified {
                get {
                    return this.k_9FieldSpecified;
                }
                set {
                    this.k_9FieldSpecified = value;
                }
            }

            public decimal K_9A {
                get {
                    return this.k_9AField;
                }
                set {
                    this.k_9AField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_9ASpecified {
                get {
                    return this.k_9AFieldSpecified;
                }
                set {
                    this.k_9AFieldSpecified = value;
                }
            }

            public decimal K_10 {
                get {
                    return this.k_10Field;
                }
                set {
                    this.k_10Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_10Specified {
                get {
                    return this.k_10FieldSpecified;
                }
                set {
                    this.k_10FieldSpecified = value;
                }
            }

            public decimal K_11 {
                get {
                    return this.k_11Field;
                }
                set {
                    this.k_11Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_11Specified {
                get {
                    return this.k_11FieldSpecified;
                }
                set {
                    this.k_11FieldSpecified = value;
                }
            }

            public decimal K_12 {
                get {
                    return this.k_12Field;
                }
                set {
                    this.k_12Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_12Specified {
                get {
                    return this.k_12FieldSpecified;
                }
                set {
                    this.k_12FieldSpecified = value;
                }
            }

            public decimal K_13 {
                get {
                    return this.k_13Field;
                }
                set {
                    this.k_13Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_13Specified {
                get {
                    return this.k_13FieldSpecified;
                }
                set {
                    this.k_13FieldSpecified = value;
                }
            }

            public decimal K_14 {
                get {
                    return this.k_14Field;
                }
                set {
                    this.k_14Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_14Specified {
                get {
                    return this.k_14FieldSpecified;
                }
                set {
                    this.k_14FieldSpecified = value;
                }
            }

            public decimal K_14A {
                get {
                    return this.k_14AField;
                }
                set {
                    this.k_14AField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_14ASpecified {
                get {
                    return this.k_14AFieldSpecified;
                }
                set {
                    this.k_14AFieldSpecified = value;
                }
            }

            public decimal K_15 {
                get {
                    return this.k_15Field;
                }
                set {
                    this.k_15Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_15Specified {
                get {
                    return this.k_15FieldSpecified;
                }
                set {
                    this.k_15FieldSpecified = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string K_16A {
                get {
                    return this.k_16AField;
                }
                set {
                    this.k_16AField = value;
                }
            }

            public decimal K_16B {
                get {
                    return this.k_16BField;
                }
                set {
                    this.k_16BField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_16BSpecified {
                get {
                    return this.k_16BFieldSpecified;
                }
                set {
                    this.k_16BFieldSpecified = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string K_17 {
                get {
                    return this.k_17Field;
                }
                set {
                    this.k_17Field = value;
                }
            }
        }

        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10302/")]
        public class JPKPKPIRCtrl {
            private string liczbaWierszyField;
            private decimal sumaPrzychodowField;
            private decimal sumaPrzychodow2Field;
            private bool sumaPrzychodow2FieldSpecified;

            [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
            public string LiczbaWierszy {
                get {
                    return this.liczbaWierszyField;
                }
                set {
                    this.liczbaWierszyField = value;
                }
            }

            public decimal SumaPrzychodow {
                get {
                    return this.sumaPrzychodowField;
                }
                set {
                    this.sumaPrzychodowField = value;
                }
            }

            public decimal SumaPrzychodow2 {
                get {
                    return this.sumaPrzychodow2Field;
                }
                set {
                    this.sumaPrzychodow2Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool SumaPrzychodow2Specified {
                get {
                    return this.sumaPrzychodow2FieldSpecified;
                }
                set {
                    this.sumaPrzychodow2FieldSpecified = value;
                }
            }
        }
    }
}
