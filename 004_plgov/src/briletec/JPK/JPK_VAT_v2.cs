using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data;

namespace pl.gov.briletec.JPK
{
    #pragma warning disable 1591
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/10/26/10261/")]
    [System.Xml.Serialization.XmlRootAttribute("JPK", Namespace="http://jpk.mf.gov.pl/wzor/2016/10/26/10261/", IsNullable=false)]
    public class JPK_VAT_v2 : JPKBase
    {
        public const string NAMESPACE = "http://jpk.mf.gov.pl/wzor/2016/10/26/10261/";

        private JPKNaglowek naglowekField;

        private JPKPodmiot1 podmiot1Field;

        private TSprzedazWiersz[] sprzedazWierszField;

        private TSprzedazCtrl sprzedazCtrlField;

        private TZakupWiersz[] zakupWierszField;

        private TZakupCtrl zakupCtrlField;

        private static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo(NAMESPACE, "pl.gov.briletec.XSD.Schemat_JPK_VAT(2)_v1-0.xsd");

        public static ShemaNamespaceInfo XSD { get { return _XSD; } }
        #region JPKbase type overrides

        public override JPKNaglowekInfo NaglowekInfo
        {
            get
            {
                JPKNaglowekInfo result = new JPKNaglowekInfo();
                result.KodFormularza = Naglowek.KodFormularza;
                result.CelZlozenia = Naglowek.CelZlozenia;
                result.WariantFormularza = Naglowek.WariantFormularza;
                result.DataOd = Naglowek.DataOd;
                result.DataDo = Naglowek.DataDo;
                result.Podmiot1NIP = Podmiot1.IdentyfikatorPodmiotu.NIP;
                return result;
            }
        }

        public JPK_VAT_v2()
        {
            XmlShemaNamespaces.Add(XSD);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v4_0E);
        }

        public override bool LoadData(System.Data.DataSet data)
        {
            Naglowek = new JPKNaglowek();
            DataRow inData;
            foreach (System.Data.DataRow row in data.Tables[0].Rows)
            {
                Naglowek.KodFormularza = new TNaglowekKodFormularza();
                try
                {
                    Naglowek.KodFormularza.Value = (EKodFormularza)Enum.Parse(typeof(EKodFormularza), JPKValueConverter.GetValueString(row, "KodFormularza"));
                }
                catch (Exception Ex)
                {
                    throw new Exception("Błąd dekodowania kodu formularza.", Ex);
                }

                Naglowek.KodFormularza.kodSystemowy = JPKValueConverter.GetValueString(row, "KodFormularza") +
                    " (" + JPKValueConverter.GetValueString(row, "WariantFormularza") + ")";
                Naglowek.WariantFormularza = JPKValueConverter.GetValueSByte(row, "WariantFormularza");
                Naglowek.CelZlozenia = JPKValueConverter.GetValueSByte(row, "CelZlozenia");
                Naglowek.DataWytworzeniaJPK = JPKValueConverter.GetValueDateTime(row, "DataWytworzeniaJPK");
                Naglowek.DataOd = JPKValueConverter.GetValueDateTime(row, "DataOd");
                Naglowek.DataDo = JPKValueConverter.GetValueDateTime(row, "DataDo");
                try
                {
                    Naglowek.DomyslnyKodWaluty = (pl.gov.briletec.KodyCechKrajow_v3.currCode_Type)Enum.Parse(typeof(pl.gov.briletec.KodyCechKrajow_v3.currCode_Type), JPKValueConverter.GetValueString(row, "DomyslnyKodWaluty"));
                }
                catch (Exception Ex)
                {
                    throw new Exception("Błąd dekodowania kodu waluty.", Ex);
                }

                try
                {
                    Naglowek.KodUrzedu = (pl.gov.briletec.StrukturyDanych_v4.TKodUS)Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v4.TKodUS), "Item" + JPKValueConverter.GetValueString(row, "KodUrzedu"));
                }
                catch (Exception Ex)
                {
                    throw new Exception("Błąd dekodowania kodu urzędu skarbowego.", Ex);
                }
            }

            foreach (System.Data.DataRow row in data.Tables[1].Rows)
            {
                Podmiot1 = new JPKPodmiot1();
                Podmiot1.IdentyfikatorPodmiotu = new pl.gov.briletec.StrukturyDanych_v4.TIdentyfikatorOsobyNiefizycznej();
                Podmiot1.IdentyfikatorPodmiotu.NIP = GetValueString(row, "NIP");
                Podmiot1.IdentyfikatorPodmiotu.PelnaNazwa = GetValueString(row, "PelnaNazwa");
                Podmiot1.IdentyfikatorPodmiotu.REGON = GetValueString(row, "REGON");
                Podmiot1.AdresPodmiotu = new TAdresJPK();
                Podmiot1.AdresPodmiotu.Gmina = GetValueString(row, "Gmina");
                try
                {
                    Podmiot1.AdresPodmiotu.KodKraju = (pl.gov.briletec.StrukturyDanych_v4.TKodKraju)Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v4.TKodKraju), GetValueString(row, "KodKraju"));
                }
                catch (Exception Ex)
                {
                    throw new Exception("Błąd dekodowania kodu urzędu skarbowego.", Ex);
                }
                Podmiot1.AdresPodmiotu.KodPocztowy = GetValueString(row, "KodPocztowy");
                Podmiot1.AdresPodmiotu.Miejscowosc = GetValueString(row, "Miejscowosc");
                Podmiot1.AdresPodmiotu.NrDomu = GetValueString(row, "NrDomu");
                if (!String.IsNullOrEmpty(GetValueString(row, "NrLokalu"))) Podmiot1.AdresPodmiotu.NrLokalu = GetValueString(row, "NrLokalu");
                Podmiot1.AdresPodmiotu.Poczta = GetValueString(row, "Poczta");
                Podmiot1.AdresPodmiotu.Powiat = GetValueString(row, "Powiat");
                if (!String.IsNullOrEmpty(GetValueString(row, "Ulica"))) Podmiot1.AdresPodmiotu.Ulica = GetValueString(row, "Ulica");
                Podmiot1.AdresPodmiotu.Wojewodztwo = GetValueString(row, "Wojewodztwo");
            }

            inData = null;

            SprzedazWiersz = new TSprzedazWiersz[data.Tables[2].Rows.Count];
            for (int z = 0; z < SprzedazWiersz.Length; z++)
            {
                inData = data.Tables[2].Rows[z];
                SprzedazWiersz[z] = new TSprzedazWiersz();
                SprzedazWiersz[z].LpSprzedazy = GetValueString(inData,"LpSprzedazy");
                SprzedazWiersz[z].NazwaKontrahenta = GetValueString(inData, "NazwaKontrahenta");
                SprzedazWiersz[z].AdresKontrahenta = GetValueString(inData, "AdresKontrahenta");
                SprzedazWiersz[z].NrKontrahenta = GetValueString(inData, "NrKontrahenta");
                SprzedazWiersz[z].DowodSprzedazy = GetValueString(inData, "DowodSprzedazy");
                if (inData["DataSprzedazy"] is DateTime)
                {
                    SprzedazWiersz[z].DataSprzedazy = GetValueDateTime(inData, "DataSprzedazy");
                    SprzedazWiersz[z].DataSprzedazySpecified = true;
                }
                SprzedazWiersz[z].DataWystawienia = GetValueDateTime(inData, "DataWystawienia");
                if (inData["K_10"] is decimal)
                {
                    SprzedazWiersz[z].K_10 = GetValueDecimal(inData, "K_10");
                    SprzedazWiersz[z].K_10Specified = true;
                }

                if (inData["K_11"] is decimal)
                {
                    SprzedazWiersz[z].K_11 = GetValueDecimal(inData, "K_11");
                    SprzedazWiersz[z].K_11Specified = true;
                }
                if (inData["K_12"] is decimal)
                {
                    SprzedazWiersz[z].K_12 = GetValueDecimal(inData, "K_12");
                    SprzedazWiersz[z].K_12Specified = true;
                }
                if (inData["K_13"] is decimal)
                {
                    SprzedazWiersz[z].K_13 = GetValueDecimal(inData, "K_13");
                    SprzedazWiersz[z].K_13Specified = true;
                }
                if (inData["K_14"] is decimal)
                {
                    SprzedazWiersz[z].K_14 = GetValueDecimal(inData, "K_14");
                    SprzedazWiersz[z].K_14Specified = true;
                }
                if (inData["K_15"] is decimal)
                {
                    SprzedazWiersz[z].K_15 = GetValueDecimal(inData, "K_15");
                    SprzedazWiersz[z].K_15Specified = true;
                }
                if (inData["K_16"] is decimal)
                {
                    SprzedazWiersz[z].K_16 = GetValueDecimal(inData, "K_16");
                    SprzedazWiersz[z].K_16Specified = true;
                }
                if (inData["K_17"] is decimal)
                {
                    SprzedazWiersz[z].K_17 = GetValueDecimal(inData, "K_17");
                    SprzedazWiersz[z].K_17Specified = true;
                }
                if (inData["K_18"] is decimal)
                {
                    SprzedazWiersz[z].K_18 = GetValueDecimal(inData, "K_18");
                    SprzedazWiersz[z].K_18Specified = true;
                }
                if (inData["K_19"] is decimal)
                {
                    SprzedazWiersz[z].K_19 = GetValueDecimal(inData, "K_19");
                    SprzedazWiersz[z].K_19Specified = true;
                }
                if (inData["K_20"] is decimal)
                {
                    SprzedazWiersz[z].K_20 = GetValueDecimal(inData, "K_20");
                    SprzedazWiersz[z].K_20Specified = true;
                }
                if (inData["K_21"] is decimal)
                {
                    SprzedazWiersz[z].K_21 = GetValueDecimal(inData, "K_21");
                    SprzedazWiersz[z].K_21Specified = true;
                }
                if (inData["K_22"] is decimal)
                {
                    SprzedazWiersz[z].K_22 = GetValueDecimal(inData, "K_22");
                    SprzedazWiersz[z].K_22Specified = true;
                }
                if (inData["K_23"] is decimal)
                {
                    SprzedazWiersz[z].K_23 = GetValueDecimal(inData, "K_23");
                    SprzedazWiersz[z].K_23Specified = true;
                }
                if (inData["K_24"] is decimal)
                {
                    SprzedazWiersz[z].K_24 = GetValueDecimal(inData, "K_24");
                    SprzedazWiersz[z].K_24Specified = true;
                }
                if (inData["K_25"] is decimal)
                {
                    SprzedazWiersz[z].K_25 = GetValueDecimal(inData, "K_25");
                    SprzedazWiersz[z].K_25Specified = true;
                }
                if (inData["K_26"] is decimal)
                {
                    SprzedazWiersz[z].K_26 = GetValueDecimal(inData, "K_26");
                    SprzedazWiersz[z].K_26Specified = true;
                }
                if (inData["K_27"] is decimal)
                {
                    SprzedazWiersz[z].K_27 = GetValueDecimal(inData, "K_27");
                    SprzedazWiersz[z].K_27Specified = true;
                }
                if (inData["K_28"] is decimal)
                {
                    SprzedazWiersz[z].K_28 = GetValueDecimal(inData, "K_28");
                    SprzedazWiersz[z].K_28Specified = true;
                }
                if (inData["K_29"] is decimal)
                {
                    SprzedazWiersz[z].K_29 = GetValueDecimal(inData, "K_29");
                    SprzedazWiersz[z].K_29Specified = true;
                }
                if (inData["K_30"] is decimal)
                {
                    SprzedazWiersz[z].K_30 = GetValueDecimal(inData, "K_30");
                    SprzedazWiersz[z].K_30Specified = true;
                }
                if (inData["K_31"] is decimal)
                {
                    SprzedazWiersz[z].K_31 = GetValueDecimal(inData, "K_31");
                    SprzedazWiersz[z].K_31Specified = true;
                }
                if (inData["K_32"] is decimal)
                {
                    SprzedazWiersz[z].K_32 = GetValueDecimal(inData, "K_32");
                    SprzedazWiersz[z].K_32Specified = true;
                }
                if (inData["K_33"] is decimal)
                {
                    SprzedazWiersz[z].K_33 = GetValueDecimal(inData, "K_33");
                    SprzedazWiersz[z].K_33Specified = true;
                }
                if (inData["K_34"] is decimal)
                {
                    SprzedazWiersz[z].K_34 = GetValueDecimal(inData, "K_34");
                    SprzedazWiersz[z].K_34Specified = true;
                }
                if (inData["K_35"] is decimal)
                {
                    SprzedazWiersz[z].K_35 = GetValueDecimal(inData, "K_35");
                    SprzedazWiersz[z].K_35Specified = true;
                }
                if (inData["K_36"] is decimal)
                {
                    SprzedazWiersz[z].K_36 = GetValueDecimal(inData, "K_36");
                    SprzedazWiersz[z].K_36Specified = true;
                }
                if (inData["K_37"] is decimal)
                {
                    SprzedazWiersz[z].K_37 = GetValueDecimal(inData, "K_37");
                    SprzedazWiersz[z].K_37Specified = true;
                }
                if (inData["K_38"] is decimal)
                {
                    SprzedazWiersz[z].K_38 = GetValueDecimal(inData, "K_38");
                    SprzedazWiersz[z].K_38Specified = true;
                }
                if (inData.Table.Columns.Contains("K_39") && inData["K_39"] is decimal)
                {
                    SprzedazWiersz[z].K_39 = GetValueDecimal(inData, "K_39");
                    SprzedazWiersz[z].K_39Specified = true;
                }
            }
            if (SprzedazWiersz != null && SprzedazWiersz.Length > 0 && data.Tables[3].Rows.Count > 0)
            {
                inData = data.Tables[3].Rows[0];
                SprzedazCtrl = new TSprzedazCtrl();
                SprzedazCtrl.LiczbaWierszySprzedazy = GetValueString(inData, "LiczbaWierszySprzedazy");
                SprzedazCtrl.PodatekNalezny = GetValueDecimal(inData, "PodatekNalezny");
            }

            if(data.Tables.Count>4)
            {
                ZakupWiersz= new TZakupWiersz[data.Tables[4].Rows.Count];
                for (int z = 0; z < ZakupWiersz.Length; z++)
                {
                    inData = data.Tables[4].Rows[z];
                    ZakupWiersz[z] = new TZakupWiersz();
                    ZakupWiersz[z].LpZakupu = GetValueString(inData, "LpZakupu");
                    ZakupWiersz[z].NazwaDostawcy = GetValueString(inData, "NazwaDostawcy");
                    ZakupWiersz[z].AdresDostawcy = GetValueString(inData, "AdresDostawcy");
                    ZakupWiersz[z].NrDostawcy = GetValueString(inData, "NrDostawcy");
                    ZakupWiersz[z].DowodZakupu = GetValueString(inData, "DowodZakupu");
                    if (inData["DataWplywu"] is DateTime)
                    {
                        ZakupWiersz[z].DataWplywu = GetValueDateTime(inData, "DataWplywu");
                        ZakupWiersz[z].DataWplywuSpecified=true;
                    }
                    ZakupWiersz[z].DataZakupu = GetValueDateTime(inData, "DataZakupu");
                    if (inData["K_43"] is decimal)
                    {
                        ZakupWiersz[z].K_43 = GetValueDecimal(inData, "K_43");
                        ZakupWiersz[z].K_43Specified = true;
                    }

                    if (inData["K_44"] is decimal)
                    {
                        ZakupWiersz[z].K_44 = GetValueDecimal(inData, "K_44");
                        ZakupWiersz[z].K_44Specified = true;
                    }
                    if (inData["K_45"] is decimal)
                    {
                        ZakupWiersz[z].K_45 = GetValueDecimal(inData, "K_45");
                        ZakupWiersz[z].K_45Specified = true;
                    }
                    if (inData["K_46"] is decimal)
                    {
                        ZakupWiersz[z].K_46 = GetValueDecimal(inData, "K_46");
                        ZakupWiersz[z].K_46Specified = true;
                    }
                    if (inData["K_47"] is decimal)
                    {
                        ZakupWiersz[z].K_47 = GetValueDecimal(inData, "K_47");
                        ZakupWiersz[z].K_47Specified = true;
                    }
                    if (inData["K_48"] is decimal)
                    {
                        ZakupWiersz[z].K_48 = GetValueDecimal(inData, "K_48");
                        ZakupWiersz[z].K_48Specified = true;
                    }
                    if (inData["K_49"] is decimal)
                    {
                        ZakupWiersz[z].K_49 = GetValueDecimal(inData, "K_49");
                        ZakupWiersz[z].K_49Specified = true;
                    }
                    if (inData["K_50"] is decimal)
                    {
                        ZakupWiersz[z].K_50 = GetValueDecimal(inData, "K_50");
                        ZakupWiersz[z].K_50Specified = true;
                    }
                }
                if (ZakupWiersz != null && ZakupWiersz.Length > 0 && data.Tables[5].Rows.Count > 0)
                {
                    inData = data.Tables[5].Rows[0];
                    ZakupCtrl = new TZakupCtrl();
                    ZakupCtrl.LiczbaWierszyZakupow = GetValueString(inData, "LiczbaWierszyZakupow");
                    ZakupCtrl.PodatekNaliczony = GetValueDecimal(inData, "PodatekNaliczony");
                }
            }

            return true;
        }

        public override void Merge(JPKBase jpk)
        {
            if (!(jpk is JPK_VAT_v2)) throw new Exception("Nieprawidłowy typ pliku JPK do połączenia");
            JPK_VAT_v2 jpk2=jpk as JPK_VAT_v2;

            if (SprzedazWiersz == null) SprzedazWiersz = new TSprzedazWiersz[0];
            TSprzedazWiersz[] jpk2SprzedazWiersz = jpk2.SprzedazWiersz ?? new TSprzedazWiersz[0];
            TSprzedazWiersz[] newArray_SprzedazWiersz= new TSprzedazWiersz[SprzedazWiersz.Length+jpk2SprzedazWiersz.Length];
            int k = 0;
            for (int i = 0; i < SprzedazWiersz.Length; i++) 
            {
                newArray_SprzedazWiersz[i] = SprzedazWiersz[i];
                k = i + 1;
            }

            foreach (TSprzedazWiersz row in jpk2SprzedazWiersz)
            {
                TSprzedazWiersz newRow = new TSprzedazWiersz();
                newRow.LpSprzedazy = row.LpSprzedazy;
                newRow.AdresKontrahenta = row.AdresKontrahenta;
                newRow.NazwaKontrahenta = row.NazwaKontrahenta;
                newRow.NrKontrahenta = row.NrKontrahenta;
                newRow.DowodSprzedazy = row.DowodSprzedazy;

                newRow.DataSprzedazy = row.DataSprzedazy;
                newRow.DataSprzedazySpecified = row.DataSprzedazySpecified;
                newRow.DataWystawienia = row.DataWystawienia;
                newRow.K_10 = row.K_10;
                newRow.K_10Specified = row.K_10Specified;
                newRow.K_11 = row.K_11;
                newRow.K_11Specified = row.K_11Specified;
                newRow.K_12 = row.K_12;
                newRow.K_12Specified = row.K_12Specified;
                newRow.K_13 = row.K_13;
                newRow.K_13Specified = row.K_13Specified;
                newRow.K_14 = row.K_14;
                newRow.K_14Specified = row.K_14Specified;
                newRow.K_15 = row.K_15;
                newRow.K_15Specified = row.K_15Specified;
                newRow.K_16 = row.K_16;
                newRow.K_16Specified = row.K_16Specified;
                newRow.K_17 = row.K_17;
                newRow.K_17Specified = row.K_17Specified;
                newRow.K_18 = row.K_18;
                newRow.K_18Specified = row.K_18Specified;
                newRow.K_19 = row.K_19;
                newRow.K_19Specified = row.K_19Specified;
                newRow.K_20 = row.K_20;
                newRow.K_20Specified = row.K_20Specified;
                newRow.K_21 = row.K_21;
                newRow.K_21Specified = row.K_21Specified;
                newRow.K_22 = row.K_22;
                newRow.K_22Specified = row.K_22Specified;
                newRow.K_23 = row.K_23;
                newRow.K_23Specified = row.K_23Specified;
                newRow.K_24 = row.K_24;
                newRow.K_24Specified = row.K_24Specified;
                newRow.K_25 = row.K_25;
                newRow.K_25Specified = row.K_25Specified;
                newRow.K_26 = row.K_26;
                newRow.K_26Specified = row.K_26Specified;
                newRow.K_27 = row.K_27;
                newRow.K_27Specified = row.K_27Specified;
                newRow.K_28 = row.K_28;
                newRow.K_28Specified = row.K_28Specified;
                newRow.K_29 = row.K_29;
                newRow.K_29Specified = row.K_29Specified;
                newRow.K_30 = row.K_30;
                newRow.K_30Specified = row.K_30Specified;
                newRow.K_31 = row.K_31;
                newRow.K_31Specified = row.K_31Specified;
                newRow.K_32 = row.K_32;
                newRow.K_32Specified = row.K_32Specified;
                newRow.K_33 = row.K_33;
                newRow.K_33Specified = row.K_33Specified;
                newRow.K_34 = row.K_34;
                newRow.K_34Specified = row.K_34Specified;
                newRow.K_35 = row.K_35;
                newRow.K_35Specified = row.K_35Specified;
                newRow.K_36 = row.K_36;
                newRow.K_36Specified = row.K_36Specified;
                newRow.K_37 = row.K_37;
                newRow.K_37Specified = row.K_37Specified;
                newRow.K_38 = row.K_38;
                newRow.K_38Specified = row.K_38Specified;
                newRow.K_39 = row.K_39;
                newRow.K_39Specified = row.K_39Specified;
                newRow.typ = row.typ;
                newArray_SprzedazWiersz[k] = newRow;
                k++;
            }
            SprzedazWiersz = newArray_SprzedazWiersz;

            if (SprzedazWiersz!=null && SprzedazWiersz.Length>0 && jpk2.SprzedazCtrl != null) //przeliczenie podsumowania
            {
                if (SprzedazCtrl == null) SprzedazCtrl = new TSprzedazCtrl();
                SprzedazCtrl.LiczbaWierszySprzedazy = (Convert.ToInt64(SprzedazCtrl.LiczbaWierszySprzedazy) + Convert.ToInt64(jpk2.SprzedazCtrl.LiczbaWierszySprzedazy)).ToString();
                SprzedazCtrl.PodatekNalezny = SprzedazCtrl.PodatekNalezny + jpk2.SprzedazCtrl.PodatekNalezny;
            }

            if (ZakupWiersz == null) ZakupWiersz = new TZakupWiersz[0];
            TZakupWiersz[] jpk2ZakupWiersz = jpk2.ZakupWiersz ?? new TZakupWiersz[0];
            TZakupWiersz[] newArray_ZakupWiersz = new TZakupWiersz[ZakupWiersz.Length + jpk2ZakupWiersz.Length];
            k = 0;
            for (int i = 0; i < ZakupWiersz.Length; i++)
            {
                newArray_ZakupWiersz[i] = ZakupWiersz[i];
                k = i + 1;
            }

            foreach (TZakupWiersz row in jpk2ZakupWiersz)
            {
                TZakupWiersz newRow = new TZakupWiersz();
                newRow.LpZakupu = row.LpZakupu;
                newRow.AdresDostawcy = row.AdresDostawcy;
                newRow.NazwaDostawcy = row.NazwaDostawcy;
                newRow.NrDostawcy = row.NrDostawcy;
                newRow.DowodZakupu = row.DowodZakupu;
                newRow.DataZakupu = row.DataZakupu;
                newRow.DataWplywu = row.DataWplywu;
                newRow.DataWplywuSpecified = row.DataWplywuSpecified;
                newRow.K_43 = row.K_43;
                newRow.K_43Specified = row.K_43Specified;
                newRow.K_44 = row.K_44;
                newRow.K_44Specified = row.K_44Specified;
                newRow.K_45 = row.K_45;
                newRow.K_45Specified = row.K_45Specified;
                newRow.K_46 = row.K_46;
                newRow.K_46Specified = row.K_46Specified;
                newRow.K_47 = row.K_47;
                newRow.K_47Specified = row.K_47Specified;
                newRow.K_48 = row.K_48;
                newRow.K_48Specified = row.K_48Specified;
                newRow.K_49 = row.K_49;
                newRow.K_49Specified = row.K_49Specified;
                newRow.K_50 = row.K_50;
                newRow.K_50Specified = row.K_50Specified;
                newRow.typ = row.typ;
                newArray_ZakupWiersz[k] = newRow;
                k++;
            }
            ZakupWiersz = newArray_ZakupWiersz;
            if (ZakupWiersz != null && ZakupWiersz.Length > 0 && jpk2.ZakupCtrl != null) //przeliczenie podsumowania
            {
                if (ZakupCtrl == null) ZakupCtrl = new TZakupCtrl();
                ZakupCtrl.LiczbaWierszyZakupow = (Convert.ToInt64(ZakupCtrl.LiczbaWierszyZakupow) + Convert.ToInt64(jpk2.ZakupCtrl.LiczbaWierszyZakupow)).ToString();
                ZakupCtrl.PodatekNaliczony = ZakupCtrl.PodatekNaliczony + jpk2.ZakupCtrl.PodatekNaliczony;
            }
            sortuj();
            numeruj();
        }

        public override void RecalculateSummary()
        {
            int lp = 0;
            decimal sum;
            sum = 0;

            if (SprzedazWiersz != null)
            {
                foreach (TSprzedazWiersz row in SprzedazWiersz)
                {
                    lp++;
                    row.LpSprzedazy = lp.ToString();//bo jest typu string
                    sum = sum + row.K_16 + row.K_18 + row.K_20 + row.K_24 + row.K_26 + row.K_28 + row.K_30 + row.K_33 + row.K_35 + row.K_36 + row.K_37 - row.K_38 - row.K_39;
                }
            }
            if (lp > 0)
            {
                if (SprzedazCtrl == null) SprzedazCtrl = new TSprzedazCtrl();
                SprzedazCtrl.LiczbaWierszySprzedazy = lp.ToString();
                SprzedazCtrl.PodatekNalezny = sum;
            }
            else
                if (SprzedazCtrl != null) SprzedazCtrl = null;

            //zakup
            lp = 0;
            sum = 0;

            if (ZakupWiersz != null)
            {
                foreach (TZakupWiersz row in ZakupWiersz)
                {
                    lp++;
                    row.LpZakupu = lp.ToString();//bo jest typu string
                    sum = sum + row.K_44 + row.K_46 + row.K_47 + row.K_48 + row.K_49 + row.K_50;
                }
            }
            if (lp > 0)
            {
                if (ZakupCtrl == null) ZakupCtrl = new TZakupCtrl();
                ZakupCtrl.LiczbaWierszyZakupow = lp.ToString();
                ZakupCtrl.PodatekNaliczony = sum;
            }
            else
                if (ZakupCtrl != null) ZakupCtrl = null;
        }

        private void sortuj()
        {
            int max = 0;
            if (SprzedazWiersz != null) max = SprzedazWiersz.Length;

            do {
                for (int z=0;z<max-1;z++)
                {
                    if(SprzedazWiersz[z].DataWystawienia>SprzedazWiersz[z+1].DataWystawienia)
                    {
                        TSprzedazWiersz tSprzedazWiersz=SprzedazWiersz[z];
                        SprzedazWiersz[z] = SprzedazWiersz[z + 1];
                        SprzedazWiersz[z + 1] = tSprzedazWiersz;
                    }
                }
                max--;
            }
            while (max > 1);

            max = 0;
            if (ZakupWiersz != null) max = ZakupWiersz.Length;

            do
            {
                for (int z = 0; z < max - 1; z++)
                {
                    if (ZakupWiersz[z].DataWplywuSpecified && ZakupWiersz[z + 1].DataWplywuSpecified && ZakupWiersz[z].DataWplywu > ZakupWiersz[z + 1].DataWplywu)
                    {
                        TZakupWiersz tZakupWiersz = ZakupWiersz[z];
                        ZakupWiersz[z] = ZakupWiersz[z + 1];
                        ZakupWiersz[z + 1] = tZakupWiersz;
                    }
                }
                max--;
            }
            while (max > 1);
        }
        
        private void numeruj()
        {
            int count = 1;
            if (SprzedazWiersz != null)
            {
                foreach(TSprzedazWiersz row in SprzedazWiersz)
                {
                    row.LpSprzedazy = count.ToString();
                    count++;
                }
            }
            count = 1;
            if (ZakupWiersz != null)
            {
                foreach (TZakupWiersz row in ZakupWiersz)
                {
                    row.LpZakupu = count.ToString();
                    count++;
                }
            }
        }

        #endregion

        /// <remarks/>
        public JPKNaglowek Naglowek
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

        /// <remarks/>
        public JPKPodmiot1 Podmiot1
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SprzedazWiersz")]
        public TSprzedazWiersz[] SprzedazWiersz
        {
            get
            {
                return this.sprzedazWierszField;
            }
            set
            {
                this.sprzedazWierszField = value;
            }
        }

        /// <remarks/>
        public TSprzedazCtrl SprzedazCtrl
        {
            get
            {
                return this.sprzedazCtrlField;
            }
            set
            {
                this.sprzedazCtrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZakupWiersz")]
        public TZakupWiersz[] ZakupWiersz
        {
            get
            {
                return this.zakupWierszField;
            }
            set
            {
                this.zakupWierszField = value;
            }
        }
        /// <remarks/>
        public TZakupCtrl ZakupCtrl
        {
            get
            {
                return this.zakupCtrlField;
            }
            set
            {
                this.zakupCtrlField = value;
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2016/10/26/10261/")]
        public class JPKPodmiot1
        {

            private pl.gov.briletec.StrukturyDanych_v4.TIdentyfikatorOsobyNiefizycznej identyfikatorPodmiotuField;

            private TAdresJPK adresPodmiotuField;

            /// <remarks/>
            public pl.gov.briletec.StrukturyDanych_v4.TIdentyfikatorOsobyNiefizycznej IdentyfikatorPodmiotu
            {
                get
                {
                    return this.identyfikatorPodmiotuField;
                }
                set
                {
                    this.identyfikatorPodmiotuField = value;
                }
            }

            /// <remarks/>
            public TAdresJPK AdresPodmiotu
            {
                get
                {
                    return this.adresPodmiotuField;
                }
                set
                {
                    this.adresPodmiotuField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://jpk.mf.gov.pl/wzor/2016/10/26/10261/")]
        public class TAdresJPK
        {

            private pl.gov.briletec.StrukturyDanych_v4.TKodKraju kodKrajuField;

            private string wojewodztwoField;

            private string powiatField;

            private string gminaField;

            private string ulicaField;

            private string nrDomuField;

            private string nrLokaluField;

            private string miejscowoscField;

            private string kodPocztowyField;

            private string pocztaField;

            /// <remarks/>
            public pl.gov.briletec.StrukturyDanych_v4.TKodKraju KodKraju
            {
                get
                {
                    return this.kodKrajuField;
                }
                set
                {
                    this.kodKrajuField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string Wojewodztwo
            {
                get
                {
                    return this.wojewodztwoField;
                }
                set
                {
                    this.wojewodztwoField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string Powiat
            {
                get
                {
                    return this.powiatField;
                }
                set
                {
                    this.powiatField = value;
                }
            }


            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string Gmina
            {
                get
                {
                    return this.gminaField;
                }
                set
                {
                    this.gminaField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string Ulica
            {
                get
                {
                    return this.ulicaField;
                }
                set
                {
                    this.ulicaField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string NrDomu
            {
                get
                {
                    return this.nrDomuField;
                }
                set
                {
                    this.nrDomuField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string NrLokalu
            {
                get
                {
                    return this.nrLokaluField;
                }
                set
                {
                    this.nrLokaluField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string Miejscowosc
            {
                get
                {
                    return this.miejscowoscField;
                }
                set
                {
                    this.miejscowoscField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string KodPocztowy
            {
                get
                {
                    return this.kodPocztowyField;
                }
                set
                {
                    this.kodPocztowyField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string Poczta
            {
                get
                {
                    return this.pocztaField;
                }
                set
                {
                    this.pocztaField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2016/10/26/10261/")]
        public class TSprzedazWiersz
        {

            private string lpSprzedazyField;

            private string nrKontrahentaField;

            private string nazwaKontrahentaField;

            private string adresKontrahentaField;

            private string dowodSprzedazyField;

            private System.DateTime dataWystawieniaField;

            private System.DateTime dataSprzedazyField;

            private bool dataSprzedazyFieldSpecified;

            private decimal k_10Field;

            private bool k_10FieldSpecified;

            private decimal k_11Field;

            private bool k_11FieldSpecified;

            private decimal k_12Field;

            private bool k_12FieldSpecified;

            private decimal k_13Field;

            private bool k_13FieldSpecified;

            private decimal k_14Field;

            private bool k_14FieldSpecified;

            private decimal k_15Field;

            private bool k_15FieldSpecified;

            private decimal k_16Field;

            private bool k_16FieldSpecified;

            private decimal k_17Field;

            private bool k_17FieldSpecified;

            private decimal k_18Field;

            private bool k_18FieldSpecified;

            private decimal k_19Field;

            private bool k_19FieldSpecified;

            private decimal k_20Field;

            private bool k_20FieldSpecified;

            private decimal k_21Field;

            private bool k_21FieldSpecified;

            private decimal k_22Field;

            private bool k_22FieldSpecified;

            private decimal k_23Field;

            private bool k_23FieldSpecified;

            private decimal k_24Field;

            private bool k_24FieldSpecified;

            private decimal k_25Field;

            private bool k_25FieldSpecified;

            private decimal k_26Field;

            private bool k_26FieldSpecified;

            private decimal k_27Field;

            private bool k_27FieldSpecified;

            private decimal k_28Field;

            private bool k_28FieldSpecified;

            private decimal k_29Field;

            private bool k_29FieldSpecified;

            private decimal k_30Field;

            private bool k_30FieldSpecified;

            private decimal k_31Field;

            private bool k_31FieldSpecified;

            private decimal k_32Field;

            private bool k_32FieldSpecified;

            private decimal k_33Field;

            private bool k_33FieldSpecified;

            private decimal k_34Field;

            private bool k_34FieldSpecified;

            private decimal k_35Field;

            private bool k_35FieldSpecified;

            private decimal k_36Field;

            private bool k_36FieldSpecified;

            private decimal k_37Field;

            private bool k_37FieldSpecified;

            private decimal k_38Field;

            private bool k_38FieldSpecified;

            private decimal k_39Field;

            private bool k_39FieldSpecified;

            private string typField;

            public TSprzedazWiersz()
            {
                this.typField = "G";
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElement(DataType="nonNegativeInteger")]
            public string LpSprzedazy
            {
                get
                {
                    return this.lpSprzedazyField;
                }
                set
                {
                    this.lpSprzedazyField = value;
                }
            }

            /// <remarks/>
            public string NrKontrahenta
            {
                get
                {
                    return this.nrKontrahentaField;
                }
                set
                {
                    this.nrKontrahentaField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string NazwaKontrahenta
            {
                get
                {
                    return this.nazwaKontrahentaField;
                }
                set
                {
                    this.nazwaKontrahentaField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string AdresKontrahenta
            {
                get
                {
                    return this.adresKontrahentaField;
                }
                set
                {
                    this.adresKontrahentaField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string DowodSprzedazy
            {
                get
                {
                    return this.dowodSprzedazyField;
                }
                set
                {
                    this.dowodSprzedazyField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
            public System.DateTime DataWystawienia
            {
                get
                {
                    return this.dataWystawieniaField;
                }
                set
                {
                    this.dataWystawieniaField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
            public System.DateTime DataSprzedazy
            {
                get
                {
                    return this.dataSprzedazyField;
                }
                set
                {
                    this.dataSprzedazyField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool DataSprzedazySpecified
            {
                get
                {
                    return this.dataSprzedazyFieldSpecified;
                }
                set
                {
                    this.dataSprzedazyFieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_10
            {
                get
                {
                    return this.k_10Field;
                }
                set
                {
                    this.k_10Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_10Specified
            {
                get
                {
                    return this.k_10FieldSpecified;
                }
                set
                {
                    this.k_10FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_11
            {
                get
                {
                    return this.k_11Field;
                }
                set
                {
                    this.k_11Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_11Specified
            {
                get
                {
                    return this.k_11FieldSpecified;
                }
                set
                {
                    this.k_11FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_12
            {
                get
                {
                    return this.k_12Field;
                }
                set
                {
                    this.k_12Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_12Specified
            {
                get
                {
                    return this.k_12FieldSpecified;
                }
                set
                {
                    this.k_12FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_13
            {
                get
                {
                    return this.k_13Field;
                }
                set
                {
                    this.k_13Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_13Specified
            {
                get
                {
                    return this.k_13FieldSpecified;
                }
                set
                {
                    this.k_13FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_14
            {
                get
                {
                    return this.k_14Field;
                }
                set
                {
                    this.k_14Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_14Specified
            {
                get
                {
                    return this.k_14FieldSpecified;
                }
                set
                {
                    this.k_14FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_15
            {
                get
                {
                    return this.k_15Field;
                }
                set
                {
                    this.k_15Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_15Specified
            {
                get
                {
                    return this.k_15FieldSpecified;
                }
                set
                {
                    this.k_15FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_16
            {
                get
                {
                    return this.k_16Field;
                }
                set
                {
                    this.k_16Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_16Specified
            {
                get
                {
                    return this.k_16FieldSpecified;
                }
                set
                {
                    this.k_16FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_17
            {
                get
                {
                    return this.k_17Field;
                }
                set
                {
                    this.k_17Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_17Specified
            {
                get
                {
                    return this.k_17FieldSpecified;
                }
                set
                {
                    this.k_17FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_18
            {
                get
                {
                    return this.k_18Field;
                }
                set
                {
                    this.k_18Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_18Specified
            {
                get
                {
                    return this.k_18FieldSpecified;
                }
                set
                {
                    this.k_18FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_19
            {
                get
                {
                    return this.k_19Field;
                }
                set
                {
                    this.k_19Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_19Specified
            {
                get
                {
                    return this.k_19FieldSpecified;
                }
                set
                {
                    this.k_19FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_20
            {
                get
                {
                    return this.k_20Field;
                }
                set
                {
                    this.k_20Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_20Specified
            {
                get
                {
                    return this.k_20FieldSpecified;
                }
                set
                {
                    this.k_20FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_21
            {
                get
                {
                    return this.k_21Field;
                }
                set
                {
                    this.k_21Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_21Specified
            {
                get
                {
                    return this.k_21FieldSpecified;
                }
                set
                {
                    this.k_21FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_22
            {
                get
                {
                    return this.k_22Field;
                }
                set
                {
                    this.k_22Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_22Specified
            {
                get
                {
                    return this.k_22FieldSpecified;
                }
                set
                {
                    this.k_22FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_23
            {
                get
                {
                    return this.k_23Field;
                }
                set
                {
                    this.k_23Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_23Specified
            {
                get
                {
                    return this.k_23FieldSpecified;
                }
                set
                {
                    this.k_23FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_24
            {
                get
                {
                    return this.k_24Field;
                }
                set
                {
                    this.k_24Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_24Specified
            {
                get
                {
                    return this.k_24FieldSpecified;
                }
                set
                {
                    this.k_24FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_25
            {
                get
                {
                    return this.k_25Field;
                }
                set
                {
                    this.k_25Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_25Specified
            {
                get
                {
                    return this.k_25FieldSpecified;
                }
                set
                {
                    this.k_25FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_26
            {
                get
                {
                    return this.k_26Field;
                }
                set
                {
                    this.k_26Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_26Specified
            {
                get
                {
                    return this.k_26FieldSpecified;
                }
                set
                {
                    this.k_26FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_27
            {
                get
                {
                    return this.k_27Field;
                }
                set
                {
                    this.k_27Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_27Specified
            {
                get
                {
                    return this.k_27FieldSpecified;
                }
                set
                {
                    this.k_27FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_28
            {
                get
                {
                    return this.k_28Field;
                }
                set
                {
                    this.k_28Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_28Specified
            {
                get
                {
                    return this.k_28FieldSpecified;
                }
                set
                {
                    this.k_28FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_29
            {
                get
                {
                    return this.k_29Field;
                }
                set
                {
                    this.k_29Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_29Specified
            {
                get
                {
                    return this.k_29FieldSpecified;
                }
                set
                {
                    this.k_29FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_30
            {
                get
                {
                    return this.k_30Field;
                }
                set
                {
                    this.k_30Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_30Specified
            {
                get
                {
                    return this.k_30FieldSpecified;
                }
                set
                {
                    this.k_30FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_31
            {
                get
                {
                    return this.k_31Field;
                }
                set
                {
                    this.k_31Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_31Specified
            {
                get
                {
                    return this.k_31FieldSpecified;
                }
                set
                {
                    this.k_31FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_32
            {
                get
                {
                    return this.k_32Field;
                }
                set
                {
                    this.k_32Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_32Specified
            {
                get
                {
                    return this.k_32FieldSpecified;
                }
                set
                {
                    this.k_32FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_33
            {
                get
                {
                    return this.k_33Field;
                }
                set
                {
                    this.k_33Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_33Specified
            {
                get
                {
                    return this.k_33FieldSpecified;
                }
                set
                {
                    this.k_33FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_34
            {
                get
                {
                    return this.k_34Field;
                }
                set
                {
                    this.k_34Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_34Specified
            {
                get
                {
                    return this.k_34FieldSpecified;
                }
                set
                {
                    this.k_34FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_35
            {
                get
                {
                    return this.k_35Field;
                }
                set
                {
                    this.k_35Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_35Specified
            {
                get
                {
                    return this.k_35FieldSpecified;
                }
                set
                {
                    this.k_35FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_36
            {
                get
                {
                    return this.k_36Field;
                }
                set
                {
                    this.k_36Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_36Specified
            {
                get
                {
                    return this.k_36FieldSpecified;
                }
                set
                {
                    this.k_36FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_37
            {
                get
                {
                    return this.k_37Field;
                }
                set
                {
                    this.k_37Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_37Specified
            {
                get
                {
                    return this.k_37FieldSpecified;
                }
                set
                {
                    this.k_37FieldSpecified = value;
                }
            }


            /// <remarks/>
            public decimal K_38
            {
                get
                {
                    return this.k_38Field;
                }
                set
                {
                    this.k_38Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_38Specified
            {
                get
                {
                    return this.k_38FieldSpecified;
                }
                set
                {
                    this.k_38FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_39
            {
                get
                {
                    return this.k_39Field;
                }
                set
                {
                    this.k_39Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_39Specified
            {
                get
                {
                    return this.k_39FieldSpecified;
                }
                set
                {
                    this.k_39FieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string typ
            {
                get
                {
                    return this.typField;
                }
                set
                {
                    this.typField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2016/10/26/10261/")]
        public class TSprzedazCtrl
        {

            private string liczbaWierszySprzedazyField;

            private decimal podatekNaleznyField;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
            public string LiczbaWierszySprzedazy
            {
                get
                {
                    return this.liczbaWierszySprzedazyField;
                }
                set
                {
                    this.liczbaWierszySprzedazyField = value;
                }
            }

            /// <remarks/>
            public decimal PodatekNalezny
            {
                get
                {
                    return this.podatekNaleznyField;
                }
                set
                {
                    this.podatekNaleznyField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2016/10/26/10261/")]
        public class TZakupWiersz
        {

            private string lpZakupuField;

            private string nrDostawcyField;

            private string nazwaDostawcyField;

            private string adresDostawcyField;

            private string dowodZakupuField;

            private System.DateTime dataZakupuField;

            private System.DateTime dataWplywuField;

            private bool dataWplywuFieldSpecified;

            private decimal k_43Field;

            private bool k_43FieldSpecified;

            private decimal k_44Field;

            private bool k_44FieldSpecified;

            private decimal k_45Field;

            private bool k_45FieldSpecified;

            private decimal k_46Field;

            private bool k_46FieldSpecified;

            private decimal k_47Field;

            private bool k_47FieldSpecified;

            private decimal k_48Field;

            private bool k_48FieldSpecified;

            private decimal k_49Field;

            private bool k_49FieldSpecified;

            private decimal k_50Field;

            private bool k_50FieldSpecified;

            private string typField;

            public TZakupWiersz()
            {
                this.typField = "G";
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
            public string LpZakupu
            {
                get
                {
                    return this.lpZakupuField;
                }
                set
                {
                    this.lpZakupuField = value;
                }
            }

            /// <remarks/>
            public string NrDostawcy
            {
                get
                {
                    return this.nrDostawcyField;
                }
                set
                {
                    this.nrDostawcyField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string NazwaDostawcy
            {
                get
                {
                    return this.nazwaDostawcyField;
                }
                set
                {
                    this.nazwaDostawcyField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string AdresDostawcy
            {
                get
                {
                    return this.adresDostawcyField;
                }
                set
                {
                    this.adresDostawcyField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string DowodZakupu
            {
                get
                {
                    return this.dowodZakupuField;
                }
                set
                {
                    this.dowodZakupuField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
            public System.DateTime DataZakupu
            {
                get
                {
                    return this.dataZakupuField;
                }
                set
                {
                    this.dataZakupuField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
            public System.DateTime DataWplywu
            {
                get
                {
                    return this.dataWplywuField;
                }
                set
                {
                    this.dataWplywuField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool DataWplywuSpecified
            {
                get
                {
                    return this.dataWplywuFieldSpecified;
                }
                set
                {
                    this.dataWplywuFieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_43
            {
                get
                {
                    return this.k_43Field;
                }
                set
                {
                    this.k_43Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_43Specified
            {
                get
                {
                    return this.k_43FieldSpecified;
                }
                set
                {
                    this.k_43FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_44
            {
                get
                {
                    return this.k_44Field;
                }
                set
                {
                    this.k_44Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_44Specified
            {
                get
                {
                    return this.k_44FieldSpecified;
                }
                set
                {
                    this.k_44FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_45
            {
                get
                {
                    return this.k_45Field;
                }
                set
                {
                    this.k_45Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_45Specified
            {
                get
                {
                    return this.k_45FieldSpecified;
                }
                set
                {
                    this.k_45FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_46
            {
                get
                {
                    return this.k_46Field;
                }
                set
                {
                    this.k_46Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_46Specified
            {
                get
                {
                    return this.k_46FieldSpecified;
                }
                set
                {
                    this.k_46FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_47
            {
                get
                {
                    return this.k_47Field;
                }
                set
                {
                    this.k_47Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_47Specified
            {
                get
                {
                    return this.k_47FieldSpecified;
                }
                set
                {
                    this.k_47FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_48
            {
                get
                {
                    return this.k_48Field;
                }
                set
                {
                    this.k_48Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_48Specified
            {
                get
                {
                    return this.k_48FieldSpecified;
                }
                set
                {
                    this.k_48FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_49
            {
                get
                {
                    return this.k_49Field;
                }
                set
                {
                    this.k_49Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_49Specified
            {
                get
                {
                    return this.k_49FieldSpecified;
                }
                set
                {
                    this.k_49FieldSpecified = value;
                }
            }

            /// <remarks/>
            public decimal K_50
            {
                get
                {
                    return this.k_50Field;
                }
                set
                {
                    this.k_50Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool K_50Specified
            {
                get
                {
                    return this.k_50FieldSpecified;
                }
                set
                {
                    this.k_50FieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string typ
            {
                get
                {
                    return this.typField;
                }
                set
                {
                    this.typField = value;
                }
            }
            
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2016/10/26/10261/")]
        public class TZakupCtrl
        {

            private string liczbaWierszyZakupowField;

            private decimal podatekNaliczonyField;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
            public string LiczbaWierszyZakupow
            {
                get
                {
                    return this.liczbaWierszyZakupowField;
                }
                set
                {
                    this.liczbaWierszyZakupowField = value;
                }
            }

            /// <remarks/>
            public decimal PodatekNaliczony
            {
                get
                {
                    return this.podatekNaliczonyField;
                }
                set
                {
                    this.podatekNaliczonyField = value;
                }
            }
        }
    }
    #pragma warning restore 1591
}
