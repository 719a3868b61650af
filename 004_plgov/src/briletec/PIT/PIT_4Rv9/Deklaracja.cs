namespace pl.gov.briletec.PIT.PIT_4Rv9 {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2019/12/19/8975/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://briletec.gov.pl/wzor/2019/12/19/8975/", IsNullable=false)]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Deklaracja : DeklaracjaPIT {

        public const string KOD_SYSTEMOWY = "PIT-4R (9)";
        public const string WERSJA_SCHEMY = "1-0E";

        private TNaglowek naglowekField;

        private DeklaracjaPodmiot1 podmiot1Field;

        private PozycjeSzczegolowe pozycjeSzczegoloweField;

        private decimal pouczeniaField;

        private DeklaracjaZalaczniki zalacznikiField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override string KodSystemowy { 
            get {
                return KOD_SYSTEMOWY;
            }
        }
        
        /// <remarks/>
        public Deklaracja() {
            _reportName = DefaultReportsNamespace + ".rap_Pit4R(9).rdlc";
            _pitNumer = DeklaracjaPIT_Numer.PIT_4R;

            XmlShemaNamespaces.Add(new ShemaNamespaceInfo("http://briletec.gov.pl/wzor/2019/12/19/8975/", DefaultXSDNamespace + ".PIT-4R(9).xsd"));
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v5_0E);
        }

        public override bool LoadData(System.Data.DataTable dt)
        {
            try
            {
                var pozycje = DeklaracjaPozycjaSzczegolowa.Parse(dt.CreateDataReader());
                Naglowek = new TNaglowek();
                Naglowek.KodFormularza = new TNaglowekKodFormularza();
                Naglowek.KodFormularza.Value = TKodFormularza.PIT4R;
                Naglowek.WariantFormularza = 9;
                Pouczenia = 1;
                pl.gov.briletec.StrukturyDanych_v5.TIdentyfikatorOsobyFizycznej2 ot1 = new pl.gov.briletec.StrukturyDanych_v5.TIdentyfikatorOsobyFizycznej2();
                TIdentyfikatorOsobyNiefizycznej nft1 = new TIdentyfikatorOsobyNiefizycznej();
                this.PozycjeSzczegolowe = new PozycjeSzczegolowe();
                foreach (var p in pozycje)
                {
                    switch (p.Name)
                    {
                        case "P001":
                            ot1.NIP = p.Text;
                            nft1.NIP = p.Text;
                            break;                        
                        case "P004":
                            Naglowek.Rok = p.Text;
                            break;
                        case "P005":
                            Naglowek.KodUrzedu = (pl.gov.briletec.StrukturyDanych_v5.TKodUS)System.Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v5.TKodUS), "Item" + p.Text);
                            break;
                        case "P006":
                            Naglowek.CelZlozenia = new TNaglowekCelZlozenia { Value = p.Sbyte };
                            break;
                        case "P007":
                            this.PozycjeSzczegolowe.P_7 = p.Sbyte;
                            break;
                        case "P008":
                            Podmiot1 = new DeklaracjaPodmiot1();
                            if (p.Text == "1") Podmiot1.Item = nft1;
                            else if (p.Text == "2") Podmiot1.Item = ot1;
                            break;
                        case "P009_1":
                            nft1.PelnaNazwa = p.Text;
                            ot1.Nazwisko = p.Text;
                            break;
                        case "P009_2":
                            ot1.ImiePierwsze = p.Text;
                            break;
						case "P009_3":
                            ot1.DataUrodzenia = p.DateTime;
                            break;
						case "P010":
							this.PozycjeSzczegolowe.P_10 = p.Text;
							break;
						case "P011":
							this.PozycjeSzczegolowe.P_11 = p.Text;
							break;
						case "P012":
							this.PozycjeSzczegolowe.P_12 = p.Text;
							break;
						case "P013":
							this.PozycjeSzczegolowe.P_13 = p.Text;
							break;
						case "P014":
							this.PozycjeSzczegolowe.P_14 = p.Text;
							break;
						case "P015":
							this.PozycjeSzczegolowe.P_15 = p.Text;
							break;
						case "P016":
							this.PozycjeSzczegolowe.P_16 = p.Text;
							break;
						case "P017":
							this.PozycjeSzczegolowe.P_17 = p.Text;
							break;
						case "P018":
							this.PozycjeSzczegolowe.P_18 = p.Text;
							break;
						case "P019":
							this.PozycjeSzczegolowe.P_19 = p.Text;
							break;
						case "P020":
							this.PozycjeSzczegolowe.P_20 = p.Text;
							break;
						case "P021":
							this.PozycjeSzczegolowe.P_21 = p.Text;
							break;
						case "P022":
							this.PozycjeSzczegolowe.P_22 = p.Text;
							break;
						case "P023":
							this.PozycjeSzczegolowe.P_23 = p.Text;
							break;
						case "P024":
							this.PozycjeSzczegolowe.P_24 = p.Text;
							break;
						case "P025":
							this.PozycjeSzczegolowe.P_25 = p.Text;
							break;
						case "P026":
							this.PozycjeSzczegolowe.P_26 = p.Text;
							break;
						case "P027":
							this.PozycjeSzczegolowe.P_27 = p.Text;
							break;
						case "P028":
							this.PozycjeSzczegolowe.P_28 = p.Text;
							break;
						case "P029":
							this.PozycjeSzczegolowe.P_29 = p.Text;
							break;
						case "P030":
							this.PozycjeSzczegolowe.P_30 = p.Text;
							break;
						case "P031":
							this.PozycjeSzczegolowe.P_31 = p.Text;
							break;
						case "P032":
							this.PozycjeSzczegolowe.P_32 = p.Text;
							break;
						case "P033":
							this.PozycjeSzczegolowe.P_33 = p.Text;
							break;
						case "P034":
							this.PozycjeSzczegolowe.P_34 = p.Text;
							break;
						case "P035":
							this.PozycjeSzczegolowe.P_35 = p.Text;
							break;
						case "P036":
							this.PozycjeSzczegolowe.P_36 = p.Text;
							break;
						case "P037":
							this.PozycjeSzczegolowe.P_37 = p.Text;
							break;
						case "P038":
							this.PozycjeSzczegolowe.P_38 = p.Text;
							break;
						case "P039":
							this.PozycjeSzczegolowe.P_39 = p.Text;
							break;
						case "P040":
							this.PozycjeSzczegolowe.P_40 = p.Text;
							break;
						case "P041":
							this.PozycjeSzczegolowe.P_41 = p.Text;
							break;
						case "P042":
							this.PozycjeSzczegolowe.P_42 = p.Text;
							break;
						case "P043":
							this.PozycjeSzczegolowe.P_43 = p.Text;
							break;
						case "P044":
							this.PozycjeSzczegolowe.P_44 = p.Text;
							break;
						case "P045":
							this.PozycjeSzczegolowe.P_45 = p.Text;
							break;
						case "P046":
							this.PozycjeSzczegolowe.P_46 = p.Text;
							break;
						case "P047":
							this.PozycjeSzczegolowe.P_47 = p.Text;
							break;
						case "P048":
							this.PozycjeSzczegolowe.P_48 = p.Text;
							break;
						case "P049":
							this.PozycjeSzczegolowe.P_49 = p.Text;
							break;
						case "P050":
							this.PozycjeSzczegolowe.P_50 = p.Text;
							break;
						case "P051":
							this.PozycjeSzczegolowe.P_51 = p.Text;
							break;
						case "P052":
							this.PozycjeSzczegolowe.P_52 = p.Text;
							break;
						case "P053":
							this.PozycjeSzczegolowe.P_53 = p.Text;
							break;
						case "P054":
							this.PozycjeSzczegolowe.P_54 = p.Text;
							break;
						case "P055":
							this.PozycjeSzczegolowe.P_55 = p.Text;
							break;
						case "P056":
							this.PozycjeSzczegolowe.P_56 = p.Text;
							break;
						case "P057":
							this.PozycjeSzczegolowe.P_57 = p.Text;
							break;
						case "P058":
							this.PozycjeSzczegolowe.P_58 = p.Text;
							break;
						case "P059":
							this.PozycjeSzczegolowe.P_59 = p.Text;
							break;
						case "P060":
							this.PozycjeSzczegolowe.P_60 = p.Text;
							break;
						case "P061":
							this.PozycjeSzczegolowe.P_61 = p.Text;
							break;
						case "P062":
							this.PozycjeSzczegolowe.P_62 = p.Text;
							break;
						case "P063":
							this.PozycjeSzczegolowe.P_63 = p.Text;
							break;
						case "P064":
							this.PozycjeSzczegolowe.P_64 = p.Text;
							break;
						case "P065":
							this.PozycjeSzczegolowe.P_65 = p.Text;
							break;
						case "P066":
							this.PozycjeSzczegolowe.P_66 = p.Text;
							break;
						case "P067":
							this.PozycjeSzczegolowe.P_67 = p.Text;
							break;
						case "P068":
							this.PozycjeSzczegolowe.P_68 = p.Text;
							break;
						case "P069":
							this.PozycjeSzczegolowe.P_69 = p.Text;
							break;
						case "P070":
							this.PozycjeSzczegolowe.P_70 = p.Text;
							break;
						case "P071":
							this.PozycjeSzczegolowe.P_71 = p.Text;
							break;
						case "P072":
							this.PozycjeSzczegolowe.P_72 = p.Text;
							break;
						case "P073":
							this.PozycjeSzczegolowe.P_73 = p.Text;
							break;
						case "P074":
							this.PozycjeSzczegolowe.P_74 = p.Text;
							break;
						case "P075":
							this.PozycjeSzczegolowe.P_75 = p.Text;
							break;
						case "P076":
							this.PozycjeSzczegolowe.P_76 = p.Text;
							break;
						case "P077":
							this.PozycjeSzczegolowe.P_77 = p.Text;
							break;
						case "P078":
							this.PozycjeSzczegolowe.P_78 = p.Text;
							break;
						case "P079":
							this.PozycjeSzczegolowe.P_79 = p.Text;
							break;
						case "P080":
							this.PozycjeSzczegolowe.P_80 = p.Text;
							break;
						case "P081":
							this.PozycjeSzczegolowe.P_81 = p.Text;
							break;
						case "P082":
							this.PozycjeSzczegolowe.P_82 = p.Text;
							break;
						case "P083":
							this.PozycjeSzczegolowe.P_83 = p.Text;
							break;
						case "P084":
							this.PozycjeSzczegolowe.P_84 = p.Text;
							break;
						case "P085":
							this.PozycjeSzczegolowe.P_85 = p.Text;
							break;
						case "P086":
							this.PozycjeSzczegolowe.P_86 = p.Text;
							break;
						case "P087":
							this.PozycjeSzczegolowe.P_87 = p.Text;
							break;
						case "P088":
							this.PozycjeSzczegolowe.P_88 = p.Text;
							break;
						case "P089":
							this.PozycjeSzczegolowe.P_89 = p.Text;
							break;
						case "P090":
							this.PozycjeSzczegolowe.P_90 = p.Text;
							break;
						case "P091":
							this.PozycjeSzczegolowe.P_91 = p.Text;
							break;
						case "P092":
							this.PozycjeSzczegolowe.P_92 = p.Text;
							break;
						case "P093":
							this.PozycjeSzczegolowe.P_93 = p.Text;
							break;
						case "P094":
							this.PozycjeSzczegolowe.P_94 = p.Text;
							break;
						case "P095":
							this.PozycjeSzczegolowe.P_95 = p.Text;
							break;
						case "P096":
							this.PozycjeSzczegolowe.P_96 = p.Text;
							break;
						case "P097":
							this.PozycjeSzczegolowe.P_97 = p.Text;
							break;
						case "P098":
							this.PozycjeSzczegolowe.P_98 = p.Text;
							break;
						case "P099":
							this.PozycjeSzczegolowe.P_99 = p.Text;
							break;
						case "P100":
							this.PozycjeSzczegolowe.P_100 = p.Text;
							break;
						case "P101":
							this.PozycjeSzczegolowe.P_101 = p.Text;
							break;
						case "P102":
							this.PozycjeSzczegolowe.P_102 = p.Text;
							break;
						case "P103":
							this.PozycjeSzczegolowe.P_103 = p.Text;
							break;
						case "P104":
							this.PozycjeSzczegolowe.P_104 = p.Text;
							break;
						case "P105":
							this.PozycjeSzczegolowe.P_105 = p.Text;
							break;
						case "P106":
							this.PozycjeSzczegolowe.P_106 = p.Text;
							break;
						case "P107":
							this.PozycjeSzczegolowe.P_107 = p.Text;
							break;
						case "P108":
							this.PozycjeSzczegolowe.P_108 = p.Text;
							break;
						case "P109":
							this.PozycjeSzczegolowe.P_109 = p.Text;
							break;
						case "P110":
							this.PozycjeSzczegolowe.P_110 = p.Text;
							break;
						case "P111":
							this.PozycjeSzczegolowe.P_111 = p.Text;
							break;
						case "P112":
							this.PozycjeSzczegolowe.P_112 = p.Text;
							break;
						case "P113":
							this.PozycjeSzczegolowe.P_113 = p.Text;
							break;
						case "P114":
							this.PozycjeSzczegolowe.P_114 = p.Text;
							break;
						case "P115":
							this.PozycjeSzczegolowe.P_115 = p.Text;
							break;
						case "P116":
							this.PozycjeSzczegolowe.P_116 = p.Text;
							break;
						case "P117":
							this.PozycjeSzczegolowe.P_117 = p.Text;
							break;
						case "P118":
							this.PozycjeSzczegolowe.P_118 = p.Text;
							break;
						case "P119":
							this.PozycjeSzczegolowe.P_119 = p.Text;
							break;
						case "P120":
							this.PozycjeSzczegolowe.P_120 = p.Text;
							break;
						case "P121":
							this.PozycjeSzczegolowe.P_121 = p.Text;
							break;
						case "P122":
							this.PozycjeSzczegolowe.P_122 = p.Text;
							break;
						case "P123":
							this.PozycjeSzczegolowe.P_123 = p.Text;
							break;
						case "P124":
							this.PozycjeSzczegolowe.P_124 = p.Text;
							break;
						case "P125":
							this.PozycjeSzczegolowe.P_125 = p.Text;
							break;
						case "P126":
							this.PozycjeSzczegolowe.P_126 = p.Text;
							break;
						case "P127":
							this.PozycjeSzczegolowe.P_127 = p.Text;
							break;
						case "P128":
							this.PozycjeSzczegolowe.P_128 = p.Text;
							break;
						case "P129":
							this.PozycjeSzczegolowe.P_129 = p.Text;
							break;
						case "P130":
							this.PozycjeSzczegolowe.P_130 = p.Text;
							break;
						case "P131":
							this.PozycjeSzczegolowe.P_131 = p.Text;
							break;
						case "P132":
							this.PozycjeSzczegolowe.P_132 = p.Text;
							break;
						case "P133":
							this.PozycjeSzczegolowe.P_133 = p.Text;
							break;
						case "P134":
							this.PozycjeSzczegolowe.P_134 = p.Text;
							break;
						case "P135":
							this.PozycjeSzczegolowe.P_135 = p.Text;
							break;
						case "P136":
							this.PozycjeSzczegolowe.P_136 = p.Text;
							break;
						case "P137":
							this.PozycjeSzczegolowe.P_137 = p.Text;
							break;
						case "P138":
							this.PozycjeSzczegolowe.P_138 = p.Text;
							break;
						case "P139":
							this.PozycjeSzczegolowe.P_139 = p.Text;
							break;
						case "P140":
							this.PozycjeSzczegolowe.P_140 = p.Text;
							break;
						case "P141":
							this.PozycjeSzczegolowe.P_141 = p.Text;
							break;
						case "P142":
							this.PozycjeSzczegolowe.P_142 = p.Text;
							break;
						case "P143":
							this.PozycjeSzczegolowe.P_143 = p.Text;
							break;
						case "P144":
							this.PozycjeSzczegolowe.P_144 = p.Text;
							break;
						case "P145":
							this.PozycjeSzczegolowe.P_145 = p.Text;
							break;
						case "P146":
							this.PozycjeSzczegolowe.P_146 = p.Text;
							break;
						case "P147":
							this.PozycjeSzczegolowe.P_147 = p.Text;
							break;
						case "P148":
							this.PozycjeSzczegolowe.P_148 = p.Text;
							break;
						case "P149":
							this.PozycjeSzczegolowe.P_149 = p.Text;
							break;
						case "P150":
							this.PozycjeSzczegolowe.P_150 = p.Text;
							break;
						case "P151":
							this.PozycjeSzczegolowe.P_151 = p.Text;
							break;
						case "P152":
							this.PozycjeSzczegolowe.P_152 = p.Text;
							break;
						case "P153":
							this.PozycjeSzczegolowe.P_153 = p.Text;
							break;
						case "P154":
							this.PozycjeSzczegolowe.P_154 = p.Text;
							break;
						case "P155":
							this.PozycjeSzczegolowe.P_155 = p.Text;
							break;
						case "P156":
							this.PozycjeSzczegolowe.P_156 = p.Text;
							break;
						case "P157":
							this.PozycjeSzczegolowe.P_157 = p.Text;
							break;
						case "P158":
							this.PozycjeSzczegolowe.P_158 = p.Text;
							break;
						case "P159":
							this.PozycjeSzczegolowe.P_159 = p.Text;
							break;
						case "P160":
							this.PozycjeSzczegolowe.P_160 = p.Text;
							break;
						case "P161":
							this.PozycjeSzczegolowe.P_161 = p.Text;
							break;
						case "P162":
							this.PozycjeSzczegolowe.P_162 = p.Text;
							break;
						case "P163":
							this.PozycjeSzczegolowe.P_163 = p.Text;
							break;
						case "P164":
							this.PozycjeSzczegolowe.P_164 = p.Text;
							break;
						case "P165":
							this.PozycjeSzczegolowe.P_165 = p.Text;
							break;
						case "P166":
							this.PozycjeSzczegolowe.P_166 = p.Text;
							break;
						case "P167":
							this.PozycjeSzczegolowe.P_167 = p.Text;
							break;
						case "P168":
							this.PozycjeSzczegolowe.P_168 = p.Text;
							break;
						case "P169":
							this.PozycjeSzczegolowe.P_169 = p.Text;
							break;
						case "P170":
							this.PozycjeSzczegolowe.P_170 = p.Text;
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

        public override System.Data.DataRow Wydruk(pl.gov.eDeklaracje.ds_pit dataSet)
        {
            pl.gov.eDeklaracje.ds_pit.PIT_4RRow _pit_4Rrow = dataSet.PIT_4R.NewPIT_4RRow();
            _pit_4Rrow.KodFormularza = this.Naglowek.KodFormularza.kodSystemowy.ToString();
			_pit_4Rrow.WariantFormularza = this.Naglowek.WariantFormularza.ToString();
			_pit_4Rrow.P4 = this.Naglowek.Rok;
			_pit_4Rrow.P5 = this.Naglowek.KodUrzedu.ToString();
			_pit_4Rrow.P6 = this.Naglowek.CelZlozenia.Value.ToString();
            if (Podmiot1.Item is pl.gov.briletec.StrukturyDanych_v5.TIdentyfikatorOsobyFizycznej2)
            {
                var tof = (pl.gov.briletec.StrukturyDanych_v5.TIdentyfikatorOsobyFizycznej2)Podmiot1.Item;
                _pit_4Rrow.P1 = tof.NIP;
                _pit_4Rrow.P8 = "2";
                _pit_4Rrow.P9 = tof.Nazwisko + " " + tof.ImiePierwsze + ", " + tof.DataUrodzenia.ToShortDateString();
            }
            else if (Podmiot1.Item is TIdentyfikatorOsobyNiefizycznej)
            {
                var tof = (TIdentyfikatorOsobyNiefizycznej)Podmiot1.Item;
                _pit_4Rrow.P1 = tof.NIP;
                _pit_4Rrow.P8 = "1";
                _pit_4Rrow.P9 = tof.PelnaNazwa;
            }
			_pit_4Rrow.P7 = this.PozycjeSzczegolowe.P_7.ToString();
			_pit_4Rrow.P10 = this.PozycjeSzczegolowe.P_10;
			_pit_4Rrow.P11 = this.PozycjeSzczegolowe.P_11;
			_pit_4Rrow.P12 = this.PozycjeSzczegolowe.P_12;
			_pit_4Rrow.P13 = this.PozycjeSzczegolowe.P_13;
			_pit_4Rrow.P14 = this.PozycjeSzczegolowe.P_14;
			_pit_4Rrow.P15 = this.PozycjeSzczegolowe.P_15;
			_pit_4Rrow.P16 = this.PozycjeSzczegolowe.P_16;
			_pit_4Rrow.P17 = this.PozycjeSzczegolowe.P_17;
			_pit_4Rrow.P18 = this.PozycjeSzczegolowe.P_18;
			_pit_4Rrow.P19 = this.PozycjeSzczegolowe.P_19;
			_pit_4Rrow.P20 = this.PozycjeSzczegolowe.P_20;
			_pit_4Rrow.P21 = this.PozycjeSzczegolowe.P_21;
			_pit_4Rrow.P22 = this.PozycjeSzczegolowe.P_22;
			_pit_4Rrow.P23 = this.PozycjeSzczegolowe.P_23;
			_pit_4Rrow.P24 = this.PozycjeSzczegolowe.P_24;
			_pit_4Rrow.P25 = this.PozycjeSzczegolowe.P_25;
			_pit_4Rrow.P26 = this.PozycjeSzczegolowe.P_26;
			_pit_4Rrow.P27 = this.PozycjeSzczegolowe.P_27;
			_pit_4Rrow.P28 = this.PozycjeSzczegolowe.P_28;
			_pit_4Rrow.P29 = this.PozycjeSzczegolowe.P_29;
			_pit_4Rrow.P30 = this.PozycjeSzczegolowe.P_30;
			_pit_4Rrow.P31 = this.PozycjeSzczegolowe.P_31;
			_pit_4Rrow.P32 = this.PozycjeSzczegolowe.P_32;
			_pit_4Rrow.P33 = this.PozycjeSzczegolowe.P_33;
			_pit_4Rrow.P34 = this.PozycjeSzczegolowe.P_34;
			_pit_4Rrow.P35 = this.PozycjeSzczegolowe.P_35;
			_pit_4Rrow.P36 = this.PozycjeSzczegolowe.P_36;
			_pit_4Rrow.P37 = this.PozycjeSzczegolowe.P_37;
			_pit_4Rrow.P38 = this.PozycjeSzczegolowe.P_38;
			_pit_4Rrow.P39 = this.PozycjeSzczegolowe.P_39;
			_pit_4Rrow.P40 = this.PozycjeSzczegolowe.P_40;
			_pit_4Rrow.P41 = this.PozycjeSzczegolowe.P_41;
			_pit_4Rrow.P42 = this.PozycjeSzczegolowe.P_42;
			_pit_4Rrow.P43 = this.PozycjeSzczegolowe.P_43;
			_pit_4Rrow.P44 = this.PozycjeSzczegolowe.P_44;
			_pit_4Rrow.P45 = this.PozycjeSzczegolowe.P_45;
			_pit_4Rrow.P46 = this.PozycjeSzczegolowe.P_46;
			_pit_4Rrow.P47 = this.PozycjeSzczegolowe.P_47;
			_pit_4Rrow.P48 = this.PozycjeSzczegolowe.P_48;
			_pit_4Rrow.P49 = this.PozycjeSzczegolowe.P_49;
			_pit_4Rrow.P50 = this.PozycjeSzczegolowe.P_50;
			_pit_4Rrow.P51 = this.PozycjeSzczegolowe.P_51;
			_pit_4Rrow.P52 = this.PozycjeSzczegolowe.P_52;
			_pit_4Rrow.P53 = this.PozycjeSzczegolowe.P_53;
			_pit_4Rrow.P54 = this.PozycjeSzczegolowe.P_54;
			_pit_4Rrow.P55 = this.PozycjeSzczegolowe.P_55;
			_pit_4Rrow.P56 = this.PozycjeSzczegolowe.P_56;
			_pit_4Rrow.P57 = this.PozycjeSzczegolowe.P_57;
			_pit_4Rrow.P58 = this.PozycjeSzczegolowe.P_58;
			_pit_4Rrow.P59 = this.PozycjeSzczegolowe.P_59;
			_pit_4Rrow.P60 = this.PozycjeSzczegolowe.P_60;
			_pit_4Rrow.P61 = this.PozycjeSzczegolowe.P_61;
			_pit_4Rrow.P62 = this.PozycjeSzczegolowe.P_62;
			_pit_4Rrow.P63 = this.PozycjeSzczegolowe.P_63;
			_pit_4Rrow.P64 = this.PozycjeSzczegolowe.P_64;
			_pit_4Rrow.P65 = this.PozycjeSzczegolowe.P_65;
			_pit_4Rrow.P66 = this.PozycjeSzczegolowe.P_66;
			_pit_4Rrow.P67 = this.PozycjeSzczegolowe.P_67;
			_pit_4Rrow.P68 = this.PozycjeSzczegolowe.P_68;
			_pit_4Rrow.P69 = this.PozycjeSzczegolowe.P_69;
			_pit_4Rrow.P70 = this.PozycjeSzczegolowe.P_70;
			_pit_4Rrow.P71 = this.PozycjeSzczegolowe.P_71;
			_pit_4Rrow.P72 = this.PozycjeSzczegolowe.P_72;
			_pit_4Rrow.P73 = this.PozycjeSzczegolowe.P_73;
			_pit_4Rrow.P74 = this.PozycjeSzczegolowe.P_74;
			_pit_4Rrow.P75 = this.PozycjeSzczegolowe.P_75;
			_pit_4Rrow.P76 = this.PozycjeSzczegolowe.P_76;
			_pit_4Rrow.P77 = this.PozycjeSzczegolowe.P_77;
			_pit_4Rrow.P78 = this.PozycjeSzczegolowe.P_78;
			_pit_4Rrow.P79 = this.PozycjeSzczegolowe.P_79;
			_pit_4Rrow.P80 = this.PozycjeSzczegolowe.P_80;
			_pit_4Rrow.P81 = this.PozycjeSzczegolowe.P_81;
			_pit_4Rrow.P82 = this.PozycjeSzczegolowe.P_82;
			_pit_4Rrow.P83 = this.PozycjeSzczegolowe.P_83;
			_pit_4Rrow.P84 = this.PozycjeSzczegolowe.P_84;
			_pit_4Rrow.P85 = this.PozycjeSzczegolowe.P_85;
			_pit_4Rrow.P86 = this.PozycjeSzczegolowe.P_86;
			_pit_4Rrow.P87 = this.PozycjeSzczegolowe.P_87;
			_pit_4Rrow.P88 = this.PozycjeSzczegolowe.P_88;
			_pit_4Rrow.P89 = this.PozycjeSzczegolowe.P_89;
			_pit_4Rrow.P90 = this.PozycjeSzczegolowe.P_90;
			_pit_4Rrow.P91 = this.PozycjeSzczegolowe.P_91;
			_pit_4Rrow.P92 = this.PozycjeSzczegolowe.P_92;
			_pit_4Rrow.P93 = this.PozycjeSzczegolowe.P_93;
			_pit_4Rrow.P94 = this.PozycjeSzczegolowe.P_94;
			_pit_4Rrow.P95 = this.PozycjeSzczegolowe.P_95;
			_pit_4Rrow.P96 = this.PozycjeSzczegolowe.P_96;
			_pit_4Rrow.P97 = this.PozycjeSzczegolowe.P_97;
			_pit_4Rrow.P98 = this.PozycjeSzczegolowe.P_98;
			_pit_4Rrow.P99 = this.PozycjeSzczegolowe.P_99;
			_pit_4Rrow.P100 = this.PozycjeSzczegolowe.P_100;
			_pit_4Rrow.P101 = this.PozycjeSzczegolowe.P_101;
			_pit_4Rrow.P102 = this.PozycjeSzczegolowe.P_102;
			_pit_4Rrow.P103 = this.PozycjeSzczegolowe.P_103;
			_pit_4Rrow.P104 = this.PozycjeSzczegolowe.P_104;
			_pit_4Rrow.P105 = this.PozycjeSzczegolowe.P_105;
			_pit_4Rrow.P106 = this.PozycjeSzczegolowe.P_106;
			_pit_4Rrow.P107 = this.PozycjeSzczegolowe.P_107;
			_pit_4Rrow.P108 = this.PozycjeSzczegolowe.P_108;
			_pit_4Rrow.P109 = this.PozycjeSzczegolowe.P_109;
			_pit_4Rrow.P110 = this.PozycjeSzczegolowe.P_110;
			_pit_4Rrow.P111 = this.PozycjeSzczegolowe.P_111;
			_pit_4Rrow.P112 = this.PozycjeSzczegolowe.P_112;
			_pit_4Rrow.P113 = this.PozycjeSzczegolowe.P_113;
			_pit_4Rrow.P114 = this.PozycjeSzczegolowe.P_114;
			_pit_4Rrow.P115 = this.PozycjeSzczegolowe.P_115;
			_pit_4Rrow.P116 = this.PozycjeSzczegolowe.P_116;
			_pit_4Rrow.P117 = this.PozycjeSzczegolowe.P_117;
			_pit_4Rrow.P118 = this.PozycjeSzczegolowe.P_118;
			_pit_4Rrow.P119 = this.PozycjeSzczegolowe.P_119;
			_pit_4Rrow.P120 = this.PozycjeSzczegolowe.P_120;
			_pit_4Rrow.P121 = this.PozycjeSzczegolowe.P_121;
			_pit_4Rrow.P122 = this.PozycjeSzczegolowe.P_122;
			_pit_4Rrow.P123 = this.PozycjeSzczegolowe.P_123;
			_pit_4Rrow.P124 = this.PozycjeSzczegolowe.P_124;
			_pit_4Rrow.P125 = this.PozycjeSzczegolowe.P_125;
			_pit_4Rrow.P126 = this.PozycjeSzczegolowe.P_126;
			_pit_4Rrow.P127 = this.PozycjeSzczegolowe.P_127;
			_pit_4Rrow.P128 = this.PozycjeSzczegolowe.P_128;
			_pit_4Rrow.P129 = this.PozycjeSzczegolowe.P_129;
			_pit_4Rrow.P130 = this.PozycjeSzczegolowe.P_130;
			_pit_4Rrow.P131 = this.PozycjeSzczegolowe.P_131;
			_pit_4Rrow.P132 = this.PozycjeSzczegolowe.P_132;
			_pit_4Rrow.P133 = this.PozycjeSzczegolowe.P_133;
			_pit_4Rrow.P134 = this.PozycjeSzczegolowe.P_134;
			_pit_4Rrow.P135 = this.PozycjeSzczegolowe.P_135;
			_pit_4Rrow.P136 = this.PozycjeSzczegolowe.P_136;
			_pit_4Rrow.P137 = this.PozycjeSzczegolowe.P_137;
			_pit_4Rrow.P138 = this.PozycjeSzczegolowe.P_138;
			_pit_4Rrow.P139 = this.PozycjeSzczegolowe.P_139;
			_pit_4Rrow.P140 = this.PozycjeSzczegolowe.P_140;
			_pit_4Rrow.P141 = this.PozycjeSzczegolowe.P_141;
			_pit_4Rrow.P142 = this.PozycjeSzczegolowe.P_142;
			_pit_4Rrow.P143 = this.PozycjeSzczegolowe.P_143;
			_pit_4Rrow.P144 = this.PozycjeSzczegolowe.P_144;
			_pit_4Rrow.P145 = this.PozycjeSzczegolowe.P_145;
			_pit_4Rrow.P146 = this.PozycjeSzczegolowe.P_146;
			_pit_4Rrow.P147 = this.PozycjeSzczegolowe.P_147;
			_pit_4Rrow.P148 = this.PozycjeSzczegolowe.P_148;
			_pit_4Rrow.P149 = this.PozycjeSzczegolowe.P_149;
			_pit_4Rrow.P150 = this.PozycjeSzczegolowe.P_150;
			_pit_4Rrow.P151 = this.PozycjeSzczegolowe.P_151;
			_pit_4Rrow.P152 = this.PozycjeSzczegolowe.P_152;
			_pit_4Rrow.P153 = this.PozycjeSzczegolowe.P_153;
			_pit_4Rrow.P154 = this.PozycjeSzczegolowe.P_154;
			_pit_4Rrow.P155 = this.PozycjeSzczegolowe.P_155;
			_pit_4Rrow.P156 = this.PozycjeSzczegolowe.P_156;
			_pit_4Rrow.P157 = this.PozycjeSzczegolowe.P_157;
			_pit_4Rrow.P158 = this.PozycjeSzczegolowe.P_158;
			_pit_4Rrow.P159 = this.PozycjeSzczegolowe.P_159;
			_pit_4Rrow.P160 = this.PozycjeSzczegolowe.P_160;
			_pit_4Rrow.P161 = this.PozycjeSzczegolowe.P_161;
			_pit_4Rrow.P162 = this.PozycjeSzczegolowe.P_162;
			_pit_4Rrow.P163 = this.PozycjeSzczegolowe.P_163;
			_pit_4Rrow.P164 = this.PozycjeSzczegolowe.P_164;
			_pit_4Rrow.P165 = this.PozycjeSzczegolowe.P_165;
			_pit_4Rrow.P166 = this.PozycjeSzczegolowe.P_166;
			_pit_4Rrow.P167 = this.PozycjeSzczegolowe.P_167;
			_pit_4Rrow.P168 = this.PozycjeSzczegolowe.P_168;
			_pit_4Rrow.P169 = this.PozycjeSzczegolowe.P_169;
			_pit_4Rrow.P170 = this.PozycjeSzczegolowe.P_170;
			return _pit_4Rrow;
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
		public PozycjeSzczegolowe PozycjeSzczegolowe {
			get {
				return this.pozycjeSzczegoloweField;
			}
			set {
				this.pozycjeSzczegoloweField = value;
			}
		}

        /// <remarks/>
        public decimal Pouczenia {
			get {
				return this.pouczeniaField;
			}
			set {
				this.pouczeniaField = value;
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
}
