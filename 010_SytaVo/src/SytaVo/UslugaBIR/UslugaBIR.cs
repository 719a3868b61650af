namespace SytaVo.UslugaBIR {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ParametryWyszukiwania", Namespace="http://CIS/BIR/PUBL/2012/06", IsReference=true)]
    [System.SerializableAttribute()]
    public partial class ParametryWyszukiwania : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodWojewodztwaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodPocztowyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodPowiatuField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodGminyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodRodzajuField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodTypu_podmiotuField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodKraju_pochodzeniaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodKrajuField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodMiejscowosciField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodMiejscowosci_gminyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodMiejscowosci_miastaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodSekcjiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodUlicyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodWojewodztwa_krajowyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodWojewodztwa_zagranicaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NazwaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NrBudynkuField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NrBudynkuSzukaj_doField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NrBudynkuSzukaj_odField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NrKrsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NrLokaluField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NrLokaluSzukaj_doField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NrLokaluSzukaj_odField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NrNipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NrRegonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NrWRejestrzeEwidencjiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Numer_KRSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Numer_w_rejestrze_ewidencji_gospodarczejField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProfilDzialalnosciField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KodWojewodztwa {
            get {
                return this.KodWojewodztwaField;
            }
            set {
                if ((object.ReferenceEquals(this.KodWojewodztwaField, value) != true)) {
                    this.KodWojewodztwaField = value;
                    this.RaisePropertyChanged("KodWojewodztwa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KodPocztowy {
            get {
                return this.KodPocztowyField;
            }
            set {
                if ((object.ReferenceEquals(this.KodPocztowyField, value) != true)) {
                    this.KodPocztowyField = value;
                    this.RaisePropertyChanged("KodPocztowy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KodPowiatu {
            get {
                return this.KodPowiatuField;
            }
            set {
                if ((object.ReferenceEquals(this.KodPowiatuField, value) != true)) {
                    this.KodPowiatuField = value;
                    this.RaisePropertyChanged("KodPowiatu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KodGminy {
            get {
                return this.KodGminyField;
            }
            set {
                if ((object.ReferenceEquals(this.KodGminyField, value) != true)) {
                    this.KodGminyField = value;
                    this.RaisePropertyChanged("KodGminy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KodRodzaju {
            get {
                return this.KodRodzajuField;
            }
            set {
                if ((object.ReferenceEquals(this.KodRodzajuField, value) != true)) {
                    this.KodRodzajuField = value;
                    this.RaisePropertyChanged("KodRodzaju");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KodTypu_podmiotu {
            get {
                return this.KodTypu_podmiotuField;
            }
            set {
                if ((object.ReferenceEquals(this.KodTypu_podmiotuField, value) != true)) {
                    this.KodTypu_podmiotuField = value;
                    this.RaisePropertyChanged("KodTypu_podmiotu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KodKraju_pochodzenia {
            get {
                return this.KodKraju_pochodzeniaField;
            }
            set {
                if ((object.ReferenceEquals(this.KodKraju_pochodzeniaField, value) != true)) {
                    this.KodKraju_pochodzeniaField = value;
                    this.RaisePropertyChanged("KodKraju_pochodzenia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KodKraju {
            get {
                return this.KodKrajuField;
            }
            set {
                if ((object.ReferenceEquals(this.KodKrajuField, value) != true)) {
                    this.KodKrajuField = value;
                    this.RaisePropertyChanged("KodKraju");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KodMiejscowosci {
            get {
                return this.KodMiejscowosciField;
            }
            set {
                if ((object.ReferenceEquals(this.KodMiejscowosciField, value) != true)) {
                    this.KodMiejscowosciField = value;
                    this.RaisePropertyChanged("KodMiejscowosci");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KodMiejscowosci_gminy {
            get {
                return this.KodMiejscowosci_gminyField;
            }
            set {
                if ((object.ReferenceEquals(this.KodMiejscowosci_gminyField, value) != true)) {
                    this.KodMiejscowosci_gminyField = value;
                    this.RaisePropertyChanged("KodMiejscowosci_gminy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KodMiejscowosci_miasta {
            get {
                return this.KodMiejscowosci_miastaField;
            }
            set {
                if ((object.ReferenceEquals(this.KodMiejscowosci_miastaField, value) != true)) {
                    this.KodMiejscowosci_miastaField = value;
                    this.RaisePropertyChanged("KodMiejscowosci_miasta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KodSekcji {
            get {
                return this.KodSekcjiField;
            }
            set {
                if ((object.ReferenceEquals(this.KodSekcjiField, value) != true)) {
                    this.KodSekcjiField = value;
                    this.RaisePropertyChanged("KodSekcji");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KodUlicy {
            get {
                return this.KodUlicyField;
            }
            set {
                if ((object.ReferenceEquals(this.KodUlicyField, value) != true)) {
                    this.KodUlicyField = value;
                    this.RaisePropertyChanged("KodUlicy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KodWojewodztwa_krajowy {
            get {
                return this.KodWojewodztwa_krajowyField;
            }
            set {
                if ((object.ReferenceEquals(this.KodWojewodztwa_krajowyField, value) != true)) {
                    this.KodWojewodztwa_krajowyField = value;
                    this.RaisePropertyChanged("KodWojewodztwa_krajowy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KodWojewodztwa_zagranica {
            get {
                return this.KodWojewodztwa_zagranicaField;
            }
            set {
                if ((object.ReferenceEquals(this.KodWojewodztwa_zagranicaField, value) != true)) {
                    this.KodWojewodztwa_zagranicaField = value;
                    this.RaisePropertyChanged("KodWojewodztwa_zagranica");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Nazwa {
            get {
                return this.NazwaField;
            }
            set {
                if ((object.ReferenceEquals(this.NazwaField, value) != true)) {
                    this.NazwaField = value;
                    this.RaisePropertyChanged("Nazwa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string NrBudynku {
            get {
                return this.NrBudynkuField;
            }
            set {
                if ((object.ReferenceEquals(this.NrBudynkuField, value) != true)) {
                    this.NrBudynkuField = value;
                    this.RaisePropertyChanged("NrBudynku");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string NrBudynkuSzukaj_do {
            get {
                return this.NrBudynkuSzukaj_doField;
            }
            set {
                if ((object.ReferenceEquals(this.NrBudynkuSzukaj_doField, value) != true)) {
                    this.NrBudynkuSzukaj_doField = value;
                    this.RaisePropertyChanged("NrBudynkuSzukaj_do");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string NrBudynkuSzukaj_od {
            get {
                return this.NrBudynkuSzukaj_odField;
            }
            set {
                if ((object.ReferenceEquals(this.NrBudynkuSzukaj_odField, value) != true)) {
                    this.NrBudynkuSzukaj_odField = value;
                    this.RaisePropertyChanged("NrBudynkuSzukaj_od");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string NrKrs {
            get {
                return this.NrKrsField;
            }
            set {
                if ((object.ReferenceEquals(this.NrKrsField, value) != true)) {
                    this.NrKrsField = value;
                    this.RaisePropertyChanged("NrKrs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string NrLokalu {
            get {
                return this.NrLokaluField;
            }
            set {
                if ((object.ReferenceEquals(this.NrLokaluField, value) != true)) {
                    this.NrLokaluField = value;
                    this.RaisePropertyChanged("NrLokalu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string NrLokaluSzukaj_do {
            get {
                return this.NrLokaluSzukaj_doField;
            }
            set {
                if ((object.ReferenceEquals(this.NrLokaluSzukaj_doField, value) != true)) {
                    this.NrLokaluSzukaj_doField = value;
                    this.RaisePropertyChanged("NrLokaluSzukaj_do");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string NrLokaluSzukaj_od {
            get {
                return this.NrLokaluSzukaj_odField;
            }
            set {
                if ((object.ReferenceEquals(this.NrLokaluSzukaj_odField, value) != true)) {
                    this.NrLokaluSzukaj_odField = value;
                    this.RaisePropertyChanged("NrLokaluSzukaj_od");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string NrNip {
            get {
                return this.NrNipField;
            }
            set {
                if ((object.ReferenceEquals(this.NrNipField, value) != true)) {
                    this.NrNipField = value;
                    this.RaisePropertyChanged("NrNip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string NrRegon {
            get {
                return this.NrRegonField;
            }
            set {
                if ((object.ReferenceEquals(this.NrRegonField, value) != true)) {
                    this.NrRegonField = value;
                    this.RaisePropertyChanged("NrRegon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string NrWRejestrzeEwidencji {
            get {
                return this.NrWRejestrzeEwidencjiField;
            }
            set {
                if ((object.ReferenceEquals(this.NrWRejestrzeEwidencjiField, value) != true)) {
                    this.NrWRejestrzeEwidencjiField = value;
                    this.RaisePropertyChanged("NrWRejestrzeEwidencji");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Numer_KRS {
            get {
                return this.Numer_KRSField;
            }
            set {
                if ((object.ReferenceEquals(this.Numer_KRSField, value) != true)) {
                    this.Numer_KRSField = value;
                    this.RaisePropertyChanged("Numer_KRS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Numer_w_rejestrze_ewidencji_gospodarczej {
            get {
                return this.Numer_w_rejestrze_ewidencji_gospodarczejField;
            }
            set {
                if ((object.ReferenceEquals(this.Numer_w_rejestrze_ewidencji_gospodarczejField, value) != true)) {
                    this.Numer_w_rejestrze_ewidencji_gospodarczejField = value;
                    this.RaisePropertyChanged("Numer_w_rejestrze_ewidencji_gospodarczej");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ProfilDzialalnosci {
            get {
                return this.ProfilDzialalnosciField;
            }
            set {
                if ((object.ReferenceEquals(this.ProfilDzialalnosciField, value) != true)) {
                    this.ProfilDzialalnosciField = value;
                    this.RaisePropertyChanged("ProfilDzialalnosci");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Regon {
            get {
                return this.RegonField;
            }
            set {
                if ((object.ReferenceEquals(this.RegonField, value) != true)) {
                    this.RegonField = value;
                    this.RaisePropertyChanged("Regon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Typ {
            get {
                return this.TypField;
            }
            set {
                if ((object.ReferenceEquals(this.TypField, value) != true)) {
                    this.TypField = value;
                    this.RaisePropertyChanged("Typ");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://CIS/BIR/PUBL/2012/06", ConfigurationName="UslugaBIR.IUslugaBIRzewnPubl")]
    public interface IUslugaBIRzewnPubl {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/PobierzCaptcha", ReplyAction="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/PobierzCaptchaResponse")]
        PobierzCaptchaResponse PobierzCaptcha(PobierzCaptchaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/SprawdzCaptcha", ReplyAction="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/SprawdzCaptchaResponse")]
        SprawdzCaptchaResponse SprawdzCaptcha(SprawdzCaptchaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/SetValue", ReplyAction="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/SetValueResponse")]
        SetValueResponse SetValue(SetValueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/GetValue", ReplyAction="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/GetValueResponse")]
        GetValueResponse GetValue(GetValueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/Zaloguj", ReplyAction="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/ZalogujResponse")]
        string Zaloguj(string pKluczUzytkownika);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/Wyloguj", ReplyAction="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/WylogujResponse")]
        bool Wyloguj(string pIdentyfikatorSesji);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/DaneSzukaj", ReplyAction="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/DaneSzukajResponse")]
        string DaneSzukaj(ParametryWyszukiwania pParametryWyszukiwania);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/DanePobierzPelnyRaport", ReplyAction="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/DanePobierzPelnyRaportResponse")]
        string DanePobierzPelnyRaport(string pRegon, string pNazwaRaportu);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/DaneKomunikat", ReplyAction="http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/DaneKomunikatResponse")]
        string DaneKomunikat();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://CIS/BIR/PUBL/2012/06")]
    public partial class ErrorException : System.Object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ErrorCodeField;
        
        private string ErrorMessageEnField;
        
        private string ErrorMessagePlField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorCodeField, value) != true)) {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ErrorMessageEn {
            get {
                return this.ErrorMessageEnField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorMessageEnField, value) != true)) {
                    this.ErrorMessageEnField = value;
                    this.RaisePropertyChanged("ErrorMessageEn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ErrorMessagePl {
            get {
                return this.ErrorMessagePlField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorMessagePlField, value) != true)) {
                    this.ErrorMessagePlField = value;
                    this.RaisePropertyChanged("ErrorMessagePl");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzCaptcha", WrapperNamespace="http://CIS/BIR/PUBL/2012/06", IsWrapped=true)]
    public partial class PobierzCaptchaRequest {
        
        public PobierzCaptchaRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzCaptchaResponse", WrapperNamespace="http://CIS/BIR/PUBL/2012/06", IsWrapped=true)]
    public partial class PobierzCaptchaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/PUBL/2012/06", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PobierzCaptchaResult;
        
        public PobierzCaptchaResponse() {
        }
        
        public PobierzCaptchaResponse(string PobierzCaptchaResult) {
            this.PobierzCaptchaResult = PobierzCaptchaResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SprawdzCaptcha", WrapperNamespace="http://CIS/BIR/PUBL/2012/06", IsWrapped=true)]
    public partial class SprawdzCaptchaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/PUBL/2012/06", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pCaptcha;
        
        public SprawdzCaptchaRequest() {
        }
        
        public SprawdzCaptchaRequest(string pCaptcha) {
            this.pCaptcha = pCaptcha;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SprawdzCaptchaResponse", WrapperNamespace="http://CIS/BIR/PUBL/2012/06", IsWrapped=true)]
    public partial class SprawdzCaptchaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/PUBL/2012/06", Order=0)]
        public bool SprawdzCaptchaResult;
        
        public SprawdzCaptchaResponse() {
        }
        
        public SprawdzCaptchaResponse(bool SprawdzCaptchaResult) {
            this.SprawdzCaptchaResult = SprawdzCaptchaResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetValue", WrapperNamespace="http://CIS/BIR/PUBL/2012/06", IsWrapped=true)]
    public partial class SetValueRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/PUBL/2012/06", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pNazwaParametru;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/PUBL/2012/06", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pWartoscParametru;
        
        public SetValueRequest() {
        }
        
        public SetValueRequest(string pNazwaParametru, string pWartoscParametru) {
            this.pNazwaParametru = pNazwaParametru;
            this.pWartoscParametru = pWartoscParametru;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetValueResponse", WrapperNamespace="http://CIS/BIR/PUBL/2012/06", IsWrapped=true)]
    public partial class SetValueResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/PUBL/2012/06", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SetValueResult;
        
        public SetValueResponse() {
        }
        
        public SetValueResponse(string SetValueResult) {
            this.SetValueResult = SetValueResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetValue", WrapperNamespace="http://CIS/BIR/PUBL/2012/06", IsWrapped=true)]
    public partial class GetValueRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/PUBL/2012/06", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pNazwaParametru;
        
        public GetValueRequest() {
        }
        
        public GetValueRequest(string pNazwaParametru) {
            this.pNazwaParametru = pNazwaParametru;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetValueResponse", WrapperNamespace="http://CIS/BIR/PUBL/2012/06", IsWrapped=true)]
    public partial class GetValueResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://CIS/BIR/PUBL/2012/06", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetValueResult;
        
        public GetValueResponse() {
        }
        
        public GetValueResponse(string GetValueResult) {
            this.GetValueResult = GetValueResult;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IUslugaBIRzewnPublChannel : UslugaBIR.IUslugaBIRzewnPubl, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UslugaBIRzewnPublClient : System.ServiceModel.ClientBase<UslugaBIR.IUslugaBIRzewnPubl>, UslugaBIR.IUslugaBIRzewnPubl {
        
        public UslugaBIRzewnPublClient() {
        }
        
        public UslugaBIRzewnPublClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UslugaBIRzewnPublClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UslugaBIRzewnPublClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UslugaBIRzewnPublClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UslugaBIR.PobierzCaptchaResponse UslugaBIR.IUslugaBIRzewnPubl.PobierzCaptcha(UslugaBIR.PobierzCaptchaRequest request) {
            return base.Channel.PobierzCaptcha(request);
        }
        
        public string PobierzCaptcha() {
            UslugaBIR.PobierzCaptchaRequest inValue = new UslugaBIR.PobierzCaptchaRequest();
            UslugaBIR.PobierzCaptchaResponse retVal = ((UslugaBIR.IUslugaBIRzewnPubl)(this)).PobierzCaptcha(inValue);
            return retVal.PobierzCaptchaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UslugaBIR.SprawdzCaptchaResponse UslugaBIR.IUslugaBIRzewnPubl.SprawdzCaptcha(UslugaBIR.SprawdzCaptchaRequest request) {
            return base.Channel.SprawdzCaptcha(request);
        }
        
        public bool SprawdzCaptcha(string pCaptcha) {
            UslugaBIR.SprawdzCaptchaRequest inValue = new UslugaBIR.SprawdzCaptchaRequest();
            inValue.pCaptcha = pCaptcha;
            UslugaBIR.SprawdzCaptchaResponse retVal = ((UslugaBIR.IUslugaBIRzewnPubl)(this)).SprawdzCaptcha(inValue);
            return retVal.SprawdzCaptchaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UslugaBIR.SetValueResponse UslugaBIR.IUslugaBIRzewnPubl.SetValue(UslugaBIR.SetValueRequest request) {
            return base.Channel.SetValue(request);
        }
        
        public string SetValue(string pNazwaParametru, string pWartoscParametru) {
            UslugaBIR.SetValueRequest inValue = new UslugaBIR.SetValueRequest();
            inValue.pNazwaParametru = pNazwaParametru;
            inValue.pWartoscParametru = pWartoscParametru;
            UslugaBIR.SetValueResponse retVal = ((UslugaBIR.IUslugaBIRzewnPubl)(this)).SetValue(inValue);
            return retVal.SetValueResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UslugaBIR.GetValueResponse UslugaBIR.IUslugaBIRzewnPubl.GetValue(UslugaBIR.GetValueRequest request) {
            return base.Channel.GetValue(request);
        }
        
        public string GetValue(string pNazwaParametru) {
            UslugaBIR.GetValueRequest inValue = new UslugaBIR.GetValueRequest();
            inValue.pNazwaParametru = pNazwaParametru;
            UslugaBIR.GetValueResponse retVal = ((UslugaBIR.IUslugaBIRzewnPubl)(this)).GetValue(inValue);
            return retVal.GetValueResult;
        }
        
        public string Zaloguj(string pKluczUzytkownika) {
            return base.Channel.Zaloguj(pKluczUzytkownika);
        }
        
        public bool Wyloguj(string pIdentyfikatorSesji) {
            return base.Channel.Wyloguj(pIdentyfikatorSesji);
        }
        
        public string DaneSzukaj(UslugaBIR.ParametryWyszukiwania pParametryWyszukiwania) {
            return base.Channel.DaneSzukaj(pParametryWyszukiwania);
        }
        
        public string DanePobierzPelnyRaport(string pRegon, string pNazwaRaportu) {
            return base.Channel.DanePobierzPelnyRaport(pRegon, pNazwaRaportu);
        }
        
        public string DaneKomunikat() {
            return base.Channel.DaneKomunikat();
        }
    }
}
