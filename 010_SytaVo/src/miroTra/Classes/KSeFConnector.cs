/*
 * Holds one shared KSeF service client in static state and builds the background tasks that the
 * user interface runs against it. Init creates the client from a DokKSeFUsr record and stores both
 * that record and the client, so the other methods depend on Init having run first, either
 * directly or through IsInitialized or KSeFClientCheckAutenticated. The task builders cover
 * authentication (stored token, stored certificate and key, a selected certificate, or the NFC
 * option), opening an online session, single and batch invoice sending, status and UPO polling,
 * invoice listing, token and certificate management, and QR link generation. Each JobStart makes
 * blocking KSeF calls, and most JobFinished handlers pass any exception through EncapsuleException
 * before reporting it on the main window. Every HttpClient made through CreateHttpClient logs its
 * requests and responses to the database, stamped with the DokSpr_id and DokZak_id last set
 * through SetDokData.
 */
using pl.gov.Forms;
using pl.gov.ksef;
using pl.gov.ksef.Utils;
using pl.gov.ksef.WebServiceV2;
using SytaVo;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.Forms;
using miroTra.SQL;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace miroTra.Classes
{
    /// <summary>
    /// Static class: all state lives in static members shared by every caller, so a second Init
    /// replaces the client that running tasks use unless they were given their own client.
    /// </summary>
    public class KSeFConnector
    {
        /// <summary>
        /// Number of seconds CreateOpenSessionOnlineTask waits for the session status code to reach
        /// 100 before it terminates the session and gives up.
        /// </summary>
        private const int TIMEOUT_CONNECT = 120;
        /// <summary>
        /// Pause in milliseconds between status polls in the waiting tasks. At 4000 ms, the
        /// 60-second batch UPO wait makes at most about 15 status checks.
        /// </summary>
        public const int REPETITION_TIME = 4000;
        /// <summary>
        /// Safety margin in seconds for token expiry. An access token that expires less than 30
        /// seconds from now is treated as about to expire: a refresh is tried, and if that fails
        /// the token no longer counts as valid.
        /// </summary>
        public const int TOKEN_HISTEISE_SECONDS = 30;
        /// <summary>
        /// Being a const, its value false is compiled directly into any code that reads it.
        /// </summary>
        public const bool SendBatch = false;

        /// <summary>
        /// The single client shared by every task built here. Init replaces it and sets it to null
        /// when it gets no user record; it is closed, but not cleared, when the main window closes.
        /// </summary>
        private static KSeFServiceClient _ksefClient;

        /// <summary>
        /// Carries one certificate request through three tasks in order: CreateCertGenTask fills
        /// Iern and PrivateKey, CreateCertGenWaitTask fills SerialNumber from Iern, and
        /// CreateCertGetTask fills Cert from SerialNumber.
        /// </summary>
        public class CertRequestInfo
        {
            /// <summary>
            /// CreateCertGenTask passes the negation of this flag to CredentialsCertRequest, so
            /// true here means the request is sent with false.
            /// </summary>
            public bool IsCertOffline { get; private set; }

            public string Name { get; private set; }

            public string Iern { get; set; } = "";

            /// <summary>
            /// Holds the private key string returned through the out parameter of
            /// CredentialsCertRequest. It stays empty until CreateCertGenTask succeeds.
            /// </summary>
            public string PrivateKey { get; set; } = "";

            /// <summary>
            /// Set by CreateCertGetTask. If the server returns several certificates, the one
            /// returned last is kept.
            /// </summary>
            public X509Certificate2 Cert { get; set; }

            public string SerialNumber { get; set; } = "";

            /// <summary>
            /// Offline mode and name are fixed at construction. The remaining fields start empty
            /// and are filled by the certificate tasks.
            /// </summary>
            public CertRequestInfo(bool isCertOffline, string name)
            {
                IsCertOffline = isCertOffline;
                Name = name;
            }
        }

        /// <summary>
        /// Informacje z paczki wysłanej na KSeF
        /// </summary>
        public class BatchSendInfo
        {
            /// <summary>
            /// Lista plików do wysłania
            /// </summary>
            public ICollection<PartUploadRequest> PartUploadRequests { get; set; }
            /// <summary>
            /// Tablica bitów wysyłanego pliku
            /// </summary>
            public byte[] FvBytes { get; set; }

            /// <summary>
            /// Tablica bitów wysyłanej faktury korygowanej
            /// </summary>
            public byte[] HashOfCorrectedFv { get; set; }
            /// <summary>
            /// Czy wysyłka odbywała się w trybie offline24
            /// </summary>
            public bool OfflineMode { get; set; }
            /// <summary>
            /// Wysłana tablica bitów
            /// </summary>
            public byte[] SendedBytes { get; set; }
            /// <summary>
            /// Numer referencyjny sesji
            /// </summary>
            public string SessionNumber { get; set; } = "";

            /// <summary>
            /// Set in two places: by the batch wait task from the first UPO page, and by
            /// CreateWaitSendedTask when the invoice status reaches 200.
            /// </summary>
            public Uri UpoDownloadUrl { get; set; }

            /// <summary>
            /// The batch wait task stores the downloaded UPO buffer unchanged. CreateGetUpoTask
            /// stores the UTF-8 bytes of the string returned by the server.
            /// </summary>
            public byte[] UpoBytes { get; set; }

            /// <summary>
            /// Reference number that InvoiceSend returns for one invoice. CreateWaitSendedTask uses
            /// it together with SessionNumber to poll that invoice's status.
            /// </summary>
            public string SessionSendNumber{ get; set; } = "";
            /// <summary>
            /// Nadany numer KSeF
            /// </summary>
            public string KsefNumber { get; set; } = "";
            /// <summary>
            /// Kod systemu wysłania
            /// </summary>
            public string SystemCode { get; set; } = "";
            /// <summary>
            /// Numer schematu
            /// </summary>
            public string SchemaVersion { get; set; } = "";

            /// <summary>
            /// Last status code seen by CreateWaitSendedTask. A code of 200 ends polling with
            /// success, 440 with both original-number extensions ends polling without an error, and
            /// any other code of 400 or above throws.
            /// </summary>
            public int StatusCode { get; set; }


            /// <summary>
            /// Data wysyłania
            /// </summary>
            public DateTime SendedDate { get; set; } = DateTime.Now;
            /// <summary>
            /// Hash faktury wysłanej
            /// </summary>
            public string FvBytesHash { get; set; } = "";
            /// <summary>
            /// Opis statusu potwierdzenia
            /// </summary>
            public string StatusDescription { get; set; } = "";

            /// <summary>
            /// Mode reported back by the server (true when InvoicingMode is Offline). OfflineMode,
            /// by contrast, is the mode requested when sending.
            /// </summary>
            public bool StatusOfflineMode { get; set; }

        }

        /// <summary>
        /// Klasa wykorzystywana do pobierania faktur
        /// </summary>
        public class InvoiceInfo
        {
            public string SubjectType { get; internal set; }

            public string KsefNumber { get; internal set; }

            public string InvoiceNumber { get; internal set; }

            public DateTime IssueDate { get; internal set; }

            public DateTime InvoicingDate { get; internal set; }

            public DateTime AcquisitionDate { get; internal set; }

            public DateTime PermanentStorageDate { get; internal set; }

            public string Seller_Nip { get; internal set; }

            public string Seller_Name { get; internal set; }

            /// <summary>
            /// Only one of Buyer_Nip, Buyer_VatUe, Buyer_Other and Buyer_None gets the identifier
            /// value, chosen by the identifier type. The others are set to an empty string, and all
            /// four are empty when the buyer has no identifier.
            /// </summary>
            public string Buyer_Nip { get; internal set; }

            public string Buyer_VatUe { get; internal set; }

            public string Buyer_Other { get; internal set; }

            public string Buyer_None { get; internal set; }

            public string Buyer_Name { get; internal set; }

            public decimal NetAmount { get; internal set; }

            public decimal GrossAmount { get; internal set; }

            public decimal VatAmount { get; internal set; }

            public string Currency { get; internal set; }

            public string InvoicingMode { get; internal set; }

            public string InvoiceType { get; internal set; }

            public string FormCode_SystemCode { get; internal set; }

            public string FormCode_SchemaVersion { get; internal set; }

            public string FormCode_Value { get; internal set; }

            public bool IsSelfInvoicing { get; internal set; }

            public bool HasAttachment { get; internal set; }

            /// <summary>
            /// Raw hash bytes as returned by the server. CreateGetNRTask base64-encodes the same
            /// server field into BatchSendInfo.FvBytesHash.
            /// </summary>
            public byte[] InvoiceHash { get; internal set; }

            public byte[] HashOfCorrectedInvoice { get; internal set; }

            public string AuthorizedSubject_Nip { get; internal set; }

            public string AuthorizedSubject_Name { get; internal set; }

            /// <summary>
            /// Set to 0 when the invoice has no authorized subject, and likewise the name and NIP
            /// are null in that case.
            /// </summary>
            public int AuthorizedSubject_Role { get; internal set; }

            /// <summary>
            /// Never null after either list task has mapped an invoice: it is an empty array when
            /// the server sends no third subjects.
            /// </summary>
            public InvoiceInfoP3[] P3s { get; internal set; }

            /// <summary>
            /// Filled only by CreateGetListTaskByExports, from the archive entry whose name begins
            /// with the KSeF number. It stays null when no entry matches and in the query-based
            /// list.
            /// </summary>
            public byte[] XML { get; internal set; }
        }


        /// <summary>
        /// Klasa wykorzystywana do pobierania faktur
        /// </summary>
        public class InvoiceInfoP3
        {

            /// <summary>
            /// Only one of Nip, InternalId, VatUe, Other and None holds the identifier value,
            /// chosen by the identifier type. The other four are empty strings.
            /// </summary>
            public string Nip { get; internal set; }

            public string InternalId { get; internal set; }

            public string VatUe { get; internal set; }

            public string Other { get; internal set; }

            public string None { get; internal set; }

            public string Name { get; internal set; }

            /// <summary>
            /// Role number copied unchanged from the server's third-subject entry.
            /// </summary>
            public int Role { get; internal set; }
        }


        /// <summary>
        /// These two values are written into every request and response log row. The logging
        /// delegates read them when they run on the UI thread, not when the HTTP event fires.
        /// </summary>
        public static long DokSpr_id { get; private set; }
        public static long DokZak_id { get; private set; }

        /// <summary>
        /// Both arguments default to 0, so a call with no arguments clears the ids. CreateSendTask
        /// does this when sending fails, and CreateWaitSendedTask does it when polling ends
        /// normally.
        /// </summary>
        public static void SetDokData(long dokSpr_id = 0, long dokZak_id = 0)
        {
            DokSpr_id = dokSpr_id;
            DokZak_id = dokZak_id;
        }
        /// <summary>
        /// User record from the last Init call. A null value is what makes IsInitialized run Init.
        /// </summary>
        public static DokKSeFUsr DokKsefUsr { get; private set; }

        /// <summary>
        /// Inicjalizuje klienta KSeF, jeśli nie był wcześniej zainicjalizowany
        /// </summary>
        /// <returns></returns>
        public static bool IsInitialized(DokKSeFUsr dokKSeFUsr)
        {
            // Runs Init only while no user record is stored. Once a record is stored this returns
            // true without checking the client or its tokens, and dokKSeFUsr is ignored.
            return DokKsefUsr != null || Init(dokKSeFUsr);
        }

        /// <summary>
        /// Czy podłączono klienta
        /// </summary>
        public static bool IsClientConnected
        {
            get
            {
                // False both when no client exists and when the existing client reports that it is
                // not connected.
                return _ksefClient != null && _ksefClient.IsConnected;
            }
        }

        /// <summary>
        /// Token dostępu
        /// </summary>
        public static string AccessToken => _ksefClient?.BaseClient?.AccessToken?.Token;

        /// <summary>
        /// Null when there is no client. Otherwise it is whatever session reference number the
        /// client currently holds.
        /// </summary>
        public static string CurrentSessionReferenceNumber => _ksefClient?.SessionReferneceNumber;

        /// <summary>
        /// Tryb pracy
        /// </summary>
        public static KSeFServiceClient.Tryb Tryb
        {
            get
            {
                // Reads the shared client directly, so a successful Init must come first; with no
                // client, reading this property throws NullReferenceException.
                return _ksefClient.KSeFTryb;
            }
        }

        public static HttpClient CreateHttpClient(long usrId, string usrNazwa)
        {
            // Each call builds a new handler for the given user and hooks both logging events, so
            // every log row records which user id and name the traffic was made for.
            KSeFHttpClientHandler handler = KSeFHttpClientHandler.Create(usrId, usrNazwa);
            handler.RequestPrepared += KSeFClient_RequestPrepared;
            handler.ResponseRecived += KSeFClient_ResponseRecived;
            return new HttpClient(handler);
        }

        public static KSeFServiceClient CreateClient(KSeFServiceClient.Tryb tryb, long usrId, string usrNazwa)
        {
            // Clients made here log through the same static handlers as the shared client, which
            // lets the tasks accept a separate client for another context.
            return KSeFServiceClient.CreateServiceClient(CreateHttpClient(usrId, usrNazwa), tryb);
        }

        /// <summary>
        /// Inicjowanie klienta
        /// </summary>
        /// <returns></returns>
        public static bool Init(DokKSeFUsr dokKSeFUsr)
        {
            // jeżeli sesja była zainicjowana, wylogowujemy ją
            if (IsClientConnected)
            {
                // The previous client is closed before it is replaced, so its session ends on the
                // server rather than being abandoned.
                _ksefClient.Close();
            }

            // The record is stored before the null check, so passing null clears DokKsefUsr and
            // the client. After this point, a Tryb_pracy outside 0 to 2 makes ConvertTrybPracy
            // throw NotSupportedException.
            DokKsefUsr = dokKSeFUsr;
            if (DokKsefUsr == null)
            {
                if (_ksefClient != null)
                {
                    _ksefClient = null;
                }
                return false;
            }

            // na podstawie trybu pracy, URL

            _ksefClient = CreateClient(ConvertTrybPracy(DokKsefUsr.Tryb_pracy), DokKsefUsr.Usr_id, DokKsefUsr.Usr);

            // nasłuchiwanie na zakończenie programu
            SytaVo.App.OknoGlowneClosing -= OknoGlowne_FormClosing;
            // Removing the handler before adding it keeps exactly one subscription, no matter how
            // many times Init runs.
            SytaVo.App.OknoGlowneClosing += OknoGlowne_FormClosing;

            // Returns true once the client object exists. No network authentication has taken
            // place yet at this point.
            return true;
        }

        /// <summary>
        /// Closes the shared client when the main window closes, ending its session on the server.
        /// </summary>
        private static void OknoGlowne_FormClosing(object sender, EventArgs e)
        {
            if (_ksefClient != null)
            {
                _ksefClient.Close();
            }
        }



        /// <summary>
        /// Sprawdza czy klient jest założony, jeżeli nie, zakłada go
        /// </summary>
        public static bool KSeFClientCheckAutenticated(DokKSeFUsr dokKSeFUsr)
        {
            // Init runs only when there is no client, and its result is ignored. If dokKSeFUsr is
            // null the client stays null and both checks below yield false.
            if (_ksefClient == null)
            {
                Init(dokKSeFUsr);
            }

            if (_ksefClient?.BaseClient?.AccessToken != null)
            {
                // Refresh is tried only when the access token is inside the margin and a refresh
                // token exists. Example: the token expires 20 seconds from now, 20 is less than
                // 30, so a refresh follows if the refresh token is still valid for more than 30
                // seconds.
                if (_ksefClient.BaseClient.AccessToken.ValidUntil.UtcDateTime < DateTime.UtcNow.AddSeconds(TOKEN_HISTEISE_SECONDS) && _ksefClient.BaseClient.RefreshToken != null)
                {
                    if (_ksefClient.BaseClient.RefreshToken.ValidUntil.UtcDateTime > DateTime.UtcNow.AddSeconds(TOKEN_HISTEISE_SECONDS))
                    {
                        var old_token = _ksefClient.BaseClient.AccessToken;
                        try
                        {
                            // Refresh authenticates with the refresh token, so it is put into
                            // AccessToken for the call and then replaced by the new access token.
                            // If the call fails the old token is restored, and the check below
                            // will then report false for it.
                            _ksefClient.BaseClient.AccessToken = _ksefClient.BaseClient.RefreshToken;
                            var v = _ksefClient.BaseClient.Refresh();
                            _ksefClient.BaseClient.AccessToken = v.AccessToken;
                        }
                        catch
                        {
                            _ksefClient.BaseClient.AccessToken = old_token;
                        }
                    }
                }
            }

            if (_ksefClient?.BaseClient?.AccessToken != null)
            {
                // The method returns true only for a token that stays valid beyond the margin,
                // whether it was refreshed above or already existed.
                if (_ksefClient.BaseClient.AccessToken.ValidUntil.UtcDateTime > DateTime.UtcNow.AddSeconds(TOKEN_HISTEISE_SECONDS))
                {
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// Sprawdza czy klient jest założony, jeżeli nie, zakłada go i sprawdza czy firma jest uwierzytelniona w KSeF
        /// </summary>
        public static bool CheckAutenticated(DokKSeFUsr dokKSeFUsr)
        {
            if (KSeFClientCheckAutenticated(dokKSeFUsr))
            {
                // Only the first ten characters of the client's authentication context and of
                // Oddzial are compared, and Substring throws if either is shorter than ten. On a
                // mismatch the client is closed and recreated, and this call still returns false,
                // so the caller must authenticate again.
                if (_ksefClient.AutenticationContextIdentifier.Substring(0, 10) == dokKSeFUsr.Oddzial.Substring(0, 10))
                {
                    return true;
                }
                else
                {
                    _ksefClient.Close();
                    Init(dokKSeFUsr);
                }
            }
            return false;
        }

        /// <summary>
        /// Sprawdza czy klient jest założony, jeżeli nie, zakłada go i sprawdza czy firma jest uwierzytelniona w KSeF i czy sesja interaktywna jest założona
        /// </summary>
        public static bool CheckSessionOpened(DokKSeFUsr dokKSeFUsr)
        {
            // True only when the client is authenticated for this record's context and also
            // reports a live session.
            return CheckAutenticated(dokKSeFUsr) && _ksefClient.IsSessionAlive;
        }

        private static void CloseSession()
        {
            try
            {
                // Errors from terminating the session are ignored, because this is used only as a
                // best-effort release after a timeout.
                _ksefClient.SessionTerminate();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Prosi o wybór certyfikatu znajdującego się w pamięci komputera
        /// </summary>
        /// <returns></returns>

        public static X509Certificate2 OpenCertSelect()
        {
            // PS_Usr.Podpis is passed to the dialog, and the thumbprint of the chosen certificate
            // is written back into it. A cancelled dialog returns null and leaves PS_Usr.Podpis
            // unchanged.
            X509Certificate2 cert = AppUtils.ShowSelectSignetureCertForm(App.OknoGlowne, "Logowanie KSeF", "Wybierz certyfikat podpisu", PS_Usr.Podpis);
            if (cert == null)
            {
                return null;
            }

            PS_Usr.Podpis = cert.Thumbprint;
            cert = new X509Certificate2(cert.Export(X509ContentType.SerializedCert)); // musimy zdeserializować certyfikat, ponieważ drugi format nie jest przesyłany
            return cert;
        }

        /// <summary>
        /// Tworzy zadanie zainicjalowania wysyłki do KSeF
        /// </summary>
        /// <param name="form"></param>
        /// <param name="bsi"></param>
        /// <returns></returns>
        public static BackgroundTask<bool> CreateSendBatchInitTask(BaseForm form, BatchSendInfo bsi)
        {
            BackgroundTask<bool> task = new BackgroundTask<bool>(form);
            task.WaitText = "Wysyłka do KSeF - Inicjalizacja";
            task.InfoText = "wysyłania faktury";
            task.JobStart = (ts, te) =>
            {
                // Result stays false on every early return, such as a cancelled dialog or
                // certificate choice. It becomes true only after the batch init data has been
                // stored.
                te.Result = false;

                // Authentication fallbacks are tried in order: the stored token, then the stored
                // certificate with its key, then an interactive choice. In this task, a stored
                // credential counts as used as soon as its call returns.
                if (!KSeFClientCheckAutenticated(DokKsefUsr))
                {
                    bool autenticated = false;
                    if (!string.IsNullOrEmpty(DokKsefUsr.Token))
                    {
                        // The return value of AutenticateToken is not checked. Only an exception
                        // thrown by the call stops the job.
                        _ksefClient.AutenticateToken(DokKsefUsr.Oddzial, DokKsefUsr?.Token);
                        autenticated = true;
                    }
                    else if (!string.IsNullOrEmpty(DokKsefUsr?.Cert))
                    {
                        if (!string.IsNullOrEmpty(DokKsefUsr?.Cert_key))
                        {
                            X509Certificate2 cert = null;
                            AsymmetricAlgorithm key = null;
                            try
                            {
                                // If the stored certificate or key cannot be parsed, the error is
                                // logged and AutenticateCert is still called with whichever of the
                                // two is still null.
                                cert = new X509Certificate2(Convert.FromBase64String(DokKsefUsr.Cert));
                                key = SignatureService.GetPrivateKeyFromString(DokKsefUsr.Cert_key);
                            }
                            catch (Exception ex)
                            {
                                App.Debug("Błąd odczytu certyfikatu uwierzytelnienia", ex, DebugLevel.Error);
                            }
                            _ksefClient.AutenticateCert(DokKsefUsr.Oddzial, cert, key);
                            autenticated = true;
                        }
                    }

                    if (!autenticated)
                    {
                        frmAutorizationMethodSelect.AutorizationMethod method = frmAutorizationMethodSelect.AutorizationMethod.NONE;
                        // The dialog has to run on the UI thread. Invoke blocks until it closes,
                        // so method is set before the checks below read it.
                        SytaVo.App.OknoGlowne.Invoke((MethodInvoker)(() =>
                        {
                            using (frmAutorizationMethodSelect frm = new frmAutorizationMethodSelect())
                            {
                                // Only file-based certificate selection and NFC are offered.
                                // Cancelling leaves method at NONE, which ends the job with Result
                                // false.
                                frm.AllowedAutorizationMethod = frmAutorizationMethodSelect.AutorizationMethod.File | frmAutorizationMethodSelect.AutorizationMethod.NFC;
                                if (frm.ShowDialog(form) == DialogResult.OK)
                                {
                                    method = frm.SelectedAutorizationMethod;
                                }
                            }
                        }));

                        if (method == frmAutorizationMethodSelect.AutorizationMethod.NONE)
                        {
                            return;
                        }

                        if (method == frmAutorizationMethodSelect.AutorizationMethod.File)
                        {
                            X509Certificate2 cert = null;

                            try
                            {
                                // Certificate selection also shows UI, so it goes through Invoke.
                                // A null result means the user cancelled, and the job ends without
                                // an error.
                                SytaVo.App.OknoGlowne.Invoke((MethodInvoker)(() => { cert = OpenCertSelect(); }));

                                if (cert == null)
                                {
                                    return;
                                }
                            }
                            catch (Exception ex1)
                            {
                                SytaVo.App.OnError(SytaVo.App.OknoGlowne, "odczytu certyfikatu", ex1);
                                return;
                            }

                            // No private key is passed here, unlike the stored-certificate path,
                            // so the selected certificate object is used on its own.
                            _ksefClient.AutenticateCert(DokKsefUsr.Oddzial, cert);
                        }
                        else if (method == frmAutorizationMethodSelect.AutorizationMethod.NFC)
                        {
                            // The form is passed through, presumably so the NFC flow can show its
                            // own UI owned by it.
                            _ksefClient.AutenticatePuap(DokKsefUsr.Oddzial, form);
                        }
                    }
                }

                // inicjalizacja wysyłki wsadowej
                var batchSendInit = _ksefClient.BatchSendInit(DokKsefUsr.Oddzial, bsi.FvBytes, out var sended_bytes);

                // BatchSendInit, just above, returns the session reference and the upload
                // instructions, and gives back the bytes to upload through sended_bytes. The hash
                // is taken over the original FvBytes: 32 SHA-256 bytes, which encode to a
                // 44-character base64 string.
                using (var digest = SHA256.Create())
                {
                    bsi.FvBytesHash = Convert.ToBase64String(digest.ComputeHash(bsi.FvBytes));
                }

                bsi.SessionNumber = batchSendInit.ReferenceNumber;
                bsi.PartUploadRequests = batchSendInit.PartUploadRequests;
                // SendedBytes is what the upload task streams to the part URL. It is not FvBytes.
                bsi.SendedBytes = sended_bytes;
                te.Result = true;
            };
            task.JobFinished = (ss, ee) =>
            {
                // Exceptions are wrapped by the shared client's EncapsuleException, when one
                // exists, before being shown on the main window.
                if (ee.Exception != null)
                {
                    Exception ex = EncapsuleException(ee.Exception);
                    App.OnError(App.OknoGlowne, task.InfoText, ex);
                }
            };
            return task;
        }

        public static BackgroundTask CreateSendBatchSendTask(BaseForm form, BatchSendInfo bsi)
        {
            BackgroundTask task = new BackgroundTask(form);
            task.WaitText = "Wysyłka do KSeF - Wysyłka";
            task.InfoText = "wysyłania faktury";
            task.JobStart = (ts, te) =>
            {
                // Each part request supplies a URL, headers and an optional HTTP method, and the
                // body is a new stream over the whole SendedBytes array. Because of the break,
                // only the first part is sent. After the loop, Close2 closes the batch session
                // named by SessionNumber.
                foreach (var item in bsi.PartUploadRequests)
                {
                    using (var stream = new MemoryStream(bsi.SendedBytes))
                    {
                        using (var stremContent = new StreamContent(stream))
                        {
                            HttpRequestMessage hrm = new HttpRequestMessage();
                            hrm.RequestUri = item.Url;
                            hrm.Content = stremContent;

                            foreach (var head in item.Headers)
                            {
                                // Headers are added to the request headers, not to the content
                                // headers, exactly as the server listed them.
                                hrm.Headers.Add(head.Key, head.Value);
                            }

                            if (!string.IsNullOrEmpty(item.Method))
                            {
                                // When no method is given, HttpRequestMessage keeps its default
                                // method, GET.
                                hrm.Method = new HttpMethod(item.Method);
                            }

                            // A new logged HttpClient is created for the upload, so the upload is
                            // recorded in the database like every other request.
                            var httpClient = CreateHttpClient(DokKsefUsr.Usr_id, DokKsefUsr.Usr);
                            // The async send runs on a thread-pool thread and the background job
                            // blocks on it. Any non-success status becomes an exception that
                            // includes the status code, which stops the task before Close2 runs.
                            HttpResponseMessage hr = Task.Run(async () => await httpClient.SendAsync(hrm)).GetAwaiter().GetResult();
                            if (!hr.IsSuccessStatusCode)
                            {
                                throw new Exception("Nieprawidłowy status wysyłki pliku [" + hr.StatusCode + "]");
                            }

                            break; // bodajże odpowiedzi zwrotne po sobie nie mają sensu
                        }
                    }
                }

                // finalize the batch session
                _ksefClient.BaseClient.Close2(bsi.SessionNumber);
            };
            task.JobFinished = (ss, ee) =>
            {
                if (ee.Exception != null)
                {
                    Exception ex = EncapsuleException(ee.Exception);
                    App.OnError(App.OknoGlowne, task.InfoText, ex);
                }
            };
            return task;
        }

        public static BackgroundTask CreateSendBatchWaitForFinishTask(BaseForm form, BatchSendInfo bsi)
        {
            BackgroundTask task = new BackgroundTask(form);
            task.WaitText = "Wysyłka do KSeF - Oczekiwanie na UPO";
            task.InfoText = "wysyłania faktury";

            task.JobStart = (ts, te) =>
            {
                // Polls for up to 60 seconds. If no UPO arrives in that time, the loop ends
                // without throwing and the KsefNumber and UpoBytes fields of bsi keep their
                // previous values.
                DateTime timeout = DateTime.Now.AddSeconds(60);

                do
                {
                    _ksefClient.SessionStatusCheck(bsi.SessionNumber);
                    // A status of 200 with no UPO pages yet counts as not finished and keeps
                    // polling. A status of 400 or above throws with the server's description.
                    if (_ksefClient.SessionStatusInfo?.Status.Code == 200)
                    {
                        if (_ksefClient.SessionStatusInfo.Upo != null && _ksefClient.SessionStatusInfo.Upo.Pages.Count > 0)
                        {
                            foreach (var item in _ksefClient.SessionStatusInfo.Upo.Pages)
                            {
                                // Only the first UPO page is handled, because the return inside
                                // the loop ends the job after it.
                                bsi.UpoDownloadUrl = item.DownloadUrl;

                                var httpClient = CreateHttpClient(DokKsefUsr.Usr_id, DokKsefUsr.Usr);
                                byte[] buffer = Task.Run(async () => await httpClient.GetByteArrayAsync(item.DownloadUrl)).GetAwaiter().GetResult();

                                Potwierdzenie p = Potwierdzenie.Deserialize(buffer);
                                // The KSeF number comes from the UPO content itself (its first
                                // document), not from the session status.
                                bsi.KsefNumber = p.FirstDocKsefNr;
                                bsi.UpoBytes = buffer;
                                return;
                            }
                        }
                    }
                    else if (_ksefClient.SessionStatusInfo?.Status.Code >= 400)
                    {
                        throw new Exception(_ksefClient.SessionStatusInfo.Status.Description);
                    }

                    // Codes below 200, and 200 without pages, fall through to this pause before
                    // the next check.
                    Thread.Sleep(REPETITION_TIME);

                } while (timeout > DateTime.Now);
            };
            task.JobFinished = (ss, ee) =>
            {
                if (ee.Exception != null)
                {
                    Exception ex = EncapsuleException(ee.Exception);
                    App.OnError(App.OknoGlowne, task.InfoText, ex);
                }
            };
            return task;
        }

        public static BackgroundTask<bool> CreateAutenticateTask(BaseForm form, string context = null, KSeFServiceClient client = null)
        {
            // Both context and client default to the shared state, so calling this before Init
            // throws inside the builder rather than in the task.
            if (context == null)
            {
                context = DokKsefUsr.Oddzial;
            }

            if (client == null)
            {
                client = _ksefClient;
            }

            BackgroundTask<bool> task = new BackgroundTask<bool>(form);
            task.WaitText = "Autoryzacja w systemie KSeF";
            task.InfoText = "autoryzacji KSeF";
            task.JobStart = (ss, te) =>
            {
                try
                {
                    te.Result = false;

                    bool autenticate = false;
                    // The token check and the stored credentials are used only with the shared
                    // client. A separately created client always goes straight to the interactive
                    // method choice.
                    if (client == _ksefClient)
                    {
                        autenticate = KSeFClientCheckAutenticated(DokKsefUsr);
                    }

                    if (!autenticate)
                    {
                        if (client == _ksefClient)
                        {
                            if (!string.IsNullOrEmpty(DokKsefUsr?.Token))
                            {
                                // Unlike the batch init task, here the return values decide
                                // whether the interactive fallback below runs.
                                autenticate = client.AutenticateToken(context, DokKsefUsr?.Token);
                            }
                            else if (!string.IsNullOrEmpty(DokKsefUsr?.Cert))
                            {
                                if (!string.IsNullOrEmpty(DokKsefUsr?.Cert_key))
                                {
                                    X509Certificate2 cert = null;
                                    AsymmetricAlgorithm key = null;
                                    try
                                    {
                                        // A parse failure is logged and AutenticateCert is still
                                        // called, with null for whatever failed to load.
                                        cert = new X509Certificate2(Convert.FromBase64String(DokKsefUsr.Cert));
                                        key = SignatureService.GetPrivateKeyFromString(DokKsefUsr.Cert_key);
                                    }
                                    catch (Exception ex)
                                    {
                                        App.Debug("Błąd odczytu certyfikatu uwierzytelnienia", ex, DebugLevel.Error);
                                    }
                                    autenticate = client.AutenticateCert(context, cert, key);
                                }
                            }
                        }
                        // Reached after stored credentials fail or are missing, or always for a
                        // client other than the shared one. Cancelling the dialog or the
                        // certificate choice returns with Result false.
                        if (!autenticate)
                        {
                            frmAutorizationMethodSelect.AutorizationMethod method = frmAutorizationMethodSelect.AutorizationMethod.NONE;
                            SytaVo.App.OknoGlowne.Invoke((MethodInvoker)(() =>
                            {
                                using (frmAutorizationMethodSelect frm = new frmAutorizationMethodSelect())
                                {
                                    frm.AllowedAutorizationMethod = frmAutorizationMethodSelect.AutorizationMethod.File | frmAutorizationMethodSelect.AutorizationMethod.NFC;
                                    if (frm.ShowDialog(form) == DialogResult.OK)
                                    {
                                        method = frm.SelectedAutorizationMethod;
                                    }
                                }
                            }));

                            if (method == frmAutorizationMethodSelect.AutorizationMethod.NONE)
                            {
                                return;
                            }

                            if (method == frmAutorizationMethodSelect.AutorizationMethod.File)
                            {
                                X509Certificate2 cert = null;

                                try
                                {
                                    SytaVo.App.OknoGlowne.Invoke((MethodInvoker)(() => { cert = OpenCertSelect(); }));

                                    if (cert == null)
                                    {
                                        return;
                                    }
                                }
                                catch (Exception ex1)
                                {
                                    SytaVo.App.OnError(SytaVo.App.OknoGlowne, "odczytu certyfikatu", ex1);
                                    return;
                                }

                                autenticate = client.AutenticateCert(context, cert);
                            }
                            else if (method == frmAutorizationMethodSelect.AutorizationMethod.NFC)
                            {
                                autenticate = client.AutenticatePuap(context, form);
                            }
                        }
                    }

                    // jeżeli ważność tokena dostępu kończy się w ciągu 30 s, próbujemy go odświeżyć za pomocą tokena odświeżania
                    if (client.BaseClient.AccessToken != null)
                    {
                        // The same refresh as in KSeFClientCheckAutenticated, but on the given
                        // client and with the 30 seconds written out. A failed refresh clears the
                        // access token instead of restoring it.
                        if (client.BaseClient.AccessToken.ValidUntil.UtcDateTime < DateTime.UtcNow.AddSeconds(30) && client.BaseClient.RefreshToken != null)
                        {
                            if (client.BaseClient.RefreshToken.ValidUntil.UtcDateTime > DateTime.UtcNow.AddSeconds(30))
                            {
                                try
                                {
                                    client.BaseClient.AccessToken = client.BaseClient.RefreshToken;
                                    var v = client.BaseClient.Refresh();
                                    client.BaseClient.AccessToken = v.AccessToken; // nadanie nowego access tokena - dotychczasowy nie ma żadnego zastosowania
                                    autenticate = true;
                                }
                                catch
                                {
                                    //refresh nie wyszedł - potrzebne ponowne zalogowanie
                                    client.BaseClient.AccessToken = null;
                                    autenticate = false;
                                }
                            }
                        }
                    }

                    // Result reflects the last attempt made: stored credential, interactive
                    // method, or refresh.
                    te.Result = autenticate;
                }
                catch (ApiException aexc)
                {
                    // A 403 or 404 response that is an HTML page is shown to the user instead of
                    // being reported as an error. The task then returns with Result false and no
                    // exception.
                    if (aexc.StatusCode == 403 || aexc.StatusCode == 404)
                    {
                        if (aexc.Response.StartsWith("<html"))
                        {
                            App.Debug("Błąd komunikacji z serwerem MF", aexc, DebugLevel.Debug);
                            // BeginInvoke queues the window without waiting, so the task ends
                            // while the page is still showing.
                            SytaVo.App.OknoGlowne.BeginInvoke((MethodInvoker)(() =>
                            {
                                using (frm_przegladarka okno_przegladarka = new frm_przegladarka())
                                {
                                    okno_przegladarka.HightFactor = 0;
                                    okno_przegladarka.Size = new System.Drawing.Size(800, 600);
                                    okno_przegladarka.Text = "Błąd komunikacji z serwerem KSeF";
                                    string html = aexc.Response;
                                    // Relative source paths are made absolute by dropping the
                                    // leading slash and putting the BaseUrl of the shared client
                                    // in front. So src="/x.png" becomes src=" followed by BaseUrl
                                    // and then x.png.
                                    html = html.Replace("src=\"/", "src=\"" + _ksefClient.BaseClient.BaseUrl);
                                    okno_przegladarka.WebBrowser.DocumentText = html;
                                    okno_przegladarka.WebBrowser.DocumentCompleted += (sss, eee) => { okno_przegladarka.WebBrowser.AllowNavigation = false; }; // blokuje opuszczenie strony
                                    okno_przegladarka.ShowDialog(SytaVo.App.OknoGlowne);
                                }
                            }));
                            return;
                        }
                    }

                    // Other API failures are rethrown unchanged, so JobFinished reports them.
                    throw;
                }
            };
            task.JobFinished = (ss, ee) =>
            {
                if (ee.Exception != null)
                {
                    // The given client wraps the exception here, rather than the shared one.
                    Exception ex = client.EncapsuleException(ee.Exception);
                    App.OnError(App.OknoGlowne, task.InfoText, ex);
                }
            };
            return task;
        }

        public static BackgroundTask<bool> CreateOpenSessionOnlineTask(BaseForm form)
        {
            BackgroundTask<bool> task = new BackgroundTask<bool>(form);
            task.WaitText = "Logowanie do systemu KSeF";
            task.InfoText = "logowania KSeF";
            task.JobStart = (ss, te) =>
            {
                try
                {
                    te.Result = false;

                    // sprawdzamy, czy autentykacja została wpisana
                    if (!KSeFClientCheckAutenticated(DokKsefUsr))
                    {
                        // This task does not authenticate. Without a valid token it ends with
                        // Result false and leaves authentication to CreateAutenticateTask.
                        return;
                    }


                    // jeżeli sesja jest już wcześniej nadana, zabezpieczamy się przed próbą ponownego otwarcia sesji
                    if (!string.IsNullOrEmpty(_ksefClient.SessionReferneceNumber))
                    {
                        // aby połączyć się ponownie należy wpierw zamknąć poprzednią sesję
                        _ksefClient.SessionTerminate();
                    }

                    // otwieranie sesji
                    _ksefClient.SesionOnlineInit();

                    // A status code below 100 means the session is not ready yet. Polling runs
                    // every 3 seconds, not every REPETITION_TIME, so the 120-second limit allows
                    // about 40 checks.
                    DateTime timeout = DateTime.Now.AddSeconds(TIMEOUT_CONNECT);
                    while (_ksefClient.SessionStatusCode < 100)
                    {
                        if (timeout < DateTime.Now)
                        {
                            CloseSession(); // W takim wypadku zamykamy sesję i zwalniamy ponownie limit zezwoleń na otwarcie sesji online
                            // The message is queued on the UI thread, and the task ends with
                            // Result false.
                            SytaVo.App.OknoGlowne.BeginInvoke((MethodInvoker)(() => { MessageBox.Show(SytaVo.App.OknoGlowne, "Autoryzacja nie powiodła się", "KSeF", MessageBoxButtons.OK, MessageBoxIcon.Error); }));
                            return;
                        }

                        Thread.Sleep(3 * 1000);// odczekiwanie 3 sek
                        // A null argument is passed here, as in CreateSendTask.
                        _ksefClient.SessionStatusCheck(null);
                    }
                }
                catch (ApiException aexc)
                {
                    if (aexc.StatusCode == 403 || aexc.StatusCode == 404)
                    {
                        if (aexc.Response.StartsWith("<html"))
                        {
                            App.Debug("Błąd komunikacji z serwerem MF", aexc, DebugLevel.Debug);
                            SytaVo.App.OknoGlowne.BeginInvoke((MethodInvoker)(() =>
                            {
                                using (frm_przegladarka okno_przegladarka = new frm_przegladarka())
                                {
                                    okno_przegladarka.HightFactor = 0;
                                    okno_przegladarka.Size = new System.Drawing.Size(800, 600);
                                    okno_przegladarka.Text = "Błąd komunikacji z serwerem KSeF";
                                    string html = aexc.Response;
                                    html = html.Replace("src=\"/", "src=\"" + _ksefClient.BaseClient.BaseUrl);
                                    okno_przegladarka.WebBrowser.DocumentText = html;
                                    okno_przegladarka.WebBrowser.DocumentCompleted += (sss, eee) => { okno_przegladarka.WebBrowser.AllowNavigation = false; }; // blokuje opuszczenie strony
                                    okno_przegladarka.ShowDialog(SytaVo.App.OknoGlowne);
                                }
                            }));
                            return;
                        }
                    }

                    throw;
                }

                // Set only after the wait loop sees a status of 100 or more. The HTML error path
                // returns before this with Result false.
                te.Result = true;
            };
            task.JobFinished = (ss, ee) =>
            {
                if (ee.Exception != null)
                {
                    Exception ex = EncapsuleException(ee.Exception);
                    App.OnError(App.OknoGlowne, task.InfoText, ex);
                }
            };
            return task;
        }

        /// <summary>
        /// Looks up invoices by number only. dokumentData is not used in the query.
        /// </summary>
        public static BackgroundTask<BatchSendInfo> CreateGetNRTask(BaseForm form, string dokumentSymbol, DateTime dokumentData)
        {
            return new BackgroundTask<BatchSendInfo>(form)
            {
                WaitText = "Weryfikacja numeru",
                InfoText = "weryfikacji numeru",
                JobStart = (ts, te) =>
                {
                    // Invoicing dates run from three months back plus one day up to now. Example:
                    // on the 15th, From is the 16th of the month three months earlier.
                    InvoiceQueryFilters queryFilter = new InvoiceQueryFilters()
                    {
                        SubjectType = InvoiceQuerySubjectType.Subject1,
                        DateRange = new InvoiceQueryDateRange()
                        {
                            DateType = InvoiceQueryDateType.Invoicing,
                            From = DateTime.Today.AddMonths(-3).AddDays(1),
                            To = DateTime.Now,
                        },
                        InvoiceNumber = dokumentSymbol,
                    };

                    // Only the first page of up to 100 results is fetched, and the first invoice
                    // on it is returned. With no match, Result keeps its default value.
                    foreach (var item in _ksefClient.InvoiceQuery(0, 100, queryFilter).Invoices)
                    {
                        BatchSendInfo bsi = new BatchSendInfo();
                        bsi.KsefNumber = item.KsefNumber;
                        bsi.SystemCode = item.FormCode.SystemCode;
                        bsi.SchemaVersion = item.FormCode.SchemaVersion;
                        // The server hash is stored in the same base64 form that the batch init
                        // task computes locally.
                        bsi.FvBytesHash = Convert.ToBase64String(item.InvoiceHash);
                        bsi.SendedDate = item.InvoicingDate.LocalDateTime;
                        te.Result = bsi;
                        return;
                    }
                }
            };
        }

        /// <summary>
        /// Pobiera faktury wystawione na firmę
        /// </summary>
        /// <param name="form"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <returns></returns>
        public static BackgroundTask<List<InvoiceInfo>> CreateGetListTask(BaseForm form, DateTime fromDate, DateTime toDate, int subject)
        {
            // Values 1, 2 and 3 of subject select the subject type. Any other value leaves
            // SubjectType as the filter object initialises it.
            return new BackgroundTask<List<InvoiceInfo>>(form)
            {
                WaitText = "Pobieranie danych",
                InfoText = "pobierania danych",
                JobStart = (ts, te) =>
                {
                    // Pages are numbered from 0, with 100 invoices per page. If the server reports
                    // HasMore on pages 0 and 1 but not on page 2, three requests are made and all
                    // results land in one list.
                    int pageNumber = 0;

                    InvoiceQueryFilters queryFilter = new InvoiceQueryFilters()
                    {
                        DateRange = new InvoiceQueryDateRange()
                        {
                            DateType = InvoiceQueryDateType.Invoicing,
                            From = fromDate,
                            To = toDate,
                        },
                    };
                    switch (subject)
                    {
                        //wszystkie
                        case 1: queryFilter.SubjectType = InvoiceQuerySubjectType.Subject1; break;

                        // faktury sprzedażowe
                        case 2: queryFilter.SubjectType = InvoiceQuerySubjectType.Subject2; break;

                        // faktury zakupowe
                        case 3: queryFilter.SubjectType = InvoiceQuerySubjectType.Subject3; break;
                    }
                    List<InvoiceInfo> r = new List<InvoiceInfo>();

                    QueryInvoicesMetadataResponse n = null;
                    do
                    {
                        // uzyskanie z serwera listę faktur zgodnych z wybranymi kryteriami bez pobierania zawartości
                        n = _ksefClient.InvoiceQuery(pageNumber, 100, queryFilter);

                        foreach (var item in n.Invoices)
                        {
                            InvoiceInfo ii = new InvoiceInfo();

                            ii.AcquisitionDate = item.AcquisitionDate.LocalDateTime;
                            ii.AuthorizedSubject_Name = item.AuthorizedSubject?.Name;
                            ii.AuthorizedSubject_Nip = item.AuthorizedSubject?.Nip;
                            // Fields taken from optional server objects fall back to null or 0, so
                            // a missing authorized subject or seller does not stop the mapping.
                            ii.AuthorizedSubject_Role = (item.AuthorizedSubject != null) ? item.AuthorizedSubject.Role : 0;
                            ii.Buyer_Name = item.Buyer.Name;
                            // The buyer identifier is spread over four fields by type. For
                            // example, a VatUe identifier fills only Buyer_VatUe and sets the
                            // other three to empty strings.
                            ii.Buyer_Nip = (item.Buyer.Identifier?.Type == BuyerIdentifierType.Nip) ? item.Buyer.Identifier.Value : "";
                            ii.Buyer_None = (item.Buyer.Identifier?.Type == BuyerIdentifierType.None) ? item.Buyer.Identifier.Value : "";
                            ii.Buyer_Other = (item.Buyer.Identifier?.Type == BuyerIdentifierType.Other) ? item.Buyer.Identifier.Value : "";
                            ii.Buyer_VatUe = (item.Buyer.Identifier?.Type == BuyerIdentifierType.VatUe) ? item.Buyer.Identifier.Value : "";
                            ii.Currency = item.Currency;
                            ii.FormCode_SchemaVersion = item.FormCode.SchemaVersion;
                            ii.FormCode_SystemCode = item.FormCode.SystemCode;
                            ii.FormCode_Value = item.FormCode.Value;
                            // Amounts are cast to decimal. InvoiceType and InvoicingMode are
                            // stored as the text of their enum values.
                            ii.GrossAmount = (decimal)item.GrossAmount;
                            ii.HasAttachment = item.HasAttachment;
                            ii.HashOfCorrectedInvoice = item.HashOfCorrectedInvoice;
                            ii.InvoiceHash = item.InvoiceHash;
                            ii.InvoiceNumber = item.InvoiceNumber;
                            ii.InvoiceType = item.InvoiceType.ToString();
                            ii.InvoicingDate = item.InvoicingDate.LocalDateTime;
                            ii.InvoicingMode = item.InvoicingMode.ToString();
                            ii.IsSelfInvoicing = item.IsSelfInvoicing;
                            ii.IssueDate = item.IssueDate.LocalDateTime;
                            ii.KsefNumber = item.KsefNumber;
                            ii.NetAmount = (decimal)item.NetAmount;
                            ii.PermanentStorageDate = item.PermanentStorageDate.LocalDateTime;
                            ii.Seller_Name = item.Seller?.Name;
                            ii.Seller_Nip = item.Seller?.Nip;
                            ii.VatAmount = (decimal)item.VatAmount;

                            // P3
                            if (item.ThirdSubjects != null)
                            {
                                // One InvoiceInfoP3 per third subject, in server order, each with
                                // its identifier spread by type just as for the buyer.
                                ii.P3s = new InvoiceInfoP3[item.ThirdSubjects.Count];
                                for (int i = 0; i < ii.P3s.Length; i++)
                                {
                                    ii.P3s[i] = new InvoiceInfoP3()
                                    {
                                        Nip = (item.ThirdSubjects[i].Identifier.Type == ThirdSubjectIdentifierType.Nip) ? item.ThirdSubjects[i].Identifier.Value : "",
                                        InternalId = (item.ThirdSubjects[i].Identifier.Type == ThirdSubjectIdentifierType.InternalId) ? item.ThirdSubjects[i].Identifier.Value : "",
                                        VatUe = (item.ThirdSubjects[i].Identifier.Type == ThirdSubjectIdentifierType.VatUe) ? item.ThirdSubjects[i].Identifier.Value : "",
                                        Other = (item.ThirdSubjects[i].Identifier.Type == ThirdSubjectIdentifierType.Other) ? item.ThirdSubjects[i].Identifier.Value : "",
                                        None = (item.ThirdSubjects[i].Identifier.Type == ThirdSubjectIdentifierType.None) ? item.ThirdSubjects[i].Identifier.Value : "",
                                        Name = item.ThirdSubjects[i].Name,
                                        Role = item.ThirdSubjects[i].Role
                                    };
                                }
                            }
                            else
                            {
                                ii.P3s = new InvoiceInfoP3[0];
                            }

                            r.Add(ii);
                        }

                        // The page number advances after each page. The loop stops on the first
                        // response whose HasMore is false.
                        pageNumber++;
                    } while (n.HasMore);

                    te.Result = r;
                }
            };
        }

        /// <summary>
        /// Collects invoices through asynchronous exports rather than paged queries. Each round
        /// starts an export, waits for it, downloads a ZIP, reads _metadata.json and matches each
        /// invoice to its XML entry. The next round then starts from the latest invoicing date
        /// seen.
        /// </summary>
        public static BackgroundTask<List<InvoiceInfo>> CreateGetListTaskByExports(BaseForm form, DateTime fromDate, DateTime toDate, int subject)
        {
            return new BackgroundTask<List<InvoiceInfo>>(form)
            {
                WaitText = "Pobieranie danych",
                InfoText = "pobierania danych",
                JobStart = (ts, te) =>
                {
                    InvoiceQueryFilters queryFilter = new InvoiceQueryFilters()
                    {
                        DateRange = new InvoiceQueryDateRange()
                        {
                            DateType = InvoiceQueryDateType.Invoicing,
                            From = fromDate,
                            To = toDate,
                        },
                    };
                    switch (subject)
                    {
                        //wszystkie
                        case 1: queryFilter.SubjectType = InvoiceQuerySubjectType.Subject1; break;

                        // faktury sprzedażowe
                        case 2: queryFilter.SubjectType = InvoiceQuerySubjectType.Subject2; break;

                        // faktury zakupowe
                        case 3: queryFilter.SubjectType = InvoiceQuerySubjectType.Subject3; break;
                    }
                    List<InvoiceInfo> r = new List<InvoiceInfo>();

                    QueryInvoicesMetadataResponse metadata = null;
                    do
                    {
                        // countBefore and lastInvoicingDate are reset each round, so the stop test
                        // and the next From date depend only on the package just read.
                        int countBefore = r.Count;
                        DateTime lastInvoicingDate = DateTime.MinValue;
                        // uzyskanie z serwera listę faktur zgodnych z wybranymi kryteriami bez pobierania zawartości
                        string exportReferenceNumber = _ksefClient.InvoiceExportStart(queryFilter, false);

                        // rozpoczęcie sprawdzania gotowości paczki
                        var status = _ksefClient.InvoiceExportStatus(exportReferenceNumber);

                        // cykliczne odpytywanie serwera
                        while (
                            status.Status.Code < 200 // status < 200 - operacja jeszcze nie zakończona
                            )
                        {
                            // oczekiwanie na kolejne odpytanie
                            Thread.Sleep(REPETITION_TIME);
                            // Status codes below 200 mean the export is still being prepared.
                            // Polling continues every REPETITION_TIME with no upper time limit.
                            status = _ksefClient.InvoiceExportStatus(exportReferenceNumber);
                        }

                        // Any final code other than 200 aborts the whole listing, including
                        // invoices already gathered in earlier rounds.
                        if (status.Status.Code != 200)
                        {
                            throw new Exception($"Błąd przygotowania paczki [{status.Status.Code}]{status.Status.Description}");
                        }

                        byte[] zipPackage = _ksefClient.InvoiceExportDownload(exportReferenceNumber);
                        // An empty download ends the loop. Result then holds whatever earlier
                        // rounds collected.
                        if (zipPackage.Length < 1)
                        {
                            break;
                        }

                        using (MemoryStream ms = new MemoryStream(zipPackage))
                        {
                            using (ZipArchive za = new ZipArchive(ms, ZipArchiveMode.Read))
                            {
                                // odczytanie metadanych
                                foreach (var item in za.Entries)
                                {
                                    // metadata is assigned only from an entry named exactly
                                    // _metadata.json, and it drives both the invoice loop and the
                                    // HasMore test.
                                    if (item.Name == "_metadata.json")
                                    {
                                        using (var stream = item.Open())
                                        {
                                            using (StreamReader sr = new StreamReader(stream))
                                            {
                                                using (var reader = new Newtonsoft.Json.JsonTextReader(sr))
                                                {
                                                    metadata = Newtonsoft.Json.JsonSerializer.Create().Deserialize<QueryInvoicesMetadataResponse>(reader);
                                                }
                                            }
                                        }
                                    }
                                }

                                foreach (var item in metadata.Invoices)
                                {
                                    // Because each new round starts at the latest date already
                                    // seen, invoices on that date come back again. They are
                                    // skipped by KSeF number, and each check scans the whole list.
                                    if (r.Exists(x => x.KsefNumber == item.KsefNumber))
                                    {
                                        continue;
                                    }

                                    InvoiceInfo ii = new InvoiceInfo();

                                    ii.AcquisitionDate = item.AcquisitionDate.LocalDateTime;
                                    ii.AuthorizedSubject_Name = item.AuthorizedSubject?.Name;
                                    ii.AuthorizedSubject_Nip = item.AuthorizedSubject?.Nip;
                                    ii.AuthorizedSubject_Role = (item.AuthorizedSubject != null) ? item.AuthorizedSubject.Role : 0;
                                    ii.Buyer_Name = item.Buyer.Name;
                                    ii.Buyer_Nip = (item.Buyer.Identifier?.Type == BuyerIdentifierType.Nip) ? item.Buyer.Identifier.Value : "";
                                    ii.Buyer_None = (item.Buyer.Identifier?.Type == BuyerIdentifierType.None) ? item.Buyer.Identifier.Value : "";
                                    ii.Buyer_Other = (item.Buyer.Identifier?.Type == BuyerIdentifierType.Other) ? item.Buyer.Identifier.Value : "";
                                    ii.Buyer_VatUe = (item.Buyer.Identifier?.Type == BuyerIdentifierType.VatUe) ? item.Buyer.Identifier.Value : "";
                                    ii.Currency = item.Currency;
                                    ii.FormCode_SchemaVersion = item.FormCode.SchemaVersion;
                                    ii.FormCode_SystemCode = item.FormCode.SystemCode;
                                    ii.FormCode_Value = item.FormCode.Value;
                                    ii.GrossAmount = (decimal)item.GrossAmount;
                                    ii.HasAttachment = item.HasAttachment;
                                    ii.HashOfCorrectedInvoice = item.HashOfCorrectedInvoice;
                                    ii.InvoiceHash = item.InvoiceHash;
                                    ii.InvoiceNumber = item.InvoiceNumber;
                                    ii.InvoiceType = item.InvoiceType.ToString();
                                    ii.InvoicingDate = item.InvoicingDate.LocalDateTime;
                                    ii.InvoicingMode = item.InvoicingMode.ToString();
                                    ii.IsSelfInvoicing = item.IsSelfInvoicing;
                                    ii.IssueDate = item.IssueDate.LocalDateTime;
                                    ii.KsefNumber = item.KsefNumber;
                                    ii.NetAmount = (decimal)item.NetAmount;
                                    ii.PermanentStorageDate = item.PermanentStorageDate.LocalDateTime;
                                    ii.Seller_Name = item.Seller?.Name;
                                    ii.Seller_Nip = item.Seller?.Nip;
                                    ii.VatAmount = (decimal)item.VatAmount;

                                    foreach (var file in za.Entries)
                                    {
                                        // The first archive entry whose name begins with the
                                        // invoice's KSeF number becomes its XML. The break stops
                                        // the search after that copy.
                                        if (file.Name.StartsWith(ii.KsefNumber))
                                        {
                                            // wczytanie XML z archiwum
                                            using (Stream s = file.Open())
                                            {
                                                using (MemoryStream temp = new MemoryStream())
                                                {
                                                    s.CopyTo(temp);
                                                    ii.XML = temp.ToArray();
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // P3
                                    if (item.ThirdSubjects != null)
                                    {
                                        ii.P3s = new InvoiceInfoP3[item.ThirdSubjects.Count];
                                        for (int i = 0; i < ii.P3s.Length; i++)
                                        {
                                            ii.P3s[i] = new InvoiceInfoP3()
                                            {
                                                Nip = (item.ThirdSubjects[i].Identifier.Type == ThirdSubjectIdentifierType.Nip) ? item.ThirdSubjects[i].Identifier.Value : "",
                                                InternalId = (item.ThirdSubjects[i].Identifier.Type == ThirdSubjectIdentifierType.InternalId) ? item.ThirdSubjects[i].Identifier.Value : "",
                                                VatUe = (item.ThirdSubjects[i].Identifier.Type == ThirdSubjectIdentifierType.VatUe) ? item.ThirdSubjects[i].Identifier.Value : "",
                                                Other = (item.ThirdSubjects[i].Identifier.Type == ThirdSubjectIdentifierType.Other) ? item.ThirdSubjects[i].Identifier.Value : "",
                                                None = (item.ThirdSubjects[i].Identifier.Type == ThirdSubjectIdentifierType.None) ? item.ThirdSubjects[i].Identifier.Value : "",
                                                Name = item.ThirdSubjects[i].Name,
                                                Role = item.ThirdSubjects[i].Role
                                            };
                                        }
                                    }
                                    else
                                    {
                                        ii.P3s = new InvoiceInfoP3[0];
                                    }

                                    r.Add(ii);
                                    // Tracks the latest local invoicing date in this package. It
                                    // becomes the From date of the next export.
                                    if (ii.InvoicingDate > lastInvoicingDate)
                                    {
                                        lastInvoicingDate = ii.InvoicingDate;
                                    }
                                }
                            }
                        }

                        // The next package starts from the latest invoicing date received. A
                        // package with no new invoices ends the loop.
                        if (r.Count == countBefore)
                        {
                            // Example: if the second package only repeats invoices from the first
                            // package's last date, nothing is added, and the loop stops even when
                            // HasMore is true.
                            break;
                        }
                        queryFilter.DateRange.From = lastInvoicingDate;
                    } while (metadata.HasMore);

                    // The result is the de-duplicated union of all packages, in the order they
                    // were read.
                    te.Result = r;
                }
            };
        }

        /// <summary>
        /// Pobiera fakturę na podstawie ID
        /// </summary>
        /// <param name="form"></param>
        /// <param name="ksefNumber"></param>
        /// <returns></returns>
        public static BackgroundTask<string> CreateGetTask(BaseForm form, string ksefNumber)
        {
            return new BackgroundTask<string>(form)
            {
                WaitText = "Pobieranie faktury",
                InfoText = "pobierania faktury",
                JobStart = (ts, te) =>
                {
                    // Returns the server's response string for one KSeF number. This builder sets
                    // no JobFinished handler.
                    var s = _ksefClient.BaseClient.Ksef(ksefNumber);
                    te.Result = s;
                }
            };
        }

        public static BackgroundTask CreateGetUpoTask(BaseForm form, BatchSendInfo bsi)
        {
            BackgroundTask task = new BackgroundTask(form);
            task.WaitText = "Pobieranie UPO";
            task.InfoText = "pobierania UPO";

            task.JobStart = (ts, te)  =>
            {
                // Needs SessionNumber and KsefNumber already filled in, normally by
                // CreateWaitSendedTask. The returned string is stored as UTF-8 bytes.
                bsi.UpoBytes = Encoding.UTF8.GetBytes(_ksefClient.BaseClient.Upo(bsi.SessionNumber, bsi.KsefNumber));
            };
            task.JobFinished = (ss, ee) =>
            {
                if (ee.Exception != null)
                {
                    Exception ex = EncapsuleException(ee.Exception);
                    App.OnError(App.OknoGlowne, task.InfoText, ex);
                }
            };
            return task;
        }

        /// <summary>
        /// Zadanie do wysłania faktury do KSeF
        /// </summary>
        /// <param name="form"></param>
        /// <param name="bsi"></param>
        /// <returns></returns>
        public static BackgroundTask CreateSendTask(BaseForm form, BatchSendInfo bsi)
        {
            BackgroundTask task = new BackgroundTask(form);
            task.WaitText = "Wysyłka do KSeF";
            task.InfoText = "wysyłania faktury";

            task.JobStart = (ts, te) =>
            {
                // result stays null until InvoiceSend returns, which lets the catch block tell a
                // failed send from a failure afterwards. The session status is refreshed first,
                // and SessionNumber is then taken from the client, so an online session must
                // already be open.
                SendInvoiceResponse result = null;
                try
                {
                    // aktualizcja stanu sesji
                    _ksefClient.SessionStatusCheck(null);
                    // rozpoczęcie wysyłki faktury
                    bsi.SessionNumber = _ksefClient.SessionReferneceNumber;
                    // HashOfCorrectedFv and OfflineMode are passed through as the caller set them.
                    result = _ksefClient.InvoiceSend(bsi.FvBytes, bsi.HashOfCorrectedFv, bsi.OfflineMode);
                    bsi.SessionSendNumber = result.ReferenceNumber;
                    // A provisional local time. CreateWaitSendedTask replaces it with the server's
                    // invoicing date when the status reaches 200.
                    bsi.SendedDate = DateTime.Now;
                }
                catch (Exception exx)
                {
                    // na wypadek gdyby nie udało się pobrać opisu sesji i zmiennej count
                    _ksefClient.SessionStatusCheck(null);
                    // Only a failure before InvoiceSend returned clears the log ids and rethrows.
                    // A failure after it returned is swallowed, and the task counts as successful.
                    if (result == null)
                    {
                        SetDokData();
                        throw exx;
                    }
                }
            };

            task.JobFinished = (ss, ee) =>
            {
                if (ee.Exception != null)
                {
                    Exception ex = EncapsuleException(ee.Exception);
                    App.OnError(App.OknoGlowne, task.InfoText, ex);
                }
            };
            return task;
        }

        /// <summary>
        /// Zadanie serwera do oczekiwania na wysłanie faktury
        /// </summary>
        /// <param name="form"></param>
        /// <param name="bsi"></param>
        /// <returns></returns>
        public static BackgroundTask CreateWaitSendedTask(BaseForm form, BatchSendInfo bsi)
        {
            return new BackgroundTask(form)
            {
                WaitText = "Wysyłka do KSeF",
                InfoText = "wysyłania faktury",
                JobStart = (ts, te) =>
                {
                    // Polls without a time limit until the status is 200, 440 with the
                    // original-number extensions, or 400 or above.
                    while (true)
                    {
                        SessionInvoiceStatusResponse result = _ksefClient.InvoiceSendStatus(bsi.SessionNumber, bsi.SessionSendNumber);
                        bsi.StatusCode = result.Status.Code;
                        // Each detail line is appended below the description, so StatusDescription
                        // holds the full server message even when the status means success.
                        bsi.StatusDescription = result.Status.Description;
                        if (result.Status.Details != null)
                        {
                            foreach (var item in result.Status.Details)
                            {
                                bsi.StatusDescription += Environment.NewLine + item;
                            }
                        }

                        // For status 440, when the server supplies the original session and KSeF
                        // numbers, they replace the ones in bsi, and polling ends without an
                        // exception.
                        if (result.Status.Code == 440
                            && result.Status.Extensions != null
                            && result.Status.Extensions.Count > 1
                            && result.Status.Extensions.ContainsKey("originalSessionReferenceNumber")
                            && result.Status.Extensions.ContainsKey("originalKsefNumber")
                        )
                        {
                            bsi.KsefNumber = result.Status.Extensions["originalKsefNumber"];
                            bsi.SessionNumber = result.Status.Extensions["originalSessionReferenceNumber"];
                            break;
                        }

                        // Any other status of 400 or above throws with a message of the form "code
                        // - description", followed by one line per detail.
                        if (result.Status.Code >= 400)
                        {
                            string bsdesc = $"{result.Status.Code} - {result.Status.Description}";

                            if (result.Status.Details != null)
                            {
                                foreach (var item in result.Status.Details)
                                {
                                    bsdesc += Environment.NewLine + item;
                                }
                            }

                            throw new Exception(bsdesc);
                        }

                        if (result.Status.Code == 200)
                        {
                            // jeżeli otrzymano status 200 dekodujemy numer KSeFF
                            bsi.KsefNumber = result.KsefNumber;
                            bsi.UpoDownloadUrl = result.UpoDownloadUrl;
                            bsi.StatusOfflineMode = result.InvoicingMode == InvoicingMode.Offline;

                            // A hash computed before sending, such as in batch init, is kept.
                            // Otherwise the hash reported by the server is stored in base64.
                            if (string.IsNullOrEmpty(bsi.FvBytesHash))
                            {
                                bsi.FvBytesHash = Convert.ToBase64String(result.InvoiceHash);
                            }

                            bsi.SendedDate = result.InvoicingDate.LocalDateTime;
                            break;
                        }

                        // oczekiwanie na kolejne odpytanie
                        Thread.Sleep(REPETITION_TIME);
                    }

                    // The log ids are cleared only when the loop ends normally. When the task
                    // throws they keep their values.
                    SetDokData();
                }
            };
        }

        /// <summary>
        /// Requests a token with invoice read and write permissions, and returns its value and
        /// reference number as a pair. A disconnected client ends the job with Result null and no
        /// error.
        /// </summary>
        public static BackgroundTask<Tuple<string, string>> CreateTokenGenerateTask(BaseForm form, string token_opis, KSeFServiceClient client = null)
        {
            if (client == null)
            {
                client = _ksefClient;
            }
            BackgroundTask<Tuple<string, string>> task = new BackgroundTask<Tuple<string, string>>(form);
            task.WaitText = "Generowanie tokena";
            task.InfoText = "generowania tokena";
            task.JobStart = (ts, te) =>
            {
                if (!client.IsConnected)
                {
                    return;
                }

                GenerateTokenResponse genToken = client.CredentialsTokenGenerate(token_opis, new List<TokenPermissionType>() { TokenPermissionType.InvoiceRead, TokenPermissionType.InvoiceWrite });
                te.Result = new Tuple<string, string>(genToken.Token, genToken.ReferenceNumber);
            };
            task.JobFinished = (ss, ee) =>
            {
                if (ee.Exception != null)
                {
                    Exception ex = client.EncapsuleException(ee.Exception);
                    App.OnError(App.OknoGlowne, task.InfoText, ex);
                }
            };
            return task;
        }

        /// <summary>
        /// Result becomes true only after CredentialsTokenRevoke returns. If the client is not
        /// connected, the task returns false without contacting the server.
        /// </summary>
        public static BackgroundTask<bool> CreateTokenRevokeTask(BaseForm form, string token, string token_opis, KSeFServiceClient client = null)
        {
            if (client == null)
            {
                client = _ksefClient;
            }
            BackgroundTask<bool> task = new BackgroundTask<bool>(form);
            task.WaitText = "Unieważnienie tokena";
            task.InfoText = "unieważnienia tokena";
            task.JobStart = (ts, te) =>
            {
                te.Result = false;

                if (!client.IsConnected)
                {
                    return;
                }

                client.CredentialsTokenRevoke(token, token_opis);
                te.Result = true;
            };
            task.JobFinished = (ss, ee) =>
            {
                if (ee.Exception != null)
                {
                    Exception ex = client.EncapsuleException(ee.Exception);
                    App.OnError(App.OknoGlowne, task.InfoText, ex);
                }
            };
            return task;
        }

        /// <summary>
        /// Stores the private key from the request's out parameter and the request reference number
        /// in cri, where CreateCertGenWaitTask reads Iern.
        /// </summary>
        public static BackgroundTask CreateCertGenTask(BaseForm form, CertRequestInfo cri, KSeFServiceClient client = null)
        {
            if (client == null)
            {
                client = _ksefClient;
            }
            BackgroundTask task = new BackgroundTask(form);
            task.WaitText = "Generowanie certyfikatu";
            task.InfoText = "generowania certyfikatu";
            task.JobStart = (ts, te) =>
            {
                if (!client.IsConnected)
                {
                    return;
                }

                EnrollCertificateResponse result = client.CredentialsCertRequest(!cri.IsCertOffline, cri.Name, out var privKey);
                cri.PrivateKey = privKey;
                cri.Iern = result.ReferenceNumber;
            };
            task.JobFinished = (ss, ee) =>
            {
                if (ee.Exception != null)
                {
                    Exception ex = client.EncapsuleException(ee.Exception);
                    App.OnError(App.OknoGlowne, task.InfoText, ex);
                }
            };
            return task;
        }

        /// <summary>
        /// Polls the enrollment status with no time limit. A status of 200 stores the serial number
        /// for CreateCertGetTask, and 400 or above throws an ApiException whose details are joined
        /// into lines.
        /// </summary>
        public static BackgroundTask CreateCertGenWaitTask(BaseForm form, CertRequestInfo cri, KSeFServiceClient client = null)
        {
            if (client == null)
            {
                client = _ksefClient;
            }
            BackgroundTask task = new BackgroundTask(form);
            task.WaitText = "Generowanie certyfikatu";
            task.InfoText = "oczekiwanie na certyfikat";
            task.JobStart = (ts, te) =>
            {
                while (true)
                {
                    CertificateEnrollmentStatusResponse result = client.BaseClient.EnrollmentsGET(cri.Iern);

                    // jeżeli otrzymano status 200 zapisujemy numer seryjny certyfikatu
                    if (result.Status.Code == 200)
                    {
                        cri.SerialNumber = result.CertificateSerialNumber;
                        break;
                    }
                    else if (result.Status.Code >= 400)
                    {
                        throw new ApiException(result.Status.Description, result.Status.Code, string.Join(Environment.NewLine, result.Status.Details), null, null);
                    }

                    // oczekiwanie na kolejne odpytanie
                    Thread.Sleep(REPETITION_TIME);
                }
            };
            task.JobFinished = (ss, ee) =>
            {
                if (ee.Exception != null)
                {
                    Exception ex = EncapsuleException(ee.Exception);
                    App.OnError(App.OknoGlowne, task.InfoText, ex);
                }
            };
            return task;
        }

        /// <summary>
        /// Asks for the one certificate with cri.SerialNumber. If the response has no certificate
        /// list, cri.Cert is left as it was.
        /// </summary>
        public static BackgroundTask CreateCertGetTask(BaseForm form, CertRequestInfo cri, KSeFServiceClient client = null)
        {
            if (client == null)
            {
                client = _ksefClient;
            }
            BackgroundTask task = new BackgroundTask(form);
            task.WaitText = "Generowanie certyfikatu";
            task.InfoText = "pobranie certyfikatu";

            task.JobStart = (ts, te) =>
            {
                RetrieveCertificatesRequest request = new RetrieveCertificatesRequest();
                request.CertificateSerialNumbers = new List<string>();
                request.CertificateSerialNumbers.Add(cri.SerialNumber);

                RetrieveCertificatesResponse result = client.BaseClient.Retrieve(request);

                if (result.Certificates != null)
                {
                    foreach (var item in result.Certificates)
                    {
                        cri.Cert = new X509Certificate2(item.Certificate);
                    }
                }
            };

            task.JobFinished = (ss, ee) =>
            {
                if (ee.Exception != null)
                {
                    Exception ex = EncapsuleException(ee.Exception);
                    App.OnError(App.OknoGlowne, task.InfoText, ex);
                }
            };
            return task;
        }

        /// <summary>
        /// Checks first whether the serial number is still returned by the server. If it is not,
        /// the task reports success without revoking. Any error during that check is ignored, and
        /// the revoke is attempted.
        /// </summary>
        public static BackgroundTask<bool> CreateCertRevokeTask(BaseForm form, string certSerialNumber, KSeFServiceClient client = null)
        {
            if (client == null)
            {
                client = _ksefClient;
            }
            BackgroundTask<bool> task = new BackgroundTask<bool>(form);
            task.WaitText = "Unieważnienie tokena";
            task.InfoText = "unieważnienia tokena";
            task.JobStart = (ts, te) =>
            {
                te.Result = false;

                if (!client.IsConnected)
                {
                    return;
                }

                try
                {
                    RetrieveCertificatesRequest request = new RetrieveCertificatesRequest();
                    request.CertificateSerialNumbers = new List<string>();
                    request.CertificateSerialNumbers.Add(certSerialNumber);
                    var existingCert = client.BaseClient.Retrieve(request);

                    bool exists = false;
                    // All returned entries are checked, and a single match with the same serial
                    // number is enough to go on to revocation.
                    foreach (var item in existingCert.Certificates)
                    {
                        if (item.CertificateSerialNumber == certSerialNumber)
                        {
                            exists = true;
                        }
                    }
                    if (!exists)
                    {
                        te.Result = true;
                        return;
                    }
                }
                catch { }

                client.CredentialsCertRevoke(certSerialNumber);
                te.Result = true;
            };
            task.JobFinished = (ss, ee) =>
            {
                if (ee.Exception != null)
                {
                    Exception ex = client.EncapsuleException(ee.Exception);
                    App.OnError(App.OknoGlowne, task.InfoText, ex);
                }
            };
            return task;
        }
        /// <summary>
        /// Picks the QR verification host for the work mode. An unknown mode gives an empty string,
        /// which leaves both link builders with a relative path.
        /// </summary>
        private static string QrCodeLinkBaseUrl(KSeFServiceClient.Tryb tryb)
        {
            switch (tryb)
            {
                case KSeFServiceClient.Tryb.Test:
                    return "https://qr-test.ksef.mf.gov.pl";

                case KSeFServiceClient.Tryb.Demo:
                    return "https://qr-demo.ksef.mf.gov.pl";

                case KSeFServiceClient.Tryb.Prod:
                    return "https://qr.ksef.mf.gov.pl";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds the base, then /invoice/, the NIP, the date and the encoded hash, separated by
        /// slashes. The date uses dd-MM-yyyy, so day and month are always two digits and the year
        /// four.
        /// </summary>
        public static string GenerateQRCodeLink(KSeFServiceClient.Tryb tryb, DateTime dataDok, string nip, string hash)
        {
            StringBuilder sb = new StringBuilder(150);
            sb.Append(QrCodeLinkBaseUrl(tryb));
            sb.Append("/invoice/");
            sb.Append(nip);
            sb.Append("/");
            sb.Append(dataDok.ToString("dd-MM-yyyy"));
            sb.Append("/");
            sb.Append(Converter.ConvertToBase64UrlString(hash));
            return sb.ToString();
        }

        /// <summary>
        /// Generuje adres URL do weryfikacji wygenerowanej faktury w trybie offline
        /// </summary>
        /// <param name="tryb"></param>
        /// <param name="cert"></param>
        /// <param name="privateKey"></param>
        /// <param name="nipSprzedawcy">Numer NIP sprzedawcy występujący na fakturze</param>
        /// <param name="identyfikatorWystawcy">Numer NIP, Numer PESEL, lub identyfikator wewnetrzny użyty w trakcie składania wniosku o nadanie certyfiktu kwalifikowanego</param>
        /// <param name="hash">wilicznoa suma kontrolna SHA256 pliku XML faktury</param>
        /// <returns></returns>
        public static string GenerateQRCodeOfflineLink(KSeFServiceClient.Tryb tryb, X509Certificate2 cert, AsymmetricAlgorithm privateKey, string nipSprzedawcy, string identyfikatorWystawcy, string hash)
        {
            // Builds a certificate verification link and adds a signature over the link itself as
            // its last path segment.
            StringBuilder sb = new StringBuilder(500);
            sb.Append(QrCodeLinkBaseUrl(tryb));
            sb.Append("/certificate/");
            // Identifier length picks the type segment. A 10-character identifier is labelled Nip,
            // and any other length, for example 11, is labelled InternalId.
            if (identyfikatorWystawcy.Length == 10)
            {
                sb.Append("Nip");
            }
            else
            {
                sb.Append("InternalId");
            }
            sb.Append("/");
            sb.Append(identyfikatorWystawcy);
            sb.Append("/");
            sb.Append(nipSprzedawcy); // A.7 podmiot 3
            sb.Append("/");
            sb.Append(cert.SerialNumber);
            sb.Append("/");
            sb.Append(Converter.ConvertToBase64UrlString(hash));

            // The first eight characters are cut before signing. With the base hosts returned
            // above, that removes the scheme prefix, so the signed text starts at the host name.
            string hashPodpis = sb.ToString(8, sb.Length - 8);

            // Encoding.Default depends on the runtime and the system settings. The signature is
            // computed over the bytes it produces, using SHA-256 with RSA-PSS.
            byte[] dataToSign = Encoding.Default.GetBytes(hashPodpis);
            byte[] signature = Crypto.HashSHA256AndSignRSAPSS(privateKey, dataToSign);

            sb.Append("/");
            // The signature is appended after the signed text has been taken, so it is not itself
            // covered by the signature.
            sb.Append(Converter.ConvertToBase64UrlString(signature));

            return sb.ToString();
        }

        /// <summary>
        /// Waliduje fakturę względem schematu XSD
        /// </summary>
        /// <param name="fvBytes"></param>
        public static void InvoiceValidateXSD(byte[] fvBytes)
        {
            // Validation is done entirely by the schema class. Any failure is reported by that
            // call.
            new pl.gov.ksef.FA_VAT_3_v1_0E.Faktura().Validate(fvBytes);
        }

        public static byte[] EnsureInvoiceInUtf8(byte[] fvBytes)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading the invoice does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            using (MemoryStream ms1 = new MemoryStream(fvBytes))
            {
                doc.Load(ms1);
            }

            // erroneously a BOM is added at the beginning of the XML file
            XmlWriterSettings settings = new XmlWriterSettings();
            // UTF-8 without a byte order mark, so the output never starts with the BOM bytes that
            // the comment above describes.
            settings.Encoding = new UTF8Encoding(false); // false => no BOM

            using (MemoryStream ms = new MemoryStream())
            {
                XmlWriter xw = XmlWriter.Create(ms, settings);
                doc.Save(xw);
                // The re-serialised document is returned as a new array, and the input array is
                // left untouched.
                return ms.ToArray();
            }
        }

        public static Exception EncapsuleException(Exception exc)
        {
            if (_ksefClient != null)
            {
                // Wrapping is delegated to the shared client when one exists. Otherwise the
                // exception is returned unchanged.
                return _ksefClient.EncapsuleException(exc);
            }
            else
            {
                return exc;
            }
        }

        private static void KSeFClient_ResponseRecived(object sender, DebugEventArgs e)
        {
            // Logging is skipped once the main window is gone. Otherwise the database write is
            // queued to the UI thread and does not block the HTTP call.
            if (App.OknoGlowne != null && !App.OknoGlowne.IsDisposed)
            {
                if (sender is KSeFHttpClientHandler ksefHandler)
                {
                    App.OknoGlowne.BeginInvoke((MethodInvoker)(() =>
                    {
                        try
                        {
                            short rs = -255;
                            string comm = "";
                            // Direction flag 1 marks a response, while the request handler writes
                            // 0. The status outputs rs and comm are not read, and any logging
                            // error is ignored.
                            DokKSeFLog.pDokKSeFLog(App.SQLConnection, null, DokSpr_id, DokZak_id, 1, e.DebugInfo, ksefHandler.UsrId, ksefHandler.UsrNazwa, DateTime.Now, ref rs, ref comm);
                        }
                        catch { }
                    }));
                }
            }
        }

        private static void KSeFClient_RequestPrepared(object sender, DebugEventArgs e)
        {
            if (App.OknoGlowne != null && !App.OknoGlowne.IsDisposed)
            {
                if (sender is KSeFHttpClientHandler ksefHandler)
                {
                    App.OknoGlowne.BeginInvoke((MethodInvoker)(() =>
                    {
                        try
                        {
                            short rs = -255;
                            string comm = "";
                            // Same log call as for responses, but with direction 0. The ids are
                            // read when this delegate runs, so a SetDokData call made before then
                            // changes what is recorded.
                            DokKSeFLog.pDokKSeFLog(App.SQLConnection, null, DokSpr_id, DokZak_id, 0, e.DebugInfo, ksefHandler.UsrId, ksefHandler.UsrNazwa, DateTime.Now, ref rs, ref comm);
                        }
                        catch { }
                    }));
                }
            }
        }

        /// <summary>
        /// Maps the stored work mode number to the client mode: 0 is Test, 1 is Demo and 2 is Prod.
        /// Any other number throws NotSupportedException.
        /// </summary>
        public static KSeFServiceClient.Tryb ConvertTrybPracy(int tryb)
        {
            switch (tryb)
            {
                case 0: return KSeFServiceClient.Tryb.Test;
                case 1: return KSeFServiceClient.Tryb.Demo;
                case 2: return KSeFServiceClient.Tryb.Prod;
                default: throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Reverse of the overload above. It returns the same numbers as short values, so the two
        /// round-trip.
        /// </summary>
        public static short ConvertTrybPracy(KSeFServiceClient.Tryb tryb)
        {
            switch (tryb)
            {
                case KSeFServiceClient.Tryb.Test: return 0;
                case KSeFServiceClient.Tryb.Demo: return 1;
                case KSeFServiceClient.Tryb.Prod: return 2;
                default: throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Display names for the same numbers, 0 to 2. Any other value throws
        /// NotSupportedException, as in the conversions above.
        /// </summary>
        public static string ConvertTrybPracyString(int tryb)
        {
            switch (tryb)
            {
                case 0: return "Test";
                case 1: return "Demo";
                case 2: return "Produkcja";
                default: throw new NotSupportedException();
            }
        }
    }
}
