namespace pl.gov.briletec.VAT.VAT_27 {
    using System;
    using System.Xml.Serialization;
    using System.Data;
    using System.Collections.Generic;
    

    /// <remarks/>
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3844/")]
    [XmlRootAttribute("Deklaracja", Namespace="http://briletec.gov.pl/wzor/2017/01/11/3844/", IsNullable=false)]
    public class VAT_27_v2 : DeklaracjaVAT {
        public const string KOD_SYSTEMOWY = "VAT-27 (2)";
        public const string NAMESPACE = "http://briletec.gov.pl/wzor/2017/01/11/3844/";

        /// <remarks/>
        private TNaglowek naglowekField;

        /// <remarks/>
        private TPodmiot1 podmiot1Field;

        /// <remarks/>
        private TPozycjeSzczegolowe pozycjeSzczegoloweField;

        private decimal pouczenieField;


        public static ShemaNamespaceInfo XSD {
            get {
                return _XSD;
            }
        }

        private static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo(@"http://briletec.gov.pl/wzor/2017/01/11/3844/", @"pl.gov.briletec.XSD.VAT-27(2)_v1-0E.xsd");

        /// <remarks/>
        public VAT_27_v2() {
            _reportName = DefaultReportsNamespace + ".rap_VAT-27(2).rdlc";
            _vatNumer = DeklaracjaVAT_Numer.VAT_27;
            XmlShemaNamespaces.Add(_XSD);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v4_0E);
        }

        /// <remarks/>
        public TNaglowek Naglowek {
            get {
                return this.naglowekField;
            }
            set {
                this.naglowekField = value;
            }
        }


        /// <remarks/>
        public TPodmiot1 Podmiot1 {
            get {
                return this.podmiot1Field;
            }
            set {
                this.podmiot1Field = value;
            }
        }

        /// <remarks/>
        public TPozycjeSzczegolowe PozycjeSzczegolowe {
            get {
                return this.pozycjeSzczegoloweField;
            }
            set {
                this.pozycjeSzczegoloweField = value;
            }
        }

        /// <remarks/>
        public decimal Pouczenie {
            get {
                return this.pouczenieField;
            }
            set {
                this.pouczenieField = value;
            }
        }

        /// <remarks/>
        [Serializable]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2017/01/11/3844/")]
        public class TNaglowek {

            private TNaglowekKodFormularza kodFormularzaField;

            private sbyte wariantFormularzaField;

            private TNaglowekCelZlozenia celZlozeniaField;

            [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
            public string Rok {
                get;
                set;
            }

            /// <remarks/>
            public sbyte Miesiac {
                get;
                set;
            }

            /// <remarks/>
            public TNaglowek() {
                this.wariantFormularzaField = ((sbyte)(2));
            }

            /// <remarks/>
            public TNaglowekKodFormularza KodFormularza {
                get {
                    return this.kodFormularzaField;
                }
                set {
                    this.kodFormularzaField = value;
                }
            }

            

            /// <remarks/>
            public sbyte WariantFormularza {
                get {
                    return this.wariantFormularzaField;
                }
                set {
                    this.wariantFormularzaField = value;
                }
            }

            /// <remarks/>
            public TNaglowekCelZlozenia CelZlozenia {
                get {
                    return this.celZlozeniaField;
                }
                set {
                    this.celZlozeniaField = value;
                }
            }

            /// <remarks/>
            public pl.gov.briletec.StrukturyDanych_v4.TKodUS KodUrzedu {
                get;
                set;
            }
        }

        /// <remarks/>
        [SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3844/")]
        public class TNaglowekKodFormularza {

            private string kodSystemowyField;

            private string kodPodatkuField;

            private string rodzajZobowiazaniaField;

            private string wersjaSchemyField;

            private TKodFormularza valueField;

            /// <remarks/>
            public TNaglowekKodFormularza() {
                this.kodSystemowyField = KOD_SYSTEMOWY;
                this.kodPodatkuField = "VAT";
                this.rodzajZobowiazaniaField = "Z";
                this.wersjaSchemyField = "1-0E";
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string kodSystemowy {
                get {
                    return this.kodSystemowyField;
                }
                set {
                    this.kodSystemowyField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string kodPodatku {
                get {
                    return this.kodPodatkuField;
                }
                set {
                    this.kodPodatkuField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
            public string rodzajZobowiazania {
                get {
                    return this.rodzajZobowiazaniaField;
                }
                set {
                    this.rodzajZobowiazaniaField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string wersjaSchemy {
                get {
                    return this.wersjaSchemyField;
                }
                set {
                    this.wersjaSchemyField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlTextAttribute()]
            public TKodFormularza Value {
                get {
                    return this.valueField;
                }
                set {
                    this.valueField = value;
                }
            }
        }

        /// <remarks/>
        [SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3844/")]
        public class TNaglowekCelZlozenia {

            private string pozField;

            private sbyte valueField;

            /// <remarks/>
            public TNaglowekCelZlozenia() {
                this.pozField = "P_7";
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string poz {
                get {
                    return this.pozField;
                }
                set {
                    this.pozField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlTextAttribute()]
            public sbyte Value {
                get {
                    return this.valueField;
                }
                set {
                    this.valueField = value;
                }
            }
        }

        /// <remarks/>
        [SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3844/")]
        public class TPodmiot1 : pl.gov.briletec.StrukturyDanych_v4.TPodmiotDowolnyBezAdresu2 {

            private string rolaField;

            /// <remarks/>
            public TPodmiot1() {
                this.rolaField = "Podatnik";
            }

            /// <remarks/>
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

        /// <remarks/>
        [SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3844/")]
        public class TPozycjeSzczegolowe {

            private Grupa_C[] grupa_CField;

            private decimal p_10Field;

            private Grupa_D[] grupa_DField;

            private decimal p_11Field;

            private string p_14Field;

            private System.DateTime p_15Field;

            private bool p_15FieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("Grupa_C")]
            public Grupa_C[] Grupa_C {
                get {
                    return this.grupa_CField;
                }
                set {
                    this.grupa_CField = value;
                }
            }

            /// <remarks/>
            public decimal P_10 {
                get {
                    return this.p_10Field;
                }
                set {
                    this.p_10Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("Grupa_D")]
            public Grupa_D[] Grupa_D {
                get {
                    return this.grupa_DField;
                }
                set {
                    this.grupa_DField = value;
                }
            }

            /// <remarks/>
            public decimal P_11 {
                get {
                    return this.p_11Field;
                }
                set {
                    this.p_11Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("P_14", DataType="token")]
            public string P_14 {
                get {
                    return this.p_14Field;
                }
                set {
                    this.p_14Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime P_15 {
                get {
                    return this.p_15Field;
                }
                set {
                    this.p_15Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_15Specified {
                get {
                    return this.p_15FieldSpecified;
                }
                set {
                    this.p_15FieldSpecified = value;
                }
            }
        }

       
        [SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3844/")]
        public class Grupa_C {

            private int p_C1Field;

            private bool p_C1FieldSpecified;

            private string p_C2Field;

            private string p_C3Field;

            private decimal p_C4Field;

            private string typField;


            /// <remarks/>
            public Grupa_C() {
                this.typField = "G";
            }

            /// <remarks/>
            public int P_C1 {
                get {
                    return this.p_C1Field;
                }
                set {
                    this.p_C1Field = value;
                }
            }

            //<uwaga>Element warunkowy</uwaga>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_C1Specified {
                get {
                    return this.p_C1FieldSpecified;
                }
                set {
                    this.p_C1FieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_C2 {
                get {
                    return this.p_C2Field;
                }
                set {
                    this.p_C2Field = value;
                }
            }

            /// <remarks/>
            public string P_C3 {
                get {
                    return this.p_C3Field;
                }
                set {
                    this.p_C3Field = value;
                }
            }
           
            /// <remarks/>
            public decimal P_C4 {
                get {
                    return this.p_C4Field;
                }
                set {
                    this.p_C4Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string typ {
                get {
                    return this.typField;
                }
                set {
                    this.typField = value;
                }
            }
        }

       
        [SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3844/")]
        public class Grupa_D {

            private int p_D1Field;

            private bool p_D1FieldSpecified;

            private string p_D2Field;

            private string p_D3Field;

            private decimal p_D4Field;

            private string typField;

            public Grupa_D() {
                this.typField = "G";
            }

         

            /// <remarks/>
            public int P_D1 {
                get {
                    return this.p_D1Field;
                }
                set {
                    this.p_D1Field = value;
                }
            }

            //<uwaga>Element warunkowy</uwaga>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_D1Specified {
                get {
                    return this.p_D1FieldSpecified;
                }
                set {
                    this.p_D1FieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string P_D2 {
                get {
                    return this.p_D2Field;
                }
                set {
                    this.p_D2Field = value;
                }
            }

            /// <remarks/>
            public string P_D3 {
                get {
                    return this.p_D3Field;
                }
                set {
                    this.p_D3Field = value;
                }
            }

            /// <remarks/>
            public decimal P_D4 {
                get {
                    return this.p_D4Field;
                }
                set {
                    this.p_D4Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string typ {
                get {
                    return this.typField;
                }
                set {
                    this.typField = value;
                }
            }
        }

    
        [SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2017/01/11/3844/")]
        public enum TKodFormularza {

            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("VAT-27")]
            VAT27,
        }

        public override string KodSystemowy {
            get {
                return KOD_SYSTEMOWY;
            }
        }

        public override bool LoadData(DataTable dt) {
            DataRow dr = dt.Rows[0];

            
            Naglowek = new TNaglowek();
            Naglowek.KodFormularza = new TNaglowekKodFormularza();
            Naglowek.Miesiac = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P004", dr).Sbyte;
            Naglowek.Rok = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P005", dr).Text;
            Naglowek.KodUrzedu = (pl.gov.briletec.StrukturyDanych_v4.TKodUS)Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v4.TKodUS), "Item" + dr["P006"].ToString());
            Naglowek.CelZlozenia = new TNaglowekCelZlozenia();
            Naglowek.CelZlozenia.Value = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P007", dr).Sbyte;

            Podmiot1 = new TPodmiot1();
            switch(new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P008", dr).Sbyte)
            {
                case 1:
                    pl.gov.briletec.StrukturyDanych_v4.TIdentyfikatorOsobyNiefizycznej t=new pl.gov.briletec.StrukturyDanych_v4.TIdentyfikatorOsobyNiefizycznej();
                    t.PelnaNazwa = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P009_nazwa", dr).Text ;
                    t.REGON = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P009_regon", dr).Text;
                    t.NIP = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P001", dr).Text;
                    Podmiot1.Item=t;
                    break;

                case 2:
                    pl.gov.briletec.StrukturyDanych_v4.TIdentyfikatorOsobyFizycznej2 tf=new pl.gov.briletec.StrukturyDanych_v4.TIdentyfikatorOsobyFizycznej2();
                    tf.ImiePierwsze = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P009_imie", dr).Text;
                    tf.Nazwisko= new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P009_nazwisko", dr).Text;
                    tf.DataUrodzenia = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P009_data_ur", dr).DateTime;
                    tf.NIP = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P001", dr).Text;
                    Podmiot1.Item = tf;
                    break;
            }

           
            PozycjeSzczegolowe = new TPozycjeSzczegolowe();

            List<Grupa_C> grupy = new List<Grupa_C>();
            foreach (DataRow r in dt.Rows) {
                if (r["czy_towar"] is bool && (bool)r["czy_towar"]) {
                    Grupa_C gr = new Grupa_C();
                    var rP = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_a", r);
                    if (rP.Sbyte == 1) {
                        gr.P_C1=rP.Sbyte;
                        gr.P_C1Specified = true;
                    }
                    gr.P_C2 = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_b", r).Text;
                    gr.P_C3 = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_c", r).Text;
                    gr.P_C4 = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_d", r).Decimal;
                    grupy.Add(gr);
                }

            }
            PozycjeSzczegolowe.Grupa_C = grupy.ToArray();
            
            List<Grupa_D> grupyD = new List<Grupa_D>();
            foreach (DataRow r in dt.Rows) {
                if (r["czy_usluga"] is bool && (bool)r["czy_usluga"]) {
                    Grupa_D gr = new Grupa_D();
                    var rP = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_a", r);
                    if (rP.Sbyte == 1) {
                        gr.P_D1 = rP.Sbyte;
                        gr.P_D1Specified = true;
                    }
                    gr.P_D2 = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_b", r).Text;
                    gr.P_D3 = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_c", r).Text;
                    gr.P_D4 = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_d", r).Decimal;
                    grupyD.Add(gr);
                }


            }
            PozycjeSzczegolowe.Grupa_D = grupyD.ToArray();
            PozycjeSzczegolowe.P_10 = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P010", dr).Decimal;
            PozycjeSzczegolowe.P_11 = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P011", dr).Decimal;
            PozycjeSzczegolowe.P_14 = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P014", dr).TextOrNull;
            if (dr["P015"] is System.DateTime)
            {
                PozycjeSzczegolowe.P_15 = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P015", dr).DateTime;
                PozycjeSzczegolowe.P_15Specified = true;
            }

            Pouczenie = 1;
            return true;
        }

        public override DataRow Wydruk(DataSet dataSet)
        {
            return dataSet.Tables[0].NewRow();
           
        }
    }
}
