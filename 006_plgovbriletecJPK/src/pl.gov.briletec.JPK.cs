using System;

namespace pl.gov.briletec.JPK
{

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10301/")]
	[System.Xml.Serialization.XmlRootAttribute("JPK", Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10301/", IsNullable=false)]
	public class JPK_EWP_v4 : JPKBase2, pl.gov.briletec.IDocXmlValidationObject {

		public static pl.gov.briletec.ShemaNamespaceInfo XSD { get; } = new pl.gov.briletec.ShemaNamespaceInfo(NAMESPACE, @"pl.gov.mf.JPK.XSD.Schemat_JPK_EWP(4)_v1-0.xsd");

		public const string NAMESPACE = "http://jpk.mf.gov.pl/wzor/2024/10/30/10301/";

		public override JPKNaglowekInfo NaglowekInfo { get {
			JPKNaglowekInfo t = new JPKNaglowekInfo();
			t.KodFormularza = Naglowek.KodFormularza;
			t.CelZlozenia = Naglowek.CelZlozenia;
			t.WariantFormularza = Naglowek.WariantFormularza;
			t.DataOd = Naglowek.DataOd;
			t.DataDo = Naglowek.DataDo;
		{var t2 = Podmiot1.Item as JPK_EWP_v4.TPodmiotDowolnyBezAdresuOsobaFizyczna; if (t2 != null) t.Podmiot1NIP = t2.NIP; else{var t3 = Podmiot1.Item as JPK_EWP_v4.TPodmiotDowolnyBezAdresuOsobaNiefizyczna; if (t3 != null) t.Podmiot1NIP = t3.NIP;
		}
		} return t;}}
		JPK_EWP_v4.TNaglowek naglowekField;
		
		JPK_EWP_v4.JPKPodmiot1 podmiot1Field;
		
		JPK_EWP_v4.JPKEWPWiersz[] eWPWierszField;
		
		JPK_EWP_v4.JPKEWPCtrl eWPCtrlField;

		/// <remarks/>
		public JPK_EWP_v4() : base(){XmlShemaNamespaces.Add(XSD); XmlShemaNamespaces.Add(pl.gov.briletec.ShemaNamespaceInfo.StrukturyDanych_v10_0E);}
		/// <remarks/>
		public JPK_EWP_v4.TNaglowek Naglowek {
			get {
				return this.naglowekField;
			}
			set {
				this.naglowekField = value;
			}
		}
		
		/// <remarks/>
		public JPK_EWP_v4.JPKPodmiot1 Podmiot1 {
			get {
				return this.podmiot1Field;
			}
			set {
				this.podmiot1Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("EWPWiersz")]
		public JPK_EWP_v4.JPKEWPWiersz[] EWPWiersz {
			get {
				return this.eWPWierszField;
			}
			set {
				this.eWPWierszField = value;
			}
		}
		
		/// <remarks/>
		public JPK_EWP_v4.JPKEWPCtrl EWPCtrl {
			get {
				return this.eWPCtrlField;
			}
			set {
				this.eWPCtrlField = value;
			}
		}
		#region LoadData
		public override bool LoadData(System.Data.DataSet data) { 
			JPK_EWP_v4.TNaglowek xmlNaglowek = new JPK_EWP_v4.TNaglowek();

			foreach (System.Data.DataRow row in data.Tables[0].Rows)
			{
				JPKValueConverter v = new JPKValueConverter(row);
				
				xmlNaglowek.KodFormularza = new TNaglowekKodFormularza();
				try {
					xmlNaglowek.KodFormularza.Value = v.GetValueEnum<EKodFormularza>("KodFormularza");
				} catch (Exception ex) {
					throw new Exception(@"Błąd dekodowania kodu formularza.", ex);
				}
				xmlNaglowek.KodFormularza.kodSystemowy = v.GetValueString("KodFormularza") + @" (" + v.GetValueString("WariantFormularza") + @")";
				xmlNaglowek.KodFormularza.wersjaSchemy = v.GetValueString("WersjaSchemy");

				xmlNaglowek.WariantFormularza = v.GetValueSByte("WariantFormularza");
				
				xmlNaglowek.CelZlozenia = v.GetValueSByte("CelZlozenia");
				
				xmlNaglowek.DataWytworzeniaJPK = v.GetValueDateTime("DataWytworzeniaJPK");
				
				xmlNaglowek.DataOd = v.GetValueDateTime("DataOd");
				
				xmlNaglowek.DataDo = v.GetValueDateTime("DataDo");
				
				try {
					xmlNaglowek.KodUrzedu = v.GetValueEnum<pl.gov.briletec.KodyUrzedowSkarbowych_v8.TKodUS>("KodUrzedu", "Item");
				} catch (Exception ex) {
					throw new Exception(@"Błąd dekodowania kodu urzędu skarbowego.", ex);
				}
			}
			this.Naglowek = xmlNaglowek;
			
			JPK_EWP_v4.JPKPodmiot1 xmlPodmiot1 = new JPK_EWP_v4.JPKPodmiot1();

			foreach (System.Data.DataRow row in data.Tables[1].Rows)
			{
				JPKValueConverter v = new JPKValueConverter(row);
				xmlPodmiot1.Item = v.GetValueSByte("CzyOsobaFizyczna") == 1 ? (object)new JPK_EWP_v4.TPodmiotDowolnyBezAdresuOsobaFizyczna() : new JPK_EWP_v4.TPodmiotDowolnyBezAdresuOsobaNiefizyczna();

				if (xmlPodmiot1.Item is JPK_EWP_v4.TPodmiotDowolnyBezAdresuOsobaFizyczna) { var xml2 = (JPK_EWP_v4.TPodmiotDowolnyBezAdresuOsobaFizyczna)xmlPodmiot1.Item;
				
					xml2.DataUrodzenia = v.GetValueDateTime("DataUrodzenia");
				
					xml2.Email = v.GetValueString("Email");
				
					xml2.ImiePierwsze = v.GetValueString("ImiePierwsze");
				
					xml2.Nazwisko = v.GetValueString("Nazwisko");
				
					xml2.NIP = v.GetValueString("NIP");
				
					xml2.Telefon = v.GetValueString("Telefon");
				}

				if (xmlPodmiot1.Item is JPK_EWP_v4.TPodmiotDowolnyBezAdresuOsobaNiefizyczna) { var xml2 = (JPK_EWP_v4.TPodmiotDowolnyBezAdresuOsobaNiefizyczna)xmlPodmiot1.Item;
				
					xml2.Email = v.GetValueString("Email");
				
					xml2.NIP = v.GetValueString("NIP");
				
					xml2.PelnaNazwa = v.GetValueString("PelnaNazwa");
				
					xml2.Telefon = v.GetValueString("Telefon");
				}
			}
			this.Podmiot1 = xmlPodmiot1;
			
			JPK_EWP_v4.JPKEWPWiersz[] xmlEWPWiersz = new JPK_EWP_v4.JPKEWPWiersz[data.Tables[2].Rows.Count];
			for (int i = 0; i < xmlEWPWiersz.Length; i ++) {
				JPKValueConverter v = new JPKValueConverter(data.Tables[2].Rows[i]);
				
				xmlEWPWiersz[i] = new JPK_EWP_v4.JPKEWPWiersz();
				xmlEWPWiersz[i].K_1 = v.GetValueString("K_1");
				
				xmlEWPWiersz[i].K_2 = v.GetValueDateTime("K_2");
				
				xmlEWPWiersz[i].K_3 = v.GetValueDateTime("K_3");
				
				xmlEWPWiersz[i].K_4 = v.GetValueString("K_4");
				
				xmlEWPWiersz[i].K_5 = v.GetValueString("K_5");
				
				if (!v.IsNull("K_6")) {
					try {
						xmlEWPWiersz[i].K_6 = v.GetValueEnum<pl.gov.briletec.StrukturyDanych_v10.TKodKraju>("K_6");
						xmlEWPWiersz[i].K_6Specified = true;
					} catch (Exception ex) {
						throw new Exception("Błąd dekodowania kodu kraju.", ex);
					}
				}

				xmlEWPWiersz[i].K_7 = v.GetValueString("K_7");
				
				xmlEWPWiersz[i].K_8 = v.GetValueDecimal("K_8");
				
				try {
					xmlEWPWiersz[i].K_9 = v.GetValueEnum<JPK_EWP_v4.TStawkaPodatku>("K_9", "Item");
				} catch (Exception ex) {
					throw new Exception(@"Błąd dekodowania stawki podatku.", ex);
				}

				xmlEWPWiersz[i].K_10 = v.GetValueString("K_10");
				
			}
			this.EWPWiersz = xmlEWPWiersz;
			
			foreach (System.Data.DataRow row in data.Tables[3].Rows)
			{
				JPKValueConverter v = new JPKValueConverter(row);
				JPK_EWP_v4.JPKEWPCtrl xmlEWPCtrl = new JPK_EWP_v4.JPKEWPCtrl();
				xmlEWPCtrl.LiczbaWierszy = GetValueString(row, "LiczbaWierszy");
				
				xmlEWPCtrl.SumaPrzychodow = GetValueDecimal(row, "SumaPrzychodow");
				
				this.EWPCtrl = xmlEWPCtrl;
			}
			
			return false;
		}
		#endregion

		#region Ziarno z JPK_EWP_v4
		public virtual string GetXmlNodeIdentifier(System.Xml.XmlNode node) {
			// bardziej zakrecone identyfikowanie rema na podstawie zawateości i kontekstu w drzewie
			for (System.Xml.XmlNode p = node; p != null; p = p.ParentNode) {
				if (p.LocalName == @"Naglowek") {
					return @"Nagłówek JPK";
				}
				if (p.LocalName == @"Podmiot1") {
					return @"Dane firmy";
				}
				if (p.LocalName == @"EWPWiersz") {
					for (System.Xml.XmlNode p2 = node; p2 != null && p2 != p; p2 = p2.ParentNode) {
						if (p2.LocalName == @"K_1") return @"Lp.";
						if (p2.LocalName == @"K_2") return @"Data wpisu";
						if (p2.LocalName == @"K_3") return @"Data uzyskania przychodu";
						if (p2.LocalName == @"K_4") return @"Numer dowodu, na podstawie którego dokonano wpisu";
						if (p2.LocalName == @"K_5") return @"Numer identyfikujący fakturę wystawioną przy użyciu Krajowego Systemu e-Faktur (numer KSeF)";
						if (p2.LocalName == @"K_6") return @"Kod kraju nadania identyfikatora podatkowego";
						if (p2.LocalName == @"K_7") return @"Numer identyfikacji podatkowej kontrahenta";
						if (p2.LocalName == @"K_8") return @"Kwota przychodu w PLN";
						if (p2.LocalName == @"K_9") return @"Stawka podatku dla kwoty przychodu";
						if (p2.LocalName == @"K_10") return @"Uwagi";
					}
					break;
				}
				if (p.LocalName == @"EWPCtrl") {
					for (System.Xml.XmlNode p2 = node; p2 != null && p2 != p; p2 = p2.ParentNode) {
						if (p2.LocalName == @"LiczbaWierszy") return @"Liczba wierszy (zapisów) ewidencji przychodów, w okresie którego dotyczy JPK_EWP";
						if (p2.LocalName == @"SumaPrzychodow") return @"Łączna wartość przychodów (K_8) w ewidencji przychodów w okresie, którego dotyczy JPK_EWP";
					}
				}
			}
			return node.LocalName;
		}
		#endregion
		#region Klasa zagniezdzona TNaglowek

		/// <remarks/>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
		[System.SerializableAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10301/")]
		public class TNaglowek {
			
			TNaglowekKodFormularza kodFormularzaField;
			
			sbyte wariantFormularzaField;
			
			sbyte celZlozeniaField;
			
			System.DateTime dataWytworzeniaJPKField;
			
			System.DateTime dataOdField;
			
			System.DateTime dataDoField;
			
			pl.gov.briletec.KodyUrzedowSkarbowych_v8.TKodUS kodUrzeduField;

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
			public sbyte CelZlozenia {
				get {
					return this.celZlozeniaField;
				}
				set {
					this.celZlozeniaField = value;
				}
			}
			
			/// <remarks/>
			public System.DateTime DataWytworzeniaJPK {
				get {
					return this.dataWytworzeniaJPKField;
				}
				set {
					this.dataWytworzeniaJPKField = value;
				}
			}
			
			/// <remarks/>
			[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
			public System.DateTime DataOd {
				get {
					return this.dataOdField;
				}
				set {
					this.dataOdField = value;
				}
			}
			
			/// <remarks/>
			[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
			public System.DateTime DataDo {
				get {
					return this.dataDoField;
				}
				set {
					this.dataDoField = value;
				}
			}
			
			/// <remarks/>
			public pl.gov.briletec.KodyUrzedowSkarbowych_v8.TKodUS KodUrzedu {
				get {
					return this.kodUrzeduField;
				}
				set {
					this.kodUrzeduField = value;
				}
			}
		}

		#endregion
		#region Klasa zagniezdzona TIdentyfikatorOsobyNiefizycznej

		/// <remarks/>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
		[System.SerializableAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10301/")]
		public class TIdentyfikatorOsobyNiefizycznej {
			
			string nIPField;
			
			string pelnaNazwaField;

			/// <remarks/>
			public string NIP {
				get {
					return this.nIPField;
				}
				set {
					this.nIPField = value;
				}
			}
			
			/// <remarks/>
			[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
			public string PelnaNazwa {
				get {
					return this.pelnaNazwaField;
				}
				set {
					this.pelnaNazwaField = value;
				}
			}
		}

		#endregion
		#region Klasa zagniezdzona TPodmiotDowolnyBezAdresu

		/// <remarks/>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
		[System.SerializableAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10301/")]
		public class TPodmiotDowolnyBezAdresu {
			
			object itemField;

			/// <remarks/>
			[System.Xml.Serialization.XmlElementAttribute("OsobaFizyczna", typeof(JPK_EWP_v4.TPodmiotDowolnyBezAdresuOsobaFizyczna))]
			[System.Xml.Serialization.XmlElementAttribute("OsobaNiefizyczna", typeof(JPK_EWP_v4.TPodmiotDowolnyBezAdresuOsobaNiefizyczna))]
			public object Item {
				get {
					return this.itemField;
				}
				set {
					this.itemField = value;
				}
			}
		}

		#endregion
		#region Klasa zagniezdzona TPodmiotDowolnyBezAdresuOsobaFizyczna

		/// <remarks/>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
		[System.SerializableAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10301/")]
		public class TPodmiotDowolnyBezAdresuOsobaFizyczna : pl.gov.briletec.StrukturyDanych_v10.TIdentyfikatorOsobyFizycznej2 {
			
			string emailField;
			
			string telefonField;

			/// <remarks/>
			[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
			public string Email {
				get {
					return this.emailField;
				}
				set {
					this.emailField = value;
				}
			}
			
			/// <remarks/>
			[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
			public string Telefon {
				get {
					return this.telefonField;
				}
				set {
					this.telefonField = value;
				}
			}
		}

		#endregion
		#region Klasa zagniezdzona TPodmiotDowolnyBezAdresuOsobaNiefizyczna

		/// <remarks/>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
		[System.SerializableAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10301/")]
		public class TPodmiotDowolnyBezAdresuOsobaNiefizyczna : JPK_EWP_v4.TIdentyfikatorOsobyNiefizycznej {
			
			string emailField;
			
			string telefonField;

			/// <remarks/>
			[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
			public string Email {
				get {
					return this.emailField;
				}
				set {
					this.emailField = value;
				}
			}
			
			/// <remarks/>
			[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
			public string Telefon {
				get {
					return this.telefonField;
				}
				set {
					this.telefonField = value;
				}
			}
		}

		#endregion
		#region Klasa zagniezdzona JPKPodmiot1

		/// <remarks/>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
		[System.SerializableAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10301/")]
		public class JPKPodmiot1 : JPK_EWP_v4.TPodmiotDowolnyBezAdresu {
			
			sbyte kasowy_PITField;
			
			bool kasowy_PITFieldSpecified;
			
			string rolaField;
			
			public JPKPodmiot1() {
				this.rolaField = "Podatnik";
			}

			/// <remarks/>
			public sbyte Kasowy_PIT {
				get {
					return this.kasowy_PITField;
				}
				set {
					this.kasowy_PITField = value;
				}
			}
			
			/// <remarks/>
			[System.Xml.Serialization.XmlIgnoreAttribute()]
			public bool Kasowy_PITSpecified {
				get {
					return this.kasowy_PITFieldSpecified;
				}
				set {
					this.kasowy_PITFieldSpecified = value;
				}
			}
			
			/// <remarks/>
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

		#endregion
		#region Klasa zagniezdzona JPKEWPWiersz

		/// <remarks/>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
		[System.SerializableAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10301/")]
		public class JPKEWPWiersz {
			
			string k_1Field;
			
			System.DateTime k_2Field;
			
			System.DateTime k_3Field;
			
			string k_4Field;
			
			string k_5Field;
			
			pl.gov.briletec.StrukturyDanych_v10.TKodKraju k_6Field;
			
			bool k_6FieldSpecified;
			
			string k_7Field;
			
			decimal k_8Field;

			JPK_EWP_v4.TStawkaPodatku k_9Field;
			
			string k_10Field;

			/// <remarks/>
			[System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
			public string K_1 {
				get {
					return this.k_1Field;
				}
				set {
					this.k_1Field = value;
				}
			}
			
			/// <remarks/>
			[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
			public System.DateTime K_2 {
				get {
					return this.k_2Field;
				}
				set {
					this.k_2Field = value;
				}
			}
			
			/// <remarks/>
			[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
			public System.DateTime K_3 {
				get {
					return this.k_3Field;
				}
				set {
					this.k_3Field = value;
				}
			}
			
			/// <remarks/>
			[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
			public string K_4 {
				get {
					return this.k_4Field;
				}
				set {
					this.k_4Field = value;
				}
			}
			
			/// <remarks/>
			[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
			public string K_5 {
				get {
					return this.k_5Field;
				}
				set {
					this.k_5Field = value;
				}
			}
			
			/// <remarks/>
			public pl.gov.briletec.StrukturyDanych_v10.TKodKraju K_6 {
				get {
					return this.k_6Field;
				}
				set {
					this.k_6Field = value;
				}
			}
			
			/// <remarks/>
			[System.Xml.Serialization.XmlIgnoreAttribute()]
			public bool K_6Specified {
				get {
					return this.k_6FieldSpecified;
				}
				set {
					this.k_6FieldSpecified = value;
				}
			}
			
			/// <remarks/>
			public string K_7 {
				get {
					return this.k_7Field;
				}
				set {
					this.k_7Field = value;
				}
			}
			
			/// <remarks/>
			public decimal K_8 {
				get {
					return this.k_8Field;
				}
				set {
					this.k_8Field = value;
				}
			}
			
			/// <remarks/>
			public JPK_EWP_v4.TStawkaPodatku K_9 {
				get {
					return this.k_9Field;
				}
				set {
					this.k_9Field = value;
				}
			}
			
			/// <remarks/>
			[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
			public string K_10 {
				get {
					return this.k_10Field;
				}
				set {
					this.k_10Field = value;
				}
			}
		}

		#endregion
		#region Klasa zagniezdzona JPKEWPCtrl

		/// <remarks/>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
		[System.SerializableAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.ComponentModel.DesignerCategoryAttribute("code")]
		[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10301/")]
		public class JPKEWPCtrl {
			
			string liczbaWierszyField;
			
			decimal sumaPrzychodowField;

			/// <remarks/>
			[System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
			public string LiczbaWierszy {
				get {
					return this.liczbaWierszyField;
				}
				set {
					this.liczbaWierszyField = value;
				}
			}
			
			/// <remarks/>
			public decimal SumaPrzychodow {
				get {
					return this.sumaPrzychodowField;
				}
				set {
					this.sumaPrzychodowField = value;
				}
			}
		}

		#endregion
		#region Klasa zagniezdzona TStawkaPodatku

		/// <remarks/>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
		[System.SerializableAttribute()]
		[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2024/10/30/10301/")]
		public enum TStawkaPodatku {
			
			/// <remarks/>
			[System.Xml.Serialization.XmlEnumAttribute("17")]
			Item17,
			
			/// <remarks/>
			[System.Xml.Serialization.XmlEnumAttribute("15")]
			Item15,
			
			/// <remarks/>
			[System.Xml.Serialization.XmlEnumAttribute("14")]
			Item14,
			
			/// <remarks/>
			[System.Xml.Serialization.XmlEnumAttribute("12.5")]
			Item125,
			
			/// <remarks/>
			[System.Xml.Serialization.XmlEnumAttribute("12")]
			Item12,
			
			/// <remarks/>
			[System.Xml.Serialization.XmlEnumAttribute("10")]
			Item10,
			
			/// <remarks/>
			[System.Xml.Serialization.XmlEnumAttribute("8.5")]
			Item85,
			
			/// <remarks/>
			[System.Xml.Serialization.XmlEnumAttribute("5.5")]
			Item55,
			
			/// <remarks/>
			[System.Xml.Serialization.XmlEnumAttribute("3")]
			Item3,
		}
		#endregion
	}

	public abstract class JPKBase2 : JPKBase {

		public const string XSD_BASE_NAMESPACE = "pl.gov.mf.JPK.XSD";

		
		public JPKBase2() {
			SchemaXmlResolver.AddAssemblySearch(XSD_BASE_NAMESPACE, System.Reflection.Assembly.GetExecutingAssembly());
		}
		
		public static JPKBase Create(string rodzaj, int wersja, string wersjaSchemy)
		{
			JPKBase dbo = null;
			try {
				dbo = JPKBase.Create(rodzaj, wersja, wersjaSchemy);
			} catch(Exception) {
				System.Type bt = null;
				switch (rodzaj) {
					case "KR_PD":
						if (wersja != 1) throw new Exception("Nieprawidłowa wersja pliku JPK_KR_PD");
						bt = typeof(JPK_KR_PD_v1);
						break;
					case "ST_KR":
						if (wersja != 1) throw new Exception("Nieprawidłowa wersja pliku JPK_ST_KR");
						bt = typeof(JPK_ST_KR_v1);
						break;
					case "PKPIR":
						if (wersja != 3) throw new Exception("Nieprawidłowa wersja pliku JPK_PKPIR");
						bt = typeof(JPK_PKPIR_v3);
						break;
					case "EWP":
						if (wersja != 4) throw new Exception("Nieprawidłowa wersja pliku JPK_EWP");
						bt = typeof(JPK_EWP_v4);
						break;
					case "ST":
						if (wersja != 1) throw new Exception("Nieprawidłowa wersja pliku JPK_ST");
						bt = typeof(JPK_ST_v1);
						break;
					default:
						throw;
				}
				dbo = (JPKBase)Activator.CreateInstance(bt);
			}
			return dbo;
		}

	}

}
