namespace pl.gov.briletec.PIT.PIT_11v27
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2021/03/04/10477/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://briletec.gov.pl/wzor/2021/03/04/10477/", IsNullable=false)]
    public class Deklaracja : DeklaracjaPIT
    {
        public const string KOD_SYSTEMOWY = "PIT-11 (27)";
        public const string WERSJA_SCHEMY = "1-0E";

        private TNaglowek naglowekField;

        private DeklaracjaPodmiot1 podmiot1Field;

        private DeklaracjaPodmiot2 podmiot2Field;

        private DeklaracjaPozycjeSzczegolowe pozycjeSzczegoloweField;

        private decimal pouczenieField;

        private DeklaracjaZalaczniki zalacznikiField;

        [System.Xml.Serialization.XmlIgnore()]
        public override string KodSystemowy { get  { return KOD_SYSTEMOWY; } }
        public override string WersjaSchemy { get  { return WERSJA_SCHEMY; } }

        public override bool LoadData(System.Data.DataTable dt)
        {
            var pozycje = DeklaracjaPozycjaSzczegolowa.Parse(dt.CreateDataReader());

            Naglowek = new TNaglowek();

            Naglowek.KodFormularza = new TNaglowekKodFormularza();
            Naglowek.WariantFormularza = 27;

            Pouczenie = 1;

            var identyfikatorOsoby1 = new pl.gov.briletec.StrukturyDanych_v7.TIdentyfikatorOsobyFizycznej1();
            var p1 = new TIdentyfikatorOsobyNiefizycznej();
            
            var p2 = new DeklaracjaPodmiot2();
            Podmiot2 = p2;
            
            p2.OsobaFizyczna = new DeklaracjaPodmiot2OsobaFizyczna();

            PozycjeSzczegolowe = new DeklaracjaPozycjeSzczegolowe();

            foreach (var p in pozycje)
            {
                switch (p.Name)
                {
                    case "P01":
                        identyfikatorOsoby1.Item = p.Text;
                        identyfikatorOsoby1.ItemElementName = pl.gov.briletec.StrukturyDanych_v7.ItemChoiceType.NIP;

                        p1.NIP = p.Text;

                        break;
                    case "P04":
                        Naglowek.Rok = p.Text;
                        break;
                    case "P05":
                        PozycjeSzczegolowe.P_5 = p.Text;
                        break;
                    case "P06":
                        if (!System.Enum.IsDefined(typeof(pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v7_0.TKodUS1), "Item" + p.Text))
                            throw new System.Exception("Brak urzędu skarbowego '" + p.Text + "' w wykazie MF");

                        Naglowek.KodUrzedu = (pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v7_0.TKodUS1)System.Enum.Parse(typeof(pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v7_0.TKodUS1), "Item" + p.Text);
                        break;
                    case "P07":
                        Naglowek.CelZlozenia = new TNaglowekCelZlozenia();
                        Naglowek.CelZlozenia.Value = p.Sbyte;
                        break;
                    case "P08":
                        Podmiot1 = new DeklaracjaPodmiot1();

                        if (p.Text == "1")
                            Podmiot1.Item = p1;
                        else if (p.Text == "2")
                            Podmiot1.Item = identyfikatorOsoby1;

                        break;
                    case "P09":
                        p1.PelnaNazwa = p.Text;
                        break;
                    case "P10_1":
                        identyfikatorOsoby1.Nazwisko = p.Text;
                        break;
                    case "P10_2":
                        identyfikatorOsoby1.ImiePierwsze = p.Text;
                        break;
                    case "P10_3":
                        identyfikatorOsoby1.DataUrodzenia = p.DateTime;
                        break;
                    case "P11":
                        PozycjeSzczegolowe.P_11 = p.Sbyte;
                        break;
                    case "P12_1":
                        p2.OsobaFizyczna.ItemElementName = pl.gov.briletec.StrukturyDanych_v7.ItemChoiceType.NIP;
                        p2.OsobaFizyczna.Item = p.Text;
                        break;
	                case "P12_2":
	                    p2.OsobaFizyczna.ItemElementName = pl.gov.briletec.StrukturyDanych_v7.ItemChoiceType.PESEL;
	                    p2.OsobaFizyczna.Item = p.Text;
	                    break;
                    case "P13":
                        if (!p.IsNULL)
                        {
                            p2.OsobaFizyczna.NrId = new DeklaracjaPodmiot2OsobaFizycznaNrId();
                            p2.OsobaFizyczna.NrId.Value = p.Text;
                        }
                        break;
                    case "P14":
                        if (!p.IsNULL)
                        {
                            p2.OsobaFizyczna.RodzajNrId = new DeklaracjaPodmiot2OsobaFizycznaRodzajNrId();
                            p2.OsobaFizyczna.RodzajNrId.Value = p.Sbyte;
                        }
                        break;
                    case "P15":
                        if (!p.IsNULL)
                        {
                            p2.OsobaFizyczna.KodKrajuWydania = new DeklaracjaPodmiot2OsobaFizycznaKodKrajuWydania();
                            p2.OsobaFizyczna.KodKrajuWydania.Value = (pl.gov.briletec.StrukturyDanych_v7.TKodKrajuWydania)System.Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v7.TKodKrajuWydania), p.Text);
                        }
                        break;
                    case "P16":
                        p2.OsobaFizyczna.Nazwisko = p.Text;
                        break;
                    case "P17":
                        p2.OsobaFizyczna.ImiePierwsze = p.Text;
                        break;
                    case "P18":
                        p2.OsobaFizyczna.DataUrodzenia = p.DateTime;
                        break;
                    case "P19":
                        if (p2.AdresZamieszkania == null)
                            p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();

                        p2.AdresZamieszkania.KodKraju = new DeklaracjaPodmiot2AdresZamieszkaniaKodKraju();
                        p2.AdresZamieszkania.KodKraju.Value = (pl.gov.briletec.StrukturyDanych_v7.TKodKrajuWydania)System.Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v7.TKodKrajuWydania), p.Text);
                        break;
                    case "P20":
                        if (p2.AdresZamieszkania == null)
                            p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();

                        p2.AdresZamieszkania.Wojewodztwo = p.Text;
                        break;
                    case "P21":
                        if (p2.AdresZamieszkania == null)
                            p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                        p2.AdresZamieszkania.Powiat = p.Text;
                        break;
                    case "P22":
                        if (p2.AdresZamieszkania == null)
                            p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                        p2.AdresZamieszkania.Gmina = p.Text;
                        break;
                    case "P23":
                        if (!string.IsNullOrEmpty(p.Text))
                        {
                            if (p2.AdresZamieszkania == null)
                                p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            p2.AdresZamieszkania.Ulica = new DeklaracjaPodmiot2AdresZamieszkaniaUlica();
                            p2.AdresZamieszkania.Ulica.Value = p.Text;
                        }
                        break;
                    case "P24":
                        if (!string.IsNullOrEmpty(p.Text))
                        {
                            if (p2.AdresZamieszkania == null)
                                p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            p2.AdresZamieszkania.NrDomu = new DeklaracjaPodmiot2AdresZamieszkaniaNrDomu();
                            p2.AdresZamieszkania.NrDomu.Value = p.Text;
                        }
                        break;
                    case "P25":
                        if (!string.IsNullOrEmpty(p.Text))
                        {
                            if (p2.AdresZamieszkania == null)
                                p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            p2.AdresZamieszkania.NrLokalu = new DeklaracjaPodmiot2AdresZamieszkaniaNrLokalu();
                            p2.AdresZamieszkania.NrLokalu.Value = p.Text;
                        }
                        break;
                    case "P26":
                        if (!string.IsNullOrEmpty(p.Text))
                        {
                            if (p2.AdresZamieszkania == null)
                                p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            p2.AdresZamieszkania.Miejscowosc = new DeklaracjaPodmiot2AdresZamieszkaniaMiejscowosc();
                            p2.AdresZamieszkania.Miejscowosc.Value = p.Text;
                        }
                        break;
                    case "P27":
                        if (!string.IsNullOrEmpty(p.Text))
                        {
                            if (p2.AdresZamieszkania == null)
                                p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            p2.AdresZamieszkania.KodPocztowy = new DeklaracjaPodmiot2AdresZamieszkaniaKodPocztowy();
                            p2.AdresZamieszkania.KodPocztowy.Value = p.Text;
                        }
                        break;
                    case "P28":
                        PozycjeSzczegolowe.P_28 = p.Sbyte;
                        PozycjeSzczegolowe.P_28Specified = true;
                        break;
                    case "P29":
                        PozycjeSzczegolowe.P_29 = p.DecimalOrNull;
                        break;
                    case "P30":
                        PozycjeSzczegolowe.P_30 = p.Decimal;
                        PozycjeSzczegolowe.P_30Specified = true;
                        break;
                    case "P31":
                        PozycjeSzczegolowe.P_31 = p.DecimalOrNull;
                        break;
                    case "P32":
                        PozycjeSzczegolowe.P_32 = p.Decimal;
                        PozycjeSzczegolowe.P_32Specified = true;
                        break;
                    case "P33":
                        PozycjeSzczegolowe.P_33 = p.Text;
                        break;
                    case "P34":
                        PozycjeSzczegolowe.P_34 = p.DecimalOrNull;
                        break;
                    case "P35":
                        PozycjeSzczegolowe.P_35 = p.DecimalOrNull;
                        break;
                    case "P36":
                        PozycjeSzczegolowe.P_36 = p.DecimalOrNull;
                        break;
                    case "P37":
                        PozycjeSzczegolowe.P_37 = p.Decimal;
                        PozycjeSzczegolowe.P_37Specified = true;
                        break;
                    case "P38":
                        PozycjeSzczegolowe.P_38 = p.DecimalOrNull;
                        break;
                    case "P39":
                        PozycjeSzczegolowe.P_39 = p.Decimal;
                        PozycjeSzczegolowe.P_39Specified = true;
                        break;
                    case "P40":
                        PozycjeSzczegolowe.P_40 = p.Text;
                        break;
                    case "P41":
                        PozycjeSzczegolowe.P_41 = p.DecimalOrNull;
                        break;
                    case "P42":
                        PozycjeSzczegolowe.P_42 = p.DecimalOrNull;
                        break;
                    case "P43":
                        PozycjeSzczegolowe.P_43 = p.DecimalOrNull;
                        break;
                    case "P44":
                        PozycjeSzczegolowe.P_44 = p.DecimalOrNull;
                        break;
                    case "P45":
                        PozycjeSzczegolowe.P_45 = p.Decimal;
                        PozycjeSzczegolowe.P_45Specified = true;
                        break;
                    case "P46":
                        PozycjeSzczegolowe.P_46 = p.Text;
                        break;
                    case "P47":
                        PozycjeSzczegolowe.P_47 = p.DecimalOrNull;
                        break;
                    case "P48":
                        PozycjeSzczegolowe.P_48 = p.Decimal;
                        PozycjeSzczegolowe.P_48Specified = true;
                        break;
                    case "P49":
                        PozycjeSzczegolowe.P_49 = p.DecimalOrNull;
                        break;
                    case "P50":
                        PozycjeSzczegolowe.P_50 = p.Text;
                        break;
                    case "P51":
                        PozycjeSzczegolowe.P_51 = p.DecimalOrNull;
                        break;
                    case "P52":
                        PozycjeSzczegolowe.P_52 = p.Decimal;
                        PozycjeSzczegolowe.P_52Specified = true;
                        break;
                    case "P53":
                        PozycjeSzczegolowe.P_53 = p.DecimalOrNull;
                        break;
                    case "P54":
                        PozycjeSzczegolowe.P_54 = p.Text;
                        break;
                    case "P55":
                        PozycjeSzczegolowe.P_55 = p.DecimalOrNull;
                        break;
                    case "P56":
                        PozycjeSzczegolowe.P_56 = p.Decimal;
                        PozycjeSzczegolowe.P_56Specified = true;
                        break;
                    case "P57":
                        PozycjeSzczegolowe.P_57 = p.DecimalOrNull;
                        break;
                    case "P58":
                        PozycjeSzczegolowe.P_58 = p.TextOrNull;
                        break;
                    case "P59":
                        PozycjeSzczegolowe.P_59 = p.DecimalOrNull;
                        break;
                    case "P60":
                        PozycjeSzczegolowe.P_60 = p.DecimalOrNull;
                        break;
                    case "P61":
                        PozycjeSzczegolowe.P_61 = p.TextOrNull;
                        break;
                    case "P62":
                        PozycjeSzczegolowe.P_62 = p.DecimalOrNull;
                        break;
                    case "P63":
                        PozycjeSzczegolowe.P_63 = p.DecimalOrNull;
                        break;
                    case "P64":
                        PozycjeSzczegolowe.P_64 = p.DecimalOrNull;
                        break;
                    case "P65":
                        PozycjeSzczegolowe.P_65 = p.DecimalOrNull;
                        break;
                    case "P66":
                        PozycjeSzczegolowe.P_66 = p.TextOrNull;
                        break;
                    case "P67":
                        PozycjeSzczegolowe.P_67 = p.DecimalOrNull;
                        break;
                    case "P68":
                        PozycjeSzczegolowe.P_68 = p.DecimalOrNull;
                        break;
                    case "P69":
                        PozycjeSzczegolowe.P_69 = p.TextOrNull;
                        break;
                    case "P70":
                        PozycjeSzczegolowe.P_70 = p.DecimalOrNull;
                        break;
                    case "P71":
                        PozycjeSzczegolowe.P_71 = p.Decimal;
                        PozycjeSzczegolowe.P_71Specified = true;
                        break;
                    case "P72":
                        PozycjeSzczegolowe.P_72 = p.DecimalOrNull;
                        break;
                    case "P73":
                        PozycjeSzczegolowe.P_73 = p.Decimal;
                        PozycjeSzczegolowe.P_73Specified = true;
                        break;
                    case "P74":
                        PozycjeSzczegolowe.P_74 = p.TextOrNull;
                        break;
                    case "P75":
                        PozycjeSzczegolowe.P_75 = p.Decimal;
                        PozycjeSzczegolowe.P_75Specified = true;
                        break;
                    case "P76":
                        PozycjeSzczegolowe.P_76 = p.Decimal;
                        PozycjeSzczegolowe.P_76Specified = true;
                        break;
                    case "P77":
                        PozycjeSzczegolowe.P_77 = p.Decimal;
                        PozycjeSzczegolowe.P_77Specified = true;
                        break;
                    case "P78":
                        PozycjeSzczegolowe.P_78 = p.Decimal;
                        PozycjeSzczegolowe.P_78Specified = true;
                        break;
                    case "P79":
                        PozycjeSzczegolowe.P_79 = p.Decimal;
                        PozycjeSzczegolowe.P_79Specified = true;
                        break;
                    case "P80":
                        PozycjeSzczegolowe.P_80 = p.Decimal;
                        PozycjeSzczegolowe.P_80Specified = true;
                        break;
                    case "P81":
                        PozycjeSzczegolowe.P_81 = p.Decimal;
                        PozycjeSzczegolowe.P_81Specified = true;
                        break;
                    case "P82":
                        PozycjeSzczegolowe.P_82 = p.TextOrNull;
                        break;
                    case "P83":
                        PozycjeSzczegolowe.P_83 = p.DecimalOrNull;
                        break;
                    case "P84":
                        PozycjeSzczegolowe.P_84 = p.TextOrNull;
                        break;
                    case "P85":
                        PozycjeSzczegolowe.P_85 = p.DecimalOrNull;
                        break;
                    case "P86":
                        PozycjeSzczegolowe.P_86 = p.TextOrNull;
                        break;
                    case "P87":
                        PozycjeSzczegolowe.P_87 = p.DecimalOrNull;
                        break;
                    case "P88":
                        PozycjeSzczegolowe.P_88 = p.DecimalOrNull;
                        break;
                    case "P89":
                        PozycjeSzczegolowe.P_89 = p.Decimal;
                        PozycjeSzczegolowe.P_89Specified = true;
                        break;
                    case "P90":
                        PozycjeSzczegolowe.P_90 = p.Decimal;
                        PozycjeSzczegolowe.P_90Specified = true;
                        break;
                    case "P91":
                        PozycjeSzczegolowe.P_91 = p.Decimal;
                        PozycjeSzczegolowe.P_91Specified = true;
                        break;
                    case "P92":
                        PozycjeSzczegolowe.P_92 = p.DecimalOrNull;
                        break;
                    case "P93":
                        PozycjeSzczegolowe.P_93 = p.Decimal;
                        PozycjeSzczegolowe.P_93Specified = true;
                        break;
                    case "P94":
                        PozycjeSzczegolowe.P_94 = p.Decimal;
                        PozycjeSzczegolowe.P_94Specified = true;
                        break;
                    case "P95":
                        PozycjeSzczegolowe.P_95 = p.Decimal;
                        PozycjeSzczegolowe.P_95Specified = true;
                        break;
                    case "P96":
                        PozycjeSzczegolowe.P_96 = p.Sbyte;
                        break;
                }
            }

            return true;
        }

        public Deklaracja()
        {
            _reportName = DefaultReportsNamespace + ".rap_Pit11(27).rdlc";
            _pitNumer = DeklaracjaPIT_Numer.PIT_11;

            XmlShemaNamespaces.Add(new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2021/03/04/10477/", DefaultXSDNamespace + ".PIT-11(27).xsd"));
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v7_0E);
        }

        public override System.Data.DataRow Wydruk(eDeklaracje.ds_pit dataSet)
        {
            var dr = dataSet.T1.NewT1Row();

            dr.KodFormularza = Naglowek.KodFormularza.kodSystemowy.ToString();
            dr.WariantFormularza = Naglowek.WariantFormularza.ToString();

            dr.Rok = Naglowek.Rok;
            dr.CelZlozenia = Naglowek.CelZlozenia.Value.ToString();
            dr.KodUrzedu = Naglowek.KodUrzedu.ToString().Replace("Item", "");

            if (Podmiot1.Item is pl.gov.briletec.StrukturyDanych_v7.TIdentyfikatorOsobyFizycznej1)
            {
                var itemfp = Podmiot1.Item as pl.gov.briletec.StrukturyDanych_v7.TIdentyfikatorOsobyFizycznej1;
                dr.PlatnikREGON = "";
                dr.PlatnikPelnaNazwa = "";

                dr.PlatnikDataUrodzenia = itemfp.DataUrodzenia;
                dr.PlatnikImiePierwsze = itemfp.ImiePierwsze;
                dr.PlatnikNazwisko = itemfp.Nazwisko;
                if (itemfp.ItemElementName == pl.gov.briletec.StrukturyDanych_v7.ItemChoiceType.NIP)
                    dr.PlatnikNIP = itemfp.Item;
                dr.PlatnikRodzaj = "of";
            }
            else if (Podmiot1.Item is TIdentyfikatorOsobyNiefizycznej)
            {
                var itemon = Podmiot1.Item as TIdentyfikatorOsobyNiefizycznej;

                dr.PlatnikPelnaNazwa = itemon.PelnaNazwa;
                dr.PlatnikNIP = itemon.NIP;

                dr.SetPlatnikDataUrodzeniaNull();

                dr.PlatnikImiePierwsze = "";
                dr.PlatnikNazwisko = "";
                dr.PlatnikRodzaj = "on";
            }

            if (Podmiot2.OsobaFizyczna.ItemElementName == pl.gov.briletec.StrukturyDanych_v7.ItemChoiceType.NIP)
            {
                dr.PoNIP = Podmiot2.OsobaFizyczna.Item;
                dr.PoPESEL = "";
            }
            else if (Podmiot2.OsobaFizyczna.ItemElementName == pl.gov.briletec.StrukturyDanych_v7.ItemChoiceType.PESEL)
            {
                dr.PoNIP = "";
                dr.PoPESEL = Podmiot2.OsobaFizyczna.Item;
            }
            dr.PoDataUrodzenia = Podmiot2.OsobaFizyczna.DataUrodzenia;
            dr.PoImiePierwsze = Podmiot2.OsobaFizyczna.ImiePierwsze;
            dr.PoNazwisko = Podmiot2.OsobaFizyczna.Nazwisko;

            if (Podmiot2.AdresZamieszkania != null)
            {
                if (Podmiot2.AdresZamieszkania.KodKraju != null) dr.PoKodKraju = Podmiot2.AdresZamieszkania.KodKraju.Value.ToString();
                dr.PoWojewodztwo = Podmiot2.AdresZamieszkania.Wojewodztwo;
                dr.PoPowiat = Podmiot2.AdresZamieszkania.Powiat;
                dr.PoGmina = Podmiot2.AdresZamieszkania.Gmina;
                if (Podmiot2.AdresZamieszkania.Ulica != null) dr.PoUlica = Podmiot2.AdresZamieszkania.Ulica.Value;
                if (Podmiot2.AdresZamieszkania.NrDomu != null) dr.PoNrDomu = Podmiot2.AdresZamieszkania.NrDomu.Value;
                if (Podmiot2.AdresZamieszkania.NrLokalu != null) dr.PoNrLokalu = Podmiot2.AdresZamieszkania.NrLokalu.Value;
                if (Podmiot2.AdresZamieszkania.Miejscowosc != null) dr.PoMiejscowosc = Podmiot2.AdresZamieszkania.Miejscowosc.Value;
                if (Podmiot2.AdresZamieszkania.KodPocztowy != null) dr.PoKodPocztowy = Podmiot2.AdresZamieszkania.KodPocztowy.Value;
            }

            dr.PoRezydent = (PozycjeSzczegolowe.P_11 == 1) ? true : false;
            if (Podmiot2.OsobaFizyczna.NrId != null) dr.PoZNIP = Podmiot2.OsobaFizyczna.NrId.Value;
            if (Podmiot2.OsobaFizyczna.RodzajNrId != null)
            {
                switch (Podmiot2.OsobaFizyczna.RodzajNrId.Value)
                {
                    case 1: dr.PoZNIPRodzaj = "Numer identyfikacyjny TIN"; break;
                    case 2: dr.PoZNIPRodzaj = "Numer ubezpieczeniowy"; break;
                    case 3: dr.PoZNIPRodzaj = "Paszport"; break;
                    case 4: dr.PoZNIPRodzaj = "Urzędowy dokument stwierdzający tożsamość"; break;
                    case 9: dr.PoZNIPRodzaj = "Inny dokument potwierdzający tożsamość"; break;
                    case 8: dr.PoZNIPRodzaj = "Inny rodzaj identyfikacji podatkowej"; break;
                }
            }
            if (Podmiot2.OsobaFizyczna.KodKrajuWydania != null) dr.PoZNIPKraj = Podmiot2.OsobaFizyczna.KodKrajuWydania.Value.ToString();

            dr.P_5 = PozycjeSzczegolowe.P_5;
            if (PozycjeSzczegolowe.P_28Specified) dr.P_28 = PozycjeSzczegolowe.P_28.ToString();
            dr.P_29 = PozycjeSzczegolowe.P_29;
            if (PozycjeSzczegolowe.P_30Specified) dr.P_30 = PozycjeSzczegolowe.P_30.ToString();
            dr.P_31 = PozycjeSzczegolowe.P_31;
            if (PozycjeSzczegolowe.P_32Specified) dr.P_32 = PozycjeSzczegolowe.P_32.ToString();
            dr.P_33 = PozycjeSzczegolowe.P_33;
            dr.P_34 = PozycjeSzczegolowe.P_34;
            dr.P_35 = PozycjeSzczegolowe.P_35;
            dr.P_36 = PozycjeSzczegolowe.P_36;
            if (PozycjeSzczegolowe.P_37Specified) dr.P_37 = PozycjeSzczegolowe.P_37.ToString();
            dr.P_38 = PozycjeSzczegolowe.P_38;
            if (PozycjeSzczegolowe.P_39Specified) dr.P_39 = PozycjeSzczegolowe.P_39.ToString();
            dr.P_40 = PozycjeSzczegolowe.P_40;
            dr.P_41 = PozycjeSzczegolowe.P_41;
            dr.P_42 = PozycjeSzczegolowe.P_42;
            dr.P_43 = PozycjeSzczegolowe.P_43;
            dr.P_44 = PozycjeSzczegolowe.P_44;
            if (PozycjeSzczegolowe.P_45Specified) dr.P_45 = PozycjeSzczegolowe.P_45.ToString();
            dr.P_46 = PozycjeSzczegolowe.P_46;
            dr.P_47 = PozycjeSzczegolowe.P_47;
            if (PozycjeSzczegolowe.P_48Specified) dr.P_48 = PozycjeSzczegolowe.P_48.ToString();
            dr.P_49 = PozycjeSzczegolowe.P_49;
            dr.P_50 = PozycjeSzczegolowe.P_50;
            dr.P_51 = PozycjeSzczegolowe.P_51;
            if (PozycjeSzczegolowe.P_52Specified) dr.P_52 = PozycjeSzczegolowe.P_52.ToString();
            dr.P_53 = PozycjeSzczegolowe.P_53;
            dr.P_54 = PozycjeSzczegolowe.P_54;
            dr.P_55 = PozycjeSzczegolowe.P_55;
            if (PozycjeSzczegolowe.P_56Specified) dr.P_56 = PozycjeSzczegolowe.P_56.ToString();
            dr.P_57 = PozycjeSzczegolowe.P_57;
            dr.P_58 = PozycjeSzczegolowe.P_58;
            dr.P_59 = PozycjeSzczegolowe.P_59;
            dr.P_60 = PozycjeSzczegolowe.P_60;
            dr.P_61 = PozycjeSzczegolowe.P_61;
            dr.P_62 = PozycjeSzczegolowe.P_62;
            dr.P_63 = PozycjeSzczegolowe.P_63;
            dr.P_64 = PozycjeSzczegolowe.P_64;
            dr.P_65 = PozycjeSzczegolowe.P_65;
            dr.P_66 = PozycjeSzczegolowe.P_66;
            dr.P_67 = PozycjeSzczegolowe.P_67;
            dr.P_68 = PozycjeSzczegolowe.P_68;
            dr.P_69 = PozycjeSzczegolowe.P_69;
            dr.P_70 = PozycjeSzczegolowe.P_70;
            if (PozycjeSzczegolowe.P_71Specified) dr.P_71 = PozycjeSzczegolowe.P_71.ToString();
            dr.P_72 = PozycjeSzczegolowe.P_72;
            if (PozycjeSzczegolowe.P_73Specified) dr.P_73 = PozycjeSzczegolowe.P_73.ToString();
            dr.P_74 = PozycjeSzczegolowe.P_74;
            if (PozycjeSzczegolowe.P_75Specified) dr.P_75 = PozycjeSzczegolowe.P_75.ToString();
            if (PozycjeSzczegolowe.P_76Specified) dr.P_76 = PozycjeSzczegolowe.P_76.ToString();
            if (PozycjeSzczegolowe.P_77Specified) dr.P_77 = PozycjeSzczegolowe.P_77.ToString();
            if (PozycjeSzczegolowe.P_78Specified) dr.P_78 = PozycjeSzczegolowe.P_78.ToString();
            if (PozycjeSzczegolowe.P_79Specified) dr.P_79 = PozycjeSzczegolowe.P_79.ToString();
            if (PozycjeSzczegolowe.P_80Specified) dr.P_80 = PozycjeSzczegolowe.P_80.ToString();
            if (PozycjeSzczegolowe.P_81Specified) dr.P_81 = PozycjeSzczegolowe.P_81.ToString();
            dr.P_82 = PozycjeSzczegolowe.P_82;
            dr.P_83 = PozycjeSzczegolowe.P_83;
            dr.P_84 = PozycjeSzczegolowe.P_84;
            dr.P_85 = PozycjeSzczegolowe.P_85;
            dr.P_86 = PozycjeSzczegolowe.P_86;
            dr.P_87 = PozycjeSzczegolowe.P_87;
            dr.P_88 = PozycjeSzczegolowe.P_88;
            if (PozycjeSzczegolowe.P_89Specified) dr.P_89 = PozycjeSzczegolowe.P_89.ToString();
            if (PozycjeSzczegolowe.P_90Specified) dr.P_90 = PozycjeSzczegolowe.P_90.ToString();
            if (PozycjeSzczegolowe.P_91Specified) dr.P_91 = PozycjeSzczegolowe.P_91.ToString();
            dr.P_92 = PozycjeSzczegolowe.P_92;
            if (PozycjeSzczegolowe.P_93Specified) dr.P_93 = PozycjeSzczegolowe.P_93.ToString();
            if (PozycjeSzczegolowe.P_94Specified) dr.P_94 = PozycjeSzczegolowe.P_94.ToString();
            if (PozycjeSzczegolowe.P_95Specified) dr.P_95 = PozycjeSzczegolowe.P_95.ToString();
            dr.P_96 = PozycjeSzczegolowe.P_96.ToString(); 

            return dr;
        }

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

        public DeklaracjaPodmiot2 Podmiot2
        {
            get
            {
                return this.podmiot2Field;
            }
            set
            {
                this.podmiot2Field = value;
            }
        }

        public DeklaracjaPozycjeSzczegolowe PozycjeSzczegolowe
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

        public DeklaracjaZalaczniki Zalaczniki
        {
            get
            {
                return this.zalacznikiField;
            }
            set
            {
                this.zalacznikiField = value;
            }
        }
    }
}
