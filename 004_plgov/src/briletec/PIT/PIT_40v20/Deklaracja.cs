using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using pl.gov.strukturydanych.Dziedzinowe;

namespace pl.gov.briletec.PIT.PIT_40v20
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2014/12/12/1921/", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Deklaracja", Namespace="http://briletec.gov.pl/wzor/2014/12/12/1921/", IsNullable=false)]
    public class Deklaracja : DeklaracjaPIT
    {
        public const string KOD_SYSTEMOWY = "PIT-40 (20)";
        
        private TNaglowek naglowekField;
        
        private DeklaracjaPodmiot1 podmiot1Field;
        
        private DeklaracjaPodmiot2 podmiot2Field;

        private PozycjeSzczegolowe pozycjeSzczegoloweField;
        
        private DeklaracjaPouczenie pouczenieField;
        
        private DeklaracjaZalaczniki zalacznikiField;

        public Deklaracja() : base()
        {
            _reportName = DeklaracjaPIT.DefaultReportsNamespace + ".rap_Pit40(20).rdlc";
            _pitNumer = DeklaracjaPIT_Numer.PIT_40;
            // dodaj schemat
            this.XmlShemaNamespaces.Add(new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2014/12/12/1921/", DeklaracjaBase.DefaultXSDNamespace + ".PIT-40(20).xsd"));
            AddSchemaStrukturyDanych();

        }
        
        [System.Xml.Serialization.XmlIgnore]
        public override string KodSystemowy
        {
            get { return KOD_SYSTEMOWY; }

        }

        public override bool LoadData(DataTable dt)
        {
            try
            {
            List<DeklaracjaPozycjaSzczegolowa> poz = DeklaracjaPozycjaSzczegolowa.Parse(dt.CreateDataReader());
            Naglowek = new TNaglowek();
            Naglowek.KodFormularza = new TNaglowekKodFormularza();
            Naglowek.KodFormularza.kodPodatku = "PIT";
            Naglowek.KodFormularza.kodSystemowy = Deklaracja.KOD_SYSTEMOWY;
            Naglowek.KodFormularza.rodzajZobowiazania = "Z";
            Naglowek.KodFormularza.Value = TKodFormularza1.PIT40;
            Naglowek.KodFormularza.wersjaSchemy = "1-0E";

            pl.gov.briletec.PIT.PIT_40v20.TIdentyfikatorOsobyFizycznej2 firmaTosoba = new pl.gov.briletec.PIT.PIT_40v20.TIdentyfikatorOsobyFizycznej2();
            pl.gov.briletec.PIT.PIT_40v20.TIdentyfikatorOsobyNiefizycznej firmaPodmiot = new pl.gov.briletec.PIT.PIT_40v20.TIdentyfikatorOsobyNiefizycznej();
            Podmiot2 = new DeklaracjaPodmiot2();
            Podmiot2.AdresZamieszkania = new TOsobaFizyczna1AdresZamieszkania();
            TAdresPolski AdresZam = new TAdresPolski();
            Podmiot2.AdresZamieszkania.Item = AdresZam;
            Podmiot2.OsobaFizyczna = new TIdentyfikatorOsobyFizycznej1();

            this.PozycjeSzczegolowe = new PozycjeSzczegolowe();

            foreach (DeklaracjaPozycjaSzczegolowa item in poz)
            {
                switch (item.Name)
                {
                    case "P01":
                        firmaTosoba.NIP = item.Text;
                        firmaPodmiot.NIP = item.Text;
                        break;
                    case "P04":
                        Naglowek.Rok = item.Text;
                        break;
                    case "P05":
                        Naglowek.KodUrzedu = (TKodUS)(Enum.Parse(typeof(TKodUS), "Item" + item.Text));
                        break;
                    case "P06":
                        Naglowek.CelZlozenia = new TNaglowekCelZlozenia();
                        Naglowek.CelZlozenia.Value = item.Sbyte;
                        break;
                    case "P07":
                        Podmiot1 = new DeklaracjaPodmiot1();
                        if (item.Text == "1") Podmiot1.Item = firmaPodmiot;
                        else if (item.Text == "2") Podmiot1.Item = firmaTosoba;
                        break;
                    case "P08_1":
                        firmaPodmiot.PelnaNazwa = item.Text;
                        firmaTosoba.Nazwisko = item.Text;
                        break;
                    case "P08_2":
                        firmaPodmiot.REGON = item.Text;
                        firmaTosoba.ImiePierwsze = item.Text;
                        break;
                    case "P08_3":
                        firmaTosoba.DataUrodzenia = item.DateTime;
                        break;
                    case "P09_1":
                        Podmiot2.OsobaFizyczna.ItemElementName = ItemChoiceType.NIP;
                        Podmiot2.OsobaFizyczna.Item = item.Text;
                        break;
                    case "P09_2":
                        Podmiot2.OsobaFizyczna.ItemElementName = ItemChoiceType.PESEL;
                        Podmiot2.OsobaFizyczna.Item = item.Text;
                        break;
                    case "P10":
                        Podmiot2.OsobaFizyczna.DataUrodzenia = item.DateTime;
                        break;
                    case "P11":
                        Podmiot2.OsobaFizyczna.Nazwisko = item.Text;
                        break;
                    case "P12":
                        Podmiot2.OsobaFizyczna.ImiePierwsze = item.Text;
                        break;
                    case "P13":
                        AdresZam.KodKraju = (TKodKraju)(Enum.Parse(typeof(TKodKraju), item.Text));
                        break;
                    case "P14":
                        AdresZam.Wojewodztwo = item.Text;
                        break;
                    case "P15":
                        AdresZam.Powiat = item.Text;
                        break;
                    case "P16":
                        AdresZam.Gmina = item.Text;
                        break;
                    case "P17":
                        AdresZam.Ulica = item.Text;
                        break;
                    case "P18":
                        AdresZam.NrDomu = item.Text;
                        break;
                    case "P19":
                        AdresZam.NrLokalu = item.Text;
                        break;
                    case "P20":
                        AdresZam.Miejscowosc = item.Text;
                        break;
                    case "P21":
                        AdresZam.KodPocztowy = item.Text;
                        break;
                    case "P22":
                        AdresZam.Poczta = item.Text;
                        break;
                    case "P23":
                        PozycjeSzczegolowe.P_23 = item.Sbyte;
                        break;
                    case "P24":
                        PozycjeSzczegolowe.P_24 = item.Sbyte;
                        break;
                    case "P25":
                        PozycjeSzczegolowe.P_25 = item.Decimal;
                        break;
                    case "P26":
                        PozycjeSzczegolowe.P_26 = item.Decimal;
                        break;
                    case "P27":
                        PozycjeSzczegolowe.P_27 = item.Decimal;
                        break;
                    case "P28":
                        PozycjeSzczegolowe.P_28 = item.Text;
                        break;
                    case "P29":
                        PozycjeSzczegolowe.P_29 = item.Decimal;
                        break;
                    case "P30":
                        PozycjeSzczegolowe.P_30 = item.Decimal;
                        break;
                    case "P31":
                        PozycjeSzczegolowe.P_31 = item.Decimal;
                        break;
                    case "P32":
                        PozycjeSzczegolowe.P_32 = item.Decimal;
                        break;
                    case "P33":
                        PozycjeSzczegolowe.P_33 = item.Text;
                        break;
                    case "P34":
                        PozycjeSzczegolowe.P_34 = item.Decimal;
                        break;
                    case "P35":
                        PozycjeSzczegolowe.P_35 = item.Decimal;
                        break;
                    case "P36":
                        PozycjeSzczegolowe.P_36 = item.Text;
                        break;
                    case "P37":
                        PozycjeSzczegolowe.P_37 = item.Decimal;
                        break;
                    case "P38":
                        PozycjeSzczegolowe.P_38 = item.Decimal;
                        break;
                    case "P39":
                        PozycjeSzczegolowe.P_39 = item.Text;
                        break;
                    case "P40":
                        PozycjeSzczegolowe.P_40 = item.Decimal;
                        break;
                    case "P41":
                        PozycjeSzczegolowe.P_41 = item.Decimal;
                        break;
                    case "P42":
                        PozycjeSzczegolowe.P_42 = item.Decimal;
                        break;
                    case "P43":
                        PozycjeSzczegolowe.P_43 = item.Text;
                        break;
                    case "P44":
                        PozycjeSzczegolowe.P_44 = item.Decimal;
                        break;
                    case "P45":
                        PozycjeSzczegolowe.P_45 = item.Decimal;
                        break;
                    case "P46":
                        PozycjeSzczegolowe.P_46 = item.Text;
                        break;
                    case "P47":
                        PozycjeSzczegolowe.P_47 = item.Decimal;
                        break;
                    case "P48":
                        PozycjeSzczegolowe.P_48 = item.Decimal;
                        break;
                    case "P49":
                        PozycjeSzczegolowe.P_49 = item.Decimal;
                        break;
                    case "P50":
                        PozycjeSzczegolowe.P_50 = item.Decimal;
                        break;
                    case "P51":
                        PozycjeSzczegolowe.P_51 = item.Decimal;
                        break;
                    case "P52":
                        PozycjeSzczegolowe.P_52 = item.Text;
                        break;
                    case "P53":
                        PozycjeSzczegolowe.P_53 = item.Decimal;
                        break;
                    case "P54":
                        PozycjeSzczegolowe.P_54 = item.Decimal;
                        break;
                    case "P55":
                        PozycjeSzczegolowe.P_55 = item.Decimal;
                        break;
                    case "P56":
                        PozycjeSzczegolowe.P_56 = item.Text;
                        break;
                    case "P57":
                        PozycjeSzczegolowe.P_57 = item.Decimal;
                        break;
                    case "P58":
                        PozycjeSzczegolowe.P_58 = item.Decimal;
                        break;
                    case "P59":
                        PozycjeSzczegolowe.P_59 = item.Decimal;
                        break;
                    case "P60":
                        PozycjeSzczegolowe.P_60 = item.Text;
                        break;
                    case "P61":
                        PozycjeSzczegolowe.P_61 = item.Decimal;
                        break;
                    case "P62":
                        PozycjeSzczegolowe.P_62 = item.Text;
                        break;
                    case "P63":
                        PozycjeSzczegolowe.P_63 = item.Decimal;
                        break;
                    case "P64":
                        PozycjeSzczegolowe.P_64 = item.Decimal;
                        break;
                    case "P65":
                        PozycjeSzczegolowe.P_65 = item.Decimal;
                        break;
                    case "P66":
                        PozycjeSzczegolowe.P_66 = item.Decimal;
                        break;
                    case "P67":
                        PozycjeSzczegolowe.P_67 = item.Decimal;
                        break;
                    case "P68":
                        PozycjeSzczegolowe.P_68 = item.Decimal;
                        break;
                    case "P69":
                        PozycjeSzczegolowe.P_69 = item.Text;
                        break;
                    case "P70":
                        PozycjeSzczegolowe.P_70 = item.Decimal;
                        break;
                    case "P71":
                        PozycjeSzczegolowe.P_71 = item.Text;
                        break;
                    case "P72":
                        PozycjeSzczegolowe.Item = item.Text;                        
                        PozycjeSzczegolowe.ItemElementName = ItemChoiceType1.P_72;
                        break;
                    case "P73":
                        PozycjeSzczegolowe.Item = item.Text;
                        PozycjeSzczegolowe.ItemElementName = ItemChoiceType1.P_73;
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
        
        public override DataRow Wydruk(pl.gov.eDeklaracje.ds_pit dataSet)
        {
            pl.gov.eDeklaracje.ds_pit.T1Row wiersz = dataSet.T1.NewT1Row();

            wiersz.KodFormularza = this.Naglowek.KodFormularza.kodSystemowy.ToString();
            wiersz.WariantFormularza = this.Naglowek.WariantFormularza.ToString();
            wiersz.Rok = this.Naglowek.Rok;
            wiersz.Pouczenie = this.Pouczenie.ToString();

            wiersz.CelZlozenia = this.Naglowek.CelZlozenia.Value.ToString();

            TIdentyfikatorOsobyFizycznej2 firmaTosoba = new TIdentyfikatorOsobyFizycznej2();
            TIdentyfikatorOsobyNiefizycznej firmaPodmiot = new TIdentyfikatorOsobyNiefizycznej();
            if (this.Podmiot1.Item is TIdentyfikatorOsobyFizycznej2)
            {
                firmaTosoba = (this.Podmiot1.Item) as TIdentyfikatorOsobyFizycznej2;
                wiersz.PlatnikNIP = firmaTosoba.NIP;
                wiersz.PlatnikREGON = "";
                wiersz.PlatnikPelnaNazwa = "";
                wiersz.PlatnikRodzaj = "of";
            }
            if (this.Podmiot1.Item is TIdentyfikatorOsobyNiefizycznej)
            {
                firmaPodmiot = (this.Podmiot1.Item) as TIdentyfikatorOsobyNiefizycznej;
                wiersz.PlatnikNIP = firmaPodmiot.NIP;
                wiersz.PlatnikPelnaNazwa = firmaPodmiot.PelnaNazwa;
                wiersz.PlatnikREGON = firmaPodmiot.REGON;
                wiersz.PlatnikRodzaj = "on";
            }
            if (this.Podmiot2.OsobaFizyczna.ItemElementName == ItemChoiceType.NIP)
            {
                wiersz.PoNIP = this.Podmiot2.OsobaFizyczna.Item;
                wiersz.PoPESEL = "";
            }
            else if (this.Podmiot2.OsobaFizyczna.ItemElementName == ItemChoiceType.PESEL)
            {
                wiersz.PoNIP = "";
                wiersz.PoPESEL = this.Podmiot2.OsobaFizyczna.Item;
            }

            wiersz.PoDataUrodzenia = this.Podmiot2.OsobaFizyczna.DataUrodzenia;
            wiersz.PoImiePierwsze = this.Podmiot2.OsobaFizyczna.ImiePierwsze;
            wiersz.PoNazwisko = this.Podmiot2.OsobaFizyczna.Nazwisko;
            TAdresPolski AdresZam = new TAdresPolski();
            if (this.Podmiot2.AdresZamieszkania.Item is TAdresPolski)
            {
                AdresZam = (this.Podmiot2.AdresZamieszkania.Item as TAdresPolski);
                wiersz.PoGmina = AdresZam.Gmina;
                wiersz.PoKodKraju = AdresZam.KodKraju.ToString();
                wiersz.PoKodPocztowy = AdresZam.KodPocztowy;
                wiersz.PoMiejscowosc = AdresZam.Miejscowosc;
                wiersz.PoNrDomu = AdresZam.NrDomu;
                wiersz.PoNrLokalu = AdresZam.NrLokalu;
                wiersz.PoPoczta = AdresZam.Poczta;
                wiersz.PoPowiat = AdresZam.Powiat;
                wiersz.PoUlica = AdresZam.Ulica;
                wiersz.PoWojewodztwo = AdresZam.Wojewodztwo;
            }
           
            #region Wartości pozycji szczegółowych
            wiersz.P_23 = this.PozycjeSzczegolowe.P_23.ToString();
            
            wiersz.P_24 = this.PozycjeSzczegolowe.P_24.ToString();
            wiersz.P_25 = this.PozycjeSzczegolowe.P_25.ToString();
            wiersz.P_26 = this.PozycjeSzczegolowe.P_26.ToString();
            wiersz.P_27 = this.PozycjeSzczegolowe.P_27.ToString();
            if (this.PozycjeSzczegolowe.P_28 == null)
            {
                wiersz.P_28 = "0";
            }
            else wiersz.P_28 = this.PozycjeSzczegolowe.P_28.ToString();
            wiersz.P_29 = this.PozycjeSzczegolowe.P_29.ToString();
            wiersz.P_30 = this.PozycjeSzczegolowe.P_30.ToString();
            wiersz.P_31 = this.PozycjeSzczegolowe.P_31.ToString();
            wiersz.P_32 = this.PozycjeSzczegolowe.P_32.ToString();
            if (this.PozycjeSzczegolowe.P_33 == null)
            {
                wiersz.P_33 = "0";
            }
            else wiersz.P_33 = this.PozycjeSzczegolowe.P_33.ToString();
            wiersz.P_34 = this.PozycjeSzczegolowe.P_34.ToString();
            wiersz.P_35 = this.PozycjeSzczegolowe.P_35.ToString();
            if (this.PozycjeSzczegolowe.P_36 == null)
            {
                wiersz.P_36 = "0";
            }
            else wiersz.P_36 = this.PozycjeSzczegolowe.P_36.ToString();
            wiersz.P_37 = this.PozycjeSzczegolowe.P_37.ToString();
            wiersz.P_38 = this.PozycjeSzczegolowe.P_38.ToString();
            if (this.PozycjeSzczegolowe.P_39 == null)
            {
                wiersz.P_39 = "0";
            }
            else wiersz.P_39 = this.PozycjeSzczegolowe.P_39.ToString();
            wiersz.P_40 = this.PozycjeSzczegolowe.P_40.ToString();
            wiersz.P_41 = this.PozycjeSzczegolowe.P_41.ToString();
            wiersz.P_42 = this.PozycjeSzczegolowe.P_42.ToString();
            if (this.PozycjeSzczegolowe.P_43 == null)
            {
                wiersz.P_43 = "0";
            }
            else wiersz.P_43 = this.PozycjeSzczegolowe.P_43.ToString();
            wiersz.P_44 = this.PozycjeSzczegolowe.P_44.ToString();
            wiersz.P_45 = this.PozycjeSzczegolowe.P_45.ToString();
            if (this.PozycjeSzczegolowe.P_46 == null)
            {
                wiersz.P_46 = "0";
            }
            else wiersz.P_46 = this.PozycjeSzczegolowe.P_46.ToString();
            wiersz.P_47 = this.PozycjeSzczegolowe.P_47.ToString();
            wiersz.P_48 = this.PozycjeSzczegolowe.P_48.ToString();
            wiersz.P_49 = this.PozycjeSzczegolowe.P_49.ToString();
            wiersz.P_50 = this.PozycjeSzczegolowe.P_50.ToString();
            wiersz.P_51 = this.PozycjeSzczegolowe.P_51.ToString();
            if (this.PozycjeSzczegolowe.P_52 == null)
            {
                wiersz.P_52 = "0";
            }
            else wiersz.P_52 = this.PozycjeSzczegolowe.P_52.ToString();
            wiersz.P_53 = this.PozycjeSzczegolowe.P_53.ToString();
            wiersz.P_54 = this.PozycjeSzczegolowe.P_54.ToString();
            wiersz.P_55 = this.PozycjeSzczegolowe.P_55.ToString();
            if (this.PozycjeSzczegolowe.P_56 == null)
            {
                wiersz.P_56 = "0";
            }
            else wiersz.P_56 = this.PozycjeSzczegolowe.P_56.ToString();
            wiersz.P_57 = this.PozycjeSzczegolowe.P_57.ToString();
            wiersz.P_58 = this.PozycjeSzczegolowe.P_58.ToString();
            wiersz.P_59 = this.PozycjeSzczegolowe.P_59.ToString();
            if (this.PozycjeSzczegolowe.P_60 == null)
            {
                wiersz.P_60 = "0";
            }
            else wiersz.P_60 = this.PozycjeSzczegolowe.P_60.ToString();
            wiersz.P_61 = this.PozycjeSzczegolowe.P_61.ToString();
            if (this.PozycjeSzczegolowe.P_62 == null)
            {
                wiersz.P_62 = "0";
            }
            else wiersz.P_62 = this.PozycjeSzczegolowe.P_62.ToString();
            wiersz.P_63 = this.PozycjeSzczegolowe.P_63.ToString();
            wiersz.P_64 = this.PozycjeSzczegolowe.P_64.ToString();
            wiersz.P_65 = this.PozycjeSzczegolowe.P_65.ToString();
            wiersz.P_66 = this.PozycjeSzczegolowe.P_66.ToString();
            wiersz.P_67 = this.PozycjeSzczegolowe.P_67.ToString();
            wiersz.P_68 = this.PozycjeSzczegolowe.P_68.ToString();
            if (this.PozycjeSzczegolowe.P_69 == null)
            {
                wiersz.P_69 = "0";
            }
            else wiersz.P_69 = this.PozycjeSzczegolowe.P_69.ToString();
            wiersz.P_70 = this.PozycjeSzczegolowe.P_70.ToString();
            if (this.PozycjeSzczegolowe.P_71 == null)
            {
                wiersz.P_71 = "0";
            }
            else wiersz.P_71 = this.PozycjeSzczegolowe.P_71.ToString();
            if (this.PozycjeSzczegolowe.ItemElementName == ItemChoiceType1.P_72 && this.PozycjeSzczegolowe.Item != null)
            {
                wiersz.P_72 = this.PozycjeSzczegolowe.Item.ToString();
            }
            else wiersz.P_72 = "0";
            if (this.PozycjeSzczegolowe.ItemElementName == ItemChoiceType1.P_73 && this.PozycjeSzczegolowe.Item != null)
            {
                wiersz.P_73 = this.PozycjeSzczegolowe.Item.ToString();
            }
            else wiersz.P_73 = "0";

            #endregion
                       

            return wiersz;
            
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
}
