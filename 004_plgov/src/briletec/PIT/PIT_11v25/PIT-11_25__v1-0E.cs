using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using pl.gov.briletec.StrukturyDanych_v5;
using pl.gov.eDeklaracje;

namespace pl.gov.briletec.PIT.PIT_11v25 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://briletec.gov.pl/wzor/2019/12/19/8981/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://briletec.gov.pl/wzor/2019/12/19/8981/", IsNullable = false)]
    public class Deklaracja : DeklaracjaPIT {
      public const string KOD_SYSTEMOWY = "PIT-11 (25)";
      public const string WERSJA_SCHEMY = "1-0E";

      private TNaglowek naglowekField;

      private DeklaracjaPodmiot1 podmiot1Field;

      private DeklaracjaPodmiot2 podmiot2Field;

      private PozycjeSzczegolowe pozycjeSzczegoloweField;

      private decimal pouczenieField;

      private DeklaracjaZalaczniki zalacznikiField;

      [XmlIgnore()]
      public override string KodSystemowy {get {return KOD_SYSTEMOWY;}}

      public override bool LoadData(DataTable dt)
      { 
		   try
		   {
              List<DeklaracjaBase.DeklaracjaPozycjaSzczegolowa> pola = DeklaracjaBase.DeklaracjaPozycjaSzczegolowa.Parse(dt.CreateDataReader());
              this.Naglowek = new TNaglowek();
			     this.Naglowek.KodFormularza = new TNaglowekKodFormularza();
			     this.Naglowek.WariantFormularza = 25;
              this.Pouczenie = 1M;
              pl.gov.briletec.StrukturyDanych_v5.TIdentyfikatorOsobyFizycznej1 _id = new pl.gov.briletec.StrukturyDanych_v5.TIdentyfikatorOsobyFizycznej1();
              TIdentyfikatorOsobyNiefizycznej _podmiotb = new TIdentyfikatorOsobyNiefizycznej();
				  DeklaracjaPodmiot2 p2 = new DeklaracjaPodmiot2();
			     this.Podmiot2 = p2;
			     this.Podmiot2.OsobaFizyczna = new DeklaracjaPodmiot2OsobaFizyczna();
			     this.PozycjeSzczegolowe = new PozycjeSzczegolowe();
              foreach (var p in pola)
              {
                 switch (p.Name)
                 {
                    case "P01": _id.Item = p.Text; _id.ItemElementName = pl.gov.briletec.StrukturyDanych_v5.ItemChoiceType.NIP; _podmiotb.NIP = p.Text; break;
				        case "P04": this.Naglowek.Rok = p.Text; break;
				        case "P05": this.PozycjeSzczegolowe.P_5 = p.Text; break;
                    case "P06": this.Naglowek.KodUrzedu = (pl.gov.briletec.StrukturyDanych_v5.TKodUS)Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v5.TKodUS), "Item"+p.Text); break;
                    case "P07": this.Naglowek.CelZlozenia = new TNaglowekCelZlozenia(); this.Naglowek.CelZlozenia.Value = p.Sbyte; break;
				        case "P08": this.Podmiot1 = new DeklaracjaPodmiot1();
                                    if (p.Text=="1") this.Podmiot1.Item = _podmiotb;
                                    else if (p.Text=="2") this.Podmiot1.Item = _id;
                                    break;
				        case "P09": _podmiotb.PelnaNazwa = p.Text; break;
				        case "P10_1": _id.Nazwisko = p.Text; break;
                    case "P10_2": _id.ImiePierwsze = p.Text; break;
				        case "P10_3": _id.DataUrodzenia = p.DateTime; break;
				        case "P11": this.PozycjeSzczegolowe.P_11 = p.Sbyte; break;
                    case "P12_1": p2.OsobaFizyczna.ItemElementName = pl.gov.briletec.StrukturyDanych_v5.ItemChoiceType.NIP; p2.OsobaFizyczna.Item = p.Text; break;
                    case "P12_2": p2.OsobaFizyczna.ItemElementName = pl.gov.briletec.StrukturyDanych_v5.ItemChoiceType.PESEL; p2.OsobaFizyczna.Item = p.Text; break;
                    case "P13": if (!p.IsNULL) { p2.OsobaFizyczna.NrId = new DeklaracjaPodmiot2OsobaFizycznaNrId(); p2.OsobaFizyczna.NrId.Value = p.Text; }; break;
                    case "P14": if (!p.IsNULL) { p2.OsobaFizyczna.RodzajNrId = new DeklaracjaPodmiot2OsobaFizycznaRodzajNrId(); p2.OsobaFizyczna.RodzajNrId.Value = p.Sbyte; }; break;
                    case "P15": if (!p.IsNULL) { p2.OsobaFizyczna.KodKrajuWydania = new DeklaracjaPodmiot2OsobaFizycznaKodKrajuWydania(); p2.OsobaFizyczna.KodKrajuWydania.Value = (TKodKrajuWydania)Enum.Parse(typeof(TKodKrajuWydania),p.Text); }; break;
				        case "P16": p2.OsobaFizyczna.Nazwisko = p.Text; break;
				        case "P17": p2.OsobaFizyczna.ImiePierwsze = p.Text; break;
                    case "P18": p2.OsobaFizyczna.DataUrodzenia = p.DateTime; break;
                    case "P19": if (p2.AdresZamieszkania==null) p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                                p2.AdresZamieszkania.KodKraju = new DeklaracjaPodmiot2AdresZamieszkaniaKodKraju();
                                p2.AdresZamieszkania.KodKraju.Value = (TKodKrajuWydania)Enum.Parse(typeof(TKodKrajuWydania), p.Text);
                                break;
                    case "P20": if (p2.AdresZamieszkania==null) p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                                p2.AdresZamieszkania.Wojewodztwo = p.Text;
                                break;
                    case "P21": if (p2.AdresZamieszkania==null) p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                                p2.AdresZamieszkania.Powiat = p.Text;
                                break;
                    case "P22": if (p2.AdresZamieszkania==null) p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                                p2.AdresZamieszkania.Gmina = p.Text;
                                break;
                    case "P23": if (!String.IsNullOrEmpty(p.Text)) { 
                                    if (p2.AdresZamieszkania==null) p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                                    p2.AdresZamieszkania.Ulica = new DeklaracjaPodmiot2AdresZamieszkaniaUlica();
                                    p2.AdresZamieszkania.Ulica.Value = p.Text;
                                }
                                break;
                    case "P24": if (!String.IsNullOrEmpty(p.Text)) {
                                    if (p2.AdresZamieszkania==null) p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                                    p2.AdresZamieszkania.NrDomu = new DeklaracjaPodmiot2AdresZamieszkaniaNrDomu();
                                    p2.AdresZamieszkania.NrDomu.Value = p.Text;
                                }
                                break;
                    case "P25": if (!String.IsNullOrEmpty(p.Text)) {
                                    if (p2.AdresZamieszkania==null) p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                                    p2.AdresZamieszkania.NrLokalu = new DeklaracjaPodmiot2AdresZamieszkaniaNrLokalu();
                                    p2.AdresZamieszkania.NrLokalu.Value = p.Text;
                                }
                                break;
                    case "P26": if (!String.IsNullOrEmpty(p.Text)) {
                                    if (p2.AdresZamieszkania==null) p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                                    p2.AdresZamieszkania.Miejscowosc = new DeklaracjaPodmiot2AdresZamieszkaniaMiejscowosc();
                                    p2.AdresZamieszkania.Miejscowosc.Value = p.Text;
                                }
                                break;
                    case "P27": if (!String.IsNullOrEmpty(p.Text)) {
                                    if (p2.AdresZamieszkania==null) p2.AdresZamieszkania = new DeklaracjaPodmiot2AdresZamieszkania();
                                    p2.AdresZamieszkania.KodPocztowy = new DeklaracjaPodmiot2AdresZamieszkaniaKodPocztowy();
                                    p2.AdresZamieszkania.KodPocztowy.Value = p.Text;
                                }
                                break;
				        case "P28": this.PozycjeSzczegolowe.P_28 = p.Sbyte; this.PozycjeSzczegolowe.P_28Specified=true; break;
				        case "P29": this.PozycjeSzczegolowe.P_29 = p.DecimalOrNull; break;
				        case "P30": this.PozycjeSzczegolowe.P_30 = p.Decimal; this.PozycjeSzczegolowe.P_30Specified=true; break;
				        case "P31": this.PozycjeSzczegolowe.P_31 = p.DecimalOrNull; break;
				        case "P32": this.PozycjeSzczegolowe.P_32 = p.Decimal; this.PozycjeSzczegolowe.P_32Specified=true; break;
				        case "P33": this.PozycjeSzczegolowe.P_33 = p.Text; break;
				        case "P34": this.PozycjeSzczegolowe.P_34 = p.DecimalOrNull; break;
				        case "P35": this.PozycjeSzczegolowe.P_35 = p.DecimalOrNull; break;
				        case "P36": this.PozycjeSzczegolowe.P_36 = p.DecimalOrNull; break;
				        case "P37": this.PozycjeSzczegolowe.P_37 = p.Decimal; this.PozycjeSzczegolowe.P_37Specified=true; break;
				        case "P38": this.PozycjeSzczegolowe.P_38 = p.DecimalOrNull; break;
				        case "P39": this.PozycjeSzczegolowe.P_39 = p.Decimal; this.PozycjeSzczegolowe.P_39Specified=true; break;
				        case "P40": this.PozycjeSzczegolowe.P_40 = p.Text; break;
				        case "P41": this.PozycjeSzczegolowe.P_41 = p.DecimalOrNull; break;
				        case "P42": this.PozycjeSzczegolowe.P_42 = p.DecimalOrNull; break;
				        case "P43": this.PozycjeSzczegolowe.P_43 = p.DecimalOrNull; break;
				        case "P44": this.PozycjeSzczegolowe.P_44 = p.DecimalOrNull; break;
				        case "P45": this.PozycjeSzczegolowe.P_45 = p.Decimal; this.PozycjeSzczegolowe.P_45Specified=true; break;
				        case "P46": this.PozycjeSzczegolowe.P_46 = p.Text; break;
				        case "P47": this.PozycjeSzczegolowe.P_47 = p.DecimalOrNull; break;
				        case "P48": this.PozycjeSzczegolowe.P_48 = p.Decimal; this.PozycjeSzczegolowe.P_48Specified=true; break;
				        case "P49": this.PozycjeSzczegolowe.P_49 = p.DecimalOrNull; break;
				        case "P50": this.PozycjeSzczegolowe.P_50 = p.Text; break;
				        case "P51": this.PozycjeSzczegolowe.P_51 = p.DecimalOrNull; break;
				        case "P52": this.PozycjeSzczegolowe.P_52 = p.Decimal; this.PozycjeSzczegolowe.P_52Specified=true; break;
				        case "P53": this.PozycjeSzczegolowe.P_53 = p.DecimalOrNull; break;
				        case "P54": this.PozycjeSzczegolowe.P_54 = p.Text; break;
				        case "P55": this.PozycjeSzczegolowe.P_55 = p.DecimalOrNull; break;
				        case "P56": this.PozycjeSzczegolowe.P_56 = p.Decimal; this.PozycjeSzczegolowe.P_56Specified=true; break;
				        case "P57": this.PozycjeSzczegolowe.P_57 = p.DecimalOrNull; break;
				        case "P58": this.PozycjeSzczegolowe.P_58 = p.Text; break;
				        case "P59": this.PozycjeSzczegolowe.P_59 = p.DecimalOrNull; break;
				        case "P60": this.PozycjeSzczegolowe.P_60 = p.DecimalOrNull; break;
				        case "P61": this.PozycjeSzczegolowe.P_61 = p.Text; break;
				        case "P62": this.PozycjeSzczegolowe.P_62 = p.DecimalOrNull; break;
				        case "P63": this.PozycjeSzczegolowe.P_63 = p.DecimalOrNull; break;
				        case "P64": this.PozycjeSzczegolowe.P_64 = p.DecimalOrNull; break;
				        case "P65": this.PozycjeSzczegolowe.P_65 = p.Decimal; this.PozycjeSzczegolowe.P_65Specified=true; break;
				        case "P66": this.PozycjeSzczegolowe.P_66 = p.DecimalOrNull; break;
				        case "P67": this.PozycjeSzczegolowe.P_67 = p.Decimal; this.PozycjeSzczegolowe.P_67Specified=true; break;
				        case "P68": this.PozycjeSzczegolowe.P_68 = p.Text; break;
				        case "P69": this.PozycjeSzczegolowe.P_69 = p.Decimal; this.PozycjeSzczegolowe.P_69Specified=true; break;
				        case "P70": this.PozycjeSzczegolowe.P_70 = p.Decimal; this.PozycjeSzczegolowe.P_70Specified=true; break;
				        case "P71": this.PozycjeSzczegolowe.P_71 = p.Decimal; this.PozycjeSzczegolowe.P_71Specified=true; break;
				        case "P72": this.PozycjeSzczegolowe.P_72 = p.Decimal; this.PozycjeSzczegolowe.P_72Specified=true; break;
				        case "P73": this.PozycjeSzczegolowe.P_73 = p.Decimal; this.PozycjeSzczegolowe.P_73Specified=true; break;
				        case "P74": this.PozycjeSzczegolowe.P_74 = p.Decimal; this.PozycjeSzczegolowe.P_74Specified=true; break;
				        case "P75": this.PozycjeSzczegolowe.P_75 = p.Decimal; this.PozycjeSzczegolowe.P_75Specified=true; break;
				        case "P76": this.PozycjeSzczegolowe.P_76 = p.TextOrNull; break;
				        case "P77": this.PozycjeSzczegolowe.P_77 = p.DecimalOrNull; break;
				        case "P78": this.PozycjeSzczegolowe.P_78 = p.TextOrNull; break;
				        case "P79": this.PozycjeSzczegolowe.P_79 = p.DecimalOrNull; break;
				        case "P80": this.PozycjeSzczegolowe.P_80 = p.TextOrNull; break;
				        case "P81": this.PozycjeSzczegolowe.P_81 = p.DecimalOrNull; break;
				        case "P82": this.PozycjeSzczegolowe.P_82 = p.DecimalOrNull; break;
				        case "P83": this.PozycjeSzczegolowe.P_83 = p.Decimal; this.PozycjeSzczegolowe.P_83Specified=true; break;
				        case "P84": this.PozycjeSzczegolowe.P_84 = p.Decimal; this.PozycjeSzczegolowe.P_84Specified=true; break;
				        case "P85": this.PozycjeSzczegolowe.P_85 = p.Decimal; this.PozycjeSzczegolowe.P_85Specified=true; break;
				        case "P86": this.PozycjeSzczegolowe.P_86 = p.DecimalOrNull; break;
				        case "P87": this.PozycjeSzczegolowe.P_87 = p.Decimal; this.PozycjeSzczegolowe.P_87Specified=true; break;
				        case "P88": this.PozycjeSzczegolowe.P_88 = p.Decimal; this.PozycjeSzczegolowe.P_88Specified=true; break;
				        case "P89": this.PozycjeSzczegolowe.P_89 = p.Sbyte; break;
				 	}          
              }
              return true;
		   } 
		   catch  
		   {
             return false;
         }  
      }
      public Deklaracja() {
        _reportName = DeklaracjaPIT.DefaultReportsNamespace + ".rap_Pit11(25).rdlc";
        _pitNumer = DeklaracjaPIT_Numer.PIT_11;

        XmlShemaNamespaces.Add(new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2019/12/19/8981/", DefaultXSDNamespace+".PIT-11(25).xsd"));
        XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v5_0E);
      }

      public override System.Data.DataRow Wydruk(ds_pit dataSet) { 
          ds_pit.T1Row t1 = dataSet.T1.NewT1Row();
          t1.KodFormularza = this.Naglowek.KodFormularza.kodSystemowy.ToString(); 
          t1.WariantFormularza = this.Naglowek.WariantFormularza.ToString(); 
          t1.Rok = this.Naglowek.Rok; 
          t1.CelZlozenia = this.Naglowek.CelZlozenia.Value.ToString(); 
          t1.KodUrzedu = this.Naglowek.KodUrzedu.ToString().Replace("Item",""); 
          if (this.Podmiot1.Item is pl.gov.briletec.StrukturyDanych_v5.TIdentyfikatorOsobyFizycznej1) { 
            pl.gov.briletec.StrukturyDanych_v5.TIdentyfikatorOsobyFizycznej1 id = this.Podmiot1.Item as pl.gov.briletec.StrukturyDanych_v5.TIdentyfikatorOsobyFizycznej1; 
            t1.PlatnikREGON = "";
            t1.PlatnikPelnaNazwa = ""; 
            t1.PlatnikDataUrodzenia = id.DataUrodzenia;
            t1.PlatnikImiePierwsze = id.ImiePierwsze; 
            t1.PlatnikNazwisko = id.Nazwisko;
            if (id.ItemElementName == pl.gov.briletec.StrukturyDanych_v5.ItemChoiceType.NIP) t1.PlatnikNIP = id.Item;
            t1.PlatnikRodzaj = "of"; 
          } 
          else if (this.Podmiot1.Item is TIdentyfikatorOsobyNiefizycznej) { 
            TIdentyfikatorOsobyNiefizycznej p = this.Podmiot1.Item as TIdentyfikatorOsobyNiefizycznej;
            t1.PlatnikPelnaNazwa = p.PelnaNazwa; 
            t1.PlatnikNIP = p.NIP; 
            t1.SetPlatnikDataUrodzeniaNull();
            t1.PlatnikImiePierwsze = ""; 
            t1.PlatnikNazwisko = "";
            t1.PlatnikRodzaj = "on";
          }
          if (this.Podmiot2.OsobaFizyczna.ItemElementName == pl.gov.briletec.StrukturyDanych_v5.ItemChoiceType.NIP) {
            t1.PoNIP = this.Podmiot2.OsobaFizyczna.Item; 
            t1.PoPESEL = "";
          }
          else if (this.Podmiot2.OsobaFizyczna.ItemElementName == pl.gov.briletec.StrukturyDanych_v5.ItemChoiceType.PESEL) {
            t1.PoNIP = "";
            t1.PoPESEL = this.Podmiot2.OsobaFizyczna.Item; 
          }
          t1.PoDataUrodzenia = this.Podmiot2.OsobaFizyczna.DataUrodzenia; 
          t1.PoImiePierwsze = this.Podmiot2.OsobaFizyczna.ImiePierwsze; 
          t1.PoNazwisko = this.Podmiot2.OsobaFizyczna.Nazwisko; 
          if (this.Podmiot2.AdresZamieszkania != null) {
                                if (this.Podmiot2.AdresZamieszkania.KodKraju!=null) t1.PoKodKraju = this.Podmiot2.AdresZamieszkania.KodKraju.Value.ToString();
                                t1.PoWojewodztwo = this.Podmiot2.AdresZamieszkania.Wojewodztwo;
                                t1.PoPowiat = this.Podmiot2.AdresZamieszkania.Powiat;
                                t1.PoGmina = this.Podmiot2.AdresZamieszkania.Gmina;
                                if (this.Podmiot2.AdresZamieszkania.Ulica!=null) t1.PoUlica = this.Podmiot2.AdresZamieszkania.Ulica.Value;
                                if (this.Podmiot2.AdresZamieszkania.NrDomu!=null) t1.PoNrDomu = this.Podmiot2.AdresZamieszkania.NrDomu.Value;
                                if (this.Podmiot2.AdresZamieszkania.NrLokalu!=null) t1.PoNrLokalu = this.Podmiot2.AdresZamieszkania.NrLokalu.Value;
                                if (this.Podmiot2.AdresZamieszkania.Miejscowosc!=null) t1.PoMiejscowosc = this.Podmiot2.AdresZamieszkania.Miejscowosc.Value;
                                if (this.Podmiot2.AdresZamieszkania.KodPocztowy!=null) t1.PoKodPocztowy = this.Podmiot2.AdresZamieszkania.KodPocztowy.Value;
                              }
		    t1.PoRezydent = this.PozycjeSzczegolowe.P_11==1;
          if (this.Podmiot2.OsobaFizyczna.NrId!=null) t1.PoZNIP = this.Podmiot2.OsobaFizyczna.NrId.Value;
          if (this.Podmiot2.OsobaFizyczna.RodzajNrId!=null) {
            switch (this.Podmiot2.OsobaFizyczna.RodzajNrId.Value) {
              case 1: t1.PoZNIPRodzaj = "Numer identyfikacyjny TIN"; break;
              case 2: t1.PoZNIPRodzaj = "Numer ubezpieczeniowy"; break;
              case 3: t1.PoZNIPRodzaj = "Paszport"; break;
              case 4: t1.PoZNIPRodzaj = "Urzędowy dokument stwierdzający tożsamość"; break;
              case 8: t1.PoZNIPRodzaj = "Inny rodzaj identyfikacji podatkowej"; break;
              case 9: t1.PoZNIPRodzaj = "Inny dokument potwierdzający tożsamość"; break;
            }
          }
          if (this.Podmiot2.OsobaFizyczna.KodKrajuWydania!=null) t1.PoZNIPKraj = this.Podmiot2.OsobaFizyczna.KodKrajuWydania.Value.ToString();
          t1.P_5 =  this.PozycjeSzczegolowe.P_5;
          if (this.PozycjeSzczegolowe.P_28Specified) t1.P_28 =  this.PozycjeSzczegolowe.P_28.ToString();
          t1.P_29 = this.PozycjeSzczegolowe.P_29; 
          if (this.PozycjeSzczegolowe.P_30Specified) t1.P_30 =  this.PozycjeSzczegolowe.P_30.ToString();
          t1.P_31 = this.PozycjeSzczegolowe.P_31; 
          if (this.PozycjeSzczegolowe.P_32Specified) t1.P_32 =  this.PozycjeSzczegolowe.P_32.ToString();
          t1.P_33 =  this.PozycjeSzczegolowe.P_33; 
          t1.P_34 = this.PozycjeSzczegolowe.P_34; 
          t1.P_35 = this.PozycjeSzczegolowe.P_35; 
          t1.P_36 = this.PozycjeSzczegolowe.P_36; 
          if (this.PozycjeSzczegolowe.P_37Specified) t1.P_37 =  this.PozycjeSzczegolowe.P_37.ToString();
          t1.P_38 = this.PozycjeSzczegolowe.P_38; 
          if (this.PozycjeSzczegolowe.P_39Specified) t1.P_39 =  this.PozycjeSzczegolowe.P_39.ToString();
          t1.P_40 =  this.PozycjeSzczegolowe.P_40; 
          t1.P_41 = this.PozycjeSzczegolowe.P_41; 
          t1.P_42 = this.PozycjeSzczegolowe.P_42; 
          t1.P_43 = this.PozycjeSzczegolowe.P_43; 
          t1.P_44 = this.PozycjeSzczegolowe.P_44; 
          if (this.PozycjeSzczegolowe.P_45Specified) t1.P_45 =  this.PozycjeSzczegolowe.P_45.ToString();
          t1.P_46 =  this.PozycjeSzczegolowe.P_46; 
          t1.P_47 = this.PozycjeSzczegolowe.P_47; 
          if (this.PozycjeSzczegolowe.P_48Specified) t1.P_48 =  this.PozycjeSzczegolowe.P_48.ToString();
          t1.P_49 = this.PozycjeSzczegolowe.P_49; 
          t1.P_50 =  this.PozycjeSzczegolowe.P_50; 
          t1.P_51 = this.PozycjeSzczegolowe.P_51; 
          if (this.PozycjeSzczegolowe.P_52Specified) t1.P_52 =  this.PozycjeSzczegolowe.P_52.ToString();
          t1.P_53 = this.PozycjeSzczegolowe.P_53; 
          t1.P_54 =  this.PozycjeSzczegolowe.P_54; 
          t1.P_55 = this.PozycjeSzczegolowe.P_55; 
          if (this.PozycjeSzczegolowe.P_56Specified) t1.P_56 =  this.PozycjeSzczegolowe.P_56.ToString();
          t1.P_57 = this.PozycjeSzczegolowe.P_57; 
          t1.P_58 =  this.PozycjeSzczegolowe.P_58; 
          t1.P_59 = this.PozycjeSzczegolowe.P_59; 
          t1.P_60 = this.PozycjeSzczegolowe.P_60; 
          t1.P_61 =  this.PozycjeSzczegolowe.P_61; 
          t1.P_62 = this.PozycjeSzczegolowe.P_62; 
          t1.P_63 = this.PozycjeSzczegolowe.P_63; 
          t1.P_64 = this.PozycjeSzczegolowe.P_64; 
          if (this.PozycjeSzczegolowe.P_65Specified) t1.P_65 =  this.PozycjeSzczegolowe.P_65.ToString();
          t1.P_66 = this.PozycjeSzczegolowe.P_66; 
          if (this.PozycjeSzczegolowe.P_67Specified) t1.P_67 =  this.PozycjeSzczegolowe.P_67.ToString();
          t1.P_68 =  this.PozycjeSzczegolowe.P_68; 
          if (this.PozycjeSzczegolowe.P_69Specified) t1.P_69 =  this.PozycjeSzczegolowe.P_69.ToString();
          if (this.PozycjeSzczegolowe.P_70Specified) t1.P_70 =  this.PozycjeSzczegolowe.P_70.ToString();
          if (this.PozycjeSzczegolowe.P_71Specified) t1.P_71 =  this.PozycjeSzczegolowe.P_71.ToString();
          if (this.PozycjeSzczegolowe.P_72Specified) t1.P_72 =  this.PozycjeSzczegolowe.P_72.ToString();
          if (this.PozycjeSzczegolowe.P_73Specified) t1.P_73 =  this.PozycjeSzczegolowe.P_73.ToString();
          if (this.PozycjeSzczegolowe.P_74Specified) t1.P_74 =  this.PozycjeSzczegolowe.P_74.ToString();
          if (this.PozycjeSzczegolowe.P_75Specified) t1.P_75 =  this.PozycjeSzczegolowe.P_75.ToString();
          t1.P_76 =  this.PozycjeSzczegolowe.P_76; 
          t1.P_77 =  this.PozycjeSzczegolowe.P_77;
          t1.P_78 =  this.PozycjeSzczegolowe.P_78; 
          t1.P_79 = this.PozycjeSzczegolowe.P_79; 
          t1.P_80 =  this.PozycjeSzczegolowe.P_80; 
          t1.P_81 = this.PozycjeSzczegolowe.P_81; 
          t1.P_82 = this.PozycjeSzczegolowe.P_82; 
          if (this.PozycjeSzczegolowe.P_83Specified) t1.P_83 =  this.PozycjeSzczegolowe.P_83.ToString();
          if (this.PozycjeSzczegolowe.P_84Specified) t1.P_84 =  this.PozycjeSzczegolowe.P_84.ToString();
          if (this.PozycjeSzczegolowe.P_85Specified) t1.P_85 =  this.PozycjeSzczegolowe.P_85.ToString();
          t1.P_86 = this.PozycjeSzczegolowe.P_86; 
          if (this.PozycjeSzczegolowe.P_87Specified) t1.P_87 =  this.PozycjeSzczegolowe.P_87.ToString();
          if (this.PozycjeSzczegolowe.P_88Specified) t1.P_88 =  this.PozycjeSzczegolowe.P_88.ToString();
          t1.P_89 =  this.PozycjeSzczegolowe.P_89.ToString(); 
          return t1; 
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
		public PozycjeSzczegolowe PozycjeSzczegolowe {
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


	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2019/12/19/8981/")]
	public class TNaglowek {
		
		private TNaglowekKodFormularza kodFormularzaField;
		
		private sbyte wariantFormularzaField;
		
		private TNaglowekCelZlozenia celZlozeniaField;
		
		private string rokField;
		
		private pl.gov.briletec.StrukturyDanych_v5.TKodUS kodUrzeduField;
		
		/// <remarks/>
		public TNaglowekKodFormularza KodFormularza {
			get {
				return this.kodFormularzaField;
			}
			set {
				this.kodFormularzaField = value;
			}
		}
		
		/// <remarks/>
		public sbyte WariantFormularza {
			get {
				return this.wariantFormularzaField;
			}
			set {
				this.wariantFormularzaField = value;
			}
		}
		
		/// <remarks/>
		public TNaglowekCelZlozenia CelZlozenia {
			get {
				return this.celZlozeniaField;
			}
			set {
				this.celZlozeniaField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
		public string Rok {
			get {
				return this.rokField;
			}
			set {
				this.rokField = value;
			}
		}
		
		/// <remarks/>
		public pl.gov.briletec.StrukturyDanych_v5.TKodUS KodUrzedu {
			get {
				return this.kodUrzeduField;
			}
			set {
				this.kodUrzeduField = value;
			}
		}
	}
}
