using System;
using System.Collections.Generic;

namespace pl.gov.briletec.PIT.PIT_11v29_3_0 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2024/02/21/13316/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://briletec.gov.pl/wzor/2024/02/21/13316/", IsNullable=false)]
    public class Deklaracja : DeklaracjaPIT {
        
        public const string KOD_SYSTEMOWY = "PIT-11 (29)";
        
        public const string WERSJA_SCHEMY = "3-0E";
        
        private TNaglowek naglowekField;
        
        private DeklaracjaPodmiot1 podmiot1Field;
        
        private DeklaracjaPodmiot2 podmiot2Field;
        
        private DeklaracjaPozycjeSzczegolowe pozycjeSzczegoloweField;
        
        private decimal pouczenieField;
        
        private DeklaracjaZalaczniki zalacznikiField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override string KodSystemowy { get { return KOD_SYSTEMOWY; } }

        public override string WersjaSchemy { get { return WERSJA_SCHEMY; } }



        public override bool LoadData(System.Data.DataTable dt) {
            List<DeklaracjaPozycjaSzczegolowa> data = DeklaracjaPozycjaSzczegolowa.Parse(dt.CreateDataReader());
 
            this.Naglowek = new TNaglowek();
            this.Naglowek.KodFormularza = new TNaglowekKodFormularza();
            this.Naglowek.WariantFormularza = 29;
            this.Pouczenie = 1;

            pl.gov.briletec.StrukturyDanych_v11.TIdentyfikatorOsobyFizycznej1 osFizyczna = new pl.gov.briletec.StrukturyDanych_v11.TIdentyfikatorOsobyFizycznej1();
            TIdentyfikatorOsobyNiefizycznej osNieFiz = new TIdentyfikatorOsobyNiefizycznej();
            this.Podmiot2 = new DeklaracjaPodmiot2();
            this.Podmiot2.OsobaFizyczna = new DeklaracjaPodmiot2OsobaFizyczna();

            this.PozycjeSzczegolowe = new DeklaracjaPozycjeSzczegolowe();

            foreach (var row in data) {
                switch (row.Name) {
                    case "P01":
                        osFizyczna.Item = row.Text;
                        osFizyczna.ItemElementName = pl.gov.briletec.StrukturyDanych_v11.ItemChoiceType.NIP;
                        osNieFiz.NIP = row.Text;
                        break;
                    case "P04":
                        this.Naglowek.Rok = row.Text;
                        break;
                    case "P05":
                        this.PozycjeSzczegolowe.P_5 = row.Text;
                        break;
                    case "P06":
                        if (!Enum.IsDefined(typeof(pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v8_0.TKodUS1), "Item" + row.Text))
                            throw new Exception("Brak urzędu skarbowego '" + row.Text + "' w wykazie MF");
                        this.Naglowek.KodUrzedu = (pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v8_0.TKodUS1)Enum.Parse(typeof(pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v8_0.TKodUS1), "Item" + row.Text);
                        break;
                    case "P07":
                        Naglowek.CelZlozenia = new TNaglowekCelZlozenia();
                        Naglowek.CelZlozenia.Value = row.Sbyte;
                        break;
                    case "P08":
                        Podmiot1 = new DeklaracjaPodmiot1();
                        if (row.Text == "1") Podmiot1.Item = osNieFiz; else if (row.Text == "2") Podmiot1.Item = osFizyczna;
                        break;
                    case "P09":
                        osNieFiz.PelnaNazwa = row.Text;
                        break;
                    case "P10_1":
                        osFizyczna.Nazwisko = row.Text;
                        break;
                    case "P10_2":
                        osFizyczna.ImiePierwsze = row.Text;
                        break;
                    case "P10_3":
                        osFizyczna.DataUrodzenia = row.DateTime;
                        break;
                    case "P11":
                        this.PozycjeSzczegolowe.P_11 = row.Sbyte;
                        break;
                    case "P12_1":
                        Podmiot2.OsobaFizyczna.ItemElementName = ItemChoiceType1.NIP;
                        Podmiot2.OsobaFizyczna.Item = row.Text;
                        break;
                    case "P12_2":
                        Podmiot2.OsobaFizyczna.ItemElementName = ItemChoiceType1.PESEL;
                        Podmiot2.OsobaFizyczna.Item = row.Text;
                        break;
                    case "P13":
                        if (!row.IsNULL) {
                            Podmiot2.OsobaFizyczna.NrId = new DeklaracjaPodmiot2OsobaFizycznaNrId();
                            Podmiot2.OsobaFizyczna.NrId.Value = row.Text;
                        }
                        break;
                    case "P14":
                        if (!row.IsNULL) {
                            Podmiot2.OsobaFizyczna.RodzajNrId = new DeklaracjaPodmiot2OsobaFizycznaRodzajNrId();
                            Podmiot2.OsobaFizyczna.RodzajNrId.Value = row.Sbyte;
                        }
                        break;
                    case "P15":
                        if (!row.IsNULL) {
                            Podmiot2.OsobaFizyczna.KodKrajuWydania = new DeklaracjaPodmiot2OsobaFizycznaKodKrajuWydania();
                            Podmiot2.OsobaFizyczna.KodKrajuWydania.Value = (pl.gov.briletec.KodyKrajow_v13.TKodKraju)Enum.Parse(typeof(pl.gov.briletec.KodyKrajow_v13.TKodKraju), row.Text);
                        }
                        break;
                    case "P16":
                        Podmiot2.OsobaFizyczna.Nazwisko = row.Text;
                        break;
                    case "P17":
                        Podmiot2.OsobaFizyczna.ImiePierwsze = row.Text;
                        break;
                    case "P18":
                        Podmiot2.OsobaFizyczna.DataUrodzenia = row.DateTime;
                        break;
                    case "P19":
                        if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                        Podmiot2.AdresZamieszkania.KodKraju = new DeklaracjaPodmiot2AdresZamieszkaniaKodKraju();
                        Podmiot2.AdresZamieszkania.KodKraju.Value = (pl.gov.briletec.KodyKrajow_v13.TKodKraju)Enum.Parse(typeof(pl.gov.briletec.KodyKrajow_v13.TKodKraju), row.Text);
                        break;
                    case "P20":
                        if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                        Podmiot2.AdresZamieszkania.Wojewodztwo = row.Text;
                        break;
                    case "P21":
                        if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                        Podmiot2.AdresZamieszkania.Powiat = row.Text;
                        break;
                    case "P22":
                        if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                        Podmiot2.AdresZamieszkania.Gmina = row.Text;
                        break;
                    case "P23":
                        if (!string.IsNullOrEmpty(row.Text)) {
                            if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            Podmiot2.AdresZamieszkania.Ulica = new DeklaracjaPodmiot2AdresZamieszkaniaUlica();
                            Podmiot2.AdresZamieszkania.Ulica.Value = row.Text;
                        }
                        break;
                    case "P24":
                        if (!string.IsNullOrEmpty(row.Text)) {
                            if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            Podmiot2.AdresZamieszkania.NrDomu = new DeklaracjaPodmiot2AdresZamieszkaniaNrDomu();
                            Podmiot2.AdresZamieszkania.NrDomu.Value = row.Text;
                        }
                        break;
                    case "P25":
                        if (!string.IsNullOrEmpty(row.Text)) {
                            if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            Podmiot2.AdresZamieszkania.NrLokalu = new DeklaracjaPodmiot2AdresZamieszkaniaNrLokalu();
                            Podmiot2.AdresZamieszkania.NrLokalu.Value = row.Text;
                        }
                        break;
                    case "P26":
                        if (!string.IsNullOrEmpty(row.Text)) {
                            if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            Podmiot2.AdresZamieszkania.Miejscowosc = new DeklaracjaPodmiot2AdresZamieszkaniaMiejscowosc();
                            Podmiot2.AdresZamieszkania.Miejscowosc.Value = row.Text;
                        }
                        break;
                    case "P27":
                        if (!string.IsNullOrEmpty(row.Text)) {
                            if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            Podmiot2.AdresZamieszkania.KodPocztowy = new DeklaracjaPodmiot2AdresZamieszkaniaKodPocztowy();
                            Podmiot2.AdresZamieszkania.KodPocztowy.Value = row.Text;
                        }
                        break;
                    case "P28":
                        this.PozycjeSzczegolowe.P_28 = row.Sbyte;
                        this.PozycjeSzczegolowe.P_28Specified = true;
                        break;
                    case "P29":
                        this.PozycjeSzczegolowe.P_29 = row.DecimalOrNull;
                        break;
                    case "P30":
                        this.PozycjeSzczegolowe.P_30 = row.Decimal;
                        this.PozycjeSzczegolowe.P_30Specified = true;
                        break;
                    case "P31":
                        this.PozycjeSzczegolowe.P_31 = row.DecimalOrNull;
                        break;
                    case "P32":
                        this.PozycjeSzczegolowe.P_32 = row.Decimal;
                        this.PozycjeSzczegolowe.P_32Specified = true;
                        break;
                    case "P33":
                        this.PozycjeSzczegolowe.P_33 = row.TextOrNull;
                        break;
                    case "P34":
                        this.PozycjeSzczegolowe.P_34 = row.DecimalOrNull;
                        break;
                    case "P35":
                        this.PozycjeSzczegolowe.P_35 = row.DecimalOrNull;
                        break;
                    case "P36":
                        this.PozycjeSzczegolowe.P_36 = row.DecimalOrNull;
                        break;
                    case "P37":
                        this.PozycjeSzczegolowe.P_37 = row.Decimal;
                        this.PozycjeSzczegolowe.P_37Specified = true;
                        break;
                    case "P38":
                        this.PozycjeSzczegolowe.P_38 = row.DecimalOrNull;
                        break;
                    case "P39":
                        this.PozycjeSzczegolowe.P_39 = row.Decimal;
                        this.PozycjeSzczegolowe.P_39Specified = true;
                        break;
                    case "P40":
                        this.PozycjeSzczegolowe.P_40 = row.TextOrNull;
                        break;
                    case "P41":
                        this.PozycjeSzczegolowe.P_41 = row.DecimalOrNull;
                        break;
                    case "P42":
                        this.PozycjeSzczegolowe.P_42 = row.DecimalOrNull;
                        break;
                    case "P43":
                        this.PozycjeSzczegolowe.P_43 = row.DecimalOrNull;
                        break;
                    case "P44":
                        this.PozycjeSzczegolowe.P_44 = row.Decimal;
                        this.PozycjeSzczegolowe.P_44Specified = true;
                        break;
                    case "P45":
                        this.PozycjeSzczegolowe.P_45 = row.DecimalOrNull;
                        break;
                    case "P46":
                        this.PozycjeSzczegolowe.P_46 = row.Decimal;
                        this.PozycjeSzczegolowe.P_46Specified = true;
                        break;
                    case "P47":
                        this.PozycjeSzczegolowe.P_47 = row.TextOrNull;
                        break;
                    case "P48":
                        this.PozycjeSzczegolowe.P_48 = row.DecimalOrNull;
                        break;
                    case "P49":
                        this.PozycjeSzczegolowe.P_49 = row.DecimalOrNull;
                        break;
                    case "P50":
                        this.PozycjeSzczegolowe.P_50 = row.DecimalOrNull;
                        break;
                    case "P51":
                        this.PozycjeSzczegolowe.P_51 = row.DecimalOrNull;
                        break;
                    case "P52":
                        this.PozycjeSzczegolowe.P_52 = row.Decimal;
                        this.PozycjeSzczegolowe.P_52Specified = true;
                        break;
                    case "P53":
                        this.PozycjeSzczegolowe.P_53 = row.TextOrNull;
                        break;
                    case "P54":
                        this.PozycjeSzczegolowe.P_54 = row.DecimalOrNull;
                        break;
                    case "P55":
                        this.PozycjeSzczegolowe.P_55 = row.Decimal;
                        this.PozycjeSzczegolowe.P_55Specified = true;
                        break;
                    case "P56":
                        this.PozycjeSzczegolowe.P_56 = row.DecimalOrNull;
                        break;
                    case "P57":
                        this.PozycjeSzczegolowe.P_57 = row.TextOrNull;
                        break;
                    case "P58":
                        this.PozycjeSzczegolowe.P_58 = row.DecimalOrNull;
                        break;
                    case "P59":
                        this.PozycjeSzczegolowe.P_59 = row.Decimal;
                        this.PozycjeSzczegolowe.P_59Specified = true;
                        break;
                    case "P60":
                        this.PozycjeSzczegolowe.P_60 = row.DecimalOrNull;
                        break;
                    case "P61":
                        this.PozycjeSzczegolowe.P_61 = row.TextOrNull;
                        break;
                    case "P62":
                        this.PozycjeSzczegolowe.P_62 = row.DecimalOrNull;
                        break;
                    case "P63":
                        this.PozycjeSzczegolowe.P_63 = row.Decimal;
                        this.PozycjeSzczegolowe.P_63Specified = true;
                        break;
                    case "P64":
                        this.PozycjeSzczegolowe.P_64 = row.DecimalOrNull;
                        break;
                    case "P65":
                        this.PozycjeSzczegolowe.P_65 = row.TextOrNull;
                        break;
                    case "P66":
                        this.PozycjeSzczegolowe.P_66 = row.DecimalOrNull;
                        break;
                    case "P67":
                        this.PozycjeSzczegolowe.P_67 = row.Decimal;
                        this.PozycjeSzczegolowe.P_67Specified = true;
                        break;
                    case "P68":
                        this.PozycjeSzczegolowe.P_68 = row.DecimalOrNull;
                        break;
                    case "P69":
                        this.PozycjeSzczegolowe.P_69 = row.TextOrNull;
                        break;
                    case "P70":
                        this.PozycjeSzczegolowe.P_70 = row.DecimalOrNull;
                        break;
                    case "P71":
                        this.PozycjeSzczegolowe.P_71 = row.DecimalOrNull;
                        break;
                    case "P72":
                        this.PozycjeSzczegolowe.P_72 = row.TextOrNull;
                        break;
                    case "P73":
                        this.PozycjeSzczegolowe.P_73 = row.DecimalOrNull;
                        break;
                    case "P74":
                        this.PozycjeSzczegolowe.P_74 = row.DecimalOrNull;
                        break;
                    case "P75":
                        this.PozycjeSzczegolowe.P_75 = row.DecimalOrNull;
                        break;
                    case "P76":
                        this.PozycjeSzczegolowe.P_76 = row.DecimalOrNull;
                        break;
                    case "P77":
                        this.PozycjeSzczegolowe.P_77 = row.TextOrNull;
                        break;
                    case "P78":
                        this.PozycjeSzczegolowe.P_78 = row.DecimalOrNull;
                        break;
                    case "P79":
                        this.PozycjeSzczegolowe.P_79 = row.DecimalOrNull;
                        break;
                    case "P80":
                        this.PozycjeSzczegolowe.P_80 = row.TextOrNull;
                        break;
                    case "P81":
                        this.PozycjeSzczegolowe.P_81 = row.DecimalOrNull;
                        break;
                    case "P82":
                        this.PozycjeSzczegolowe.P_82 = row.DecimalOrNull;
                        break;
                    case "P83":
                        this.PozycjeSzczegolowe.P_83 = row.TextOrNull;
                        break;
                    case "P84":
                        this.PozycjeSzczegolowe.P_84 = row.DecimalOrNull;
                        break;
                    case "P85":
                        this.PozycjeSzczegolowe.P_85 = row.DecimalOrNull;
                        break;
                    case "P86":
                        this.PozycjeSzczegolowe.P_86 = row.TextOrNull;
                        break;
                    case "P87":
                        this.PozycjeSzczegolowe.P_87 = row.DecimalOrNull;
                        break;
                    case "P88":
                        this.PozycjeSzczegolowe.P_88 = row.DecimalOrNull;
                        break;
                    case "P89":
                        this.PozycjeSzczegolowe.P_89 = row.TextOrNull;
                        break;
                    case "P90":
                        this.PozycjeSzczegolowe.P_90 = row.DecimalOrNull;
                        break;
                    case "P91":
                        this.PozycjeSzczegolowe.P_91 = row.Decimal;
                        this.PozycjeSzczegolowe.P_91Specified = true;
                        break;
                    case "P92":
                        this.PozycjeSzczegolowe.P_92 = row.DecimalOrNull;
                        break;
                    case "P93":
                        this.PozycjeSzczegolowe.P_93 = row.Decimal;
                        this.PozycjeSzczegolowe.P_93Specified = true;
                        break;
                    case "P94":
                        this.PozycjeSzczegolowe.P_94 = row.Text;
                        break;
                    case "P95":
                        this.PozycjeSzczegolowe.P_95 = row.Decimal;
                        this.PozycjeSzczegolowe.P_95Specified = true;
                        break;
                    case "P96":
                        this.PozycjeSzczegolowe.P_96 = row.Decimal;
                        this.PozycjeSzczegolowe.P_96Specified = true;
                        break;
                    case "P97":
                        this.PozycjeSzczegolowe.P_97 = row.Decimal;
                        this.PozycjeSzczegolowe.P_97Specified = true;
                        break;
                    case "P98":
                        this.PozycjeSzczegolowe.P_98 = row.Decimal;
                        this.PozycjeSzczegolowe.P_98Specified = true;
                        break;
                    case "P99":
                        this.PozycjeSzczegolowe.P_99 = row.TextOrNull;
                        break;
                    case "P100":
                        this.PozycjeSzczegolowe.P_100 = row.DecimalOrNull;
                        break;
                    case "P101":
                        this.PozycjeSzczegolowe.P_101 = row.TextOrNull;
                        break;
                    case "P102":
                        this.PozycjeSzczegolowe.P_102 = row.DecimalOrNull;
                        break;
                    case "P103":
                        this.PozycjeSzczegolowe.P_103 = row.TextOrNull;
                        break;
                    case "P104":
                        this.PozycjeSzczegolowe.P_104 = row.DecimalOrNull;
                        break;
                    case "P105":
                        this.PozycjeSzczegolowe.P_105 = row.DecimalOrNull;
                        break;
                    case "P106":
                        this.PozycjeSzczegolowe.P_106 = row.Decimal;
                        this.PozycjeSzczegolowe.P_106Specified = true;
                        break;
                    case "P107":
                        this.PozycjeSzczegolowe.P_107 = row.Decimal;
                        this.PozycjeSzczegolowe.P_107Specified = true;
                        break;
                    case "P108":
                        this.PozycjeSzczegolowe.P_108 = row.Decimal;
                        this.PozycjeSzczegolowe.P_108Specified = true;
                        break;
                    case "P109":
                        this.PozycjeSzczegolowe.P_109 = row.DecimalOrNull;
                        break;
                    case "P110":
                        this.PozycjeSzczegolowe.P_110 = row.Decimal;
                        this.PozycjeSzczegolowe.P_110Specified = true;
                        break;
                    case "P111":
                        this.PozycjeSzczegolowe.P_111 = row.Decimal;
                        this.PozycjeSzczegolowe.P_111Specified = true;
                        break;
                    case "P112":
                        this.PozycjeSzczegolowe.P_112 = row.Decimal;
                        this.PozycjeSzczegolowe.P_112Specified = true;
                        break;
                    case "P113":
                        this.PozycjeSzczegolowe.P_113 = row.Decimal;
                        this.PozycjeSzczegolowe.P_113Specified = true;
                        break;
                    case "P114":
                        this.PozycjeSzczegolowe.P_114 = row.DecimalOrNull;
                        break;
                    case "P115":
                        this.PozycjeSzczegolowe.P_115 = row.Decimal;
                        this.PozycjeSzczegolowe.P_115Specified = true;
                        break;
                    case "P116":
                        this.PozycjeSzczegolowe.P_116 = row.Decimal;
                        this.PozycjeSzczegolowe.P_116Specified = true;
                        break;
                    case "P117":
                        this.PozycjeSzczegolowe.P_117 = row.Decimal;
                        this.PozycjeSzczegolowe.P_117Specified = true;
                        break;
                    case "P118":
                        this.PozycjeSzczegolowe.P_118 = row.Sbyte;
                        this.PozycjeSzczegolowe.P_118Specified = true;
                        break;
                    case "P119":
                        this.PozycjeSzczegolowe.P_119 = row.Sbyte;
                        this.PozycjeSzczegolowe.P_119Specified = true;
                        break;
                    case "P120":
                        this.PozycjeSzczegolowe.P_120 = row.Sbyte;
                        this.PozycjeSzczegolowe.P_120Specified = true;
                        break;
                    case "P121":
                        this.PozycjeSzczegolowe.P_121 = row.Sbyte;
                        break;
                    case "P122":
                        this.PozycjeSzczegolowe.P_122 = row.Decimal;
                        this.PozycjeSzczegolowe.P_122Specified = true;
                        break;
                    case "P123":
                        this.PozycjeSzczegolowe.P_123 = row.Decimal;
                        this.PozycjeSzczegolowe.P_123Specified = true;
                        break;
                    case DeklaracjaPIT.POLE_PRZYCZYNA_KOREKTY:
                        if (!string.IsNullOrEmpty(row.Text)) {
                            this.Zalaczniki = new DeklaracjaZalaczniki();
                            this.Zalaczniki.Zalacznik_ORDZU = new ZAL.ORDZUv3_9_0.Zalacznik_ORDZU();
                            this.Zalaczniki.Zalacznik_ORDZU.Naglowek = new ZAL.ORDZUv3_9_0.TNaglowek_ORDZU();
                            this.Zalaczniki.Zalacznik_ORDZU.Naglowek.KodFormularza = new ZAL.ORDZUv3_9_0.TNaglowek_ORDZUKodFormularza();
                            this.Zalaczniki.Zalacznik_ORDZU.Naglowek.WariantFormularza = 3;
                            this.Zalaczniki.Zalacznik_ORDZU.PozycjeSzczegolowe = new ZAL.ORDZUv3_9_0.Zalacznik_ORDZUPozycjeSzczegolowe();
                            this.Zalaczniki.Zalacznik_ORDZU.PozycjeSzczegolowe.P_13 = row.Text;
                        }
                        break;

                }
            }


            return true;
        }


        public Deklaracja() : base() {
            _reportName = DefaultReportsNamespace + ".rap_Pit11(29).rdlc";
            _pitNumer = DeklaracjaPIT_Numer.PIT_11;

            this.XmlShemaNamespaces.Add(new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2024/02/21/13316/", DefaultXSDNamespace + ".PIT-11(29)_v3-0E.xsd"));
            this.XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v11_0E);

        }

        public override System.Data.DataRow Wydruk(eDeklaracje.ds_pit dataSet) {
            var newRow = dataSet.T1.NewT1Row();
            newRow.KodFormularza = this.Naglowek.KodFormularza.kodSystemowy.ToString();
            newRow.WariantFormularza = this.Naglowek.WariantFormularza.ToString();
            newRow.Rok = this.Naglowek.Rok;
            newRow.CelZlozenia = this.Naglowek.CelZlozenia.Value.ToString();
            newRow.KodUrzedu = this.Naglowek.KodUrzedu.ToString().Replace("Item", "");

            pl.gov.briletec.StrukturyDanych_v11.TIdentyfikatorOsobyFizycznej1 osFizyczna = null;
            if ((osFizyczna = this.Podmiot1.Item as pl.gov.briletec.StrukturyDanych_v11.TIdentyfikatorOsobyFizycznej1) != null) {
                newRow.PlatnikREGON = "";
                newRow.PlatnikPelnaNazwa = "";
                newRow.PlatnikDataUrodzenia = osFizyczna.DataUrodzenia;
                newRow.PlatnikImiePierwsze = osFizyczna.ImiePierwsze;
                newRow.PlatnikNazwisko = osFizyczna.Nazwisko;
                if (osFizyczna.ItemElementName == pl.gov.briletec.StrukturyDanych_v11.ItemChoiceType.NIP) newRow.PlatnikNIP = osFizyczna.Item;
                newRow.PlatnikRodzaj = "of";
            }
            else {

                TIdentyfikatorOsobyNiefizycznej osNieFiz = null;
                if ((osNieFiz = this.Podmiot1.Item as TIdentyfikatorOsobyNiefizycznej) != null) {
                    newRow.PlatnikPelnaNazwa = osNieFiz.PelnaNazwa;
                    newRow.PlatnikNIP = osNieFiz.NIP;
                    newRow.SetPlatnikDataUrodzeniaNull();
                    newRow.PlatnikImiePierwsze = "";
                    newRow.PlatnikNazwisko = "";
                    newRow.PlatnikRodzaj = "on";
                }
            }



            if (Podmiot2.OsobaFizyczna.ItemElementName == ItemChoiceType1.NIP) {
                newRow.PoNIP = this.Podmiot2.OsobaFizyczna.Item;
                newRow.PoPESEL = "";
            }
            else if (Podmiot2.OsobaFizyczna.ItemElementName == ItemChoiceType1.PESEL) {
                newRow.PoNIP = "";
                newRow.PoPESEL = Podmiot2.OsobaFizyczna.Item;
            }
            newRow.PoDataUrodzenia = Podmiot2.OsobaFizyczna.DataUrodzenia;
            newRow.PoImiePierwsze = Podmiot2.OsobaFizyczna.ImiePierwsze;
            newRow.PoNazwisko = Podmiot2.OsobaFizyczna.Nazwisko;

            if (Podmiot2.AdresZamieszkania != null) {
                if (Podmiot2.AdresZamieszkania.KodKraju != null) newRow.PoKodKraju = Podmiot2.AdresZamieszkania.KodKraju.Value.ToString();
                newRow.PoWojewodztwo = Podmiot2.AdresZamieszkania.Wojewodztwo;
                newRow.PoPowiat = Podmiot2.AdresZamieszkania.Powiat;
                newRow.PoGmina = Podmiot2.AdresZamieszkania.Gmina;

                if (Podmiot2.AdresZamieszkania.Ulica != null) newRow.PoUlica = Podmiot2.AdresZamieszkania.Ulica.Value;
                if (Podmiot2.AdresZamieszkania.NrDomu != null) newRow.PoNrDomu = Podmiot2.AdresZamieszkania.NrDomu.Value;
                if (Podmiot2.AdresZamieszkania.NrLokalu != null) newRow.PoNrLokalu = Podmiot2.AdresZamieszkania.NrLokalu.Value;
                if (Podmiot2.AdresZamieszkania.Miejscowosc != null) newRow.PoMiejscowosc = Podmiot2.AdresZamieszkania.Miejscowosc.Value;
                if (Podmiot2.AdresZamieszkania.KodPocztowy != null) newRow.PoKodPocztowy = Podmiot2.AdresZamieszkania.KodPocztowy.Value;
            }
            newRow.PoRezydent = this.PozycjeSzczegolowe.P_11 == 1;


            if (Podmiot2.OsobaFizyczna.NrId != null) newRow.PoZNIP = this.Podmiot2.OsobaFizyczna.NrId.Value;
            if (Podmiot2.OsobaFizyczna.RodzajNrId != null) {
                switch (Podmiot2.OsobaFizyczna.RodzajNrId.Value) {
                    case 1: newRow.PoZNIPRodzaj = "Numer identyfikacyjny TIN"; break;
                    case 2: newRow.PoZNIPRodzaj = "Numer ubezpieczeniowy"; break;
                    case 3: newRow.PoZNIPRodzaj = "Paszport"; break;
                    case 4: newRow.PoZNIPRodzaj = "Urzędowy dokument stwierdzający tożsamość"; break;
                    case 8: newRow.PoZNIPRodzaj = "Inny rodzaj identyfikacji podatkowej"; break;
                    case 9: newRow.PoZNIPRodzaj = "Inny dokument potwierdzający tożsamość"; break;
                }
            }
            if (Podmiot2.OsobaFizyczna.KodKrajuWydania != null) newRow.PoZNIPKraj = Podmiot2.OsobaFizyczna.KodKrajuWydania.Value.ToString();
            newRow.P_5 = PozycjeSzczegolowe.P_5;
            if (this.PozycjeSzczegolowe.P_28Specified) newRow.P_28 = this.PozycjeSzczegolowe.P_28.ToString();
            newRow.P_29 = this.PozycjeSzczegolowe.P_29;
            if (this.PozycjeSzczegolowe.P_30Specified) newRow.P_30 = this.PozycjeSzczegolowe.P_30.ToString();
            newRow.P_31 = this.PozycjeSzczegolowe.P_31;
            if (this.PozycjeSzczegolowe.P_32Specified) newRow.P_32 = this.PozycjeSzczegolowe.P_32.ToString();
            newRow.P_33 = this.PozycjeSzczegolowe.P_33;
            newRow.P_34 = this.PozycjeSzczegolowe.P_34;
            newRow.P_35 = this.PozycjeSzczegolowe.P_35;
            newRow.P_36 = this.PozycjeSzczegolowe.P_36;
            if (this.PozycjeSzczegolowe.P_37Specified) newRow.P_37 = this.PozycjeSzczegolowe.P_37.ToString();
            newRow.P_38 = this.PozycjeSzczegolowe.P_38;
            if (this.PozycjeSzczegolowe.P_39Specified) newRow.P_39 = this.PozycjeSzczegolowe.P_39.ToString();
            newRow.P_40 = this.PozycjeSzczegolowe.P_40;
            newRow.P_41 = this.PozycjeSzczegolowe.P_41;
            newRow.P_42 = this.PozycjeSzczegolowe.P_42;
            newRow.P_43 = this.PozycjeSzczegolowe.P_43;
            if (this.PozycjeSzczegolowe.P_44Specified) newRow.P_44 = this.PozycjeSzczegolowe.P_44.ToString();
            newRow.P_45 = this.PozycjeSzczegolowe.P_45;
            if (this.PozycjeSzczegolowe.P_46Specified) newRow.P_46 = this.PozycjeSzczegolowe.P_46.ToString();
            newRow.P_47 = this.PozycjeSzczegolowe.P_47;
            newRow.P_48 = this.PozycjeSzczegolowe.P_48;
            newRow.P_49 = this.PozycjeSzczegolowe.P_49;
            newRow.P_50 = this.PozycjeSzczegolowe.P_50;
            newRow.P_51 = this.PozycjeSzczegolowe.P_51;
            if (this.PozycjeSzczegolowe.P_52Specified) newRow.P_52 = this.PozycjeSzczegolowe.P_52.ToString();
            newRow.P_53 = this.PozycjeSzczegolowe.P_53;
            newRow.P_54 = this.PozycjeSzczegolowe.P_54;
            if (this.PozycjeSzczegolowe.P_55Specified) newRow.P_55 = this.PozycjeSzczegolowe.P_55.ToString();
            newRow.P_56 = this.PozycjeSzczegolowe.P_56;
            newRow.P_57 = this.PozycjeSzczegolowe.P_57;
            newRow.P_58 = this.PozycjeSzczegolowe.P_58;
            if (this.PozycjeSzczegolowe.P_59Specified) newRow.P_59 = this.PozycjeSzczegolowe.P_59.ToString();
            newRow.P_60 = this.PozycjeSzczegolowe.P_60;
            newRow.P_61 = this.PozycjeSzczegolowe.P_61;
            newRow.P_62 = this.PozycjeSzczegolowe.P_62;
            if (this.PozycjeSzczegolowe.P_63Specified) newRow.P_63 = this.PozycjeSzczegolowe.P_63.ToString();
            newRow.P_64 = this.PozycjeSzczegolowe.P_64;
            newRow.P_65 = this.PozycjeSzczegolowe.P_65;
            newRow.P_66 = this.PozycjeSzczegolowe.P_66;
            if (this.PozycjeSzczegolowe.P_67Specified) newRow.P_67 = this.PozycjeSzczegolowe.P_67.ToString();
            newRow.P_68 = this.PozycjeSzczegolowe.P_68;
            newRow.P_69 = this.PozycjeSzczegolowe.P_69;
            newRow.P_70 = this.PozycjeSzczegolowe.P_70;
            newRow.P_71 = this.PozycjeSzczegolowe.P_71;
            newRow.P_72 = this.PozycjeSzczegolowe.P_72;
            newRow.P_73 = this.PozycjeSzczegolowe.P_73;
            newRow.P_74 = this.PozycjeSzczegolowe.P_74;
            newRow.P_75 = this.PozycjeSzczegolowe.P_75;
            newRow.P_76 = this.PozycjeSzczegolowe.P_76;
            newRow.P_77 = this.PozycjeSzczegolowe.P_77;
            newRow.P_78 = this.PozycjeSzczegolowe.P_78;
            newRow.P_79 = this.PozycjeSzczegolowe.P_79;
            newRow.P_80 = this.PozycjeSzczegolowe.P_80;
            newRow.P_81 = this.PozycjeSzczegolowe.P_81;
            newRow.P_82 = this.PozycjeSzczegolowe.P_82;
            newRow.P_83 = this.PozycjeSzczegolowe.P_83;
            newRow.P_84 = this.PozycjeSzczegolowe.P_84;
            newRow.P_85 = this.PozycjeSzczegolowe.P_85;
            newRow.P_86 = this.PozycjeSzczegolowe.P_86;
            newRow.P_87 = this.PozycjeSzczegolowe.P_87;
            newRow.P_88 = this.PozycjeSzczegolowe.P_88;
            newRow.P_89 = this.PozycjeSzczegolowe.P_89;
            newRow.P_90 = this.PozycjeSzczegolowe.P_90;
            if (this.PozycjeSzczegolowe.P_91Specified) newRow.P_91 = this.PozycjeSzczegolowe.P_91.ToString();
            newRow.P_92 = this.PozycjeSzczegolowe.P_92;
            if (this.PozycjeSzczegolowe.P_93Specified) newRow.P_93 = this.PozycjeSzczegolowe.P_93.ToString();
            newRow.P_94 = this.PozycjeSzczegolowe.P_94;
            if (this.PozycjeSzczegolowe.P_95Specified) newRow.P_95 = this.PozycjeSzczegolowe.P_95.ToString();
            if (this.PozycjeSzczegolowe.P_96Specified) newRow.P_96 = this.PozycjeSzczegolowe.P_96.ToString();
            if (this.PozycjeSzczegolowe.P_97Specified) newRow.P_97 = this.PozycjeSzczegolowe.P_97.ToString();
            if (this.PozycjeSzczegolowe.P_98Specified) newRow.P_98 = this.PozycjeSzczegolowe.P_98.ToString();
            newRow.P_99 = this.PozycjeSzczegolowe.P_99;
            newRow.P_100 = this.PozycjeSzczegolowe.P_100;
            newRow.P_101 = this.PozycjeSzczegolowe.P_101;
            newRow.P_102 = this.PozycjeSzczegolowe.P_102;
            newRow.P_103 = this.PozycjeSzczegolowe.P_103;
            newRow.P_104 = this.PozycjeSzczegolowe.P_104;
            newRow.P_105 = this.PozycjeSzczegolowe.P_105;
            if (this.PozycjeSzczegolowe.P_106Specified) newRow.P_106 = this.PozycjeSzczegolowe.P_106.ToString();
            if (this.PozycjeSzczegolowe.P_107Specified) newRow.P_107 = this.PozycjeSzczegolowe.P_107.ToString();
            if (this.PozycjeSzczegolowe.P_108Specified) newRow.P_108 = this.PozycjeSzczegolowe.P_108.ToString();
            newRow.P_109 = this.PozycjeSzczegolowe.P_109;
            if (this.PozycjeSzczegolowe.P_110Specified) newRow.P_110 = this.PozycjeSzczegolowe.P_110.ToString();
            if (this.PozycjeSzczegolowe.P_111Specified) newRow.P_111 = this.PozycjeSzczegolowe.P_111.ToString();
            if (this.PozycjeSzczegolowe.P_112Specified) newRow.P_112 = this.PozycjeSzczegolowe.P_112.ToString();
            if (this.PozycjeSzczegolowe.P_113Specified) newRow.P_113 = this.PozycjeSzczegolowe.P_113.ToString();
            newRow.P_114 = this.PozycjeSzczegolowe.P_114;
            if (this.PozycjeSzczegolowe.P_115Specified) newRow.P_115 = this.PozycjeSzczegolowe.P_115.ToString();
            if (this.PozycjeSzczegolowe.P_116Specified) newRow.P_116 = this.PozycjeSzczegolowe.P_116.ToString();
            if (this.PozycjeSzczegolowe.P_117Specified) newRow.P_117 = this.PozycjeSzczegolowe.P_117.ToString();
            if (this.PozycjeSzczegolowe.P_118Specified) newRow.P_118 = this.PozycjeSzczegolowe.P_118.ToString();
            if (this.PozycjeSzczegolowe.P_119Specified) newRow.P_119 = this.PozycjeSzczegolowe.P_119.ToString();
            if (this.PozycjeSzczegolowe.P_120Specified) newRow.P_120 = this.PozycjeSzczegolowe.P_120.ToString();
            newRow.P_121 = this.PozycjeSzczegolowe.P_121.ToString();
            if (this.PozycjeSzczegolowe.P_122Specified) newRow.P_122 = this.PozycjeSzczegolowe.P_122.ToString();
            if (this.PozycjeSzczegolowe.P_123Specified) newRow.P_123 = this.PozycjeSzczegolowe.P_123.ToString();


            if (this.Zalaczniki != null && this.Zalaczniki.Zalacznik_ORDZU != null && this.Zalaczniki.Zalacznik_ORDZU.PozycjeSzczegolowe != null)
                newRow.przyczyna = this.Zalaczniki.Zalacznik_ORDZU.PozycjeSzczegolowe.P_13;


            return newRow;
        }
        
        public TNaglowek Naglowek {
            get {
                return this.naglowekField;
            }
            set {
                this.naglowekField = value;
            }
        }
        
        public DeklaracjaPodmiot1 Podmiot1 {
            get {
                return this.podmiot1Field;
            }
            set {
                this.podmiot1Field = value;
            }
        }
        
        public DeklaracjaPodmiot2 Podmiot2 {
            get {
                return this.podmiot2Field;
            }
            set {
                this.podmiot2Field = value;
            }
        }
        
        public DeklaracjaPozycjeSzczegolowe PozycjeSzczegolowe {
            get {
                return this.pozycjeSzczegoloweField;
            }
            set {
                this.pozycjeSzczegoloweField = value;
            }
        }
        
        public decimal Pouczenie {
            get {
                return this.pouczenieField;
            }
            set {
                this.pouczenieField = value;
            }
        }
        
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
