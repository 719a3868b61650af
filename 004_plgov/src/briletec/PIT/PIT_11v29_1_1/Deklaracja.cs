using System;

namespace pl.gov.briletec.PIT.PIT_11v29_1_1 {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2022/11/09/11890/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://briletec.gov.pl/wzor/2022/11/09/11890/", IsNullable=false)]
    public class Deklaracja : DeklaracjaPIT {
        
        public const string KOD_SYSTEMOWY = "PIT-11 (29)";
        
        public const string WERSJA_SCHEMY = "1-1E";
        
        private TNaglowek naglowekField;
        
        private DeklaracjaPodmiot1 podmiot1Field;
        
        private DeklaracjaPodmiot2 podmiot2Field;
        
        private DeklaracjaPozycjeSzczegolowe pozycjeSzczegoloweField;
        
        private decimal pouczenieField;
        
        private DeklaracjaZalaczniki zalacznikiField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override string KodSystemowy {
            get {
                return KOD_SYSTEMOWY;
            }
        }

        /// <remarks/>
        public override string WersjaSchemy {
            get {
                return WERSJA_SCHEMY;
            }
        }

        /// <remarks/>
        public override bool LoadData(System.Data.DataTable dt) {
            System.Collections.Generic.List<DeklaracjaPozycjaSzczegolowa> wartosci =
                DeklaracjaPozycjaSzczegolowa.Parse(dt.CreateDataReader());
            this.Naglowek = new TNaglowek();
            this.Naglowek.KodFormularza = new TNaglowekKodFormularza();
            this.Naglowek.WariantFormularza = 29;
            this.Pouczenie = decimal.One;
            pl.gov.briletec.StrukturyDanych_v11.TIdentyfikatorOsobyFizycznej1 osobaFizyczna = new pl.gov.briletec.StrukturyDanych_v11.TIdentyfikatorOsobyFizycznej1();
            TIdentyfikatorOsobyNiefizycznej osobaNiefizyczna = new TIdentyfikatorOsobyNiefizycznej();
            var podmiot2 = new DeklaracjaPodmiot2();
            this.Podmiot2 = podmiot2;
            podmiot2.OsobaFizyczna = new DeklaracjaPodmiot2OsobaFizyczna();
            this.PozycjeSzczegolowe = new DeklaracjaPozycjeSzczegolowe();
            foreach (DeklaracjaPozycjaSzczegolowa poz in wartosci) {
                #region Mapowanie pozycji
                switch (poz.Name) {
                    case "P01":
                        osobaFizyczna.Item = poz.Text;
                        osobaFizyczna.ItemElementName = pl.gov.briletec.StrukturyDanych_v11.ItemChoiceType.NIP;
                        osobaNiefizyczna.NIP = poz.Text;
                        break;
                    case "P04":
                        this.Naglowek.Rok = poz.Text;
                        break;
                    case "P05":
                        this.PozycjeSzczegolowe.P_5 = poz.Text;
                        break;
                    case "P06":
                        if (!Enum.IsDefined(typeof(pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v8_0.TKodUS1), "Item" + poz.Text))
                            throw new Exception("Brak urzędu skarbowego '" + poz.Text + "' w wykazie MF");
                        this.Naglowek.KodUrzedu = (pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v8_0.TKodUS1)Enum.Parse(typeof(pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v8_0.TKodUS1), "Item" + poz.Text);
                        break;
                    case "P07":
                        this.Naglowek.CelZlozenia = new TNaglowekCelZlozenia();
                        this.Naglowek.CelZlozenia.Value = poz.Sbyte;
                        break;
                    case "P08":
                        this.Podmiot1 = new DeklaracjaPodmiot1();
                        if (poz.Text == "1")
                            this.Podmiot1.Item = osobaNiefizyczna;
                        else if (poz.Text == "2")
                            this.Podmiot1.Item = osobaFizyczna;
                        break;
                    case "P09":
                        osobaNiefizyczna.PelnaNazwa = poz.Text;
                        break;
                    case "P10_1":
                        osobaFizyczna.Nazwisko = poz.Text;
                        break;
                    case "P10_2":
                        osobaFizyczna.ImiePierwsze = poz.Text;
                        break;
                    case "P10_3":
                        osobaFizyczna.DataUrodzenia = poz.DateTime;
                        break;
                    case "P11":
                        this.PozycjeSzczegolowe.P_11 = poz.Sbyte;
                        break;
                    case "P12_1":
                        podmiot2.OsobaFizyczna.ItemElementName = ItemChoiceType1.NIP;
                        podmiot2.OsobaFizyczna.Item = poz.Text;
                        break;
                    case "P12_2":
                        podmiot2.OsobaFizyczna.ItemElementName = ItemChoiceType1.PESEL;
                        podmiot2.OsobaFizyczna.Item = poz.Text;
                        break;
                    case "P13":
                        if (!poz.IsNULL) {
                            podmiot2.OsobaFizyczna.NrId = new DeklaracjaPodmiot2OsobaFizycznaNrId();
                            podmiot2.OsobaFizyczna.NrId.Value = poz.Text;
                        }
                        break;
                    case "P14":
                        if (!poz.IsNULL) {
                            podmiot2.OsobaFizyczna.RodzajNrId = new DeklaracjaPodmiot2OsobaFizycznaRodzajNrId();
                            podmiot2.OsobaFizyczna.RodzajNrId.Value = poz.Sbyte;
                        }
                        break;
                    case "P15":
                        if (!poz.IsNULL) {
                            podmiot2.OsobaFizyczna.KodKrajuWydania = new DeklaracjaPodmiot2OsobaFizycznaKodKrajuWydania();
                            podmiot2.OsobaFizyczna.KodKrajuWydania.Value = (pl.gov.briletec.StrukturyDanych_v11.TKodKrajuWydania)Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v11.TKodKrajuWydania), poz.Text);
                        }
                        break;
                    case "P16":
                        podmiot2.OsobaFizyczna.Nazwisko = poz.Text;
                        break;
                    case "P17":
                        podmiot2.OsobaFizyczna.ImiePierwsze = poz.Text;
                        break;
                    case "P18":
                        podmiot2.OsobaFizyczna.DataUrodzenia = poz.DateTime;
                        break;
                    case "P19":
                        if (podmiot2.AdresZamieszkania == null)
                            podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                        podmiot2.AdresZamieszkania.KodKraju = new DeklaracjaPodmiot2AdresZamieszkaniaKodKraju();
                        podmiot2.AdresZamieszkania.KodKraju.Value = (pl.gov.briletec.StrukturyDanych_v11.TKodKrajuWydania)Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v11.TKodKrajuWydania), poz.Text);
                        break;
                    case "P20":
                        if (podmiot2.AdresZamieszkania == null)
                            podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                        podmiot2.AdresZamieszkania.Wojewodztwo = poz.Text;
                        break;
                    case "P21":
                        if (podmiot2.AdresZamieszkania == null)
                            podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                        podmiot2.AdresZamieszkania.Powiat = poz.Text;
                        break;
                    case "P22":
                        if (podmiot2.AdresZamieszkania == null)
                            podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                        podmiot2.AdresZamieszkania.Gmina = poz.Text;
                        break;
                    case "P23":
                        if (!string.IsNullOrEmpty(poz.Text)) {
                            if (podmiot2.AdresZamieszkania == null)
                                podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            podmiot2.AdresZamieszkania.Ulica = new DeklaracjaPodmiot2AdresZamieszkaniaUlica();
                            podmiot2.AdresZamieszkania.Ulica.Value = poz.Text;
                        }
                        break;
                    case "P24":
                        if (!string.IsNullOrEmpty(poz.Text)) {
                            if (podmiot2.AdresZamieszkania == null)
                                podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            podmiot2.AdresZamieszkania.NrDomu = new DeklaracjaPodmiot2AdresZamieszkaniaNrDomu();
                            podmiot2.AdresZamieszkania.NrDomu.Value = poz.Text;
                        }
                        break;
                    case "P25":
                        if (!string.IsNullOrEmpty(poz.Text)) {
                            if (podmiot2.AdresZamieszkania == null)
                                podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            podmiot2.AdresZamieszkania.NrLokalu = new DeklaracjaPodmiot2AdresZamieszkaniaNrLokalu();
                            podmiot2.AdresZamieszkania.NrLokalu.Value = poz.Text;
                        }
                        break;
                    case "P26":
                        if (!string.IsNullOrEmpty(poz.Text)) {
                            if (podmiot2.AdresZamieszkania == null)
                                podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            podmiot2.AdresZamieszkania.Miejscowosc = new DeklaracjaPodmiot2AdresZamieszkaniaMiejscowosc();
                            podmiot2.AdresZamieszkania.Miejscowosc.Value = poz.Text;
                        }
                        break;
                    case "P27":
                        if (!string.IsNullOrEmpty(poz.Text)) {
                            if (podmiot2.AdresZamieszkania == null)
                                podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            podmiot2.AdresZamieszkania.KodPocztowy = new DeklaracjaPodmiot2AdresZamieszkaniaKodPocztowy();
                            podmiot2.AdresZamieszkania.KodPocztowy.Value = poz.Text;
                        }
                        break;
                    case "P28":
                        this.PozycjeSzczegolowe.P_28 = poz.Sbyte;
                        this.PozycjeSzczegolowe.P_28Specified = true;
                        break;
                    case "P29":
                        this.PozycjeSzczegolowe.P_29 = poz.DecimalOrNull;
                        break;
                    case "P30":
                        this.PozycjeSzczegolowe.P_30 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_30Specified = true;
                        break;
                    case "P31":
                        this.PozycjeSzczegolowe.P_31 = poz.DecimalOrNull;
                        break;
                    case "P32":
                        this.PozycjeSzczegolowe.P_32 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_32Specified = true;
                        break;
                    case "P33":
                        this.PozycjeSzczegolowe.P_33 = poz.TextOrNull;
                        break;
                    case "P34":
                        this.PozycjeSzczegolowe.P_34 = poz.DecimalOrNull;
                        break;
                    case "P35":
                        this.PozycjeSzczegolowe.P_35 = poz.DecimalOrNull;
                        break;
                    case "P36":
                        this.PozycjeSzczegolowe.P_36 = poz.DecimalOrNull;
                        break;
                    case "P37":
                        this.PozycjeSzczegolowe.P_37 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_37Specified = true;
                        break;
                    case "P38":
                        this.PozycjeSzczegolowe.P_38 = poz.DecimalOrNull;
                        break;
                    case "P39":
                        this.PozycjeSzczegolowe.P_39 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_39Specified = true;
                        break;
                    case "P40":
                        this.PozycjeSzczegolowe.P_40 = poz.TextOrNull;
                        break;
                    case "P41":
                        this.PozycjeSzczegolowe.P_41 = poz.DecimalOrNull;
                        break;
                    case "P42":
                        this.PozycjeSzczegolowe.P_42 = poz.DecimalOrNull;
                        break;
                    case "P43":
                        this.PozycjeSzczegolowe.P_43 = poz.DecimalOrNull;
                        break;
                    case "P44":
                        this.PozycjeSzczegolowe.P_44 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_44Specified = true;
                        break;
                    case "P45":
                        this.PozycjeSzczegolowe.P_45 = poz.DecimalOrNull;
                        break;
                    case "P46":
                        this.PozycjeSzczegolowe.P_46 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_46Specified = true;
                        break;
                    case "P47":
                        this.PozycjeSzczegolowe.P_47 = poz.TextOrNull;
                        break;
                    case "P48":
                        this.PozycjeSzczegolowe.P_48 = poz.DecimalOrNull;
                        break;
                    case "P49":
                        this.PozycjeSzczegolowe.P_49 = poz.DecimalOrNull;
                        break;
                    case "P50":
                        this.PozycjeSzczegolowe.P_50 = poz.DecimalOrNull;
                        break;
                    case "P51":
                        this.PozycjeSzczegolowe.P_51 = poz.DecimalOrNull;
                        break;
                    case "P52":
                        this.PozycjeSzczegolowe.P_52 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_52Specified = true;
                        break;
                    case "P53":
                        this.PozycjeSzczegolowe.P_53 = poz.TextOrNull;
                        break;
                    case "P54":
                        this.PozycjeSzczegolowe.P_54 = poz.DecimalOrNull;
                        break;
                    case "P55":
                        this.PozycjeSzczegolowe.P_55 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_55Specified = true;
                        break;
                    case "P56":
                        this.PozycjeSzczegolowe.P_56 = poz.DecimalOrNull;
                        break;
                    case "P57":
                        this.PozycjeSzczegolowe.P_57 = poz.TextOrNull;
                        break;
                    case "P58":
                        this.PozycjeSzczegolowe.P_58 = poz.DecimalOrNull;
                        break;
                    case "P59":
                        this.PozycjeSzczegolowe.P_59 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_59Specified = true;
                        break;
                    case "P60":
                        this.PozycjeSzczegolowe.P_60 = poz.DecimalOrNull;
                        break;
                    case "P61":
                        this.PozycjeSzczegolowe.P_61 = poz.TextOrNull;
                        break;
                    case "P62":
                        this.PozycjeSzczegolowe.P_62 = poz.DecimalOrNull;
                        break;
                    case "P63":
                        this.PozycjeSzczegolowe.P_63 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_63Specified = true;
                        break;
                    case "P64":
                        this.PozycjeSzczegolowe.P_64 = poz.DecimalOrNull;
                        break;
                    case "P65":
                        this.PozycjeSzczegolowe.P_65 = poz.TextOrNull;
                        break;
                    case "P66":
                        this.PozycjeSzczegolowe.P_66 = poz.DecimalOrNull;
                        break;
                    case "P67":
                        this.PozycjeSzczegolowe.P_67 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_67Specified = true;
                        break;
                    case "P68":
                        this.PozycjeSzczegolowe.P_68 = poz.DecimalOrNull;
                        break;
                    case "P69":
                        this.PozycjeSzczegolowe.P_69 = poz.TextOrNull;
                        break;
                    case "P70":
                        this.PozycjeSzczegolowe.P_70 = poz.DecimalOrNull;
                        break;
                    case "P71":
                        this.PozycjeSzczegolowe.P_71 = poz.DecimalOrNull;
                        break;
                    case "P72":
                        this.PozycjeSzczegolowe.P_72 = poz.TextOrNull;
                        break;
                    case "P73":
                        this.PozycjeSzczegolowe.P_73 = poz.DecimalOrNull;
                        break;
                    case "P74":
                        this.PozycjeSzczegolowe.P_74 = poz.DecimalOrNull;
                        break;
                    case "P75":
                        this.PozycjeSzczegolowe.P_75 = poz.DecimalOrNull;
                        break;
                    case "P76":
                        this.PozycjeSzczegolowe.P_76 = poz.DecimalOrNull;
                        break;
                    case "P77":
                        this.PozycjeSzczegolowe.P_77 = poz.TextOrNull;
                        break;
                    case "P78":
                        this.PozycjeSzczegolowe.P_78 = poz.DecimalOrNull;
                        break;
                    case "P79":
                        this.PozycjeSzczegolowe.P_79 = poz.DecimalOrNull;
                        break;
                    case "P80":
                        this.PozycjeSzczegolowe.P_80 = poz.TextOrNull;
                        break;
                    case "P81":
                        this.PozycjeSzczegolowe.P_81 = poz.DecimalOrNull;
                        break;
                    case "P82":
                        this.PozycjeSzczegolowe.P_82 = poz.DecimalOrNull;
                        break;
                    case "P83":
                        this.PozycjeSzczegolowe.P_83 = poz.TextOrNull;
                        break;
                    case "P84":
                        this.PozycjeSzczegolowe.P_84 = poz.DecimalOrNull;
                        break;
                    case "P85":
                        this.PozycjeSzczegolowe.P_85 = poz.DecimalOrNull;
                        break;
                    case "P86":
                        this.PozycjeSzczegolowe.P_86 = poz.TextOrNull;
                        break;
                    case "P87":
                        this.PozycjeSzczegolowe.P_87 = poz.DecimalOrNull;
                        break;
                    case "P88":
                        this.PozycjeSzczegolowe.P_88 = poz.DecimalOrNull;
                        break;
                    case "P89":
                        this.PozycjeSzczegolowe.P_89 = poz.TextOrNull;
                        break;
                    case "P90":
                        this.PozycjeSzczegolowe.P_90 = poz.DecimalOrNull;
                        break;
                    case "P91":
                        this.PozycjeSzczegolowe.P_91 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_91Specified = true;
                        break;
                    case "P92":
                        this.PozycjeSzczegolowe.P_92 = poz.DecimalOrNull;
                        break;
                    case "P93":
                        this.PozycjeSzczegolowe.P_93 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_93Specified = true;
                        break;
                    case "P94":
                        this.PozycjeSzczegolowe.P_94 = poz.Text;
                        break;
                    case "P95":
                        this.PozycjeSzczegolowe.P_95 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_95Specified = true;
                        break;
                    case "P96":
                        this.PozycjeSzczegolowe.P_96 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_96Specified = true;
                        break;
                    case "P97":
                        this.PozycjeSzczegolowe.P_97 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_97Specified = true;
                        break;
                    case "P98":
                        this.PozycjeSzczegolowe.P_98 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_98Specified = true;
                        break;
                    case "P99":
                        this.PozycjeSzczegolowe.P_99 = poz.TextOrNull;
                        break;
                    case "P100":
                        this.PozycjeSzczegolowe.P_100 = poz.DecimalOrNull;
                        break;
                    case "P101":
                        this.PozycjeSzczegolowe.P_101 = poz.TextOrNull;
                        break;
                    case "P102":
                        this.PozycjeSzczegolowe.P_102 = poz.DecimalOrNull;
                        break;
                    case "P103":
                        this.PozycjeSzczegolowe.P_103 = poz.TextOrNull;
                        break;
                    case "P104":
                        this.PozycjeSzczegolowe.P_104 = poz.DecimalOrNull;
                        break;
                    case "P105":
                        this.PozycjeSzczegolowe.P_105 = poz.DecimalOrNull;
                        break;
                    case "P106":
                        this.PozycjeSzczegolowe.P_106 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_106Specified = true;
                        break;
                    case "P107":
                        this.PozycjeSzczegolowe.P_107 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_107Specified = true;
                        break;
                    case "P108":
                        this.PozycjeSzczegolowe.P_108 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_108Specified = true;
                        break;
                    case "P109":
                        this.PozycjeSzczegolowe.P_109 = poz.DecimalOrNull;
                        break;
                    case "P110":
                        this.PozycjeSzczegolowe.P_110 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_110Specified = true;
                        break;
                    case "P111":
                        this.PozycjeSzczegolowe.P_111 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_111Specified = true;
                        break;
                    case "P112":
                        this.PozycjeSzczegolowe.P_112 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_112Specified = true;
                        break;
                    case "P113":
                        this.PozycjeSzczegolowe.P_113 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_113Specified = true;
                        break;
                    case "P114":
                        this.PozycjeSzczegolowe.P_114 = poz.DecimalOrNull;
                        break;
                    case "P115":
                        this.PozycjeSzczegolowe.P_115 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_115Specified = true;
                        break;
                    case "P116":
                        this.PozycjeSzczegolowe.P_116 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_116Specified = true;
                        break;
                    case "P117":
                        this.PozycjeSzczegolowe.P_117 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_117Specified = true;
                        break;
                    case "P118":
                        this.PozycjeSzczegolowe.P_118 = poz.Sbyte;
                        this.PozycjeSzczegolowe.P_118Specified = true;
                        break;
                    case "P119":
                        this.PozycjeSzczegolowe.P_119 = poz.Sbyte;
                        this.PozycjeSzczegolowe.P_119Specified = true;
                        break;
                    case "P120":
                        this.PozycjeSzczegolowe.P_120 = poz.Sbyte;
                        this.PozycjeSzczegolowe.P_120Specified = true;
                        break;
                    case "P121":
                        this.PozycjeSzczegolowe.P_121 = poz.Sbyte;
                        break;
                    case "P122":
                        this.PozycjeSzczegolowe.P_122 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_122Specified = true;
                        break;
                    case "P123":
                        this.PozycjeSzczegolowe.P_123 = poz.Decimal;
                        this.PozycjeSzczegolowe.P_123Specified = true;
                        break;
                    case POLE_PRZYCZYNA_KOREKTY:
                        if (!string.IsNullOrEmpty(poz.Text)) {
                            this.Zalaczniki = new DeklaracjaZalaczniki();
                            this.Zalaczniki.Zalacznik_ORDZU = new pl.gov.briletec.ZAL.ORDZUv3_9_0.Zalacznik_ORDZU();
                            this.Zalaczniki.Zalacznik_ORDZU.Naglowek = new pl.gov.briletec.ZAL.ORDZUv3_9_0.TNaglowek_ORDZU();
                            this.Zalaczniki.Zalacznik_ORDZU.Naglowek.KodFormularza = new pl.gov.briletec.ZAL.ORDZUv3_9_0.TNaglowek_ORDZUKodFormularza();
                            this.Zalaczniki.Zalacznik_ORDZU.Naglowek.WariantFormularza = 3;
                            this.Zalaczniki.Zalacznik_ORDZU.PozycjeSzczegolowe = new pl.gov.briletec.ZAL.ORDZUv3_9_0.Zalacznik_ORDZUPozycjeSzczegolowe();
                            this.Zalaczniki.Zalacznik_ORDZU.PozycjeSzczegolowe.P_13 = poz.Text;
                        }
                        break;
                }
                #endregion
            }
            return true;
        }

        /// <remarks/>
        public Deklaracja() {
            _reportName = DeklaracjaPIT.DefaultReportsNamespace + ".rap_Pit11(29).rdlc";
            _pitNumer = DeklaracjaPIT_Numer.PIT_11;
            XmlShemaNamespaces.Add(new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2022/11/09/11890/", DeklaracjaBase.DefaultXSDNamespace + ".PIT-11(29)_v1-1E.xsd"));
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v11_0E);
        }

        /// <remarks/>
        public override System.Data.DataRow Wydruk(pl.gov.eDeklaracje.ds_pit dataSet) {
            pl.gov.eDeklaracje.ds_pit.T1Row wydruk = dataSet.T1.NewT1Row();
            wydruk.KodFormularza = this.Naglowek.KodFormularza.kodSystemowy.ToString();
            wydruk.WariantFormularza = this.Naglowek.WariantFormularza.ToString();
            wydruk.Rok = this.Naglowek.Rok;
            wydruk.CelZlozenia = this.Naglowek.CelZlozenia.Value.ToString();
            wydruk.KodUrzedu = this.Naglowek.KodUrzedu.ToString().Replace("Item", "");

            pl.gov.briletec.StrukturyDanych_v11.TIdentyfikatorOsobyFizycznej1 osobaFizyczna = this.Podmiot1.Item as pl.gov.briletec.StrukturyDanych_v11.TIdentyfikatorOsobyFizycznej1;
            if (osobaFizyczna != null) {
                wydruk.PlatnikREGON = "";
                wydruk.PlatnikPelnaNazwa = "";
                wydruk.PlatnikDataUrodzenia = osobaFizyczna.DataUrodzenia;
                wydruk.PlatnikImiePierwsze = osobaFizyczna.ImiePierwsze;
                wydruk.PlatnikNazwisko = osobaFizyczna.Nazwisko;
                if (osobaFizyczna.ItemElementName == pl.gov.briletec.StrukturyDanych_v11.ItemChoiceType.NIP)
                    wydruk.PlatnikNIP = osobaFizyczna.Item;
                wydruk.PlatnikRodzaj = "of";
            } else {
                TIdentyfikatorOsobyNiefizycznej osobaNiefizyczna = this.Podmiot1.Item as TIdentyfikatorOsobyNiefizycznej;
                if (osobaNiefizyczna != null) {
                    wydruk.PlatnikPelnaNazwa = osobaNiefizyczna.PelnaNazwa;
                    wydruk.PlatnikNIP = osobaNiefizyczna.NIP;
                    wydruk.SetPlatnikDataUrodzeniaNull();
                    wydruk.PlatnikImiePierwsze = "";
                    wydruk.PlatnikNazwisko = "";
                    wydruk.PlatnikRodzaj = "on";
                }
            }

            if (this.Podmiot2.OsobaFizyczna.ItemElementName == ItemChoiceType1.NIP) {
                wydruk.PoNIP = this.Podmiot2.OsobaFizyczna.Item;
                wydruk.PoPESEL = "";
            } else if (this.Podmiot2.OsobaFizyczna.ItemElementName == ItemChoiceType1.PESEL) {
                wydruk.PoNIP = "";
                wydruk.PoPESEL = this.Podmiot2.OsobaFizyczna.Item;
            }
            wydruk.PoDataUrodzenia = this.Podmiot2.OsobaFizyczna.DataUrodzenia;
            wydruk.PoImiePierwsze = this.Podmiot2.OsobaFizyczna.ImiePierwsze;
            wydruk.PoNazwisko = this.Podmiot2.OsobaFizyczna.Nazwisko;
            if (this.Podmiot2.AdresZamieszkania != null) {
                if (this.Podmiot2.AdresZamieszkania.KodKraju != null)
                    wydruk.PoKodKraju = this.Podmiot2.AdresZamieszkania.KodKraju.Value.ToString();
                wydruk.PoWojewodztwo = this.Podmiot2.AdresZamieszkania.Wojewodztwo;
                wydruk.PoPowiat = this.Podmiot2.AdresZamieszkania.Powiat;
                wydruk.PoGmina = this.Podmiot2.AdresZamieszkania.Gmina;
                if (this.Podmiot2.AdresZamieszkania.Ulica != null)
                    wydruk.PoUlica = this.Podmiot2.AdresZamieszkania.Ulica.Value;
                if (this.Podmiot2.AdresZamieszkania.NrDomu != null)
                    wydruk.PoNrDomu = this.Podmiot2.AdresZamieszkania.NrDomu.Value;
                if (this.Podmiot2.AdresZamieszkania.NrLokalu != null)
                    wydruk.PoNrLokalu = this.Podmiot2.AdresZamieszkania.NrLokalu.Value;
                if (this.Podmiot2.AdresZamieszkania.Miejscowosc != null)
                    wydruk.PoMiejscowosc = this.Podmiot2.AdresZamieszkania.Miejscowosc.Value;
                if (this.Podmiot2.AdresZamieszkania.KodPocztowy != null)
                    wydruk.PoKodPocztowy = this.Podmiot2.AdresZamieszkania.KodPocztowy.Value;
            }
            wydruk.PoRezydent = this.PozycjeSzczegolowe.P_11 == 1;
            if (this.Podmiot2.OsobaFizyczna.NrId != null)
                wydruk.PoZNIP = this.Podmiot2.OsobaFizyczna.NrId.Value;
            if (this.Podmiot2.OsobaFizyczna.RodzajNrId != null) {
                switch (this.Podmiot2.OsobaFizyczna.RodzajNrId.Value) {
                    case 1:
                        wydruk.PoZNIPRodzaj = "Numer identyfikacyjny TIN"; break;
                    case 2:
                        wydruk.PoZNIPRodzaj = "Numer ubezpieczeniowy"; break;
                    case 3:
                        wydruk.PoZNIPRodzaj = "Paszport"; break;
                    case 4:
                        wydruk.PoZNIPRodzaj = "Urzędowy dokument stwierdzający tożsamość"; break;
                    case 8:
                        wydruk.PoZNIPRodzaj = "Inny rodzaj identyfikacji podatkowej"; break;
                    case 9:
                        wydruk.PoZNIPRodzaj = "Inny dokument potwierdzający tożsamość"; break;
                }
            }
            if (this.Podmiot2.OsobaFizyczna.KodKrajuWydania != null)
                wydruk.PoZNIPKraj = this.Podmiot2.OsobaFizyczna.KodKrajuWydania.Value.ToString();
            wydruk.P_5 = this.PozycjeSzczegolowe.P_5;
            if (this.PozycjeSzczegolowe.P_28Specified) wydruk.P_28 = this.PozycjeSzczegolowe.P_28.ToString();
            wydruk.P_29 = this.PozycjeSzczegolowe.P_29;
            if (this.PozycjeSzczegolowe.P_30Specified) wydruk.P_30 = this.PozycjeSzczegolowe.P_30.ToString();
            wydruk.P_31 = this.PozycjeSzczegolowe.P_31;
            if (this.PozycjeSzczegolowe.P_32Specified) wydruk.P_32 = this.PozycjeSzczegolowe.P_32.ToString();
            wydruk.P_33 = this.PozycjeSzczegolowe.P_33;
            wydruk.P_34 = this.PozycjeSzczegolowe.P_34;
            wydruk.P_35 = this.PozycjeSzczegolowe.P_35;
            wydruk.P_36 = this.PozycjeSzczegolowe.P_36;
            if (this.PozycjeSzczegolowe.P_37Specified) wydruk.P_37 = this.PozycjeSzczegolowe.P_37.ToString();
            wydruk.P_38 = this.PozycjeSzczegolowe.P_38;
            if (this.PozycjeSzczegolowe.P_39Specified) wydruk.P_39 = this.PozycjeSzczegolowe.P_39.ToString();
            wydruk.P_40 = this.PozycjeSzczegolowe.P_40;
            wydruk.P_41 = this.PozycjeSzczegolowe.P_41;
            wydruk.P_42 = this.PozycjeSzczegolowe.P_42;
            wydruk.P_43 = this.PozycjeSzczegolowe.P_43;
            if (this.PozycjeSzczegolowe.P_44Specified) wydruk.P_44 = this.PozycjeSzczegolowe.P_44.ToString();
            wydruk.P_45 = this.PozycjeSzczegolowe.P_45;
            if (this.PozycjeSzczegolowe.P_46Specified) wydruk.P_46 = this.PozycjeSzczegolowe.P_46.ToString();
            wydruk.P_47 = this.PozycjeSzczegolowe.P_47;
            wydruk.P_48 = this.PozycjeSzczegolowe.P_48;
            wydruk.P_49 = this.PozycjeSzczegolowe.P_49;
            wydruk.P_50 = this.PozycjeSzczegolowe.P_50;
            wydruk.P_51 = this.PozycjeSzczegolowe.P_51;
            if (this.PozycjeSzczegolowe.P_52Specified) wydruk.P_52 = this.PozycjeSzczegolowe.P_52.ToString();
            wydruk.P_53 = this.PozycjeSzczegolowe.P_53;
            wydruk.P_54 = this.PozycjeSzczegolowe.P_54;
            if (this.PozycjeSzczegolowe.P_55Specified) wydruk.P_55 = this.PozycjeSzczegolowe.P_55.ToString();
            wydruk.P_56 = this.PozycjeSzczegolowe.P_56;
            wydruk.P_57 = this.PozycjeSzczegolowe.P_57;
            wydruk.P_58 = this.PozycjeSzczegolowe.P_58;
            if (this.PozycjeSzczegolowe.P_59Specified) wydruk.P_59 = this.PozycjeSzczegolowe.P_59.ToString();
            wydruk.P_60 = this.PozycjeSzczegolowe.P_60;
            wydruk.P_61 = this.PozycjeSzczegolowe.P_61;
            wydruk.P_62 = this.PozycjeSzczegolowe.P_62;
            if (this.PozycjeSzczegolowe.P_63Specified) wydruk.P_63 = this.PozycjeSzczegolowe.P_63.ToString();
            wydruk.P_64 = this.PozycjeSzczegolowe.P_64;
            wydruk.P_65 = this.PozycjeSzczegolowe.P_65;
            wydruk.P_66 = this.PozycjeSzczegolowe.P_66;
            if (this.PozycjeSzczegolowe.P_67Specified) wydruk.P_67 = this.PozycjeSzczegolowe.P_67.ToString();
            wydruk.P_68 = this.PozycjeSzczegolowe.P_68;
            wydruk.P_69 = this.PozycjeSzczegolowe.P_69;
            wydruk.P_70 = this.PozycjeSzczegolowe.P_70;
            wydruk.P_71 = this.PozycjeSzczegolowe.P_71;
            wydruk.P_72 = this.PozycjeSzczegolowe.P_72;
            wydruk.P_73 = this.PozycjeSzczegolowe.P_73;
            wydruk.P_74 = this.PozycjeSzczegolowe.P_74;
            wydruk.P_75 = this.PozycjeSzczegolowe.P_75;
            wydruk.P_76 = this.PozycjeSzczegolowe.P_76;
            wydruk.P_77 = this.PozycjeSzczegolowe.P_77;
            wydruk.P_78 = this.PozycjeSzczegolowe.P_78;
            wydruk.P_79 = this.PozycjeSzczegolowe.P_79;
            wydruk.P_80 = this.PozycjeSzczegolowe.P_80;
            wydruk.P_81 = this.PozycjeSzczegolowe.P_81;
            wydruk.P_82 = this.PozycjeSzczegolowe.P_82;
            wydruk.P_83 = this.PozycjeSzczegolowe.P_83;
            wydruk.P_84 = this.PozycjeSzczegolowe.P_84;
            wydruk.P_85 = this.PozycjeSzczegolowe.P_85;
            wydruk.P_86 = this.PozycjeSzczegolowe.P_86;
            wydruk.P_87 = this.PozycjeSzczegolowe.P_87;
            wydruk.P_88 = this.PozycjeSzczegolowe.P_88;
            wydruk.P_89 = this.PozycjeSzczegolowe.P_89;
            wydruk.P_90 = this.PozycjeSzczegolowe.P_90;
            if (this.PozycjeSzczegolowe.P_91Specified) wydruk.P_91 = this.PozycjeSzczegolowe.P_91.ToString();
            wydruk.P_92 = this.PozycjeSzczegolowe.P_92;
            if (this.PozycjeSzczegolowe.P_93Specified) wydruk.P_93 = this.PozycjeSzczegolowe.P_93.ToString();
            wydruk.P_94 = this.PozycjeSzczegolowe.P_94;
            if (this.PozycjeSzczegolowe.P_95Specified) wydruk.P_95 = this.PozycjeSzczegolowe.P_95.ToString();
            if (this.PozycjeSzczegolowe.P_96Specified) wydruk.P_96 = this.PozycjeSzczegolowe.P_96.ToString();
            if (this.PozycjeSzczegolowe.P_97Specified) wydruk.P_97 = this.PozycjeSzczegolowe.P_97.ToString();
            if (this.PozycjeSzczegolowe.P_98Specified) wydruk.P_98 = this.PozycjeSzczegolowe.P_98.ToString();
            wydruk.P_99 = this.PozycjeSzczegolowe.P_99;
            wydruk.P_100 = this.PozycjeSzczegolowe.P_100;
            wydruk.P_101 = this.PozycjeSzczegolowe.P_101;
            wydruk.P_102 = this.PozycjeSzczegolowe.P_102;
            wydruk.P_103 = this.PozycjeSzczegolowe.P_103;
            wydruk.P_104 = this.PozycjeSzczegolowe.P_104;
            wydruk.P_105 = this.PozycjeSzczegolowe.P_105;
            if (this.PozycjeSzczegolowe.P_106Specified) wydruk.P_106 = this.PozycjeSzczegolowe.P_106.ToString();
            if (this.PozycjeSzczegolowe.P_107Specified) wydruk.P_107 = this.PozycjeSzczegolowe.P_107.ToString();
            if (this.PozycjeSzczegolowe.P_108Specified) wydruk.P_108 = this.PozycjeSzczegolowe.P_108.ToString();
            wydruk.P_109 = this.PozycjeSzczegolowe.P_109;
            if (this.PozycjeSzczegolowe.P_110Specified) wydruk.P_110 = this.PozycjeSzczegolowe.P_110.ToString();
            if (this.PozycjeSzczegolowe.P_111Specified) wydruk.P_111 = this.PozycjeSzczegolowe.P_111.ToString();
            if (this.PozycjeSzczegolowe.P_112Specified) wydruk.P_112 = this.PozycjeSzczegolowe.P_112.ToString();
            if (this.PozycjeSzczegolowe.P_113Specified) wydruk.P_113 = this.PozycjeSzczegolowe.P_113.ToString();
            wydruk.P_114 = this.PozycjeSzczegolowe.P_114;
            if (this.PozycjeSzczegolowe.P_115Specified) wydruk.P_115 = this.PozycjeSzczegolowe.P_115.ToString();
            if (this.PozycjeSzczegolowe.P_116Specified) wydruk.P_116 = this.PozycjeSzczegolowe.P_116.ToString();
            if (this.PozycjeSzczegolowe.P_117Specified) wydruk.P_117 = this.PozycjeSzczegolowe.P_117.ToString();
            if (this.PozycjeSzczegolowe.P_118Specified) wydruk.P_118 = this.PozycjeSzczegolowe.P_118.ToString();
            if (this.PozycjeSzczegolowe.P_119Specified) wydruk.P_119 = this.PozycjeSzczegolowe.P_119.ToString();
            if (this.PozycjeSzczegolowe.P_120Specified) wydruk.P_120 = this.PozycjeSzczegolowe.P_120.ToString();
            wydruk.P_121 = this.PozycjeSzczegolowe.P_121.ToString();
            if (this.PozycjeSzczegolowe.P_122Specified) wydruk.P_122 = this.PozycjeSzczegolowe.P_122.ToString();
            if (this.PozycjeSzczegolowe.P_123Specified) wydruk.P_123 = this.PozycjeSzczegolowe.P_123.ToString();
            if (this.Zalaczniki != null && this.Zalaczniki.Zalacznik_ORDZU != null && this.Zalaczniki.Zalacznik_ORDZU.PozycjeSzczegolowe != null)
                wydruk.przyczyna = this.Zalaczniki.Zalacznik_ORDZU.PozycjeSzczegolowe.P_13;
            return wydruk;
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
        public DeklaracjaPodmiot1 Podmiot1 {
            get {
                return this.podmiot1Field;
            }
            set {
                this.podmiot1Field = value;
            }
        }

        /// <remarks/>
        public DeklaracjaPodmiot2 Podmiot2 {
            get {
                return this.podmiot2Field;
            }
            set {
                this.podmiot2Field = value;
            }
        }

        /// <remarks/>
        public DeklaracjaPozycjeSzczegolowe PozycjeSzczegolowe {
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
        public DeklaracjaZalaczniki Zalaczniki {
            get {
                return this.zalacznikiField;
            }
            set {
                this.zalacznikiField = value;
            }
        }
    }
}
