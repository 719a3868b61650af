namespace pl.gov.edeklaracje.testbramka {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendDocument", WrapperNamespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", IsWrapped=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/")]
    public partial class sendDocument {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public byte[] arg0;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://edeklaracje.gov.pl/definicje/2065/01/24/public", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string arg1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=2)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item")]
        public string[] arg2;
        
        public sendDocument() {
        }
        
        public sendDocument(byte[] arg0, string arg1, string[] arg2) {
            this.arg0 = arg0;
            this.arg1 = arg1;
            this.arg2 = arg2;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendDocumentResponse", WrapperNamespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", IsWrapped=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/")]
    public partial class sendDocumentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string @return;
        
        public sendDocumentResponse() {
        }
        
        public sendDocumentResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendUnsignDocument", WrapperNamespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", IsWrapped=true)]
    public partial class sendUnsignDocument {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public byte[] arg0;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://edeklaracje.gov.pl/definicje/2065/01/24/public", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string arg1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=2)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item")]
        public string[] arg2;
        
        public sendUnsignDocument() {
        }
        
        public sendUnsignDocument(byte[] arg0, string arg1, string[] arg2) {
            this.arg0 = arg0;
            this.arg1 = arg1;
            this.arg2 = arg2;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendUnsignDocumentResponse", WrapperNamespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", IsWrapped=true)]
    public partial class sendUnsignDocumentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string @return;
        
        public sendUnsignDocumentResponse() {
        }
        
        public sendUnsignDocumentResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendDocumentWithAttachment", WrapperNamespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", IsWrapped=true)]
    public partial class sendDocumentWithAttachment {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public byte[] arg0;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://edeklaracje.gov.pl/definicje/2065/01/24/public", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string arg1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public byte[] arg2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=3)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item")]
        public string[] arg3;
        
        public sendDocumentWithAttachment() {
        }
        
        public sendDocumentWithAttachment(byte[] arg0, string arg1, byte[] arg2, string[] arg3) {
            this.arg0 = arg0;
            this.arg1 = arg1;
            this.arg2 = arg2;
            this.arg3 = arg3;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="sendDocumentWithAttachmentResponse", WrapperNamespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", IsWrapped=true)]
    public partial class sendDocumentWithAttachmentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string @return;
        
        public sendDocumentWithAttachmentResponse() {
        }
        
        public sendDocumentWithAttachmentResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="requestUPO", WrapperNamespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", IsWrapped=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/")]
    public partial class requestUPO {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string arg0;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://edeklaracje.gov.pl/definicje/2065/01/24/public", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string arg1;
        
        public requestUPO() {
        }
        
        public requestUPO(string arg0, string arg1) {
            this.arg0 = arg0;
            this.arg1 = arg1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="requestUPOResponse", WrapperNamespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", IsWrapped=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/")]
    public partial class requestUPOResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string @return;
        
        public requestUPOResponse() {
        }
        
        public requestUPOResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class getUPO {
        
        [System.Xml.Serialization.XmlElementAttribute("param")]
        public getUPOParam[] param;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string status;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string statusCode;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string message;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string createdTimeStamp;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime updatedTimeStamp;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string referenceNumber;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class getUPOParam {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string value;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", ConfigurationName="testbramka.GateServicePortType")]
    public interface GateServicePortType {

        [System.ServiceModel.OperationContractAttribute(Action="http://briletec.gov.pl/wzor/2013/05/31/3472/GateServicePortType/sendDocument", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        sendDocumentResponse1 sendDocument(sendDocumentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://briletec.gov.pl/wzor/2013/05/31/3472/GateServicePortType/sendUnsignDocument", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        sendUnsignDocumentResponse1 sendUnsignDocument(sendUnsignDocumentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://briletec.gov.pl/wzor/2013/05/31/3472/GateServicePortType/sendDocumentWithAttachment" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        sendDocumentWithAttachmentResponse1 sendDocumentWithAttachment(sendDocumentWithAttachmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://briletec.gov.pl/wzor/2013/05/31/3472/GateServicePortType/requestUPO", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        requestUPOResponse1 requestUPO(requestUPORequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendDocumentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sendDocument", Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public sendDocument sendDocument;
        
        public sendDocumentRequest() {
        }
        
        public sendDocumentRequest(sendDocument sendDocument) {
            this.sendDocument = sendDocument;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendDocumentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sendDocumentResponse", Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public sendDocumentResponse sendDocumentResponse;
        
        public sendDocumentResponse1() {
        }
        
        public sendDocumentResponse1(sendDocumentResponse sendDocumentResponse) {
            this.sendDocumentResponse = sendDocumentResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendUnsignDocumentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sendUnsignDocument", Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public sendUnsignDocument sendUnsignDocument;
        
        public sendUnsignDocumentRequest() {
        }
        
        public sendUnsignDocumentRequest(sendUnsignDocument sendUnsignDocument) {
            this.sendUnsignDocument = sendUnsignDocument;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendUnsignDocumentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sendUnsignDocumentResponse", Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public sendUnsignDocumentResponse sendUnsignDocumentResponse;
        
        public sendUnsignDocumentResponse1() {
        }
        
        public sendUnsignDocumentResponse1(sendUnsignDocumentResponse sendUnsignDocumentResponse) {
            this.sendUnsignDocumentResponse = sendUnsignDocumentResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendDocumentWithAttachmentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sendDocumentWithAttachment", Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public sendDocumentWithAttachment sendDocumentWithAttachment;
        
        public sendDocumentWithAttachmentRequest() {
        }
        
        public sendDocumentWithAttachmentRequest(sendDocumentWithAttachment sendDocumentWithAttachment) {
            this.sendDocumentWithAttachment = sendDocumentWithAttachment;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendDocumentWithAttachmentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sendDocumentWithAttachmentResponse", Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public sendDocumentWithAttachmentResponse sendDocumentWithAttachmentResponse;
        
        public sendDocumentWithAttachmentResponse1() {
        }
        
        public sendDocumentWithAttachmentResponse1(sendDocumentWithAttachmentResponse sendDocumentWithAttachmentResponse) {
            this.sendDocumentWithAttachmentResponse = sendDocumentWithAttachmentResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class requestUPORequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="requestUPO", Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public requestUPO requestUPO;
        
        public requestUPORequest() {
        }
        
        public requestUPORequest(requestUPO requestUPO) {
            this.requestUPO = requestUPO;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class requestUPOResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="requestUPOResponse", Namespace="http://briletec.gov.pl/wzor/2013/05/31/3472/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public requestUPOResponse requestUPOResponse;
        
        public requestUPOResponse1() {
        }
        
        public requestUPOResponse1(requestUPOResponse requestUPOResponse) {
            this.requestUPOResponse = requestUPOResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GateServicePortTypeClient : System.ServiceModel.ClientBase<GateServicePortType>, GateServicePortType {
        
        public GateServicePortTypeClient() {
        }
        
        public GateServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GateServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GateServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GateServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendDocumentResponse1 GateServicePortType.sendDocument(sendDocumentRequest request) {
            return base.Channel.sendDocument(request);
        }
        
        public sendDocumentResponse sendDocument(sendDocument sendDocument1) {
            sendDocumentRequest inValue = new sendDocumentRequest();
            inValue.sendDocument = sendDocument1;
            pl.gov.edeklaracje.testbramka.sendDocumentResponse1 retVal = ((pl.gov.edeklaracje.testbramka.GateServicePortType)(this)).sendDocument(inValue);
            return retVal.sendDocumentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendUnsignDocumentResponse1 GateServicePortType.sendUnsignDocument(sendUnsignDocumentRequest request) {
            return base.Channel.sendUnsignDocument(request);
        }
        
        public sendUnsignDocumentResponse sendUnsignDocument(sendUnsignDocument sendUnsignDocument1) {
            sendUnsignDocumentRequest inValue = new sendUnsignDocumentRequest();
            inValue.sendUnsignDocument = sendUnsignDocument1;
            pl.gov.edeklaracje.testbramka.sendUnsignDocumentResponse1 retVal = ((pl.gov.edeklaracje.testbramka.GateServicePortType)(this)).sendUnsignDocument(inValue);
            return retVal.sendUnsignDocumentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendDocumentWithAttachmentResponse1 GateServicePortType.sendDocumentWithAttachment(sendDocumentWithAttachmentRequest request) {
            return base.Channel.sendDocumentWithAttachment(request);
        }
        
        public sendDocumentWithAttachmentResponse sendDocumentWithAttachment(sendDocumentWithAttachment sendDocumentWithAttachment1) {
            sendDocumentWithAttachmentRequest inValue = new sendDocumentWithAttachmentRequest();
            inValue.sendDocumentWithAttachment = sendDocumentWithAttachment1;
            pl.gov.edeklaracje.testbramka.sendDocumentWithAttachmentResponse1 retVal = ((pl.gov.edeklaracje.testbramka.GateServicePortType)(this)).sendDocumentWithAttachment(inValue);
            return retVal.sendDocumentWithAttachmentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        requestUPOResponse1 GateServicePortType.requestUPO(requestUPORequest request) {
            return base.Channel.requestUPO(request);
        }
        
        public requestUPOResponse requestUPO(requestUPO requestUPO1) {
            requestUPORequest inValue = new requestUPORequest();
            inValue.requestUPO = requestUPO1;
            pl.gov.edeklaracje.testbramka.requestUPOResponse1 retVal = ((pl.gov.edeklaracje.testbramka.GateServicePortType)(this)).requestUPO(inValue);
            return retVal.requestUPOResponse;
        }
    }
}
