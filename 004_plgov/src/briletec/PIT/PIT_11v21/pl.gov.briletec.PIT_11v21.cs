using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace pl.gov.briletec.PIT.PIT_11v21 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2014/12/08/1887/")]
    [System.Xml.Serialization.XmlRootAttribute("Deklaracja", Namespace="http://briletec.gov.pl/wzor/2014/12/08/1887/", IsNullable=false)]
    public class Deklaracja:DeklaracjaPIT
    {
        public const string KOD_SYSTEMOWY = "PIT-11 (21)";

        private TNaglowek naglowekField;

        private DeklaracjaPodmiot1 podmiot1Field;

        private DeklaracjaPodmiot2 podmiot2Field;

        private PozycjeSzczegolowe pozycjeSzczegoloweField;

        private DeklaracjaPouczenie pouczenieField;

        private DeklaracjaZalaczniki zalacznikiField;

        [System.Xml.Serialization.XmlIgnore()]
        public override String KodSystemowy
        {
            get { return KOD_SYSTEMOWY; }
        }

        public override bool LoadData(System.Data.DataTable dt)
        {
            try
            {
                System.Collections.Generic.List<DeklaracjaBase.DeklaracjaPozycjaSzczegolowa> list = DeklaracjaBase.DeklaracjaPozycjaSzczegolowa.Parse(dt.CreateDataReader());


                Naglowek = new TNaglowek();
                Naglowek.KodFormularza = new TNaglowekKodFormularza();
                Naglowek.KodFormularza.kodPodatku = "PIT";
                Naglowek.KodFormularza.kodSystemowy = Deklaracja.KOD_SYSTEMOWY;
                Naglowek.KodFormularza.rodzajZobowiazania = "Z";
                Naglowek.KodFormularza.Value = TKodFormularza1.PIT11;
                Naglowek.KodFormularza.wersjaSchemy = "1-0E";
                Naglowek.WariantFormularza = 21;

                TIdentyfikatorOsobyFizycznej2 e_f = new TIdentyfikatorOsobyFizycznej2();
                TIdentyfikatorOsobyNiefizycznej e_nf = new TIdentyfikatorOsobyNiefizycznej();

                DeklaracjaPodmiot2 p2 = new DeklaracjaPodmiot2();
                Podmiot2 = p2;
                p2.AdresZamieszkania = new TOsobaFizyczna1AdresZamieszkania();
                TAdresPolski a = new TAdresPolski();
                p2.AdresZamieszkania.Item = a;
                p2.OsobaFizyczna = new TIdentyfikatorOsobyFizycznej1();

                this.PozycjeSzczegolowe = new PozycjeSzczegolowe();

                foreach (DeklaracjaBase.DeklaracjaPozycjaSzczegolowa item in list)
                {
                    switch (item.Name)
                    {
                        case "P01":
                            e_f.NIP = item.Text;
                            e_nf.NIP = item.Text;
                            break;
                        case "P04":
                            Naglowek.Rok = item.Text;
                            break;
                        case "P05":
                            Naglowek.KodUrzedu = (TKodUS)Enum.Parse(typeof(TKodUS), "Item" + item.Text);
                            break;
                        case "P06":
                            Naglowek.CelZlozenia = new TNaglowekCelZlozenia();
                            Naglowek.CelZlozenia.Value = item.Sbyte;
                            break;
                        case "P07":
                            Podmiot1 = new DeklaracjaPodmiot1();
                            if (item.Text == "1")
                                Podmiot1.Item = e_nf;
                            else if (item.Text == "2")
                                Podmiot1.Item = e_f;
                            break;
                        case "P08_1":
                            e_nf.PelnaNazwa = item.Text;
                            break;
                        case "P08_2":
                            e_nf.REGON = item.Text;
                            break;
                        case "P09_1":
                            e_f.Nazwisko = item.Text;
                            break;
                        case "P09_2":
                            e_f.ImiePierwsze = item.Text;
                            break;
                        case "P09_3":
                            e_f.DataUrodzenia = item.DateTime;
                            break;
                        case "P10_1":
                            p2.OsobaFizyczna.ItemElementName = ItemChoiceType.NIP;
                            p2.OsobaFizyczna.Item = item.Text;
                            break;
                        case "P10_2":
                            p2.OsobaFizyczna.ItemElementName = ItemChoiceType.PESEL;
                            p2.OsobaFizyczna.Item = item.Text;
                            break;
                        case "P11":
                            p2.OsobaFizyczna.Nazwisko = item.Text;
                            break;
                        case "P12":
                            p2.OsobaFizyczna.ImiePierwsze = item.Text;
                            break;
                        case "P13":
                            p2.OsobaFizyczna.DataUrodzenia = item.DateTime;
                            break;
                        case "P14":
                            a.KodKraju = (TKodKraju)Enum.Parse(typeof(TKodKraju), item.Text);
                            break;
                        case "P15":
                            a.Wojewodztwo = item.Text;
                            break;
                        case "P16":
                            a.Powiat = item.Text;
                            break;
                        case "P17":
                            a.Gmina = item.Text;
                            break;
                        case "P18":
                            if (!String.IsNullOrEmpty(item.Text))
                                a.Ulica = item.Text;
                            break;
                        case "P19":
                            if (!String.IsNullOrEmpty(item.Text))
                                a.NrDomu = item.Text;
                            break;
                        case "P20":
                            if (!String.IsNullOrEmpty(item.Text))
                                a.NrLokalu = item.Text;
                            break;
                        case "P21":
                            a.Miejscowosc = item.Text;
                            break;
                        case "P22":
                            a.KodPocztowy = item.Text;
                            break;
                        case "P23":
                            a.Poczta = item.Text;
                            break;
                        case "P24":
                            PozycjeSzczegolowe.P_24 = item.Sbyte;
                            PozycjeSzczegolowe.P_24Specified = true;
                            break;
                        case "P25":
                            PozycjeSzczegolowe.P_25 = item.Decimal;
                            break;
                        case "P26":
                            PozycjeSzczegolowe.P_26 = item.Decimal;
                            PozycjeSzczegolowe.P_26Specified = true;
                            break;
                        case "P27":
                            PozycjeSzczegolowe.P_27 = item.Decimal;
                            break;
                        case "P28":
                            PozycjeSzczegolowe.P_28 = item.Decimal;
                            PozycjeSzczegolowe.P_28Specified = true;
                            break;
                        case "P29":
                            PozycjeSzczegolowe.P_29 = item.Text;
                            break;
                        case "P30":
                            PozycjeSzczegolowe.P_30 = item.Decimal;
                            PozycjeSzczegolowe.P_30Specified = true;
                            break;
                        case "P31":
                            PozycjeSzczegolowe.P_31 = item.Decimal;
                            PozycjeSzczegolowe.P_31Specified = true;
                            break;
                        case "P32":
                            PozycjeSzczegolowe.P_32 = item.Decimal;
                            PozycjeSzczegolowe.P_32Specified = true;
                            break;
                        case "P33":
                            PozycjeSzczegolowe.P_33 = item.Decimal;
                            PozycjeSzczegolowe.P_33Specified = true;
                            break;
                        case "P34":
                            PozycjeSzczegolowe.P_34 = item.Text;
                            break;
                        case "P35":
                            PozycjeSzczegolowe.P_35 = item.Decimal;
                            PozycjeSzczegolowe.P_35Specified = true;
                            break;
                        case "P36":
                            PozycjeSzczegolowe.P_36 = item.Decimal;
                            PozycjeSzczegolowe.P_36Specified = true;
                            break;
                        case "P37":
                            PozycjeSzczegolowe.P_37 = item.Decimal;
                            PozycjeSzczegolowe.P_37Specified = true;
                            break;
                        case "P38":
                            PozycjeSzczegolowe.P_38 = item.Text;
                            break;
                        case "P39":
                            PozycjeSzczegolowe.P_39 = item.Decimal;
                            PozycjeSzczegolowe.P_39Specified = true;
                            break;
                        case "P40":
                            PozycjeSzczegolowe.P_40 = item.Decimal;
                            PozycjeSzczegolowe.P_40Specified = true;
                            break;
                        case "P41":
                            PozycjeSzczegolowe.P_41 = item.Text;
                            break;
                        case "P42":
                            PozycjeSzczegolowe.P_42 = item.Decimal;
                            PozycjeSzczegolowe.P_42Specified = true;
                            break;
                        case "P43":
                            PozycjeSzczegolowe.P_43 = item.Decimal;
                            PozycjeSzczegolowe.P_43Specified = true;
                            break;
                        case "P44":
                            PozycjeSzczegolowe.P_44 = item.Text;
                            break;
                        case "P45":
                            PozycjeSzczegolowe.P_45 = item.Decimal;
                            PozycjeSzczegolowe.P_45Specified = true;
                            break;
                        case "P46":
                            PozycjeSzczegolowe.P_46 = item.Decimal;
                            PozycjeSzczegolowe.P_46Specified = true;
                            break;
                        case "P47":
                            PozycjeSzczegolowe.P_47 = item.Decimal;
                            PozycjeSzczegolowe.P_47Specified = true;
                            break;
                        case "P48":
                            PozycjeSzczegolowe.P_48 = item.Text;
                            break;
                        case "P49":
                            PozycjeSzczegolowe.P_49 = item.Decimal;
                            PozycjeSzczegolowe.P_49Specified = true;
                            break;
                        case "P50":
                            PozycjeSzczegolowe.P_50 = item.Decimal;
                            PozycjeSzczegolowe.P_50Specified = true;
                            break;
                        case "P51":
                            PozycjeSzczegolowe.P_51 = item.Decimal;
                            PozycjeSzczegolowe.P_51Specified = true;
                            break;
                        case "P52":
                            PozycjeSzczegolowe.P_52 = item.Text;
                            break;
                        case "P53":
                            PozycjeSzczegolowe.P_53 = item.Decimal;
                            PozycjeSzczegolowe.P_53Specified = true;
                            break;
                        case "P54":
                            PozycjeSzczegolowe.P_54 = item.Decimal;
                            PozycjeSzczegolowe.P_54Specified = true;
                            break;
                        case "P55":
                            PozycjeSzczegolowe.P_55 = item.Text;
                            break;
                        case "P56":
                            PozycjeSzczegolowe.P_56 = item.Decimal;
                            PozycjeSzczegolowe.P_56Specified = true;
                            break;
                        case "P57":
                            PozycjeSzczegolowe.P_57 = item.Decimal;
                            PozycjeSzczegolowe.P_57Specified = true;
                            break;
                        case "P58":
                            PozycjeSzczegolowe.P_58 = item.Decimal;
                            PozycjeSzczegolowe.P_58Specified = true;
                            break;
                        case "P59":
                            PozycjeSzczegolowe.P_59 = item.Decimal;
                            PozycjeSzczegolowe.P_59Specified = true;
                            break;
                        case "P60":
                            PozycjeSzczegolowe.P_60 = item.Decimal;
                            PozycjeSzczegolowe.P_60Specified = true;
                            break;
                        case "P61":
                            PozycjeSzczegolowe.P_61 = item.Text;
                            break;
                        case "P62":
                            PozycjeSzczegolowe.P_62 = item.Decimal;
                            PozycjeSzczegolowe.P_62Specified = true;
                            break;
                        case "P63":
                            PozycjeSzczegolowe.P_63 = item.Decimal;
                            PozycjeSzczegolowe.P_63Specified = true;
                            break;
                        case "P64":
                            PozycjeSzczegolowe.P_64 = item.Decimal;
                            PozycjeSzczegolowe.P_64Specified = true;
                            break;
                        case "P65":
                            PozycjeSzczegolowe.P_65 = item.Text;
                            break;
                        case "P66":
                            PozycjeSzczegolowe.P_66 = item.Decimal;
                            PozycjeSzczegolowe.P_66Specified = true;
                            break;
                        case "P67":
                            PozycjeSzczegolowe.P_67 = item.Decimal;
                            PozycjeSzczegolowe.P_67Specified = true;
                            break;
                        case "P68":
                            PozycjeSzczegolowe.P_68 = item.Decimal;
                            PozycjeSzczegolowe.P_68Specified = true;
                            break;
                        case "P69":
                            PozycjeSzczegolowe.P_69 = item.Decimal;
                            PozycjeSzczegolowe.P_69Specified = true;
                            break;
                        case "P70":
                            PozycjeSzczegolowe.P_70 = item.Decimal;
                            PozycjeSzczegolowe.P_70Specified = true;
                            break;
                        case "P71":
                            PozycjeSzczegolowe.P_71 = item.Decimal;
                            PozycjeSzczegolowe.P_71Specified = true;
                            break;
                        case "P72":
                            PozycjeSzczegolowe.P_72 = item.Sbyte;
                            break;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public Deklaracja()
        {
            _reportName = DeklaracjaPIT.DefaultReportsNamespace + ".rap_Pit11(21).rdlc";
            _pitNumer = DeklaracjaPIT_Numer.PIT_11;

            XmlShemaNamespaces.Add(new DeklaracjaPIT.ShemaNamespaceInfo(@"http://briletec.gov.pl/wzor/2014/12/08/1887/", DeklaracjaBase.DefaultXSDNamespace + ".PIT-11(21).xsd"));
            AddSchemaStrukturyDanych();
        }

        public override System.Data.DataRow Wydruk(eDeklaracje.ds_pit dataSet)
        {
            eDeklaracje.ds_pit.T1Row wydruk = dataSet.T1.NewT1Row();

            wydruk.KodFormularza = this.Naglowek.KodFormularza.kodSystemowy.ToString();
            wydruk.WariantFormularza = this.Naglowek.WariantFormularza.ToString();
            wydruk.Rok = this.Naglowek.Rok;
            wydruk.CelZlozenia = this.Naglowek.CelZlozenia.Value.ToString();
            
            
            TIdentyfikatorOsobyFizycznej2 Siof = new TIdentyfikatorOsobyFizycznej2();
            TIdentyfikatorOsobyNiefizycznej Sion = new TIdentyfikatorOsobyNiefizycznej();

            if (this.Podmiot1.Item is TIdentyfikatorOsobyFizycznej2)
            {
                Siof = this.Podmiot1.Item as TIdentyfikatorOsobyFizycznej2;
                wydruk.PlatnikREGON = "";
                wydruk.PlatnikPelnaNazwa = "";
                wydruk.PlatnikDataUrodzenia = Siof.DataUrodzenia;
                wydruk.PlatnikImiePierwsze = Siof.ImiePierwsze;
                wydruk.PlatnikNazwisko = Siof.Nazwisko;
                wydruk.PlatnikNIP = Siof.NIP;
                wydruk.PlatnikRodzaj = "of";
            }

            if (this.Podmiot1.Item is TIdentyfikatorOsobyNiefizycznej)
            {
                Sion = this.Podmiot1.Item as TIdentyfikatorOsobyNiefizycznej;
                wydruk.PlatnikPelnaNazwa = Sion.PelnaNazwa;
                wydruk.PlatnikREGON = Sion.REGON;
                wydruk.PlatnikNIP = Sion.NIP;
                wydruk.SetPlatnikDataUrodzeniaNull();
                wydruk.PlatnikImiePierwsze = "";
                wydruk.PlatnikNazwisko = "";
                wydruk.PlatnikRodzaj = "on";
            }

            if (this.Podmiot2.OsobaFizyczna.ItemElementName == ItemChoiceType.NIP)
            {
                wydruk.PoNIP = this.Podmiot2.OsobaFizyczna.Item;
                wydruk.PoPESEL = "";
            }
            else if (this.Podmiot2.OsobaFizyczna.ItemElementName == ItemChoiceType.PESEL)
            {
                wydruk.PoNIP = "";
                wydruk.PoPESEL = this.Podmiot2.OsobaFizyczna.Item;
            }

            wydruk.PoDataUrodzenia = this.Podmiot2.OsobaFizyczna.DataUrodzenia;
            wydruk.PoImiePierwsze = this.Podmiot2.OsobaFizyczna.ImiePierwsze;
            wydruk.PoNazwisko = this.Podmiot2.OsobaFizyczna.Nazwisko;

            TAdresPolski tap = new TAdresPolski();

            if (this.Podmiot2.AdresZamieszkania.Item is TAdresPolski)
            {
                tap = this.Podmiot2.AdresZamieszkania.Item as TAdresPolski;
                wydruk.PoGmina = tap.Gmina;
                wydruk.PoKodKraju = tap.KodKraju.ToString();
                wydruk.PoKodPocztowy = tap.KodPocztowy;
                wydruk.PoMiejscowosc = tap.Miejscowosc;
                wydruk.PoNrDomu = tap.NrDomu;
                wydruk.PoNrLokalu = tap.NrLokalu;
                wydruk.PoPoczta = tap.Poczta;
                wydruk.PoPowiat = tap.Powiat;
                wydruk.PoUlica = tap.Ulica;
                wydruk.PoWojewodztwo = tap.Wojewodztwo;
            }

            if (this.PozycjeSzczegolowe.P_24 == null) wydruk.P_24 = "0"; else wydruk.P_24 = this.PozycjeSzczegolowe.P_24.ToString();
            if (this.PozycjeSzczegolowe.P_25 == null) wydruk.P_25 = "0"; else wydruk.P_25 = this.PozycjeSzczegolowe.P_25.ToString();
            if (this.PozycjeSzczegolowe.P_26 == null) wydruk.P_26 = "0"; else wydruk.P_26 = this.PozycjeSzczegolowe.P_26.ToString();
            if (this.PozycjeSzczegolowe.P_27 == null) wydruk.P_27 = "0"; else wydruk.P_27 = this.PozycjeSzczegolowe.P_27.ToString();
            if (this.PozycjeSzczegolowe.P_28 == null) wydruk.P_28 = "0"; else wydruk.P_28 = this.PozycjeSzczegolowe.P_28.ToString();
            if (this.PozycjeSzczegolowe.P_29 == null) wydruk.P_29 = "0"; else wydruk.P_29 = this.PozycjeSzczegolowe.P_29.ToString();
            if (this.PozycjeSzczegolowe.P_30 == null) wydruk.P_30 = "0"; else
            {
                wydruk.P_30 = this.PozycjeSzczegolowe.P_30.ToString();
            }
            if (this.PozycjeSzczegolowe.P_31 == null)
            {
                wydruk.P_31 = "0";
            }
            else
            {
                wydruk.P_31 = this.PozycjeSzczegolowe.P_31.ToString();
            }
            if (this.PozycjeSzczegolowe.P_32 == null)
            {
                wydruk.P_32 = "0";
            }
            else
            {
                wydruk.P_32 = this.PozycjeSzczegolowe.P_32.ToString();
            }
            if (this.PozycjeSzczegolowe.P_33 == null)
            {
                wydruk.P_33 = "0";
            }
            else
            {
                wydruk.P_33 = this.PozycjeSzczegolowe.P_33.ToString();
            }
            if (this.PozycjeSzczegolowe.P_34 == null)
            {
                wydruk.P_34 = "0";
            }
            else
            {
                wydruk.P_34 = this.PozycjeSzczegolowe.P_34.ToString();
            }
            if (this.PozycjeSzczegolowe.P_35 == null)
            {
                wydruk.P_35 = "0";
            }
            else
            {
                wydruk.P_35 = this.PozycjeSzczegolowe.P_35.ToString();
            }
            if (this.PozycjeSzczegolowe.P_36 == null)
            {
                wydruk.P_36 = "0";
            }
            else
            {
                wydruk.P_36 = this.PozycjeSzczegolowe.P_36.ToString();
            }
            if (this.PozycjeSzczegolowe.P_37 == null)
            {
                wydruk.P_37 = "0";
            }
            else
            {
                wydruk.P_37 = this.PozycjeSzczegolowe.P_37.ToString();
            }
            if (this.PozycjeSzczegolowe.P_38 == null)
            {
                wydruk.P_38 = "0";
            }
            else
            {
                wydruk.P_38 = this.PozycjeSzczegolowe.P_38.ToString();
            }
            if (this.PozycjeSzczegolowe.P_39 == null)
            {
                wydruk.P_39 = "0";
            }
            else
            {
                wydruk.P_39 = this.PozycjeSzczegolowe.P_39.ToString();
            }
            if (this.PozycjeSzczegolowe.P_40 == null)
            {
                wydruk.P_40 = "0";
            }
            else
            {
                wydruk.P_40 = this.PozycjeSzczegolowe.P_40.ToString();
            }
            if (this.PozycjeSzczegolowe.P_41 == null)
            {
                wydruk.P_41 = "0";
            }
            else
            {
                wydruk.P_41 = this.PozycjeSzczegolowe.P_41.ToString();
            }
            if (this.PozycjeSzczegolowe.P_42 == null)
            {
                wydruk.P_42 = "0";
            }
            else
            {
                wydruk.P_42 = this.PozycjeSzczegolowe.P_42.ToString();
            }
            if (this.PozycjeSzczegolowe.P_43 == null)
            {
                wydruk.P_43 = "0";
            }
            else
            {
                wydruk.P_43 = this.PozycjeSzczegolowe.P_43.ToString();
            }
            if (this.PozycjeSzczegolowe.P_44 == null)
            {
                wydruk.P_44 = "0";
            }
            else
            {
                wydruk.P_44 = this.PozycjeSzczegolowe.P_44.ToString();
            }
            if (this.PozycjeSzczegolowe.P_45 == null)
            {
                wydruk.P_45 = "0";
            }
            else
            {
                wydruk.P_45 = this.PozycjeSzczegolowe.P_45.ToString();
            }
            if (this.PozycjeSzczegolowe.P_46 == null)
            {
                wydruk.P_46 = "0";
            }
            else
            {
                wydruk.P_46 = this.PozycjeSzczegolowe.P_46.ToString();
            }
            if (this.PozycjeSzczegolowe.P_47 == null)
            {
                wydruk.P_47 = "0";
            }
            else
            {
                wydruk.P_47 = this.PozycjeSzczegolowe.P_47.ToString();
            }
            if (this.PozycjeSzczegolowe.P_48 == null)
            {
                wydruk.P_48 = "0";
            }
            else
            {
                wydruk.P_48 = this.PozycjeSzczegolowe.P_48.ToString();
            }
            if (this.PozycjeSzczegolowe.P_49 == null)
            {
                wydruk.P_49 = "0";
            }
            else
            {
                wydruk.P_49 = this.PozycjeSzczegolowe.P_49.ToString();
            }
            if (this.PozycjeSzczegolowe.P_50 == null)
            {
                wydruk.P_50 = "0";
            }
            else
            {
                wydruk.P_50 = this.PozycjeSzczegolowe.P_50.ToString();
            }
            if (this.PozycjeSzczegolowe.P_51 == null)
            {
                wydruk.P_51 = "0";
            }
            else
            {
                wydruk.P_51 = this.PozycjeSzczegolowe.P_51.ToString();
            }
            if (this.PozycjeSzczegolowe.P_52 == null)
            {
                wydruk.P_52 = "0";
            }
            else
            {
                wydruk.P_52 = this.PozycjeSzczegolowe.P_52.ToString();
            }
            if (this.PozycjeSzczegolowe.P_53 == null)
            {
                wydruk.P_53 = "0";
            }
            else
            {
                wydruk.P_53 = this.PozycjeSzczegolowe.P_53.ToString();
            }
            if (this.PozycjeSzczegolowe.P_54 == null)
            {
                wydruk.P_54 = "0";
            }
            else
            {
                wydruk.P_54 = this.PozycjeSzczegolowe.P_54.ToString();
            }
            if (this.PozycjeSzczegolowe.P_55 == null)
            {
                wydruk.P_55 = "0";
            }
            else
            {
                wydruk.P_55 = this.PozycjeSzczegolowe.P_55.ToString();
            }
            if (this.PozycjeSzczegolowe.P_56 == null)
            {
                wydruk.P_56 = "0";
            }
            else
            {
                wydruk.P_56 = this.PozycjeSzczegolowe.P_56.ToString();
            }
            if (this.PozycjeSzczegolowe.P_57 == null)
            {
                wydruk.P_57 = "0";
            }
            else
            {
                wydruk.P_57 = this.PozycjeSzczegolowe.P_57.ToString();
            }
            if (this.PozycjeSzczegolowe.P_58 == null)
            {
                wydruk.P_58 = "0";
            }
            else
            {
                wydruk.P_58 = this.PozycjeSzczegolowe.P_58.ToString();
            }
            if (this.PozycjeSzczegolowe.P_59 == null)
            {
                wydruk.P_59 = "0";
            }
            else
            {
                wydruk.P_59 = this.PozycjeSzczegolowe.P_59.ToString();
            }
            if (this.PozycjeSzczegolowe.P_60 == null)
            {
                wydruk.P_60 = "0";
            }
            else
            {
                wydruk.P_60 = this.PozycjeSzczegolowe.P_60.ToString();
            }
            if (this.PozycjeSzczegolowe.P_61 == null)
            {
                wydruk.P_61 = "0";
            }
            else
            {
                wydruk.P_61 = this.PozycjeSzczegolowe.P_61.ToString();
            }
            if (this.PozycjeSzczegolowe.P_62 == null)
            {
                wydruk.P_62 = "0";
            }
            else
            {
                wydruk.P_62 = this.PozycjeSzczegolowe.P_62.ToString();
            }
            if (this.PozycjeSzczegolowe.P_63 == null)
            {
                wydruk.P_63 = "0";
            }
            else
            {
                wydruk.P_63 = this.PozycjeSzczegolowe.P_63.ToString();
            }
            if (this.PozycjeSzczegolowe.P_64 == null)
            {
                wydruk.P_64 = "0";
            }
            else
            {
                wydruk.P_64 = this.PozycjeSzczegolowe.P_64.ToString();
            }
            if (this.PozycjeSzczegolowe.P_65 == null)
            {
                wydruk.P_65 = "0";
            }
            else
            {
                wydruk.P_65 = this.PozycjeSzczegolowe.P_65.ToString();
            }
            if (this.PozycjeSzczegolowe.P_66 == null)
            {
                wydruk.P_66 = "0";
            }
            else
            {
                wydruk.P_66 = this.PozycjeSzczegolowe.P_66.ToString();
            }
            if (this.PozycjeSzczegolowe.P_67 == null)
            {
                wydruk.P_67 = "0";
            }
            else
            {
                wydruk.P_67 = this.PozycjeSzczegolowe.P_67.ToString();
            }
            if (this.PozycjeSzczegolowe.P_68 == null)
            {
                wydruk.P_68 = "0";
            }
            else
            {
                wydruk.P_68 = this.PozycjeSzczegolowe.P_68.ToString();
            }
            if (this.PozycjeSzczegolowe.P_69 == null)
            {
                wydruk.P_69 = "0";
            }
            else
            {
                wydruk.P_69 = this.PozycjeSzczegolowe.P_69.ToString();
            }
            if (this.PozycjeSzczegolowe.P_70 == null)
            {
                wydruk.P_70 = "0";
            }
            else
            {
                wydruk.P_70 = this.PozycjeSzczegolowe.P_70.ToString();
            }
            if (this.PozycjeSzczegolowe.P_71 == null)
            {
                wydruk.P_71 = "0";
            }
            else
            {
                wydruk.P_71 = this.PozycjeSzczegolowe.P_71.ToString();
            }
            if (this.PozycjeSzczegolowe.P_72 == null)
            {
                wydruk.P_72 = "0";
            }
            else
            {
                wydruk.P_72 = this.PozycjeSzczegolowe.P_72.ToString();
            }
            return wydruk;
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

        public PozycjeSzczegolowe PozycjeSzczegolowe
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

        public DeklaracjaPouczenie Pouczenie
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2014/12/08/1887/")]
    public class TNaglowek
    {

        private TNaglowekKodFormularza kodFormularzaField;

        private sbyte wariantFormularzaField;

        private TNaglowekCelZlozenia celZlozeniaField;

        private string rokField;

        private TKodUS kodUrzeduField;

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

        public TNaglowekCelZlozenia CelZlozenia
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

        public TKodUS KodUrzedu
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2014/12/08/1887/")]
    public class TNaglowekKodFormularza
    {
        private string kodSystemowyField;

        private string kodPodatkuField;

        private string rodzajZobowiazaniaField;

        private string wersjaSchemyField;

        private TKodFormularza1 valueField;

        public TNaglowekKodFormularza()
        {
            this.kodSystemowyField = "PIT-11 (20)";
            this.kodPodatkuField = "PIT";
            this.rodzajZobowiazaniaField = "Z";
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
        public string kodPodatku
        {
            get
            {
                return this.kodPodatkuField;
            }
            set
            {
                this.kodPodatkuField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
        public string rodzajZobowiazania
        {
            get
            {
                return this.rodzajZobowiazaniaField;
            }
            set
            {
                this.rodzajZobowiazaniaField = value;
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
        public TKodFormularza1 Value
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2014/12/08/1887/")]
    public class TNaglowekCelZlozenia
    {

        private string pozField;

        private sbyte valueField;

        public TNaglowekCelZlozenia()
        {
            this.pozField = "P_6";
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string poz
        {
            get
            {
                return this.pozField;
            }
            set
            {
                this.pozField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public sbyte Value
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://briletec.gov.pl/wzor/2014/12/08/1887/")]
    public class DeklaracjaPodmiot1 : TPodmiotDowolnyBezAdresu2
    {

        private string rolaField;

        public DeklaracjaPodmiot1()
        {
            this.rolaField = "Płatnik";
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
}
