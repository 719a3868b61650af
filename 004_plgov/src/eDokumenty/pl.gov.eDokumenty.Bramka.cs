/*
 * Client for an HTTP document gateway. It builds endpoint addresses from a test or production
 * base, or from the configured Adres override. It posts an XML upload-initialisation request, PUTs
 * encrypted bytes to blob storage with headers of the type InitUploadResponse carries, posts a
 * JSON finish request, and queries status by reference number. Each gateway call adds TLS 1.2 to
 * the process-wide ServicePointManager settings and restores them in finally. Status, FinishUpload
 * and InitUploadSigned also read the reply body even for HTTP error statuses, log it, parse it and
 * store it in LastResponse and LastResponseStatusCode before rethrowing any failure. EncryptAes
 * and GetMFCert are standalone helpers for AES encryption and for loading an embedded
 * certificate's RSA public key.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Linq;
using Microsoft.WindowsAzure.StorageClient.Protocol;
using Microsoft.WindowsAzure.StorageClient;

namespace pl.gov.eDokumenty
{
    public class Bramka
    {
        /// <summary>
        /// Names of the embedded manifest resources holding the gateway certificate. GetMFCert
        /// picks the TEST one when _test is set and the other one otherwise.
        /// </summary>
        const string BRAMKA_RSAKEY_RESOURCE = "pl.gov.eDokumenty.PRODUKCJA-3802d1e094e5d51c35e745f9a559eb5d.pem";
        const string BRAMKA_RSAKEY_TEST_RESOURCE = "pl.gov.eDokumenty.TEST-23090b332d381c2e5d84ea33e8fce7e7.pem";

        /// <summary>
        /// Base addresses for test and production. The constructor picks one, and ComputeUri
        /// appends "/" plus a method segment.
        /// </summary>
        public const string BRAMKA_URI = "https://e-dokumenty.mf.gov.pl/api/Storage"; //+ methodUrl
        public const string BRAMKA_URI_TEST = "https://test-e-dokumenty.mf.gov.pl/api/Storage"; //+ methodUrl

        /// <summary>
        /// Method path segments appended by ComputeUri. For example, STATUS_URI yields
        /// {BaseUri}/Status.
        /// </summary>
        const string STATUS_URI = "Status";
        const string FINISHUPLOAD_URI = "FinishUpload";
        const string INITUPLOADSIGNED_URI = "InitUploadSigned";
        /// <summary>
        /// 60 * 1024 * 1024 = 62,914,560 bytes, exposed through MaxFileLenght. Nothing in this
        /// class compares a length against it.
        /// </summary>
        const int MAX_FILE_LENGHT = 60 * 1024 * 1024;

        public bool TrybTest { get { return _test; } }
        /// <summary>
        /// The constructor always overwrites the true initializer. The flag also selects the
        /// certificate resource in GetMFCert and gates the signature-validation query flag in
        /// InitUploadSigned.
        /// </summary>
        bool _test = true;

        /// <summary>
        /// Fixed in the constructor. Every gateway request URI is built from it by ComputeUri,
        /// while PutBlob instead takes its whole url from the caller.
        /// </summary>
        public string BaseUri { get; private set; }

        /// <summary>
        /// Adres bramki z ustawień aplikacji; pusty oznacza adres produkcyjny albo testowy MF
        /// </summary>
        public static string Adres = System.Configuration.ConfigurationManager.AppSettings["pl.gov.eDokumenty.Adres"];

        /// <summary>
        /// Picks the test or production base address, then lets a non-empty Adres replace it. The
        /// override changes only the address, so TrybTest, the certificate choice and the query
        /// flag still follow the test argument.
        /// </summary>
        public Bramka(bool test)
        {
            this._test = test;
            if (_test)
                BaseUri = BRAMKA_URI_TEST;
            else
                BaseUri = BRAMKA_URI;
            if (!String.IsNullOrEmpty(Adres))
                BaseUri = Adres;
        }

        /// <summary>
        /// Sends a GET to {BaseUri}/Status/{referenceNumber}, with the number concatenated as
        /// given. Returns the parsed reply, or throws after recording the reply when the server
        /// answers with an error status.
        /// </summary>
        public StatusResponse Status(string referenceNumber)
        {
            removeCerificatValidation();
            StatusResponse retval = null;

            //https://stackoverflow.com/questions/10267086/the-underlying-connection-was-closed-could-not-establish-a-secure-channel-on-h
            SecurityProtocolType savedSecurityProtocol = ServicePointManager.SecurityProtocol;
            try
            {                
                // ServicePointManager settings are process-wide, so the saved value is put back in
                // finally whether the call succeeds or throws. The |= keeps the protocols already
                // enabled and adds TLS 1.2.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                

                // Cleared first so that, if no HTTP reply arrives, LastResponseStatusCode stays 0.
                // IsCerrtInstalled relies on that 0 to mean no reply.
                LastResponseStatusCode = 0;
                LastResponse = null;

                WebRequest request = WebRequest.Create(ComputeUri(STATUS_URI) + "/" + referenceNumber);

                HttpWebResponse response = null;
                Exception webex = null;
                try
                {
                    response = request.GetResponse() as HttpWebResponse;
                }
                catch (Exception ex)
                {
                    // For an HTTP error status such as 404 or 500, GetResponse throws a
                    // WebException that still carries the response, so its body is recovered here.
                    // Other failures leave response null.
                    webex = ex;
                    if (ex is WebException)
                        response = (ex as WebException).Response as HttpWebResponse;
                }

                // Resets the process-wide certificate validation callback to the default once the
                // call has returned or failed.
                ServicePointManager.ServerCertificateValidationCallback = null;

                if (response != null)
                {
                    LastResponseStatusCode = response.StatusCode;
                    // The body stream can be read only once, so the text is kept in LastResponse
                    // and that same text is logged and parsed. If parsing an error body throws,
                    // that exception is the one that leaves the method.
                    LastResponse = getResponseText(response);
                    logResponse(STATUS_URI, LastResponse);
                    retval = StatusResponse.Parse(LastResponse);
                }
               

                // The original failure is rethrown only after LastResponse and
                // LastResponseStatusCode are set, so a caller's catch block can inspect the
                // server's reply.
                if (webex != null)
                {
                    throw webex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServicePointManager.SecurityProtocol = savedSecurityProtocol;
            }

            return retval;
        }

        /// <summary>
        /// Posts the request as JSON to {BaseUri}/FinishUpload and returns the parsed reply. It
        /// follows the same reply-recording and rethrow path as Status.
        /// </summary>
        public FinishUploadResponse FinishUpload(FinishUploadRequest request)
        {
            removeCerificatValidation();
            FinishUploadResponse retval = null;
            //https://stackoverflow.com/questions/10267086/the-underlying-connection-was-closed-could-not-establish-a-secure-channel-on-h
            SecurityProtocolType savedSecurityProtocol = ServicePointManager.SecurityProtocol;
            try
            {
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

                LastResponseStatusCode = 0;
                LastResponse = null;

                WebRequest request2 = WebRequest.Create(ComputeUri(FINISHUPLOAD_URI));
                request2.ContentType = "application/json";
                request2.Method = "POST";

                // Disposing the writer closes the request stream before GetResponse is called. The
                // JSON text comes from FinishUploadRequest.ToString.
                using (var streamWriter = new StreamWriter(request2.GetRequestStream()))
                {
                    streamWriter.Write(request.ToString());
                }

                HttpWebResponse response = null;
                Exception webex = null;
                try
                {
                    response = request2.GetResponse() as HttpWebResponse;
                }
                catch (Exception ex)
                {
                    webex = ex;
                    if (ex is WebException)
                        response = (ex as WebException).Response as HttpWebResponse;
                }

                ServicePointManager.ServerCertificateValidationCallback = null;

                if (response != null)
                {
                    LastResponseStatusCode = response.StatusCode;
                    LastResponse = getResponseText(response);
                    logResponse(FINISHUPLOAD_URI, LastResponse);
                    retval = FinishUploadResponse.Parse(LastResponse);
                }
               
                if (webex != null)
                    throw webex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ServicePointManager.SecurityProtocol = savedSecurityProtocol;
            }
            return retval;
        }

        /*Send*/
        public string PutBlob(byte[] file_content_encrypted, string url, int timeoutInSec, pl.gov.eDokumenty.InitUploadResponse.HeaderType[] headerList)
        {
            // Uploads the already encrypted bytes as one block blob with a PUT to the given url
            // and returns the reply body text. Unlike the gateway calls, it does not touch
            // LastResponse or LastResponseStatusCode.
            string retval = null;
            //https://stackoverflow.com/questions/10267086/the-underlying-connection-was-closed-could-not-establish-a-secure-channel-on-h
            SecurityProtocolType savedSecurityProtocol = ServicePointManager.SecurityProtocol;
            try
            {
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

                BlobProperties properties = new BlobProperties();
                properties.ContentType = "text/xml";

                //https://stackoverflow.com/questions/29645036/how-to-generate-the-upload-path-for-an-azure-blob
                Uri uri = new Uri(url);

                // BlobRequest.Put builds a block-blob PUT whose content length equals the
                // encrypted array length, with text/xml content type and the given timeout in
                // seconds.
                HttpWebRequest request = BlobRequest.Put(uri, timeoutInSec, properties, BlobType.BlockBlob, "", file_content_encrypted.Length);

                // An existing key is replaced with Set rather than given a second value. A null
                // headerList throws NullReferenceException here.
                foreach (var header in headerList)
                    if (request.Headers.AllKeys.Contains(header.Key))
                        request.Headers.Set(header.Key, header.Value);
                    else
                        request.Headers.Add(header.Key, header.Value);

                // Set after the loop, so this version overrides any x-ms-version value in
                // headerList.
                request.Headers.Set("x-ms-version", "2015-02-21");
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(file_content_encrypted, 0, file_content_encrypted.Length);
                }
                WebResponse response = request.GetResponse();
                if (response != null)
                {
                    retval = getResponseText(response);
                    logResponse("/PutBlob", retval);
                }
                else
                    throw new Exception("Brak odpowiedzi");
            }
            catch (Exception ex)
            {                
                // The error body is read with throwException false, so a missing stream logs the
                // placeholder text instead of throwing inside the catch. The original exception is
                // then rethrown.
                if (ex is WebException && (ex as WebException).Response != null)
                    logResponse("/PutBlob", getResponseText((ex as WebException).Response, false));
                throw ex;
            }
            finally
            {
                ServicePointManager.SecurityProtocol = savedSecurityProtocol;
            }
            return retval;
        }

        /// <summary>
        /// Posts the caller's XML string to {BaseUri}/InitUploadSigned and returns the parsed
        /// reply, which holds the reference number and blob names.
        /// </summary>
        public InitUploadResponse InitUploadSigned(string request)
        {
            removeCerificatValidation();
            InitUploadResponse retval = null;

            SecurityProtocolType savedSecurityProtocol = ServicePointManager.SecurityProtocol;
            try
            {
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

                LastResponseStatusCode = 0;
                LastResponse = null;
                // The query flag is added only when EnableValidateQualifiedSignature is set and
                // the instance is in test mode. In production it is never sent.
                WebRequest request2 = WebRequest.Create(ComputeUri(INITUPLOADSIGNED_URI) + (EnableValidateQualifiedSignature && _test ? "?enableValidateQualifiedSignature=true" : ""));
                request2.ContentType = "application/xml";
                request2.Method = "POST";

                using (var streamWriter = new StreamWriter(request2.GetRequestStream()))
                {
                    streamWriter.Write(request);
                }

                HttpWebResponse response = null;
                Exception webex = null;
                try
                {
                    response = request2.GetResponse() as HttpWebResponse;
                }
                catch (Exception ex)
                {
                    webex = ex;
                    if (ex is WebException)
                        response = (ex as WebException).Response as HttpWebResponse;
                }

                ServicePointManager.ServerCertificateValidationCallback = null;

                if (response != null)
                {
                    LastResponseStatusCode = response.StatusCode;
                    LastResponse = getResponseText(response);
                    logResponse(INITUPLOADSIGNED_URI, LastResponse);
                    retval = InitUploadResponse.Parse(LastResponse);
                }
                
                if (webex != null)
                    throw webex;
            }
            catch (Exception ex)
            {
                // Every failure, parse errors included, is wrapped with the method tag appended,
                // and the original is kept as InnerException. When the parsed reply has a Message,
                // the text uses Code and Message instead of the original message: Code "400" and
                // Message "Bad form" give "400 Bad form", a new line, then "Metoda:
                // InitUploadSigned".
                if (retval != null && !String.IsNullOrEmpty(retval.Message))
                    throw new Exception(retval.Code + " " + retval.Message + Environment.NewLine + "Metoda: InitUploadSigned", ex);
                else
                    throw new Exception(ex.Message + Environment.NewLine + "Metoda: InitUploadSigned", ex);
            }
            finally
            {
                ServicePointManager.SecurityProtocol = savedSecurityProtocol;
            }
            return retval;
        }

        /// <summary>
        /// Uses RijndaelManaged defaults: 128-bit blocks, CBC and PKCS7 padding. Output is the
        /// input rounded up to the next multiple of 16 with at least one padding byte, so 100 bytes
        /// give 112 and 32 give 48. A key not of 16, 24 or 32 bytes, or an IV not of 16, raises
        /// CryptographicException, which is printed to the console and turned into a null return.
        /// </summary>
        public byte[] EncryptAes(byte[] file, byte[] key, byte[] iv)
        {
            try
            {
                using (RijndaelManaged rijAlg = new RijndaelManaged())
                {
                    rijAlg.Key = key;
                    rijAlg.IV = iv;

                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (ICryptoTransform encryptor = rijAlg.CreateEncryptor())
                        {
                            using (CryptoStream csEncrypt = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                            {
                                csEncrypt.Write(file, 0, file.Length);
                                // FlushFinalBlock writes the padded last block, so it must run
                                // before the MemoryStream is read or that block is missing.
                                csEncrypt.FlushFinalBlock();

                                return ms.ToArray();
                            }
                        }
                    }
                }
            }
            catch (CryptographicException e)
            {
                Console.WriteLine(e.Message);
            }
            return null;
        }

        public int MaxFileLenght
        {
            get
            {
                return MAX_FILE_LENGHT;
            }
        }

        /// <summary>
        /// File that logResponse appends to. Null or empty turns logging off.
        /// </summary>
        public string LogFileName
        {
            get;
            set;
        }

        /// <summary>
        /// 0 means the last gateway call got no HTTP reply. 0 is not a defined HttpStatusCode.
        /// </summary>
        public HttpStatusCode LastResponseStatusCode
        {
            get;
            private set;
        }

        public string LastResponse
        {
            get;
            private set;
        }

        /// <summary>
        /// Joins BaseUri, "/" and the segment. A BaseUri from Adres that is not an absolute URI
        /// makes the Uri constructor throw UriFormatException.
        /// </summary>
        private Uri ComputeUri(string methodUrl)
        {
            return new Uri(BaseUri + "/" + methodUrl);
        }

        /// <summary>
        /// Loads the resource matching the test flag and reads it into a buffer sized by
        /// stream.Length. It builds an X509Certificate2 from those bytes and returns its public key
        /// cast to RSACryptoServiceProvider. A missing resource gives a null stream, which the
        /// StreamReader constructor rejects with ArgumentNullException, and a non-RSA key fails the
        /// cast.
        /// </summary>
        public System.Security.Cryptography.RSACryptoServiceProvider GetMFCert()
        {
            Stream stream = null;
            if (_test)
                stream = Assembly.GetAssembly(this.GetType()).GetManifestResourceStream(BRAMKA_RSAKEY_TEST_RESOURCE);
            else
                stream = Assembly.GetAssembly(this.GetType()).GetManifestResourceStream(BRAMKA_RSAKEY_RESOURCE);

            using (StreamReader rd = new StreamReader(stream))
            {
                byte[] buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);

                var cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(buffer);
                return (RSACryptoServiceProvider)cert.PublicKey.Key;
            }
        }

        /// <summary>
        /// Has effect only in test mode; InitUploadSigned checks both.
        /// </summary>
        public bool EnableValidateQualifiedSignature { get; set; }

        private void removeCerificatValidation()
        {
        }

        /// <summary>
        /// Reads the whole reply body as text and disposes the stream. When there is no stream it
        /// throws, or, with throwException false, returns the literal "Brak odpowiedzi".
        /// </summary>
        private string getResponseText(WebResponse response, bool throwException = true)
        {
            using (Stream stream = response.GetResponseStream())
            {
                if (stream != null)
                {
                    using (var sr = new StreamReader(stream))
                    {
                        return sr.ReadToEnd();
                    }
                }
                else if (throwException)
                    throw new Exception("Brak odpowiedzi");
                else
                    return "Brak odpowiedzi";
            }
        }

        /// <summary>
        /// Appends a new line, the url label, a tab and the reply text. Any file error is
        /// swallowed, so logging cannot fail a request.
        /// </summary>
        private void logResponse(string url, string response_text)
        {
            try
            {
                if (!string.IsNullOrEmpty(LogFileName))
                    File.AppendAllText(LogFileName, Environment.NewLine + url + "\t" + response_text);
            }
            catch { }
        }

        /// <summary>
        /// Sprawdza czy zainstalowane są certyfikety bramki e-dokumenty
        /// </summary>
        public bool IsCerrtInstalled()
        {
            try
            {
                // An exception counts as not installed only when no HTTP reply arrived. Any HTTP
                // reply, error status included, counts as installed.
                var ret = Status("1111111111111111111");
            }
            catch (Exception) { return LastResponseStatusCode != 0; }

            // Reached when Status returned without throwing, that is, after a successful HTTP
            // reply.
            return true;
        }
    }
}
