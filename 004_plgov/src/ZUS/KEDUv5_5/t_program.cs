namespace pl.gov.ZUS.KEDUv5_5
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zus.pl/2022/KEDU_5_5")]
    public class t_program {
        
        private string producentField;
        
        private string symbolField;
        
        private string wersjaField;
        
        /// <remarks/>
        public string producent {
            get {
                return this.producentField;
            }
            set {
                this.producentField = value;
            }
        }
        
        /// <remarks/>
        public string symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
            }
        }
        
        /// <remarks/>
        public string wersja {
            get {
                return this.wersjaField;
            }
            set {
                this.wersjaField = value;
            }
        }
    }
}
