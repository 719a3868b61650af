/*
 * Calls the KSeF 2.0 API. Request builds each HTTP message, RunAsync sends it through the given
 * HttpClient and turns the body into the typed result, and the synchronous methods wait on
 * RunAsync on a pool thread. Sign-in goes Challenge, then KsefToken or XadesSignature, then Auth
 * and Redeem, with the token properties set by the caller between steps; no method here assigns
 * them. All requests share one static JsonSerializerSettings, and Cryptografy is created once in
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace pl.gov.ksef.WebServiceV2
{
    /// <summary>
    /// Client of the KSeF 2.0 API at BaseUrl: one method per operation, JSON in and out. Calls that
    /// need an authorised user send AccessToken; the sign-in status and redeem calls send
    /// AuthenticationToken. A failed call throws ApiException (ApiException&lt;ExceptionResponse&gt;
    /// when the body holds the service's error details). Cryptografy is the AES-256 key of the
    /// client's sessions.
    /// </summary>
    public class ServiceClientBase
    {
        /// <summary>
        /// Supplied by the caller and never disposed here, so one HttpClient can serve several
        /// clients.
        /// </summary>
        private readonly HttpClient _httpClient;

        /// <summary>
        /// Used for request bodies, response bodies, error bodies and enum query values. Names
        /// become camelCase, enums become member names such as PermanentStorage, and nulls are
        /// written unless a property sets its own handling.
        /// </summary>
        private static readonly JsonSerializerSettings _settings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            Converters = { new StringEnumConverter() },
            NullValueHandling = NullValueHandling.Include
        };

        public string BaseUrl { get; private set; }

        /// <summary>
        /// Set by the caller from the AuthenticationInitResponse; only Auth and Redeem send it.
        /// </summary>
        public TokenInfo AuthenticationToken { get; set; }
        public TokenInfo AccessToken { get; set; }
        public TokenInfo RefreshToken { get; set; }

        public Aes Cryptografy { get; private set; }

        public ServiceClientBase(string baseUrl, HttpClient httpClient)
        {
            // Keeps exactly one trailing slash, so paths without a leading slash can be added.
            // "…/v2//" and "…/v2" both become "…/v2/".
            BaseUrl = baseUrl.TrimEnd('/') + "/";
            _httpClient = httpClient;
            // KeySize is set before GenerateKey, so the generated key is 32 bytes. Key and IV are
            // random for each client instance and kept for its whole life.
            Cryptografy = Aes.Create();
            Cryptografy.KeySize = 256;
            Cryptografy.Mode = CipherMode.CBC;
            Cryptografy.Padding = PaddingMode.PKCS7;
            Cryptografy.GenerateKey();
            Cryptografy.GenerateIV();
        }

        #region Uwierzytelnianie

        public AuthenticationChallengeResponse Challenge()
        {
            return Send<AuthenticationChallengeResponse>(HttpMethod.Post, "auth/challenge", null, null);
        }

        public AuthenticationInitResponse KsefToken(InitTokenAuthenticationRequest body)
        {
            return Send<AuthenticationInitResponse>(HttpMethod.Post, "auth/ksef-token", Json(body), null);
        }

        public AuthenticationInitResponse XadesSignature(bool? verifyCertificateChain, string signedXml)
        {
            // The parameter appears only when a value is given. bool.ToString gives "True" or
            // "False", which ToLowerInvariant turns into true or false.
            string query = verifyCertificateChain.HasValue ? "?verifyCertificateChain=" + verifyCertificateChain.Value.ToString().ToLowerInvariant() : "";
            // The signed XML is sent as application/xml, unlike the JSON bodies elsewhere.
            return Send<AuthenticationInitResponse>(HttpMethod.Post, "auth/xades-signature" + query, new StringContent(signedXml, Encoding.UTF8, "application/xml"), null);
        }

        public AuthenticationOperationStatusResponse Auth(string referenceNumber)
        {
            // EscapeDataString also escapes "/" and "?", so a reference number cannot change the
            // path or add a query.
            return Send<AuthenticationOperationStatusResponse>(HttpMethod.Get, "auth/" + Uri.EscapeDataString(referenceNumber), null, AuthenticationToken);
        }

        public AuthenticationTokensResponse Redeem()
        {
            // Sends AuthenticationToken, not AccessToken; the tokens it returns are kept only if
            // the caller stores them.
            return Send<AuthenticationTokensResponse>(HttpMethod.Post, "auth/token/redeem", null, AuthenticationToken);
        }

        /// <summary>Sent with AccessToken, which the caller sets to the refresh token first.</summary>
        public AuthenticationTokenRefreshResponse Refresh()
        {
            return Send<AuthenticationTokenRefreshResponse>(HttpMethod.Post, "auth/token/refresh", null, AccessToken);
        }

        public void Current()
        {
            // With an empty body, RunAsync returns default(object), which is discarded.
            Send<object>(HttpMethod.Delete, "auth/sessions/current", null, AccessToken);
        }

        #endregion

        #region Sesje

        public OpenOnlineSessionResponse Online(OpenOnlineSessionRequest body)
        {
            // Needs AccessToken set. The key in body.Encryption is whatever the caller put there.
            return Send<OpenOnlineSessionResponse>(HttpMethod.Post, "sessions/online", Json(body), AccessToken);
        }

        public void Close(string referenceNumber)
        {
            Send<object>(HttpMethod.Post, "sessions/online/" + Uri.EscapeDataString(referenceNumber) + "/close", null, AccessToken);
        }

        public OpenBatchSessionResponse Batch(OpenBatchSessionRequest body)
        {
            return Send<OpenBatchSessionResponse>(HttpMethod.Post, "sessions/batch", Json(body), AccessToken);
        }

        public void Close2(string referenceNumber)
        {
            Send<object>(HttpMethod.Post, "sessions/batch/" + Uri.EscapeDataString(referenceNumber) + "/close", null, AccessToken);
        }

        /// <summary>
        /// GET on sessions/{reference} serves both online and batch sessions.
        /// </summary>
        public SessionStatusResponse SessionsGET3(string referenceNumber)
        {
            return Send<SessionStatusResponse>(HttpMethod.Get, "sessions/" + Uri.EscapeDataString(referenceNumber), null, AccessToken);
        }

        public SendInvoiceResponse InvoicesPOST(string referenceNumber, SendInvoiceRequest body)
        {
            return Send<SendInvoiceResponse>(HttpMethod.Post, "sessions/online/" + Uri.EscapeDataString(referenceNumber) + "/invoices", Json(body), AccessToken);
        }

        public SessionInvoicesResponse InvoicesGET(string continuationToken, string referenceNumber, int? pageSize)
        {
            var request = Request(HttpMethod.Get, "sessions/" + Uri.EscapeDataString(referenceNumber) + "/invoices" + Query("pageSize", pageSize), null, AccessToken);
            // The continuation token goes in a header, not in the query string.
            if (!string.IsNullOrEmpty(continuationToken)) request.Headers.Add("x-continuation-token", continuationToken);
            return Run<SessionInvoicesResponse>(request);
        }

        public SessionInvoiceStatusResponse InvoicesGET2(string referenceNumber, string invoiceReferenceNumber)
        {
            return Send<SessionInvoiceStatusResponse>(HttpMethod.Get, "sessions/" + Uri.EscapeDataString(referenceNumber) + "/invoices/" + Uri.EscapeDataString(invoiceReferenceNumber), null, AccessToken);
        }

        /// <summary>UPO of one invoice of a session, as XML text.</summary>
        public string Upo(string referenceNumber, string ksefNumber)
        {
            // Send<string> makes RunAsync return the body text unparsed, so the UPO XML stays as
            // received.
            return Send<string>(HttpMethod.Get, "sessions/" + Uri.EscapeDataString(referenceNumber) + "/invoices/ksef/" + Uri.EscapeDataString(ksefNumber) + "/upo", null, AccessToken);
        }

        #endregion

        #region Faktury

        /// <summary>Invoice by its KSeF number, as XML text.</summary>
        public string Ksef(string ksefNumber)
        {
            return Send<string>(HttpMethod.Get, "invoices/ksef/" + Uri.EscapeDataString(ksefNumber), null, AccessToken);
        }

        public QueryInvoicesMetadataResponse Metadata(SortOrder? sortOrder, int? pageOffset, int? pageSize, InvoiceQueryFilters body)
        {
            // Runs MetadataAsync on a pool thread and waits, like Run, so a caller on the UI
            // thread does not deadlock.
            return Task.Run(() => MetadataAsync(sortOrder, pageOffset, pageSize, body)).GetAwaiter().GetResult();
        }

        public Task<QueryInvoicesMetadataResponse> MetadataAsync(SortOrder? sortOrder, int? pageOffset, int? pageSize, InvoiceQueryFilters body)
        {
            // Each non-null Query piece starts with "&", and the first one is swapped for "?". For
            // example, sortOrder Desc and pageSize 10 give "?sortOrder=Desc&pageSize=10"; if all
            // are null, no query is added.
            string query = Query("sortOrder", sortOrder) + Query("pageOffset", pageOffset) + Query("pageSize", pageSize);
            if (query.Length > 0) query = "?" + query.Substring(1);
            return RunAsync<QueryInvoicesMetadataResponse>(Request(HttpMethod.Post, "invoices/query/metadata" + query, Json(body), AccessToken));
        }

        public ExportInvoicesResponse ExportsPOST(InvoiceExportRequest body)
        {
            return Send<ExportInvoicesResponse>(HttpMethod.Post, "invoices/exports", Json(body), AccessToken);
        }

        public InvoiceExportStatusResponse ExportsGET(string referenceNumber)
        {
            return Send<InvoiceExportStatusResponse>(HttpMethod.Get, "invoices/exports/" + Uri.EscapeDataString(referenceNumber), null, AccessToken);
        }

        #endregion

        #region Tokeny i certyfikaty

        public GenerateTokenResponse TokensPOST(GenerateTokenRequest body)
        {
            return Send<GenerateTokenResponse>(HttpMethod.Post, "tokens", Json(body), AccessToken);
        }

        public QueryTokensResponse TokensGET(IEnumerable<AuthenticationTokenStatus> status, string description, string authorIdentifier, string authorIdentifierType, int? pageSize, string continuationToken)
        {
            string query = "";
            // Each status adds its own status= parameter, so several statuses become a repeated
            // parameter.
            if (status != null) foreach (var s in status) query += Query("status", s);
            query += Query("description", description) + Query("authorIdentifier", authorIdentifier) + Query("authorIdentifierType", authorIdentifierType) + Query("pageSize", pageSize);
            if (query.Length > 0) query = "?" + query.Substring(1);
            var request = Request(HttpMethod.Get, "tokens" + query, null, AccessToken);
            if (!string.IsNullOrEmpty(continuationToken)) request.Headers.Add("x-continuation-token", continuationToken);
            // Run is used instead of Send because the request needs its extra header added before
            // it is sent.
            return Run<QueryTokensResponse>(request);
        }

        public void TokensDELETE(string referenceNumber)
        {
            Send<object>(HttpMethod.Delete, "tokens/" + Uri.EscapeDataString(referenceNumber), null, AccessToken);
        }

        public CertificateLimitsResponse Limits()
        {
            return Send<CertificateLimitsResponse>(HttpMethod.Get, "certificates/limits", null, AccessToken);
        }

        public CertificateEnrollmentDataResponse Data()
        {
            return Send<CertificateEnrollmentDataResponse>(HttpMethod.Get, "certificates/enrollments/data", null, AccessToken);
        }

        public EnrollCertificateResponse EnrollmentsPOST(EnrollCertificateRequest body)
        {
            return Send<EnrollCertificateResponse>(HttpMethod.Post, "certificates/enrollments", Json(body), AccessToken);
        }

        public CertificateEnrollmentStatusResponse EnrollmentsGET(string referenceNumber)
        {
            return Send<CertificateEnrollmentStatusResponse>(HttpMethod.Get, "certificates/enrollments/" + Uri.EscapeDataString(referenceNumber), null, AccessToken);
        }

        public RetrieveCertificatesResponse Retrieve(RetrieveCertificatesRequest body)
        {
            return Send<RetrieveCertificatesResponse>(HttpMethod.Post, "certificates/retrieve", Json(body), AccessToken);
        }

        public void Revoke(string certificateSerialNumber, RevokeCertificateRequest body)
        {
            Send<object>(HttpMethod.Post, "certificates/" + Uri.EscapeDataString(certificateSerialNumber) + "/revoke", Json(body), AccessToken);
        }

        public ICollection<PublicKeyCertificate> PublicKeyCertificates()
        {
            // No token is passed: this endpoint is called without authorisation.
            return Send<List<PublicKeyCertificate>>(HttpMethod.Get, "security/public-key-certificates", null, null);
        }

        #endregion

        private static StringContent Json(object body)
        {
            // Uses the shared settings, so only properties marked with NullValueHandling.Ignore
            // are left out when null.
            return new StringContent(JsonConvert.SerializeObject(body, _settings), Encoding.UTF8, "application/json");
        }

        private static string Query(string name, object value)
        {
            // A null value adds nothing, which is how optional parameters are skipped.
            if (value == null) return "";
            // Enums go through the JSON serializer to get the same member name as in bodies, and
            // Trim removes the quotes, so SortOrder.Desc gives Desc. Other values use the
            // invariant culture, so numbers never get culture-specific separators.
            string text = value is Enum ? JsonConvert.SerializeObject(value, _settings).Trim('"') : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            return "&" + name + "=" + Uri.EscapeDataString(text);
        }

        private HttpRequestMessage Request(HttpMethod method, string path, HttpContent content, TokenInfo token)
        {
            var request = new HttpRequestMessage(method, BaseUrl + path) { Content = content };
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // The Authorization header is added only when the token object exists and its text is
            // not empty; otherwise the request goes without it.
            if (token != null && !string.IsNullOrEmpty(token.Token))
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.Token);
            return request;
        }

        private T Send<T>(HttpMethod method, string path, HttpContent content, TokenInfo token)
        {
            return Run<T>(Request(method, path, content, token));
        }

        /// <summary>Runs off the calling thread, so that a call from the UI thread cannot deadlock.</summary>
        private T Run<T>(HttpRequestMessage request)
        {
            // GetAwaiter().GetResult() throws the ApiException itself rather than wrapping it in
            // an AggregateException.
            return Task.Run(() => RunAsync<T>(request)).GetAwaiter().GetResult();
        }

        private async Task<T> RunAsync<T>(HttpRequestMessage request)
        {
            // Disposing the request also disposes its content; the response is disposed once the
            // body has been read.
            using (request)
            using (var response = await _httpClient.SendAsync(request).ConfigureAwait(false))
            {
                // The body is read before the status is checked, so a failed call can carry it in
                // the exception.
                string body = response.Content == null ? "" : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    // Only the response headers are copied; content headers such as Content-Type
                    // are in response.Content.Headers and are left out.
                    var headers = response.Headers.ToDictionary(h => h.Key, h => h.Value);
                    ExceptionResponse error = null;
                    // A body that is not JSON, such as HTML or an empty string, is ignored here,
                    // and the plain ApiException below is thrown instead.
                    try { error = JsonConvert.DeserializeObject<ExceptionResponse>(body, _settings); } catch { }
                    if (error != null && error.Exception != null)
                        throw new ApiException<ExceptionResponse>("KSeF: błąd " + (int)response.StatusCode, (int)response.StatusCode, body, headers, error, null);
                    throw new ApiException("KSeF: błąd " + (int)response.StatusCode + " " + response.ReasonPhrase, (int)response.StatusCode, body, headers, null);
                }
                // When T is string, the raw text comes back without JSON parsing.
                if (typeof(T) == typeof(string)) return (T)(object)body;
                // An empty body gives default(T): null for classes, which is what the void
                // operations that use Send<object> expect.
                return string.IsNullOrEmpty(body) ? default(T) : JsonConvert.DeserializeObject<T>(body, _settings);
            }
        }
    }
}
