namespace GUS.UslugaBIR.XML
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DaneRaportFizycznaOsoba
    {
        private string fiz_regon9Field;

        private string fiz_nipField;

        private string fiz_nazwiskoField;

        private string fiz_imie1Field;

        private string fiz_imie2Field;

        private string fiz_dataZaistnieniaZmianyField;

        private string fiz_dataSkresleniazRegonField;

        private string fiz_podstawowaFormaPrawna_SymbolField;

        private string fiz_szczegolnaFormaPrawna_SymbolField;

        private string fiz_formaFinansowania_SymbolField;

        private string fiz_formaWlasnosci_SymbolField;

        private string fiz_podstawowaFormaPrawna_NazwaField;

        private string fiz_szczegolnaFormaPrawna_NazwaField;

        private string fiz_formaFinansowania_NazwaField;

        private string fiz_formaWlasnosci_NazwaField;

        private string fiz_dzialalnosciCeidgField;

        private string fiz_dzialalnosciRolniczychField;

        private string fiz_dzialalnosciPozostalychField;

        private string fiz_dzialalnosciZKrupgnField;

        private string fiz_jednostekLokalnychField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_regon9
        {
            get
            {
                return this.fiz_regon9Field;
            }
            set
            {
                this.fiz_regon9Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_nip
        {
            get
            {
                return this.fiz_nipField;
            }
            set
            {
                this.fiz_nipField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_nazwisko
        {
            get
            {
                return this.fiz_nazwiskoField;
            }
            set
            {
                this.fiz_nazwiskoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_imie1
        {
            get
            {
                return this.fiz_imie1Field;
            }
            set
            {
                this.fiz_imie1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_imie2
        {
            get
            {
                return this.fiz_imie2Field;
            }
            set
            {
                this.fiz_imie2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_dataZaistnieniaZmiany
        {
            get
            {
                return this.fiz_dataZaistnieniaZmianyField;
            }
            set
            {
                this.fiz_dataZaistnieniaZmianyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_dataSkresleniazRegon
        {
            get
            {
                return this.fiz_dataSkresleniazRegonField;
            }
            set
            {
                this.fiz_dataSkresleniazRegonField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_podstawowaFormaPrawna_Symbol
        {
            get
            {
                return this.fiz_podstawowaFormaPrawna_SymbolField;
            }
            set
            {
                this.fiz_podstawowaFormaPrawna_SymbolField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_szczegolnaFormaPrawna_Symbol
        {
            get
            {
                return this.fiz_szczegolnaFormaPrawna_SymbolField;
            }
            set
            {
                this.fiz_szczegolnaFormaPrawna_SymbolField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_formaFinansowania_Symbol
        {
            get
            {
                return this.fiz_formaFinansowania_SymbolField;
            }
            set
            {
                this.fiz_formaFinansowania_SymbolField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_formaWlasnosci_Symbol
        {
            get
            {
                return this.fiz_formaWlasnosci_SymbolField;
            }
            set
            {
                this.fiz_formaWlasnosci_SymbolField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_podstawowaFormaPrawna_Nazwa
        {
            get
            {
                return this.fiz_podstawowaFormaPrawna_NazwaField;
            }
            set
            {
                this.fiz_podstawowaFormaPrawna_NazwaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_szczegolnaFormaPrawna_Nazwa
        {
            get
            {
                return this.fiz_szczegolnaFormaPrawna_NazwaField;
            }
            set
            {
                this.fiz_szczegolnaFormaPrawna_NazwaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_formaFinansowania_Nazwa
        {
            get
            {
                return this.fiz_formaFinansowania_NazwaField;
            }
            set
            {
                this.fiz_formaFinansowania_NazwaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_formaWlasnosci_Nazwa
        {
            get
            {
                return this.fiz_formaWlasnosci_NazwaField;
            }
            set
            {
                this.fiz_formaWlasnosci_NazwaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_dzialalnosciCeidg
        {
            get
            {
                return this.fiz_dzialalnosciCeidgField;
            }
            set
            {
                this.fiz_dzialalnosciCeidgField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_dzialalnosciRolniczych
        {
            get
            {
                return this.fiz_dzialalnosciRolniczychField;
            }
            set
            {
                this.fiz_dzialalnosciRolniczychField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_dzialalnosciPozostalych
        {
            get
            {
                return this.fiz_dzialalnosciPozostalychField;
            }
            set
            {
                this.fiz_dzialalnosciPozostalychField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_dzialalnosciZKrupgn
        {
            get
            {
                return this.fiz_dzialalnosciZKrupgnField;
            }
            set
            {
                this.fiz_dzialalnosciZKrupgnField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiz_jednostekLokalnych
        {
            get
            {
                return this.fiz_jednostekLokalnychField;
            }
            set
            {
                this.fiz_jednostekLokalnychField = value;
            }
        }

        public static DaneRaportFizycznaOsoba Deserialize(string xml)
        {
            return DaneRoot<DaneRaportFizycznaOsoba>.Deserialize(xml);
        }
    }
}
