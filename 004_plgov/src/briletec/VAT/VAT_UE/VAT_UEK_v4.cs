#pragma warning disable 1591
#pragma warning disable 1573

using System;
using System.Collections.Generic;

namespace pl.gov.briletec.VAT.VAT_UE {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3845/")]
    [System.Xml.Serialization.XmlRootAttribute("Deklaracja", Namespace="http://briletec.gov.pl/wzor/2017/01/11/3845/", IsNullable=false)]
    public class VAT_UEK_v4 : pl.gov.briletec.VAT.DeklaracjaVAT
    {
        public new const string KOD_SYSTEMOWY = "VAT-UEK (4)";
        public new const string NAMESPACE = "http://briletec.gov.pl/wzor/2017/01/11/3845/";

        private static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo(NAMESPACE, "pl.gov.briletec.XSD.VAT-UEK(4)_v1-0E.xsd");
        public static ShemaNamespaceInfo XSD { get { return _XSD; } }

        private TNaglowek naglowekField;

        private DeklaracjaPodmiot1 podmiot1Field;

        private TPozycjeSzczegolowe pozycjeSzczegoloweField;

        private decimal pouczenieField;


        #region Constructor
        public VAT_UEK_v4()
        {
            _reportName = DefaultReportsNamespace+".rap_VAT-UEK(4).rdlc";
            _vatNumer = pl.gov.briletec.VAT.DeklaracjaVAT_Numer.VAT_UE;
            XmlShemaNamespaces.Add(_XSD);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.ElementarneTypyDanych_v4_0E);
            XmlShemaNamespaces.Add(new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2013/05/23/eD/KodyUE/", "kue", "SytaVo.eDeklaracje.XSD.KodyKrajowUE_v2-0E.xsd"));
        }
        #endregion


        #region Implementacja DeklaracjaVAT

        public override string KodSystemowy
        {
            get { return KOD_SYSTEMOWY; }
        }

        public override bool LoadData(System.Data.DataTable dt)
        {
            var dane = dt.Rows[0];
            this.Naglowek = new TNaglowek();
            this.Naglowek.KodFormularza = new TNaglowekKodFormularza();
            this.Naglowek.Miesiac = new DeklaracjaPozycjaSzczegolowa("P004", dane).Sbyte;
            this.Naglowek.Rok = new DeklaracjaPozycjaSzczegolowa("P005", dane).Text;
            this.Naglowek.KodUrzedu = (pl.gov.briletec.StrukturyDanych_v4.TKodUS)Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v4.TKodUS), "Item" + dane["P006"].ToString());

            this.Podmiot1 = new DeklaracjaPodmiot1();
            switch (new DeklaracjaPozycjaSzczegolowa("P007", dane).Sbyte)
            {
                case 1:
                    var osoba = new pl.gov.briletec.StrukturyDanych_v4.TIdentyfikatorOsobyNiefizycznej();
                    osoba.PelnaNazwa = new DeklaracjaPozycjaSzczegolowa("P008_nazwa", dane).Text;
                    osoba.REGON = new DeklaracjaPozycjaSzczegolowa("P008_regon", dane).Text;
                    osoba.NIP = new DeklaracjaPozycjaSzczegolowa("P001", dane).Text;
                    this.Podmiot1.Item = osoba;
                    break;
                case 2:
                    var osobaFizyczna = new pl.gov.briletec.StrukturyDanych_v4.TIdentyfikatorOsobyFizycznej2();
                    osobaFizyczna.ImiePierwsze = new DeklaracjaPozycjaSzczegolowa("P008_imie", dane).Text;
                    osobaFizyczna.Nazwisko = new DeklaracjaPozycjaSzczegolowa("P008_nazwisko", dane).Text;
                    osobaFizyczna.DataUrodzenia = new DeklaracjaPozycjaSzczegolowa("P008_data_ur", dane).DateTime;
                    osobaFizyczna.NIP = new DeklaracjaPozycjaSzczegolowa("P001", dane).Text;
                    this.Podmiot1.Item = osobaFizyczna;
                    break;
            }

            this.PozycjeSzczegolowe = new TPozycjeSzczegolowe();

            var grupa1 = new List<Grupa1>();
            foreach (System.Data.DataRow wiersz in dt.Rows)
                if (wiersz["czy_towar_dostawa"] is bool && (bool)wiersz["czy_towar_dostawa"])
                {
                    var pozycja = new Grupa1();
                    if (wiersz["pozb_a"] is string) pozycja.P_DBa = new DeklaracjaPozycjaSzczegolowa("pozb_a", wiersz).GetElementOnTypeOrNull<pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE>();
                    if (wiersz["poz_a"] is string) pozycja.P_DJa = new DeklaracjaPozycjaSzczegolowa("poz_a", wiersz).GetElementOnTypeOrNull<pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE>();
                    pozycja.P_DBb = new DeklaracjaPozycjaSzczegolowa("pozb_b", wiersz).TextOrNull;
                    pozycja.P_DJb = new DeklaracjaPozycjaSzczegolowa("poz_b", wiersz).TextOrNull;
                    pozycja.P_DBc = new DeklaracjaPozycjaSzczegolowa("pozb_c", wiersz).IntOrNull;
                    pozycja.P_DJc = new DeklaracjaPozycjaSzczegolowa("poz_c", wiersz).IntOrNull;
                    pozycja.P_DBd = new DeklaracjaPozycjaSzczegolowa("pozb_d", wiersz).SbyteOrNull;
                    pozycja.P_DJd = new DeklaracjaPozycjaSzczegolowa("poz_d", wiersz).SbyteOrNull;
                    grupa1.Add(pozycja);
                }
            this.PozycjeSzczegolowe.Grupa1 = grupa1.ToArray();

            var grupa2 = new List<Grupa2>();
            foreach (System.Data.DataRow wiersz in dt.Rows)
                if (wiersz["czy_towar_nabycie"] is bool && (bool)wiersz["czy_towar_nabycie"])
                {
                    var pozycja = new Grupa2();
                    if (wiersz["pozb_a"] is string) pozycja.P_NBa = new DeklaracjaPozycjaSzczegolowa("pozb_a", wiersz).GetElementOnTypeOrNull<pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE>();
                    if (wiersz["poz_a"] is string) pozycja.P_NJa = new DeklaracjaPozycjaSzczegolowa("poz_a", wiersz).GetElementOnTypeOrNull<pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE>();
                    pozycja.P_NBb = new DeklaracjaPozycjaSzczegolowa("pozb_b", wiersz).TextOrNull;
                    pozycja.P_NJb = new DeklaracjaPozycjaSzczegolowa("poz_b", wiersz).TextOrNull;
                    pozycja.P_NBc = new DeklaracjaPozycjaSzczegolowa("pozb_c", wiersz).IntOrNull;
                    pozycja.P_NJc = new DeklaracjaPozycjaSzczegolowa("poz_c", wiersz).IntOrNull;
                    pozycja.P_NBd = new DeklaracjaPozycjaSzczegolowa("pozb_d", wiersz).SbyteOrNull;
                    pozycja.P_NJd = new DeklaracjaPozycjaSzczegolowa("poz_d", wiersz).SbyteOrNull;
                    grupa2.Add(pozycja);
                }
            this.PozycjeSzczegolowe.Grupa2 = grupa2.ToArray();

            var grupa3 = new List<Grupa3>();
            foreach (System.Data.DataRow wiersz in dt.Rows)
                if (wiersz["czy_usluga_dostawa"] is bool && (bool)wiersz["czy_usluga_dostawa"])
                {
                    var pozycja = new Grupa3();
                    if (wiersz["pozb_a"] is string) pozycja.P_UBa = new DeklaracjaPozycjaSzczegolowa("pozb_a", wiersz).GetElementOnTypeOrNull<pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE>();
                    if (wiersz["poz_a"] is string) pozycja.P_UJa = new DeklaracjaPozycjaSzczegolowa("poz_a", wiersz).GetElementOnTypeOrNull<pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE>();
                    pozycja.P_UBb = new DeklaracjaPozycjaSzczegolowa("pozb_b", wiersz).TextOrNull;
                    pozycja.P_UJb = new DeklaracjaPozycjaSzczegolowa("poz_b", wiersz).TextOrNull;
                    pozycja.P_UBc = new DeklaracjaPozycjaSzczegolowa("pozb_c", wiersz).IntOrNull;
                    pozycja.P_UJc = new DeklaracjaPozycjaSzczegolowa("poz_c", wiersz).IntOrNull;
                    grupa3.Add(pozycja);
                }
            this.PozycjeSzczegolowe.Grupa3 = grupa3.ToArray();

            this.Pouczenie = 1;
            return true;
        }

        public override System.Data.DataRow Wydruk(System.Data.DataSet dataSet)
        {
            var wiersz = dataSet.Tables[0].NewRow();
            return wiersz;
        }
        #endregion


        #region Properties deklaracji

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

        public decimal Pouczenie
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
        #endregion


        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2017/01/11/3845/")]
        public class TNaglowek
        {

            private TNaglowekKodFormularza kodFormularzaField;

            private sbyte wariantFormularzaField;

            private string rokField;

            private sbyte miesiacField;

            private sbyte celZlozeniaField;

            private pl.gov.briletec.StrukturyDanych_v4.TKodUS kodUrzeduField;

            public TNaglowek()
            {
                this.celZlozeniaField = ((sbyte)(1));
                this.wariantFormularzaField = ((sbyte)(4));
            }

            public TNaglowekKodFormularza KodFormularza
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

            public sbyte Miesiac
            {
                get
                {
                    return this.miesiacField;
                }
                set
                {
                    this.miesiacField = value;
                }
            }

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

            public pl.gov.briletec.StrukturyDanych_v4.TKodUS KodUrzedu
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

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3845/")]
        public class TNaglowekKodFormularza
        {

            private string kodSystemowyField;

            private string wersjaSchemyField;

            private TKodFormularza valueField;

            public TNaglowekKodFormularza()
            {
                this.kodSystemowyField = "VAT-UEK (4)";
                this.wersjaSchemyField = "1-0E";
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string kodSystemowy
            {
                get
                {
                    return this.kodSystemowyField;
                }
                set
                {
                    this.kodSystemowyField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string wersjaSchemy
            {
                get
                {
                    return this.wersjaSchemyField;
                }
                set
                {
                    this.wersjaSchemyField = value;
                }
            }

            [System.Xml.Serialization.XmlTextAttribute()]
            public TKodFormularza Value
            {
                get
                {
                    return this.valueField;
                }
                set
                {
                    this.valueField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3845/")]
        public class DeklaracjaPodmiot1 : pl.gov.briletec.StrukturyDanych_v4.TPodmiotDowolnyBezAdresu2
        {

            private string rolaField;

            public DeklaracjaPodmiot1()
            {
                this.rolaField = "Podatnik";
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string rola
            {
                get
                {
                    return this.rolaField;
                }
                set
                {
                    this.rolaField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3845/")]
        public class TPozycjeSzczegolowe
        {

            private Grupa1[] grupa1Field;

            private Grupa2[] grupa2Field;

            private Grupa3[] grupa3Field;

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

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3845/")]
        public class Grupa1
        {

            private string p_DBaField;

            private string p_DBbField;

            private string p_DBcField;

            private string p_DBdField;

            private string p_DJaField;

            private string p_DJbField;

            private string p_DJcField;

            private string p_DJdField;

            public string P_DBa
            {
                get
                {
                    return this.p_DBaField;
                }
                set
                {
                    this.p_DBaField = value;
                }
            }

            public string P_DBb
            {
                get
                {
                    return this.p_DBbField;
                }
                set
                {
                    this.p_DBbField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
            public string P_DBc
            {
                get
                {
                    return this.p_DBcField;
                }
                set
                {
                    this.p_DBcField = value;
                }
            }

            public string P_DBd
            {
                get
                {
                    return this.p_DBdField;
                }
                set
                {
                    this.p_DBdField = value;
                }
            }

            public string P_DJa
            {
                get
                {
                    return this.p_DJaField;
                }
                set
                {
                    this.p_DJaField = value;
                }
            }

            public string P_DJb
            {
                get
                {
                    return this.p_DJbField;
                }
                set
                {
                    this.p_DJbField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
            public string P_DJc
            {
                get
                {
                    return this.p_DJcField;
                }
                set
                {
                    this.p_DJcField = value;
                }
            }

            public string P_DJd
            {
                get
                {
                    return this.p_DJdField;
                }
                set
                {
                    this.p_DJdField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3845/")]
        public class Grupa2
        {

            private string p_NBaField;

            private string p_NBbField;

            private string p_NBcField;

            private string p_NBdField;

            private string p_NJaField;

            private string p_NJbField;

            private string p_NJcField;

            private string p_NJdField;

            public string P_NBa
            {
                get
                {
                    return this.p_NBaField;
                }
                set
                {
                    this.p_NBaField = value;
                }
            }

            public string P_NBb
            {
                get
                {
                    return this.p_NBbField;
                }
                set
                {
                    this.p_NBbField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
            public string P_NBc
            {
                get
                {
                    return this.p_NBcField;
                }
                set
                {
                    this.p_NBcField = value;
                }
            }

            public string P_NBd
            {
                get
                {
                    return this.p_NBdField;
                }
                set
                {
                    this.p_NBdField = value;
                }
            }

            public string P_NJa
            {
                get
                {
                    return this.p_NJaField;
                }
                set
                {
                    this.p_NJaField = value;
                }
            }

            public string P_NJb
            {
                get
                {
                    return this.p_NJbField;
                }
                set
                {
                    this.p_NJbField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
            public string P_NJc
            {
                get
                {
                    return this.p_NJcField;
                }
                set
                {
                    this.p_NJcField = value;
                }
            }

            public string P_NJd
            {
                get
                {
                    return this.p_NJdField;
                }
                set
                {
                    this.p_NJdField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3845/")]
        public class Grupa3
        {

            private string p_UBaField;

            private string p_UBbField;

            private string p_UBcField;

            private string p_UJaField;

            private string p_UJbField;

            private string p_UJcField;

            public string P_UBa
            {
                get
                {
                    return this.p_UBaField;
                }
                set
                {
                    this.p_UBaField = value;
                }
            }

            public string P_UBb
            {
                get
                {
                    return this.p_UBbField;
                }
                set
                {
                    this.p_UBbField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
            public string P_UBc
            {
                get
                {
                    return this.p_UBcField;
                }
                set
                {
                    this.p_UBcField = value;
                }
            }

            public string P_UJa
            {
                get
                {
                    return this.p_UJaField;
                }
                set
                {
                    this.p_UJaField = value;
                }
            }

            public string P_UJb
            {
                get
                {
                    return this.p_UJbField;
                }
                set
                {
                    this.p_UJbField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
            public string P_UJc
            {
                get
                {
                    return this.p_UJcField;
                }
                set
                {
                    this.p_UJcField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2017/01/11/3845/")]
        public enum TKodFormularza
        {

            [System.Xml.Serialization.XmlEnumAttribute("VAT-UEK")]
            VATUEK,
        }
    }
}

#pragma warning restore 1591
#pragma warning restore 1573
