namespace pl.gov.briletec.PIT.PIT_11v29_2_0 {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2023/07/11/12684/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://briletec.gov.pl/wzor/2023/07/11/12684/", IsNullable=false)]
    public class Deklaracja : DeklaracjaPIT {
        
        private TNaglowek naglowekField;
        
        private DeklaracjaPodmiot1 podmiot1Field;
        
        private DeklaracjaPodmiot2 podmiot2Field;
        
        private DeklaracjaPozycjeSzczegolowe pozycjeSzczegoloweField;
        
        private decimal pouczenieField;
        
        private DeklaracjaZalaczniki zalacznikiField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override string KodSystemowy { get { return KOD_SYSTEMOWY; } }
        public override string WersjaSchemy { get { return WERSJA_SCHEMY; } }

        public const string KOD_SYSTEMOWY = "PIT-11 (29)";
        public const string WERSJA_SCHEMY = "2-0E";
        public override bool LoadData(System.Data.DataTable dt) {
            // wszystkie pola
            List<DeklaracjaPozycjaSzczegolowa> pozycje = DeklaracjaPozycjaSzczegolowa.Parse(dt.CreateDataReader());

            // tworzenie głównych obiektów
            this.Naglowek = new TNaglowek();
            this.Naglowek.KodFormularza = new TNaglowekKodFormularza();
            this.Naglowek.WariantFormularza = 29;	// numer sztywno
            this.Pouczenie = 1;	// wartość sztywno

            DeklaracjaPodmiot2 podmiot2;
            pl.gov.briletec.StrukturyDanych_v11.TIdentyfikatorOsobyFizycznej1 identyfikatorOsobyFizycznej = new pl.gov.briletec.StrukturyDanych_v11.TIdentyfikatorOsobyFizycznej1();
            TIdentyfikatorOsobyNiefizycznej identyfikatorOsobyNiefizycznej = new TIdentyfikatorOsobyNiefizycznej();
            this.Podmiot2 = podmiot2 = new DeklaracjaPodmiot2();
            podmiot2.OsobaFizyczna = new DeklaracjaPodmiot2OsobaFizyczna();
            this.PozycjeSzczegolowe = new DeklaracjaPozycjeSzczegolowe();

            // przepisywanie wartości
            foreach (DeklaracjaPozycjaSzczegolowa pozycja in pozycje) {
                switch (pozycja.Name) {
                    case "P01": 
                        identyfikatorOsobyFizycznej.Item = pozycja.Text;
                        identyfikatorOsobyFizycznej.ItemElementName = pl.gov.briletec.StrukturyDanych_v11.ItemChoiceType.NIP;
                        identyfikatorOsobyNiefizycznej.NIP = pozycja.Text;
                        break;
                    case "P04": this.Naglowek.Rok = pozycja.Text; break;
                    case "P05": this.PozycjeSzczegolowe.P_5 = pozycja.Text; break;
                    case "P06":
                        if( !Enum.IsDefined(typeof(pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v8_0.TKodUS1),
                                "Item" + pozycja.Text) )
                            throw new Exception("Brak urzędu skarbowego '" + pozycja.Text + "' w wykazie MF");
                        this.Naglowek.KodUrzedu = (pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v8_0.TKodUS1)Enum.Parse( typeof(pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v8_0.TKodUS1),  "Item" + pozycja.Text);
                        break;
                    case "P07": 
                        this.Naglowek.CelZlozenia = new TNaglowekCelZlozenia();
                        this.Naglowek.CelZlozenia.Value = pozycja.Sbyte;
                        break;
                    case "P08": 
                        this.Podmiot1 = new DeklaracjaPodmiot1();
                        if( pozycja.Text == "1" )
                            this.Podmiot1.Item = identyfikatorOsobyNiefizycznej;
                        else if( pozycja.Text == "2" )
                            this.Podmiot1.Item = identyfikatorOsobyFizycznej;
                        break;
                    case "P09": identyfikatorOsobyNiefizycznej.PelnaNazwa = pozycja.Text; break;
                    case "P10_1": identyfikatorOsobyFizycznej.Nazwisko = pozycja.Text; break;
                    case "P10_2": identyfikatorOsobyFizycznej.ImiePierwsze = pozycja.Text; break;
                    case "P10_3": identyfikatorOsobyFizycznej.DataUrodzenia = pozycja.DateTime; break;
                    case "P11": this.PozycjeSzczegolowe.P_11 = pozycja.Sbyte; break;

                    case "P12_1":
                        podmiot2.OsobaFizyczna.ItemElementName = ItemChoiceType1.NIP;
                        podmiot2.OsobaFizyczna.Item = pozycja.Text;
                        break;
                    case "P12_2":
                        podmiot2.OsobaFizyczna.ItemElementName = ItemChoiceType1.PESEL;
                        podmiot2.OsobaFizyczna.Item = pozycja.Text;
                        break;
                    case "P13":
                        if (!pozycja.IsNULL)
                        {
                            podmiot2.OsobaFizyczna.NrId =
                                new DeklaracjaPodmiot2OsobaFizycznaNrId();
                            podmiot2.OsobaFizyczna.NrId.Value = pozycja.Text;
                        }
                        break;
                    case "P14":
                        if (!pozycja.IsNULL)
                        {
                            podmiot2.OsobaFizyczna.RodzajNrId = new DeklaracjaPodmiot2OsobaFizycznaRodzajNrId();
                            podmiot2.OsobaFizyczna.RodzajNrId.Value = pozycja.Sbyte;
                        }
                        break;
                    case "P15":
                        if (!pozycja.IsNULL)
                        {
                            podmiot2.OsobaFizyczna.KodKrajuWydania = new DeklaracjaPodmiot2OsobaFizycznaKodKrajuWydania();
                            podmiot2.OsobaFizyczna.KodKrajuWydania.Value = (pl.gov.briletec.StrukturyDanych_v11.TKodKrajuWydania)Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v11.TKodKrajuWydania), pozycja.Text);
                        }
                        break;
                  case "P16": podmiot2.OsobaFizyczna.Nazwisko = pozycja.Text; break;
                  case "P17": podmiot2.OsobaFizyczna.ImiePierwsze = pozycja.Text; break;
                  case "P18": podmiot2.OsobaFizyczna.DataUrodzenia = pozycja.DateTime; break;
                  case "P19":
                      if (podmiot2.AdresZamieszkania == null)
                          podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                      podmiot2.AdresZamieszkania.KodKraju = new DeklaracjaPodmiot2AdresZamieszkaniaKodKraju();
                      podmiot2.AdresZamieszkania.KodKraju.Value = (pl.gov.briletec.StrukturyDanych_v11.TKodKrajuWydania)Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v11.TKodKrajuWydania), pozycja.Text);
                      break;
                  case "P20":
                      if (podmiot2.AdresZamieszkania == null)
                          podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                      podmiot2.AdresZamieszkania.Wojewodztwo = pozycja.Text;
                      break;
                  case "P21":
                      if (podmiot2.AdresZamieszkania == null)
                          podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                      podmiot2.AdresZamieszkania.Powiat = pozycja.Text;
                      break;
                  case "P22":
                      if (podmiot2.AdresZamieszkania == null)
                          podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                      podmiot2.AdresZamieszkania.Gmina = pozycja.Text;
                        break;
                   case "P23":
                        if (!String.IsNullOrEmpty(pozycja.Text))
                        {
                            if (podmiot2.AdresZamieszkania == null)
                                podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            podmiot2.AdresZamieszkania.Ulica = new DeklaracjaPodmiot2AdresZamieszkaniaUlica();
                            podmiot2.AdresZamieszkania.Ulica.Value = pozycja.Text;
                        }
                        break;
                   case "P24":
                        if (!String.IsNullOrEmpty(pozycja.Text))
                        {
                            if (podmiot2.AdresZamieszkania == null)
                                podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            podmiot2.AdresZamieszkania.NrDomu = new DeklaracjaPodmiot2AdresZamieszkaniaNrDomu();
                            podmiot2.AdresZamieszkania.NrDomu.Value = pozycja.Text;
                        }
                        break;
                   case "P25":
                        if (!String.IsNullOrEmpty(pozycja.Text))
                        {
                            if (podmiot2.AdresZamieszkania == null)
                                podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            podmiot2.AdresZamieszkania.NrLokalu = new DeklaracjaPodmiot2AdresZamieszkaniaNrLokalu();
                            podmiot2.AdresZamieszkania.NrLokalu.Value = pozycja.Text;
                        }
                        break;
                   case "P26":
                        if(!String.IsNullOrEmpty(pozycja.Text))
                        {
                        if (podmiot2.AdresZamieszkania == null)
                            podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                        podmiot2.AdresZamieszkania.Miejscowosc = new DeklaracjaPodmiot2AdresZamieszkaniaMiejscowosc();
                        podmiot2.AdresZamieszkania.Miejscowosc.Value = pozycja.Text;
                        }
                        break;
                   case "P27":
                        if (!String.IsNullOrEmpty(pozycja.Text))
                        {
                            if (podmiot2.AdresZamieszkania == null)
                                podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            podmiot2.AdresZamieszkania.KodPocztowy = new DeklaracjaPodmiot2AdresZamieszkaniaKodPocztowy();
                            podmiot2.AdresZamieszkania.KodPocztowy.Value = pozycja.Text;
                        }
                        break;
                   case "P28":
                        PozycjeSzczegolowe.P_28 = pozycja.Sbyte;
                        PozycjeSzczegolowe.P_28Specified = true;
                        break;
                   case "P29": PozycjeSzczegolowe.P_29 = pozycja.DecimalOrNull; break;
                   case "P30": 
                        PozycjeSzczegolowe.P_30 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_30Specified = true;
                        break;
                   case "P31": PozycjeSzczegolowe.P_31 = pozycja.DecimalOrNull; break;
                   case "P32":
                        PozycjeSzczegolowe.P_32 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_32Specified = true;
                        break;
                   case "P33": PozycjeSzczegolowe.P_33 = pozycja.TextOrNull; break;
                   case "P34": PozycjeSzczegolowe.P_34 = pozycja.DecimalOrNull; break;
                   case "P35": PozycjeSzczegolowe.P_35 = pozycja.DecimalOrNull; break;
                   case "P36": PozycjeSzczegolowe.P_36 = pozycja.DecimalOrNull; break;
                   case "P37":
                        PozycjeSzczegolowe.P_37 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_37Specified = true;
                        break;
                   case "P38": PozycjeSzczegolowe.P_38 = pozycja.DecimalOrNull; break;
                   case "P39":
                        PozycjeSzczegolowe.P_39 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_39Specified = true;
                        break;
                   case "P40": PozycjeSzczegolowe.P_40 = pozycja.TextOrNull; break;
                   case "P41": PozycjeSzczegolowe.P_41 = pozycja.DecimalOrNull; break;
                   case "P42": PozycjeSzczegolowe.P_42 = pozycja.DecimalOrNull; break;
                   case "P43": PozycjeSzczegolowe.P_43 = pozycja.DecimalOrNull; break;
                   case "P44":
                        PozycjeSzczegolowe.P_44 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_44Specified = true;
                        break;
                   case "P45": PozycjeSzczegolowe.P_45 = pozycja.DecimalOrNull; break;
                   case "P46":
                        PozycjeSzczegolowe.P_46 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_46Specified = true;
                        break;
                   case "P47": PozycjeSzczegolowe.P_47 = pozycja.TextOrNull; break;
                   case "P48": PozycjeSzczegolowe.P_48 = pozycja.DecimalOrNull; break;
                   case "P49": PozycjeSzczegolowe.P_49 = pozycja.DecimalOrNull; break;
                   case "P50": PozycjeSzczegolowe.P_50 = pozycja.DecimalOrNull; break;
                   case "P51": PozycjeSzczegolowe.P_51 = pozycja.DecimalOrNull; break;
                   case "P52":
                        PozycjeSzczegolowe.P_52 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_52Specified = true;
                        break;
                   case "P53": PozycjeSzczegolowe.P_53 = pozycja.TextOrNull; break;
                   case "P54": PozycjeSzczegolowe.P_54 = pozycja.DecimalOrNull; break;
                   case "P55":
                        PozycjeSzczegolowe.P_55 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_55Specified = true;
                        break;
                   case "P56": PozycjeSzczegolowe.P_56 = pozycja.DecimalOrNull; break;
                   case "P57": PozycjeSzczegolowe.P_57 = pozycja.TextOrNull; break;
                   case "P58": PozycjeSzczegolowe.P_58 = pozycja.DecimalOrNull; break;
                   case "P59":
                        PozycjeSzczegolowe.P_59 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_59Specified = true;
                        break;
                   case "P60": PozycjeSzczegolowe.P_60 = pozycja.DecimalOrNull; break;
                   case "P61": PozycjeSzczegolowe.P_61 = pozycja.TextOrNull; break;
                   case "P62": PozycjeSzczegolowe.P_62 = pozycja.DecimalOrNull; break;
                   case "P63":
                        PozycjeSzczegolowe.P_63 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_63Specified = true;
                        break;
                   case "P64": PozycjeSzczegolowe.P_64 = pozycja.DecimalOrNull; break;
                   case "P65": PozycjeSzczegolowe.P_65 = pozycja.TextOrNull; break;
                   case "P66": PozycjeSzczegolowe.P_66 = pozycja.DecimalOrNull; break;
                   case "P67":
                        PozycjeSzczegolowe.P_67= pozycja.Decimal;
                        PozycjeSzczegolowe.P_67Specified = true;
                        break;
                   case "P68": PozycjeSzczegolowe.P_68 = pozycja.DecimalOrNull; break;
                   case "P69": PozycjeSzczegolowe.P_69 = pozycja.TextOrNull; break;
                   case "P70": PozycjeSzczegolowe.P_70 = pozycja.DecimalOrNull; break;
                   case "P71": PozycjeSzczegolowe.P_71 = pozycja.DecimalOrNull; break;
                   case "P72": PozycjeSzczegolowe.P_72 = pozycja.TextOrNull; break;
                   case "P73": PozycjeSzczegolowe.P_73 = pozycja.DecimalOrNull; break;
                   case "P74": PozycjeSzczegolowe.P_74 = pozycja.DecimalOrNull; break;
                   case "P75": PozycjeSzczegolowe.P_75 = pozycja.DecimalOrNull; break;
                   case "P76": PozycjeSzczegolowe.P_76 = pozycja.DecimalOrNull; break;
                   case "P77": PozycjeSzczegolowe.P_77 = pozycja.TextOrNull; break;
                   case "P78": PozycjeSzczegolowe.P_78 = pozycja.DecimalOrNull; break;
                   case "P79": PozycjeSzczegolowe.P_79 = pozycja.DecimalOrNull; break;
                   case "P80": PozycjeSzczegolowe.P_80 = pozycja.TextOrNull; break;
                   case "P81": PozycjeSzczegolowe.P_81 = pozycja.DecimalOrNull; break;
                   case "P82": PozycjeSzczegolowe.P_82 = pozycja.DecimalOrNull; break;

                    case "P83": PozycjeSzczegolowe.P_83 = pozycja.TextOrNull; break;
                    case "P84": PozycjeSzczegolowe.P_84 = pozycja.DecimalOrNull; break;
                    case "P85": PozycjeSzczegolowe.P_85 = pozycja.DecimalOrNull; break;
                    case "P86": PozycjeSzczegolowe.P_86 = pozycja.TextOrNull; break;
                    case "P87": PozycjeSzczegolowe.P_87 = pozycja.DecimalOrNull; break;
                    case "P88": PozycjeSzczegolowe.P_88 = pozycja.DecimalOrNull; break;
                    case "P89": PozycjeSzczegolowe.P_89 = pozycja.TextOrNull; break;
                    case "P90": PozycjeSzczegolowe.P_90 = pozycja.DecimalOrNull; break;
                    case "P91": 
                        PozycjeSzczegolowe.P_91 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_91Specified = true;
                        break;
                    case "P92": PozycjeSzczegolowe.P_92 = pozycja.DecimalOrNull; break;
                    case "P93":
                        PozycjeSzczegolowe.P_93 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_93Specified = true;
                        break;
                    case "P94": PozycjeSzczegolowe.P_94 = pozycja.Text; break;
                    case "P95": 
                        PozycjeSzczegolowe.P_95 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_95Specified = true;
                        break;
                    case "P96": 
                        PozycjeSzczegolowe.P_96 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_96Specified = true;
                        break;
                    case "P97": 
                        PozycjeSzczegolowe.P_97 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_97Specified = true;
                        break;
                    case "P98": 
                        PozycjeSzczegolowe.P_98 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_98Specified = true;
                        break;
                    case "P99": PozycjeSzczegolowe.P_99 = pozycja.TextOrNull; break;
                    case "P100": PozycjeSzczegolowe.P_100 = pozycja.DecimalOrNull; break;
                    case "P101": PozycjeSzczegolowe.P_101 = pozycja.TextOrNull; break;
                    case "P102": PozycjeSzczegolowe.P_102 = pozycja.DecimalOrNull; break;
                    case "P103": PozycjeSzczegolowe.P_103 = pozycja.TextOrNull; break;
                    case "P104": PozycjeSzczegolowe.P_104 = pozycja.DecimalOrNull; break;
                    case "P105": PozycjeSzczegolowe.P_105 = pozycja.DecimalOrNull; break;
                    case "P106":
                        PozycjeSzczegolowe.P_106 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_106Specified = true;
                        break;
                    case "P107":
                        PozycjeSzczegolowe.P_107 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_107Specified = true;
                        break;
                    case "P108":
                        PozycjeSzczegolowe.P_108 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_108Specified = true;
                        break;
                    case "P109": PozycjeSzczegolowe.P_109 = pozycja.DecimalOrNull; break;
                    case "P110":
                        PozycjeSzczegolowe.P_110 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_110Specified = true;
                        break;
                    case "P111":
                        PozycjeSzczegolowe.P_111 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_111Specified = true;
                        break;
                    case "P112":
                        PozycjeSzczegolowe.P_112 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_112Specified = true;
                        break;
                    case "P113":
                        PozycjeSzczegolowe.P_113 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_113Specified = true;
                        break;
                    case "P114": PozycjeSzczegolowe.P_114 = pozycja.DecimalOrNull; break;
                    case "P115":
                        PozycjeSzczegolowe.P_115 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_115Specified = true;
                        break;
                    case "P116":
                        PozycjeSzczegolowe.P_116 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_116Specified = true;
                        break;
                    case "P117":
                        PozycjeSzczegolowe.P_117 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_117Specified = true;
                        break;
                    case "P118":
                        PozycjeSzczegolowe.P_118 = pozycja.Sbyte;
                        PozycjeSzczegolowe.P_118Specified = true;
                        break;
                    case "P119":
                        PozycjeSzczegolowe.P_119 = pozycja.Sbyte;
                        PozycjeSzczegolowe.P_119Specified = true;
                        break;
                    case "P120":
                        PozycjeSzczegolowe.P_120 = pozycja.Sbyte;
                        PozycjeSzczegolowe.P_120Specified = true;
                        break;
                    case "P121": PozycjeSzczegolowe.P_121 = pozycja.Sbyte; break;
                    case "P122":
                        PozycjeSzczegolowe.P_122 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_122Specified = true;
                        break;
                    case "P123":
                        PozycjeSzczegolowe.P_123 = pozycja.Decimal;
                        PozycjeSzczegolowe.P_123Specified = true;
                        break;
                    case POLE_PRZYCZYNA_KOREKTY:
                        if (!String.IsNullOrEmpty(pozycja.Text))
                        {
                            Zalaczniki = new DeklaracjaZalaczniki();
                            Zalaczniki.Zalacznik_ORDZU = new pl.gov.briletec.ZAL.ORDZUv3_9_0.Zalacznik_ORDZU();
                            Zalaczniki.Zalacznik_ORDZU.Naglowek = new pl.gov.briletec.ZAL.ORDZUv3_9_0.TNaglowek_ORDZU();
                            Zalaczniki.Zalacznik_ORDZU.Naglowek.KodFormularza = new pl.gov.briletec.ZAL.ORDZUv3_9_0.TNaglowek_ORDZUKodFormularza();
                            Zalaczniki.Zalacznik_ORDZU.Naglowek.WariantFormularza = 3;
                            Zalaczniki.Zalacznik_ORDZU.PozycjeSzczegolowe = new pl.gov.briletec.ZAL.ORDZUv3_9_0.Zalacznik_ORDZUPozycjeSzczegolowe();
                            Zalaczniki.Zalacznik_ORDZU.PozycjeSzczegolowe.P_13 = pozycja.Text;
                        }
                        break;
                }
            }

            return true;
        }

        public Deklaracja() {
            _reportName = DefaultReportsNamespace + ".rap_Pit11(29).rdlc";
            _pitNumer = DeklaracjaPIT_Numer.PIT_11;
            XmlShemaNamespaces.Add(new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2023/07/11/12684/", DefaultXSDNamespace + ".PIT-11(29)_v2-0E.xsd"));
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v11_0E);
        }

        public override System.Data.DataRow Wydruk(pl.gov.eDeklaracje.ds_pit dataSet) {
            pl.gov.eDeklaracje.ds_pit.T1Row res = dataSet.T1.NewT1Row();
            // numer wersji
            res.KodFormularza = this.Naglowek.KodFormularza.kodSystemowy.ToString();
            res.WariantFormularza = this.Naglowek.WariantFormularza.ToString();
            res.Rok = this.Naglowek.Rok;

            res.CelZlozenia = this.Naglowek.CelZlozenia.Value.ToString();
            res.KodUrzedu = this.Naglowek.KodUrzedu.ToString().Replace("Item", "");

            pl.gov.briletec.StrukturyDanych_v11.TIdentyfikatorOsobyFizycznej1 ot1;
            TIdentyfikatorOsobyNiefizycznej nf;
            if ((ot1 = Podmiot1.Item as pl.gov.briletec.StrukturyDanych_v11.TIdentyfikatorOsobyFizycznej1) != null) {
                res.PlatnikREGON = "";
                res.PlatnikPelnaNazwa = "";
                res.PlatnikDataUrodzenia = ot1.DataUrodzenia;
                res.PlatnikImiePierwsze = ot1.ImiePierwsze;
                res.PlatnikNazwisko = ot1.Nazwisko;
                if (ot1.ItemElementName == pl.gov.briletec.StrukturyDanych_v11.ItemChoiceType.NIP)
                    res.PlatnikNIP = ot1.Item;
                res.PlatnikRodzaj = "of";
            }
            else if ((nf = Podmiot1.Item as TIdentyfikatorOsobyNiefizycznej) != null) {
                res.PlatnikPelnaNazwa = nf.PelnaNazwa;
                res.PlatnikNIP = nf.NIP;
                res.SetPlatnikDataUrodzeniaNull();
                res.PlatnikImiePierwsze = "";
                res.PlatnikNazwisko = "";
                res.PlatnikRodzaj = "on";                        
            }

            if (Podmiot2.OsobaFizyczna.ItemElementName == ItemChoiceType1.NIP){
                res.PoNIP = Podmiot2.OsobaFizyczna.Item;
                res.PoPESEL = "";
            }
            else if (Podmiot2.OsobaFizyczna.ItemElementName == ItemChoiceType1.PESEL){
                res.PoNIP = "";
                res.PoPESEL = Podmiot2.OsobaFizyczna.Item;
            }
            res.PoDataUrodzenia = Podmiot2.OsobaFizyczna.DataUrodzenia;
            res.PoImiePierwsze = Podmiot2.OsobaFizyczna.ImiePierwsze;
            res.PoNazwisko = Podmiot2.OsobaFizyczna.Nazwisko;
            if (Podmiot2.AdresZamieszkania != null)
            {
                if (Podmiot2.AdresZamieszkania.KodKraju != null)
                    res.PoKodKraju = Podmiot2.AdresZamieszkania.KodKraju.Value.ToString();
                res.PoWojewodztwo = Podmiot2.AdresZamieszkania.Wojewodztwo;
                res.PoPowiat = Podmiot2.AdresZamieszkania.Powiat;
                res.PoGmina = Podmiot2.AdresZamieszkania.Gmina;
                if (Podmiot2.AdresZamieszkania.Ulica != null)
                    res.PoUlica = Podmiot2.AdresZamieszkania.Ulica.Value;
                if (Podmiot2.AdresZamieszkania.NrDomu != null)
                    res.PoNrDomu = Podmiot2.AdresZamieszkania.NrDomu.Value;
                if (Podmiot2.AdresZamieszkania.NrLokalu != null)
                    res.PoNrLokalu = Podmiot2.AdresZamieszkania.NrLokalu.Value;
                if (Podmiot2.AdresZamieszkania.Miejscowosc != null)
                    res.PoMiejscowosc = Podmiot2.AdresZamieszkania.Miejscowosc.Value;
                if (Podmiot2.AdresZamieszkania.KodPocztowy != null)
                    res.PoKodPocztowy = Podmiot2.AdresZamieszkania.KodPocztowy.Value;
            }
            res.PoRezydent = PozycjeSzczegolowe.P_11 == 1;
            if (Podmiot2.OsobaFizyczna.NrId != null) res.PoZNIP = Podmiot2.OsobaFizyczna.NrId.Value;
            if (Podmiot2.OsobaFizyczna.RodzajNrId != null)
            {
                switch (Podmiot2.OsobaFizyczna.RodzajNrId.Value)
                {
                    case 1: res.PoZNIPRodzaj = "Numer identyfikacyjny TIN"; break;
                    case 2: res.PoZNIPRodzaj = "Numer ubezpieczeniowy"; break;
                    case 3: res.PoZNIPRodzaj = "Paszport"; break;
                    case 4: res.PoZNIPRodzaj = "Urzędowy dokument stwierdzający tożsamość"; break;
                    case 8: res.PoZNIPRodzaj = "Inny rodzaj identyfikacji podatkowej"; break;
                    case 9: res.PoZNIPRodzaj = "Inny dokument potwierdzający tożsamość"; break;
                }
            }
            if (Podmiot2.OsobaFizyczna.KodKrajuWydania != null)
                res.PoZNIPKraj = Podmiot2.OsobaFizyczna.KodKrajuWydania.Value.ToString();

            res.P_5 = PozycjeSzczegolowe.P_5;
            if (PozycjeSzczegolowe.P_28Specified)
                res.P_28 = PozycjeSzczegolowe.P_28.ToString();
            res.P_29 = PozycjeSzczegolowe.P_29;
            if (PozycjeSzczegolowe.P_30Specified)
                res.P_30 = PozycjeSzczegolowe.P_30.ToString();
            res.P_31 = PozycjeSzczegolowe.P_31;
            if (PozycjeSzczegolowe.P_32Specified)
                res.P_32 = PozycjeSzczegolowe.P_32.ToString();
            res.P_33 = PozycjeSzczegolowe.P_33;
            res.P_34 = PozycjeSzczegolowe.P_34;
            res.P_35 = PozycjeSzczegolowe.P_35;
            res.P_36 = PozycjeSzczegolowe.P_36;
            if (PozycjeSzczegolowe.P_37Specified)
                res.P_37 = PozycjeSzczegolowe.P_37.ToString();
            res.P_38 = PozycjeSzczegolowe.P_38;
            if (PozycjeSzczegolowe.P_39Specified)
                res.P_39 = PozycjeSzczegolowe.P_39.ToString();
            res.P_40 = PozycjeSzczegolowe.P_40;
            res.P_41 = PozycjeSzczegolowe.P_41;
            res.P_42 = PozycjeSzczegolowe.P_42;
            res.P_43 = PozycjeSzczegolowe.P_43;
            if (PozycjeSzczegolowe.P_44Specified)
                res.P_44 = PozycjeSzczegolowe.P_44.ToString();
            res.P_45 = PozycjeSzczegolowe.P_45;
            if (PozycjeSzczegolowe.P_46Specified)
                res.P_46 = PozycjeSzczegolowe.P_46.ToString();
            res.P_47 = PozycjeSzczegolowe.P_47;
            res.P_48 = PozycjeSzczegolowe.P_48;
            res.P_49 = PozycjeSzczegolowe.P_49;
            res.P_50 = PozycjeSzczegolowe.P_50;
            res.P_51 = PozycjeSzczegolowe.P_51;
            if (PozycjeSzczegolowe.P_52Specified)
                res.P_52 = PozycjeSzczegolowe.P_52.ToString();
            res.P_53 = PozycjeSzczegolowe.P_53;
            res.P_54 = PozycjeSzczegolowe.P_54;
            if (PozycjeSzczegolowe.P_55Specified)
                res.P_55 = PozycjeSzczegolowe.P_55.ToString();
            res.P_56 = PozycjeSzczegolowe.P_56;
            res.P_57 = PozycjeSzczegolowe.P_57;
            res.P_58 = PozycjeSzczegolowe.P_58;
            if (PozycjeSzczegolowe.P_59Specified)
                res.P_59 = PozycjeSzczegolowe.P_59.ToString();
            res.P_60 = PozycjeSzczegolowe.P_60;
            res.P_61 = PozycjeSzczegolowe.P_61;
            res.P_62 = PozycjeSzczegolowe.P_62;
            if (PozycjeSzczegolowe.P_63Specified)
                res.P_63 = PozycjeSzczegolowe.P_63.ToString();
            res.P_64 = PozycjeSzczegolowe.P_64;
            res.P_65 = PozycjeSzczegolowe.P_65;
            res.P_66 = PozycjeSzczegolowe.P_66;
            if (PozycjeSzczegolowe.P_67Specified)
                res.P_67 = PozycjeSzczegolowe.P_67.ToString();
            res.P_68 = PozycjeSzczegolowe.P_68;
            res.P_69 = PozycjeSzczegolowe.P_69;
            res.P_70 = PozycjeSzczegolowe.P_70;
            res.P_71 = PozycjeSzczegolowe.P_71;
            res.P_72 = PozycjeSzczegolowe.P_72;
            res.P_73 = PozycjeSzczegolowe.P_73;
            res.P_74 = PozycjeSzczegolowe.P_74;
            res.P_75 = PozycjeSzczegolowe.P_75;
            res.P_76 = PozycjeSzczegolowe.P_76;
            res.P_77 = PozycjeSzczegolowe.P_77;
            res.P_78 = PozycjeSzczegolowe.P_78;
            res.P_79 = PozycjeSzczegolowe.P_79;
            res.P_80 = PozycjeSzczegolowe.P_80;
            res.P_81 = PozycjeSzczegolowe.P_81;
            res.P_82 = PozycjeSzczegolowe.P_82;

            res.P_83 = PozycjeSzczegolowe.P_83;
            res.P_84 = PozycjeSzczegolowe.P_84;
            res.P_85 = PozycjeSzczegolowe.P_85;
            res.P_86 = PozycjeSzczegolowe.P_86;
            res.P_87 = PozycjeSzczegolowe.P_87;
            res.P_88 = PozycjeSzczegolowe.P_88;
            res.P_89 = PozycjeSzczegolowe.P_89;
            res.P_90 = PozycjeSzczegolowe.P_90;
            if (PozycjeSzczegolowe.P_91Specified)
                res.P_91 = PozycjeSzczegolowe.P_91.ToString();
            res.P_92 = PozycjeSzczegolowe.P_92;
            if (PozycjeSzczegolowe.P_93Specified)
                res.P_93 = PozycjeSzczegolowe.P_93.ToString();
            res.P_94 = PozycjeSzczegolowe.P_94;
            if (PozycjeSzczegolowe.P_95Specified)
                res.P_95 = PozycjeSzczegolowe.P_95.ToString();
            if (PozycjeSzczegolowe.P_96Specified)
                res.P_96 = PozycjeSzczegolowe.P_96.ToString();
            if (PozycjeSzczegolowe.P_97Specified)
                res.P_97 = PozycjeSzczegolowe.P_97.ToString();
            if (PozycjeSzczegolowe.P_98Specified)
                res.P_98 = PozycjeSzczegolowe.P_98.ToString();
            res.P_99 = PozycjeSzczegolowe.P_99;
            res.P_100 = PozycjeSzczegolowe.P_100;
            res.P_101 = PozycjeSzczegolowe.P_101;
            res.P_102 = PozycjeSzczegolowe.P_102;
            res.P_103 = PozycjeSzczegolowe.P_103;
            res.P_104 = PozycjeSzczegolowe.P_104;
            res.P_105 = PozycjeSzczegolowe.P_105;
            if (PozycjeSzczegolowe.P_106Specified)
                res.P_106 = PozycjeSzczegolowe.P_106.ToString();
            if (PozycjeSzczegolowe.P_107Specified)
                res.P_107 = PozycjeSzczegolowe.P_107.ToString();
            if (PozycjeSzczegolowe.P_108Specified)
                res.P_108 = PozycjeSzczegolowe.P_108.ToString();
            res.P_109 = PozycjeSzczegolowe.P_109;
            if (PozycjeSzczegolowe.P_110Specified)
                res.P_110 = PozycjeSzczegolowe.P_110.ToString();
            if (PozycjeSzczegolowe.P_111Specified)
                res.P_111 = PozycjeSzczegolowe.P_111.ToString();
            if (PozycjeSzczegolowe.P_112Specified)
                res.P_112 = PozycjeSzczegolowe.P_112.ToString();
            if (PozycjeSzczegolowe.P_113Specified)
                res.P_113 = PozycjeSzczegolowe.P_113.ToString();
            res.P_114 = PozycjeSzczegolowe.P_114;
            if (PozycjeSzczegolowe.P_115Specified)
                res.P_115 = PozycjeSzczegolowe.P_115.ToString();
            if (PozycjeSzczegolowe.P_116Specified)
                res.P_116 = PozycjeSzczegolowe.P_116.ToString();
            if (PozycjeSzczegolowe.P_117Specified)
                res.P_117 = PozycjeSzczegolowe.P_117.ToString();
            if (PozycjeSzczegolowe.P_118Specified)
                res.P_118 = PozycjeSzczegolowe.P_118.ToString();
            if (PozycjeSzczegolowe.P_119Specified)
                res.P_119 = PozycjeSzczegolowe.P_119.ToString();
            if (PozycjeSzczegolowe.P_120Specified)
                res.P_120 = PozycjeSzczegolowe.P_120.ToString();
            res.P_121 = PozycjeSzczegolowe.P_121.ToString();
            if (PozycjeSzczegolowe.P_122Specified)
                res.P_122 = PozycjeSzczegolowe.P_122.ToString();
            if (PozycjeSzczegolowe.P_123Specified)
                res.P_123 = PozycjeSzczegolowe.P_123.ToString();
            if (Zalaczniki != null && Zalaczniki.Zalacznik_ORDZU != null && Zalaczniki.Zalacznik_ORDZU.PozycjeSzczegolowe != null)
                res.przyczyna = Zalaczniki.Zalacznik_ORDZU.PozycjeSzczegolowe.P_13;

            return res;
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
