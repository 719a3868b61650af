namespace pl.gov.briletec.JPK {
    using System;
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/")]
    [System.Xml.Serialization.XmlRootAttribute("JPK", Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/", IsNullable=false)]
    public class JPK_ST_v1 : JPKBase2, pl.gov.briletec.IDocXmlValidationObject {

        public const string NAMESPACE = "http://jpk.mf.gov.pl/wzor/2024/11/26/11262/";

        private TNaglowek naglowekField;

        private JPKPodmiot1 podmiot1Field;

        private object itemField;

        public override JPKNaglowekInfo NaglowekInfo {
            get {
                JPKNaglowekInfo nagl = new JPKNaglowekInfo();
                nagl.KodFormularza = Naglowek.KodFormularza;
                nagl.CelZlozenia = Naglowek.CelZlozenia;
                nagl.WariantFormularza = Naglowek.WariantFormularza;
                nagl.DataOd = Naglowek.DataOd;
                nagl.DataDo = Naglowek.DataDo;

                TPodmiotDowolnyBezAdresuOsobaFizyczna t;
                t = Podmiot1.Item as TPodmiotDowolnyBezAdresuOsobaFizyczna;
                if (t != null)
                    nagl.Podmiot1NIP = t.NIP;
                else {
                    TPodmiotDowolnyBezAdresuOsobaNiefizyczna o;
                    o = Podmiot1.Item as TPodmiotDowolnyBezAdresuOsobaNiefizyczna;
                    if (o != null)
                        nagl.Podmiot1NIP = o.NIP;
                }

                return nagl;
            }
        }

        public JPK_ST_v1() {
            XmlShemaNamespaces.Add(XSD);
            XmlShemaNamespaces.Add(pl.gov.briletec.ShemaNamespaceInfo.StrukturyDanych_v10_0E);
        }

        /// <summary>
        /// Ładowanie danych z bazy.
        /// </summary>
        public override bool LoadData(System.Data.DataSet data) {
            //nagłówek
            Naglowek = new TNaglowek();
            foreach (System.Data.DataRow row in data.Tables[0].Rows) {
                JPKValueConverter JPKControl = new JPKValueConverter(row);

                Naglowek.KodFormularza = new TNaglowekKodFormularza();
                try {
                    Naglowek.KodFormularza.Value = JPKControl.GetValueEnum<EKodFormularza>("KodFormularza");
                } catch (Exception ex) {
                    throw new Exception("Błąd dekodowania kodu formularza.", ex);
                }

                Naglowek.KodFormularza.kodSystemowy = JPKControl.GetValueString("KodFormularza") + " ("
                    + JPKControl.GetValueString("WariantFormularza") + ")";
                Naglowek.KodFormularza.wersjaSchemy = JPKControl.GetValueString("WersjaSchemy");
                Naglowek.WariantFormularza = JPKControl.GetValueSByte("WariantFormularza");
                Naglowek.CelZlozenia = JPKControl.GetValueSByte("CelZlozenia");
                Naglowek.DataWytworzeniaJPK = JPKControl.GetValueDateTime("DataWytworzeniaJPK");
                Naglowek.DataOd = JPKControl.GetValueDateTime("DataOd");
                Naglowek.DataDo = JPKControl.GetValueDateTime("DataDo");
                try {
                    Naglowek.KodUrzedu = JPKControl.GetValueEnum<pl.gov.briletec.KodyUrzedowSkarbowych_v8.TKodUS>("KodUrzedu", "Item");
                } catch (Exception ex) {
                    throw new Exception("Błąd dekodowania kodu urzędu skarbowego.", ex);
                }
            }
            //Podmiot1
            Podmiot1 = new JPK_ST_v1.JPKPodmiot1();
            foreach (System.Data.DataRow row in data.Tables[1].Rows) {
                JPKValueConverter obsl = new JPKValueConverter(row);

                if (obsl.GetValueSByte("CzyOsobaFizyczna") == 1)
                    Podmiot1.Item = new JPK_ST_v1.TPodmiotDowolnyBezAdresuOsobaFizyczna();
                else
                    Podmiot1.Item = new JPK_ST_v1.TPodmiotDowolnyBezAdresuOsobaNiefizyczna();

                JPK_ST_v1.TPodmiotDowolnyBezAdresuOsobaFizyczna t;
                t = Podmiot1.Item as JPK_ST_v1.TPodmiotDowolnyBezAdresuOsobaFizyczna;
                if (t != null) {
                    t.DataUrodzenia = obsl.GetValueDateTime("DataUrodzenia");
                    t.Email = obsl.GetValueString("Email");
                    t.ImiePierwsze = obsl.GetValueString("ImiePierwsze");
                    t.Nazwisko = obsl.GetValueString("Nazwisko");
                    t.NIP = obsl.GetValueString("NIP");
                    t.Telefon = obsl.GetValueString("Telefon");
                }
                else {
                    JPK_ST_v1.TPodmiotDowolnyBezAdresuOsobaNiefizyczna o;
                    o = Podmiot1.Item as JPK_ST_v1.TPodmiotDowolnyBezAdresuOsobaNiefizyczna;
                    if(o != null) {
                        o.Email = obsl.GetValueString("Email");
                        o.NIP = obsl.GetValueString("NIP");
                        o.PelnaNazwa = obsl.GetValueString("PelnaNazwa");
                        o.Telefon = obsl.GetValueString("Telefon");
                    }
                }
                try {
                    Podmiot1.ZnacznikST = obsl.GetValueEnum<JPK_ST_v1.TZnacznikST>("ZnacznikST", "Item");
                } catch (Exception ex) {
                    throw new Exception("Błąd dekodowania znacznika rodzaju prowadzonej ewidencji.", ex);
                }
            }

            //EWP
            if (Podmiot1.ZnacznikST == JPK_ST_v1.TZnacznikST.Item1)
                Item = new JPKEWP();

            //PKPIR
            if (Podmiot1.ZnacznikST == JPK_ST_v1.TZnacznikST.Item2)
                Item = new JPKPKPIR();

            JPK_ST_v1.JPKEWP ewp;
            ewp = Item as JPK_ST_v1.JPKEWP;
            if (ewp != null) {
                //wiersze deklaracji
                ewp.Wiersz = new JPK_ST_v1.JPKEWPWiersz[data.Tables[2].Rows.Count];
                for (int idx = 0; idx < ewp.Wiersz.Length; idx++) {
                    JPKValueConverter obsl = new JPKValueConverter(data.Tables[2].Rows[idx]);

                    ewp.Wiersz[idx] = new JPK_ST_v1.JPKEWPWiersz();
                    ewp.Wiersz[idx].F_1 = obsl.GetValueString("F_1");
                    if (!obsl.IsNull("F_2")) {
                        ewp.Wiersz[idx].F_2 = obsl.GetValueDateTime("F_2");
                        ewp.Wiersz[idx].F_2Specified = true;
                    }
                    if (!obsl.IsNull("F_3")) {
                        ewp.Wiersz[idx].F_3 = obsl.GetValueDateTime("F_3");
                        ewp.Wiersz[idx].F_3Specified = true;
                    }
                    ewp.Wiersz[idx].F_4 = obsl.GetValueDateTime("F_4");
                    ewp.Wiersz[idx].F_5 = obsl.GetValueString("F_5");

                    try {
                        ewp.Wiersz[idx].F_6 = obsl.GetValueEnum<JPK_ST_v1.TNabycia>("F_6");
                    } catch (Exception ex) {
                        throw new Exception("Błąd dekodowania kodu nabycia.", ex);
                    }
                    ewp.Wiersz[idx].F_7 = obsl.GetValueString("F_7");
                    ewp.Wiersz[idx].F_8 = obsl.GetValueString("F_8");
                    ewp.Wiersz[idx].F_9 = obsl.GetValueDecimal("F_9");
                    ewp.Wiersz[idx].F_10 = obsl.GetValueDecimal("F_10");
                    if (!obsl.IsNull("F_11")) {
                        ewp.Wiersz[idx].F_11 = obsl.GetValueDecimal("F_11");
                        ewp.Wiersz[idx].F_11Specified = true;
                    }
                    if (!obsl.IsNull("F_12")) {
                        ewp.Wiersz[idx].F_12 = obsl.GetValueDateTime("F_12");
                        ewp.Wiersz[idx].F_12Specified = true;
                    }
                    if (!obsl.IsNull("F_13")) {
                        try {
                            ewp.Wiersz[idx].F_13 = obsl.GetValueEnum<JPK_ST_v1.TWykreslenie>("F_13");
                            ewp.Wiersz[idx].F_13Specified = true;
                        } catch (Exception ex) {
                            throw new Exception("Błąd dekodowania kodu wykreślenia.", ex);
                        }
                    }
                    ewp.Wiersz[idx].F_14 = obsl.GetValueString("F_14");
                    if (!obsl.IsNullOrEmpty("F_15"))
                        ewp.Wiersz[idx].KSeF = new string[] { obsl.GetValueString("F_15") };
                    ewp.Wiersz[idx].F_16 = obsl.GetValueSByte("F_16");
                    
                }
            }

            JPK_ST_v1.JPKPKPIR pkpir;
            pkpir = Item as JPK_ST_v1.JPKPKPIR;
            if (pkpir != null) {
                //wiersze deklaracji
                pkpir.Wiersz = new JPK_ST_v1.JPKPKPIRWiersz[data.Tables[2].Rows.Count];
                for (int idx = 0; idx < pkpir.Wiersz.Length; idx++) {
                    JPKValueConverter obsl = new JPKValueConverter(data.Tables[2].Rows[idx]);

                    pkpir.Wiersz[idx] = new JPK_ST_v1.JPKPKPIRWiersz();
                    pkpir.Wiersz[idx].G_1 = obsl.GetValueString("G_1");
                    if (!obsl.IsNull("G_2")) {
                        pkpir.Wiersz[idx].G_2 = obsl.GetValueDateTime("G_2");
                        pkpir.Wiersz[idx].G_2Specified = true;
                    }
                    if (!obsl.IsNull("G_3")) {
                        pkpir.Wiersz[idx].G_3 = obsl.GetValueDateTime("G_3");
                        pkpir.Wiersz[idx].G_3Specified = true;
                    }
                    pkpir.Wiersz[idx].G_4 = obsl.GetValueDateTime("G_4");
                    pkpir.Wiersz[idx].G_5 = obsl.GetValueString("G_5");

                    try {
                        pkpir.Wiersz[idx].G_6 = obsl.GetValueEnum<JPK_ST_v1.TNabycia>("G_6");
                    } catch (Exception ex) {
                        throw new Exception("Błąd dekodowania kodu nabycia.", ex);
                    }
                    pkpir.Wiersz[idx].G_7 = obsl.GetValueString("G_7");
                    pkpir.Wiersz[idx].G_8 = obsl.GetValueString("G_8");
                    try {
                        pkpir.Wiersz[idx].G_9 = obsl.GetValueEnum<JPK_ST_v1.TMetodaAmortyzacji>("G_9");
                    } catch (Exception ex) {
                        throw new Exception("Błąd dekodowania metody amortyzacji.", ex);
                    }
                    pkpir.Wiersz[idx].G_10 = obsl.GetValueDecimal("G_10");
                    if (!obsl.IsNull("G_11")) {
                        pkpir.Wiersz[idx].G_11 = obsl.GetValueDecimal("G_11");
                        pkpir.Wiersz[idx].G_11Specified = true;
                    }
                    pkpir.Wiersz[idx].G_12 = obsl.GetValueDecimal("G_12");
                    if (!obsl.IsNull("G_13")) {
                        pkpir.Wiersz[idx].G_13 = obsl.GetValueDecimal("G_13");
                        pkpir.Wiersz[idx].G_13Specified = true;
                    }
                    pkpir.Wiersz[idx].G_14 = obsl.GetValueDecimal("G_14");
                    pkpir.Wiersz[idx].G_15 = obsl.GetValueDecimal("G_15");
                    if (!obsl.IsNull("G_16")) {
                        pkpir.Wiersz[idx].G_16 = obsl.GetValueDecimal("G_16");
                        pkpir.Wiersz[idx].G_16Specified = true;
                    }
                    if (!obsl.IsNull("G_17")) {
                        pkpir.Wiersz[idx].G_17 = obsl.GetValueDecimal("G_17");
                        pkpir.Wiersz[idx].G_17Specified = true;
                    }
                    if (!obsl.IsNull("G_18")) {
                        pkpir.Wiersz[idx].G_18 = obsl.GetValueDateTime("G_18");
                        pkpir.Wiersz[idx].G_18Specified = true;
                    }
                    if (!obsl.IsNull("G_19")) {
                        try {
                            pkpir.Wiersz[idx].G_19 = obsl.GetValueEnum<JPK_ST_v1.TWykreslenie>("G_19");
                            pkpir.Wiersz[idx].G_19Specified = true;
                        } catch (Exception ex) {
                            throw new Exception("Błąd dekodowania kodu wykreślenia.", ex);
                        }
                    }
                    pkpir.Wiersz[idx].G_20 = obsl.GetValueString("G_20");
                    if (!obsl.IsNullOrEmpty("G_21"))
                        pkpir.Wiersz[idx].KSeF = new string[] { obsl.GetValueString("G_21") };
                    pkpir.Wiersz[idx].G_22 = obsl.GetValueSByte("G_22");
                }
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
                if (current.LocalName == "EWP") {
                    return "Wykaz środków trwałych oraz wartości niematerialnych i prawnych dla podmiotów prowadzących ewidencję przychodów";
                }
                if (current.LocalName == "F_1") {
                    return "Lp.";
                }
                if (current.LocalName == "F_2") {
                    return "Data nabycia/wytworzenia środka trwałego";
                }
                if (current.LocalName == "F_3") {
                    return "Data nabycia wartości niematerialnej i prawnej lub zakończenia prac rozwojowych zaliczanych do wartości niematerialnych i prawnych";
                }
                if (current.LocalName == "F_4") {
                    return "Data przyjęcia środka trwałego lub wartości niematerialnej i prawnej do używania";
                }
                if (current.LocalName == "F_5") {
                    return "Określenie numeru dokumentu, na podstawie którego przyjęto środek trwały lub WNiP";
                }
                if (current.LocalName == "F_6") {
                    return "Określenie rodzaju dokumentu stwierdzającego nabycie/wytworzenie";
                }
                if (current.LocalName == "F_7") {
                    return "Nazwa środka trwałego lub wartości niematerialnej i prawnej";
                }
                if (current.LocalName == "F_8") {
                    return "Symbol klasyfikacji środków trwałych (KŚT)";
                }
                if (current.LocalName == "F_9") {
                    return "Stawka amortyzacyjna podatkowa podstawowa";
                }
                if (current.LocalName == "F_10") {
                    return "Wartość początkowa podatkowa w PLN";
                }
                if (current.LocalName == "F_11") {
                    return "Zaktualizowana wartość początkowa podatkowa w PLN";
                }
                if (current.LocalName == "F_12") {
                    return "Data likwidacji/zbycia/stwierdzenia niedoboru/kradzieży";
                }
                if (current.LocalName == "F_13") {
                    return "Przyczyna wykreślenia z wykazu";
                }
                if (current.LocalName == "F_14") {
                    return "Określenie numeru dokumentu stwierdzającego wykreślenie z wykazu";
                }
                if (current.LocalName == "F_15") {
                    return "Wskazanie numeru dokumentu KSeF stwierdzającego zbycie";
                }
                if (current.LocalName == "F_16") {
                    return "Reklasyfikacja";
                }
                if (current.LocalName == "PKPIR") {
                    return "Ewidencja środków trwałych oraz wartości niematerialnych i prawnych dla podmiotów prowadzących podatkową księgę przychodów i rozchodów";
                }
                if (current.LocalName == "G_1") {
                    return "Lp.";
                }
                if (current.LocalName == "G_2") {
                    return "Data nabycia/wytworzenia środka trwałego";
                }
                if (current.LocalName == "G_3") {
                    return "Data nabycia wartości niematerialnej i prawnej lub zakończenia prac rozwojowych zaliczanych do wartości niematerialnych i prawnych";
                }
                if (current.LocalName == "G_4") {
                    return "Data przyjęcia środka trwałego lub wartości niematerialnej i prawnej do używania";
                }
                if (current.LocalName == "G_5") {
                    return "Określenie numeru dokumentu, na podstawie którego przyjęto środek trwały lub WNiP";
                }
                if (current.LocalName == "G_6") {
                    return "Określenie rodzaju dokumentu stwierdzającego nabycie/wytworzenie";
                }
                if (current.LocalName == "G_7") {
                    return "Nazwa środka trwałego lub wartości niematerialnej i prawnej";
                }
                if (current.LocalName == "G_8") {
                    return "Symbol klasyfikacji środków trwałych (KŚT)";
                }
                if (current.LocalName == "G_9") {
                    return "Metoda amortyzacji";
                }
                if (current.LocalName == "G_10") {
                    return "Stawka amortyzacyjna podatkowa podstawowa";
                }
                if (current.LocalName == "G_11") {
                    return "Stawka amortyzacyjna podatkowa po korekcie";
                }
                if (current.LocalName == "G_12") {
                    return "Wartość początkowa podatkowa w PLN";
                }
                if (current.LocalName == "G_13") {
                    return "Zaktualizowana wartość początkowa w PLN";
                }
                if (current.LocalName == "G_14") {
                    return "Suma odpisów amortyzacyjnych podatkowych dla danego roku podatkowego w PLN";
                }
                if (current.LocalName == "G_15") {
                    return "Suma odpisów amortyzacyjnych podatkowych narastająco w całym okresie amortyzacji w PLN";
                }
                if (current.LocalName == "G_16") {
                    return "Zaktualizowana kwota odpisów amortyzacyjnych podatkowych w PLN";
                }
                if (current.LocalName == "G_17") {
                    return "Zmiana wartości początkowej podatkowej w PLN";
                }
                if (current.LocalName == "G_18") {
                    return "Data likwidacji/zbycia/stwierdzenia niedoboru/kradzieży";
                }
                if (current.LocalName == "G_19") {
                    return "Przyczyna wykreślenia z ewidencji";
                }
                if (current.LocalName == "G_20") {
                    return "Określenie numeru dokumentu stwierdzającego wykreślenie z ewidencji";
                }
                if (current.LocalName == "G_21") {
                    return "Wskazanie numeru dokumentu KSeF stwierdzającego zbycie";
                }
                if (current.LocalName == "G_22") {
                    return "Reklasyfikacja";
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

        [System.Xml.Serialization.XmlElementAttribute("EWP", typeof(JPKEWP))]
        [System.Xml.Serialization.XmlElementAttribute("PKPIR", typeof(JPKPKPIR))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        public static pl.gov.briletec.ShemaNamespaceInfo XSD {
            get;
        } = new pl.gov.briletec.ShemaNamespaceInfo(NAMESPACE, @"pl.gov.mf.JPK.XSD.Schemat_JPK_ST(1)_v1-2.xsd");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/")]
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

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/")]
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

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/")]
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

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/")]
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

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/")]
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

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/")]
        public class JPKPodmiot1 : TPodmiotDowolnyBezAdresu {

            private TZnacznikST znacznikSTField;

            private string rolaField;

            public JPKPodmiot1() {
                this.rolaField = "Podatnik";
            }
            
            public TZnacznikST ZnacznikST {
                get {
                    return this.znacznikSTField;
                }
                set {
                    this.znacznikSTField = value;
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

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/")]
        public class JPKEWP {
            
            private JPKEWPWiersz[] wierszField;

            [System.Xml.Serialization.XmlElementAttribute("Wiersz")]
            public JPKEWPWiersz[] Wiersz {
                get {
                    return this.wierszField;
                }
                set {
                    this.wierszField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/")]
        public class JPKEWPWiersz {
            
            private string f_1Field;
            
            private System.DateTime f_2Field;
            
            private bool f_2FieldSpecified;
            
            private System.DateTime f_3Field;
            
            private bool f_3FieldSpecified;
            
            private System.DateTime f_4Field;
            
            private string f_5Field;
            
            private TNabycia f_6Field;
            
            private string f_7Field;
            
            private string f_8Field;
            
            private decimal f_9Field;
            
            private decimal f_10Field;
            
            private decimal f_11Field;
            
            private bool f_11FieldSpecified;
            
            private System.DateTime f_12Field;
            
            private bool f_12FieldSpecified;
            
            private TWykreslenie f_13Field;
            
            private bool f_13FieldSpecified;
            
            private string f_14Field;
            
            private string[] kSeFField;
            
            private sbyte f_16Field;

            public JPKEWPWiersz() {
                this.f_16Field = ((sbyte)(2));
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
            public string F_1 {
                get {
                    return this.f_1Field;
                }
                set {
                    this.f_1Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime F_2 {
                get {
                    return this.f_2Field;
                }
                set {
                    this.f_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool F_2Specified {
                get {
                    return this.f_2FieldSpecified;
                }
                set {
                    this.f_2FieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime F_3 {
                get {
                    return this.f_3Field;
                }
                set {
                    this.f_3Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool F_3Specified {
                get {
                    return this.f_3FieldSpecified;
                }
                set {
                    this.f_3FieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime F_4 {
                get {
                    return this.f_4Field;
                }
                set {
                    this.f_4Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string F_5 {
                get {
                    return this.f_5Field;
                }
                set {
                    this.f_5Field = value;
                }
            }
            
            public TNabycia F_6 {
                get {
                    return this.f_6Field;
                }
                set {
                    this.f_6Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string F_7 {
                get {
                    return this.f_7Field;
                }
                set {
                    this.f_7Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string F_8 {
                get {
                    return this.f_8Field;
                }
                set {
                    this.f_8Field = value;
                }
            }
            
            public decimal F_9 {
                get {
                    return this.f_9Field;
                }
                set {
                    this.f_9Field = value;
                }
            }
            
            public decimal F_10 {
                get {
                    return this.f_10Field;
                }
                set {
                    this.f_10Field = value;
                }
            }
            
            public decimal F_11 {
                get {
                    return this.f_11Field;
                }
                set {
                    this.f_11Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool F_11Specified {
                get {
                    return this.f_11FieldSpecified;
                }
                set {
                    this.f_11FieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime F_12 {
                get {
                    return this.f_12Field;
                }
                set {
                    this.f_12Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool F_12Specified {
                get {
                    return this.f_12FieldSpecified;
                }
                set {
                    this.f_12FieldSpecified = value;
                }
            }
            
            public TWykreslenie F_13 {
                get {
                    return this.f_13Field;
                }
                set {
                    this.f_13Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool F_13Specified {
                get {
                    return this.f_13FieldSpecified;
                }
                set {
                    this.f_13FieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string F_14 {
                get {
                    return this.f_14Field;
                }
                set {
                    this.f_14Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlArrayItemAttribute("F_15", DataType="token", IsNullable=false)]
            public string[] KSeF {
                get {
                    return this.kSeFField;
                }
                set {
                    this.kSeFField = value;
                }
            }
            
            public sbyte F_16 {
                get {
                    return this.f_16Field;
                }
                set {
                    this.f_16Field = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/")]
        public class JPKPKPIR {
            
            private JPKPKPIRWiersz[] wierszField;

            [System.Xml.Serialization.XmlElementAttribute("Wiersz")]
            public JPKPKPIRWiersz[] Wiersz {
                get {
                    return this.wierszField;
                }
                set {
                    this.wierszField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/")]
        public class JPKPKPIRWiersz {
            
            private string g_1Field;
            
            private System.DateTime g_2Field;
            
            private bool g_2FieldSpecified;
            
            private System.DateTime g_3Field;
            
            private bool g_3FieldSpecified;
            
            private System.DateTime g_4Field;
            
            private string g_5Field;
            
            private TNabycia g_6Field;
            
            private string g_7Field;
            
            private string g_8Field;
            
            private TMetodaAmortyzacji g_9Field;
            
            private decimal g_10Field;
            
            private decimal g_11Field;
            
            private bool g_11FieldSpecified;
            
            private decimal g_12Field;
            
            private decimal g_13Field;
            
            private bool g_13FieldSpecified;
            
            private decimal g_14Field;
            
            private decimal g_15Field;
            
            private decimal g_16Field;
            
            private bool g_16FieldSpecified;
            
            private decimal g_17Field;
            
            private bool g_17FieldSpecified;
            
            private System.DateTime g_18Field;
            
            private bool g_18FieldSpecified;
            
            private TWykreslenie g_19Field;
            
            private bool g_19FieldSpecified;
            
            private string g_20Field;
            
            private string[] kSeFField;
            
            private sbyte g_22Field;

            public JPKPKPIRWiersz() {
                this.g_22Field = ((sbyte)(2));
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
            public string G_1 {
                get {
                    return this.g_1Field;
                }
                set {
                    this.g_1Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime G_2 {
                get {
                    return this.g_2Field;
                }
                set {
                    this.g_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool G_2Specified {
                get {
                    return this.g_2FieldSpecified;
                }
                set {
                    this.g_2FieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime G_3 {
                get {
                    return this.g_3Field;
                }
                set {
                    this.g_3Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool G_3Specified {
                get {
                    return this.g_3FieldSpecified;
                }
                set {
                    this.g_3FieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime G_4 {
                get {
                    return this.g_4Field;
                }
                set {
                    this.g_4Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string G_5 {
                get {
                    return this.g_5Field;
                }
                set {
                    this.g_5Field = value;
                }
            }
            
            public TNabycia G_6 {
                get {
                    return this.g_6Field;
                }
                set {
                    this.g_6Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string G_7 {
                get {
                    return this.g_7Field;
                }
                set {
                    this.g_7Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string G_8 {
                get {
                    return this.g_8Field;
                }
                set {
                    this.g_8Field = value;
                }
            }
            
            public TMetodaAmortyzacji G_9 {
                get {
                    return this.g_9Field;
                }
                set {
                    this.g_9Field = value;
                }
            }
            
            public decimal G_10 {
                get {
                    return this.g_10Field;
                }
                set {
                    this.g_10Field = value;
                }
            }
            
            public decimal G_11 {
                get {
                    return this.g_11Field;
                }
                set {
                    this.g_11Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool G_11Specified {
                get {
                    return this.g_11FieldSpecified;
                }
                set {
                    this.g_11FieldSpecified = value;
                }
            }
            
            public decimal G_12 {
                get {
                    return this.g_12Field;
                }
                set {
                    this.g_12Field = value;
                }
            }
            
            public decimal G_13 {
                get {
                    return this.g_13Field;
                }
                set {
                    this.g_13Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool G_13Specified {
                get {
                    return this.g_13FieldSpecified;
                }
                set {
                    this.g_13FieldSpecified = value;
                }
            }
            
            public decimal G_14 {
                get {
                    return this.g_14Field;
                }
                set {
                    this.g_14Field = value;
                }
            }
            
            public decimal G_15 {
                get {
                    return this.g_15Field;
                }
                set {
                    this.g_15Field = value;
                }
            }
            
            public decimal G_16 {
                get {
                    return this.g_16Field;
                }
                set {
                    this.g_16Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool G_16Specified {
                get {
                    return this.g_16FieldSpecified;
                }
                set {
                    this.g_16FieldSpecified = value;
                }
            }
            
            public decimal G_17 {
                get {
                    return this.g_17Field;
                }
                set {
                    this.g_17Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool G_17Specified {
                get {
                    return this.g_17FieldSpecified;
                }
                set {
                    this.g_17FieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime G_18 {
                get {
                    return this.g_18Field;
                }
                set {
                    this.g_18Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool G_18Specified {
                get {
                    return this.g_18FieldSpecified;
                }
                set {
                    this.g_18FieldSpecified = value;
                }
            }
            
            public TWykreslenie G_19 {
                get {
                    return this.g_19Field;
                }
                set {
                    this.g_19Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool G_19Specified {
                get {
                    return this.g_19FieldSpecified;
                }
                set {
                    this.g_19FieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string G_20 {
                get {
                    return this.g_20Field;
                }
                set {
                    this.g_20Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlArrayItemAttribute("G_21", DataType="token", IsNullable=false)]
            public string[] KSeF {
                get {
                    return this.kSeFField;
                }
                set {
                    this.kSeFField = value;
                }
            }
            
            public sbyte G_22 {
                get {
                    return this.g_22Field;
                }
                set {
                    this.g_22Field = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/")]
        public enum TZnacznikST {
            
            [System.Xml.Serialization.XmlEnumAttribute("1")]
            Item1 = 0,
            
            [System.Xml.Serialization.XmlEnumAttribute("2")]
            Item2 = 1,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/")]
        public enum TNabycia {
            
            S = 0,
            
            D = 1,
            
            N = 2,
            
            W = 3,
            
            F = 4,
            
            I = 5,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/")]
        public enum TMetodaAmortyzacji {
            
            D = 0,
            
            L = 1,
            
            J = 2,
            
            I = 3,
            
            X = 4,
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/11/26/11262/")]
        public enum TWykreslenie {
            
            S,
            
            X,
            
            K,
            
            D,
            
            N,
            
            I,
        }
    }
}
