using System;

namespace pl.gov.briletec.JPK {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
    [System.Xml.Serialization.XmlRootAttribute("JPK", Namespace="http://jpk.mf.gov.pl/wzor/2019/09/27/09271/", IsNullable=false)]
    public class JPK_FA_v3 : JPKBase, IDocXmlValidationObject {
        public const string NAMESPACE = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/";
        private JPKNaglowek naglowekField;

        private JPKPodmiot1 podmiot1Field;

        private JPKFaktura[] fakturaField;

        private JPKFakturaCtrl fakturaCtrlField;

        private JPKFakturaWiersz[] fakturaWierszField;

        private JPKFakturaWierszCtrl fakturaWierszCtrlField;

        private JPKZamowienie[] zamowienieField;

        private JPKZamowienieCtrl zamowienieCtrlField;

        static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo(JPK_FA_v3.NAMESPACE, "pl.gov.briletec.XSD.Schemat_JPK_FA(3)_v1-0.xsd");

        public static ShemaNamespaceInfo XSD { get { return _XSD; } }

        public override JPKNaglowekInfo NaglowekInfo {
            get {
                JPKNaglowekInfo info = new JPKNaglowekInfo();
                info.KodFormularza = Naglowek.KodFormularza;
                info.CelZlozenia = Naglowek.CelZlozenia;
                info.WariantFormularza = Naglowek.WariantFormularza;
                info.DataOd = Naglowek.DataOd;
                info.DataDo = Naglowek.DataDo;
                info.Podmiot1NIP = Podmiot1.IdentyfikatorPodmiotu.NIP;
                return info;
            }
        }

        public JPK_FA_v3(): base() {
            XmlShemaNamespaces.Add(_XSD);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v5_0E);
        }

        /// <summary>
        /// Załaduj dane z bazy danych do obiektu macierzystego
        /// </summary>
        /// <param name="data">Zestaw danych z bazy danych do załadowania</param>
        public override bool LoadData(System.Data.DataSet data) {
            Naglowek = new JPKNaglowek();
            foreach (System.Data.DataRow row in data.Tables[0].Rows) {
                Naglowek.KodFormularza = new TNaglowekKodFormularza();
                Naglowek.KodFormularza.wersjaSchemy = "1-0";
                try {
                    Naglowek.KodFormularza.Value = (EKodFormularza)Enum.Parse(typeof(EKodFormularza), JPKValueConverter.GetValueString(row, "KodFormularza"));
                } catch (Exception exc) { throw new Exception("Błąd dekodowania kodu formularza.", exc); }
                Naglowek.KodFormularza.kodSystemowy = JPKValueConverter.GetValueString(row, "KodFormularza") + " (" + JPKValueConverter.GetValueString(row, "WariantFormularza") + ")";
                Naglowek.WariantFormularza = JPKValueConverter.GetValueSByte(row, "WariantFormularza");
                Naglowek.CelZlozenia = JPKValueConverter.GetValueSByte(row, "CelZlozenia");
                Naglowek.DataWytworzeniaJPK = JPKValueConverter.GetValueDateTime(row, "DataWytworzeniaJPK");
                Naglowek.DataOd = JPKValueConverter.GetValueDateTime(row, "DataOd");
                Naglowek.DataDo = JPKValueConverter.GetValueDateTime(row, "DataDo");
                try {
                    Naglowek.KodUrzedu = (StrukturyDanych_v5.TKodUS)Enum.Parse(typeof(StrukturyDanych_v5.TKodUS), "Item" + JPKValueConverter.GetValueString(row, "KodUrzedu"));
                } catch (Exception exc) { throw new Exception("Błąd dekodowania kodu urzedu skarbowego.", exc); }
            }
            Podmiot1 = new JPKPodmiot1();
            Podmiot1.IdentyfikatorPodmiotu = new StrukturyDanych_v5.TIdentyfikatorOsobyNiefizycznej1();
            foreach (System.Data.DataRow row in data.Tables[1].Rows) {
                Podmiot1.IdentyfikatorPodmiotu.NIP = GetValueString(row, "NIP");
                Podmiot1.IdentyfikatorPodmiotu.PelnaNazwa = GetValueString(row, "PelnaNazwa");
            }
            Podmiot1.Item = LoadAdresPolski1v5(data.Tables[1]);

            System.Data.DataRow curRow = null;
            if (data.Tables[2].Rows.Count < 1)
                throw new Exception("Brak dokumentów w wybranym okresie");
            Faktura = new JPKFaktura[data.Tables[2].Rows.Count];
            for (int i = 0; i < Faktura.Length; i++) {
                curRow = data.Tables[2].Rows[i];
                Faktura[i] = new JPKFaktura();
                try {
                    Faktura[i].KodWaluty = (KodyCechKrajow_v3.currCode_Type)Enum.Parse(typeof(KodyCechKrajow_v3.currCode_Type), GetValueString(curRow, "KodWaluty"));
                } catch (Exception exc) { throw new Exception("Błąd dekodowania pola 'KodWaluty'.", exc); }
                Faktura[i].P_1 = GetValueDateTime(curRow, "P_1");
                Faktura[i].P_2A = GetValueString(curRow, "P_2A");
                Faktura[i].P_3A = GetValueString(curRow, "P_3A");
                Faktura[i].P_3B = GetValueString(curRow, "P_3B");
                Faktura[i].P_3C = GetValueString(curRow, "P_3C");
                Faktura[i].P_3D = GetValueString(curRow, "P_3D");
                if (curRow["P_4A"] is string) {
                    try {
                        Faktura[i].P_4A = (KodyCechKrajow_v3.MSCountryCode_Type)Enum.Parse(typeof(KodyCechKrajow_v3.MSCountryCode_Type), GetValueString(curRow, "P_4A"));
                    } catch (Exception exc) { throw new Exception("Błąd dekodowania pola 'P_4A'.", exc); }
                    Faktura[i].P_4ASpecified = true;
                }
                Faktura[i].P_4B = GetValueString(curRow, "P_4B");
                if (curRow["P_5A"] is string) {
                    try {
                        Faktura[i].P_5A = (KodyCechKrajow_v3.MSCountryCode_Type)Enum.Parse(typeof(KodyCechKrajow_v3.MSCountryCode_Type), GetValueString(curRow, "P_5A"));
                    } catch (Exception exc) { throw new Exception("Błąd dekodowania pola 'P_5A'.", exc); }
                    Faktura[i].P_5ASpecified = true;
                }
                Faktura[i].P_5B = GetValueString(curRow, "P_5B");
                if (curRow["P_6"] is DateTime) {
                    Faktura[i].P_6 = GetValueDateTime(curRow, "P_6");
                    Faktura[i].P_6Specified = true;
                }
                Faktura[i].P_13_1 = GetValueDecimal(curRow, "P_13_1");
                Faktura[i].P_13_2 = GetValueDecimal(curRow, "P_13_2");
                Faktura[i].P_13_3 = GetValueDecimal(curRow, "P_13_3");
                Faktura[i].P_13_4 = GetValueDecimal(curRow, "P_13_4");
                Faktura[i].P_13_5 = GetValueDecimal(curRow, "P_13_5");
                Faktura[i].P_13_5Specified = curRow["P_13_5"] is decimal;
                if (curRow["P_13_6"] is decimal) {
                    Faktura[i].P_13_6 = GetValueDecimal(curRow, "P_13_6");
                    Faktura[i].P_13_6Specified = true;
                }
                if (curRow["P_13_7"] is decimal) {
                    Faktura[i].P_13_7 = GetValueDecimal(curRow, "P_13_7");
                    Faktura[i].P_13_7Specified = true;
                }
                Faktura[i].P_14_1 = GetValueDecimal(curRow, "P_14_1");
                if (curRow["P_14_1W"] is decimal) {
                    Faktura[i].P_14_1W = GetValueDecimal(curRow, "P_14_1W");
                    Faktura[i].P_14_1WSpecified = true;
                }
                Faktura[i].P_14_2 = GetValueDecimal(curRow, "P_14_2");
                if (curRow["P_14_2W"] is decimal) {
                    Faktura[i].P_14_2W = GetValueDecimal(curRow, "P_14_2W");
                    Faktura[i].P_14_2WSpecified = true;
                }
                Faktura[i].P_14_3 = GetValueDecimal(curRow, "P_14_3");
                if (curRow["P_14_3W"] is decimal) {
                    Faktura[i].P_14_3W = GetValueDecimal(curRow, "P_14_3W");
                    Faktura[i].P_14_3WSpecified = true;
                }
                Faktura[i].P_14_4 = GetValueDecimal(curRow, "P_14_4");
                if (curRow["P_14_4W"] is decimal) {
                    Faktura[i].P_14_4W = GetValueDecimal(curRow, "P_14_4W");
                    Faktura[i].P_14_4WSpecified = true;
                }
                Faktura[i].P_15 = GetValueDecimal(curRow, "P_15");
                Faktura[i].P_16 = GetValueBoolean(curRow, "P_16");
                Faktura[i].P_17 = GetValueBoolean(curRow, "P_17");
                Faktura[i].P_18 = GetValueBoolean(curRow, "P_18");
                Faktura[i].P_18A = GetValueBoolean(curRow, "P_18A");
                Faktura[i].P_19 = GetValueBoolean(curRow, "P_19");
                Faktura[i].P_19A = GetValueString(curRow, "P_19A");
                Faktura[i].P_19B = GetValueString(curRow, "P_19B");
                Faktura[i].P_19C = GetValueString(curRow, "P_19C");
                Faktura[i].P_20 = GetValueBoolean(curRow, "P_20");
                Faktura[i].P_20A = GetValueString(curRow, "P_20A");
                Faktura[i].P_20B = GetValueString(curRow, "P_20B");
                Faktura[i].P_21 = GetValueBoolean(curRow, "P_21");
                Faktura[i].P_21A = GetValueString(curRow, "P_21A");
                Faktura[i].P_21B = GetValueString(curRow, "P_21B");
                Faktura[i].P_21C = GetValueString(curRow, "P_21C");
                Faktura[i].P_22 = GetValueBoolean(curRow, "P_22");
                if (curRow["P_22A"] is DateTime) {
                    Faktura[i].P_22A = GetValueDateTime(curRow, "P_22A");
                    Faktura[i].P_22ASpecified = true;
                }
                Faktura[i].P_22B = GetValueString(curRow, "P_22B");
                Faktura[i].P_22C = GetValueString(curRow, "P_22C");
                Faktura[i].P_23 = GetValueBoolean(curRow, "P_23");
                Faktura[i].P_106E_2 = GetValueBoolean(curRow, "P_106E_2");
                Faktura[i].P_106E_3 = GetValueBoolean(curRow, "P_106E_3");
                Faktura[i].P_106E_3A = GetValueString(curRow, "P_106E_3A");
                try {
                    Faktura[i].RodzajFaktury = (JPKFakturaRodzajFaktury)Enum.Parse(typeof(JPKFakturaRodzajFaktury), GetValueString(curRow, "RodzajFaktury"));
                } catch (Exception exc) { throw new Exception("Błąd dekodowania pola 'RodzajFaktury'.", exc); }
                Faktura[i].PrzyczynaKorekty = GetValueString(curRow, "PrzyczynaKorekty");
                Faktura[i].NrFaKorygowanej = GetValueString(curRow, "NrFaKorygowanej");
                Faktura[i].OkresFaKorygowanej = GetValueString(curRow, "OkresFaKorygowanej");
                Faktura[i].NrFaZaliczkowej = GetValueString(curRow, "NrFaZaliczkowej");
            }
            if (data.Tables[3].Rows.Count > 0) {
                FakturaCtrl = new JPKFakturaCtrl();
                curRow = data.Tables[3].Rows[0];
                FakturaCtrl.LiczbaFaktur = GetValueString(curRow, "LiczbaFaktur");
                FakturaCtrl.WartoscFaktur = GetValueDecimal(curRow, "WartoscFaktur");
            }

            FakturaWiersz = new JPKFakturaWiersz[data.Tables[4].Rows.Count];
            for (int i = 0; i < FakturaWiersz.Length; i++) {
                curRow = data.Tables[4].Rows[i];
                FakturaWiersz[i] = new JPKFakturaWiersz();
                FakturaWiersz[i].P_2B = GetValueString(curRow, "P_2B");
                FakturaWiersz[i].P_7 = GetValueString(curRow, "P_7");
                FakturaWiersz[i].P_8A = GetValueString(curRow, "P_8A");
                if (curRow["P_8B"] is decimal) {
                    FakturaWiersz[i].P_8B = GetValueDecimal(curRow, "P_8B");
                    FakturaWiersz[i].P_8BSpecified = true;
                }
                if (curRow["P_9A"] is decimal) {
                    FakturaWiersz[i].P_9A = GetValueDecimal(curRow, "P_9A");
                    FakturaWiersz[i].P_9ASpecified = true;
                }
                if (curRow["P_9B"] is decimal) {
                    FakturaWiersz[i].P_9B = GetValueDecimal(curRow, "P_9B");
                    FakturaWiersz[i].P_9BSpecified = true;
                }
                if (curRow["P_10"] is decimal) {
                    FakturaWiersz[i].P_10 = GetValueDecimal(curRow, "P_10");
                    FakturaWiersz[i].P_10Specified = true;
                }
                if (curRow["P_11"] is decimal) {
                    FakturaWiersz[i].P_11 = GetValueDecimal(curRow, "P_11");
                    FakturaWiersz[i].P_11Specified = true;
                }
                if (curRow["P_11A"] is decimal) {
                    FakturaWiersz[i].P_11A = GetValueDecimal(curRow, "P_11A");
                    FakturaWiersz[i].P_11ASpecified = true;
                }
                try {
                    string p_12 = GetValueString(curRow, "P_12");
                    if (!string.IsNullOrEmpty(p_12)) {
                        if (p_12 == "zw") {
                            FakturaWiersz[i].P_12 = JPKFakturaWierszP_12.zw;
                            FakturaWiersz[i].P_12Specified = true;
                        } else if (p_12 == "oo") {
                            FakturaWiersz[i].P_12 = JPKFakturaWierszP_12.oo;
                            FakturaWiersz[i].P_12Specified = true;
                        } else if (p_12 == "np") {
                            FakturaWiersz[i].P_12 = JPKFakturaWierszP_12.np;
                            FakturaWiersz[i].P_12Specified = true;
                        } else {
                            FakturaWiersz[i].P_12 = (JPKFakturaWierszP_12)Enum.Parse(typeof(JPK_FA_v3.JPKFakturaWierszP_12), "Item" + p_12);
                            FakturaWiersz[i].P_12Specified = true;
                        }
                    }
                }
                catch (Exception exc) { throw new Exception("Błąd dekodowania pola 'P_12'.", exc); }
            }
            if (data.Tables[5].Rows.Count > 0) {
                FakturaWierszCtrl = new JPKFakturaWierszCtrl();
                curRow = data.Tables[5].Rows[0];
                FakturaWierszCtrl.LiczbaWierszyFaktur = GetValueString(curRow, "LiczbaWierszyFaktur");
                FakturaWierszCtrl.WartoscWierszyFaktur = GetValueDecimal(curRow, "WartoscWierszyFaktur");
            }

            if (data.Tables.Count > 6 && data.Tables[6].Rows.Count > 0) {
                System.Collections.Generic.List<JPKZamowienie> listZamowienia = new System.Collections.Generic.List<JPKZamowienie>();
                System.Collections.Generic.List<JPKZamowienieZamowienieWiersz> listZamowieniaWiersze = new System.Collections.Generic.List<JPKZamowienieZamowienieWiersz>();
                string lastZamId = "";
                JPKZamowienie zam = null;
                foreach (System.Data.DataRow row in data.Tables[6].Rows) {
                    curRow = row;
                    if (lastZamId != GetValueString(curRow, "P_2AZ")) {
                        if (zam != null) {
                            zam.ZamowienieWiersz = listZamowieniaWiersze.ToArray();
                            listZamowienia.Add(zam);
                        }
                        zam = new JPKZamowienie();
                        lastZamId = GetValueString(curRow, "P_2AZ");
                        listZamowieniaWiersze = new System.Collections.Generic.List<JPKZamowienieZamowienieWiersz>();
                    }
                    zam.P_2AZ = GetValueString(curRow, "P_2AZ");
                    zam.WartoscZamowienia = GetValueDecimal(curRow, "WartoscZamowienia");

                    JPKZamowienieZamowienieWiersz zamWiersz = new JPKZamowienieZamowienieWiersz();
                    zamWiersz.P_7Z = GetValueString(curRow, "P_7Z");
                    zamWiersz.P_8AZ = GetValueString(curRow, "P_8AZ");
                    if (curRow["P_8BZ"] is decimal) {
                        zamWiersz.P_8BZ = GetValueDecimal(curRow, "P_8BZ");
                        zamWiersz.P_8BZSpecified = true;
                    }
                    if (curRow["P_9AZ"] is decimal) {
                        zamWiersz.P_9AZ = GetValueDecimal(curRow, "P_9AZ");
                        zamWiersz.P_9AZSpecified = true;
                    }
                    if (curRow["P_11NettoZ"] is decimal) {
                        zamWiersz.P_11NettoZ = GetValueDecimal(curRow, "P_11NettoZ");
                        zamWiersz.P_11NettoZSpecified = true;
                    }
                    if (curRow["P_11VatZ"] is decimal) {
                        zamWiersz.P_11VatZ = GetValueDecimal(curRow, "P_11VatZ");
                        zamWiersz.P_11VatZSpecified = true;
                    }
                    try {
                        string p_12Z = GetValueString(curRow, "P_12Z");
                        if (!string.IsNullOrEmpty(p_12Z)) {
                            if (p_12Z == "zw") {
                                zamWiersz.P_12Z = JPKZamowienieZamowienieWierszP_12Z.zw;
                                zamWiersz.P_12ZSpecified = true;
                            } else if (p_12Z == "oo") {
                                zamWiersz.P_12Z = JPKZamowienieZamowienieWierszP_12Z.oo;
                                zamWiersz.P_12ZSpecified = true;
                            } else if (p_12Z == "np") {
                                zamWiersz.P_12Z = JPKZamowienieZamowienieWierszP_12Z.np;
                                zamWiersz.P_12ZSpecified = true;
                            } else {
                                zamWiersz.P_12Z = (JPKZamowienieZamowienieWierszP_12Z)Enum.Parse(typeof(JPK_FA_v3.JPKZamowienieZamowienieWierszP_12Z), "Item" + p_12Z);
                                zamWiersz.P_12ZSpecified = true;
                            }
                        }
                    }
                    catch (Exception exc) { throw new Exception("Błąd dekodowania pola 'P_12Z'.", exc); }

                    listZamowieniaWiersze.Add(zamWiersz);
                }
                if (zam != null) {
                    zam.ZamowienieWiersz = listZamowieniaWiersze.ToArray();
                    listZamowienia.Add(zam);
                }
                Zamowienie = listZamowienia.ToArray();
            }
            if (data.Tables.Count > 7 && data.Tables[7].Rows.Count > 0) {
                ZamowienieCtrl = new JPKZamowienieCtrl();
                curRow = data.Tables[7].Rows[0];
                ZamowienieCtrl.LiczbaZamowien = GetValueString(curRow, "LiczbaZamowien");
                ZamowienieCtrl.WartoscZamowien = GetValueDecimal(curRow, "WartoscZamowien");
            }

            return false;
        }

        /// <summary>
        /// Dołącz do macierzystego JPK dane z innego
        /// </summary>
        /// <param name="jpk">JPK do dołączenia</param>
        public override void Merge(JPKBase jpk) {
            if (!(jpk is JPK_FA_v3))
                throw new Exception("Nieprawidłowy typ pliku JPK do połączenia");
            JPK_FA_v3 obj = jpk as JPK_FA_v3;
            JPKFaktura[] newFaktura = new JPKFaktura[this.Faktura.Length + obj.Faktura.Length];
            int c = 0;
            for (int i = 0; i < this.Faktura.Length; i++, c++) {
                newFaktura[c] = Faktura[i];
            }
            foreach (JPKFaktura ndrp in obj.Faktura) {
                JPKFaktura vNdrp = new JPKFaktura();
                vNdrp.KodWaluty = ndrp.KodWaluty;
                vNdrp.NrFaKorygowanej = ndrp.NrFaKorygowanej;
                vNdrp.OkresFaKorygowanej = ndrp.OkresFaKorygowanej;
                vNdrp.NrFaZaliczkowej = ndrp.NrFaZaliczkowej;
                vNdrp.PrzyczynaKorekty = ndrp.PrzyczynaKorekty;
                vNdrp.RodzajFaktury = ndrp.RodzajFaktury;
                vNdrp.P_1 = ndrp.P_1;
                vNdrp.P_2A = ndrp.P_2A;
                vNdrp.P_3A = ndrp.P_3A;
                vNdrp.P_3B = ndrp.P_3B;
                vNdrp.P_3C = ndrp.P_3C;
                vNdrp.P_3D = ndrp.P_3D;
                vNdrp.P_4A = ndrp.P_4A;
                vNdrp.P_4ASpecified = ndrp.P_4ASpecified;
                vNdrp.P_4B = ndrp.P_4B;
                vNdrp.P_5A = ndrp.P_5A;
                vNdrp.P_5ASpecified = ndrp.P_5ASpecified;
                vNdrp.P_5B = ndrp.P_5B;
                vNdrp.P_6 = ndrp.P_6;
                vNdrp.P_6Specified = ndrp.P_6Specified;
                vNdrp.P_13_1 = ndrp.P_13_1;
                vNdrp.P_13_2 = ndrp.P_13_2;
                vNdrp.P_13_3 = ndrp.P_13_3;
                vNdrp.P_13_4 = ndrp.P_13_4;
                vNdrp.P_13_5 = ndrp.P_13_5;
                vNdrp.P_13_5Specified = ndrp.P_13_5Specified;
                vNdrp.P_13_6 = ndrp.P_13_6;
                vNdrp.P_13_6Specified = ndrp.P_13_6Specified;
                vNdrp.P_13_7 = ndrp.P_13_7;
                vNdrp.P_13_7Specified = ndrp.P_13_7Specified;
                vNdrp.P_14_1 = ndrp.P_14_1;
                vNdrp.P_14_1W = ndrp.P_14_1W;
                vNdrp.P_14_1WSpecified = ndrp.P_14_1WSpecified;
                vNdrp.P_14_2 = ndrp.P_14_2;
                vNdrp.P_14_2W = ndrp.P_14_2W;
                vNdrp.P_14_2WSpecified = ndrp.P_14_2WSpecified;
                vNdrp.P_14_3 = ndrp.P_14_3;
                vNdrp.P_14_3W = ndrp.P_14_3W;
                vNdrp.P_14_3WSpecified = ndrp.P_14_3WSpecified;
                vNdrp.P_14_4 = ndrp.P_14_4;
                vNdrp.P_14_4W = ndrp.P_14_4W;
                vNdrp.P_14_4WSpecified = ndrp.P_14_4WSpecified;
                vNdrp.P_15 = ndrp.P_15;
                vNdrp.P_16 = ndrp.P_16;
                vNdrp.P_17 = ndrp.P_17;
                vNdrp.P_18 = ndrp.P_18;
                vNdrp.P_18A = ndrp.P_18A;
                vNdrp.P_19 = ndrp.P_19;
                vNdrp.P_19A = ndrp.P_19A;
                vNdrp.P_19B = ndrp.P_19B;
                vNdrp.P_19C = ndrp.P_19C;
                vNdrp.P_20 = ndrp.P_20;
                vNdrp.P_20A = ndrp.P_20A;
                vNdrp.P_20B = ndrp.P_20B;
                vNdrp.P_21 = ndrp.P_21;
                vNdrp.P_21A = ndrp.P_21A;
                vNdrp.P_21B = ndrp.P_21B;
                vNdrp.P_21C = ndrp.P_21C;
                vNdrp.P_22 = ndrp.P_22;
                vNdrp.P_22A = ndrp.P_22A;
                vNdrp.P_22ASpecified = ndrp.P_22ASpecified;
                vNdrp.P_22B = ndrp.P_22B;
                vNdrp.P_22C = ndrp.P_22C;
                vNdrp.P_23 = ndrp.P_23;
                vNdrp.P_106E_2 = ndrp.P_106E_2;
                vNdrp.P_106E_3 = ndrp.P_106E_3;
                vNdrp.P_106E_3A = ndrp.P_106E_3A;
                newFaktura[c] = vNdrp;
                c++;
            }
            this.Faktura = newFaktura;
            if (this.Faktura != null && this.Faktura.Length > 0) {
                if (this.FakturaCtrl == null) this.FakturaCtrl = new JPKFakturaCtrl();
                this.FakturaCtrl.LiczbaFaktur = (Convert.ToInt64(this.FakturaCtrl.LiczbaFaktur) + Convert.ToInt64(obj.FakturaCtrl.LiczbaFaktur)).ToString();
                this.FakturaCtrl.WartoscFaktur = (this.FakturaCtrl.WartoscFaktur + obj.FakturaCtrl.WartoscFaktur);
            }

            JPKFakturaWiersz[] newFakturaWiersz = new JPKFakturaWiersz[this.FakturaWiersz.Length + obj.FakturaWiersz.Length];
            c = 0;
            for (int i = 0; i < this.FakturaWiersz.Length; i++, c++) {
                newFakturaWiersz[c] = FakturaWiersz[i];
            }
            foreach (JPKFakturaWiersz ndr in obj.FakturaWiersz) {
                JPKFakturaWiersz vNdr = new JPKFakturaWiersz();
                vNdr.P_2B = ndr.P_2B;
                vNdr.P_7 = ndr.P_7;
                vNdr.P_8A = ndr.P_8A;
                vNdr.P_8B = ndr.P_8B;
                vNdr.P_8BSpecified = ndr.P_8BSpecified;
                vNdr.P_9A = ndr.P_9A;
                vNdr.P_9ASpecified = ndr.P_9ASpecified;
                vNdr.P_9B = ndr.P_9B;
                vNdr.P_9BSpecified = ndr.P_9BSpecified;
                vNdr.P_10 = ndr.P_10;
                vNdr.P_10Specified = ndr.P_10Specified;
                vNdr.P_11 = ndr.P_11;
                vNdr.P_11Specified = ndr.P_11Specified;
                vNdr.P_11A = ndr.P_11A;
                vNdr.P_11ASpecified = ndr.P_11ASpecified;
                vNdr.P_12 = ndr.P_12;
                vNdr.P_12Specified = ndr.P_12Specified;
                newFakturaWiersz[c] = vNdr;
                c++;
            }
            this.FakturaWiersz = newFakturaWiersz;
            if (this.FakturaWiersz != null && this.FakturaWiersz.Length > 0) {
                if (this.FakturaWierszCtrl == null) this.FakturaWierszCtrl = new JPKFakturaWierszCtrl();
                this.FakturaWierszCtrl.LiczbaWierszyFaktur = (Convert.ToInt64(this.FakturaWierszCtrl.LiczbaWierszyFaktur) + Convert.ToInt64(obj.FakturaWierszCtrl.LiczbaWierszyFaktur)).ToString();
                this.FakturaWierszCtrl.WartoscWierszyFaktur = (this.FakturaWierszCtrl.WartoscWierszyFaktur + obj.FakturaWierszCtrl.WartoscWierszyFaktur);
            }
        }

        public override void RecalculateSummary() {
            int c = 0;
            decimal sum;
            // Przelicz Faktury na podstawie zawartości
            sum = 0;
            foreach (JPKFaktura f in this.Faktura) {
                c++;
                sum += f.P_15;
            }
            if (c > 0) {
                if (this.FakturaCtrl == null)
                    this.FakturaCtrl = new JPKFakturaCtrl();
                this.FakturaCtrl.LiczbaFaktur = c.ToString();
                this.FakturaCtrl.WartoscFaktur = sum;
            }
            else if (this.FakturaCtrl != null)
                FakturaCtrl = null;

            // Przelicz WierszeFaktur na podstawie zawartości
            c = 0;
            sum = 0;
            foreach (JPKFakturaWiersz f in this.FakturaWiersz) {
                c++;
                if (f.P_11Specified)
                    sum += f.P_11;
            }
            if (c > 0) {
                if (this.FakturaWierszCtrl == null)
                    this.FakturaWierszCtrl = new JPKFakturaWierszCtrl();
                this.FakturaWierszCtrl.LiczbaWierszyFaktur = c.ToString();
                this.FakturaWierszCtrl.WartoscWierszyFaktur = sum;
            }
            else if (this.FakturaWierszCtrl != null)
                FakturaWierszCtrl = null;
        }

        #region Przeglądanie zawartości
        public virtual string GetXmlNodeIdentifier(System.Xml.XmlNode node) {
            for (System.Xml.XmlNode curNode = node; curNode != null; curNode = curNode.ParentNode) {
                if (curNode.LocalName == "Naglowek") {
                    return "Nagłówek JPK";
                }
                if (curNode.LocalName == "Podmiot1") {
                    return "Dane firmy";
                }
                if (curNode.LocalName == "Faktura") {
                    foreach (System.Xml.XmlNode chNode in curNode.ChildNodes)
                        if (chNode.LocalName == "P_2A")
                            return "Faktura " + chNode.InnerXml;
                    break;
                }
                if (curNode.LocalName == "FakturaCtrl") {
                    return "Sumy kontrolne dla faktur";
                }
                if (curNode.LocalName == "FakturaWiersz") {
                    foreach (System.Xml.XmlNode chNode in curNode.ChildNodes)
                        if (chNode.LocalName == "P_2B")
                            return "Pozycje faktury " + chNode.InnerXml;
                    break;
                }
                if (curNode.LocalName == "FakturaWierszCtrl") {
                    return "Sumy kontrolne dla wierszy faktur";
                }
                if (curNode.LocalName == "Zamowienie") {
                    foreach (System.Xml.XmlNode chNode in curNode.ChildNodes)
                        if (chNode.LocalName == "P_2AZ")
                            return "Zamówienie " + chNode.InnerXml;
                    break;
                }
                if (curNode.LocalName == "ZamowienieCtrl") {
                    return "Sumy kontrolne dla zamówień lub umów";
                }
            }
            return "";
        }
        #endregion

        public JPKNaglowek Naglowek {
            get {
                return this.naglowekField;
            }
            set {
                this.naglowekField = value;
            }
        }

        public JPKPodmiot1 Podmiot1 {
            get {
                return this.podmiot1Field;
            }
            set {
                this.podmiot1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Faktura")]
        public JPKFaktura[] Faktura {
            get {
                return this.fakturaField;
            }
            set {
                this.fakturaField = value;
            }
        }

        public JPKFakturaCtrl FakturaCtrl {
            get {
                return this.fakturaCtrlField;
            }
            set {
                this.fakturaCtrlField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("FakturaWiersz")]
        public JPKFakturaWiersz[] FakturaWiersz {
            get {
                return this.fakturaWierszField;
            }
            set {
                this.fakturaWierszField = value;
            }
        }

        public JPKFakturaWierszCtrl FakturaWierszCtrl {
            get {
                return this.fakturaWierszCtrlField;
            }
            set {
                this.fakturaWierszCtrlField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Zamowienie")]
        public JPKZamowienie[] Zamowienie {
            get {
                return this.zamowienieField;
            }
            set {
                this.zamowienieField = value;
            }
        }

        public JPKZamowienieCtrl ZamowienieCtrl {
            get {
                return this.zamowienieCtrlField;
            }
            set {
                this.zamowienieCtrlField = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
        public class JPKNaglowek : JPKNaglowekBase {
            private StrukturyDanych_v5.TKodUS kodUrzeduField;

            public StrukturyDanych_v5.TKodUS KodUrzedu {
                get {
                    return this.kodUrzeduField;
                }
                set {
                    this.kodUrzeduField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
        public class JPKPodmiot1 {
            private StrukturyDanych_v5.TIdentyfikatorOsobyNiefizycznej1 identyfikatorPodmiotuField;

            private object itemField;

            public StrukturyDanych_v5.TIdentyfikatorOsobyNiefizycznej1 IdentyfikatorPodmiotu {
                get {
                    return this.identyfikatorPodmiotuField;
                }
                set {
                    this.identyfikatorPodmiotuField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute("AdresPodmiotu", typeof(StrukturyDanych_v5.TAdresPolski1))]
            [System.Xml.Serialization.XmlElementAttribute("AdresPodmiotu2", typeof(StrukturyDanych_v5.TAdresZagraniczny))]
            public object Item {
                get {
                    return this.itemField;
                }
                set {
                    this.itemField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
        public class JPKFaktura {
            private KodyCechKrajow_v3.currCode_Type kodWalutyField;

            private System.DateTime p_1Field;

            private string p_2AField;

            private string p_3AField;

            private string p_3BField;

            private string p_3CField;

            private string p_3DField;

            private KodyCechKrajow_v3.MSCountryCode_Type p_4AField;

            private bool p_4AFieldSpecified;

            private string p_4BField;

            private KodyCechKrajow_v3.MSCountryCode_Type p_5AField;

            private bool p_5AFieldSpecified;

            private string p_5BField;

            private System.DateTime p_6Field;

            private bool p_6FieldSpecified;

            private decimal p_13_1Field;

            private decimal p_14_1Field;

            private decimal p_14_1WField;

            private bool p_14_1WFieldSpecified;

            private decimal p_13_2Field;

            private decimal p_14_2Field;

            private decimal p_14_2WField;

            private bool p_14_2WFieldSpecified;

            private decimal p_13_3Field;

            private decimal p_14_3Field;

            private decimal p_14_3WField;

            private bool p_14_3WFieldSpecified;

            private decimal p_13_4Field;

            private decimal p_14_4Field;

            private decimal p_14_4WField;

            private bool p_14_4WFieldSpecified;

            private decimal p_13_5Field;

            private bool p_13_5FieldSpecified;

            private decimal p_13_6Field;

            private bool p_13_6FieldSpecified;

            private decimal p_13_7Field;

            private bool p_13_7FieldSpecified;

            private decimal p_15Field;

            private bool p_16Field;

            private bool p_17Field;

            private bool p_18Field;

            private bool p_18AField;

            private bool p_19Field;

            private string p_19AField;

            private string p_19BField;

            private string p_19CField;

            private bool p_20Field;

            private string p_20AField;

            private string p_20BField;

            private bool p_21Field;

            private string p_21AField;

            private string p_21BField;

            private string p_21CField;

            private bool p_22Field;

            private System.DateTime p_22AField;

            private bool p_22ASpecifiedField;

            private string p_22BField;

            private string p_22CField;

            private bool p_23Field;

            private bool p_106E_2Field;

            private bool p_106E_3Field;

            private string p_106E_3AField;

            private JPKFakturaRodzajFaktury rodzajFakturyField;

            private string przyczynaKorektyField;

            private string nrFaKorygowanejField;

            private string okresFaKorygowanejField;

            private string nrFaZaliczkowejField;

            public JPKFaktura() {
                this.p_16Field = false;
                this.p_17Field = false;
                this.p_18Field = false;
                this.p_18AField = false;
                this.p_19Field = false;
                this.p_19AField = "false";
                this.p_19BField = "false";
                this.p_19CField = "false";
                this.p_20Field = false;
                this.p_21Field = false;
                this.p_21AField = "false";
                this.p_21BField = "false";
                this.p_21CField = "false";
                this.p_22Field = false;
                this.p_23Field = false;
                this.p_106E_2Field = false;
                this.p_106E_3Field = false;
                this.p_106E_3AField = "false";
            }

            public KodyCechKrajow_v3.currCode_Type KodWaluty {
                get {
                    return this.kodWalutyField;
                }
                set {
                    this.kodWalutyField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
            public System.DateTime P_1 {
                get {
                    return this.p_1Field;
                }
                set {
                    this.p_1Field = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_2A {
                get {
                    return this.p_2AField;
                }
                set {
                    this.p_2AField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_3A {
                get {
                    return this.p_3AField;
                }
                set {
                    this.p_3AField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_3B {
                get {
                    return this.p_3BField;
                }
                set {
                    this.p_3BField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_3C {
                get {
                    return this.p_3CField;
                }
                set {
                    this.p_3CField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_3D {
                get {
                    return this.p_3DField;
                }
                set {
                    this.p_3DField = value;
                }
            }

            public KodyCechKrajow_v3.MSCountryCode_Type P_4A {
                get {
                    return this.p_4AField;
                }
                set {
                    this.p_4AField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_4ASpecified {
                get {
                    return this.p_4AFieldSpecified;
                }
                set {
                    this.p_4AFieldSpecified = value;
                }
            }

            public string P_4B {
                get {
                    return this.p_4BField;
                }
                set {
                    this.p_4BField = value;
                }
            }

            public KodyCechKrajow_v3.MSCountryCode_Type P_5A {
                get {
                    return this.p_5AField;
                }
                set {
                    this.p_5AField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_5ASpecified {
                get {
                    return this.p_5AFieldSpecified;
                }
                set {
                    this.p_5AFieldSpecified = value;
                }
            }

            public string P_5B {
                get {
                    return this.p_5BField;
                }
                set {
                    this.p_5BField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
            public System.DateTime P_6 {
                get {
                    return this.p_6Field;
                }
                set {
                    this.p_6Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_6Specified {
                get {
                    return this.p_6FieldSpecified;
                }
                set {
                    this.p_6FieldSpecified = value;
                }
            }

            public decimal P_13_1 {
                get {
                    return this.p_13_1Field;
                }
                set {
                    this.p_13_1Field = value;
                }
            }

            public decimal P_14_1 {
                get {
                    return this.p_14_1Field;
                }
                set {
                    this.p_14_1Field = value;
                }
            }

            public decimal P_14_1W {
                get {
                    return this.p_14_1WField;
                }
                set {
                    this.p_14_1WField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_14_1WSpecified {
                get {
                    return this.p_14_1WFieldSpecified;
                }
                set {
                    this.p_14_1WFieldSpecified = value;
                }
            }

            public decimal P_13_2 {
                get {
                    return this.p_13_2Field;
                }
                set {
                    this.p_13_2Field = value;
                }
            }

            public decimal P_14_2 {
                get {
                    return this.p_14_2Field;
                }
                set {
                    this.p_14_2Field = value;
                }
            }

            public decimal P_14_2W {
                get {
                    return this.p_14_2WField;
                }
                set {
                    this.p_14_2WField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_14_2WSpecified {
                get {
                    return this.p_14_2WFieldSpecified;
                }
                set {
                    this.p_14_2WFieldSpecified = value;
                }
            }

            public decimal P_13_3 {
                get {
                    return this.p_13_3Field;
                }
                set {
                    this.p_13_3Field = value;
                }
            }

            public decimal P_14_3 {
                get {
                    return this.p_14_3Field;
                }
                set {
                    this.p_14_3Field = value;
                }
            }

            public decimal P_14_3W {
                get {
                    return this.p_14_3WField;
                }
                set {
                    this.p_14_3WField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_14_3WSpecified {
                get {
                    return this.p_14_3WFieldSpecified;
                }
                set {
                    this.p_14_3WFieldSpecified = value;
                }
            }

            public decimal P_13_4 {
                get {
                    return this.p_13_4Field;
                }
                set {
                    this.p_13_4Field = value;
                }
            }

            public decimal P_14_4 {
                get {
                    return this.p_14_4Field;
                }
                set {
                    this.p_14_4Field = value;
                }
            }

            public decimal P_14_4W {
                get {
                    return this.p_14_4WField;
                }
                set {
                    this.p_14_4WField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_14_4WSpecified {
                get {
                    return this.p_14_4WFieldSpecified;
                }
                set {
                    this.p_14_4WFieldSpecified = value;
                }
            }

            public decimal P_13_5 {
                get {
                    return this.p_13_5Field;
                }
                set {
                    this.p_13_5Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_13_5Specified {
                get {
                    return this.p_13_5FieldSpecified;
                }
                set {
                    this.p_13_5FieldSpecified = value;
                }
            }

            public decimal P_13_6 {
                get {
                    return this.p_13_6Field;
                }
                set {
                    this.p_13_6Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_13_6Specified {
                get {
                    return this.p_13_6FieldSpecified;
                }
                set {
                    this.p_13_6FieldSpecified = value;
                }
            }

            public decimal P_13_7 {
                get {
                    return this.p_13_7Field;
                }
                set {
                    this.p_13_7Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_13_7Specified {
                get {
                    return this.p_13_7FieldSpecified;
                }
                set {
                    this.p_13_7FieldSpecified = value;
                }
            }

            public decimal P_15 {
                get {
                    return this.p_15Field;
                }
                set {
                    this.p_15Field = value;
                }
            }

            public bool P_16 {
                get {
                    return this.p_16Field;
                }
                set {
                    this.p_16Field = value;
                }
            }

            public bool P_17 {
                get {
                    return this.p_17Field;
                }
                set {
                    this.p_17Field = value;
                }
            }

            public bool P_18 {
                get {
                    return this.p_18Field;
                }
                set {
                    this.p_18Field = value;
                }
            }

            public bool P_18A {
                get {
                    return this.p_18AField;
                }
                set {
                    this.p_18AField = value;
                }
            }

            public bool P_19 {
                get {
                    return this.p_19Field;
                }
                set {
                    this.p_19Field = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            [System.ComponentModel.DefaultValueAttribute("false")]
            public string P_19A {
                get {
                    return this.p_19AField;
                }
                set {
                    this.p_19AField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            [System.ComponentModel.DefaultValueAttribute("false")]
            public string P_19B {
                get {
                    return this.p_19BField;
                }
                set {
                    this.p_19BField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            [System.ComponentModel.DefaultValueAttribute("false")]
            public string P_19C {
                get {
                    return this.p_19CField;
                }
                set {
                    this.p_19CField = value;
                }
            }

            public bool P_20 {
                get {
                    return this.p_20Field;
                }
                set {
                    this.p_20Field = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_20A {
                get {
                    return this.p_20AField;
                }
                set {
                    this.p_20AField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_20B {
                get {
                    return this.p_20BField;
                }
                set {
                    this.p_20BField = value;
                }
            }

            public bool P_21 {
                get {
                    return this.p_21Field;
                }
                set {
                    this.p_21Field = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_21A {
                get {
                    return this.p_21AField;
                }
                set {
                    this.p_21AField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_21B {
                get {
                    return this.p_21BField;
                }
                set {
                    this.p_21BField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_21C {
                get {
                    return this.p_21CField;
                }
                set {
                    this.p_21CField = value;
                }
            }

            public bool P_22 {
                get {
                    return this.p_22Field;
                }
                set {
                    this.p_22Field = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
            public System.DateTime P_22A {
                get {
                    return this.p_22AField;
                }
                set {
                    this.p_22AField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_22ASpecified {
                get {
                    return this.p_22ASpecifiedField;
                }
                set {
                    this.p_22ASpecifiedField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_22B {
                get {
                    return this.p_22BField;
                }
                set {
                    this.p_22BField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_22C {
                get {
                    return this.p_22CField;
                }
                set {
                    this.p_22CField = value;
                }
            }

            public bool P_23 {
                get {
                    return this.p_23Field;
                }
                set {
                    this.p_23Field = value;
                }
            }

            public bool P_106E_2 {
                get {
                    return this.p_106E_2Field;
                }
                set {
                    this.p_106E_2Field = value;
                }
            }

            public bool P_106E_3 {
                get {
                    return this.p_106E_3Field;
                }
                set {
                    this.p_106E_3Field = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            [System.ComponentModel.DefaultValueAttribute("false")]
            public string P_106E_3A {
                get {
                    return this.p_106E_3AField;
                }
                set {
                    this.p_106E_3AField = value;
                }
            }

            public JPKFakturaRodzajFaktury RodzajFaktury {
                get {
                    return this.rodzajFakturyField;
                }
                set {
                    this.rodzajFakturyField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string PrzyczynaKorekty {
                get {
                    return this.przyczynaKorektyField;
                }
                set {
                    this.przyczynaKorektyField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string NrFaKorygowanej {
                get {
                    return this.nrFaKorygowanejField;
                }
                set {
                    this.nrFaKorygowanejField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string OkresFaKorygowanej {
                get {
                    return this.okresFaKorygowanejField;
                }
                set {
                    this.okresFaKorygowanejField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string NrFaZaliczkowej {
                get {
                    return this.nrFaZaliczkowejField;
                }
                set {
                    this.nrFaZaliczkowejField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
        public class JPKFakturaCtrl {
            private string liczbaFakturField;

            private decimal wartoscFakturField;

            [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
            public string LiczbaFaktur {
                get {
                    return this.liczbaFakturField;
                }
                set {
                    this.liczbaFakturField = value;
                }
            }

            public decimal WartoscFaktur {
                get {
                    return this.wartoscFakturField;
                }
                set {
                    this.wartoscFakturField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
        public class JPKFakturaWiersz {
            private string p_2BField;

            private string p_7Field;

            private string p_8AField;

            private decimal p_8BField;

            private bool p_8BFieldSpecified;

            private decimal p_9AField;

            private bool p_9AFieldSpecified;

            private decimal p_9BField;

            private bool p_9BFieldSpecified;

            private decimal p_10Field;

            private bool p_10FieldSpecified;

            private decimal p_11Field;

            private bool p_11FieldSpecified;

            private decimal p_11AField;

            private bool p_11AFieldSpecified;

            private JPKFakturaWierszP_12 p_12Field;

            private bool p_12FieldSpecified;

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_2B {
                get {
                    return this.p_2BField;
                }
                set {
                    this.p_2BField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_7 {
                get {
                    return this.p_7Field;
                }
                set {
                    this.p_7Field = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_8A {
                get {
                    return this.p_8AField;
                }
                set {
                    this.p_8AField = value;
                }
            }

            public decimal P_8B {
                get {
                    return this.p_8BField;
                }
                set {
                    this.p_8BField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_8BSpecified {
                get {
                    return this.p_8BFieldSpecified;
                }
                set {
                    this.p_8BFieldSpecified = value;
                }
            }

            public decimal P_9A {
                get {
                    return this.p_9AField;
                }
                set {
                    this.p_9AField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_9ASpecified {
                get {
                    return this.p_9AFieldSpecified;
                }
                set {
                    this.p_9AFieldSpecified = value;
                }
            }

            public decimal P_9B {
                get {
                    return this.p_9BField;
                }
                set {
                    this.p_9BField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_9BSpecified {
                get {
                    return this.p_9BFieldSpecified;
                }
                set {
                    this.p_9BFieldSpecified = value;
                }
            }

            public decimal P_10 {
                get {
                    return this.p_10Field;
                }
                set {
                    this.p_10Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_10Specified {
                get {
                    return this.p_10FieldSpecified;
                }
                set {
                    this.p_10FieldSpecified = value;
                }
            }

            public decimal P_11 {
                get {
                    return this.p_11Field;
                }
                set {
                    this.p_11Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_11Specified {
                get {
                    return this.p_11FieldSpecified;
                }
                set {
                    this.p_11FieldSpecified = value;
                }
            }

            public decimal P_11A {
                get {
                    return this.p_11AField;
                }
                set {
                    this.p_11AField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_11ASpecified {
                get {
                    return this.p_11AFieldSpecified;
                }
                set {
                    this.p_11AFieldSpecified = value;
                }
            }

            public JPKFakturaWierszP_12 P_12 {
                get {
                    return this.p_12Field;
                }
                set {
                    this.p_12Field = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_12Specified {
                get {
                    return this.p_12FieldSpecified;
                }
                set {
                    this.p_12FieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
        public class JPKFakturaWierszCtrl {

            private string liczbaWierszyFakturField;

            private decimal wartoscWierszyFakturField;

            [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
            public string LiczbaWierszyFaktur {
                get {
                    return this.liczbaWierszyFakturField;
                }
                set {
                    this.liczbaWierszyFakturField = value;
                }
            }

            public decimal WartoscWierszyFaktur {
                get {
                    return this.wartoscWierszyFakturField;
                }
                set {
                    this.wartoscWierszyFakturField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
        public class JPKZamowienie {

            private string p_2AZField;

            private decimal wartoscZamowieniaField;

            private JPKZamowienieZamowienieWiersz[] zamowienieWierszField;

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_2AZ {
                get {
                    return this.p_2AZField;
                }
                set {
                    this.p_2AZField = value;
                }
            }

            public decimal WartoscZamowienia {
                get {
                    return this.wartoscZamowieniaField;
                }
                set {
                    this.wartoscZamowieniaField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute("ZamowienieWiersz")]
            public JPKZamowienieZamowienieWiersz[] ZamowienieWiersz {
                get {
                    return this.zamowienieWierszField;
                }
                set {
                    this.zamowienieWierszField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
        public class JPKZamowienieZamowienieWiersz {

            private string p_7ZField;

            private string p_8AZField;

            private decimal p_8BZField;

            private bool p_8BZFieldSpecified;

            private decimal p_9AZField;

            private bool p_9AZFieldSpecified;

            private decimal p_11NettoZField;

            private bool p_11NettoZFieldSpecified;

            private decimal p_11VatZField;

            private bool p_11VatZFieldSpecified;

            private JPKZamowienieZamowienieWierszP_12Z p_12ZField;

            private bool p_12ZFieldSpecified;

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_7Z {
                get {
                    return this.p_7ZField;
                }
                set {
                    this.p_7ZField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
            public string P_8AZ {
                get {
                    return this.p_8AZField;
                }
                set {
                    this.p_8AZField = value;
                }
            }

            public decimal P_8BZ {
                get {
                    return this.p_8BZField;
                }
                set {
                    this.p_8BZField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_8BZSpecified {
                get {
                    return this.p_8BZFieldSpecified;
                }
                set {
                    this.p_8BZFieldSpecified = value;
                }
            }

            public decimal P_9AZ {
                get {
                    return this.p_9AZField;
                }
                set {
                    this.p_9AZField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_9AZSpecified {
                get {
                    return this.p_9AZFieldSpecified;
                }
                set {
                    this.p_9AZFieldSpecified = value;
                }
            }

            public decimal P_11NettoZ {
                get {
                    return this.p_11NettoZField;
                }
                set {
                    this.p_11NettoZField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_11NettoZSpecified {
                get {
                    return this.p_11NettoZFieldSpecified;
                }
                set {
                    this.p_11NettoZFieldSpecified = value;
                }
            }

            public decimal P_11VatZ {
                get {
                    return this.p_11VatZField;
                }
                set {
                    this.p_11VatZField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_11VatZSpecified {
                get {
                    return this.p_11VatZFieldSpecified;
                }
                set {
                    this.p_11VatZFieldSpecified = value;
                }
            }

            public JPKZamowienieZamowienieWierszP_12Z P_12Z {
                get {
                    return this.p_12ZField;
                }
                set {
                    this.p_12ZField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool P_12ZSpecified {
                get {
                    return this.p_12ZFieldSpecified;
                }
                set {
                    this.p_12ZFieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
        public class JPKZamowienieCtrl {
            private string liczbaZamowienField;

            private decimal wartoscZamowienField;

            [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
            public string LiczbaZamowien {
                get {
                    return this.liczbaZamowienField;
                }
                set {
                    this.liczbaZamowienField = value;
                }
            }

            public decimal WartoscZamowien {
                get {
                    return this.wartoscZamowienField;
                }
                set {
                    this.wartoscZamowienField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
        public enum JPKFakturaRodzajFaktury {

            VAT,

            KOREKTA,

            ZAL,
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
        public enum JPKFakturaWierszP_12 {

            [System.Xml.Serialization.XmlEnumAttribute("23")]
            Item23,

            [System.Xml.Serialization.XmlEnumAttribute("22")]
            Item22,

            [System.Xml.Serialization.XmlEnumAttribute("8")]
            Item8,

            [System.Xml.Serialization.XmlEnumAttribute("7")]
            Item7,

            [System.Xml.Serialization.XmlEnumAttribute("5")]
            Item5,

            [System.Xml.Serialization.XmlEnumAttribute("4")]
            Item4,

            [System.Xml.Serialization.XmlEnumAttribute("3")]
            Item3,

            [System.Xml.Serialization.XmlEnumAttribute("0")]
            Item0,

            zw,

            oo,

            np,
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://jpk.mf.gov.pl/wzor/2019/09/27/09271/")]
        public enum JPKZamowienieZamowienieWierszP_12Z {

            [System.Xml.Serialization.XmlEnumAttribute("23")]
            Item23,

            [System.Xml.Serialization.XmlEnumAttribute("22")]
            Item22,

            [System.Xml.Serialization.XmlEnumAttribute("8")]
            Item8,

            [System.Xml.Serialization.XmlEnumAttribute("7")]
            Item7,

            [System.Xml.Serialization.XmlEnumAttribute("5")]
            Item5,

            [System.Xml.Serialization.XmlEnumAttribute("4")]
            Item4,

            [System.Xml.Serialization.XmlEnumAttribute("3")]
            Item3,

            [System.Xml.Serialization.XmlEnumAttribute("0")]
            Item0,

            zw,

            oo,

            np,
        }
    }
}
