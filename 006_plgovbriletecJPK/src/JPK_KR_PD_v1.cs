namespace pl.gov.briletec.JPK {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
    [System.Xml.Serialization.XmlRootAttribute("JPK", Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/", IsNullable=false)]
    public class JPK_KR_PD_v1 : JPKBase2, pl.gov.briletec.IDocXmlValidationObject {

        public const string NAMESPACE = "http://jpk.mf.gov.pl/wzor/2024/09/04/09041/";

        public static pl.gov.briletec.ShemaNamespaceInfo XSD { get; } = new pl.gov.briletec.ShemaNamespaceInfo("http://jpk.mf.gov.pl/wzor/2024/09/04/09041/", "pl.gov.mf.JPK.XSD.Schemat_JPK_KR_PD(1)_v1-1.xsd");
        
        private TNaglowek naglowekField;
        
        private JPKPodmiot1 podmiot1Field;
        
        private JPKKontrahent[] kontrahentField;
        
        private JPKZOiS zOiSField;
        
        private JPKDziennik[] dziennikField;
        
        private JPKCtrl ctrlField;
        
        private JPKRPD rPDField;

        public JPK_KR_PD_v1() {
            this.XmlShemaNamespaces.Add(XSD);
            this.XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v10_0E);
        }

        public override JPKNaglowekInfo NaglowekInfo {
            get {
                JPKNaglowekInfo naglowekInfo = new JPKNaglowekInfo();
                naglowekInfo.KodFormularza = Naglowek.KodFormularza;
                naglowekInfo.CelZlozenia = Naglowek.CelZlozenia;
                naglowekInfo.WariantFormularza = Naglowek.WariantFormularza;
                naglowekInfo.DataOd = Naglowek.DataOd;
                naglowekInfo.DataDo = Naglowek.DataDo;
                naglowekInfo.Podmiot1NIP = Podmiot1.IdentyfikatorPodmiotu.NIP;
                return naglowekInfo;
            }
        }

        public TNaglowek Naglowek {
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
        
        [System.Xml.Serialization.XmlElementAttribute("Kontrahent")]
        public JPKKontrahent[] Kontrahent {
            get {
                return this.kontrahentField;
            }
            set {
                this.kontrahentField = value;
            }
        }
        
        public JPKZOiS ZOiS {
            get {
                return this.zOiSField;
            }
            set {
                this.zOiSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Dziennik")]
        public JPKDziennik[] Dziennik {
            get {
                return this.dziennikField;
            }
            set {
                this.dziennikField = value;
            }
        }
        
        public JPKCtrl Ctrl {
            get {
                return this.ctrlField;
            }
            set {
                this.ctrlField = value;
            }
        }
        
        public JPKRPD RPD {
            get {
                return this.rPDField;
            }
            set {
                this.rPDField = value;
            }
        }

        public override bool LoadData(System.Data.DataSet data) {
            this.Naglowek = new TNaglowek();
            foreach (System.Data.DataRow dataRow in data.Tables[0].Rows) {
                JPKValueConverter valueReader = new JPKValueConverter(dataRow);

                this.Naglowek.KodFormularza = new TNaglowekKodFormularza();
                try {
                    this.Naglowek.KodFormularza.Value = valueReader.GetValueEnum<EKodFormularza>("KodFormularza");
                } catch (Exception e) {
                    throw new Exception("Błąd dekodowania kodu formularza.", e);
                }
                this.Naglowek.KodFormularza.kodSystemowy = valueReader.GetValueString("KodFormularza") + " (" + valueReader.GetValueString("WariantFormularza") + ")";
                this.Naglowek.KodFormularza.wersjaSchemy = valueReader.GetValueString("WersjaSchemy");
                this.Naglowek.WariantFormularza = valueReader.GetValueSByte("WariantFormularza");
                this.Naglowek.CelZlozenia = valueReader.GetValueSByte("CelZlozenia");
                this.Naglowek.DataWytworzeniaJPK = valueReader.GetValueDateTime("DataWytworzeniaJPK");
                this.Naglowek.DataOd = valueReader.GetValueDateTime("DataOd");
                this.Naglowek.DataDo = valueReader.GetValueDateTime("DataDo");
                this.Naglowek.RokDataOd = valueReader.GetValueDateTime("RokDataOd");
                this.Naglowek.RokDataDo = valueReader.GetValueDateTime("RokDataDo");
                this.Naglowek.RokPdDataOd = valueReader.GetValueDateTimeString("RokPdDataOd");
                this.Naglowek.RokPdDataDo = valueReader.GetValueDateTimeString("RokPdDataDo");
                try {
                    this.Naglowek.DomyslnyKodWaluty = valueReader.GetValueEnum<TKodWaluty>("DomyslnyKodWaluty");
                } catch (Exception e) {
                    throw new Exception("Błąd dekodowania kodu waluty.", e);
                }
                try {
                    this.Naglowek.KodUrzedu = valueReader.GetValueEnum<pl.gov.briletec.KodyUrzedowSkarbowych_v8.TKodUS>("KodUrzedu", "Item");
                } catch (Exception e) {
                    throw new Exception("Błąd dekodowania kodu urzędu skarbowego.", e);
                }
            }

            this.Podmiot1 = new JPKPodmiot1();
            foreach (System.Data.DataRow dataRow in data.Tables[1].Rows) {
                JPKValueConverter valueReader = new JPKValueConverter(dataRow);
                this.Podmiot1.IdentyfikatorPodmiotu = new pl.gov.briletec.StrukturyDanych_v10.TIdentyfikatorOsobyNiefizycznej();
                this.Podmiot1.IdentyfikatorPodmiotu.NIP = valueReader.GetValueString("NIP");
                this.Podmiot1.IdentyfikatorPodmiotu.PelnaNazwa = valueReader.GetValueString("PelnaNazwa");
                this.Podmiot1.IdentyfikatorPodmiotu.REGON = valueReader.GetValueString("REGON");
                pl.gov.briletec.StrukturyDanych_v10.TAdresPolski1 adres = new pl.gov.briletec.StrukturyDanych_v10.TAdresPolski1();
                adres.Gmina = valueReader.GetValueString("Gmina");
                try {
                    adres.KodKraju = valueReader.GetValueEnum<pl.gov.briletec.StrukturyDanych_v10.TKodKraju>("KodKraju");
                } catch (Exception e) {
                    throw new Exception("Błąd dekodowania kodu kraju.", e);
                }
                adres.KodPocztowy = valueReader.GetValueString("KodPocztowy");
                adres.Miejscowosc = valueReader.GetValueString("Miejscowosc");
                adres.NrDomu = valueReader.GetValueString("NrDomu");
                if (!valueReader.IsNullOrEmpty("NrLokalu"))
                    adres.NrLokalu = valueReader.GetValueString("NrLokalu");
                adres.Powiat = valueReader.GetValueString("Powiat");
                if (!valueReader.IsNullOrEmpty("Ulica"))
                    adres.Ulica = valueReader.GetValueString("Ulica");
                adres.Wojewodztwo = valueReader.GetValueString("Wojewodztwo");
                this.Podmiot1.Adres = new JPKPodmiot1Adres();
                this.Podmiot1.Adres.Item = adres;
                if (!valueReader.IsNull("Znacznik_EST")) {
                    this.Podmiot1.Znacznik_EST = valueReader.GetValueSByte("Znacznik_EST");
                    this.Podmiot1.Znacznik_ESTSpecified = true;
                }
                if (!valueReader.IsNull("Znacznik_MSSF")) {
                    this.Podmiot1.Znacznik_MSSF = valueReader.GetValueSByte("Znacznik_MSSF");
                    this.Podmiot1.Znacznik_MSSFSpecified = true;
                }
            }

            System.Data.DataTable kontrahent = data.Tables[2];
            this.Kontrahent = new JPKKontrahent[kontrahent.Rows.Count];
            for (int i = 0; i < this.Kontrahent.Length; i++) {
                JPKValueConverter valueReader = new JPKValueConverter(kontrahent.Rows[i]);
                this.Kontrahent[i] = new JPKKontrahent();
                this.Kontrahent[i].T_1 = valueReader.GetValueString("T_1");
                if (!valueReader.IsNullOrEmpty("T_2")) {
                    try {
                        this.Kontrahent[i].T_2 = valueReader.GetValueEnum<pl.gov.briletec.StrukturyDanych_v10.TKodKraju>("T_2");
                        this.Kontrahent[i].T_2Specified = true;
                    } catch (Exception e) {
                        throw new Exception("Błąd dekodowania kodu kraju. w polu T_2 kontrahneta " + valueReader.GetValueString("T_1"), e);
                    }
                }
                this.Kontrahent[i].T_3 = valueReader.GetValueString("T_3");
            }

            System.Data.DataTable zois = data.Tables[3];
            this.ZOiS = new JPKZOiS();
            TZOiS[] zoisItems = new TZOiS[zois.Rows.Count];
            for (int i = 0; i < zoisItems.Length; i++) {
                JPKValueConverter valueReader = new JPKValueConverter(zois.Rows[i]);
                switch (valueReader.GetValueString("zois_typ")) {
                    case "ZOiS1":
                        zoisItems[i] = new JPKZOiSZOiS1();
                        break;
                    case "ZOiS2":
                        zoisItems[i] = new JPKZOiSZOiS2();
                        break;
                    case "ZOiS3":
                        zoisItems[i] = new JPKZOiSZOiS3();
                        break;
                    case "ZOiS4":
                        zoisItems[i] = new JPKZOiSZOiS4();
                        break;
                    case "ZOiS5":
                        zoisItems[i] = new JPKZOiSZOiS5();
                        break;
                    case "ZOiS6":
                        zoisItems[i] = new JPKZOiSZOiS6();
                        break;
                    case "ZOiS7":
                        zoisItems[i] = new JPKZOiSZOiS7();
                        break;
                    case "ZOiS8":
                        zoisItems[i] = new JPKZOiSZOiS8();
                        break;
                    default:
                        throw new Exception("Nieobsługiwany typ ZOiS ");
                }
                zoisItems[i].S_1 = valueReader.GetValueString("S_1");
                zoisItems[i].S_2 = valueReader.GetValueString("S_2");
                zoisItems[i].S_3 = valueReader.GetValueString("S_3");
                zoisItems[i].S_4 = valueReader.GetValueDecimal("S_4");
                zoisItems[i].S_5 = valueReader.GetValueDecimal("S_5");
                zoisItems[i].S_6 = valueReader.GetValueDecimal("S_6");
                zoisItems[i].S_7 = valueReader.GetValueDecimal("S_7");
                zoisItems[i].S_8 = valueReader.GetValueDecimal("S_8");
                zoisItems[i].S_9 = valueReader.GetValueDecimal("S_9");
                zoisItems[i].S_10 = valueReader.GetValueDecimal("S_10");
                zoisItems[i].S_11 = valueReader.GetValueDecimal("S_11");
                if (zoisItems[i] is JPKZOiSZOiS1 zois1) {
                    try {
                        zois1.S_12_1 = valueReader.GetValueEnum<TMapKontaBanki>("S_12_1");
                    } catch (Exception e) {
                        throw new Exception("Błąd dekodowania typu konta.", e);
                    }
                    if (!valueReader.IsNull("S_12_2")) {
                        try {
                            zois1.S_12_2 = valueReader.GetValueEnum<TMapKontaBanki>("S_12_2");
                            zois1.S_12_2Specified = true;
                        } catch (Exception e) {
                            throw new Exception("Błąd dekodowania typu konta.", e);
                        }
                    }
                    if (!valueReader.IsNull("S_12_3")) {
                        try {
                            zois1.S_12_3 = valueReader.GetValueEnum<TMapKontaPD>("S_12_3");
                            zois1.S_12_3Specified = true;
                        } catch (Exception e) {
                            throw new Exception("Błąd dekodowania typu konta.", e);
                        }
                    }
                } else if (zoisItems[i] is JPKZOiSZOiS2 zois2) {
                    try {
                        zois2.S_12_1 = valueReader.GetValueEnum<TMapKontaUbezp>("S_12_1");
                    } catch (Exception e) {
                        throw new Exception("Błąd dekodowania typu konta.", e);
                    }
                    if (!valueReader.IsNull("S_12_2")) {
                        try {
                            zois2.S_12_2 = valueReader.GetValueEnum<TMapKontaUbezp>("S_12_2");
                            zois2.S_12_2Specified = true;
                        } catch (Exception e) {
                            throw new Exception("Błąd dekodowania typu konta.", e);
                        }
                    }
                    if (!valueReader.IsNull("S_12_3")) {
                        try {
                            zois2.S_12_3 = valueReader.GetValueEnum<TMapKontaPD>("S_12_3");
                            zois2.S_12_3Specified = true;
                        } catch (Exception e) {
                            throw new Exception("Błąd dekodowania typu konta.", e);
                        }
                    }
                } else if (zoisItems[i] is JPKZOiSZOiS3 zois3) {
                    try {
                        zois3.S_12_1 = valueReader.GetValueEnum<TMapKontaPP>("S_12_1");
                    } catch (Exception e) {
                        throw new Exception("Błąd dekodowania typu konta.", e);
                    }
                    if (!valueReader.IsNull("S_12_2")) {
                        try {
                            zois3.S_12_2 = valueReader.GetValueEnum<TMapKontaPP>("S_12_2");
                            zois3.S_12_2Specified = true;
                        } catch (Exception e) {
                            throw new Exception("Błąd dekodowania typu konta.", e);
                        }
                    }
                    if (!valueReader.IsNull("S_12_3")) {
                        try {
                            zois3.S_12_3 = valueReader.GetValueEnum<TMapKontaPD>("S_12_3");
                            zois3.S_12_3Specified = true;
                        } catch (Exception e) {
                            throw new Exception("Błąd dekodowania typu konta.", e);
                        }
                    }
                } else if (zoisItems[i] is JPKZOiSZOiS4 zois4) {
                    try {
                        zois4.S_12_1 = valueReader.GetValueEnum<TMapKontaFI>("S_12_1");
                    } catch (Exception e) {
                        throw new Exception("Błąd dekodowania typu konta.", e);
                    }
                    if (!valueReader.IsNull("S_12_2")) {
                        try {
                            zois4.S_12_2 = valueReader.GetValueEnum<TMapKontaFI>("S_12_2");
                            zois4.S_12_2Specified = true;
                        } catch (Exception e) {
                            throw new Exception("Błąd dekodowania typu konta.", e);
                        }
                    }
                    if (!valueReader.IsNull("S_12_3")) {
                        try {
                            zois4.S_12_3 = valueReader.GetValueEnum<TMapKontaPD>("S_12_3");
                            zois4.S_12_3Specified = true;
                        } catch (Exception e) {
                            throw new Exception("Błąd dekodowania typu konta.", e);
                        }
                    }
                } else if (zoisItems[i] is JPKZOiSZOiS5 zois5) {
                    try {
                        zois5.S_12_1 = valueReader.GetValueEnum<TMapKontaDM>("S_12_1");
                    } catch (Exception e) {
                        throw new Exception("Błąd dekodowania typu konta.", e);
                    }
                    if (!valueReader.IsNull("S_12_2")) {
                        try {
                            zois5.S_12_2 = valueReader.GetValueEnum<TMapKontaDM>("S_12_2");
                            zois5.S_12_2Specified = true;
                        } catch (Exception e) {
                            throw new Exception("Błąd dekodowania typu konta.", e);
                        }
                    }
                    if (!valueReader.IsNull("S_12_3")) {
                        try {
                            zois5.S_12_3 = valueReader.GetValueEnum<TMapKontaPD>("S_12_3");
                            zois5.S_12_3Specified = true;
                        } catch (Exception e) {
                            throw new Exception("Błąd dekodowania typu konta.", e);
                        }
                    }
                } else if (zoisItems[i] is JPKZOiSZOiS6 zois6) {
                    try {
                        zois6.S_12_1 = valueReader.GetValueEnum<TMapKontaSKOK>("S_12_1");
                    } catch (Exception e) {
                        throw new Exception("Błąd dekodowania typu konta.", e);
                    }
                    if (!valueReader.IsNull("S_12_2")) {
                        try {
                            zois6.S_12_2 = valueReader.GetValueEnum<TMapKontaSKOK>("S_12_2");
                            zois6.S_12_2Specified = true;
                        } catch (Exception e) {
                            throw new Exception("Błąd dekodowania typu konta.", e);
                        }
                    }
                    if (!valueReader.IsNull("S_12_3")) {
                        try {
                            zois6.S_12_3 = valueReader.GetValueEnum<TMapKontaPD>("S_12_3");
                            zois6.S_12_3Specified = true;
                        } catch (Exception e) {
                            throw new Exception("Błąd dekodowania typu konta.", e);
                        }
                    }
                } else if (zoisItems[i] is JPKZOiSZOiS7 zois7) {
                    try {
                        zois7.S_12_1 = valueReader.GetValueEnum<TMapKontaPOZ>("S_12_1");
                    } catch (Exception e) {
                        throw new Exception("Błąd dekodowania typu konta.", e);
                    }
                    if (!valueReader.IsNull("S_12_2")) {
                        try {
                            zois7.S_12_2 = valueReader.GetValueEnum<TMapKontaPOZ>("S_12_2");
                            zois7.S_12_2Specified = true;
                        } catch (Exception e) {
                            throw new Exception("Błąd dekodowania typu konta.", e);
                        }
                    }
                    if (!valueReader.IsNull("S_12_3")) {
                        try {
                            zois7.S_12_3 = valueReader.GetValueEnum<TMapKontaPD>("S_12_3");
                            zois7.S_12_3Specified = true;
                        } catch (Exception e) {
                            throw new Exception("Błąd dekodowania typu konta.", e);
                        }
                    }
                } else if (zoisItems[i] is JPKZOiSZOiS8 zois8) {
                    zois8.S_12_1 = valueReader.GetValueString("S_12_1");
                    if (!valueReader.IsNull("S_12_2"))
                        zois8.S_12_2 = valueReader.GetValueString("S_12_2");
                    if (!valueReader.IsNull("S_12_3")) {
                        zois8.S_12_3 = valueReader.GetValueEnum<TMapKontaPD>("S_12_3");
                        zois8.S_12_3Specified = true;
                    }
                }
            }
            this.ZOiS.Items = zoisItems;

            System.Data.DataTable dzienniki = data.Tables[4];
            var dziennikLst = new List<JPKDziennik>();
            for (int i = 0; i < dzienniki.Rows.Count; i++) {
                JPKValueConverter valueReader = new JPKValueConverter(dzienniki.Rows[i]);
                var dziennik = dziennikLst.Find(p => p.D_1 == valueReader.GetValueString("D_1"));
                if (dziennik == null) {
                    dziennik = new JPKDziennik();
                    dziennik.D_1 = valueReader.GetValueString("D_1");
                    dziennik.D_2 = valueReader.GetValueString("D_2");
                    dziennik.D_3 = valueReader.GetValueString("D_3");
                    dziennik.D_4 = valueReader.GetValueString("D_4");
                    dziennik.D_5 = valueReader.GetValueString("D_5");
                    dziennik.D_6 = valueReader.GetValueDateTime("D_6");
                    dziennik.D_7 = valueReader.GetValueDateTime("D_7");
                    dziennik.D_8 = valueReader.GetValueDateTime("D_8");
                    dziennik.D_9 = valueReader.GetValueString("D_9");
                    dziennik.D_10 = valueReader.GetValueString("D_10");
                    dziennik.D_11 = valueReader.GetValueDecimal("D_11");
                    dziennik.D_12 = valueReader.GetValueString("D_12");
                    dziennik.KontoZapis = new JPKDziennikKontoZapis[0];
                    dziennikLst.Add(dziennik);
                }
                var lst = new JPKDziennikKontoZapis[dziennik.KontoZapis.Length + 1];
                for (int j = 0; j < dziennik.KontoZapis.Length; j++)
                    lst[j] = dziennik.KontoZapis[j];
                dziennik.KontoZapis = lst;
                var kontoZapis = new JPKDziennikKontoZapis();
                dziennik.KontoZapis[lst.Length - 1] = kontoZapis;
                kontoZapis.Z_1 = valueReader.GetValueString("Z_1");
                kontoZapis.Z_2 = valueReader.GetValueString("Z_2");
                kontoZapis.Z_3 = valueReader.GetValueString("Z_3");
                if (!valueReader.IsNull("Z_4")) {
                    kontoZapis.Z_4 = valueReader.GetValueDecimal("Z_4");
                    kontoZapis.Z_4Specified = true;
                }
                if (!valueReader.IsNull("Z_5")) {
                    kontoZapis.Z_5 = valueReader.GetValueDecimal("Z_5");
                    kontoZapis.Z_5Specified = true;
                }
                if (!valueReader.IsNull("Z_6")) {
                    try {
                        kontoZapis.Z_6 = valueReader.GetValueEnum<TKodWaluty>("Z_6");
                        kontoZapis.Z_6Specified = true;
                    } catch (Exception e) {
                        throw new Exception("Błąd dekodowania metody amortyzacji.", e);
                    }
                }
                if (!valueReader.IsNull("Z_7")) {
                    kontoZapis.Z_7 = valueReader.GetValueDecimal("Z_7");
                    kontoZapis.Z_7Specified = true;
                }
                if (!valueReader.IsNull("Z_8")) {
                    kontoZapis.Z_8 = valueReader.GetValueDecimal("Z_8");
                    kontoZapis.Z_8Specified = true;
                }
                if (!valueReader.IsNull("Z_9")) {
                    try {
                        kontoZapis.Z_9 = valueReader.GetValueEnum<TKodWaluty>("Z_9");
                        kontoZapis.Z_9Specified = true;
                    } catch (Exception e) {
                        throw new Exception("Błąd dekodowania metody amortyzacji.", e);
                    }
                }
            }
            this.Dziennik = dziennikLst.ToArray();

            System.Data.DataTable ctrlTable = data.Tables[5];
            if (ctrlTable.Rows.Count > 0) {
                this.Ctrl = new JPKCtrl();
                foreach (System.Data.DataRow dataRow in ctrlTable.Rows) {
                    JPKValueConverter valueReader = new JPKValueConverter(dataRow);
                    this.Ctrl.C_1 = valueReader.GetValueString("C_1");
                    this.Ctrl.C_2 = valueReader.GetValueDecimal("C_2");
                    this.Ctrl.C_3 = valueReader.GetValueString("C_3");
                    this.Ctrl.C_4 = valueReader.GetValueDecimal("C_4");
                    this.Ctrl.C_5 = valueReader.GetValueDecimal("C_5");
                }
            }

            System.Data.DataTable rpdTable = data.Tables[6];
            if (rpdTable.Rows.Count > 0) {
                this.RPD = new JPKRPD();
                foreach (System.Data.DataRow dataRow in rpdTable.Rows) {
                    JPKValueConverter valueReader = new JPKValueConverter(dataRow);
                    this.RPD.K_1 = valueReader.GetValueDecimal("K_1");
                    this.RPD.K_2 = valueReader.GetValueDecimal("K_2");
                    this.RPD.K_3 = valueReader.GetValueDecimal("K_3");
                    this.RPD.K_4 = valueReader.GetValueDecimal("K_4");
                    this.RPD.K_5 = valueReader.GetValueDecimal("K_5");
                    this.RPD.K_6 = valueReader.GetValueDecimal("K_6");
                    this.RPD.K_7 = valueReader.GetValueDecimal("K_7");
                    this.RPD.K_8 = valueReader.GetValueDecimal("K_8");
                }
            }

            return false;
        }

        public override void RecalculateSummary() {
        }

        public virtual string GetXmlNodeIdentifier(System.Xml.XmlNode node) {
            for (System.Xml.XmlNode n = node; n != null; n = n.ParentNode) {
                if (n.LocalName == "Naglowek") {
                    return "Nagłówek JPK";
                } else if (n.LocalName == "Podmiot1") {
                    return "Dane firmy";
                } else if (n.LocalName == "PZWartosc") {
                    foreach (System.Xml.XmlNode cn in n.ChildNodes)
                        if (cn.LocalName == "NumerPZ")
                            return "Dok. PZ " + cn.InnerXml;
                    break;
                } else if (n.LocalName == "KontoZapis") {
                    foreach (System.Xml.XmlNode cn in n.ParentNode.ChildNodes)
                        if (cn.LocalName == "D_1")
                            return "Dziennik " + cn.InnerXml;
                    break;
                }
            }
            return node.LocalName;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public enum TKodWaluty {
            AED,
            AFN,
            ALL,
            AMD,
            ANG,
            AOA,
            ARS,
            AUD,
            AWG,
            AZN,
            BAM,
            BBD,
            BDT,
            BGN,
            BHD,
            BIF,
            BMD,
            BND,
            BOB,
            BOV,
            BRL,
            BSD,
            BTN,
            BWP,
            BYN,
            BZD,
            CAD,
            CDF,
            CHE,
            CHF,
            CHW,
            CLF,
            CLP,
            CNY,
            COP,
            COU,
            CRC,
            CUC,
            CUP,
            CVE,
            CZK,
            DJF,
            DKK,
            DOP,
            DZD,
            EGP,
            ERN,
            ETB,
            EUR,
            FJD,
            FKP,
            GBP,
            GEL,
            GGP,
            GHS,
            GIP,
            GMD,
            GNF,
            GTQ,
            GYD,
            HKD,
            HNL,
            HRK,
            HTG,
            HUF,
            IDR,
            ILS,
            IMP,
            INR,
            IQD,
            IRR,
            ISK,
            JEP,
            JMD,
            JOD,
            JPY,
            KES,
            KGS,
            KHR,
            KMF,
            KPW,
            KRW,
            KWD,
            KYD,
            KZT,
            LAK,
            LBP,
            LKR,
            LRD,
            LSL,
            LYD,
            MAD,
            MDL,
            MGA,
            MKD,
            MMK,
            MNT,
            MOP,
            MRU,
            MUR,
            MVR,
            MWK,
            MXN,
            MXV,
            MYR,
            MZN,
            NAD,
            NGN,
            NIO,
            NOK,
            NPR,
            NZD,
            OMR,
            PAB,
            PEN,
            PGK,
            PHP,
            PKR,
            PLN,
            PYG,
            QAR,
            RON,
            RSD,
            RUB,
            RWF,
            SAR,
            SBD,
            SCR,
            SDG,
            SEK,
            SGD,
            SHP,
            SLL,
            SOS,
            SRD,
            SSP,
            STN,
            SVC,
            SYP,
            SZL,
            THB,
            TJS,
            TMT,
            TND,
            TOP,
            TRY,
            TTD,
            TWD,
            TZS,
            UAH,
            UGX,
            USD,
            USN,
            UYI,
            UYU,
            UYW,
            UZS,
            VES,
            VND,
            VUV,
            WST,
            XAF,
            XAG,
            XAU,
            XBA,
            XBB,
            XBC,
            XBD,
            XCD,
            XDR,
            XOF,
            XPD,
            XPF,
            XPT,
            XSU,
            XUA,
            XXX,
            YER,
            ZAR,
            ZMW,
            ZWL,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public enum TMapKontaBanki {
            B2AI1,
            B2AI2,
            B2AI3,
            B2AI_A,
            B2AII_W,
            B2AII_A,
            B2AIII1_W,
            B2AIII1_rc,
            B2AIII1_A,
            B2AIII2_W,
            B2AIII2_rc,
            B2AIII2_A,
            B2AIV1_W,
            B2AIV1_rc,
            B2AIV1_A,
            B2AIV2_W,
            B2AIV2_rc,
            B2AIV2_A,
            B2AV1_W,
            B2AV1_rc,
            B2AV1_A,
            B2AV2_W,
            B2AV2_rc,
            B2AV2_A,
            B2AVI_W,
            B2AVI_A,
            B2AVII1,
            B2AVII1_A,
            B2AVII2,
            B2AVII2_A,
            B2AVII3_W,
            B2AVII3_A,
            B2AVIII1_W,
            B2AVIII1_A,
            B2AVIII2_W,
            B2AVIII2_A,
            B2AIX1_W,
            B2AIX1_A,
            B2AIX2_W,
            B2AIX2_A,
            B2AX1_W,
            B2AX1_A,
            B2AX2_W,
            B2AX2_A,
            B2AXI1_W,
            B2AXI1_A,
            B2AXI2_W,
            B2AXI2_A,
            B2AXII_W,
            B2AXII_A,
            B2AXIII1_WF,
            B2AXIII1_WF_A,
            B2AXIII1_WF_U,
            B2AXIII2_inne_W,
            B2AXIII1_inne_A,
            B2AXIII1_inne_U,
            B2AXIV_W,
            B2AXIV_U,
            B2AXIV_A,
            B2AXV1_W,
            B2AXV1_A,
            B2AXV2_W,
            B2AXV2_A,
            B2AXVI1_W,
            B2AXVI1_A,
            B2AXVI2_W,
            B2AXVI2_A,
            B2AXVII,
            B2AXVIII,
            B2PI1,
            B2PII1,
            B2PII2,
            B2PIII1a,
            B2PIII1b,
            B2PIII2a,
            B2PIII2b,
            B2PIV1,
            B2PIV2,
            B2PV,
            B2PVI,
            B2PVII,
            B2PVIII,
            B2PIX1,
            B2PIX2,
            B2PIX3,
            B2PX1,
            B2PX2,
            B2PXI,
            B2PXII,
            B2PXIII,
            B2PXIV,
            B2PXV1,
            B2PXV2,
            B2PXVI,
            B2PXVII,
            B2PXVIII,
            R2I1,
            R2I2,
            R2I3,
            R2I4,
            R2II1,
            R2II2,
            R2II3,
            R2IV,
            R2V,
            R2VII1,
            R2VII2,
            R2VII3,
            R2VII4,
            R2VIII1_P,
            R2VIII1_K,
            R2VIII2_P,
            R2VIII2_K,
            R2IX_P,
            R2IX_K,
            R2XI,
            R2XII,
            R2XIII1,
            R2XIII2,
            R2XIII3,
            R2XIV,
            R2XV1,
            R2XV2,
            R2XVI1,
            R2XVI2,
            R2XIX1,
            R2XIX2,
            R2XXI_B,
            R2XXI_O,
            R2XXII,
            INNE,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public enum TMapKontaDM {
            BDMA_I1,
            BDMA_I2,
            BDMA_I3,
            BDMA_I4,
            BDMA_II1,
            BDMA_II2,
            BDMA_II3A,
            BDMA_II3B,
            BDMA_II4,
            BDMA_II5,
            BDMA_II5A,
            BDMA_II6,
            BDMA_II7,
            BDMA_II8,
            BDMA_II9,
            BDMA_II10,
            BDMA_II11,
            BDMA_II12,
            BDMA_III1,
            BDMA_III2,
            BDMA_III3,
            BDMA_III4,
            BDMA_III5,
            BDMA_III6,
            BDMA_III7,
            BDMA_III8,
            BDMA_IV,
            BDMA_IVA1,
            BDMA_IVA2,
            BDMA_IVA3,
            BDMA_IVA4,
            BDMA_IVA5,
            BDMA_V1,
            BDMA_V2,
            BDMA_V3,
            BDMA_V4,
            BDMA_VI1A,
            BDMA_VI1B,
            BDMA_VI1C,
            BDMA_VI1D,
            BDMA_VI1E,
            BDMA_VI2,
            BDMA_VI3,
            BDMA_VI4,
            BDMA_VI5,
            BDMA_VI6,
            BDMA_VI7,
            BDMA_VII,
            BDMA_VIII1,
            BDMA_VIII2,
            BDMA_VIII3,
            BDMA_VIII4,
            BDMA_VIII5,
            BDMA_IX1,
            BDMA_IX2A,
            BDMA_IX2B,
            BDMA_IX3,
            BDMA_IX4,
            BDMA_X1A,
            BDMA_X1B,
            BDMA_X1C,
            BDMA_X1D,
            BDMA_X2,
            BDMA_X3,
            BDMA_XI1,
            BDMA_XI2,
            BDMA_XII,
            BDMA_XIII,
            BDMP_I1,
            BDMP_I2,
            BDMP_I3A,
            BDMP_I3B,
            BDMP_I4,
            BDMP_I5,
            BDMP_I5A,
            BDMP_I6,
            BDMP_I7,
            BDMP_I8A,
            BDMP_I8B,
            BDMP_I9,
            BDMP_I9A,
            BDMP_I10,
            BDMP_I11,
            BDMP_I12,
            BDMP_I13,
            BDMP_I14,
            BDMP_I15,
            BDMP_I16,
            BDMP_II1A,
            BDMP_II1B,
            BDMP_II2A,
            BDMP_II2B,
            BDMP_II3,
            BDMP_II4,
            BDMP_II5A,
            BDMP_II5B,
            BDMP_II6,
            BDMP_III1,
            BDMP_III2A,
            BDMP_III2B,
            BDMP_IV1,
            BDMP_IV2A,
            BDMP_IV2B,
            BDMP_IV3A,
            BDMP_IV3B,
            BDMP_V,
            BDMP_VI1,
            BDMP_VI4A,
            BDMP_VI4B,
            BDMP_VI4C,
            BDMP_VI4D,
            BDMP_VI4E,
            BDMP_VI5,
            BDMP_VI6,
            BDMP_VI7A,
            BDMP_VI7B,
            BDMP_VI8,
            BDMP_VI9,
            RDM_I1A_pow,
            RDM_I1B_pow,
            RDM_I1C_pow,
            RDM_I1D_pow,
            RDM_I1E_pow,
            RDM_I1F_pow,
            RDM_I1G_pow,
            RDM_I1H_pow,
            RDM_I2_pow,
            RDM_I1A_poz,
            RDM_I1B_poz,
            RDM_I1C_poz,
            RDM_I1D_poz,
            RDM_I1E_poz,
            RDM_I1F_poz,
            RDM_I1G_poz,
            RDM_I1H_poz,
            RDM_I2_poz,
            RDM_II1,
            RDM_II2,
            RDM_II3,
            RDM_II4,
            RDM_II5,
            RDM_II6,
            RDM_II7,
            RDM_II8,
            RDM_II9,
            RDM_II10,
            RDM_II11,
            RDM_II12,
            RDM_II13,
            RDM_II14,
            RDM_IV1_pow,
            RDM_IV1_poz,
            RDM_IV2_pow,
            RDM_IV2_poz,
            RDM_IV3,
            RDM_IV4,
            RDM_IV5,
            RDM_V1,
            RDM_V2,
            RDM_V3,
            RDM_VII1_pow,
            RDM_VII1_poz,
            RDM_VII2,
            RDM_VII3,
            RDM_VII4,
            RDM_VII5,
            RDM_VIII1,
            RDM_VIII2,
            RDM_VIII3,
            RDM_VIII4,
            RDM_X1_pow,
            RDM_X1_poz,
            RDM_X2_pow,
            RDM_X2_poz,
            RDM_X3,
            RDM_X4,
            RDM_X5,
            RDM_X6,
            RDM_XI1,
            RDM_XI2,
            RDM_XI3,
            RDM_XI4,
            RDM_XIII1,
            RDM_XIII2,
            RDM_XIII3,
            RDM_XIII4,
            RDM_XIII5,
            RDM_XIV1,
            RDM_XIV2,
            RDM_XIV3,
            RDM_XIV4,
            RDM_XIV5,
            RDM_XVII1_pow,
            RDM_XVII1_poz,
            RDM_XVII2_pow,
            RDM_XVII2_poz,
            RDM_XVII3,
            RDM_XVII4A,
            RDM_XVII4B,
            RDM_XVII5,
            RDM_XVIII1_pow,
            RDM_XVIII1_poz,
            RDM_XVIII2,
            RDM_XVIII3A,
            RDM_XVIII3B,
            RDM_XVIII4,
            RDM_PD,
            RDM_XXIV,
            INNE,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public enum TMapKontaFI {
            BFI_I1,
            BFI_I2,
            BFI_I3,
            BFI_I4,
            BFI_I5,
            BFI_I7,
            BFI_II,
            BFI_IV1A,
            BFI_IV1B,
            BFI_IV2,
            BFI_V1,
            BFI_V2,
            BFI_VI,
            RFI_I1,
            RFI_I2,
            RFI_I3,
            RFI_I4,
            RFI_I5,
            RFI_II1A,
            RFI_II1B,
            RFI_II2,
            RFI_II3,
            RFI_II4,
            RFI_II5,
            RFI_II6,
            RFI_II7,
            RFI_II8,
            RFI_II9,
            RFI_II10,
            RFI_II11,
            RFI_II12,
            RFI_II13,
            RFI_III,
            RFI_VI1A,
            RFI_VI1B,
            RFI_VI2A,
            RFI_VI2B,
            RFI_PD,
            INNE,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public enum TMapKontaPD {
            PD1,
            PD1_1,
            PD1_2,
            PD1_3,
            PD2,
            PD4,
            PD4_1,
            PD4_2,
            PD4_3,
            PD5,
            PD7,
            PD8_1,
            PD8_2,
            PD1_PB,
            PD1_PB_1,
            PD1_PB_2,
            PD1_PB_3,
            PD2_PB,
            PD3_PB,
            PD4_PB,
            PD4_PB_1,
            PD4_PB_2,
            PD4_PB_3,
            PD5_PB,
            PD6_PB,
            PD7_PB,
            PD8_PB_1,
            PD8_PB_2,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public enum TMapKontaPOZ {
            BAAI1_W,
            BAAI1_A,
            BAAI1_U,
            BAAI2_W,
            BAAI2_A,
            BAAI2_U,
            BAAI3_W,
            BAAI3_A,
            BAAI3_U,
            BAAI4_W,
            BAAI4_A,
            BAAII1a_W,
            BAAII1a_A,
            BAAII1a_U,
            BAAII1b_W,
            BAAII1b_A,
            BAAII1b_U,
            BAAII1c_W,
            BAAII1c_A,
            BAAII1c_U,
            BAAII1d_W,
            BAAII1d_A,
            BAAII1d_U,
            BAAII1e_W,
            BAAII1e_A,
            BAAII1e_U,
            BAAII2_W,
            BAAII2_A,
            BAAII3_W,
            BAAII3_A,
            BAAIII1_W,
            BAAIII1_A,
            BAAIII2_W,
            BAAIII2_A,
            BAAIII3_W,
            BAAIII3_A,
            BAAIV1_W,
            BAAIV1_A,
            BAAIV1_U,
            BAAIV2_W,
            BAAIV2_A,
            BAAIV2_U,
            BAAIV3a_ULA_W,
            BAAIV3a_ULA_A,
            BAAIV3a_IPW_W,
            BAAIV3a_IPW_A,
            BAAIV3a_UP_W,
            BAAIV3a_UP_A,
            BAAIV3a_IDAF_W,
            BAAIV3a_IDAF_A,
            BAAIV3b_ULA_W,
            BAAIV3b_ULA_A,
            BAAIV3b_IPW_W,
            BAAIV3b_IPW_A,
            BAAIV3b_UP_W,
            BAAIV3b_UP_A,
            BAAIV3b_IDAF_W,
            BAAIV3b_IDAF_A,
            BAAIV3c_ULA_W,
            BAAIV3c_ULA_A,
            BAAIV3c_IPW_W,
            BAAIV3c_IPW_A,
            BAAIV3c_UP_W,
            BAAIV3c_UP_A,
            BAAIV3c_IDAF_W,
            BAAIV3c_IDAF_A,
            BAAIV4_W,
            BAAIV4_A,
            BAAV1_W,
            BAAV1_A,
            BAAV2_W,
            BAAV2_A,
            BABI1,
            BABI1_O,
            BABI1_A,
            BABI2,
            BABI2_O,
            BABI2_A,
            BABI3,
            BABI3_O,
            BABI3_A,
            BABI4,
            BABI4_O,
            BABI4_A,
            BABI5,
            BABI5_A,
            BABII1a_D12,
            BABII1a_D12_A,
            BABII1a_P12,
            BABII1a_P12_A,
            BABII1b,
            BABII1b_A,
            BABII2a_D12,
            BABII2a_D12_A,
            BABII2a_P12,
            BABII2a_P12_A,
            BABII2b,
            BABII2b_A,
            BABII3a_D12,
            BABII3a_D12_A,
            BABII3a_P12,
            BABII3a_P12_A,
            BABII3b,
            BABII3b_A,
            BABII3c_W,
            BABII3c_A,
            BABII3d_W,
            BABII3d_A,
            BABIII1a1_ULA_W,
            BABIII1a1_ULA_A,
            BABIII1a2_IPW_W,
            BABIII1a2_IPW_A,
            BABIII1a3_UP_W,
            BABIII1a3_UP_A,
            BABIII1a4_IKAF_W,
            BABIII1a4_IKAF_A,
            BABIII1b1_ULA_W,
            BABIII1b1_ULA_A,
            BABIII1b2_IPW_W,
            BABIII1b2_IPW_A,
            BABIII1b3_UP_W,
            BABIII1b3_UP_A,
            BABIII1b4_IKAF_W,
            BABIII1b4_IKAF_A,
            BABIII1c1_SPKR,
            BABIII1c2_ISP,
            BABIII1c2_ISP_A,
            BABIII1c3_IAP,
            BABIII1c3_IAP_A,
            BABIII2_W,
            BABIII2_A,
            BABIV,
            BABIV_A,
            BAC,
            BAD,
            BPAI,
            BPAIIWS,
            BPAII_INN,
            BPAII_ES_ZP,
            BPAII_ES_ZR,
            BPAIIIAWG,
            BPAIII_INN,
            BPAIVU,
            BPAIVUW,
            BPAIV_INN,
            BPAIV_ES_ZP,
            BPAIV_ES_ZR,
            BPAV,
            BPAV_ES_NZP,
            BPAV_ES_NPR,
            BPAV_ES_NSP,
            BPAV_ES_NSR,
            BPAVI,
            BPAVII,
            BPBI1,
            BPBI2_D,
            BPBI2_K,
            BPBI3_D,
            BPBI3_K,
            BPBII1,
            BPBII2,
            BPBII3a,
            BPBII3b,
            BPBII3c,
            BPBII3d,
            BPBII3e,
            BPBIII1a_D12,
            BPBIII1a_P12,
            BPBIII1b,
            BPBIII2a_D12,
            BPBIII2a_P12,
            BPBIII2b,
            BPBIII3a,
            BPBIII3b,
            BPBIII3c,
            BPBIII3d_D12,
            BPBIII3d_P12,
            BPBIII3e,
            BPBIII3f,
            BPBIII3g,
            BPBIII3h,
            BPBIII3i,
            BPBIII4,
            BPBIV1,
            BPBIV2_D,
            BPBIV2_K,
            RPAI_RKAI_POW,
            RPAI_RKAI_POZ,
            RPAII,
            RPAIII,
            RPAIV_RKAII_POW,
            RPAIV_RKAII_POZ,
            RPBI,
            RPBII,
            RPBIII,
            RPBIV_AKC,
            RPBIV_POZ,
            RPBV,
            RPBVI,
            RPBVI_E,
            RPBVII,
            RPBVIII_RKBII_POW,
            RPBVIII_RKBII_POZ,
            RKBI_POW,
            RKBI_POZ,
            RKD,
            RKE,
            RPDI_RKGI_POW,
            RPDI_RKGI_POZ,
            RPDII_RKGII,
            RPDIII_RKGIII,
            RPDIV_RKGIV,
            RPDIV_RKGIV_ZCP,
            RPDIV_RKGIV_WF,
            RPDIV_RKGIV_P,
            RPEI_RKHI_POW,
            RPEI_RKHI_POZ,
            RPEII_RKHII,
            RPEIII_RKHIII,
            RPEIII_RKHIII_ZCP,
            RPEIII_RKHIII_WF,
            RPEIII_RKHIII_P,
            RPGIa_RKJIa_POW_k,
            RPGIa_RKJIa_POW_p,
            RPGIb_RKJIb_POZ_k,
            RPGIb_RKJIb_POZ_p,
            RPGII_RKJII_POW,
            RPGII_RKJII_POZ,
            RPGIII_RKJIII_POW,
            RPGIII_RKJIII_POZ,
            RPGIV_RKJIV,
            RPGV_RKJV_RK,
            RPGV_RKJV_POZ,
            RPHI_RKKI_POW,
            RPHI_RKKI_POZ,
            RPHII_RKKII_POW,
            RPHII_RKKII_POZ,
            RPHIII_RKKIII,
            RPHIV_RKKIV_RK,
            RPHIV_RKKIV_POZ,
            RPJ_RKM_B,
            RPJ_RKM_O,
            RPK_RKN,
            INNE,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public enum TMapKontaPP {
            B6AAI1_W,
            B6AAI1_A,
            B6AAI1_U,
            B6AAII1a_W,
            B6AAII1a_A,
            B6AAII1b_W,
            B6AAII1b_A,
            B6AAII1b_U,
            B6AAII1c_W,
            B6AAII1c_A,
            B6AAII1c_U,
            B6AAII1d_W,
            B6AAII1d_A,
            B6AAII1d_U,
            B6AAII1e_W,
            B6AAII1e_A,
            B6AAII1e_U,
            B6AAII2_W,
            B6AAII2_A,
            B6AAII3_W,
            B6AAII3_A,
            B6AAIII_W,
            B6AAIII_A,
            B6AAIV1_W,
            B6AAIV1_A,
            B6AAIV1_U,
            B6AAIV2_W,
            B6AAIV2_A,
            B6AAIV2_U,
            B6AAIV3_uia_W,
            B6AAIV3_uia_A,
            B6AAIV3_ipw_W,
            B6AAIV3_ipw_A,
            B6AAIV3_up_W,
            B6AAIV3_up_A,
            B6AAIV3_inne_W,
            B6AAIV3_inne_A,
            B6AAIV4_W,
            B6AAIV4_A,
            B6AAV_W,
            B6AAV_A,
            B6ABI1_W,
            B6ABI1_OCE,
            B6ABI1_A,
            B6ABI2_W,
            B6ABI2_OCE,
            B6ABI_A,
            B6ABI3_W,
            B6ABI3_A,
            B6ABII_W,
            B6ABII_A,
            B6ABIII_uia_W,
            B6ABIII_uia_A,
            B6ABIII_ipw_W,
            B6ABIII_ipw_A,
            B6ABIII_up_W,
            B6ABIII_up_A,
            B6ABIII_inne_W,
            B6ABIII_inne_A,
            B6ABIV_W,
            B6ABIV_A,
            B6AC,
            B6PAI,
            B6PAII,
            B6PAIII,
            B6PAIV,
            B6PBI,
            B6PBII,
            B6PBIII,
            B6PBIV,
            R6AI_darowizny_PRYW,
            R6AI_darowizny_PUBL,
            R6AI_dotacje,
            R6AI_subwencje,
            R6AI_ofiarnosc,
            R6AI_poddoch,
            R6AI_SZ,
            R6AI_inne_PRYW,
            R6AI_inne_PUBL,
            R6AII_sprzedaz,
            R6AII_inne,
            R6AIII_skladki,
            R6AIII_inne,
            R6BI_poddoch,
            R6BII_poddoch,
            R6BIII,
            R6DI,
            R6EI,
            R6G,
            R6I,
            R6II,
            R6III,
            R6IV,
            R6JI,
            R6JII,
            R6JIII,
            R6KI,
            R6KII,
            R6KIII,
            R6KIV,
            R6KVI_RK,
            R6KVI_POZ,
            R6LI,
            R6LII,
            R6LIII,
            R6LV_RK,
            R6LV_POZ,
            R6N,
            INNE,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public enum TMapKontaSKOK {
            BSA_I1,
            BSA_I2,
            BSA_II1A,
            BSA_II1B,
            BSA_II1C,
            BSA_II2A,
            BSA_II2B,
            BSA_II2C,
            BSA_III1,
            BSA_III2,
            BSA_III3,
            BSA_IV1,
            BSA_IV2,
            BSA_IV3,
            BSA_V1,
            BSA_V2,
            BSA_VI,
            BSA_VII,
            BSA_VIII1,
            BSA_VIII2,
            BSA_IX1,
            BSA_IX2,
            BSP_I1A,
            BSP_I1B,
            BSP_I1C,
            BSP_I2A,
            BSP_I2B,
            BSP_I2C,
            BSP_II1,
            BSP_II2,
            BSP_II3,
            BSP_III1,
            BSP_III2,
            BSP_IV,
            BSP_V,
            BSP_VI,
            BSP_VII,
            BSP_VIII,
            BSP_IX,
            BSP_X1,
            BSP_X2,
            BSP_X3,
            BSP_XI,
            BSP_XII,
            RS_I1,
            RS_I2,
            RS_I3,
            RS_I4,
            RS_I5,
            RS_II1,
            RS_II2,
            RS_II3,
            RS_IV,
            RS_V,
            RS_VI,
            RS_VIII1,
            RS_VIII2,
            RS_VIII3,
            RS_VIII4,
            RS_VIII5,
            RS_IX1,
            RS_IX2,
            RS_X1,
            RS_X2,
            RS_XII1,
            RS_XII2,
            RS_XIII1,
            RS_XIII2,
            RS_XIV1,
            RS_XIV2,
            RS_XIV3,
            RS_XIV4,
            RS_XIV5,
            RS_XIV6,
            RS_XIV7,
            RS_XV1,
            RS_XV2,
            RS_XVI1,
            RS_XVI2,
            RS_XVI3,
            RS_XVIII1,
            RS_XVIII2,
            RS_XX_PD,
            RS_XXI,
            INNE,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public enum TMapKontaUbezp {
            B3AA1_W,
            B3AA1_A,
            B3AA1_U,
            B3AA2_W,
            B3AA2_A,
            B3AA2_U,
            B3ABI1_W,
            B3ABI1_A,
            B3ABI2_W,
            B3ABI2_A,
            B3ABI2_U,
            B3ABI3_W,
            B3ABI3_A,
            B3ABI3_U,
            B3ABII1_W,
            B3ABII1_A,
            B3ABII2_W,
            B3ABII2_A,
            B3ABII3_W,
            B3ABII3_A,
            B3ABIII1_W,
            B3ABIII1_A,
            B3ABIII2_W,
            B3ABIII2_A,
            B3ABIII3_W,
            B3ABIII3_A,
            B3ABIII4_W,
            B3ABIII4_A,
            B3ABIII5_W,
            B3ABIII5_A,
            B3ABIII6_W,
            B3ABIII6_A,
            B3ABIII7_W,
            B3ABIII7_A,
            B3ABIV_W,
            B3ABIV_A,
            B3AC,
            B3AC_K,
            B3ADI11_1_W,
            B3ADI11_1_A,
            B3ADI11_2_W,
            B3ADI11_2_A,
            B3ADI22_1_W,
            B3ADI22_1_A,
            B3ADI22_2_W,
            B3ADI22_2_A,
            B3ADI33_1_W,
            B3ADI33_1_A,
            B3ADI33_2_W,
            B3ADI33_2_A,
            B3ADII1_W,
            B3ADII1_A,
            B3ADII2_W,
            B3ADII2_A,
            B3ADIII1,
            B3ADIII22_1_W,
            B3ADIII22_1_A,
            B3ADIII22_2_W,
            B3ADIII22_2_A,
            B3AEI_W,
            B3AEI_U,
            B3AEI_A,
            B3AEII,
            B3AEIII_W,
            B3AEIII_A,
            B3AFI_W,
            B3AFI_A,
            B3AFII_W,
            B3AFII_A,
            B3AFIII_W,
            B3AFIII_A,
            B3AFIV_W,
            B3AFIV_A,
            B3AG,
            B3AH,
            B3PAI,
            B3PAII,
            B3PAIII,
            B3PAIV,
            B3PAV,
            B3PAVI,
            B3PAVII,
            B3PB,
            B3PCI,
            B3PCII,
            B3PCIII,
            B3PCIV,
            B3PCV,
            B3PCVI,
            B3PCVII,
            B3PCVIII,
            B3PDI,
            B3PDII,
            B3PDIII,
            B3PDIV,
            B3PDV,
            B3PDVI,
            B3PE1,
            B3PE2,
            B3PFI,
            B3PFII,
            B3PFIII,
            B3PG,
            B3PHI11_1,
            B3PHI11_2,
            B3PHI22_1,
            B3PHI22_2,
            B3PHI33_1,
            B3PHI33_2,
            B3PHII1,
            B3PHII2,
            B3PHIII1,
            B3PHIII2,
            B3PHIV,
            B3PHV1,
            B3PHV22_1,
            B3PHV22_2,
            B3PHVI,
            B3PI1,
            B3PI2,
            B3PI3,
            R3OII1,
            R3OII22_1,
            R3OII22_2,
            R3OII22_3,
            R3OII33_1,
            R3OII33_2,
            R3OII33_3,
            R3OII33_4,
            R3OII_4,
            R3OII_5,
            R3OIII,
            R3OIV_1,
            R3OIV_2,
            R3OV1,
            R3OV2,
            R3OV3,
            R3OV4,
            R3OVI,
            R3OVIII,
            R3OIX,
            R3OXI,
            R3OXII,
            R3OXIV,
            R3OXV,
            R3MI1,
            R3MI2,
            R3MI3,
            R3MI4,
            R3MII1,
            R3MII2,
            R3MIII,
            R3MIV11_1,
            R3MIV11_2,
            R3MIV22_1,
            R3MIV22_2,
            R3MV1,
            R3MV2,
            R3MVI,
            R3MVII11_1,
            R3MVII11_2,
            R3MVII2,
            R3MVII3,
            R3MVIII,
            R3MIX,
            R3ZI1,
            R3ZI2,
            R3ZI3,
            R3ZI4,
            R3ZII1,
            R3ZII22_1,
            R3ZII22_2,
            R3ZII22_3,
            R3ZII33_1,
            R3ZII33_2,
            R3ZII33_3,
            R3ZII33_4,
            R3ZII4,
            R3ZII5,
            R3ZIII,
            R3ZIV,
            R3ZV,
            R3ZV11_1,
            R3ZV11_2,
            R3ZV22_1,
            R3ZV22_2,
            R3ZVI11_1,
            R3ZVI11_2,
            R3ZVI22_1,
            R3ZVI22_2,
            R3ZVI33_1,
            R3ZVI33_2,
            R3ZVII,
            R3ZVIII11_1,
            R3ZVIII11_2,
            R3ZVIII2,
            R3ZVIII3,
            R3ZIX1,
            R3ZIX2,
            R3ZIX3,
            R3ZIX4,
            R3ZX,
            R3ZXI,
            R3ZXII,
            INNE,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class TZOiS {
            
            private string s_1Field;
            
            private string s_2Field;
            
            private string s_3Field;
            
            private decimal s_4Field;
            
            private decimal s_5Field;
            
            private decimal s_6Field;
            
            private decimal s_7Field;
            
            private decimal s_8Field;
            
            private decimal s_9Field;
            
            private decimal s_10Field;

            private decimal s_11Field;
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string S_1 {
                get {
                    return this.s_1Field;
                }
                set {
                    this.s_1Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string S_2 {
                get {
                    return this.s_2Field;
                }
                set {
                    this.s_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string S_3 {
                get {
                    return this.s_3Field;
                }
                set {
                    this.s_3Field = value;
                }
            }
            
            public decimal S_4 {
                get {
                    return this.s_4Field;
                }
                set {
                    this.s_4Field = value;
                }
            }
            
            public decimal S_5 {
                get {
                    return this.s_5Field;
                }
                set {
                    this.s_5Field = value;
                }
            }
            
            public decimal S_6 {
                get {
                    return this.s_6Field;
                }
                set {
                    this.s_6Field = value;
                }
            }
            
            public decimal S_7 {
                get {
                    return this.s_7Field;
                }
                set {
                    this.s_7Field = value;
                }
            }
            
            public decimal S_8 {
                get {
                    return this.s_8Field;
                }
                set {
                    this.s_8Field = value;
                }
            }
            
            public decimal S_9 {
                get {
                    return this.s_9Field;
                }
                set {
                    this.s_9Field = value;
                }
            }
            
            public decimal S_10 {
                get {
                    return this.s_10Field;
                }
                set {
                    this.s_10Field = value;
                }
            }
            
            public decimal S_11 {
                get {
                    return this.s_11Field;
                }
                set {
                    this.s_11Field = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class TNaglowek {
            
            private TNaglowekKodFormularza kodFormularzaField;
            
            private sbyte wariantFormularzaField;
            
            private sbyte celZlozeniaField;
            
            private System.DateTime dataWytworzeniaJPKField;
            
            private System.DateTime dataOdField;
            
            private System.DateTime dataDoField;
            
            private System.DateTime rokDataOdField;
            
            private System.DateTime rokDataDoField;
            
            private string rokPdDataOdField;
            
            private string rokPdDataDoField;
            
            private TKodWaluty domyslnyKodWalutyField;
            
            private pl.gov.briletec.KodyUrzedowSkarbowych_v8.TKodUS kodUrzeduField;
            
            public TNaglowek() {
                this.domyslnyKodWalutyField = TKodWaluty.PLN;
            }
            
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
            
            public sbyte CelZlozenia {
                get {
                    return this.celZlozeniaField;
                }
                set {
                    this.celZlozeniaField = value;
                }
            }
            
            public System.DateTime DataWytworzeniaJPK {
                get {
                    return this.dataWytworzeniaJPKField;
                }
                set {
                    this.dataWytworzeniaJPKField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime DataOd {
                get {
                    return this.dataOdField;
                }
                set {
                    this.dataOdField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime DataDo {
                get {
                    return this.dataDoField;
                }
                set {
                    this.dataDoField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime RokDataOd {
                get {
                    return this.rokDataOdField;
                }
                set {
                    this.rokDataOdField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime RokDataDo {
                get {
                    return this.rokDataDoField;
                }
                set {
                    this.rokDataDoField = value;
                }
            }
            
            public string RokPdDataOd {
                get {
                    return this.rokPdDataOdField;
                }
                set {
                    this.rokPdDataOdField = value;
                }
            }
            
            public string RokPdDataDo {
                get {
                    return this.rokPdDataDoField;
                }
                set {
                    this.rokPdDataDoField = value;
                }
            }
            
            public TKodWaluty DomyslnyKodWaluty {
                get {
                    return this.domyslnyKodWalutyField;
                }
                set {
                    this.domyslnyKodWalutyField = value;
                }
            }
            
            public pl.gov.briletec.KodyUrzedowSkarbowych_v8.TKodUS KodUrzedu {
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
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKPodmiot1 {
            
            private pl.gov.briletec.StrukturyDanych_v10.TIdentyfikatorOsobyNiefizycznej identyfikatorPodmiotuField;
            
            private JPKPodmiot1Adres adresField;
            
            private sbyte znacznik_ESTField;
            
            private bool znacznik_ESTFieldSpecified;
            
            private sbyte znacznik_MSSFField;
            
            private bool znacznik_MSSFFieldSpecified;
            
            public pl.gov.briletec.StrukturyDanych_v10.TIdentyfikatorOsobyNiefizycznej IdentyfikatorPodmiotu {
                get {
                    return this.identyfikatorPodmiotuField;
                }
                set {
                    this.identyfikatorPodmiotuField = value;
                }
            }
            
            public JPKPodmiot1Adres Adres {
                get {
                    return this.adresField;
                }
                set {
                    this.adresField = value;
                }
            }
            
            public sbyte Znacznik_EST {
                get {
                    return this.znacznik_ESTField;
                }
                set {
                    this.znacznik_ESTField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool Znacznik_ESTSpecified {
                get {
                    return this.znacznik_ESTFieldSpecified;
                }
                set {
                    this.znacznik_ESTFieldSpecified = value;
                }
            }
            
            public sbyte Znacznik_MSSF {
                get {
                    return this.znacznik_MSSFField;
                }
                set {
                    this.znacznik_MSSFField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool Znacznik_MSSFSpecified {
                get {
                    return this.znacznik_MSSFFieldSpecified;
                }
                set {
                    this.znacznik_MSSFFieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKPodmiot1Adres {
            
            private object itemField;
            
            [System.Xml.Serialization.XmlElementAttribute("AdresPol", typeof(pl.gov.briletec.StrukturyDanych_v10.TAdresPolski1))]
            [System.Xml.Serialization.XmlElementAttribute("AdresZagr", typeof(pl.gov.briletec.StrukturyDanych_v10.TAdresZagraniczny))]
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
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKKontrahent {
            
            private string t_1Field;
            
            private pl.gov.briletec.StrukturyDanych_v10.TKodKraju t_2Field;
            
            private bool t_2FieldSpecified;
            
            private string t_3Field;
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string T_1 {
                get {
                    return this.t_1Field;
                }
                set {
                    this.t_1Field = value;
                }
            }
            
            public pl.gov.briletec.StrukturyDanych_v10.TKodKraju T_2 {
                get {
                    return this.t_2Field;
                }
                set {
                    this.t_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool T_2Specified {
                get {
                    return this.t_2FieldSpecified;
                }
                set {
                    this.t_2FieldSpecified = value;
                }
            }
            
            public string T_3 {
                get {
                    return this.t_3Field;
                }
                set {
                    this.t_3Field = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKZOiS {

            private TZOiS[] itemsField;
            
            [System.Xml.Serialization.XmlElementAttribute("ZOiS1", typeof(JPKZOiSZOiS1))]
            [System.Xml.Serialization.XmlElementAttribute("ZOiS2", typeof(JPKZOiSZOiS2))]
            [System.Xml.Serialization.XmlElementAttribute("ZOiS3", typeof(JPKZOiSZOiS3))]
            [System.Xml.Serialization.XmlElementAttribute("ZOiS4", typeof(JPKZOiSZOiS4))]
            [System.Xml.Serialization.XmlElementAttribute("ZOiS5", typeof(JPKZOiSZOiS5))]
            [System.Xml.Serialization.XmlElementAttribute("ZOiS6", typeof(JPKZOiSZOiS6))]
            [System.Xml.Serialization.XmlElementAttribute("ZOiS7", typeof(JPKZOiSZOiS7))]
            [System.Xml.Serialization.XmlElementAttribute("ZOiS8", typeof(JPKZOiSZOiS8))]
            public TZOiS[] Items {
                get {
                    return this.itemsField;
                }
                set {
                    this.itemsField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKZOiSZOiS1 : TZOiS {
            
            private TMapKontaBanki s_12_1Field;
            
            private TMapKontaBanki s_12_2Field;
            
            private bool s_12_2FieldSpecified;
            
            private TMapKontaPD s_12_3Field;
            
            private bool s_12_3FieldSpecified;
            
            public TMapKontaBanki S_12_1 {
                get {
                    return this.s_12_1Field;
                }
                set {
                    this.s_12_1Field = value;
                }
            }
            
            public TMapKontaBanki S_12_2 {
                get {
                    return this.s_12_2Field;
                }
                set {
                    this.s_12_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool S_12_2Specified {
                get {
                    return this.s_12_2FieldSpecified;
                }
                set {
                    this.s_12_2FieldSpecified = value;
                }
            }
            
            public TMapKontaPD S_12_3 {
                get {
                    return this.s_12_3Field;
                }
                set {
                    this.s_12_3Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool S_12_3Specified {
                get {
                    return this.s_12_3FieldSpecified;
                }
                set {
                    this.s_12_3FieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKZOiSZOiS2 : TZOiS {
            
            private TMapKontaUbezp s_12_1Field;
            
            private TMapKontaUbezp s_12_2Field;
            
            private bool s_12_2FieldSpecified;
            
            private TMapKontaPD s_12_3Field;
            
            private bool s_12_3FieldSpecified;
            
            public TMapKontaUbezp S_12_1 {
                get {
                    return this.s_12_1Field;
                }
                set {
                    this.s_12_1Field = value;
                }
            }
            
            public TMapKontaUbezp S_12_2 {
                get {
                    return this.s_12_2Field;
                }
                set {
                    this.s_12_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool S_12_2Specified {
                get {
                    return this.s_12_2FieldSpecified;
                }
                set {
                    this.s_12_2FieldSpecified = value;
                }
            }
            
            public TMapKontaPD S_12_3 {
                get {
                    return this.s_12_3Field;
                }
                set {
                    this.s_12_3Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool S_12_3Specified {
                get {
                    return this.s_12_3FieldSpecified;
                }
                set {
                    this.s_12_3FieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKZOiSZOiS3 : TZOiS {
            
            private TMapKontaPP s_12_1Field;
            
            private TMapKontaPP s_12_2Field;
            
            private bool s_12_2FieldSpecified;
            
            private TMapKontaPD s_12_3Field;
            
            private bool s_12_3FieldSpecified;
            
            public TMapKontaPP S_12_1 {
                get {
                    return this.s_12_1Field;
                }
                set {
                    this.s_12_1Field = value;
                }
            }
            
            public TMapKontaPP S_12_2 {
                get {
                    return this.s_12_2Field;
                }
                set {
                    this.s_12_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool S_12_2Specified {
                get {
                    return this.s_12_2FieldSpecified;
                }
                set {
                    this.s_12_2FieldSpecified = value;
                }
            }
            
            public TMapKontaPD S_12_3 {
                get {
                    return this.s_12_3Field;
                }
                set {
                    this.s_12_3Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool S_12_3Specified {
                get {
                    return this.s_12_3FieldSpecified;
                }
                set {
                    this.s_12_3FieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKZOiSZOiS4 : TZOiS {
            
            private TMapKontaFI s_12_1Field;
            
            private TMapKontaFI s_12_2Field;
            
            private bool s_12_2FieldSpecified;
            
            private TMapKontaPD s_12_3Field;
            
            private bool s_12_3FieldSpecified;
            
            public TMapKontaFI S_12_1 {
                get {
                    return this.s_12_1Field;
                }
                set {
                    this.s_12_1Field = value;
                }
            }
            
            public TMapKontaFI S_12_2 {
                get {
                    return this.s_12_2Field;
                }
                set {
                    this.s_12_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool S_12_2Specified {
                get {
                    return this.s_12_2FieldSpecified;
                }
                set {
                    this.s_12_2FieldSpecified = value;
                }
            }
            
            public TMapKontaPD S_12_3 {
                get {
                    return this.s_12_3Field;
                }
                set {
                    this.s_12_3Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool S_12_3Specified {
                get {
                    return this.s_12_3FieldSpecified;
                }
                set {
                    this.s_12_3FieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKZOiSZOiS5 : TZOiS {
            
            private TMapKontaDM s_12_1Field;
            
            private TMapKontaDM s_12_2Field;
            
            private bool s_12_2FieldSpecified;
            
            private TMapKontaPD s_12_3Field;
            
            private bool s_12_3FieldSpecified;
            
            public TMapKontaDM S_12_1 {
                get {
                    return this.s_12_1Field;
                }
                set {
                    this.s_12_1Field = value;
                }
            }
            
            public TMapKontaDM S_12_2 {
                get {
                    return this.s_12_2Field;
                }
                set {
                    this.s_12_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool S_12_2Specified {
                get {
                    return this.s_12_2FieldSpecified;
                }
                set {
                    this.s_12_2FieldSpecified = value;
                }
            }
            
            public TMapKontaPD S_12_3 {
                get {
                    return this.s_12_3Field;
                }
                set {
                    this.s_12_3Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool S_12_3Specified {
                get {
                    return this.s_12_3FieldSpecified;
                }
                set {
                    this.s_12_3FieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKZOiSZOiS6 : TZOiS {
            
            private TMapKontaSKOK s_12_1Field;
            
            private TMapKontaSKOK s_12_2Field;
            
            private bool s_12_2FieldSpecified;
            
            private TMapKontaPD s_12_3Field;
            
            private bool s_12_3FieldSpecified;
            
            public TMapKontaSKOK S_12_1 {
                get {
                    return this.s_12_1Field;
                }
                set {
                    this.s_12_1Field = value;
                }
            }
            
            public TMapKontaSKOK S_12_2 {
                get {
                    return this.s_12_2Field;
                }
                set {
                    this.s_12_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool S_12_2Specified {
                get {
                    return this.s_12_2FieldSpecified;
                }
                set {
                    this.s_12_2FieldSpecified = value;
                }
            }
            
            public TMapKontaPD S_12_3 {
                get {
                    return this.s_12_3Field;
                }
                set {
                    this.s_12_3Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool S_12_3Specified {
                get {
                    return this.s_12_3FieldSpecified;
                }
                set {
                    this.s_12_3FieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKZOiSZOiS7 : TZOiS {
            
            private TMapKontaPOZ s_12_1Field;
            
            private TMapKontaPOZ s_12_2Field;
            
            private bool s_12_2FieldSpecified;
            
            private TMapKontaPD s_12_3Field;
            
            private bool s_12_3FieldSpecified;
            
            public TMapKontaPOZ S_12_1 {
                get {
                    return this.s_12_1Field;
                }
                set {
                    this.s_12_1Field = value;
                }
            }
            
            public TMapKontaPOZ S_12_2 {
                get {
                    return this.s_12_2Field;
                }
                set {
                    this.s_12_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool S_12_2Specified {
                get {
                    return this.s_12_2FieldSpecified;
                }
                set {
                    this.s_12_2FieldSpecified = value;
                }
            }
            
            public TMapKontaPD S_12_3 {
                get {
                    return this.s_12_3Field;
                }
                set {
                    this.s_12_3Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool S_12_3Specified {
                get {
                    return this.s_12_3FieldSpecified;
                }
                set {
                    this.s_12_3FieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKZOiSZOiS8 : TZOiS {
            
            private string s_12_1Field;
            
            private string s_12_2Field;
            
            private TMapKontaPD s_12_3Field;
            
            private bool s_12_3FieldSpecified;
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string S_12_1 {
                get {
                    return this.s_12_1Field;
                }
                set {
                    this.s_12_1Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string S_12_2 {
                get {
                    return this.s_12_2Field;
                }
                set {
                    this.s_12_2Field = value;
                }
            }
            
            public TMapKontaPD S_12_3 {
                get {
                    return this.s_12_3Field;
                }
                set {
                    this.s_12_3Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool S_12_3Specified {
                get {
                    return this.s_12_3FieldSpecified;
                }
                set {
                    this.s_12_3FieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKDziennik {
            
            private string d_1Field;
            
            private string d_2Field;
            
            private string d_3Field;
            
            private string d_4Field;
            
            private string d_5Field;
            
            private System.DateTime d_6Field;
            
            private System.DateTime d_7Field;
            
            private System.DateTime d_8Field;
            
            private string d_9Field;
            
            private string d_10Field;
            
            private decimal d_11Field;
            
            private string d_12Field;
            
            private JPKDziennikKontoZapis[] kontoZapisField;
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string D_1 {
                get {
                    return this.d_1Field;
                }
                set {
                    this.d_1Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string D_2 {
                get {
                    return this.d_2Field;
                }
                set {
                    this.d_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string D_3 {
                get {
                    return this.d_3Field;
                }
                set {
                    this.d_3Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string D_4 {
                get {
                    return this.d_4Field;
                }
                set {
                    this.d_4Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string D_5 {
                get {
                    return this.d_5Field;
                }
                set {
                    this.d_5Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime D_6 {
                get {
                    return this.d_6Field;
                }
                set {
                    this.d_6Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime D_7 {
                get {
                    return this.d_7Field;
                }
                set {
                    this.d_7Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
            public System.DateTime D_8 {
                get {
                    return this.d_8Field;
                }
                set {
                    this.d_8Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string D_9 {
                get {
                    return this.d_9Field;
                }
                set {
                    this.d_9Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string D_10 {
                get {
                    return this.d_10Field;
                }
                set {
                    this.d_10Field = value;
                }
            }
            
            public decimal D_11 {
                get {
                    return this.d_11Field;
                }
                set {
                    this.d_11Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string D_12 {
                get {
                    return this.d_12Field;
                }
                set {
                    this.d_12Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("KontoZapis")]
            public JPKDziennikKontoZapis[] KontoZapis {
                get {
                    return this.kontoZapisField;
                }
                set {
                    this.kontoZapisField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKDziennikKontoZapis {
            
            private string z_1Field;
            
            private string z_2Field;
            
            private string z_3Field;
            
            private decimal z_4Field;
            
            private bool z_4FieldSpecified;
            
            private decimal z_5Field;
            
            private bool z_5FieldSpecified;
            
            private TKodWaluty z_6Field;
            
            private bool z_6FieldSpecified;
            
            private decimal z_7Field;
            
            private bool z_7FieldSpecified;
            
            private decimal z_8Field;
            
            private bool z_8FieldSpecified;
            
            private TKodWaluty z_9Field;
            
            private bool z_9FieldSpecified;
            
            public JPKDziennikKontoZapis() {
                this.z_3Field = "null";
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string Z_1 {
                get {
                    return this.z_1Field;
                }
                set {
                    this.z_1Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string Z_2 {
                get {
                    return this.z_2Field;
                }
                set {
                    this.z_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
            public string Z_3 {
                get {
                    return this.z_3Field;
                }
                set {
                    this.z_3Field = value;
                }
            }
            
            public decimal Z_4 {
                get {
                    return this.z_4Field;
                }
                set {
                    this.z_4Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool Z_4Specified {
                get {
                    return this.z_4FieldSpecified;
                }
                set {
                    this.z_4FieldSpecified = value;
                }
            }
            
            public decimal Z_5 {
                get {
                    return this.z_5Field;
                }
                set {
                    this.z_5Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool Z_5Specified {
                get {
                    return this.z_5FieldSpecified;
                }
                set {
                    this.z_5FieldSpecified = value;
                }
            }
            
            public TKodWaluty Z_6 {
                get {
                    return this.z_6Field;
                }
                set {
                    this.z_6Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool Z_6Specified {
                get {
                    return this.z_6FieldSpecified;
                }
                set {
                    this.z_6FieldSpecified = value;
                }
            }
            
            public decimal Z_7 {
                get {
                    return this.z_7Field;
                }
                set {
                    this.z_7Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool Z_7Specified {
                get {
                    return this.z_7FieldSpecified;
                }
                set {
                    this.z_7FieldSpecified = value;
                }
            }
            
            public decimal Z_8 {
                get {
                    return this.z_8Field;
                }
                set {
                    this.z_8Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool Z_8Specified {
                get {
                    return this.z_8FieldSpecified;
                }
                set {
                    this.z_8FieldSpecified = value;
                }
            }
            
            public TKodWaluty Z_9 {
                get {
                    return this.z_9Field;
                }
                set {
                    this.z_9Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool Z_9Specified {
                get {
                    return this.z_9FieldSpecified;
                }
                set {
                    this.z_9FieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKCtrl {
            
            private string c_1Field;
            
            private decimal c_2Field;
            
            private string c_3Field;
            
            private decimal c_4Field;
            
            private decimal c_5Field;
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
            public string C_1 {
                get {
                    return this.c_1Field;
                }
                set {
                    this.c_1Field = value;
                }
            }
            
            public decimal C_2 {
                get {
                    return this.c_2Field;
                }
                set {
                    this.c_2Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
            public string C_3 {
                get {
                    return this.c_3Field;
                }
                set {
                    this.c_3Field = value;
                }
            }
            
            public decimal C_4 {
                get {
                    return this.c_4Field;
                }
                set {
                    this.c_4Field = value;
                }
            }
            
            public decimal C_5 {
                get {
                    return this.c_5Field;
                }
                set {
                    this.c_5Field = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/09/04/09041/")]
        public class JPKRPD {
            
            private decimal k_1Field;
            
            private decimal k_2Field;
            
            private decimal k_3Field;
            
            private decimal k_4Field;
            
            private decimal k_5Field;
            
            private decimal k_6Field;
            
            private decimal k_7Field;

            private decimal k_8Field;
            
            public decimal K_1 {
                get {
                    return this.k_1Field;
                }
                set {
                    this.k_1Field = value;
                }
            }
            
            public decimal K_2 {
                get {
                    return this.k_2Field;
                }
                set {
                    this.k_2Field = value;
                }
            }
            
            public decimal K_3 {
                get {
                    return this.k_3Field;
                }
                set {
                    this.k_3Field = value;
                }
            }
            
            public decimal K_4 {
                get {
                    return this.k_4Field;
                }
                set {
                    this.k_4Field = value;
                }
            }
            
            public decimal K_5 {
                get {
                    return this.k_5Field;
                }
                set {
                    this.k_5Field = value;
                }
            }
            
            public decimal K_6 {
                get {
                    return this.k_6Field;
                }
                set {
                    this.k_6Field = value;
                }
            }
            
            public decimal K_7 {
                get {
                    return this.k_7Field;
                }
                set {
                    this.k_7Field = value;
                }
            }
            
            public decimal K_8 {
                get {
                    return this.k_8Field;
                }
                set {
                    this.k_8Field = value;
                }
            }
        }
    }
}
