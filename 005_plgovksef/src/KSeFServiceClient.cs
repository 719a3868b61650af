/*
 * Wraps the generated KSeF e-invoicing API client (BaseClient) in a synchronous, stateful facade.
 * A caller first signs in with AutenticateToken, AutenticateCert or AutenticatePuap; each one
 * fetches a challenge, sends a signed or encrypted reply, then polls until access and refresh
 * tokens can be redeemed. Every later operation first calls checkSesionToken, so it fails unless
 * an access token is present. Invoices go out either through an online session (SesionOnlineInit,
 * then InvoiceSend) or as one encrypted ZIP batch (BatchSendInit); exports run as
 * InvoiceExportStart, then InvoiceExportStatus, then InvoiceExportDownload. The symmetric key in
 * BaseClient.Cryptografy encrypts all of these uploads and decrypts export parts, so it must stay
 * the same across a whole flow. Errors pass through CheckException, which turns service error
 * details into ApiException.
 */
using Ionic.Zip;
using Newtonsoft.Json;
using pl.gov.Classes.Crypto;
using pl.gov.briletec;
using pl.gov.ksef.WebServiceV2;
using Ralberia.Crypto.Asn1Parser;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace pl.gov.ksef
{
    /// <summary>
    /// Holds per-connection state: the BaseClient with its tokens, the current session number and
    /// last status, and the lazily fetched service encryption certificates. The members share that
    /// state without locking, so one instance is meant for one caller at a time.
    /// </summary>
    public class KSeFServiceClient
    {
        /// <summary>
        /// Chooses which of the three base URL constants CreateServiceClient uses. Prod is the
        /// enum's default value, so an instance built with the public constructor reports Prod here
        /// whatever URL it was given.
        /// </summary>
        public enum Tryb
        {
            Prod,
            Demo,
            Test
        }



        public const int CURRENT_FA_VERSION = 3;
        public const string URL_PROD = "https://api.ksef.mf.gov.pl/v2";
        public const string URL_DEMO = "https://api-demo.ksef.mf.gov.pl/v2";
        public const string URL_TEST = "https://api-test.ksef.mf.gov.pl/v2";
        /// <summary>
        /// Carries the authentication, access and refresh tokens and the Cryptografy symmetric key
        /// used by every request and every encryption step below.
        /// </summary>
        public ServiceClientBase BaseClient { get; private set; }
        public Tryb KSeFTryb { get; private set; }
        /// <summary>
        /// Holds the NIP or internal identifier given to the last sign-in attempt. Close resets it
        /// to an empty string.
        /// </summary>
        public string AutenticationContextIdentifier { get; private set; }
        public AuthenticationContextIdentifierType AutenticationContextType { get; private set; }
        /// <summary>
        /// Empty when no session is open. SesionOnlineInit sets it, SessionTerminate clears it, and
        /// InvoiceSend and the parameterless InvoiceSendStatus post to it. The setter is public, so
        /// a caller can also reattach to a session it already knows.
        /// </summary>
        public string SessionReferneceNumber { get; set; }
        /// <summary>
        /// Cleared at the start of each InvoiceSend and set only when the service accepts the
        /// invoice, so after a failed send it stays empty.
        /// </summary>
        public string InvoiceSendReferneceNumber { get; set; }
        /// <summary>
        /// Copied from the last SessionStatusCheck. Zero means no status has been read since
        /// SessionTerminate or construction.
        /// </summary>
        public int SessionStatusCode { get; private set; }
        public SessionStatusResponse SessionStatusInfo { get; private set; }

        /// <summary>
        /// Requires an access token with more than 10 seconds of validity left. For example, a
        /// token valid until 12:00:05 UTC counts as connected only until 11:59:55. A token that is
        /// present but expired still passes checkSesionToken, which only looks for presence.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return (BaseClient?.AccessToken != null) && (BaseClient.AccessToken.ValidUntil.UtcDateTime > DateTime.UtcNow.AddSeconds(10));
            }
        }
        /// <summary>
        /// Can make a network call: when the cached status is older than 10 seconds it runs
        /// SessionStatusCheck. Any error from that check is swallowed and reported as false.
        /// </summary>
        public bool IsSessionAlive
        {
            get
            {
                if ( (! IsConnected)
                    || String.IsNullOrEmpty(SessionReferneceNumber) )
                {


                    return false;
                }
                // Adds one minute of grace past the session's ValidUntil. If the status or its
                // ValidUntil is null, the lifted comparison yields false and the checks go on.
                if (SessionStatusInfo?.ValidUntil?.UtcDateTime.AddMinutes(1) < DateTime.UtcNow)
                {
                    return false;
                }

                // Limits status refreshes to one every 10 seconds of local time. Because
                // _lastStatusSessionCheck starts at DateTime.MinValue and is reset there by
                // SessionTerminate, the first call after either always refreshes.
                if (_lastStatusSessionCheck.AddSeconds(10) < DateTime.Now)
                {
                    try
                    {
                        SessionStatusCheck();
                    } catch
                    {
                    
                        return false;
                    }
                }
                // Only status codes 100 to 199 count as alive. For example, 100 gives true, while
                // 200 (the session has moved on) and 400 and above give false.
                return (SessionStatusCode >= 100) && (SessionStatusCode < 200);

            }
        }


        /// <summary>
        /// Local time of the last successful SessionStatusCheck. IsSessionAlive uses it to throttle
        /// status refreshes.
        /// </summary>
        private DateTime _lastStatusSessionCheck = DateTime.MinValue;

        /// <summary>
        /// Keeps a reference to the caller's HttpClient, which BaseClient uses. KSeFTryb is not set
        /// here; only CreateServiceClient assigns it.
        /// </summary>
        public KSeFServiceClient(string baseUrl, HttpClient httpClient)
        {
            _httpClient = httpClient;
            BaseClient = new ServiceClientBase(baseUrl, _httpClient);
        }


        /// <summary>
        /// The finalizer releases the reference to the HttpClient that was passed to the
        /// constructor. The caller owns that client and remains responsible for disposing it.
        /// </summary>
        ~KSeFServiceClient()
        {
            if (_httpClient != null)
            {
                _httpClient = null;
            }
        }

        /// <summary>
        /// Tworzenie klienta MF
        /// </summary>
        /// <param name="tryb">Środowisko: produkcyjne, demo albo testowe</param>
        public static KSeFServiceClient CreateServiceClient( System.Net.Http.HttpClient httpClient, Tryb tryb)
        {

            string bazaDanychURL = "";
            // Maps each environment to its base URL. Any value outside the enum, such as (Tryb)5,
            // reaches default and throws NotSupportedException before any client is created.
            switch (tryb)
            {
                case Tryb.Prod:
                    bazaDanychURL = URL_PROD;
                    break;
                case Tryb.Demo:
                    bazaDanychURL = URL_DEMO;
                    break;
                case Tryb.Test:
                    bazaDanychURL = URL_TEST;
                    break;
                default:
                    throw new NotSupportedException("Nieobsługiwany tryb");
            }

            KSeFServiceClient client = new KSeFServiceClient(bazaDanychURL, httpClient);
            client.KSeFTryb = tryb;

            return client;
        }



        /// <summary>
        /// Never returns an ApiException. If exc is an ApiException&lt;ExceptionResponse&gt; with
        /// at least one detail, it throws a new ApiException built from the first detail's
        /// description and code, keeping the original as inner exception. A plain ApiException is
        /// rethrown as is. Only other exceptions are returned, and every caller writes throw
        /// CheckException(exc), so every path ends in a throw.
        /// </summary>
        private Exception CheckException(Exception exc)
        {
            ApiException<ExceptionResponse> apiException1X = exc as ApiException<ExceptionResponse>;
            if ((apiException1X != null) && (apiException1X.Result != null) && (apiException1X.Result.Exception != null) && (apiException1X.Result.Exception.ExceptionDetailList != null) && (apiException1X.Result.Exception.ExceptionDetailList.Count > 0))
            {

                var detal = apiException1X.Result.Exception.ExceptionDetailList.First();

                throw new ApiException(detal.ExceptionDescription, detal.ExceptionCode,apiException1X.Response, null, apiException1X);
            }
            else if (exc as ApiException != null)
            {
                throw exc as ApiException;
            }

            return exc;
        }
        /// <summary>
        /// Obsługa wyjątków przed wyjściem z bibliteki
        /// </summary>
        /// <param name="exc"></param>
        public Exception EncapsuleException(Exception exc)
        {
            // Applies the same mapping as CheckException but returns the result instead of
            // throwing it, so callers outside this class can convert an error without unwinding.
            // Any exception that has no first detail comes back unchanged.
            ApiException<ExceptionResponse> apiException1X = exc as ApiException<ExceptionResponse>;
            if ((apiException1X != null) && (apiException1X.Result != null) && (apiException1X.Result.Exception != null) && (apiException1X.Result.Exception.ExceptionDetailList != null) && (apiException1X.Result.Exception.ExceptionDetailList.Count > 0))
            {

                var detal = apiException1X.Result.Exception.ExceptionDetailList.First();

                return new ApiException(detal.ExceptionDescription, detal.ExceptionCode, apiException1X.Response, null, apiException1X);
            }
            else
            {
                return exc;
            }

        }


        /// <summary>
        /// Autentikacja tokenem KSeF
        /// </summary>
        /// <param name="context">Nip albo IndernalId</param>
        public bool AutenticateToken(string context, string userToken)
        {
            // Sign-in with a KSeF token: challenge, then the encrypted token, then polling in
            // waitAutentication. Returns true on success; on any failure all three tokens are
            // cleared and an exception is thrown.
            try
            {
                AutenticationContextIdentifier = context;
                AuthenticationChallengeResponse challenge = BaseClient.Challenge();
      
                // Turns the challenge timestamp into milliseconds since the Unix epoch, appended
                // after a pipe. For example, a timestamp one second after the epoch gives
                // "token|1000". This is the plaintext that gets encrypted.
                TimeSpan span = challenge.Timestamp.DateTime - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                string plainTextToken = userToken + "|" + ((long)span.TotalMilliseconds).ToString();
                var initTokenAuthenticationRequest = new InitTokenAuthenticationRequest();
                initTokenAuthenticationRequest.Challenge = challenge.Challenge;
                // A context of exactly 10 characters is sent as a NIP. Any other length, including
                // empty, is sent as an internal identifier. The same rule is repeated in the
                // certificate and PUAP sign-ins.
                if (context.Length == 10)
                    AutenticationContextType = AuthenticationContextIdentifierType.Nip;
                else
                    AutenticationContextType = AuthenticationContextIdentifierType.InternalId;

                initTokenAuthenticationRequest.ContextIdentifier.Type = AutenticationContextType;
                initTokenAuthenticationRequest.ContextIdentifier.Value = context;

                // true selects the certificate the service publishes for KSeF token encryption,
                // not the one for symmetric keys.
                initTokenAuthenticationRequest.EncryptedToken = EncryptWithRSAUsingPublicKey(Encoding.UTF8.GetBytes(plainTextToken), true);



                AuthenticationInitResponse authenticationInitResponse = BaseClient.KsefToken(initTokenAuthenticationRequest);

                // Stores the temporary authentication token and drops any earlier access and
                // refresh tokens. From here IsConnected is false until waitAutentication redeems
                // new ones.
                BaseClient.AuthenticationToken = authenticationInitResponse.AuthenticationToken;
                BaseClient.AccessToken = null;
                BaseClient.RefreshToken = null;
                return waitAutentication(authenticationInitResponse.ReferenceNumber);


            }
            catch (Exception exc)
            {
                // Clears every token so a failed sign-in never leaves an earlier session's access
                // token usable.
                BaseClient.AuthenticationToken = null;
                BaseClient.AccessToken = null;
                BaseClient.RefreshToken = null;
                throw CheckException(exc);
            }
        }
        /// <summary>
        /// Sign-in by an XAdES-signed AuthTokenRequest. If privateKey is null and the certificate
        /// carries a private key, that key is used for signing. The request must be serialized and
        /// loaded into an XmlDocument before signing, because the signer works on the document.
        /// </summary>
        public bool AutenticateCert(string context, X509Certificate2 cert, AsymmetricAlgorithm privateKey = null)
        {
            try
            {
                AutenticationContextIdentifier = context;
                AuthenticationChallengeResponse challenge = BaseClient.Challenge();
                AuthTokenRequest authTokenRequest = new AuthTokenRequest();
                authTokenRequest.Challenge = challenge.Challenge;
                if (context.Length == 10)
                    AutenticationContextType = AuthenticationContextIdentifierType.Nip;
                else
                    AutenticationContextType = AuthenticationContextIdentifierType.InternalId;

                authTokenRequest.ContextIdentifier.Type = AutenticationContextType;
                authTokenRequest.ContextIdentifier.Value = context;
                authTokenRequest.SubjectIdentifierType = SubjectIdentifierTypeEnum.CertificateSubject;



                string xml = null;
                XmlDocument document = new XmlDocument();
                using (MemoryStream stream = new MemoryStream())
                {

                    using (XmlWriter w1 = XmlWriter.Create(stream, new XmlWriterSettings()
                    {
                        Indent = true
                    }))
                    {


                        // Serializes with the auth token namespace as the default namespace, so
                        // the elements carry no prefix. The stream is rewound so XmlDocument.Load
                        // reads from the start.
                        XmlSerializer serializer2 = new XmlSerializer(typeof(AuthTokenRequest));
                        serializer2.Serialize(w1, authTokenRequest, new XmlSerializerNamespaces(new XmlQualifiedName[] { new XmlQualifiedName("", "http://ksef.mf.gov.pl/auth/token/2.0") }));
                        stream.Seek(0, System.IO.SeekOrigin.Begin);
                        document.Load(stream);
                        xml = Encoding.UTF8.GetString(stream.GetBuffer());

                        // An explicitly passed key takes priority. Without one, and with no
                        // private key on the certificate, null goes to the signer.
                        if ((privateKey == null) && cert.HasPrivateKey)
                        {
                            privateKey = cert.PrivateKey;
                        }

                        SignatureService _signatureService = new SignatureService();
                        // The signed document's outer XML replaces the unsigned text, and that
                        // signed text is what XadesSignature sends.
                        xml = _signatureService.Sign(document, cert, privateKey).OuterXml;

                    }
                }
                // From this line on the flow matches token sign-in: store the authentication
                // token, clear the others, then poll and redeem.
                var authenticationInitResponse = BaseClient.XadesSignature(null, xml);



                BaseClient.AuthenticationToken = authenticationInitResponse.AuthenticationToken;
                BaseClient.AccessToken = null;
                BaseClient.RefreshToken = null;
                return waitAutentication(authenticationInitResponse.ReferenceNumber);
            }
            catch (Exception exc)
            {
                BaseClient.AuthenticationToken = null;
                BaseClient.AccessToken = null;
                BaseClient.RefreshToken = null;
                throw CheckException(exc);
            }
        }
        /// <summary>
        /// Sign-in in which an external signer, shown over the given Windows Forms form, signs the
        /// serialized AuthTokenRequest. It builds the same request and sends the same XAdES
        /// submission as AutenticateCert.
        /// </summary>
        public bool AutenticatePuap(string context, Form form)
        {
            try
            {
                AutenticationContextIdentifier = context;
                AuthenticationChallengeResponse challenge = BaseClient.Challenge();
                AuthTokenRequest authTokenRequest = new AuthTokenRequest();
                authTokenRequest.Challenge = challenge.Challenge;

                if (context.Length == 10)
                    AutenticationContextType = AuthenticationContextIdentifierType.Nip;
                else
                    AutenticationContextType = AuthenticationContextIdentifierType.InternalId;

                authTokenRequest.ContextIdentifier.Type = AutenticationContextType;
                authTokenRequest.ContextIdentifier.Value = context;
                authTokenRequest.SubjectIdentifierType = SubjectIdentifierTypeEnum.CertificateSubject;

                string xml = null;
                XmlDocument document = new XmlDocument();
                using (MemoryStream stream = new MemoryStream())
                {

                    using (XmlWriter w1 = XmlWriter.Create(stream, new XmlWriterSettings()
                    {
                        Indent = true
                    }))
                    {


                        XmlSerializer serializer2 = new XmlSerializer(typeof(AuthTokenRequest));
                        serializer2.Serialize(w1, authTokenRequest, new XmlSerializerNamespaces(new XmlQualifiedName[] { new XmlQualifiedName("", "http://ksef.mf.gov.pl/auth/token/2.0") }));
                        stream.Seek(0, System.IO.SeekOrigin.Begin);
                        document.Load(stream);
                        // The unsigned XML from the stream is what the external signer receives.
                        // Cancelling in the signing form raises an exception, which the catch
                        // turns into a cleared sign-in.
                        xml = Encoding.UTF8.GetString(stream.ToArray());

                        bool cancel;
                        // Passes the unsigned XML and a file name stamped to the millisecond, for
                        // example auth_20240101120000123.xml, and receives the signed XML back.
                        xml = PuapSigner.SignForm(form, xml, out cancel, "auth_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xml");
                        if (cancel) throw new Exception("Operacja anulowana");
                    }
                }
                var authenticationInitResponse = BaseClient.XadesSignature(null, xml);

                BaseClient.AuthenticationToken = authenticationInitResponse.AuthenticationToken;
                BaseClient.AccessToken = null;
                BaseClient.RefreshToken = null;
                return waitAutentication(authenticationInitResponse.ReferenceNumber);
            }
            catch (Exception exc)
            {
                BaseClient.AuthenticationToken = null;
                BaseClient.AccessToken = null;
                BaseClient.RefreshToken = null;
                throw CheckException(exc);
            }
        }
        /// <summary>
        /// Polls the authentication operation until it finishes, then redeems tokens. The deadline
        /// is one minute of local time, and a 2-second pause follows each poll that is not final,
        /// so there are roughly 30 polls at most before TimeoutException.
        /// </summary>
        private bool waitAutentication(string autorizationReferenceNumber)
        {
            AuthenticationOperationStatusResponse authenticationOperationStatusResponse = null;
            DateTime maxDate = DateTime.Now.AddMinutes(1);
            for (; ; )
            {
                if (maxDate < DateTime.Now)
                {
                    throw new TimeoutException("Przekroczono czas oczekiwania na uwerzytelnienie");
                }
                authenticationOperationStatusResponse = BaseClient.Auth(autorizationReferenceNumber);
                // 200 ends the wait. Any code of 400 or more throws an ApiException with the
                // status details joined by newlines. Lower codes, such as 100 while processing,
                // keep polling.
                if (authenticationOperationStatusResponse.Status.Code == 200)
                {
                    break;
                }
                else if (authenticationOperationStatusResponse.Status.Code >= 400)
                {
                    throw new ApiException(authenticationOperationStatusResponse.Status.Description, authenticationOperationStatusResponse.Status.Code, string.Join(Environment.NewLine, authenticationOperationStatusResponse.Status.Details), null, null);
                }

                System.Threading.Thread.Sleep(2000);
            }

            // Redeem is called only after status 200. Its access and refresh tokens are what
            // checkSesionToken and IsConnected look at from then on.
            var authenticationTokensResponse = BaseClient.Redeem();
            BaseClient.AccessToken = authenticationTokensResponse.AccessToken;
            BaseClient.RefreshToken = authenticationTokensResponse.RefreshToken;
            return true;

        }

        /// <summary>
        /// Zamknięcie sessji na MFie
        /// </summary>
        public void Close()
        {
            try
            {
                // Ends any open online session first. Then BaseClient.Current is called with its
                // errors ignored, so a failure there does not stop the context from being cleared.
                SessionTerminate();

                try
                {
                    BaseClient.Current();
                }
                catch { }

                AutenticationContextIdentifier = "";
            }
            catch (Exception exc)
            {
                throw CheckException(exc);
            }
        }

        /// <summary>
        /// Opens an online sending session and stores its reference number. The AES key and IV from
        /// BaseClient.Cryptografy are registered with the session here, and InvoiceSend later
        /// encrypts with the same key, so Cryptografy must not change in between.
        /// </summary>
        public void SesionOnlineInit()
        {
            try
            {
                var request = new OpenOnlineSessionRequest();
                request.FormCode = CreateFormCode();
                // Only the symmetric key is RSA-encrypted, with the symmetric-key certificate
                // (flag false). The IV is sent as it is.
                request.Encryption = new EncryptionInfo()
                {
                    EncryptedSymmetricKey = EncryptWithRSAUsingPublicKey(BaseClient.Cryptografy.Key,false),
                    InitializationVector = BaseClient.Cryptografy.IV
                };
                OpenOnlineSessionResponse openOnlineSesionResponse = BaseClient.Online(request);
                SessionReferneceNumber = openOnlineSesionResponse.ReferenceNumber;


                // Waits one second before the first status read, then fails if the service already
                // reports an error code of 400 or more.
                System.Threading.Thread.Sleep(1000);
                SessionStatusCheck();
                if (SessionStatusCode >= 400)
                {
                    throw new ApiException(SessionStatusInfo.Status.Description, SessionStatusInfo.Status.Code, string.Join(Environment.NewLine, SessionStatusInfo.Status.Details), null, null);
                }
            }
            catch (Exception exc)
            {
                throw CheckException(exc);
            }

        }

        /// <summary>
        /// Builds the FA (3) invoice form code with schema version 1-0E. Both online and batch
        /// sessions use it, so any invoice sent must match that schema.
        /// </summary>
        private FormCode CreateFormCode()
        {
            FormCode value = new FormCode();

            value.Value = "FA";
            value.SystemCode = "FA (3)";
            value.SchemaVersion = "1-0E";


            return value;
        }

        /// <summary>
        /// Does nothing when no session number is stored. Otherwise it asks the service to close
        /// the session, ignores any error from that, and always resets the local session state.
        /// </summary>
        public void SessionTerminate()
        {
            if ( ! String.IsNullOrEmpty(SessionReferneceNumber))
            {
                try
                {
                    BaseClient.Close(SessionReferneceNumber);
                } catch { }
                // After this reset IsSessionAlive returns false at once, and the status check
                // throttle starts over.
                SessionReferneceNumber = "";
                SessionStatusCode = 0;
                SessionStatusInfo = null;
                _lastStatusSessionCheck = DateTime.MinValue;
            }

        }

        /// <summary>
        /// Reads a session status, by default for the current session. An explicit number also
        /// overwrites SessionStatusInfo and SessionStatusCode, so the stored status then describes
        /// that other session.
        /// </summary>
        public void SessionStatusCheck(string sessionReferneceNumber=null)
        {
            try
            {
                checkSesionToken();
                if (String.IsNullOrEmpty(sessionReferneceNumber)) sessionReferneceNumber = SessionReferneceNumber;
                SessionStatusInfo = BaseClient.SessionsGET3(sessionReferneceNumber);
                _lastStatusSessionCheck = DateTime.Now;
                SessionStatusCode = SessionStatusInfo.Status.Code;
            }
            catch (Exception exc)
            {
                throw CheckException(exc);
            }
        }

        /// <summary>
        /// Creates a KSeF token with the given permissions and description. It needs an access
        /// token, and the response is returned unchanged.
        /// </summary>
        public GenerateTokenResponse CredentialsTokenGenerate(string description, List<TokenPermissionType> permissions)
        {
            
            try
            {
                checkSesionToken();

                var generateResult = BaseClient.TokensPOST(
                    new GenerateTokenRequest()
                    {
                        Permissions = permissions,
                        Description = description
                    }
                );

                return generateResult;

            }
            catch (Exception exc)
            {
                throw CheckException(exc);
            }
        }

        /// <summary>
        /// Revokes a token by matching its reference number. The token list is first filtered with
        /// token_opis as TokensGET's second argument.
        /// </summary>
        public void CredentialsTokenRevoke(string token, string token_opis)
        {
            try
            {
                checkSesionToken();

                var result = BaseClient.TokensGET(null, token_opis, null, null, null, null);
                string revokeReference = null;

                foreach (var res in result.Tokens)
                {
                    // A token matches when the given token string starts with its reference
                    // number, for example reference ABC against ABC|secret. The last match in the
                    // list wins, and any match that is not Active throws at once.
                    if ( (res.ReferenceNumber != null)
                        && (token.StartsWith(res.ReferenceNumber)))
                    {
                        revokeReference = res.ReferenceNumber;
                        if (res.Status != AuthenticationTokenStatus.Active)
                            throw new Exception("Token już nie jest aktywny");
                    }
                }

                // With no match the call throws rather than doing nothing, so an unknown token
                // always produces an error.
                if (!string.IsNullOrEmpty(revokeReference))
                    BaseClient.TokensDELETE(revokeReference);
                else
                    throw new Exception("Brak wymaganych uprawnień");
            }
            catch (Exception exc)
            {
                throw CheckException(exc);
            }
        }


        /// <summary>
        /// Generates a 2048-bit RSA key pair, builds and signs a PKCS#10 request from the subject
        /// data the service supplies, and submits it for enrollment. The private key is returned
        /// only through the out parameter, as XML with the private parameters. The service gets
        /// only the public key, so the caller must keep that string to use the issued certificate.
        /// </summary>
        public EnrollCertificateResponse CredentialsCertRequest(bool certLogin, string certName, out string privateKey)
        {
            privateKey = null;
            EnrollCertificateResponse result = null;
            try
            {
                checkSesionToken();
                // Checks three limits before any key is generated: permission to request,
                // remaining active certificates, and remaining enrollments. Each failure throws
                // its own message.
                CertificateLimitsResponse limitset = BaseClient.Limits();
                if (!limitset.CanRequest)
                    throw new Exception("Użytkownik KSeF nie może wnioskować o nowy certyfikat");

                if (limitset.Certificate.Remaining < 1)
                    throw new Exception("Wykorzystano przysługujący limit aktywnych certyfikatów");

                if (limitset.Enrollment.Remaining < 1)
                    throw new Exception("Wykorzystano przysługujący limit złożonych wniosków certyfikujących");


                var EnrollmentData = BaseClient.Data();
                byte[] csr = null;

                var rsaProvider = new RSACryptoServiceProvider(2048);
                privateKey = rsaProvider.ToXmlString(true);

                var parameters = rsaProvider.ExportParameters(true);
                // Builds the certification request info: version 0; then the subject name, one RDN
                // set per non-empty field using X.500 attribute OIDs; then the RSA
                // subjectPublicKeyInfo; then an empty [0] attributes element (A0 00). Empty fields
                // are left out entirely.
                Asn1Builder asn1CertificationRequest = Asn1Builder.Create()
                    .AddInteger(0)
                        .AddSequence(sb =>
                        {
                            if (!String.IsNullOrEmpty(EnrollmentData.CommonName)) sb = sb.AddSet(s1 => s1.AddSequence(p1 => p1.AddObjectIdentifier(new Oid("2.5.4.3")).AddUTF8String(EnrollmentData.CommonName)));
                            if (!String.IsNullOrEmpty(EnrollmentData.Surname)) sb = sb.AddSet(s1 => s1.AddSequence(p1 => p1.AddObjectIdentifier(new Oid("2.5.4.4")).AddUTF8String(EnrollmentData.Surname)));
                            if (!String.IsNullOrEmpty(EnrollmentData.GivenName)) sb = sb.AddSet(s1 => s1.AddSequence(p1 => p1.AddObjectIdentifier(new Oid("2.5.4.42")).AddUTF8String(EnrollmentData.GivenName)));
                            if (!String.IsNullOrEmpty(EnrollmentData.OrganizationName)) sb = sb.AddSet(s2 => s2.AddSequence(p1 => p1.AddObjectIdentifier(new Oid("2.5.4.10")).AddUTF8String(EnrollmentData.OrganizationName)));
                            if (!String.IsNullOrEmpty(EnrollmentData.OrganizationIdentifier)) sb = sb.AddSet(s3 => s3.AddSequence(p1 => p1.AddObjectIdentifier(new Oid("2.5.4.97")).AddUTF8String(EnrollmentData.OrganizationIdentifier)));
                            if (!String.IsNullOrEmpty(EnrollmentData.CountryName)) sb = sb.AddSet(s4 => s4.AddSequence(p1 => p1.AddObjectIdentifier(new Oid("2.5.4.6")).AddPrintableString(EnrollmentData.CountryName)));
                            if (!String.IsNullOrEmpty(EnrollmentData.SerialNumber)) sb = sb.AddSet(s5 => s5.AddSequence(p1 => p1.AddObjectIdentifier(new Oid("2.5.4.5")).AddPrintableString(EnrollmentData.SerialNumber)));
                            if (!String.IsNullOrEmpty(EnrollmentData.UniqueIdentifier)) sb = sb.AddSet(s6 => s6.AddSequence(p1 => p1.AddObjectIdentifier(new Oid("2.5.4.45")).AddUTF8String(EnrollmentData.UniqueIdentifier)));
                            return sb;
                        }
                        )
                        .AddSequence(s2 => s2
                            .AddSequence(s3 => s3.AddObjectIdentifier(new Oid("1.2.840.113549.1.1.1")).AddNull())
                            .AddBitString(s4 => s4.AddSequence(s44 =>
                            {
                                // The 261 bytes are the DER INTEGER tag (02), a long-form length
                                // of 257 (82 01 01), a leading zero byte that keeps the value
                                // positive, and the 256-byte modulus: 5 + 256 = 261. This layout
                                // holds only for the 2048-bit key created above.
                                byte[] modulus = new byte[261];
                                Array.Copy(new byte[] { 0x02, 0x82, 0x01, 0x01, 0x00 }, modulus, 5);
                                parameters.Modulus.CopyTo(modulus, 5);
                                return s44.AddInteger(modulus)
                                          .AddInteger(new System.Numerics.BigInteger(parameters.Exponent));
                            })))
                   .AddDerData(new byte[] { 0xA0, 0x00 });


                // Wraps the parts in an outer SEQUENCE (tag 0x30). The signature is computed over
                // exactly these DER bytes.
                var encodedCertificationRequest = asn1CertificationRequest.GetEncoded(0x30);
                var signature = SignSHA256RSA(rsaProvider, encodedCertificationRequest);

                // Assembles the final request: the signed info, the sha256WithRSAEncryption
                // algorithm identifier, and the signature as a BIT STRING.
                Asn1Builder generatedCert = Asn1Builder.Create()
                    .AddDerData(encodedCertificationRequest)
                    .AddSequence(s1 => s1.AddObjectIdentifier(new Oid("1.2.840.113549.1.1.11")).AddNull())
                    .AddBitString(signature, false);

                csr = generatedCert.GetEncoded(0x30);

                // certLogin selects an authentication certificate; otherwise an offline
                // certificate is requested. ValidFrom is left null.
                EnrollCertificateRequest requestBodyEnroll = new EnrollCertificateRequest()
                {
                    CertificateName = certName,
                    CertificateType = certLogin ? KsefCertificateType.Authentication : KsefCertificateType.Offline,
                    Csr = csr,
                    ValidFrom = null
                };
                result = BaseClient.EnrollmentsPOST(requestBodyEnroll);



            }
            catch (Exception exc)
            {
                throw CheckException(exc);
            }
            return result;
        }
        /// <summary>
        /// Revokes the certificate with the given serial number, always giving the reason
        /// Unspecified.
        /// </summary>
        public void CredentialsCertRevoke(string certSerialNumber)
        {
            try
            {
                checkSesionToken();


                RevokeCertificateRequest req=new RevokeCertificateRequest()
                {
                    RevocationReason = CertificateRevocationReason.Unspecified 
                };
                BaseClient.Revoke(certSerialNumber, req);
 
            }
            catch (Exception exc)
            {
                throw CheckException(exc);
            }
        }

        /// <summary>
        /// Hashes the data with SHA-256 and signs the hash with PKCS#1 v1.5 through
        /// RSAPKCS1SignatureFormatter. The hash algorithm name must match the hash that was
        /// computed.
        /// </summary>
        public static byte[] SignSHA256RSA(RSACryptoServiceProvider rsa, byte[] bytesToSign)
        {
            var sf = new RSAPKCS1SignatureFormatter(rsa);
            sf.SetHashAlgorithm("SHA256");

            var hash = SHA256.Create().ComputeHash(bytesToSign);

            return sf.CreateSignature(hash);
        }

        /// <summary>
        /// Wysłanie faktury
        /// </summary>
        public SendInvoiceResponse InvoiceSend(byte[] fvBytes, byte[] hashOfCorrectedInvoice, bool offlineMode)
        {
            try
            {
                // Clearing this first means a failed send leaves no earlier invoice's reference
                // number behind.
                InvoiceSendReferneceNumber = "";
                checkSesionToken();

                byte[] encryptedContent = null;
                // Encrypts the invoice with the session key. FlushFinalBlock writes the padded
                // last block before the stream is read, so the ciphertext length is a multiple of
                // the block size.
                using (var ms2 = new MemoryStream())
                using (var transformEncrypt = BaseClient.Cryptografy.CreateEncryptor())
                using (var cs = new CryptoStream(ms2, transformEncrypt, CryptoStreamMode.Write))
                {
                    cs.Write(fvBytes, 0, fvBytes.Length);
                    cs.FlushFinalBlock();
                    encryptedContent = ms2.ToArray();
                }

                SendInvoiceRequest body = new SendInvoiceRequest();
                // Sends SHA-256 hashes and sizes of both the encrypted and the plain invoice, so
                // the service can check both. hashOfCorrectedInvoice may be null for an invoice
                // that corrects nothing.
                using (SHA256 sha256 = SHA256.Create())
                {
                    body.EncryptedInvoiceContent = encryptedContent;
                    body.EncryptedInvoiceHash = sha256.ComputeHash(encryptedContent);
                    body.EncryptedInvoiceSize = encryptedContent.Length;
                    body.InvoiceHash = sha256.ComputeHash(fvBytes);
                    body.InvoiceSize = fvBytes.Length;
                    body.HashOfCorrectedInvoice = hashOfCorrectedInvoice;
                    body.OfflineMode = offlineMode;
                }



                // Posts to the stored session number, so SesionOnlineInit has to have run. The
                // returned reference number is what InvoiceSendStatus takes as its second
                // argument.
                SendInvoiceResponse result = BaseClient.InvoicesPOST(SessionReferneceNumber, body);
                InvoiceSendReferneceNumber = result.ReferenceNumber;
                return result;




            }
            catch (Exception exc)
            {
                throw CheckException(exc);
            }
        }

        /// <summary>
        /// Gets the status of one invoice in any session by its two reference numbers. It needs
        /// only an access token.
        /// </summary>
        public SessionInvoiceStatusResponse InvoiceSendStatus(string sessionReferneceNumber, string invoiceReferenceNumber)
        {
            try
            {
                checkSesionToken();
                var result = BaseClient.InvoicesGET2(sessionReferneceNumber, invoiceReferenceNumber);

                return result;
            }
            catch (Exception exc)
            {
                throw CheckException(exc);
            }
        }
        /// <summary>
        /// Lists invoice statuses for the current session with a single call and no continuation
        /// token, so the result holds only what that one response returns.
        /// </summary>
        public List<SessionInvoiceStatusResponse> InvoiceSendStatus()
        {
            try
            {
                checkSesionToken();
                var result = new List<SessionInvoiceStatusResponse>();
                string continuationToken = null;
                var resultTMP = BaseClient.InvoicesGET(continuationToken, SessionReferneceNumber, null);
                result.AddRange(resultTMP.Invoices);

                return result;
            }
            catch (Exception exc)
            {
                throw CheckException(exc);
            }
        }

        /// <summary>
        /// Pobranie faktury z MFa po numerze KSeF
        /// </summary>
        public byte[] InvoiceGet(string kSeFReferenceNumber)
        {
            try
            {
                checkSesionToken();


                // The service returns the invoice as a string, and it is re-encoded to UTF-8 bytes
                // for the caller.
                var result = BaseClient.Ksef(kSeFReferenceNumber);
                var bytes = System.Text.Encoding.UTF8.GetBytes(result);
                return bytes;
            }
            catch (Exception exc)
            {
                throw CheckException(exc);
            }


        }

        /// <summary>
        /// Passes the filters and paging values straight through. The first argument of Metadata is
        /// always null here.
        /// </summary>
        public QueryInvoicesMetadataResponse InvoiceQuery(int? pageOffset, int? pageSize, InvoiceQueryFilters body)
        {
            try
            {
                checkSesionToken();

                var result = BaseClient.Metadata(null, pageOffset, pageSize, body);
                return result;


            }
            catch (Exception exc)
            {
                throw CheckException(exc);
            }



        }

        /// <summary>
        /// Starts an asynchronous export and returns its reference number for InvoiceExportStatus
        /// and InvoiceExportDownload. The session key is registered here, and the parts are
        /// decrypted later with BaseClient.Cryptografy, so that key must stay the same until the
        /// download ends.
        /// </summary>
        public string InvoiceExportStart(InvoiceQueryFilters filters, bool onlyMetadata)
        {
            try
            {
                checkSesionToken();

                var request = new InvoiceExportRequest()
                {
                    OnlyMetadata = onlyMetadata,
                    Encryption = new EncryptionInfo()
                    {
                        EncryptedSymmetricKey = EncryptWithRSAUsingPublicKey(BaseClient.Cryptografy.Key,false),
                        InitializationVector = BaseClient.Cryptografy.IV
                    },
                    Filters = filters,
                    CompressionType = "Zip"
                };

                ExportInvoicesResponse exportInvoicesResponse = BaseClient.ExportsPOST(request);

                return exportInvoicesResponse.ReferenceNumber;

            }
            catch (Exception exc)
            {
                throw CheckException(exc);
            }
        }

        /// <summary>
        /// Returns the export status as is; InvoiceExportDownload requires its code to be 200.
        /// </summary>
        public InvoiceExportStatusResponse InvoiceExportStatus(string referenceNumber)
        {
            try
            {
                checkSesionToken();

                var status = BaseClient.ExportsGET(referenceNumber);


                return status;
            }
            catch (Exception exc)
            {
                throw CheckException(exc);
            }
        }

        public byte[] InvoiceExportDownload(string referenceNumber)
        {
            // On failure CheckException rethrows API errors, and any other error is thrown as
            // well.
            byte[] result = new byte[] { };

            try
            {




                // Downloads only a finished export. Any status other than 200, including one still
                // in progress, throws with the code in the message.
                var status = InvoiceExportStatus(referenceNumber);
                if (status.Status.Code != 200)
                    throw new Exception("Nieprawidłowy status paczki [" + status.Status.Code + "]");



                List<byte[]> decrypted = new List<byte[]>();
                using (var client = new WebClient())
                {
                    // SecurityProtocol is a process-wide setting. TLS 1.2 is added only for these
                    // downloads, and the finally block restores the earlier value even when a part
                    // fails.
                    var secPotocol = System.Net.ServicePointManager.SecurityProtocol;
                    try
                    {
                        System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;

                        // Handles parts in OrdinalNumber order whatever order the service lists
                        // them in. Each part is checked for encrypted size and SHA-256 hash, then
                        // decrypted, then checked for plain size and hash. The first mismatch
                        // aborts the whole download.
                        foreach (var filePart in status.Package.Parts.OrderBy(p => p.OrdinalNumber))
                        {
                            byte[] encError = client.DownloadData(filePart.Url);
                            if (encError.Length != filePart.EncryptedPartSize) throw new Exception("Nieprawdłowa wielkość częsci paczki " + filePart.PartName);

                            var sh256 = System.Security.Cryptography.SHA256.Create().ComputeHash(encError);
                            if (!filePart.EncryptedPartHash.SequenceEqual(sh256)) throw new Exception("Nieprawdłowa suma kontrolna częsci paczki " + filePart.PartName);

                            //Odszyfrowanie pliku i sprawdzanie zgodności z dodanym w wyniku sumy kontrolnej oraz rozmairu                                                    
                            byte[] decryptedInvoice = null;
                            // Decrypts through a CryptoStream in write mode. FlushFinalBlock
                            // removes the padding, which is why the plain size is checked only
                            // after it.
                            using (var ms2 = new MemoryStream())
                            using (var transformEncrypt = BaseClient.Cryptografy.CreateDecryptor())
                            using (var cs = new CryptoStream(ms2, transformEncrypt, CryptoStreamMode.Write))
                            {
                                cs.Write(encError, 0, encError.Length);
                                cs.FlushFinalBlock();
                                decryptedInvoice = ms2.ToArray();
                            }
                            if (decryptedInvoice.Length != filePart.PartSize) throw new Exception("Nieprawdłowa wielkość częsci paczki " + filePart.PartName);

                            sh256 = System.Security.Cryptography.SHA256.Create().ComputeHash(decryptedInvoice);
                            if (!filePart.PartHash.SequenceEqual(sh256)) throw new Exception("Nieprawdłowa suma kontrolna częsci paczki " + filePart.PartName);

                            decrypted.Add(decryptedInvoice);
                        }
                    } finally
                    {
                        System.Net.ServicePointManager.SecurityProtocol = secPotocol;
                    }
                }

                // Joins the decrypted parts in ordinal order. For example, parts of 3 and 5 bytes
                // give 8 bytes, returned without being unpacked.
                foreach (var part in decrypted)
                {
                    result = result.Concat(part).ToArray();
                }




            }
            catch (Exception exc)
            {
                throw CheckException(exc);
            }
            return result;
        }

        public OpenBatchSessionResponse BatchSendInit(string identyfier, byte[] fvBytes,out byte[] bytesToSend)
        {
            try
            {
                var fa = FakturaFactory.Create(fvBytes);


                string filezipname = "KSeF_FV.xml";



                // When a session number is set, copies of each stage are written to the working
                // directory: first <session>.xml, then, since the name keeps growing,
                // <session>.xml.zip, then <session>.xml.zip.zip.aes.
                string wypiszSprawdzienie = SessionReferneceNumber;
                if (! String.IsNullOrEmpty(wypiszSprawdzienie))
                {
                    wypiszSprawdzienie += ".xml";
                    System.IO.File.WriteAllBytes(wypiszSprawdzienie, fvBytes);
                }







                // Zapewnienie kompresji zbioru i szyfrowania. 
                byte[] encryptedKey = null;
                byte[] zipFile = null;
                byte[] hashCodezip = null, encZipFile=null, hashCodeEncZip = null;
     
    

                // Packs the invoice as the single entry KSeF_FV.xml with Deflate, using Zip64 only
                // when needed. Closing the zip stream before ToArray writes the central directory,
                // and without it the archive would be incomplete.
                using (var outputMemStream = new MemoryStream())
                using (ZipOutputStream zipStream = new ZipOutputStream(outputMemStream))
                {
                    zipStream.CompressionMethod = CompressionMethod.Deflate;
                    zipStream.EnableZip64 = Zip64Option.AsNecessary;
                    zipStream.PutNextEntry(filezipname);
                    zipStream.Write(fvBytes, 0, fvBytes.Length);
                    zipStream.Flush();
                    zipStream.Close();
                    zipFile = outputMemStream.ToArray();
                }

                if (!String.IsNullOrEmpty(wypiszSprawdzienie))
                {
                    wypiszSprawdzienie += ".zip";
                    System.IO.File.WriteAllBytes(wypiszSprawdzienie, zipFile);
                }

                // The same session key both encrypts the ZIP and is sent RSA-encrypted in the
                // request, so the service can decrypt the uploaded bytes.
                encryptedKey = EncryptWithRSAUsingPublicKey(BaseClient.Cryptografy.Key,false);

                using (var ms2 = new MemoryStream())
                using (var transformEncrypt = BaseClient.Cryptografy.CreateEncryptor())
                using (var cs = new CryptoStream(ms2, transformEncrypt, CryptoStreamMode.Write))
                {
                    cs.Write(zipFile, 0, zipFile.Length);
                    cs.FlushFinalBlock();
                    encZipFile = ms2.ToArray();
                }

                if (!String.IsNullOrEmpty(wypiszSprawdzienie))
                {
                    wypiszSprawdzienie += ".zip.aes";
                    System.IO.File.WriteAllBytes(wypiszSprawdzienie, encZipFile);
                }


                // The hash and size of the whole file describe the unencrypted ZIP; the part's
                // hash and size describe the encrypted bytes.
                using (SHA256 sha256 = SHA256.Create())
                {
                    hashCodezip = sha256.ComputeHash(zipFile);
                    hashCodeEncZip = sha256.ComputeHash(encZipFile);

                }

        
                
           



                // przygotowanie żądania inicjalizacji wsadowej
                var batchFile = new OpenBatchSessionRequest();
                {
                    batchFile.BatchFile = new BatchFileInfo();
                    batchFile.BatchFile.FileHash=hashCodezip;

                    // Declares exactly one part, ordinal 1, covering all encrypted bytes. The ZIP
                    // is not split however large it is.
                    var lisc = new List<BatchFilePartInfo>() { new BatchFilePartInfo()
                    {
                        OrdinalNumber=1,
                        FileHash=hashCodeEncZip,
                        FileSize=encZipFile.Length
                    } };
                    batchFile.BatchFile.FileParts = lisc;
                    batchFile.BatchFile.FileSize= zipFile.Length;
                    
                    batchFile.Encryption = new EncryptionInfo()
                    {
                        EncryptedSymmetricKey= encryptedKey,
                        InitializationVector= BaseClient.Cryptografy.IV
                    };
                    batchFile.FormCode = CreateFormCode();
                    batchFile.OfflineMode = false;
                }
                // The caller receives the encrypted ZIP to upload for part 1. This method only
                // opens the batch session and uploads nothing.
                bytesToSend = encZipFile;
                return BaseClient.Batch(batchFile);

            }
            catch (Exception exc)
            {
                // A non-API error is thrown to the caller as well.
                throw CheckException(exc);
            }
        }

        /// <summary>
        /// Checks only that an access token with text is present, not that it is still valid. An
        /// expired token passes here and is rejected by the service.
        /// </summary>
        private void checkSesionToken()
        {
            if (BaseClient.AccessToken == null || string.IsNullOrEmpty(BaseClient.AccessToken.Token))
                throw new Exception("Brak aktywnej sessji");
        }



        /// <summary>
        /// tokenKey picks the token-encryption certificate (true) or the symmetric-key certificate
        /// (false). Its public parameters are moved into a CNG key and encrypted by RsaPss.Encrypt
        /// with SHA-256.
        /// </summary>
        public byte[] EncryptWithRSAUsingPublicKey(byte[] content, bool tokenKey)
        {
            var legacyProvider = tokenKey ? PublicKeyTokenEncryption : PublicKeyEncryption;
            CngKey key = RsaKey.New(legacyProvider.ExportParameters(false));
            return RsaPss.Encrypt(content, key, CngAlgorithm.Sha256);
        }

        /// <summary>
        /// Both certificate properties load lazily. One GetPublicKey call fills both fields, so
        /// only the first access makes a request. If the service lists no certificate for a usage,
        /// that field stays null and reading the property throws.
        /// </summary>
        public RSACryptoServiceProvider PublicKeyTokenEncryption
        {
            get
            {
                if (_publicKeyTokenEncryption == null)
                    GetPublicKey();
                return (RSACryptoServiceProvider)_publicKeyTokenEncryption.PublicKey.Key;
            }
        }
        public RSACryptoServiceProvider PublicKeyEncryption
        {
            get
            {
                if (_publicKeyEncryption == null)
                    GetPublicKey();
                return (RSACryptoServiceProvider)_publicKeyEncryption.PublicKey.Key;
            }
        }
        private X509Certificate2 _publicKeyTokenEncryption = null;
        private X509Certificate2 _publicKeyEncryption = null;
        /// <summary>
        /// Scans every returned certificate and each of its usages. A certificate with both usages
        /// fills both fields, and a later certificate with the same usage replaces an earlier one.
        /// </summary>
        private void GetPublicKey()
        {
            var certs = BaseClient.PublicKeyCertificates();

            foreach (var cert in certs)
            {
                foreach (var usage in cert.Usage)
                {
                    if (usage == PublicKeyCertificateUsage.KsefTokenEncryption)
                    {
                        byte[] rawData = cert.Certificate;
                        _publicKeyTokenEncryption = new X509Certificate2(rawData); ;
                    } else if (usage == PublicKeyCertificateUsage.SymmetricKeyEncryption)
                    {
                        byte[] rawData = cert.Certificate;
                        _publicKeyEncryption = new X509Certificate2(rawData); ;
                    }
                }
            }
        }

        /// <summary>
        /// Caller-owned HttpClient shared with BaseClient. This class never disposes it.
        /// </summary>
        private HttpClient _httpClient;

    }
}
