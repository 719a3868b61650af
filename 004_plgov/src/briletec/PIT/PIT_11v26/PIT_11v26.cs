namespace pl.gov.briletec.PIT.PIT_11v26 {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2020/11/13/10091/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://briletec.gov.pl/wzor/2020/11/13/10091/", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Deklaracja : DeklaracjaPIT {

        private TNaglowek naglowekField;

        private DeklaracjaPodmiot1 podmiot1Field;

        private DeklaracjaPodmiot2 podmiot2Field;

        private DeklaracjaPozycjeSzczegolowe pozycjeSzczegoloweField;

        private decimal pouczenieField;

        private DeklaracjaZalaczniki zalacznikiField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override string KodSystemowy {
            get {
                return KOD_SYSTEMOWY;
            }
        }

        public override string WersjaSchemy {
            get {
                return WERSJA_SCHEMY;
            }
        }

        public override bool LoadData(System.Data.DataTable dt) {
            System.Collections.Generic.List<DeklaracjaPozycjaSzczegolowa> pozycje = DeklaracjaPozycjaSzczegolowa.Parse(dt.CreateDataReader());

            Naglowek = new TNaglowek();
            Naglowek.KodFormularza = new TNaglowekKodFormularza();
            Naglowek.WariantFormularza = 26;
            Pouczenie = 1m;

            pl.gov.briletec.StrukturyDanych_v7.TIdentyfikatorOsobyFizycznej1 identyfikatorOsobyFizycznej1 = new pl.gov.briletec.StrukturyDanych_v7.TIdentyfikatorOsobyFizycznej1();
            TIdentyfikatorOsobyNiefizycznej identyfikatorOsobyNiefizycznej = new TIdentyfikatorOsobyNiefizycznej();
            Podmiot2 = new DeklaracjaPodmiot2();
            Podmiot2.OsobaFizyczna = new DeklaracjaPodmiot2OsobaFizyczna();
            PozycjeSzczegolowe = new DeklaracjaPozycjeSzczegolowe();

            foreach (DeklaracjaPozycjaSzczegolowa poz in pozycje) {
                switch (poz.Name) {
                    case "P01":
                        identyfikatorOsobyFizycznej1.Item = poz.Text;
                        identyfikatorOsobyFizycznej1.ItemElementName = pl.gov.briletec.StrukturyDanych_v7.ItemChoiceType.NIP;
                        identyfikatorOsobyNiefizycznej.NIP = poz.Text;
                        break;
                    case "P04":
                        Naglowek.Rok = poz.Text;
                        break;
                    case "P05":
                        PozycjeSzczegolowe.P_5 = poz.Text;
                        break;
                    case "P06":
                        if (!System.Enum.IsDefined(typeof(pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v7_0.TKodUS1), "Item" + poz.Text))
                            throw new System.Exception("Brak urzędu skarbowego '" + poz.Text + "' w wykazie MF");
                        Naglowek.KodUrzedu = (pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v7_0.TKodUS1)System.Enum.Parse(typeof(pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v7_0.TKodUS1), "Item" + poz.Text);
                        break;
                    case "P07":
                        Naglowek.CelZlozenia = new TNaglowekCelZlozenia();
                        Naglowek.CelZlozenia.Value = poz.Sbyte;
                        break;
                    case "P08":
                        Podmiot1 = new DeklaracjaPodmiot1();
                        if (poz.Text == "1")
                            Podmiot1.Item = identyfikatorOsobyNiefizycznej;
                        else if (poz.Text == "2")
                            Podmiot1.Item = identyfikatorOsobyFizycznej1;
                        break;
                    case "P09":
                        identyfikatorOsobyNiefizycznej.PelnaNazwa = poz.Text;
                        break;
                    case "P10_1":
                        identyfikatorOsobyFizycznej1.Nazwisko = poz.Text;
                        break;
                    case "P10_2":
                        identyfikatorOsobyFizycznej1.ImiePierwsze = poz.Text;
                        break;
                    case "P10_3":
                        identyfikatorOsobyFizycznej1.DataUrodzenia = poz.DateTime;
                        break;
                    case "P11":
                        PozycjeSzczegolowe.P_11 = poz.Sbyte;
                        break;
                    case "P12_1":
                        Podmiot2.OsobaFizyczna.ItemElementName = pl.gov.briletec.StrukturyDanych_v7.ItemChoiceType.NIP;
                        Podmiot2.OsobaFizyczna.Item = poz.Text;
                        break;
                    case "P12_2":
                        Podmiot2.OsobaFizyczna.ItemElementName = pl.gov.briletec.StrukturyDanych_v7.ItemChoiceType.PESEL;
                        Podmiot2.OsobaFizyczna.Item = poz.Text;
                        break;
                    case "P13":
                        if (!poz.IsNULL) {
                            Podmiot2.OsobaFizyczna.NrId = new DeklaracjaPodmiot2OsobaFizycznaNrId();
                            Podmiot2.OsobaFizyczna.NrId.Value = poz.Text;
                        }
                        break;
                    case "P14":
                        if (!poz.IsNULL) {
                            Podmiot2.OsobaFizyczna.RodzajNrId = new DeklaracjaPodmiot2OsobaFizycznaRodzajNrId();
                            Podmiot2.OsobaFizyczna.RodzajNrId.Value = poz.Sbyte;
                        }
                        break;
                    case "P15":
                        if (!poz.IsNULL) {
                            Podmiot2.OsobaFizyczna.KodKrajuWydania = new DeklaracjaPodmiot2OsobaFizycznaKodKrajuWydania();
                            Podmiot2.OsobaFizyczna.KodKrajuWydania.Value = (pl.gov.briletec.StrukturyDanych_v7.TKodKrajuWydania)System.Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v7.TKodKrajuWydania), poz.Text);
                        }
                        break;
                    case "P16":
                        Podmiot2.OsobaFizyczna.Nazwisko = poz.Text;
                        break;
                    case "P17":
                        Podmiot2.OsobaFizyczna.ImiePierwsze = poz.Text;
                        break;
                    case "P18":
                        Podmiot2.OsobaFizyczna.DataUrodzenia = poz.DateTime;
                        break;
                    case "P19":
                        if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                        Podmiot2.AdresZamieszkania.KodKraju = new DeklaracjaPodmiot2AdresZamieszkaniaKodKraju();
                        Podmiot2.AdresZamieszkania.KodKraju.Value = (pl.gov.briletec.StrukturyDanych_v7.TKodKrajuWydania)System.Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v7.TKodKrajuWydania), poz.Text);
                        break;
                    case "P20":
                        if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                        Podmiot2.AdresZamieszkania.Wojewodztwo = poz.Text;
                        break;
                    case "P21":
                        if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                        Podmiot2.AdresZamieszkania.Powiat = poz.Text;
                        break;
                    case "P22":
                        if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                        Podmiot2.AdresZamieszkania.Gmina = poz.Text;
                        break;
                    case "P23":
                        if (!(string.IsNullOrEmpty(poz.Text))) {
                            if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            Podmiot2.AdresZamieszkania.Ulica = new DeklaracjaPodmiot2AdresZamieszkaniaUlica();
                            Podmiot2.AdresZamieszkania.Ulica.Value = poz.Text;
                        }
                        break;
                    case "P24":
                        if (!(string.IsNullOrEmpty(poz.Text))) {
                            if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            Podmiot2.AdresZamieszkania.NrDomu = new DeklaracjaPodmiot2AdresZamieszkaniaNrDomu();
                            Podmiot2.AdresZamieszkania.NrDomu.Value = poz.Text;
                        }
                        break;
                    case "P25":
                        if (!(string.IsNullOrEmpty(poz.Text))) {
                            if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            Podmiot2.AdresZamieszkania.NrLokalu = new DeklaracjaPodmiot2AdresZamieszkaniaNrLokalu();
                            Podmiot2.AdresZamieszkania.NrLokalu.Value = poz.Text;
                        }
                        break;
                    case "P26":
                        if (!(string.IsNullOrEmpty(poz.Text))) {
                            if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            Podmiot2.AdresZamieszkania.Miejscowosc = new DeklaracjaPodmiot2AdresZamieszkaniaMiejscowosc();
                            Podmiot2.AdresZamieszkania.Miejscowosc.Value = poz.Text;
                        }
                        break;
                    case "P27":
                        if (!(string.IsNullOrEmpty(poz.Text))) {
                            if (Podmiot2.AdresZamieszkania == null) Podmiot2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                            Podmiot2.AdresZamieszkania.KodPocztowy = new DeklaracjaPodmiot2AdresZamieszkaniaKodPocztowy();
                            Podmiot2.AdresZamieszkania.KodPocztowy.Value = poz.Text;
                        }
                        break;
                    case "P28":
                        PozycjeSzczegolowe.P_28 = poz.Sbyte;
                        PozycjeSzczegolowe.P_28Specified = true;
                        break;
                    case "P29":
                        PozycjeSzczegolowe.P_29 = poz.DecimalOrNull;
                        break;
                    case "P30":
                        PozycjeSzczegolowe.P_30 = poz.Decimal;
                        PozycjeSzczegolowe.P_30Specified = true;
                        break;
                    case "P31":
                        PozycjeSzczegolowe.P_31 = poz.DecimalOrNull;
                        break;
                    case "P32":
                        PozycjeSzczegolowe.P_32 = poz.Decimal;
                        PozycjeSzczegolowe.P_32Specified = true;
                        break;
                    case "P33":
                        PozycjeSzczegolowe.P_33 = poz.Text;
                        break;
                    case "P34":
                        PozycjeSzczegolowe.P_34 = poz.DecimalOrNull;
                        break;
                    case "P35":
                        PozycjeSzczegolowe.P_35 = poz.DecimalOrNull;
                        break;
                    case "P36":
                        PozycjeSzczegolowe.P_36 = poz.DecimalOrNull;
                        break;
                    case "P37":
                        PozycjeSzczegolowe.P_37 = poz.Decimal;
                        PozycjeSzczegolowe.P_37Specified = true;
                        break;
                    case "P38":
                        PozycjeSzczegolowe.P_38 = poz.DecimalOrNull;
                        break;
                    case "P39":
                        PozycjeSzczegolowe.P_39 = poz.Decimal;
                        PozycjeSzczegolowe.P_39Specified = true;
                        break;
                    case "P40":
                        PozycjeSzczegolowe.P_40 = poz.Text;
                        break;
                    case "P41":
                        PozycjeSzczegolowe.P_41 = poz.DecimalOrNull;
                        break;
                    case "P42":
                        PozycjeSzczegolowe.P_42 = poz.DecimalOrNull;
                        break;
                    case "P43":
                        PozycjeSzczegolowe.P_43 = poz.DecimalOrNull;
                        break;
                    case "P44":
                        PozycjeSzczegolowe.P_44 = poz.DecimalOrNull;
                        break;
                    case "P45":
                        PozycjeSzczegolowe.P_45 = poz.Decimal;
                        PozycjeSzczegolowe.P_45Specified = true;
                        break;
                    case "P46":
                        PozycjeSzczegolowe.P_46 = poz.Text;
                        break;
                    case "P47":
                        PozycjeSzczegolowe.P_47 = poz.DecimalOrNull;
                        break;
                    case "P48":
                        PozycjeSzczegolowe.P_48 = poz.Decimal;
                        PozycjeSzczegolowe.P_48Specified = true;
                        break;
                    case "P49":
                        PozycjeSzczegolowe.P_49 = poz.DecimalOrNull;
                        break;
                    case "P50":
                        PozycjeSzczegolowe.P_50 = poz.Text;
                        break;
                    case "P51":
                        PozycjeSzczegolowe.P_51 = poz.DecimalOrNull;
                        break;
                    case "P52":
                        PozycjeSzczegolowe.P_52 = poz.Decimal;
                        PozycjeSzczegolowe.P_52Specified = true;
                        break;
                    case "P53":
                        PozycjeSzczegolowe.P_53 = poz.DecimalOrNull;
                        break;
                    case "P54":
                        PozycjeSzczegolowe.P_54 = poz.Text;
                        break;
                    case "P55":
                        PozycjeSzczegolowe.P_55 = poz.DecimalOrNull;
                        break;
                    case "P56":
                        PozycjeSzczegolowe.P_56 = poz.Decimal;
                        PozycjeSzczegolowe.P_56Specified = true;
                        break;
                    case "P57":
                        PozycjeSzczegolowe.P_57 = poz.DecimalOrNull;
                        break;
                    case "P58":
                        PozycjeSzczegolowe.P_58 = poz.Text;
                        break;
                    case "P59":
                        PozycjeSzczegolowe.P_59 = poz.DecimalOrNull;
                        break;
                    case "P60":
                        PozycjeSzczegolowe.P_60 = poz.DecimalOrNull;
                        break;
                    case "P61":
                        PozycjeSzczegolowe.P_61 = poz.Text;
                        break;
                    case "P62":
                        PozycjeSzczegolowe.P_62 = poz.DecimalOrNull;
                        break;
                    case "P63":
                        PozycjeSzczegolowe.P_63 = poz.DecimalOrNull;
                        break;
                    case "P64":
                        PozycjeSzczegolowe.P_64 = poz.DecimalOrNull;
                        break;
                    case "P65":
                        PozycjeSzczegolowe.P_65 = poz.Decimal;
                        PozycjeSzczegolowe.P_65Specified = true;
                        break;
                    case "P66":
                        PozycjeSzczegolowe.P_66 = poz.DecimalOrNull;
                        break;
                    case "P67":
                        PozycjeSzczegolowe.P_67 = poz.Decimal;
                        PozycjeSzczegolowe.P_67Specified = true;
                        break;
                    case "P68":
                        PozycjeSzczegolowe.P_68 = poz.Text;
                        break;
                    case "P69":
                        PozycjeSzczegolowe.P_69 = poz.Decimal;
                        PozycjeSzczegolowe.P_69Specified = true;
                        break;
                    case "P70":
                        PozycjeSzczegolowe.P_70 = poz.Decimal;
                        PozycjeSzczegolowe.P_70Specified = true;
                        break;
                    case "P71":
                        PozycjeSzczegolowe.P_71 = poz.Decimal;
                        PozycjeSzczegolowe.P_71Specified = true;
                        break;
                    case "P72":
                        PozycjeSzczegolowe.P_72 = poz.Decimal;
                        PozycjeSzczegolowe.P_72Specified = true;
                        break;
                    case "P73":
                        PozycjeSzczegolowe.P_73 = poz.Decimal;
                        PozycjeSzczegolowe.P_73Specified = true;
                        break;
                    case "P74":
                        PozycjeSzczegolowe.P_74 = poz.Decimal;
                        PozycjeSzczegolowe.P_74Specified = true;
                        break;
                    case "P75":
                        PozycjeSzczegolowe.P_75 = poz.Decimal;
                        PozycjeSzczegolowe.P_75Specified = true;
                        break;
                    case "P76":
                        PozycjeSzczegolowe.P_76 = poz.TextOrNull;
                        break;
                    case "P77":
                        PozycjeSzczegolowe.P_77 = poz.DecimalOrNull;
                        break;
                    case "P78":
                        PozycjeSzczegolowe.P_78 = poz.TextOrNull;
                        break;
                    case "P79":
                        PozycjeSzczegolowe.P_79 = poz.DecimalOrNull;
                        break;
                    case "P80":
                        PozycjeSzczegolowe.P_80 = poz.TextOrNull;
                        break;
                    case "P81":
                        PozycjeSzczegolowe.P_81 = poz.DecimalOrNull;
                        break;
                    case "P82":
                        PozycjeSzczegolowe.P_82 = poz.DecimalOrNull;
                        break;
                    case "P83":
                        PozycjeSzczegolowe.P_83 = poz.Decimal;
                        PozycjeSzczegolowe.P_83Specified = true;
                        break;
                    case "P84":
                        PozycjeSzczegolowe.P_84 = poz.Decimal;
                        PozycjeSzczegolowe.P_84Specified = true;
                        break;
                    case "P85":
                        PozycjeSzczegolowe.P_85 = poz.Decimal;
                        PozycjeSzczegolowe.P_85Specified = true;
                        break;
                    case "P86":
                        PozycjeSzczegolowe.P_86 = poz.DecimalOrNull;
                        break;
                    case "P87":
                        PozycjeSzczegolowe.P_87 = poz.Decimal;
                        PozycjeSzczegolowe.P_87Specified = true;
                        break;
                    case "P88":
                        PozycjeSzczegolowe.P_88 = poz.Decimal;
                        PozycjeSzczegolowe.P_88Specified = true;
                        break;
                    case "P89":
                        PozycjeSzczegolowe.P_89 = poz.Sbyte;
                        break;
                }
            }

            return true;
        }

        public Deklaracja() {
            _reportName = DeklaracjaPIT.DefaultReportsNamespace + ".rap_Pit11(26).rdlc";
            _pitNumer = DeklaracjaPIT_Numer.PIT_11;
            XmlShemaNamespaces.Add(new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2020/11/13/10091/", DeklaracjaBase.DefaultXSDNamespace + ".PIT-11(26).xsd"));
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v7_0E);
        }

        public override System.Data.DataRow Wydruk(pl.gov.eDeklaracje.ds_pit dataSet) {
            pl.gov.eDeklaracje.ds_pit.T1Row row = dataSet.T1.NewT1Row();

            row.KodFormularza = this.Naglowek.KodFormularza.kodSystemowy.ToString();
            row.WariantFormularza = this.Naglowek.WariantFormularza.ToString();
            row.Rok = this.Naglowek.Rok;
            row.CelZlozenia = this.Naglowek.CelZlozenia.Value.ToString();
            row.KodUrzedu = this.Naglowek.KodUrzedu.ToString().Replace("Item", "");

            if (this.Podmiot1.Item is pl.gov.briletec.StrukturyDanych_v7.TIdentyfikatorOsobyFizycznej1) {
                pl.gov.briletec.StrukturyDanych_v7.TIdentyfikatorOsobyFizycznej1 osobaFizyczna = this.Podmiot1.Item as pl.gov.briletec.StrukturyDanych_v7.TIdentyfikatorOsobyFizycznej1;
                row.PlatnikREGON = "";
                row.PlatnikPelnaNazwa = "";
                row.PlatnikDataUrodzenia = osobaFizyczna.DataUrodzenia;
                row.PlatnikImiePierwsze = osobaFizyczna.ImiePierwsze;
                row.PlatnikNazwisko = osobaFizyczna.Nazwisko;
                if (osobaFizyczna.ItemElementName == pl.gov.briletec.StrukturyDanych_v7.ItemChoiceType.NIP)
                    row.PlatnikNIP = osobaFizyczna.Item;
                row.PlatnikRodzaj = "of";
            }
            else if (this.Podmiot1.Item is TIdentyfikatorOsobyNiefizycznej) {

                TIdentyfikatorOsobyNiefizycznej osobaNieFizyczna = this.Podmiot1.Item as TIdentyfikatorOsobyNiefizycznej;
                row.PlatnikPelnaNazwa = osobaNieFizyczna.PelnaNazwa;
                row.PlatnikNIP = osobaNieFizyczna.NIP;
                row.SetPlatnikDataUrodzeniaNull();
                row.PlatnikImiePierwsze = "";
                row.PlatnikNazwisko = "";
                row.PlatnikRodzaj = "on";
            }

            //Osoba fizyczna
            if (this.Podmiot2.OsobaFizyczna.ItemElementName == pl.gov.briletec.StrukturyDanych_v7.ItemChoiceType.NIP) {
                row.PoNIP = this.Podmiot2.OsobaFizyczna.Item;
                row.PoPESEL = "";
            }
            else if (this.Podmiot2.OsobaFizyczna.ItemElementName == pl.gov.briletec.StrukturyDanych_v7.ItemChoiceType.PESEL) {
                row.PoNIP = "";
                row.PoPESEL = this.Podmiot2.OsobaFizyczna.Item;
            }

            row.PoDataUrodzenia = this.Podmiot2.OsobaFizyczna.DataUrodzenia;
            row.PoImiePierwsze = this.Podmiot2.OsobaFizyczna.ImiePierwsze;
            row.PoNazwisko = this.Podmiot2.OsobaFizyczna.Nazwisko;
            if (this.Podmiot2.AdresZamieszkania != null) {

                if (this.Podmiot2.AdresZamieszkania.KodKraju != null)
                    row.PoKodKraju = this.Podmiot2.AdresZamieszkania.KodKraju.Value.ToString();
                row.PoWojewodztwo = this.Podmiot2.AdresZamieszkania.Wojewodztwo;
                row.PoPowiat = this.Podmiot2.AdresZamieszkania.Powiat;
                row.PoGmina = this.Podmiot2.AdresZamieszkania.Gmina;
                if (this.Podmiot2.AdresZamieszkania.Ulica != null)
                    row.PoUlica = this.Podmiot2.AdresZamieszkania.Ulica.Value;
                if (this.Podmiot2.AdresZamieszkania.NrDomu != null)
                    row.PoNrDomu = this.Podmiot2.AdresZamieszkania.NrDomu.Value;
                if (this.Podmiot2.AdresZamieszkania.NrLokalu != null)
                    row.PoNrLokalu = this.Podmiot2.AdresZamieszkania.NrLokalu.Value;
                if (this.Podmiot2.AdresZamieszkania.Miejscowosc != null)
                    row.PoMiejscowosc = this.Podmiot2.AdresZamieszkania.Miejscowosc.Value;
                if (this.Podmiot2.AdresZamieszkania.KodPocztowy != null)
                    row.PoKodPocztowy = this.Podmiot2.AdresZamieszkania.KodPocztowy.Value;
            }
            row.PoRezydent = this.PozycjeSzczegolowe.P_11 == 1;

            if (this.Podmiot2.OsobaFizyczna.NrId != null) row.PoZNIP = this.Podmiot2.OsobaFizyczna.NrId.Value;
            if (this.Podmiot2.OsobaFizyczna.RodzajNrId != null) {
                switch (this.Podmiot2.OsobaFizyczna.RodzajNrId.Value) {
                    case 1: row.PoZNIPRodzaj = "Numer identyfikacyjny TIN"; break;
                    case 2: row.PoZNIPRodzaj = "Numer ubezpieczeniowy"; break;
                    case 3: row.PoZNIPRodzaj = "Paszport"; break;
                    case 4: row.PoZNIPRodzaj = "Urzędowy dokument stwierdzający tożsamość"; break;
                    case 8: row.PoZNIPRodzaj = "Inny rodzaj identyfikacji podatkowej"; break;
                    case 9: row.PoZNIPRodzaj = "Inny dokument potwierdzający tożsamość"; break;
                }
            }
            if (this.Podmiot2.OsobaFizyczna.KodKrajuWydania != null)
                row.PoZNIPKraj = this.Podmiot2.OsobaFizyczna.KodKrajuWydania.Value.ToString();

            row.P_5 = this.PozycjeSzczegolowe.P_5;
            if (this.PozycjeSzczegolowe.P_28Specified) row.P_28 = this.PozycjeSzczegolowe.P_28.ToString();
            row.P_29 = this.PozycjeSzczegolowe.P_29;
            if (this.PozycjeSzczegolowe.P_30Specified) row.P_30 = this.PozycjeSzczegolowe.P_30.ToString();
            row.P_31 = this.PozycjeSzczegolowe.P_31;
            if (this.PozycjeSzczegolowe.P_32Specified) row.P_32 = this.PozycjeSzczegolowe.P_32.ToString();
            row.P_33 = this.PozycjeSzczegolowe.P_33;
            row.P_34 = this.PozycjeSzczegolowe.P_34;
            row.P_35 = this.PozycjeSzczegolowe.P_35;
            row.P_36 = this.PozycjeSzczegolowe.P_36;
            if (this.PozycjeSzczegolowe.P_37Specified) row.P_37 = this.PozycjeSzczegolowe.P_37.ToString();
            row.P_38 = this.PozycjeSzczegolowe.P_38;
            if (this.PozycjeSzczegolowe.P_39Specified) row.P_39 = this.PozycjeSzczegolowe.P_39.ToString();
            row.P_40 = this.PozycjeSzczegolowe.P_40;
            row.P_41 = this.PozycjeSzczegolowe.P_41;
            row.P_42 = this.PozycjeSzczegolowe.P_42;
            row.P_43 = this.PozycjeSzczegolowe.P_43;
            row.P_44 = this.PozycjeSzczegolowe.P_44;
            if (this.PozycjeSzczegolowe.P_45Specified) row.P_45 = this.PozycjeSzczegolowe.P_45.ToString();
            row.P_46 = this.PozycjeSzczegolowe.P_46;
            row.P_47 = this.PozycjeSzczegolowe.P_47;
            if (this.PozycjeSzczegolowe.P_48Specified) row.P_48 = this.PozycjeSzczegolowe.P_48.ToString();
            row.P_49 = this.PozycjeSzczegolowe.P_49;
            row.P_50 = this.PozycjeSzczegolowe.P_50;
            row.P_51 = this.PozycjeSzczegolowe.P_51;
            if (this.PozycjeSzczegolowe.P_52Specified) row.P_52 = this.PozycjeSzczegolowe.P_52.ToString();
            row.P_53 = this.PozycjeSzczegolowe.P_53;
            row.P_54 = this.PozycjeSzczegolowe.P_54;
            row.P_55 = this.PozycjeSzczegolowe.P_55;
            if (this.PozycjeSzczegolowe.P_56Specified) row.P_56 = this.PozycjeSzczegolowe.P_56.ToString();
            row.P_57 = this.PozycjeSzczegolowe.P_57;
            row.P_58 = this.PozycjeSzczegolowe.P_58;
            row.P_59 = this.PozycjeSzczegolowe.P_59;
            row.P_60 = this.PozycjeSzczegolowe.P_60;
            row.P_61 = this.PozycjeSzczegolowe.P_61;
            row.P_62 = this.PozycjeSzczegolowe.P_62;
            row.P_63 = this.PozycjeSzczegolowe.P_63;
            row.P_64 = this.PozycjeSzczegolowe.P_64;
            if (this.PozycjeSzczegolowe.P_65Specified) row.P_65 = this.PozycjeSzczegolowe.P_65.ToString();
            row.P_66 = this.PozycjeSzczegolowe.P_66;
            if (this.PozycjeSzczegolowe.P_67Specified) row.P_67 = this.PozycjeSzczegolowe.P_67.ToString();
            row.P_68 = this.PozycjeSzczegolowe.P_68;
            if (this.PozycjeSzczegolowe.P_69Specified) row.P_69 = this.PozycjeSzczegolowe.P_69.ToString();
            if (this.PozycjeSzczegolowe.P_70Specified) row.P_70 = this.PozycjeSzczegolowe.P_70.ToString();
            if (this.PozycjeSzczegolowe.P_71Specified) row.P_71 = this.PozycjeSzczegolowe.P_71.ToString();
            if (this.PozycjeSzczegolowe.P_72Specified) row.P_72 = this.PozycjeSzczegolowe.P_72.ToString();
            if (this.PozycjeSzczegolowe.P_73Specified) row.P_73 = this.PozycjeSzczegolowe.P_73.ToString();
            if (this.PozycjeSzczegolowe.P_74Specified) row.P_74 = this.PozycjeSzczegolowe.P_74.ToString();
            if (this.PozycjeSzczegolowe.P_75Specified) row.P_75 = this.PozycjeSzczegolowe.P_75.ToString();
            row.P_76 = this.PozycjeSzczegolowe.P_76;
            row.P_77 = this.PozycjeSzczegolowe.P_77;
            row.P_78 = this.PozycjeSzczegolowe.P_78;
            row.P_79 = this.PozycjeSzczegolowe.P_79;
            row.P_80 = this.PozycjeSzczegolowe.P_80;
            row.P_81 = this.PozycjeSzczegolowe.P_81;
            row.P_82 = this.PozycjeSzczegolowe.P_82;
            if (this.PozycjeSzczegolowe.P_83Specified) row.P_83 = this.PozycjeSzczegolowe.P_83.ToString();
            if (this.PozycjeSzczegolowe.P_84Specified) row.P_84 = this.PozycjeSzczegolowe.P_84.ToString();
            if (this.PozycjeSzczegolowe.P_85Specified) row.P_85 = this.PozycjeSzczegolowe.P_85.ToString();
            row.P_86 = this.PozycjeSzczegolowe.P_86;
            if (this.PozycjeSzczegolowe.P_87Specified) row.P_87 = this.PozycjeSzczegolowe.P_87.ToString();
            if (this.PozycjeSzczegolowe.P_88Specified) row.P_88 = this.PozycjeSzczegolowe.P_88.ToString();
            row.P_89 = this.PozycjeSzczegolowe.P_89.ToString();

            return row;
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

        public const string KOD_SYSTEMOWY = "PIT-11 (26)";
        public const string WERSJA_SCHEMY = "1-0E";
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://briletec.gov.pl/wzor/2020/11/13/10091/")]
    public class TNaglowek {

        private TNaglowekKodFormularza kodFormularzaField;

        private sbyte wariantFormularzaField;

        private TNaglowekCelZlozenia celZlozeniaField;

        private string rokField;

        private pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v7_0.TKodUS1 kodUrzeduField;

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

        public TNaglowekCelZlozenia CelZlozenia {
            get {
                return this.celZlozeniaField;
            }
            set {
                this.celZlozeniaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "gYear")]
        public string Rok {
            get {
                return this.rokField;
            }
            set {
                this.rokField = value;
            }
        }

        public pl.gov.briletec.KodyUrzedowSkarbowychExWUS_v7_0.TKodUS1 KodUrzedu {
            get {
                return this.kodUrzeduField;
            }
            set {
                this.kodUrzeduField = value;
            }
        }
    }
}
