using System.Net.Http;

namespace pl.gov.ksef.WebServiceV2
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.6.3.0 (NJsonSchema v11.5.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum AuthenticationMethod
    {
		[System.Runtime.Serialization.EnumMember(Value = @"Token")]
		Token = 0,
		
		[System.Runtime.Serialization.EnumMember(Value = @"TrustedProfile")]
		TrustedProfile = 1,
		
		[System.Runtime.Serialization.EnumMember(Value = @"InternalCertificate")]
		InternalCertificate = 2,
		
		[System.Runtime.Serialization.EnumMember(Value = @"QualifiedSignature")]
		QualifiedSignature = 3,
		
		[System.Runtime.Serialization.EnumMember(Value = @"QualifiedSeal")]
		QualifiedSeal = 4,
		
		[System.Runtime.Serialization.EnumMember(Value = @"PersonalSignature")]
		PersonalSignature = 5,
		
		[System.Runtime.Serialization.EnumMember(Value = @"PeppolSignature")]
		PeppolSignature = 6,
	}

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.6.3.0 (NJsonSchema v11.5.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum AuthenticationTokenStatus
    {
		[System.Runtime.Serialization.EnumMember(Value = @"Pending")]
		Pending = 0,
		
		[System.Runtime.Serialization.EnumMember(Value = @"Active")]
		Active = 1,
		
		[System.Runtime.Serialization.EnumMember(Value = @"Revoking")]
		Revoking = 2,
		
		[System.Runtime.Serialization.EnumMember(Value = @"Revoked")]
		Revoked = 3,
		
		[System.Runtime.Serialization.EnumMember(Value = @"Failed")]
		Failed = 4,
	}
}
