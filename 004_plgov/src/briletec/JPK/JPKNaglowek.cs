#pragma warning disable 1591

namespace pl.gov.briletec.JPK {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Naglowek")]
    public partial class JPKNaglowekBase {
        
        private TNaglowekKodFormularza kodFormularzaField;
        
        private sbyte wariantFormularzaField;
        
        private sbyte celZlozeniaField;
        
        private System.DateTime dataWytworzeniaJPKField;
        
        private System.DateTime dataOdField;
        
        private System.DateTime dataDoField;
        
        public JPKNaglowekBase() {
        }

        public static JPKNaglowekBase Load(DataSet ds) {
		    return Load(ds.Tables[0]);
	    }
	
	    public static JPKNaglowekBase Load(DataTable dt) {
		    JPKNaglowekBase result = new JPKNaglowekBase();
			
		    foreach (DataRow dr in dt.Rows) {
				TNaglowekKodFormularza formularz = new TNaglowekKodFormularza();
				try {
					formularz.Value = (EKodFormularza)Enum.Parse(typeof(EKodFormularza),JPKValueConverter.GetValueString(dr,"KodFormularza"));
				} catch (Exception e) {
					throw new Exception("Błąd dekodowania kodu formularza.",e);
				}
				formularz.kodSystemowy = JPKValueConverter.GetValueString(dr,"KodFormularza")+" ("+JPKValueConverter.GetValueString(dr,"WariantFormularza")+")";
				result.KodFormularza = formularz;
				result.WariantFormularza = JPKValueConverter.GetValueSByte(dr,"WariantFormularza");
				result.CelZlozenia = JPKValueConverter.GetValueSByte(dr,"CelZlozenia");
				result.DataWytworzeniaJPK = JPKValueConverter.GetValueDateTime(dr,"DataWytworzeniaJPK");
				result.DataOd = JPKValueConverter.GetValueDateTime(dr,"DataOd");
				result.DataDo = JPKValueConverter.GetValueDateTime(dr,"DataDo");
		    }
		    return result;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TNaglowekKodFormularza {
        
        private string kodSystemowyField;
        
        private string wersjaSchemyField;
        
        private EKodFormularza valueField;
        
        public TNaglowekKodFormularza() {
            this.wersjaSchemyField = "1-0";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy {
            get {
                return this.kodSystemowyField;
            }
            set {
                this.kodSystemowyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string wersjaSchemy {
            get {
                return this.wersjaSchemyField;
            }
            set {
                this.wersjaSchemyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public EKodFormularza Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Naglowek")]
    public partial class JPKNaglowek : JPKNaglowekBase {
        
        private pl.gov.briletec.KodyCechKrajow_v3.currCode_Type domyslnyKodWalutyField;
        
        private pl.gov.briletec.StrukturyDanych_v4.TKodUS kodUrzeduField;
        
        public JPKNaglowek() {
        }

        public static new JPKNaglowek Load(DataSet ds) {
		    return Load(ds.Tables[0]);
	    }
	
	    public static new JPKNaglowek Load(DataTable dt) {
		    JPKNaglowek result = new JPKNaglowek();
			
		    foreach (DataRow dr in dt.Rows) {
				TNaglowekKodFormularza formularz = new TNaglowekKodFormularza();
				try {
					formularz.Value = (EKodFormularza)Enum.Parse(typeof(EKodFormularza),JPKValueConverter.GetValueString(dr,"KodFormularza"));
				} catch (Exception e) {
					throw new Exception("Błąd dekodowania kodu formularza.",e);
				}
				formularz.kodSystemowy = JPKValueConverter.GetValueString(dr,"KodFormularza")+" ("+JPKValueConverter.GetValueString(dr,"WariantFormularza")+")";
				result.KodFormularza = formularz;
				result.WariantFormularza = JPKValueConverter.GetValueSByte(dr,"WariantFormularza");
				result.CelZlozenia = JPKValueConverter.GetValueSByte(dr,"CelZlozenia");
				result.DataWytworzeniaJPK = JPKValueConverter.GetValueDateTime(dr,"DataWytworzeniaJPK");
				result.DataOd = JPKValueConverter.GetValueDateTime(dr,"DataOd");
				result.DataDo = JPKValueConverter.GetValueDateTime(dr,"DataDo");
				try {
					result.DomyslnyKodWaluty = (pl.gov.briletec.KodyCechKrajow_v3.currCode_Type)Enum.Parse(typeof(pl.gov.briletec.KodyCechKrajow_v3.currCode_Type),JPKValueConverter.GetValueString(dr,"DomyslnyKodWaluty"));
				} catch (Exception e) {
					throw new Exception("Błąd dekodowania kodu waluty.",e);
				}
				try {
					result.KodUrzedu = (pl.gov.briletec.StrukturyDanych_v4.TKodUS)Enum.Parse(typeof(pl.gov.briletec.StrukturyDanych_v4.TKodUS),"Item"+JPKValueConverter.GetValueString(dr,"KodUrzedu"));
				} catch (Exception e) {
					throw new Exception("Błąd dekodowania kodu urzędu skarbowego.",e);
				}
		    }
		    return result;
	    }
	    
        public pl.gov.briletec.KodyCechKrajow_v3.currCode_Type DomyslnyKodWaluty {
            get {
                return this.domyslnyKodWalutyField;
            }
            set {
                this.domyslnyKodWalutyField = value;
            }
        }
        
        public pl.gov.briletec.StrukturyDanych_v4.TKodUS KodUrzedu {
            get {
                return this.kodUrzeduField;
            }
            set {
                this.kodUrzeduField = value;
            }
        }
    }
}

#pragma warning restore 1591
