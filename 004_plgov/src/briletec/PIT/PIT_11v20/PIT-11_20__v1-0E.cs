namespace pl.gov.briletec.PIT.PIT_11v20 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2014/12/08/1887/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://briletec.gov.pl/wzor/2014/12/08/1887/", IsNullable=false)]
    public class Deklaracja : DeklaracjaPIT {
        
        private TNaglowek naglowekField;
        
        private DeklaracjaPodmiot1 podmiot1Field;
        
        private DeklaracjaPodmiot2 podmiot2Field;

        private PozycjeSzczegolowe pozycjeSzczegoloweField;
        
        private DeklaracjaPouczenie pouczenieField;
        
        private DeklaracjaZalaczniki zalacznikiField;

        public const string KOD_SYSTEMOWY = "PIT-11 (20)";
        [System.Xml.Serialization.XmlIgnore]
        public override string KodSystemowy {
            get { return KOD_SYSTEMOWY; }
        }
        public override bool LoadData(System.Data.DataTable dt) {
            try {
                System.Collections.Generic.List<DeklaracjaBase.DeklaracjaPozycjaSzczegolowa> daneSchemy = DeklaracjaBase.DeklaracjaPozycjaSzczegolowa.Parse(dt.CreateDataReader());
                Naglowek = new TNaglowek();
                Naglowek.KodFormularza = new TNaglowekKodFormularza();
                Naglowek.KodFormularza.kodPodatku = "PIT";
                Naglowek.KodFormularza.kodSystemowy = KOD_SYSTEMOWY;
                Naglowek.KodFormularza.rodzajZobowiazania = "Z";
                Naglowek.KodFormularza.Value = TKodFormularza1.PIT11;
                Naglowek.KodFormularza.wersjaSchemy = "1-0E";
                Naglowek.WariantFormularza = 20;
                pl.gov.briletec.StrukturyDanych_v3.IdentyfikatorOsobyFizycznej2 Item = new pl.gov.briletec.StrukturyDanych_v3.IdentyfikatorOsobyFizycznej2();
                pl.gov.briletec.StrukturyDanych_v3.IdentyfikatorOsobyNiefizycznej Item1 = new pl.gov.briletec.StrukturyDanych_v3.IdentyfikatorOsobyNiefizycznej();
                DeklaracjaPodmiot2 _podmiot2 = new DeklaracjaPodmiot2();
                Podmiot2 = _podmiot2;
                _podmiot2.AdresZamieszkania = new pl.gov.briletec.StrukturyDanych_v3.OsobaFizyczna1AdresZamieszkania();
                pl.gov.briletec.StrukturyDanych_v3.AdresPolski _item = new pl.gov.briletec.StrukturyDanych_v3.AdresPolski();
                _podmiot2.AdresZamieszkania.Item = _item;
                _podmiot2.OsobaFizyczna = new pl.gov.briletec.StrukturyDanych_v3.IdentyfikatorOsobyFizycznej1();
                PozycjeSzczegolowe = new PozycjeSzczegolowe();
                foreach (DeklaracjaBase.DeklaracjaPozycjaSzczegolowa poz in daneSchemy) {
                    switch (poz.Name) {
                        
                        case "P01": {
                            Item.NIP = poz.Text;
                            Item1.NIP = poz.Text;
                            break;
                        }
                        
                        case "P04": {
                            Naglowek.Rok = (TNaglowekRok)System.Enum.Parse(typeof(TNaglowekRok), ("Item" + poz.Text));
                            break;
                        }
                        
                        case "P05": {
                            Naglowek.KodUrzedu = (pl.gov.briletec.StrukturyDanych_v3.TKodUS)System.Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v3.TKodUS), ("Item" + poz.Text));
                            break;
                        }
                        
                        case "P06": {
                            Naglowek.CelZlozenia = new TNaglowekCelZlozenia();
                            Naglowek.CelZlozenia.Value = poz.Sbyte;
                            break;
                        }

                        case "P07": {
                            Podmiot1 = new DeklaracjaPodmiot1();
                            if ((poz.Text == "1"))
                                Podmiot1.Item = Item1;
                            else if ((poz.Text == "2"))
                                Podmiot1.Item = Item;
                            break;
                        }
                        
                        case "P08_1": {
                            Item1.PelnaNazwa = poz.Text;
                            break;
                        }
                        
                        case "P08_2": {
                            Item1.REGON = poz.Text;
                            break;
                        }
                        
                        case "P09_1": {
                            Item.Nazwisko = poz.Text;
                            break;
                        }
                        
                        case "P09_2": {
                            Item.ImiePierwsze = poz.Text;
                            break;
                        }
                        
                        case "P09_3": {
                            Item.DataUrodzenia = poz.DateTime;
                            break;
                        }

                        case "P10_1": {
                            _podmiot2.OsobaFizyczna.ItemElementName = pl.gov.briletec.StrukturyDanych_v3.ItemChoiceType.NIP;
                            _podmiot2.OsobaFizyczna.Item = poz.Text;
                            break;
                        }
                        
                        case "P10_2": {
                            _podmiot2.OsobaFizyczna.ItemElementName = pl.gov.briletec.StrukturyDanych_v3.ItemChoiceType.PESEL;
                            _podmiot2.OsobaFizyczna.Item = poz.Text;
                            break;
                        }
                        
                        case "P11": {
                            _podmiot2.OsobaFizyczna.Nazwisko = poz.Text;
                            break;
                        }
                        
                        case "P12": {
                            _podmiot2.OsobaFizyczna.ImiePierwsze = poz.Text;
                            break;
                        }
                        
                        case "P13": {
                            _podmiot2.OsobaFizyczna.DataUrodzenia = poz.DateTime;
                            break;
                        }
                        
                        case "P14": {
                            _item.KodKraju = (pl.gov.briletec.StrukturyDanych_v3.KodKraju)System.Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v3.KodKraju), poz.Text);
                            break;
                        }
                        
                        case "P15": {
                            _item.Wojewodztwo = poz.Text;
                            break;
                        }
                        
                        case "P16": {
                            _item.Powiat = poz.Text;
                            break;
                        }
                        
                        case "P17": {
                            _item.Gmina = poz.Text;
                            break;
                        }
                        
                        case "P18": {
                            _item.Ulica = poz.Text;
                            break;
                        }
                        
                        case "P19": {
                            _item.NrDomu = poz.Text;
                            break;
                        }
                        
                        case "P20": {
                            _item.NrLokalu = poz.Text;
                            break;
                        }
                        
                        case "P21": {
                            _item.Miejscowosc = poz.Text;
                            break;
                        }
                        
                        case "P22": {
                            _item.KodPocztowy = poz.Text;
                            break;
                        }

                        case "P23": {
                            _item.Poczta = poz.Text;
                            break;
                        }

                        case "P24": {
                            PozycjeSzczegolowe.P_24 = poz.Sbyte;
                            PozycjeSzczegolowe.P_24Specified = true;
                            break;
                        }
                        
                        case "P25": {
                            PozycjeSzczegolowe.P_25 = poz.Decimal;
                            break;
                        }
                        
                        case "P26": {
                            PozycjeSzczegolowe.P_26 = poz.Decimal;
                            break;
                        }
                        
                        case "P27": {
                            PozycjeSzczegolowe.P_27 = poz.Decimal;
                            break;
                        }
                        
                        case "P28": {
                            PozycjeSzczegolowe.P_28 = poz.Decimal;
                            break;
                        }
                        
                        case "P29": {
                            PozycjeSzczegolowe.P_29 = poz.Text;
                            break;
                        }
                        
                        case "P30": {
                            PozycjeSzczegolowe.P_30 = poz.Decimal;
                            break;
                        }
                        
                        case "P31": {
                            PozycjeSzczegolowe.P_31 = poz.Decimal;
                            break;
                        }
                        
                        case "P32": {
                            PozycjeSzczegolowe.P_32 = poz.Decimal;
                            break;
                        }
                        
                        case "P33": {
                            PozycjeSzczegolowe.P_33 = poz.Decimal;
                            break;
                        }
                        
                        case "P34": {
                            PozycjeSzczegolowe.P_34 = poz.Text;
                            break;
                        }
                        
                        case "P35": {
                            PozycjeSzczegolowe.P_35 = poz.Decimal;
                            break;
                        }
                        
                        case "P36": {
                            PozycjeSzczegolowe.P_36 = poz.Decimal;
                            break;
                        }
                        
                        case "P37": {
                            PozycjeSzczegolowe.P_37 = poz.Decimal;
                            break;
                        }
                        
                        case "P38": {
                            PozycjeSzczegolowe.P_38 = poz.Text;
                            break;
                        }
                        
                        case "P39": {
                            PozycjeSzczegolowe.P_39 = poz.Decimal;
                            break;
                        }
                        
                        case "P40": {
                            PozycjeSzczegolowe.P_40 = poz.Decimal;
                            break;
                        }
                        
                        case "P41": {
                            PozycjeSzczegolowe.P_41 = poz.Text;
                            break;
                        }
                        
                        case "P42": {
                            PozycjeSzczegolowe.P_42 = poz.Decimal;
                            break;
                        }
                        
                        case "P43": {
                            PozycjeSzczegolowe.P_43 = poz.Decimal;
                            break;
                        }
                        
                        case "P44": {
                            PozycjeSzczegolowe.P_44 = poz.Text;
                            break;
                        }
                        
                        case "P45": {
                            PozycjeSzczegolowe.P_45 = poz.Decimal;
                            break;
                        }
                        
                        case "P46": {
                            PozycjeSzczegolowe.P_46 = poz.Decimal;
                            break;
                        }
                        
                        case "P47": {
                            PozycjeSzczegolowe.P_47 = poz.Decimal;
                            break;
                        }
                        
                        case "P48": {
                            PozycjeSzczegolowe.P_48 = poz.Text;
                            break;
                        }
                        
                        case "P49": {
                            PozycjeSzczegolowe.P_49 = poz.Decimal;
                            break;
                        }
                        
                        case "P50": {
                            PozycjeSzczegolowe.P_50 = poz.Decimal;
                            break;
                        }
                        
                        case "P51": {
                            PozycjeSzczegolowe.P_51 = poz.Decimal;
                            break;
                        }
                        
                        case "P52": {
                            PozycjeSzczegolowe.P_52 = poz.Text;
                            break;
                        }
                        
                        case "P53": {
                            PozycjeSzczegolowe.P_53 = poz.Decimal;
                            break;
                        }
                        
                        case "P54": {
                            PozycjeSzczegolowe.P_54 = poz.Decimal;
                            break;
                        }
                        
                        case "P55": {
                            PozycjeSzczegolowe.P_55 = poz.Text;
                            break;
                        }
                        
                        case "P56": {
                            PozycjeSzczegolowe.P_56 = poz.Decimal;
                            break;
                        }
                        
                        case "P57": {
                            PozycjeSzczegolowe.P_57 = poz.Decimal;
                            break;
                        }
                        
                        case "P58": {
                            PozycjeSzczegolowe.P_58 = poz.Decimal;
                            break;
                        }
                        
                        case "P59": {
                            PozycjeSzczegolowe.P_59 = poz.Decimal;
                            break;
                        }
                        
                        case "P60": {
                            PozycjeSzczegolowe.P_60 = poz.Decimal;
                            break;
                        }
                        
                        case "P61": {
                            PozycjeSzczegolowe.P_61 = poz.Text;
                            break;
                        }
                        
                        case "P62": {
                            PozycjeSzczegolowe.P_62 = poz.Decimal;
                            break;
                        }
                        
                        case "P63": {
                            PozycjeSzczegolowe.P_63 = poz.Decimal;
                            break;
                        }
                        
                        case "P64": {
                            PozycjeSzczegolowe.P_64 = poz.Decimal;
                            break;
                        }
                        
                        case "P65": {
                            PozycjeSzczegolowe.P_65 = poz.Text;
                            break;
                        }
                        
                        case "P66": {
                            PozycjeSzczegolowe.P_66 = poz.Decimal;
                            break;
                        }
                        
                        case "P67": {
                            PozycjeSzczegolowe.P_67 = poz.Decimal;
                            break;
                        }
                        
                        case "P68": {
                            PozycjeSzczegolowe.P_68 = poz.Decimal;
                            break;
                        }
                        
                        case "P69": {
                            PozycjeSzczegolowe.P_69 = poz.Decimal;
                            break;
                        }
                        
                        case "P70": {
                            PozycjeSzczegolowe.P_70 = poz.Decimal;
                            break;
                        }
                        
                        case "P71": {
                            PozycjeSzczegolowe.P_71 = poz.Decimal;
                            break;
                        }
                        
                        case "P72": {
                            PozycjeSzczegolowe.P_72 = poz.Sbyte;
                            break;
                        }
                    }
                }
                return true;
            }
            catch {
                return false;
            }

        }

        public override System.Data.DataRow Wydruk(pl.gov.eDeklaracje.ds_pit dataSet) {
            pl.gov.eDeklaracje.ds_pit.T1Row wydrPozycja = dataSet.T1.NewT1Row();
            wydrPozycja.KodFormularza = Naglowek.KodFormularza.kodSystemowy.ToString();
            wydrPozycja.WariantFormularza = Naglowek.WariantFormularza.ToString();
            wydrPozycja.Rok = Naglowek.Rok.ToString().Replace("Item", "");
            wydrPozycja.CelZlozenia = Naglowek.CelZlozenia.Value.ToString();
            pl.gov.briletec.StrukturyDanych_v3.IdentyfikatorOsobyFizycznej2 Item = new pl.gov.briletec.StrukturyDanych_v3.IdentyfikatorOsobyFizycznej2();
            pl.gov.briletec.StrukturyDanych_v3.IdentyfikatorOsobyNiefizycznej Item1 = new pl.gov.briletec.StrukturyDanych_v3.IdentyfikatorOsobyNiefizycznej();
            if ((Podmiot1.Item is pl.gov.briletec.StrukturyDanych_v3.IdentyfikatorOsobyFizycznej2)) {
                Item = ((pl.gov.briletec.StrukturyDanych_v3.IdentyfikatorOsobyFizycznej2)(Podmiot1.Item));
                wydrPozycja.PlatnikREGON = "";
                wydrPozycja.PlatnikPelnaNazwa = "";
                wydrPozycja.PlatnikDataUrodzenia = Item.DataUrodzenia;
                wydrPozycja.PlatnikImiePierwsze = Item.ImiePierwsze;
                wydrPozycja.PlatnikNazwisko = Item.Nazwisko;
                wydrPozycja.PlatnikNIP = Item.NIP;
                wydrPozycja.PlatnikRodzaj = "of";
            }
            if ((Podmiot1.Item is pl.gov.briletec.StrukturyDanych_v3.IdentyfikatorOsobyNiefizycznej)) {
                Item1 = ((pl.gov.briletec.StrukturyDanych_v3.IdentyfikatorOsobyNiefizycznej)(Podmiot1.Item));
                wydrPozycja.PlatnikPelnaNazwa = Item1.PelnaNazwa;
                wydrPozycja.PlatnikREGON = Item1.REGON;
                wydrPozycja.PlatnikNIP = Item1.NIP;
                wydrPozycja.SetPlatnikDataUrodzeniaNull();
                wydrPozycja.PlatnikImiePierwsze = "";
                wydrPozycja.PlatnikNazwisko = "";
                wydrPozycja.PlatnikRodzaj = "on";
            }
            if ((Podmiot2.OsobaFizyczna.ItemElementName == pl.gov.briletec.StrukturyDanych_v3.ItemChoiceType.NIP)) {
                wydrPozycja.PoNIP = Podmiot2.OsobaFizyczna.Item;
                wydrPozycja.PoPESEL = "";
            }
            else if ((Podmiot2.OsobaFizyczna.ItemElementName == pl.gov.briletec.StrukturyDanych_v3.ItemChoiceType.PESEL)) {
                wydrPozycja.PoNIP = "";
                wydrPozycja.PoPESEL = Podmiot2.OsobaFizyczna.Item;
            }
            wydrPozycja.PoDataUrodzenia = Podmiot2.OsobaFizyczna.DataUrodzenia;
            wydrPozycja.PoImiePierwsze = Podmiot2.OsobaFizyczna.ImiePierwsze;
            wydrPozycja.PoNazwisko = Podmiot2.OsobaFizyczna.Nazwisko;
            pl.gov.briletec.StrukturyDanych_v3.AdresPolski AdresPolski = new pl.gov.briletec.StrukturyDanych_v3.AdresPolski();
            if ((Podmiot2.AdresZamieszkania.Item is pl.gov.briletec.StrukturyDanych_v3.AdresPolski)) {
                AdresPolski = ((pl.gov.briletec.StrukturyDanych_v3.AdresPolski)(Podmiot2.AdresZamieszkania.Item));
                wydrPozycja.PoGmina = AdresPolski.Gmina;
                wydrPozycja.PoKodKraju = AdresPolski.KodKraju.ToString();
                wydrPozycja.PoKodPocztowy = AdresPolski.KodPocztowy;
                wydrPozycja.PoMiejscowosc = AdresPolski.Miejscowosc;
                wydrPozycja.PoNrDomu = AdresPolski.NrDomu;
                wydrPozycja.PoNrLokalu = AdresPolski.NrLokalu;
                wydrPozycja.PoPoczta = AdresPolski.Poczta;
                wydrPozycja.PoPowiat = AdresPolski.Powiat;
                wydrPozycja.PoUlica = AdresPolski.Ulica;
                wydrPozycja.PoWojewodztwo = AdresPolski.Wojewodztwo;
            }
            wydrPozycja.P_24 = this.PozycjeSzczegolowe.P_24.ToString();

            wydrPozycja.P_25 = this.PozycjeSzczegolowe.P_25.ToString();

            wydrPozycja.P_26 = this.PozycjeSzczegolowe.P_26.ToString();

            wydrPozycja.P_27 = this.PozycjeSzczegolowe.P_27.ToString();

            wydrPozycja.P_28 = this.PozycjeSzczegolowe.P_28.ToString();

            if ((this.PozycjeSzczegolowe.P_29 == null))
                wydrPozycja.P_29 = "0";
            else
                wydrPozycja.P_29 = this.PozycjeSzczegolowe.P_29.ToString();

            wydrPozycja.P_30 = this.PozycjeSzczegolowe.P_30.ToString();

            wydrPozycja.P_31 = this.PozycjeSzczegolowe.P_31.ToString();

            wydrPozycja.P_32 = this.PozycjeSzczegolowe.P_32.ToString();

            wydrPozycja.P_33 = this.PozycjeSzczegolowe.P_33.ToString();

            if ((this.PozycjeSzczegolowe.P_34 == null))
                wydrPozycja.P_34 = "0";
            else
                wydrPozycja.P_34 = this.PozycjeSzczegolowe.P_34.ToString();

            wydrPozycja.P_35 = this.PozycjeSzczegolowe.P_35.ToString();

            wydrPozycja.P_36 = this.PozycjeSzczegolowe.P_36.ToString();

            wydrPozycja.P_37 = this.PozycjeSzczegolowe.P_37.ToString();

            if ((this.PozycjeSzczegolowe.P_38 == null))
                wydrPozycja.P_38 = "0";
            else
                wydrPozycja.P_38 = this.PozycjeSzczegolowe.P_38.ToString();

            wydrPozycja.P_39 = this.PozycjeSzczegolowe.P_39.ToString();

            wydrPozycja.P_40 = this.PozycjeSzczegolowe.P_40.ToString();

            if ((this.PozycjeSzczegolowe.P_41 == null))
                wydrPozycja.P_41 = "0";
            else
                wydrPozycja.P_41 = this.PozycjeSzczegolowe.P_41.ToString();

            wydrPozycja.P_42 = this.PozycjeSzczegolowe.P_42.ToString();

            wydrPozycja.P_43 = this.PozycjeSzczegolowe.P_43.ToString();

            if ((this.PozycjeSzczegolowe.P_44 == null))
                wydrPozycja.P_44 = "0";
            else
                wydrPozycja.P_44 = this.PozycjeSzczegolowe.P_44.ToString();

            wydrPozycja.P_45 = this.PozycjeSzczegolowe.P_45.ToString();

            wydrPozycja.P_46 = this.PozycjeSzczegolowe.P_46.ToString();

            wydrPozycja.P_47 = this.PozycjeSzczegolowe.P_47.ToString();

            if ((this.PozycjeSzczegolowe.P_48 == null))
                wydrPozycja.P_48 = "0";
            else
                wydrPozycja.P_48 = this.PozycjeSzczegolowe.P_48.ToString();

            wydrPozycja.P_49 = this.PozycjeSzczegolowe.P_49.ToString();

            wydrPozycja.P_50 = this.PozycjeSzczegolowe.P_50.ToString();

            wydrPozycja.P_51 = this.PozycjeSzczegolowe.P_51.ToString();

            if ((this.PozycjeSzczegolowe.P_52 == null))
                wydrPozycja.P_52 = "0";
            else
                wydrPozycja.P_52 = this.PozycjeSzczegolowe.P_52.ToString();

            wydrPozycja.P_53 = this.PozycjeSzczegolowe.P_53.ToString();

            wydrPozycja.P_54 = this.PozycjeSzczegolowe.P_54.ToString();

            if ((this.PozycjeSzczegolowe.P_55 == null))
                wydrPozycja.P_55 = "0";
            else
                wydrPozycja.P_55 = this.PozycjeSzczegolowe.P_55.ToString();

            wydrPozycja.P_56 = this.PozycjeSzczegolowe.P_56.ToString();

            wydrPozycja.P_57 = this.PozycjeSzczegolowe.P_57.ToString();

            wydrPozycja.P_58 = this.PozycjeSzczegolowe.P_58.ToString();

            wydrPozycja.P_59 = this.PozycjeSzczegolowe.P_59.ToString();

            wydrPozycja.P_60 = this.PozycjeSzczegolowe.P_60.ToString();

            if ((this.PozycjeSzczegolowe.P_61 == null))
                wydrPozycja.P_61 = "0";
            else
                wydrPozycja.P_61 = this.PozycjeSzczegolowe.P_61.ToString();

            wydrPozycja.P_62 = this.PozycjeSzczegolowe.P_62.ToString();

            wydrPozycja.P_63 = this.PozycjeSzczegolowe.P_63.ToString();

            wydrPozycja.P_64 = this.PozycjeSzczegolowe.P_64.ToString();

            if ((this.PozycjeSzczegolowe.P_65 == null))
                wydrPozycja.P_65 = "0";
            else
                wydrPozycja.P_65 = this.PozycjeSzczegolowe.P_65.ToString();

            wydrPozycja.P_66 = this.PozycjeSzczegolowe.P_66.ToString();

            wydrPozycja.P_67 = this.PozycjeSzczegolowe.P_67.ToString();

            wydrPozycja.P_68 = this.PozycjeSzczegolowe.P_68.ToString();

            wydrPozycja.P_69 = this.PozycjeSzczegolowe.P_69.ToString();

            wydrPozycja.P_70 = this.PozycjeSzczegolowe.P_70.ToString();

            wydrPozycja.P_71 = this.PozycjeSzczegolowe.P_71.ToString();

            wydrPozycja.P_72 = this.PozycjeSzczegolowe.P_72.ToString();


            return wydrPozycja;
        }
        
        public Deklaracja() {
            this._reportName = DeklaracjaPIT.DefaultReportsNamespace + ".rap_Pit11(20).rdlc";
            this._pitNumer = DeklaracjaPIT_Numer.PIT_11;
        
            XmlShemaNamespaces.Add(new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2014/12/08/1887/", DeklaracjaBase.DefaultXSDNamespace + ".PIT-11(20).xsd"));
                //Dodanie struktur
                this.AddSchemaStrukturyDanych();
            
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

        public PozycjeSzczegolowe PozycjeSzczegolowe {
            get {
                return this.pozycjeSzczegoloweField;
            }
            set {
                this.pozycjeSzczegoloweField = value;
            }
        }

        public DeklaracjaPouczenie Pouczenie {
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2014/12/08/1887/")]
    public class TNaglowek {
        
        private TNaglowekKodFormularza kodFormularzaField;
        
        private sbyte wariantFormularzaField;
        
        private TNaglowekCelZlozenia celZlozeniaField;
        
        private TNaglowekRok rokField;
        
        private pl.gov.briletec.StrukturyDanych_v3.TKodUS kodUrzeduField;
        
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
        
        public TNaglowekRok Rok {
            get {
                return this.rokField;
            }
            set {
                this.rokField = value;
            }
        }
        
        public pl.gov.briletec.StrukturyDanych_v3.TKodUS KodUrzedu {
            get {
                return this.kodUrzeduField;
            }
            set {
                this.kodUrzeduField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2014/12/08/1887/")]
    public class TNaglowekKodFormularza {
        
        private string kodSystemowyField;
        
        private string kodPodatkuField;
        
        private string rodzajZobowiazaniaField;
        
        private string wersjaSchemyField;
        
        private TKodFormularza1 valueField;
        
        public TNaglowekKodFormularza() {
            this.kodSystemowyField = "PIT-11 (21)";
            this.kodPodatkuField = "PIT";
            this.rodzajZobowiazaniaField = "Z";
            this.wersjaSchemyField = "1-0E";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy {
            get {
                return this.kodSystemowyField;
            }
            set {
                this.kodSystemowyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodPodatku {
            get {
                return this.kodPodatkuField;
            }
            set {
                this.kodPodatkuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
        public string rodzajZobowiazania {
            get {
                return this.rodzajZobowiazaniaField;
            }
            set {
                this.rodzajZobowiazaniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string wersjaSchemy {
            get {
                return this.wersjaSchemyField;
            }
            set {
                this.wersjaSchemyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public TKodFormularza1 Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2014/12/08/1887/")]
    public class TNaglowekCelZlozenia {
        
        private string pozField;
        
        private sbyte valueField;
        
        public TNaglowekCelZlozenia() {
            this.pozField = "P_6";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string poz {
            get {
                return this.pozField;
            }
            set {
                this.pozField = value;
            }
        }
        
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2014/12/08/1887/")]
    public class DeklaracjaPodmiot1 : pl.gov.briletec.StrukturyDanych_v3.PodmiotDowolnyBezAdresu2 {
        
        private string rolaField;
        
        public DeklaracjaPodmiot1() {
            this.rolaField = "Płatnik";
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2014/12/08/1887/")]
    public class DeklaracjaPodmiot2 : pl.gov.briletec.StrukturyDanych_v3.OsobaFizyczna1 {
        
        private string rolaField;
        
        public DeklaracjaPodmiot2() {
            this.rolaField = "Podatnik";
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
}
