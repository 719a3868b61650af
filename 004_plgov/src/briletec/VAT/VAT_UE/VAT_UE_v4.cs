namespace pl.gov.briletec.VAT.VAT_UE {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3846/")]
    [System.Xml.Serialization.XmlRootAttribute("Deklaracja", Namespace="http://briletec.gov.pl/wzor/2017/01/11/3846/", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VAT_UE_v4 : pl.gov.briletec.VAT.DeklaracjaVAT
    {
        private VAT_UE_v4.TNaglowek naglowekField;
        private VAT_UE_v4.DeklaracjaPodmiot1 podmiot1Field;
        private VAT_UE_v4.TPozycjeSzczegolowe pozycjeSzczegoloweField;
        private decimal pouczenieField;

        public VAT_UE_v4()
        {
            _reportName = DefaultReportsNamespace + ".rap_VAT-UE(4).rdlc";
            _vatNumer = DeklaracjaVAT_Numer.VAT_UE;
            XmlShemaNamespaces.Add(_XSD);
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.ElementarneTypyDanych_v4_0E);
            XmlShemaNamespaces.Add(new ShemaNamespaceInfo("http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2013/05/23/eD/KodyUE/", "kue", "SytaVo.eDeklaracje.XSD.KodyKrajowUE_v2-0E.xsd"));
        }

        public const string KOD_SYSTEMOWY = "VAT-UE (4)";
        public override string KodSystemowy
        {
            get { return VAT_UE_v4.KOD_SYSTEMOWY; }
        }

		public const string NAMESPACE ="http://briletec.gov.pl/wzor/2017/01/11/3846/";
		private static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo(NAMESPACE, "pl.gov.briletec.XSD.VAT-UE(4)_v1-0E.xsd");
		public static ShemaNamespaceInfo XSD { get { return _XSD; } }

        public override bool LoadData(System.Data.DataTable dt)
        {
            System.Data.DataRow dr = dt.Rows[0];
            this.Naglowek = new VAT_UE_v4.TNaglowek();
            this.Naglowek.KodFormularza = new TNaglowekKodFormularza();
            this.Naglowek.Miesiac = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P004", dr).Sbyte;
            this.Naglowek.Rok = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P005", dr).Text;
            this.Naglowek.KodUrzedu = (pl.gov.briletec.StrukturyDanych_v4.TKodUS)System.Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v4.TKodUS), "Item" + dr["P006"].ToString());

            this.Podmiot1 = new VAT_UE_v4.DeklaracjaPodmiot1();
            switch (new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P007", dr).Sbyte)
            {
                case 1:
                    pl.gov.briletec.StrukturyDanych_v4.TIdentyfikatorOsobyNiefizycznej tmp = new pl.gov.briletec.StrukturyDanych_v4.TIdentyfikatorOsobyNiefizycznej();
                    tmp.PelnaNazwa = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P008_nazwa", dr).Text;
                    tmp.REGON = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P008_regon", dr).Text;
                    tmp.NIP = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P001", dr).Text;
                    this.Podmiot1.Item = tmp;
                    break;

                case 2:
                    pl.gov.briletec.StrukturyDanych_v4.TIdentyfikatorOsobyFizycznej2 tmp2 = new pl.gov.briletec.StrukturyDanych_v4.TIdentyfikatorOsobyFizycznej2();
                    tmp2.ImiePierwsze = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P008_imie", dr).Text;
                    tmp2.Nazwisko = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P008_nazwisko", dr).Text;
                    tmp2.DataUrodzenia = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P008_data_ur", dr).DateTime;
                    tmp2.NIP = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("P001", dr).Text;
                    this.Podmiot1.Item = tmp2;
                    break;
            }


            this.PozycjeSzczegolowe = new TPozycjeSzczegolowe();
            {//--------------------------------------
                var qGrupa1 = new System.Collections.Generic.List<Grupa1>();
                foreach (System.Data.DataRow drPoza in dt.Rows)
                {
                    if (drPoza["czy_towar_dostawa"] is bool && (bool)drPoza["czy_towar_dostawa"]==true)
                    {
                        Grupa1 tmpGrupa1 = new Grupa1();
                        {
                            tmpGrupa1.P_Da = (pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE)System.Enum.Parse(typeof(pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE), drPoza["poz_a"].ToString());
                            tmpGrupa1.P_Db = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_b", drPoza).Text;
                            tmpGrupa1.P_Dc = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_c", drPoza).IntOrNull;
                            tmpGrupa1.P_Dd = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_d", drPoza).Sbyte;
                        }

                        qGrupa1.Add(tmpGrupa1);
                    }
                }
                this.PozycjeSzczegolowe.Grupa1 = qGrupa1.ToArray();
            }
            {//--------------------------------------
                var qGrupa2 = new System.Collections.Generic.List<Grupa2>();
                foreach (System.Data.DataRow drPoza in dt.Rows)
                {
                    if (drPoza["czy_towar_nabycie"] is bool && (bool)drPoza["czy_towar_nabycie"]==true)
                    {
                        Grupa2 tmpGrupa2 = new Grupa2();
                        {
                            tmpGrupa2.P_Na = (pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE)System.Enum.Parse(typeof(pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE), drPoza["poz_a"].ToString());
                            tmpGrupa2.P_Nb = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_b", drPoza).Text;
                            tmpGrupa2.P_Nc = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_c", drPoza).IntOrNull;
                            tmpGrupa2.P_Nd = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_d", drPoza).Sbyte;
                        }

                        qGrupa2.Add(tmpGrupa2);
                    }
                }
                this.PozycjeSzczegolowe.Grupa2 = qGrupa2.ToArray();
            }
            {//--------------------------------------
                var qGrupa3 = new System.Collections.Generic.List<Grupa3>();
                foreach (System.Data.DataRow drPoza in dt.Rows)
                {
                    if (drPoza["czy_usluga_dostawa"] is bool && (bool)drPoza["czy_usluga_dostawa"]==true)
                    {
                        Grupa3 tmpGrupa3 = new Grupa3();
                        {
                            tmpGrupa3.P_Ua = (pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE)System.Enum.Parse(typeof(pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE), drPoza["poz_a"].ToString());
                            tmpGrupa3.P_Ub = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_b", drPoza).Text;
                            tmpGrupa3.P_Uc = new DeklaracjaBase.DeklaracjaPozycjaSzczegolowa("poz_c", drPoza).IntOrNull;
                        }

                        qGrupa3.Add(tmpGrupa3);
                    }
                }
                this.PozycjeSzczegolowe.Grupa3 = qGrupa3.ToArray();
            }
            this.Pouczenie = 1;
            return true;
        }

		public override System.Data.DataRow Wydruk(System.Data.DataSet dataSet) {
			return dataSet.Tables[0].NewRow();
		}


        /// <remarks/>
        public VAT_UE_v4.TNaglowek Naglowek
        {
            get { return this.naglowekField; }
            set
            {
                this.naglowekField = value;
            }
        }

        /// <remarks/>
        public VAT_UE_v4.DeklaracjaPodmiot1 Podmiot1
        {
            get { return this.podmiot1Field; }
            set
            {
                this.podmiot1Field = value;
            }
        }

        /// <remarks/>
        public VAT_UE_v4.TPozycjeSzczegolowe PozycjeSzczegolowe
        {
            get { return this.pozycjeSzczegoloweField; }
            set
            {
                this.pozycjeSzczegoloweField = value;
            }
        }

        /// <remarks/>
        public decimal Pouczenie
        {
            get { return this.pouczenieField; }
            set
            {
                this.pouczenieField = value;
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2017/01/11/3846/")]
        public class TNaglowek
        {
            public TNaglowek()
            {
                this.CelZlozenia = 1;
                this.WariantFormularza = 4;
            }

            /// <remarks/>
            public TNaglowekKodFormularza KodFormularza { get; set; }

            /// <remarks/>
            public sbyte WariantFormularza { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
            public string Rok { get; set; }

            /// <remarks/>
            public sbyte Miesiac { get; set; }

            /// <remarks/>
            public sbyte CelZlozenia { get; set; }

            /// <remarks/>
            public pl.gov.briletec.StrukturyDanych_v4.TKodUS KodUrzedu { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3846/")]
        public class TNaglowekKodFormularza
        {
            private string kodSystemowyField;
            private string wersjaSchemyField;
            private VAT_UE_v4.TKodFormularza valueField;

            public TNaglowekKodFormularza()
            {
                this.kodSystemowyField = KOD_SYSTEMOWY;
                this.wersjaSchemyField = "1-0E";
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string kodSystemowy
            {
                get { return this.kodSystemowyField; }
                set
                {
                    this.kodSystemowyField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute]
            public string wersjaSchemy
            {
                get { return this.wersjaSchemyField; }
                set
                {
                    this.wersjaSchemyField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlTextAttribute()]
            public VAT_UE_v4.TKodFormularza Value
            {
                get { return this.valueField; }
                set
                {
                    this.valueField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2017/01/11/3846/")]
        public enum TKodFormularza
        {

            /// <remarks/>
            [System.Xml.Serialization.XmlEnumAttribute("VAT-UE")]
            VATUE,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3846/")]
        public class DeklaracjaPodmiot1 : pl.gov.briletec.StrukturyDanych_v4.TPodmiotDowolnyBezAdresu2
        {
            private string rolaField;

            public DeklaracjaPodmiot1()
            {
                this.rolaField = "Podatnik";
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string rola
            {
                get { return this.rolaField; }
                set
                {
                    this.rolaField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3846/")]
        public class TPozycjeSzczegolowe {

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("Grupa1")]
            public Grupa1[] Grupa1 { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("Grupa2")]
            public Grupa2[] Grupa2 { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("Grupa3")]
            public Grupa3[] Grupa3 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3846/")]
        public class Grupa1 {

            /// <remarks/>
            public pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE P_Da { get; set; }

            /// <remarks/>
            public string P_Db { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
            public string P_Dc { get; set; }

            /// <remarks/>
            public sbyte P_Dd { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3846/")]
        public class Grupa2 {

            /// <remarks/>
            public pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE P_Na { get; set; }

            /// <remarks/>
            public string P_Nb { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
            public string P_Nc { get; set; }

            /// <remarks/>
            public sbyte P_Nd { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2017/01/11/3846/")]
        public class Grupa3 {

            /// <remarks/>
            public pl.gov.briletec.KodKrajuUE_v2.TKodKrajuUE P_Ua { get; set; }

            /// <remarks/>
            public string P_Ub { get; set; }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
            public string P_Uc { get; set; }
        }
    }
}
