namespace pl.gov.ksef.WebService
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>Typ uwierzytalniający - onip, nip, pesel, fingerprint</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.2.0.0 (NJsonSchema v11.1.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum AuthenticationIdentifierTypeType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"onip")]
        Onip = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"fingerprint")]
        Fingerprint = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"nip")]
        Nip = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"pesel")]
        Pesel = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"peppol")]
        Peppol = 4,
    }

    /// <summary>Role oprócz typu operacji do wyboru: invoice_read, invoice_write</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.2.0.0 (NJsonSchema v11.1.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum CredentialRoleRequestAccountingBaseTypeRoleType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_read")]
        Invoice_read = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_write")]
        Invoice_write = 1,
    }

    /// <summary>Role dostępne w kontekście uwierzytelnienia, do wyboru: vat_ue_manage, credentials_manage</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.2.0.0 (NJsonSchema v11.1.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum CredentialsRoleRequestContextBaseTypeRoleType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_manage")]
        Credentials_manage = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"vat_ue_manage")]
        Vat_ue_manage = 1,
    }

    /// <summary>Role dostępne w kontekście uwierzytelnienia, do wyboru: vat_ue_manage, credentials_manage</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.2.0.0 (NJsonSchema v11.1.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum CredentialsRoleRequestContextDescribedTypeRoleType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_manage")]
        Credentials_manage = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"vat_ue_manage")]
        Vat_ue_manage = 1,
    }

    /// <summary>Role oprócz typu operacji do wyboru: introspection, invoice_read , invoice_write, payment_confirmation_write, credentials_read, credentials_manage</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.2.0.0 (NJsonSchema v11.1.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum CredentialsRoleRequestStandardBaseTypeRoleType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"introspection")]
        Introspection = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_read")]
        Invoice_read = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_write")]
        Invoice_write = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"payment_confirmation_write")]
        Payment_confirmation_write = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_read")]
        Credentials_read = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_manage")]
        Credentials_manage = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"self_invoicing")]
        Self_invoicing = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"tax_representative")]
        Tax_representative = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"enforcement_operations")]
        Enforcement_operations = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"subunit_manage")]
        Subunit_manage = 9,
    }

    /// <summary>Role oprócz typu operacji do wyboru: introspection, invoice_read , invoice_write, payment_confirmation_write, credentials_read, credentials_manage, self_invoicing, tax_representative, enforcement_operations, subunit_manage. Opisane typy zagregowane, dołączony opis jest generowany dla bieżącego kontekstu.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.2.0.0 (NJsonSchema v11.1.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum CredentialsRoleRequestStandardDescribedTypeRoleType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"introspection")]
        Introspection = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_read")]
        Invoice_read = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_write")]
        Invoice_write = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"payment_confirmation_write")]
        Payment_confirmation_write = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_read")]
        Credentials_read = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_manage")]
        Credentials_manage = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"self_invoicing")]
        Self_invoicing = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"tax_representative")]
        Tax_representative = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"enforcement_operations")]
        Enforcement_operations = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"subunit_manage")]
        Subunit_manage = 9,
    }

    /// <summary>Role oprócz typu operacji do wyboru: invoice_read , invoice_write, payment_confirmation_write, credentials_read, credentials_manage, enforcement_operations. Typ używany dla tokena o ograniczonych możliwościach.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.2.0.0 (NJsonSchema v11.1.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum CredentialsRoleRequestTokenTypeRoleType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_read")]
        Invoice_read = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_write")]
        Invoice_write = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"payment_confirmation_write")]
        Payment_confirmation_write = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_read")]
        Credentials_read = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_manage")]
        Credentials_manage = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"enforcement_operations")]
        Enforcement_operations = 5,
    }

    /// <summary>Role zwracane w sekcji udzielonych uprawnień w ramach instytucji, do wyboru: invoice_read , invoice_write, payment_confirmation_write, self_invoicing, tax_representative, court_bailiff, enforcement_authority, local_government_unit, local_government_sub_unit, vat_group_unit, vat_group_sub_unit</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.2.0.0 (NJsonSchema v11.1.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum CredentialsRoleResponseGrantedForInstitutionTypeRoleType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_read")]
        Invoice_read = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_write")]
        Invoice_write = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"payment_confirmation_write")]
        Payment_confirmation_write = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"self_invoicing")]
        Self_invoicing = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"tax_representative")]
        Tax_representative = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"court_bailiff")]
        Court_bailiff = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"enforcement_authority")]
        Enforcement_authority = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"local_government_unit")]
        Local_government_unit = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"local_government_sub_unit")]
        Local_government_sub_unit = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"vat_group_unit")]
        Vat_group_unit = 9,
        [System.Runtime.Serialization.EnumMember(Value = @"vat_group_sub_unit")]
        Vat_group_sub_unit = 10,
    }

    /// <summary>Typ przypisania: user, system</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.2.0.0 (NJsonSchema v11.1.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum CredentialsRoleResponseStandardContextDetailsTypeCredentialsAssignmentType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"system")]
        System = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"user")]
        User = 1,
    }

    /// <summary>Role dostępne w kontekście uwierzytelnienia. U właściciela kontekstu wszystkie operacje - Owner, u pozostałych podmiotów role do wyboru: introspection, invoice_read , invoice_write, payment_confirmation_write, credentials_read, credentials_manage, self_invoicing, tax_representative, enforcement_operations</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.2.0.0 (NJsonSchema v11.1.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum CredentialsRoleResponseStandardContextDetailsTypeRoleType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"owner")]
        Owner = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"introspection")]
        Introspection = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_read")]
        Invoice_read = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_write")]
        Invoice_write = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"payment_confirmation_write")]
        Payment_confirmation_write = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_read")]
        Credentials_read = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_manage")]
        Credentials_manage = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"self_invoicing")]
        Self_invoicing = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"tax_representative")]
        Tax_representative = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"enforcement_operations")]
        Enforcement_operations = 9,
        [System.Runtime.Serialization.EnumMember(Value = @"court_bailiff")]
        Court_bailiff = 10,
        [System.Runtime.Serialization.EnumMember(Value = @"enforcement_authority")]
        Enforcement_authority = 11,
        [System.Runtime.Serialization.EnumMember(Value = @"subunit_manage")]
        Subunit_manage = 12,
        [System.Runtime.Serialization.EnumMember(Value = @"local_government_unit")]
        Local_government_unit = 13,
        [System.Runtime.Serialization.EnumMember(Value = @"local_government_sub_unit")]
        Local_government_sub_unit = 14,
        [System.Runtime.Serialization.EnumMember(Value = @"vat_group_unit")]
        Vat_group_unit = 15,
        [System.Runtime.Serialization.EnumMember(Value = @"vat_group_sub_unit")]
        Vat_group_sub_unit = 16,
    }

    /// <summary>Typ przypisania: user, system</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.2.0.0 (NJsonSchema v11.1.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum CredentialsRoleResponseStandardDetailsTypeCredentialsAssignmentType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"system")]
        System = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"user")]
        User = 1,
    }

    /// <summary>Role dostępne w kontekście uwierzytelnienia. U właściciela kontekstu wszystkie operacje - Owner, u pozostałych podmiotów role do wyboru: introspection, invoice_read , invoice_write, payment_confirmation_write, credentials_read, credentials_manage, self_invoicing, tax_representative, enforcement_operations, subunit_manage. Opisane typy zagregowane, dołączony opis jest generowany dla bieżącego kontekstu.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.2.0.0 (NJsonSchema v11.1.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum CredentialsRoleResponseStandardDetailsTypeRoleType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"owner")]
        Owner = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"introspection")]
        Introspection = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_read")]
        Invoice_read = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_write")]
        Invoice_write = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"payment_confirmation_write")]
        Payment_confirmation_write = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_read")]
        Credentials_read = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_manage")]
        Credentials_manage = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"self_invoicing")]
        Self_invoicing = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"tax_representative")]
        Tax_representative = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"enforcement_operations")]
        Enforcement_operations = 9,
        [System.Runtime.Serialization.EnumMember(Value = @"court_bailiff")]
        Court_bailiff = 10,
        [System.Runtime.Serialization.EnumMember(Value = @"enforcement_authority")]
        Enforcement_authority = 11,
        [System.Runtime.Serialization.EnumMember(Value = @"subunit_manage")]
        Subunit_manage = 12,
        [System.Runtime.Serialization.EnumMember(Value = @"local_government_unit")]
        Local_government_unit = 13,
        [System.Runtime.Serialization.EnumMember(Value = @"local_government_sub_unit")]
        Local_government_sub_unit = 14,
        [System.Runtime.Serialization.EnumMember(Value = @"vat_group_unit")]
        Vat_group_unit = 15,
        [System.Runtime.Serialization.EnumMember(Value = @"vat_group_sub_unit")]
        Vat_group_sub_unit = 16,
    }

    /// <summary>Role dostępne w kontekście uwierzytelnienia. U właściciela kontekstu wszystkie operacje - Owner, u pozostałych podmiotów role do wyboru: introspection, invoice_read , invoice_write, payment_confirmation_write, credentials_read, credentials_manage, self_invoicing, tax_representative, enforcement_operations, subunit_manage</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.2.0.0 (NJsonSchema v11.1.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum CredentialsRoleResponseStandardPlainTypeRoleType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"owner")]
        Owner = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"introspection")]
        Introspection = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_read")]
        Invoice_read = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_write")]
        Invoice_write = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"payment_confirmation_write")]
        Payment_confirmation_write = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_read")]
        Credentials_read = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_manage")]
        Credentials_manage = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"self_invoicing")]
        Self_invoicing = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"tax_representative")]
        Tax_representative = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"enforcement_operations")]
        Enforcement_operations = 9,
        [System.Runtime.Serialization.EnumMember(Value = @"court_bailiff")]
        Court_bailiff = 10,
        [System.Runtime.Serialization.EnumMember(Value = @"enforcement_authority")]
        Enforcement_authority = 11,
        [System.Runtime.Serialization.EnumMember(Value = @"subunit_manage")]
        Subunit_manage = 12,
        [System.Runtime.Serialization.EnumMember(Value = @"local_government_unit")]
        Local_government_unit = 13,
        [System.Runtime.Serialization.EnumMember(Value = @"local_government_sub_unit")]
        Local_government_sub_unit = 14,
        [System.Runtime.Serialization.EnumMember(Value = @"vat_group_unit")]
        Vat_group_unit = 15,
        [System.Runtime.Serialization.EnumMember(Value = @"vat_group_sub_unit")]
        Vat_group_sub_unit = 16,
    }

    /// <summary>Role oprócz typu operacji do wyboru: invoice_read , invoice_write, payment_confirmation_write, credentials_read, credentials_manage, enforcement_operations. Typ używany dla tokena o ograniczonych możliwościach.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.2.0.0 (NJsonSchema v11.1.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum CredentialsRoleResponseTokenTypeRoleType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_read")]
        Invoice_read = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"invoice_write")]
        Invoice_write = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"payment_confirmation_write")]
        Payment_confirmation_write = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_read")]
        Credentials_read = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"credentials_manage")]
        Credentials_manage = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"enforcement_operations")]
        Enforcement_operations = 5,
    }
}
