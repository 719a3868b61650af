namespace pl.gov.ksef.WebServiceV2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.6.3.0 (NJsonSchema v11.5.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum InvoiceType {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Vat")]
        Vat = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Zal")]
        Zal = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Kor")]
        Kor = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Roz")]
        Roz = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Upr")]
        Upr = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="KorZal")]
        KorZal = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="KorRoz")]
        KorRoz = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="VatPef")]
        VatPef = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="VatPefSp")]
        VatPefSp = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="KorPef")]
        KorPef = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="VatRr")]
        VatRr = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="KorVatRr")]
        KorVatRr = 11,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.6.3.0 (NJsonSchema v11.5.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum TestDataPermissionType {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="InvoiceRead")]
        InvoiceRead = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="InvoiceWrite")]
        InvoiceWrite = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Introspection")]
        Introspection = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="CredentialsRead")]
        CredentialsRead = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="CredentialsManage")]
        CredentialsManage = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="EnforcementOperations")]
        EnforcementOperations = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="SubunitManage")]
        SubunitManage = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.6.3.0 (NJsonSchema v11.5.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum ThirdSubjectIdentifierType {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Nip")]
        Nip = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="InternalId")]
        InternalId = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="VatUe")]
        VatUe = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Other")]
        Other = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="None")]
        None = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.6.3.0 (NJsonSchema v11.5.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum TokenPermissionType {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="InvoiceRead")]
        InvoiceRead = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="InvoiceWrite")]
        InvoiceWrite = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="CredentialsRead")]
        CredentialsRead = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="CredentialsManage")]
        CredentialsManage = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="SubunitManage")]
        SubunitManage = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="EnforcementOperations")]
        EnforcementOperations = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.6.3.0 (NJsonSchema v11.5.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum PersonPermissionType {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="CredentialsManage")]
        CredentialsManage = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="CredentialsRead")]
        CredentialsRead = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="InvoiceWrite")]
        InvoiceWrite = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="InvoiceRead")]
        InvoiceRead = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Introspection")]
        Introspection = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="SubunitManage")]
        SubunitManage = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="EnforcementOperations")]
        EnforcementOperations = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.6.3.0 (NJsonSchema v11.5.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum PersonPermissionScope {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="CredentialsManage")]
        CredentialsManage = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="CredentialsRead")]
        CredentialsRead = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="InvoiceWrite")]
        InvoiceWrite = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="InvoiceRead")]
        InvoiceRead = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Introspection")]
        Introspection = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="SubunitManage")]
        SubunitManage = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="EnforcementOperations")]
        EnforcementOperations = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.6.3.0 (NJsonSchema v11.5.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum PersonalPermissionType {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="CredentialsManage")]
        CredentialsManage = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="CredentialsRead")]
        CredentialsRead = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="InvoiceWrite")]
        InvoiceWrite = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="InvoiceRead")]
        InvoiceRead = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Introspection")]
        Introspection = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="SubunitManage")]
        SubunitManage = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="EnforcementOperations")]
        EnforcementOperations = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="VatUeManage")]
        VatUeManage = 7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.6.3.0 (NJsonSchema v11.5.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum PersonalPermissionScope {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="CredentialsManage")]
        CredentialsManage = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="CredentialsRead")]
        CredentialsRead = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="InvoiceWrite")]
        InvoiceWrite = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="InvoiceRead")]
        InvoiceRead = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Introspection")]
        Introspection = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="SubunitManage")]
        SubunitManage = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="EnforcementOperations")]
        EnforcementOperations = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="VatUeManage")]
        VatUeManage = 7,
    }
}
