namespace pl.gov.briletec.JPK {
    using pl.gov.briletec.XSD;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    [System.Xml.Serialization.XmlRootAttribute("JPK", Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/", IsNullable=false)]
    public class JPK_MAG_v1 : JPKBase, IDocXmlValidationObject
    {
        private JPKNaglowek naglowekField;

        private TPodmiot1 podmiot1Field;

        private string magazynField;

        private JPKPZ pzField;

        private JPKWZ wzField;

        private JPKRW rwField;

        private JPKMM mmField;

        private static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo(JPK_MAG_v1.NAMESPACE, "pl.gov.briletec.XSD.Schemat_JPK_MAG(1)_v1-0.xsd");

        public const string NAMESPACE = "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/";

        public static ShemaNamespaceInfo XSD {
            get {
                return _XSD;
            }
        }

        public override JPKNaglowekInfo NaglowekInfo {
            get {
                JPKNaglowekInfo retVal = new JPKNaglowekInfo();
                retVal.KodFormularza = this.Naglowek.KodFormularza;
                retVal.CelZlozenia = this.Naglowek.CelZlozenia;
                retVal.WariantFormularza = this.Naglowek.WariantFormularza;
                retVal.DataOd = this.Naglowek.DataOd;
                retVal.DataDo = this.Naglowek.DataDo;
                retVal.Podmiot1NIP = this.Podmiot1.IdentyfikatorPodmiotu.NIP;
                return retVal;
            }
        }

        public JPK_MAG_v1() {
            this.XmlShemaNamespaces.Add(XSD);
            this.XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v4_0E);
        }

        public override bool LoadData(System.Data.DataSet data) {
            this.Naglowek = JPKNaglowek.Load(data);
            this.Podmiot1 = this.LoadDataPodmiot1(data.Tables[1]);
            this.Magazyn = this.GetValueString(data.Tables[2].Rows[0], "magazyn");
            System.Data.DataRow row = null;
            
            if (data.Tables[3].Rows.Count > 0) {
                this.PZ = new JPKPZ();
                this.PZ.PZWartosc = new JPKPZPZWartosc[data.Tables[3].Rows.Count];
                
                for (int i = 0; (i < this.PZ.PZWartosc.Length); i = (i + 1)) {
                    row = data.Tables[3].Rows[i];
                    this.PZ.PZWartosc[i] = new JPKPZPZWartosc();
                    this.PZ.PZWartosc[i].NumerPZ = this.GetValueString(row, "NumerPZ");
                    this.PZ.PZWartosc[i].DataPZ = this.GetValueDateTime(row, "DataPZ");
                    this.PZ.PZWartosc[i].WartoscPZ = this.GetValueDecimal(row, "WartoscPZ");
                    this.PZ.PZWartosc[i].DataOtrzymaniaPZ = this.GetValueDateTime(row, "DataOtrzymaniaPZ");
                    this.PZ.PZWartosc[i].Dostawca = this.GetValueString(row, "Dostawca");
                    this.PZ.PZWartosc[i].NumerFaPZ = this.GetValueString(row, "NumerFaPZ");
                    if ((row["DataFaPZ"] is System.DateTime)) {
                        this.PZ.PZWartosc[i].DataFaPZ = this.GetValueDateTime(row, "DataFaPZ");
                        this.PZ.PZWartosc[i].DataFaPZSpecified = true;
                    }
                }

                this.PZ.PZWiersz = new JPKPZPZWiersz[data.Tables[4].Rows.Count];
                
                for (int i = 0; (i < this.PZ.PZWiersz.Length); i = (i + 1)) {
                    row = data.Tables[4].Rows[i];
                    this.PZ.PZWiersz[i] = new JPKPZPZWiersz();
                    this.PZ.PZWiersz[i].Numer2PZ = this.GetValueString(row, "Numer2PZ");
                    this.PZ.PZWiersz[i].KodTowaruPZ = this.GetValueString(row, "KodTowaruPZ");
                    this.PZ.PZWiersz[i].NazwaTowaruPZ = this.GetValueString(row, "NazwaTowaruPZ");
                    this.PZ.PZWiersz[i].JednostkaMiaryPZ = this.GetValueString(row, "JednostkaMiaryPZ");
                    this.PZ.PZWiersz[i].CenaJednPZ = this.GetValueDecimal(row, "CenaJednPZ");
                    this.PZ.PZWiersz[i].IloscPrzyjetaPZ = this.GetValueDecimal(row, "IloscPrzyjetaPZ");
                    this.PZ.PZWiersz[i].WartoscPozycjiPZ = this.GetValueDecimal(row, "WartoscPozycjiPZ");
                }

                this.PZ.PZCtrl = new JPKPZPZCtrl();
                row = data.Tables[5].Rows[0];
                this.PZ.PZCtrl.LiczbaPZ = this.GetValueString(row, "LiczbaPZ");
                this.PZ.PZCtrl.SumaPZ = this.GetValueDecimal(row, "SumaPZ");
            }

            if (data.Tables[6].Rows.Count > 0) {
                this.WZ = new JPKWZ();
                this.WZ.WZWartosc = new JPKWZWZWartosc[data.Tables[6].Rows.Count];
                
                for (int i = 0; (i < this.WZ.WZWartosc.Length); i = (i + 1)) {
                    row = data.Tables[6].Rows[i];
                    this.WZ.WZWartosc[i] = new JPKWZWZWartosc();
                    this.WZ.WZWartosc[i].NumerWZ = this.GetValueString(row, "NumerWZ");
                    this.WZ.WZWartosc[i].DataWZ = this.GetValueDateTime(row, "DataWZ");
                    this.WZ.WZWartosc[i].WartoscWZ = this.GetValueDecimal(row, "WartoscWZ");
                    this.WZ.WZWartosc[i].DataWydaniaWZ = this.GetValueDateTime(row, "DataWydaniaWZ");
                    this.WZ.WZWartosc[i].OdbiorcaWZ = this.GetValueString(row, "OdbiorcaWZ");
                    this.WZ.WZWartosc[i].NumerFaWZ = this.GetValueString(row, "NumerFaWZ");
                    if ((row["DataFaWZ"] is System.DateTime)) {
                        this.WZ.WZWartosc[i].DataFaWZ = this.GetValueDateTime(row, "DataFaWZ");
                        this.WZ.WZWartosc[i].DataFaWZSpecified = true;
                    }
                }

                this.WZ.WZWiersz = new JPKWZWZWiersz[data.Tables[7].Rows.Count];
                
                for (int i = 0; (i < this.WZ.WZWiersz.Length); i = (i + 1)) {
                    row = data.Tables[7].Rows[i];
                    this.WZ.WZWiersz[i] = new JPKWZWZWiersz();
                    this.WZ.WZWiersz[i].Numer2WZ = this.GetValueString(row, "Numer2WZ");
                    this.WZ.WZWiersz[i].KodTowaruWZ = this.GetValueString(row, "KodTowaruWZ");
                    this.WZ.WZWiersz[i].NazwaTowaruWZ = this.GetValueString(row, "NazwaTowaruWZ");
                    this.WZ.WZWiersz[i].JednostkaMiaryWZ = this.GetValueString(row, "JednostkaMiaryWZ");
                    this.WZ.WZWiersz[i].CenaJednWZ = this.GetValueDecimal(row, "CenaJednWZ");
                    this.WZ.WZWiersz[i].IloscWydanaWZ = this.GetValueDecimal(row, "IloscWydanaWZ");
                    this.WZ.WZWiersz[i].WartoscPozycjiWZ = this.GetValueDecimal(row, "WartoscPozycjiWZ");
                }

                this.WZ.WZCtrl = new JPKWZWZCtrl();
                row = data.Tables[8].Rows[0];
                this.WZ.WZCtrl.LiczbaWZ = this.GetValueString(row, "LiczbaWZ");
                this.WZ.WZCtrl.SumaWZ = this.GetValueDecimal(row, "SumaWZ");
            }

            if (data.Tables[9].Rows.Count > 0) {
                this.RW = new JPKRW();
                this.RW.RWWartosc = new JPKRWRWWartosc[data.Tables[9].Rows.Count];
                
                for (int i = 0; (i < this.RW.RWWartosc.Length); i = (i + 1)) {
                    row = data.Tables[9].Rows[i];
                    this.RW.RWWartosc[i] = new JPKRWRWWartosc();
                    this.RW.RWWartosc[i].NumerRW = this.GetValueString(row, "NumerRW");
                    this.RW.RWWartosc[i].DataRW = this.GetValueDateTime(row, "DataRW");
                    this.RW.RWWartosc[i].WartoscRW = this.GetValueDecimal(row, "WartoscRW");
                    this.RW.RWWartosc[i].DataWydaniaRW = this.GetValueDateTime(row, "DataWydaniaRW");
                    this.RW.RWWartosc[i].DokadRW = this.GetValueString(row, "DokadRW");
                    this.RW.RWWartosc[i].SkadRW = this.GetValueString(row, "SkadRW");
                }

                this.RW.RWWiersz = new JPKRWRWWiersz[data.Tables[10].Rows.Count];
                
                for (int i = 0; (i < this.RW.RWWiersz.Length); i = (i + 1)) {
                    row = data.Tables[10].Rows[i];
                    this.RW.RWWiersz[i] = new JPKRWRWWiersz();
                    this.RW.RWWiersz[i].Numer2RW = this.GetValueString(row, "Numer2RW");
                    this.RW.RWWiersz[i].KodTowaruRW = this.GetValueString(row, "KodTowaruRW");
                    this.RW.RWWiersz[i].NazwaTowaruRW = this.GetValueString(row, "NazwaTowaruRW");
                    this.RW.RWWiersz[i].JednostkaMiaryRW = this.GetValueString(row, "JednostkaMiaryRW");
                    this.RW.RWWiersz[i].CenaJednRW = this.GetValueDecimal(row, "CenaJednRW");
                    this.RW.RWWiersz[i].IloscWydanaRW = this.GetValueDecimal(row, "IloscWydanaRW");
                    this.RW.RWWiersz[i].WartoscPozycjiRW = this.GetValueDecimal(row, "WartoscPozycjiRW");
                }

                this.RW.RWCtrl = new JPKRWRWCtrl();
                row = data.Tables[11].Rows[0];
                this.RW.RWCtrl.LiczbaRW = this.GetValueString(row, "LiczbaRW");
                this.RW.RWCtrl.SumaRW = this.GetValueDecimal(row, "SumaRW");
            }

            if (data.Tables[12].Rows.Count > 0) {
                this.MM = new JPKMM();
                this.MM.MMWartosc = new JPKMMMMWartosc[data.Tables[12].Rows.Count];
                
                for (int i = 0; (i < this.MM.MMWartosc.Length); i = (i + 1)) {
                    row = data.Tables[12].Rows[i];
                    this.MM.MMWartosc[i] = new JPKMMMMWartosc();
                    this.MM.MMWartosc[i].NumerMM = this.GetValueString(row, "NumerMM");
                    this.MM.MMWartosc[i].DataMM = this.GetValueDateTime(row, "DataMM");
                    this.MM.MMWartosc[i].WartoscMM = this.GetValueDecimal(row, "WartoscMM");
                    this.MM.MMWartosc[i].DataWydaniaMM = this.GetValueDateTime(row, "DataWydaniaMM");
                    this.MM.MMWartosc[i].DokadMM = this.GetValueString(row, "DokadMM");
                    this.MM.MMWartosc[i].SkadMM = this.GetValueString(row, "SkadMM");
                }

                this.MM.MMWiersz = new JPKMMMMWiersz[data.Tables[13].Rows.Count];
                
                for (int i = 0; (i < this.MM.MMWiersz.Length); i = (i + 1)) {
                    row = data.Tables[13].Rows[i];
                    this.MM.MMWiersz[i] = new JPKMMMMWiersz();
                    this.MM.MMWiersz[i].Numer2MM = this.GetValueString(row, "Numer2MM");
                    this.MM.MMWiersz[i].KodTowaruMM = this.GetValueString(row, "KodTowaruMM");
                    this.MM.MMWiersz[i].NazwaTowaruMM = this.GetValueString(row, "NazwaTowaruMM");
                    this.MM.MMWiersz[i].JednostkaMiaryMM = this.GetValueString(row, "JednostkaMiaryMM");
                    this.MM.MMWiersz[i].CenaJednMM = this.GetValueDecimal(row, "CenaJednMM");
                    this.MM.MMWiersz[i].IloscWydanaMM = this.GetValueDecimal(row, "IloscWydanaMM");
                    this.MM.MMWiersz[i].WartoscPozycjiMM = this.GetValueDecimal(row, "WartoscPozycjiMM");
                }

                this.MM.MMCtrl = new JPKMMMMCtrl();
                row = data.Tables[14].Rows[0];
                this.MM.MMCtrl.LiczbaMM = this.GetValueString(row, "LiczbaMM");
                this.MM.MMCtrl.SumaMM = this.GetValueDecimal(row, "SumaMM");
            }

            return false;
        }

        public override void RecalculateSummary() {
            int count = 0;
            decimal sum = default(decimal);
            if ((this.PZ != null)) {
                foreach(var item in this.PZ.PZWartosc) {
                    count = (count + 1);
                    sum = (sum + item.WartoscPZ);
                }
                
                if ((count > 0)) {
                    if ((this.PZ.PZCtrl == null)) {
                        this.PZ.PZCtrl = new JPKPZPZCtrl();
                    }
                    
                    this.PZ.PZCtrl.LiczbaPZ = count.ToString();
                    this.PZ.PZCtrl.SumaPZ = sum;
                }
                else {
                    if ((this.PZ.PZCtrl != null)) {
                        this.PZ.PZCtrl = null;
                    }
                }
            }
            
            count = 0;
            sum = ((decimal)(0));
            if ((this.WZ != null)) {
                foreach(var item in this.WZ.WZWartosc) {
                    count = (count + 1);
                    sum = (sum + item.WartoscWZ);
                }
                
                if ((count > 0)) {
                    if ((this.WZ.WZCtrl == null)) {
                        this.WZ.WZCtrl = new JPKWZWZCtrl();
                    }
                    
                    this.WZ.WZCtrl.LiczbaWZ = count.ToString();
                    this.WZ.WZCtrl.SumaWZ = sum;
                }
                else {
                    if ((this.WZ.WZCtrl != null)) {
                        this.WZ.WZCtrl = null;
                    }
                }
            }
            
            count = 0;
            sum = ((decimal)(0));
            if ((this.RW != null)) {
                foreach(var item in this.RW.RWWartosc) {
                    count = (count + 1);
                    sum = (sum + item.WartoscRW);
                }
                
                if ((count > 0)) {
                    if ((this.RW.RWCtrl == null)) {
                        this.RW.RWCtrl = new JPKRWRWCtrl();
                    }
                    
                    this.RW.RWCtrl.LiczbaRW = count.ToString();
                    this.RW.RWCtrl.SumaRW = sum;
                }
                else {
                    if ((this.RW.RWCtrl != null)) {
                        this.RW.RWCtrl = null;
                    }
                }
            }
            
            count = 0;
            sum = ((decimal)(0));
            if ((this.MM != null)) {
                foreach(var item in this.MM.MMWartosc) {
                    count = (count + 1);
                    sum = (sum + item.WartoscMM);
                }
                
                if ((count > 0)) {
                    if ((this.MM.MMCtrl == null)) {
                        this.MM.MMCtrl = new JPKMMMMCtrl();
                    }
                    
                    this.MM.MMCtrl.LiczbaMM = count.ToString();
                    this.MM.MMCtrl.SumaMM = sum;
                }
                else {
                    if ((this.MM.MMCtrl != null)) {
                        this.MM.MMCtrl = null;
                    }
                }
            }
        }

        public virtual string GetXmlNodeIdentifier(System.Xml.XmlNode node) {
            for (var current = node; (current != null); current = current.ParentNode) {
                string name = current.LocalName;
                if ((name == "Naglowek")) {
                    return "Nagłówek JPK";
                }
                
                if ((name == "Podmiot1")) {
                    return "Dane firmy";
                }
                
                if ((name == "PZWartosc")) {
                    foreach (System.Xml.XmlNode child in current.ChildNodes) {
                        if ((child.LocalName == "NumerPZ")) {
                            return ("Dok. PZ " + child.InnerXml);
                        }
                    }
                    
                    break;
                } 
                
                if ((name == "PZWiersz")) {
                    foreach (System.Xml.XmlNode child in current.ChildNodes) {
                        if ((child.LocalName == "Numer2PZ")) {
                            return ("Dok. PZ " + child.InnerXml);
                        }
                    }
                    
                    break;
                } 
                
                if ((name == "PZCtrl")) {
                    return "Sumy kontrolne dla dok. PZ";
                }
                
                if ((name == "WZWartosc")) {
                    foreach (System.Xml.XmlNode child in current.ChildNodes) {
                        if ((child.LocalName == "NumerWZ")) {
                            return ("Dok. WZ " + child.InnerXml);
                        }
                    }
                    
                    break;
                } 
                
                if ((name == "WZWiersz")) {
                    foreach (System.Xml.XmlNode child in current.ChildNodes) {
                        if ((child.LocalName == "Numer2WZ")) {
                            return ("Dok. WZ " + child.InnerXml);
                        }
                    }
                    
                    break;
                } 
                
                if ((name == "WZCtrl")) {
                    return "Sumy kontrolne dla dok. WZ";
                }
                
                if ((name == "RWWartosc")) {
                    foreach (System.Xml.XmlNode child in current.ChildNodes) {
                        if ((child.LocalName == "NumerRW")) {
                            return ("Dok. RW " + child.InnerXml);
                        }
                    }
                    
                    break;
                } 
                
                if ((name == "RWWiersz")) {
                    foreach (System.Xml.XmlNode child in current.ChildNodes) {
                        if ((child.LocalName == "Numer2RW")) {
                            return ("Dok. RW " + child.InnerXml);
                        }
                    }
                    
                    break;
                } 
                
                if ((name == "RWCtrl")) {
                    return "Sumy kontrolne dla dok. RW";
                }
                
                if ((name == "MMWartosc")) {
                    foreach (System.Xml.XmlNode child in current.ChildNodes) {
                        if ((child.LocalName == "NumerMM")) {
                            return ("Dok. MM " + child.InnerXml);
                        }
                    }
                    
                    break;
                } 
                
                if ((name == "MMWiersz")) {
                    foreach (System.Xml.XmlNode child in current.ChildNodes) {
                        if ((child.LocalName == "Numer2MM")) {
                            return ("Dok. MM " + child.InnerXml);
                        }
                    }
                    
                    break;
                } 
                
                if ((name == "MMCtrl")) {
                    return "Sumy kontrolne dla dok. MM";
                }
            }
            
            return "";
        }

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
        public TPodmiot1 Podmiot1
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string Magazyn
        {
            get
            {
                return this.magazynField;
            }
            set
            {
                this.magazynField = value;
            }
        }

        /// <remarks/>
        public JPKPZ PZ
        {
            get
            {
                return this.pzField;
            }
            set
            {
                this.pzField = value;
            }
        }

        /// <remarks/>
        public JPKWZ WZ
        {
            get
            {
                return this.wzField;
            }
            set
            {
                this.wzField = value;
            }
        }

        /// <remarks/>
        public JPKRW RW
        {
            get
            {
                return this.rwField;
            }
            set
            {
                this.rwField = value;
            }
        }

        /// <remarks/>
        public JPKMM MM
        {
            get
            {
                return this.mmField;
            }
            set
            {
                this.mmField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKPZ
    {
        private JPKPZPZWartosc[] pZWartoscField;

        private JPKPZPZWiersz[] pZWierszField;

        private JPKPZPZCtrl pZCtrlField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PZWartosc")]
        public JPKPZPZWartosc[] PZWartosc
        {
            get
            {
                return this.pZWartoscField;
            }
            set
            {
                this.pZWartoscField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PZWiersz")]
        public JPKPZPZWiersz[] PZWiersz
        {
            get
            {
                return this.pZWierszField;
            }
            set
            {
                this.pZWierszField = value;
            }
        }

        /// <remarks/>
        public JPKPZPZCtrl PZCtrl
        {
            get
            {
                return this.pZCtrlField;
            }
            set
            {
                this.pZCtrlField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKPZPZWartosc
    {
        private string numerPZField;

        private System.DateTime dataPZField;

        private decimal wartoscPZField;

        private System.DateTime dataOtrzymaniaPZField;

        private string dostawcaField;

        private string numerFaPZField;

        private System.DateTime dataFaPZField;

        private bool dataFaPZFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NumerPZ
        {
            get
            {
                return this.numerPZField;
            }
            set
            {
                this.numerPZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataPZ
        {
            get
            {
                return this.dataPZField;
            }
            set
            {
                this.dataPZField = value;
            }
        }

        /// <remarks/>
        public decimal WartoscPZ
        {
            get
            {
                return this.wartoscPZField;
            }
            set
            {
                this.wartoscPZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataOtrzymaniaPZ
        {
            get
            {
                return this.dataOtrzymaniaPZField;
            }
            set
            {
                this.dataOtrzymaniaPZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string Dostawca
        {
            get
            {
                return this.dostawcaField;
            }
            set
            {
                this.dostawcaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NumerFaPZ
        {
            get
            {
                return this.numerFaPZField;
            }
            set
            {
                this.numerFaPZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataFaPZ
        {
            get
            {
                return this.dataFaPZField;
            }
            set
            {
                this.dataFaPZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataFaPZSpecified
        {
            get
            {
                return this.dataFaPZFieldSpecified;
            }
            set
            {
                this.dataFaPZFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKPZPZWiersz
    {
        private string numer2PZField;

        private string kodTowaruPZField;

        private string nazwaTowaruPZField;

        private decimal iloscPrzyjetaPZField;

        private string jednostkaMiaryPZField;

        private decimal cenaJednPZField;

        private decimal wartoscPozycjiPZField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string Numer2PZ
        {
            get
            {
                return this.numer2PZField;
            }
            set
            {
                this.numer2PZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string KodTowaruPZ
        {
            get
            {
                return this.kodTowaruPZField;
            }
            set
            {
                this.kodTowaruPZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NazwaTowaruPZ
        {
            get
            {
                return this.nazwaTowaruPZField;
            }
            set
            {
                this.nazwaTowaruPZField = value;
            }
        }

        /// <remarks/>
        public decimal IloscPrzyjetaPZ
        {
            get
            {
                return this.iloscPrzyjetaPZField;
            }
            set
            {
                this.iloscPrzyjetaPZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string JednostkaMiaryPZ
        {
            get
            {
                return this.jednostkaMiaryPZField;
            }
            set
            {
                this.jednostkaMiaryPZField = value;
            }
        }

        /// <remarks/>
        public decimal CenaJednPZ
        {
            get
            {
                return this.cenaJednPZField;
            }
            set
            {
                this.cenaJednPZField = value;
            }
        }

        /// <remarks/>
        public decimal WartoscPozycjiPZ
        {
            get
            {
                return this.wartoscPozycjiPZField;
            }
            set
            {
                this.wartoscPozycjiPZField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKPZPZCtrl
    {
        private string liczbaPZField;

        private decimal sumaPZField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string LiczbaPZ
        {
            get
            {
                return this.liczbaPZField;
            }
            set
            {
                this.liczbaPZField = value;
            }
        }

        /// <remarks/>
        public decimal SumaPZ
        {
            get
            {
                return this.sumaPZField;
            }
            set
            {
                this.sumaPZField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKWZ
    {
        private JPKWZWZWartosc[] wZWartoscField;

        private JPKWZWZWiersz[] wZWierszField;

        private JPKWZWZCtrl wZCtrlField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WZWartosc")]
        public JPKWZWZWartosc[] WZWartosc
        {
            get
            {
                return this.wZWartoscField;
            }
            set
            {
                this.wZWartoscField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WZWiersz")]
        public JPKWZWZWiersz[] WZWiersz
        {
            get
            {
                return this.wZWierszField;
            }
            set
            {
                this.wZWierszField = value;
            }
        }

        /// <remarks/>
        public JPKWZWZCtrl WZCtrl
        {
            get
            {
                return this.wZCtrlField;
            }
            set
            {
                this.wZCtrlField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKWZWZWartosc
    {
        private string numerWZField;

        private System.DateTime dataWZField;

        private decimal wartoscWZField;

        private System.DateTime dataWydaniaWZField;

        private string odbiorcaWZField;

        private string numerFaWZField;

        private System.DateTime dataFaWZField;

        private bool dataFaWZFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NumerWZ
        {
            get
            {
                return this.numerWZField;
            }
            set
            {
                this.numerWZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataWZ
        {
            get
            {
                return this.dataWZField;
            }
            set
            {
                this.dataWZField = value;
            }
        }

        /// <remarks/>
        public decimal WartoscWZ
        {
            get
            {
                return this.wartoscWZField;
            }
            set
            {
                this.wartoscWZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataWydaniaWZ
        {
            get
            {
                return this.dataWydaniaWZField;
            }
            set
            {
                this.dataWydaniaWZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string OdbiorcaWZ
        {
            get
            {
                return this.odbiorcaWZField;
            }
            set
            {
                this.odbiorcaWZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NumerFaWZ
        {
            get
            {
                return this.numerFaWZField;
            }
            set
            {
                this.numerFaWZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataFaWZ
        {
            get
            {
                return this.dataFaWZField;
            }
            set
            {
                this.dataFaWZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataFaWZSpecified
        {
            get
            {
                return this.dataFaWZFieldSpecified;
            }
            set
            {
                this.dataFaWZFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKWZWZWiersz
    {
        private string numer2WZField;

        private string kodTowaruWZField;

        private string nazwaTowaruWZField;

        private decimal iloscWydanaWZField;

        private string jednostkaMiaryWZField;

        private decimal cenaJednWZField;

        private decimal wartoscPozycjiWZField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string Numer2WZ
        {
            get
            {
                return this.numer2WZField;
            }
            set
            {
                this.numer2WZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string KodTowaruWZ
        {
            get
            {
                return this.kodTowaruWZField;
            }
            set
            {
                this.kodTowaruWZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NazwaTowaruWZ
        {
            get
            {
                return this.nazwaTowaruWZField;
            }
            set
            {
                this.nazwaTowaruWZField = value;
            }
        }

        /// <remarks/>
        public decimal IloscWydanaWZ
        {
            get
            {
                return this.iloscWydanaWZField;
            }
            set
            {
                this.iloscWydanaWZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string JednostkaMiaryWZ
        {
            get
            {
                return this.jednostkaMiaryWZField;
            }
            set
            {
                this.jednostkaMiaryWZField = value;
            }
        }

        /// <remarks/>
        public decimal CenaJednWZ
        {
            get
            {
                return this.cenaJednWZField;
            }
            set
            {
                this.cenaJednWZField = value;
            }
        }

        /// <remarks/>
        public decimal WartoscPozycjiWZ
        {
            get
            {
                return this.wartoscPozycjiWZField;
            }
            set
            {
                this.wartoscPozycjiWZField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2016/03/09/03093/")]
    public class JPKWZWZCtrl
    {
        private string liczbaWZField;

        private decimal sumaWZField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string LiczbaWZ
        {
            get
            {
                return this.liczbaWZField;
            }
            set
            {
                this.liczbaWZField = value;
            }
        }

        /// <remarks/>
        public decimal SumaWZ
        {
            get
            {
                return this.sumaWZField;
            }
            set
            {
                this.sumaWZField = value;
            }
        }
    }

}
