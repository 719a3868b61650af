using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Data;
using System.Collections.Generic;
using pl.gov.briletec.StrukturyDanych_v3;
namespace pl.gov.briletec.VAT.VAT_UE {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2013/06/18/1215/")]
    [System.Xml.Serialization.XmlRootAttribute("Deklaracja", Namespace="http://briletec.gov.pl/wzor/2013/06/18/1215/", IsNullable=false)]
    public class VAT_UE_v3 : DeklaracjaVAT
    {
        public new const string KOD_SYSTEMOWY = "VAT-UE (3)";
        public const string NAMESPACE = "http://briletec.gov.pl/wzor/2013/06/18/1215/";
        private TNaglowek naglowekField;
        private DeklaracjaPodmiot1 podmiot1Field;
        private TPozycjeSzczegolowe pozycjeSzczegoloweField;
        private TPouczenie pouczenieField;

        private static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2013/06/18/1215/", "pl.gov.briletec.XSD.VAT-UE(3)_v1-0E.xsd");
        public static new ShemaNamespaceInfo XSD
        {
            get { return _XSD; }
        }
        
        public VAT_UE_v3(): base()
        {
            _reportName = DeklaracjaVAT.DefaultReportsNamespace + ".rap_VAT-UE(3).rdlc";
            _vatNumer = DeklaracjaVAT_Numer.VAT_UE;
            XmlShemaNamespaces.Add(_XSD);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.ElementarneTypyDanych_v3_0E);
            XmlShemaNamespaces.Add(new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2013/05/23/eD/KodyUE/", "kue", "SytaVo.eDeklaracje.XSD.KodyKrajowUE_v2-0E.xsd"));
        }

        public override string KodSystemowy
        {
            get { return KOD_SYSTEMOWY; }
        }

        public override bool LoadData(DataTable dt)
        {
            DataRow r = dt.Rows[0];
            this.Naglowek = new TNaglowek();            
            this.Naglowek.KodFormularza = new Naglowek_KodFormularza();

            DeklaracjaBase.DeklaracjaPozycjaSzczegolowa p004 = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P004", r);
            if (!p004.IsNULL)
            {
                Naglowek.Item = p004.Sbyte;
                Naglowek.ItemElementName = ItemChoiceType.Miesiac;
            }

            DeklaracjaBase.DeklaracjaPozycjaSzczegolowa p005 = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P005", r);
            if (!p005.IsNULL)
            {
                Naglowek.Item = p005.Sbyte;
                Naglowek.ItemElementName = ItemChoiceType.Kwartal;
            }

            Naglowek.Rok = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P006", r).Text;
            Naglowek.KodUrzedu = (TKodUS)Enum.Parse(typeof(TKodUS), "Item" + r["P007"].ToString());

            Podmiot1 = new DeklaracjaPodmiot1();
            switch (new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P008", r).Sbyte)
            {
                case 1:
                    IdentyfikatorOsobyNiefizycznej osobaNiefizyczna = new IdentyfikatorOsobyNiefizycznej();
                    osobaNiefizyczna.PelnaNazwa = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P009_nazwa", r).Text;
                    osobaNiefizyczna.REGON = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P009_regon", r).Text;
                    osobaNiefizyczna.NIP = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P001", r).Text;
                    Podmiot1.Item = osobaNiefizyczna;
                    break;
                case 2:
                    IdentyfikatorOsobyFizycznej2 osobaFizyczna = new IdentyfikatorOsobyFizycznej2();
                    osobaFizyczna.ImiePierwsze = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P009_imie", r).Text;
                    osobaFizyczna.Nazwisko = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P009_nazwisko", r).Text;
                    osobaFizyczna.DataUrodzenia = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P009_data_ur", r).DateTime;
                    osobaFizyczna.NIP = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P001", r).Text;
                    Podmiot1.Item = osobaFizyczna;
                    break;
            }

            PozycjeSzczegolowe = new TPozycjeSzczegolowe();
            //Grupa1
            List<Grupa1> l_grupa1 = new List<Grupa1>();
            foreach (DataRow rr in dt.Rows)
            {
                if ((Boolean)rr["czy_towar_dostawa"])
                {
                    VAT_UE_v3.Grupa1 g = new Grupa1();
                    g.P_Da = (pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE)Enum.Parse(typeof(pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE), rr["poz_a"].ToString());
                    g.P_Db = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_b", rr).Text;
                    g.P_Dc = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_c", rr).IntOrNull;
                    g.P_Dd = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_d", rr).Sbyte;
                    l_grupa1.Add(g);
                }
            }
            PozycjeSzczegolowe.Grupa1 = l_grupa1.ToArray();

            //Grupa2
            List<Grupa2> l_grupa2 = new List<Grupa2>();
            foreach (DataRow rr in dt.Rows)
            {
                if ((Boolean)rr["czy_towar_nabycie"])
                {
                    VAT_UE_v3.Grupa2 g = new Grupa2();
                    g.P_Na = (pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE)Enum.Parse(typeof(pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE), rr["poz_a"].ToString());
                    g.P_Nb = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_b", rr).Text;
                    g.P_Nc = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_c", rr).IntOrNull;
                    g.P_Nd = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_d", rr).Sbyte;
                    l_grupa2.Add(g);
                }
            }
            PozycjeSzczegolowe.Grupa2 = l_grupa2.ToArray();

            //Grupa3
            List<Grupa3> l_grupa3 = new List<Grupa3>();
            foreach (DataRow rr in dt.Rows)
            {
                if ((Boolean)rr["czy_usluga_dostawa"])
                {
                    VAT_UE_v3.Grupa3 g = new Grupa3();
                    g.P_Ua = (pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE)Enum.Parse(typeof(pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE), rr["poz_a"].ToString());
                    g.P_Ub = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_b", rr).Text;
                    g.P_Uc = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_c", rr).IntOrNull;
                    l_grupa3.Add(g);
                }
            }
            PozycjeSzczegolowe.Grupa3 = l_grupa3.ToArray();

            return true;
        }

        public override DataRow Wydruk(DataSet dataSet)
        {
            return dataSet.Tables[0].NewRow();
        }

        /// <remarks/>
        public TNaglowek Naglowek
        {
            get
            {
                return this.naglowekField;
            }
            set
            {
                this.naglowekField = value;
            }
        }
        
        /// <remarks/>
        public DeklaracjaPodmiot1 Podmiot1
        {
            get
            {
                return this.podmiot1Field;
            }
            set
            {
                this.podmiot1Field = value;
            }
        }
        
        /// <remarks/>
        public TPozycjeSzczegolowe PozycjeSzczegolowe
        {
            get
            {
                return this.pozycjeSzczegoloweField;
            }
            set
            {
                this.pozycjeSzczegoloweField = value;
            }
        }
        
        /// <remarks/>
        public TPouczenie Pouczenie
        {
            get
            {
                return this.pouczenieField;
            }
            set
            {
                this.pouczenieField = value;
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2013/06/18/1215/")]
        public class TNaglowek {
            
            private Naglowek_KodFormularza kodFormularzaField;
            
            private sbyte wariantFormularzaField;
            
            private string rokField;
            
            private sbyte itemField;

            private ItemChoiceType itemElementNameField;
            
            private sbyte celZlozeniaField;
            
            private pl.gov.briletec.StrukturyDanych_v3.TKodUS kodUrzeduField;
            
            public TNaglowek()
            {
                this.wariantFormularzaField = ((sbyte)(3));
                this.celZlozeniaField = ((sbyte)(1));
            }
            
            /// <remarks/>
            public Naglowek_KodFormularza KodFormularza
            {
                get
                {
                    return this.kodFormularzaField;
                }
                set
                {
                    this.kodFormularzaField = value;
                }
            }
            
            /// <remarks/>
            public sbyte WariantFormularza
            {
                get
                {
                    return this.wariantFormularzaField;
                }
                set
                {
                    this.wariantFormularzaField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
            public string Rok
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
            [System.Xml.Serialization.XmlElementAttribute("Kwartal", typeof(sbyte))]
            [System.Xml.Serialization.XmlElementAttribute("Miesiac", typeof(sbyte))]
            [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
            public sbyte Item
            {
                get
                {
                    return this.itemField;
                }
                set
                {
                    this.itemField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public ItemChoiceType ItemElementName
            {
                get
                {
                    return this.itemElementNameField;
                }
                set
                {
                    this.itemElementNameField = value;
                }
            }
            
            /// <remarks/>
            public sbyte CelZlozenia
            {
                get
                {
                    return this.celZlozeniaField;
                }
                set
                {
                    this.celZlozeniaField = value;
                }
            }
            
            /// <remarks/>
            public pl.gov.briletec.StrukturyDanych_v3.TKodUS KodUrzedu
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2013/06/18/1215/")]
        public class Naglowek_KodFormularza {
            
            private string kodSystemowyField;
            
            private string wersjaSchemyField;
            
            private TKodFormularza valueField;

            public Naglowek_KodFormularza() {
                this.kodSystemowyField = KOD_SYSTEMOWY;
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2013/06/18/1215/")]
        public class DeklaracjaPodmiot1 : PodmiotDowolnyBezAdresu2
        {
            
            private string rolaField;

            public DeklaracjaPodmiot1() {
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
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2013/06/18/1215/")]
        public class TPozycjeSzczegolowe
        {
            
            private Grupa1[] grupa1Field;
            
            private Grupa2[] grupa2Field;
            
            private Grupa3[] grupa3Field;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("Grupa1")]
            public Grupa1[] Grupa1
            {
                get
                {
                    return this.grupa1Field;
                }
                set
                {
                    this.grupa1Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("Grupa2")]
            public Grupa2[] Grupa2
            {
                get
                {
                    return this.grupa2Field;
                }
                set
                {
                    this.grupa2Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("Grupa3")]
            public Grupa3[] Grupa3
            {
                get
                {
                    return this.grupa3Field;
                }
                set
                {
                    this.grupa3Field = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2013/06/18/1215/")]
        public class Grupa1 {
            
            private pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE p_DaField;
            
            private string p_DbField;
            
            private string p_DcField;
            
            private sbyte p_DdField;
            
            /// <remarks/>
            public pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE P_Da
            {
                get
                {
                    return this.p_DaField;
                }
                set
                {
                    this.p_DaField = value;
                }
            }
            
            /// <remarks/>
            public string P_Db
            {
                get
                {
                    return this.p_DbField;
                }
                set
                {
                    this.p_DbField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
            public string P_Dc
            {
                get
                {
                    return this.p_DcField;
                }
                set
                {
                    this.p_DcField = value;
                }
            }
            
            /// <remarks/>
            public sbyte P_Dd
            {
                get
                {
                    return this.p_DdField;
                }
                set
                {
                    this.p_DdField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2013/06/18/1215/")]
        public class Grupa2 {
            
            private pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE p_NaField;
            
            private string p_NbField;
            
            private string p_NcField;
            
            private sbyte p_NdField;
            
            /// <remarks/>
            public pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE P_Na
            {
                get
                {
                    return this.p_NaField;
                }
                set
                {
                    this.p_NaField = value;
                }
            }
            
            /// <remarks/>
            public string P_Nb
            {
                get
                {
                    return this.p_NbField;
                }
                set
                {
                    this.p_NbField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
            public string P_Nc
            {
                get
                {
                    return this.p_NcField;
                }
                set
                {
                    this.p_NcField = value;
                }
            }
            
            /// <remarks/>
            public sbyte P_Nd
            {
                get
                {
                    return this.p_NdField;
                }
                set
                {
                    this.p_NdField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2013/06/18/1215/")]
        public class Grupa3 {
            
            private pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE p_UaField;
            
            private string p_UbField;
            
            private string p_UcField;
            
            /// <remarks/>
            public pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE P_Ua
            {
                get
                {
                    return this.p_UaField;
                }
                set
                {
                    this.p_UaField = value;
                }
            }
            
            /// <remarks/>
            public string P_Ub
            {
                get
                {
                    return this.p_UbField;
                }
                set
                {
                    this.p_UbField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
            public string P_Uc
            {
                get
                {
                    return this.p_UcField;
                }
                set
                {
                    this.p_UcField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2013/06/18/1215/")]
        public enum TKodFormularza
        {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("VAT-UE")]
            VATUE,
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2013/06/18/1215/", IncludeInSchema=false)]
        public enum ItemChoiceType {
            
            /// <remarks/>
            Kwartal,
            
            /// <remarks/>
            Miesiac,
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2013/06/18/1215/")]
        public enum TPouczenie {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("Za podanie nieprawdy lub zatajenie prawdy grozi odpowiedzialność przewidziana w Kode" +
                "ksie karnym skarbowym.")]
            ZapodanienieprawdylubzatajenieprawdygroziodpowiedzialnośćprzewidzianawKodeksiekarnymskarbowym,
        }
    }
}
