/*
 * Holds plain property bags with no logic, one per request or response body. Nulls are written as
 * JSON null unless a property says otherwise, and byte arrays travel as base64 strings, which is
 * Json.NET's default. Nullable value types let an absent field stay apart from zero or the first
 * enum member. AuthenticationContextIdentifier also carries XmlSerializer attributes, so the same
 * object can be written as XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

// Requests and responses of the KSeF 2.0 API, with the members that this library and its callers
// use. ServiceClientBase writes and reads them as camelCase JSON with enums as their names.
namespace pl.gov.ksef.WebServiceV2
{
    /// <summary>
    /// The member names are the wire values: the JSON value of a type field, and the XML element
    /// names in AuthenticationContextIdentifier. Renaming a member changes both.
    /// </summary>
    public enum AuthenticationContextIdentifierType { Nip, InternalId, NipVatUe, PeppolId }

    /// <summary>
    /// In JSON a type and a value; in the XML of AuthTokenRequest one element named by the type,
    /// e.g. &lt;Nip&gt;1234567890&lt;/Nip&gt;.
    /// </summary>
    public class AuthenticationContextIdentifier
    {
        /// <summary>
        /// Not an element of its own in XML. In JSON it is written as "type" with the member name.
        /// </summary>
        [XmlIgnore]
        public AuthenticationContextIdentifierType Type { get; set; }

        /// <summary>
        /// These element names equal the enum member names, which XmlChoiceIdentifier needs. On
        /// writing, Type picks the element name; on reading, the element name sets Type.
        /// </summary>
        [XmlElement("Nip", typeof(string)), XmlElement("InternalId", typeof(string)), XmlElement("NipVatUe", typeof(string)), XmlElement("PeppolId", typeof(string))]
        [XmlChoiceIdentifier("Type")]
        public string Value { get; set; }
    }

    /// <summary>
    /// AllowedIps is a type of its own; this wrapper only nests it under the allowedIps key.
    /// </summary>
    public class AuthorizationPolicy
    {
        public AllowedIps AllowedIps { get; set; }
    }

    public class TokenInfo
    {
        /// <summary>
        /// ServiceClientBase sends Token as the Bearer value and skips the header when it is null
        /// or empty. ValidUntil is not read in the client.
        /// </summary>
        public string Token { get; set; }
        public DateTimeOffset ValidUntil { get; set; }
    }

    /// <summary>
    /// Details and Extensions stay null when the JSON leaves them out.
    /// </summary>
    public class StatusInfo
    {
        public int Code { get; set; }
        public string Description { get; set; }
        public List<string> Details { get; set; }
        public Dictionary<string, string> Extensions { get; set; }
    }

    /// <summary>
    /// Numeric code and text of one service error, read from the exception body of a failed call.
    /// </summary>
    public class ExceptionDetails
    {
        public int ExceptionCode { get; set; }
        public string ExceptionDescription { get; set; }
    }

    public class ExceptionInfo
    {
        public List<ExceptionDetails> ExceptionDetailList { get; set; }
    }

    /// <summary>
    /// RunAsync tries to read a failed response as this type, and throws
    /// ApiException&lt;ExceptionResponse&gt; only when Exception is not null.
    /// </summary>
    public class ExceptionResponse
    {
        public ExceptionInfo Exception { get; set; }
    }

    public class AuthenticationChallengeResponse
    {
        /// <summary>
        /// Returned by Challenge and copied into InitTokenAuthenticationRequest.Challenge.
        /// </summary>
        public string Challenge { get; set; }
        public DateTimeOffset Timestamp { get; set; }
    }

    public class InitTokenAuthenticationRequest
    {
        public string Challenge { get; set; }
        /// <summary>
        /// Starts as a new instance so callers can set Type and Value directly. Left untouched, it
        /// is sent with type Nip, the first member, and a null value.
        /// </summary>
        public AuthenticationContextIdentifier ContextIdentifier { get; set; } = new AuthenticationContextIdentifier();
        /// <summary>
        /// Sent as a base64 string.
        /// </summary>
        public byte[] EncryptedToken { get; set; }
    }

    public class AuthenticationInitResponse
    {
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// The caller puts this in ServiceClientBase.AuthenticationToken before calling Auth and
        /// Redeem.
        /// </summary>
        public TokenInfo AuthenticationToken { get; set; }
    }

    public class AuthenticationOperationStatusResponse
    {
        public StatusInfo Status { get; set; }
    }

    public class AuthenticationTokensResponse
    {
        /// <summary>
        /// Returned by Redeem; the caller stores both tokens in the client properties of the same
        /// names.
        /// </summary>
        public TokenInfo AccessToken { get; set; }
        public TokenInfo RefreshToken { get; set; }
    }

    public class AuthenticationTokenRefreshResponse
    {
        /// <summary>
        /// Refresh returns only a new access token; the refresh token is not part of this response.
        /// </summary>
        public TokenInfo AccessToken { get; set; }
    }

    public class FormCode
    {
        /// <summary>
        /// Written out as three strings, for example systemCode, schemaVersion and value.
        /// </summary>
        public string SystemCode { get; set; }
        public string SchemaVersion { get; set; }
        public string Value { get; set; }
    }

    public class EncryptionInfo
    {
        /// <summary>
        /// Both values are sent base64 encoded.
        /// </summary>
        public byte[] EncryptedSymmetricKey { get; set; }
        public byte[] InitializationVector { get; set; }
    }

    public class OpenOnlineSessionRequest
    {
        public FormCode FormCode { get; set; }
        /// <summary>
        /// The key and IV sent here are the ones that encrypt the invoices of the session.
        /// </summary>
        public EncryptionInfo Encryption { get; set; }
    }

    public class OpenOnlineSessionResponse
    {
        public string ReferenceNumber { get; set; }
        public DateTimeOffset ValidUntil { get; set; }
    }

    public class UpoPageResponse
    {
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// Json.NET reads a string into Uri. A relative value becomes a relative Uri.
        /// </summary>
        public Uri DownloadUrl { get; set; }
    }

    public class UpoResponse
    {
        /// <summary>
        /// One entry for each downloadable page of the UPO.
        /// </summary>
        public List<UpoPageResponse> Pages { get; set; }
    }

    public class SessionStatusResponse
    {
        public StatusInfo Status { get; set; }
        /// <summary>
        /// The nullable counts and ValidUntil stay null when the service leaves them out, rather
        /// than reading as zero or the default date.
        /// </summary>
        public DateTimeOffset? ValidUntil { get; set; }
        public UpoResponse Upo { get; set; }
        public int? InvoiceCount { get; set; }
        public int? SuccessfulInvoiceCount { get; set; }
        public int? FailedInvoiceCount { get; set; }
    }

    public class GenerateTokenRequest
    {
        /// <summary>
        /// Each permission is written as its enum member name.
        /// </summary>
        public List<TokenPermissionType> Permissions { get; set; }
        public string Description { get; set; }
    }

    public class GenerateTokenResponse
    {
        public string ReferenceNumber { get; set; }
        public string Token { get; set; }
    }

    public class QueryTokensResponseItem
    {
        public string ReferenceNumber { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Read from the member name in the JSON.
        /// </summary>
        public AuthenticationTokenStatus Status { get; set; }
    }

    public class QueryTokensResponse
    {
        /// <summary>
        /// TokensGET sends this value back in the x-continuation-token header. If it is null or
        /// empty, no header is sent and the first page is requested.
        /// </summary>
        public string ContinuationToken { get; set; }
        public List<QueryTokensResponseItem> Tokens { get; set; }
    }

    public class CertificateLimit
    {
        public int Limit { get; set; }
        public int Remaining { get; set; }
    }

    public class CertificateLimitsResponse
    {
        /// <summary>
        /// Limit and Remaining come from the service; nothing here compares them.
        /// </summary>
        public bool CanRequest { get; set; }
        public CertificateLimit Enrollment { get; set; }
        public CertificateLimit Certificate { get; set; }
    }

    public class CertificateEnrollmentDataResponse
    {
        public string CommonName { get; set; }
        public string CountryName { get; set; }
        public string GivenName { get; set; }
        public string Surname { get; set; }
        public string SerialNumber { get; set; }
        public string UniqueIdentifier { get; set; }
        public string OrganizationName { get; set; }
        public string OrganizationIdentifier { get; set; }
    }

    /// <summary>
    /// Sent and read as Authentication or Offline.
    /// </summary>
    public enum KsefCertificateType { Authentication, Offline }

    public class EnrollCertificateRequest
    {
        public string CertificateName { get; set; }
        public KsefCertificateType CertificateType { get; set; }
        public byte[] Csr { get; set; }
        /// <summary>
        /// A null value is written as JSON null, because the client settings include nulls.
        /// </summary>
        public DateTimeOffset? ValidFrom { get; set; }
    }

    public class EnrollCertificateResponse
    {
        public string ReferenceNumber { get; set; }
        public DateTimeOffset Timestamp { get; set; }
    }

    public class CertificateEnrollmentStatusResponse
    {
        public StatusInfo Status { get; set; }
        public string CertificateSerialNumber { get; set; }
    }

    public class RetrieveCertificatesRequest
    {
        public List<string> CertificateSerialNumbers { get; set; }
    }

    public class RetrieveCertificatesListItem
    {
        public byte[] Certificate { get; set; }
        public string CertificateName { get; set; }
        public string CertificateSerialNumber { get; set; }
        public KsefCertificateType CertificateType { get; set; }
    }

    public class RetrieveCertificatesResponse
    {
        public List<RetrieveCertificatesListItem> Certificates { get; set; }
    }

    public enum CertificateRevocationReason { Unspecified, Superseded, KeyCompromise }

    public class RevokeCertificateRequest
    {
        /// <summary>
        /// Sent as the member name, for example KeyCompromise.
        /// </summary>
        public CertificateRevocationReason RevocationReason { get; set; }
    }

    public class SendInvoiceRequest
    {
        /// <summary>
        /// The hash and size of the plain invoice and of its encrypted form are sent side by side,
        /// as base64 and long values.
        /// </summary>
        public byte[] InvoiceHash { get; set; }
        public long InvoiceSize { get; set; }
        public byte[] EncryptedInvoiceHash { get; set; }
        public long EncryptedInvoiceSize { get; set; }
        public byte[] EncryptedInvoiceContent { get; set; }
        public bool OfflineMode { get; set; }
        /// <summary>
        /// Written as null when the invoice corrects nothing.
        /// </summary>
        public byte[] HashOfCorrectedInvoice { get; set; }
    }

    public class SendInvoiceResponse
    {
        public string ReferenceNumber { get; set; }
    }

    public enum InvoicingMode { Online, Offline }

    public class SessionInvoiceStatusResponse
    {
        public int OrdinalNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public string KsefNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public byte[] InvoiceHash { get; set; }
        public DateTimeOffset InvoicingDate { get; set; }
        /// <summary>
        /// Nullable, so a missing mode stays null; in InvoiceMetadata it is required and defaults
        /// to Online.
        /// </summary>
        public InvoicingMode? InvoicingMode { get; set; }
        public Uri UpoDownloadUrl { get; set; }
        public StatusInfo Status { get; set; }
    }

    public class SessionInvoicesResponse
    {
        /// <summary>
        /// Passed back through InvoicesGET's continuationToken parameter, which sends it as the
        /// x-continuation-token header.
        /// </summary>
        public string ContinuationToken { get; set; }
        public List<SessionInvoiceStatusResponse> Invoices { get; set; }
    }

    /// <summary>
    /// Only the member names go on the wire.
    /// </summary>
    public enum InvoiceQuerySubjectType { Subject1, Subject2, Subject3, SubjectAuthorized }

    public enum InvoiceQueryDateType { Issue, Invoicing, PermanentStorage }

    public enum SortOrder { Asc, Desc }

    public class InvoiceQueryDateRange
    {
        public InvoiceQueryDateType DateType { get; set; }
        public DateTimeOffset From { get; set; }
        /// <summary>
        /// A null To is written as JSON null, since no JsonProperty setting here leaves it out.
        /// </summary>
        public DateTimeOffset? To { get; set; }
    }

    public class InvoiceQueryFilters
    {
        /// <summary>
        /// Ignore overrides the client-wide Include setting, so a null SubjectType is left out of
        /// the JSON instead of being sent as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public InvoiceQuerySubjectType? SubjectType { get; set; }
        public InvoiceQueryDateRange DateRange { get; set; }
        /// <summary>
        /// Likewise, a null InvoiceNumber is left out of the JSON.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string InvoiceNumber { get; set; }
    }

    public enum BuyerIdentifierType { None, Other, Nip, VatUe }

    public class InvoiceMetadataSeller
    {
        public string Nip { get; set; }
        public string Name { get; set; }
    }

    public class InvoiceMetadataBuyerIdentifier
    {
        public BuyerIdentifierType Type { get; set; }
        public string Value { get; set; }
    }

    public class InvoiceMetadataBuyer
    {
        public InvoiceMetadataBuyerIdentifier Identifier { get; set; }
        public string Name { get; set; }
    }

    public class InvoiceMetadataThirdSubjectIdentifier
    {
        public ThirdSubjectIdentifierType Type { get; set; }
        public string Value { get; set; }
    }

    public class InvoiceMetadataThirdSubject
    {
        public InvoiceMetadataThirdSubjectIdentifier Identifier { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Role is a plain integer with no enum mapping.
        /// </summary>
        public int Role { get; set; }
    }

    public class InvoiceMetadataAuthorizedSubject
    {
        public string Nip { get; set; }
        public string Name { get; set; }
        public int Role { get; set; }
    }

    public class InvoiceMetadata
    {
        public string KsefNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTimeOffset IssueDate { get; set; }
        public DateTimeOffset InvoicingDate { get; set; }
        public DateTimeOffset AcquisitionDate { get; set; }
        public DateTimeOffset PermanentStorageDate { get; set; }
        public InvoiceMetadataSeller Seller { get; set; }
        public InvoiceMetadataBuyer Buyer { get; set; }
        /// <summary>
        /// Amounts are read as double.
        /// </summary>
        public double NetAmount { get; set; }
        public double GrossAmount { get; set; }
        public double VatAmount { get; set; }
        public string Currency { get; set; }
        public InvoicingMode InvoicingMode { get; set; }
        public InvoiceType InvoiceType { get; set; }
        public FormCode FormCode { get; set; }
        public bool IsSelfInvoicing { get; set; }
        public bool HasAttachment { get; set; }
        public byte[] InvoiceHash { get; set; }
        public byte[] HashOfCorrectedInvoice { get; set; }
        public List<InvoiceMetadataThirdSubject> ThirdSubjects { get; set; }
        public InvoiceMetadataAuthorizedSubject AuthorizedSubject { get; set; }
    }

    public class QueryInvoicesMetadataResponse
    {
        /// <summary>
        /// Both flags are only carried to the caller; nothing in the client acts on them.
        /// </summary>
        public bool HasMore { get; set; }
        public bool IsTruncated { get; set; }
        public List<InvoiceMetadata> Invoices { get; set; }
    }

    public class InvoiceExportRequest
    {
        public EncryptionInfo Encryption { get; set; }
        public InvoiceQueryFilters Filters { get; set; }
        public bool OnlyMetadata { get; set; }
        /// <summary>
        /// A free string, sent as given.
        /// </summary>
        public string CompressionType { get; set; }
    }

    public class ExportInvoicesResponse
    {
        public string ReferenceNumber { get; set; }
    }

    public class InvoicePackagePart
    {
        public int OrdinalNumber { get; set; }
        public string PartName { get; set; }
        public string Method { get; set; }
        public Uri Url { get; set; }
        public long PartSize { get; set; }
        /// <summary>
        /// Hashes are base64 in the JSON and byte arrays here. There is one pair for the plain part
        /// and one for the encrypted part.
        /// </summary>
        public byte[] PartHash { get; set; }
        public long EncryptedPartSize { get; set; }
        public byte[] EncryptedPartHash { get; set; }
    }

    public class InvoicePackage
    {
        public long InvoiceCount { get; set; }
        public List<InvoicePackagePart> Parts { get; set; }
    }

    public class InvoiceExportStatusResponse
    {
        public StatusInfo Status { get; set; }
        public InvoicePackage Package { get; set; }
    }

    public class BatchFilePartInfo
    {
        /// <summary>
        /// Together with FileSize and FileHash, describes one part of the batch file.
        /// </summary>
        public int OrdinalNumber { get; set; }
        public long FileSize { get; set; }
        public byte[] FileHash { get; set; }
    }

    public class BatchFileInfo
    {
        public long FileSize { get; set; }
        public byte[] FileHash { get; set; }
        public List<BatchFilePartInfo> FileParts { get; set; }
    }

    public class OpenBatchSessionRequest
    {
        public FormCode FormCode { get; set; }
        public BatchFileInfo BatchFile { get; set; }
        public EncryptionInfo Encryption { get; set; }
        public bool OfflineMode { get; set; }
    }

    public class PartUploadRequest
    {
        public int OrdinalNumber { get; set; }
        public string Method { get; set; }
        public Uri Url { get; set; }
        /// <summary>
        /// Extra headers to send with the upload of that part.
        /// </summary>
        public IDictionary<string, string> Headers { get; set; }
    }

    public class OpenBatchSessionResponse
    {
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// Declared as an interface; Json.NET fills it with a List when reading.
        /// </summary>
        public ICollection<PartUploadRequest> PartUploadRequests { get; set; }
    }

    public enum PublicKeyCertificateUsage { KsefTokenEncryption, SymmetricKeyEncryption }

    public class PublicKeyCertificate
    {
        public byte[] Certificate { get; set; }
        /// <summary>
        /// One certificate can list several usages, each read from its member name.
        /// </summary>
        public List<PublicKeyCertificateUsage> Usage { get; set; }
    }
}
