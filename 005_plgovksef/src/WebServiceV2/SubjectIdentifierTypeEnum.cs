/*
 * Defines two subject identifier kinds, each written as the same camel-case string by both XML and
 * data-contract serializers.
 */
namespace pl.gov.ksef.WebServiceV2 {
    using System = global::System;
    
    
    /// <summary>
    /// With no explicit values, CertificateSubject is 0 and CertificateFingerprint is 1, so
    /// reordering members changes their numbers.
    /// </summary>
    public enum SubjectIdentifierTypeEnum {
        
        [System.Xml.Serialization.XmlEnumAttribute("certificateSubject")]
        [System.Runtime.Serialization.EnumMemberAttribute(Value="certificateSubject")]
        CertificateSubject,
        
        [System.Xml.Serialization.XmlEnumAttribute("certificateFingerprint")]
        [System.Runtime.Serialization.EnumMemberAttribute(Value="certificateFingerprint")]
        CertificateFingerprint,
    }
}
