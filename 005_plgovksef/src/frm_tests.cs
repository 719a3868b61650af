/*
 * A Windows Forms test harness that drives one shared KSeFServiceClient through the service's
 * flows: authenticating and opening an online session, checking and ending it, sending, querying
 * and fetching invoices, managing authorisation tokens, and exporting invoice packages. State
 * passes between handlers both inside _client and through the text boxes, which hold the session
 * token, session and send reference numbers, the KSeF number and the export reference that later
 * buttons read back. A session must be opened first with one of the two init buttons, and several
 * handlers refuse to run while the session token box is empty. Every handler catches its own
 * exceptions and passes them to ThrowException, so failures end in a message box, not a crash.
 */
using pl.gov.ksef.FA_VAT_2_v1_0E;
using pl.gov.ksef.WebService;
using pl.gov.ksef.WebServiceV2;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace pl.gov.ksef
{
    public partial class frm_tests : Form
    {
        /// <summary>
        /// CryptoAPI provider type used by UpgradeCsp when reopening an RSA key container.
        /// </summary>
        private const int PROV_RSA_AES = 24;

        /// <summary>
        /// Single client for the whole form; it keeps the authentication and session state that
        /// every handler relies on.
        /// </summary>
        KSeFServiceClient _client = null;
        public frm_tests()
        {
            // Controls must exist before the logging handlers below write into txt_log.
            InitializeComponent();

            //create client
            var handler = KSeFHttpClientHandler.Create(1L, "Testy");
            //Debug
            handler.RequestPrepared += (object sender, DebugEventArgs e) => { txt_log.AppendText($"{DateTime.Now.ToString("yyyy.MM.dd HH:mm.ss.fff")} => {e.DebugInfo}{Environment.NewLine}"); };
            // Both request and response debug text are appended to txt_log with a millisecond
            // timestamp, giving a running trace of each exchange with the service.
            handler.ResponseRecived += (object sender, DebugEventArgs e) => { txt_log.AppendText($"{DateTime.Now.ToString("yyyy.MM.dd HH:mm.ss.fff")} => {e.DebugInfo}{Environment.NewLine}"); };
            //create client
            _client = KSeFServiceClient.CreateServiceClient(new HttpClient(handler), KSeFServiceClient.Tryb.Test);
        }

        /// <summary>
        /// Maps any exception to one message box; the typed API exception is tested first because
        /// it carries the service's detail list, and other API or general exceptions fall back to
        /// their Message.
        /// </summary>
        private void ThrowException(Exception exc)
        {
            if (exc is WebService.ApiException<WebService.ExceptionResponse> exApi)
            {
                // Only the first entry of the detail list is shown.
                MessageBox.Show(exApi.Result.Exception.ExceptionDetailList.First().ExceptionDescription);
            }
            else if (exc is WebService.ApiException ex)
            {
                MessageBox.Show(ex.Message);
            }
            else
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Lets the user pick a signing certificate from the current user's personal store,
        /// authenticates with it for the NIP in txt_nip, opens an online session and shows the
        /// resulting token and session reference number.
        /// </summary>
        private void btn_init_session_by_certyficate_Click(object sender, EventArgs e)
        {
            X509Certificate2 certSig = null;
            try
            {
                // Inner try reports errors in selecting the certificate; the outer one reports
                // errors in reading it.
                try
                {
                    //zczytanie podstawowych wartości
                    X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                    // OpenExistingOnly means the store is not created if it is absent.
                    store.Open(OpenFlags.OpenExistingOnly);
                    // Only certificates valid at this moment are offered in the picker.
                    X509Certificate2Collection cers = store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
                    X509Certificate2Collection sel = X509Certificate2UI.SelectFromCollection(cers, "wwww", "Wybierz certyfikat podpisu", X509SelectionFlag.SingleSelection, this.Handle);
                    // A cancelled or empty selection leaves certSig null, and the handler then
                    // returns without any message.
                    if (sel != null && sel.Count == 1)
                    {
                        certSig = sel[0];
                        // Authentication signs with the certificate, so one without a private key
                        // is rejected here.
                        if (!certSig.HasPrivateKey)
                        {
                            MessageBox.Show(this, "Wybrany certyfikat nie posiada klucza prywatnego", "Ceryfikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    store.Close();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas wyboru certyfikatu !" + Environment.NewLine + exc.Message, "Ceryfikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (certSig == null) return;
                // Rebuilds the certificate from its serialized-store export, and that new instance
                // is what goes to AutenticateCert.
                certSig = new X509Certificate2(certSig.Export(X509ContentType.SerializedCert));
            }
            catch (Exception exc)
            {
                MessageBox.Show("Bład odczytu certyfikatu !\n" + exc.Message);
                return;
            }

            // Authentication must precede SesionOnlineInit; the token and reference number are
            // read only after both succeed.
            try { 
                //KSeF WebService            
                _client.AutenticateCert(txt_nip.Text, certSig, null);

                //session init
                _client.SesionOnlineInit();

                txt_sesion_token.Text = _client.BaseClient.AccessToken.Token;
                txt_sesion_referenceNumber.Text = _client.SessionReferneceNumber;
            }
            catch (Exception exc)
            {
                ThrowException(exc);
            }
        }

        /// <summary>
        /// Same flow as the certificate button but authenticates with the NIP and the token typed
        /// in txt_user_token, for example one produced by the token generate button.
        /// </summary>
        private void btn_init_session_by_token_Click(object sender, EventArgs e)
        {
            try
            {
                _client.AutenticateToken(txt_nip.Text, txt_user_token.Text);
                _client.SesionOnlineInit();

                txt_sesion_token.Text = _client.BaseClient.AccessToken.Token;
                txt_sesion_referenceNumber.Text = _client.SessionReferneceNumber;
            }
            catch (Exception exc)
            {
                ThrowException(exc);
            }
        }

        /// <summary>
        /// Reopens the existing key container of currentKey through the PROV_RSA_AES provider type
        /// and returns the new provider; UseExistingKey means no new key is generated.
        /// </summary>
        private System.Security.Cryptography.RSACryptoServiceProvider UpgradeCsp(System.Security.Cryptography.RSACryptoServiceProvider currentKey)
        {
            System.Security.Cryptography.CspKeyContainerInfo keyInfo = currentKey.CspKeyContainerInfo;
            System.Security.Cryptography.CspParameters cspParameters = new System.Security.Cryptography.CspParameters(PROV_RSA_AES)
            {
                KeyContainerName = keyInfo.KeyContainerName,
                KeyNumber = (int)keyInfo.KeyNumber,
                Flags = System.Security.Cryptography.CspProviderFlags.UseExistingKey
            };

            // A key held in the machine store must be looked up there, otherwise the container
            // would be searched in the user store.
            if (keyInfo.MachineKeyStore)
            {
                cspParameters.Flags |= System.Security.Cryptography.CspProviderFlags.UseMachineKeyStore;
            }

            //Prefer the provider type and name of the currect provider
            if (keyInfo.ProviderType == PROV_RSA_AES)
            {
                // The provider name is copied only when the current provider already has this
                // type; otherwise the default provider for the type is used.
                cspParameters.ProviderName = keyInfo.ProviderName;
            }

            return new System.Security.Cryptography.RSACryptoServiceProvider(cspParameters);
        }

        /// <summary>
        /// Writes the session reference from the text box into the client before checking, so a
        /// session typed in by hand can be queried as well as one just opened.
        /// </summary>
        private void btn_sesion_status_Click(object sender, EventArgs e)
        {
            try
            {
                _client.SessionReferneceNumber = txt_sesion_referenceNumber.Text;
                _client.SessionStatusCheck(null);
                // The message combines the status description with the total, successful and
                // failed invoice counts.
                string sMsg = _client.SessionStatusInfo.Status.Description;
                sMsg += $"{Environment.NewLine}InvoiceCount: {_client.SessionStatusInfo.InvoiceCount}";
                sMsg += $"{Environment.NewLine}SuccessfulInvoiceCount: {_client.SessionStatusInfo.SuccessfulInvoiceCount}";
                sMsg += $"{Environment.NewLine}FailedInvoiceCount: {_client.SessionStatusInfo.FailedInvoiceCount}";
                MessageBox.Show(sMsg);
            }
            catch (Exception exc)
            {
                ThrowException(exc);
            }
        }

        /// <summary>
        /// Ends whatever session the client currently holds; the text boxes are left unchanged.
        /// </summary>
        private void btn_sesion_terminate_Click(object sender, EventArgs e)
        {
            try
            {
                _client.SessionTerminate();
            }
            catch (Exception exc)
            {
                ThrowException(exc);
            }
        }

        /// <summary>
        /// Requests metadata for Subject1 invoices issued over the last 20 months up to today and
        /// lists number, gross amount and KSeF number for each.
        /// </summary>
        private void btn_invoice_query_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_sesion_token.Text)) throw new Exception("Brak tokena");
                var result = _client.BaseClient.MetadataAsync(null, null, null, new InvoiceQueryFilters()
                {
                    SubjectType = InvoiceQuerySubjectType.Subject1,
                    DateRange = new InvoiceQueryDateRange()
                    {
                        From = new DateTimeOffset(DateTime.Today.AddMonths(-20)),
                        To = new DateTimeOffset(DateTime.Today),
                        DateType = InvoiceQueryDateType.Invoicing
                    }
                }).GetAwaiter().GetResult();

                if (result.Invoices.Count > 0)
                {
                    string message = "Znaleziono " + result.Invoices.Count + " faktur";
                    foreach (InvoiceMetadata faktura in result.Invoices)
                    {
                        message += Environment.NewLine + $"Numer: {faktura.InvoiceNumber}, Brutto : {faktura.GrossAmount} => {faktura.KsefNumber}";
                        // Overwritten on each pass, so after the loop the box holds the last
                        // invoice's KSeF number, ready for the Get button.
                        txt_ksef_nr.Text = faktura.KsefNumber;
                    }
                    MessageBox.Show(message);
                }
                else MessageBox.Show(result.Invoices.Count.ToString());
            }
            catch (Exception exc)
            {
                ThrowException(exc);
            }
        }

        /// <summary>
        /// Downloads the invoice whose KSeF number is in txt_ksef_nr and shows its bytes decoded as
        /// UTF-8 text.
        /// </summary>
        private void btn_invoiceget_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_sesion_token.Text)) throw new Exception("Brak tokena");

                byte[] faktura = _client.InvoiceGet(txt_ksef_nr.Text);
                string ss = Encoding.UTF8.GetString(faktura);
                MessageBox.Show(ss);
            }
            catch (Exception exc)
            {
                ThrowException(exc);
            }
        }

        /// <summary>
        /// Builds a minimal FA (2) invoice in code, serializes it to XML, keeps a copy on disk and
        /// sends it in the open session.
        /// </summary>
        private void btn_invoice_send_Click(object sender, EventArgs e)
        {
            try
            {
                // Header fields identify the form code, schema version and variant that the XML is
                // serialized as.
                Faktura test = new Faktura();
                test.Naglowek = new TNaglowek();
                test.Naglowek.KodFormularza = new TNaglowekKodFormularza();
                test.Naglowek.KodFormularza.kodSystemowy = "FA (2)";
                test.Naglowek.KodFormularza.wersjaSchemy = "1-0E";
                test.Naglowek.KodFormularza.Value = TKodFormularza.FA;
                test.Naglowek.WariantFormularza = 2;
                test.Naglowek.DataWytworzeniaFa = DateTime.Now;
                test.Naglowek.SystemInfo = "sBiznes";

                test.Podmiot1 = new FakturaPodmiot1();
                test.Podmiot1.DaneIdentyfikacyjne = new TPodmiot1();
                test.Podmiot1.DaneIdentyfikacyjne.NIP = txt_nip.Text;
                test.Podmiot1.DaneIdentyfikacyjne.Nazwa = "Nazwa handlowa";
                test.Podmiot1.Adres = new TAdres();
                test.Podmiot1.Adres.AdresL1 = "00-000 Kołki małe";
                test.Podmiot1.Adres.AdresL1 = "Kołeczki 123/13";
                test.Podmiot1.Adres.KodKraju = TKodKraju.PL;

                test.Podmiot2 = new FakturaPodmiot2();
                test.Podmiot2.DaneIdentyfikacyjne = new TPodmiot2();
                test.Podmiot2.DaneIdentyfikacyjne.Nazwa = "Podmiot 2";
                // Items and ItemsElementName are parallel arrays: the element at each index gives
                // the XML element name for the value at the same index, here one NIP.
                test.Podmiot2.DaneIdentyfikacyjne.Items = new object[] { "1234567890" };
                test.Podmiot2.DaneIdentyfikacyjne.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.NIP };


                test.Fa = new FakturaFA();
                test.Fa.KodWaluty = TKodWaluty.PLN;
                test.Fa.P_1 = DateTime.Now;
                test.Fa.P_2 = "FV/00001";
                test.Fa.P_15 = 0M;

                test.Fa.Adnotacje = new FakturaFAAdnotacje();
                test.Fa.Adnotacje.P_16 = 2;
                test.Fa.Adnotacje.P_17 = 2;
                test.Fa.Adnotacje.P_18 = 2;
                test.Fa.Adnotacje.P_18A = 2;
                test.Fa.Adnotacje.P_23 = 2;

                byte[] xml = null;
                // Serializer for the runtime type of the invoice; the XML is produced in memory so
                // the same bytes are written to the file and sent.
                XmlSerializer serializer = new XmlSerializer(test.GetType());
                using (MemoryStream ms = new MemoryStream())
                {
                    serializer.Serialize(ms, test);
                    xml = ms.ToArray();
                }
                // Written to the working directory under a fixed name, replacing the file from any
                // earlier send.
                File.WriteAllBytes("FA-(1).xml", xml);

                var result = _client.InvoiceSend(xml);

                // Kept so the status button can ask for this send's result.
                txt_invoice_send_refNumber.Text = result.ReferenceNumber;
                MessageBox.Show(result.ReferenceNumber);
            }
            catch (Exception exc)
            {
                ThrowException(exc);
            }
        }

        /// <summary>
        /// Asks for the processing status of the last sent invoice; needs both the session
        /// reference and the send reference number.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_sesion_token.Text)) throw new Exception("Brak tokena");
                if (string.IsNullOrEmpty(txt_invoice_send_refNumber.Text)) throw new Exception("Brak numeru");

                var result = _client.InvoiceSendStatus(txt_sesion_referenceNumber.Text, txt_invoice_send_refNumber.Text);

                // Status details are joined one per line below the code and description.
                MessageBox.Show(result.Status.Code + " - " + result.Status.Description + Environment.NewLine + string.Join(Environment.NewLine, result.Status.Details));
            }
            catch (Exception exc)
            {
                ThrowException(exc);
            }
        }

        /// <summary>
        /// Generates a new authorisation token with read and manage rights for credentials and read
        /// and write rights for invoices, and places it in txt_user_token so it can open a token
        /// session or be revoked.
        /// </summary>
        private void btn_token_generate_Click(object sender, EventArgs e)
        {
            try
            {
                var result = _client.CredentialsTokenGenerate("Token sBiznes", new List<TokenPermissionType>() {
                    TokenPermissionType.CredentialsRead,
                    TokenPermissionType.CredentialsManage,
                    TokenPermissionType.InvoiceRead,
                    TokenPermissionType.InvoiceWrite});

                txt_user_token.Text = result.Token;
                MessageBox.Show(result.Token);
            }
            catch (Exception exc)
            {
                ThrowException(exc);
            }
        }

        private void btn_token_revoke_Click(object sender, EventArgs e)
        {
            try
            {
                // Revoking needs an open session; the revoked token is then cleared from its box.
                if (string.IsNullOrEmpty(txt_sesion_token.Text)) throw new Exception("Brak tokena sesji");
                _client.CredentialsTokenRevoke(txt_user_token.Text, "Token sBiznes");
                txt_user_token.Text = "";
            }
            catch (Exception exc)
            {
                ThrowException(exc);
            }
        }

        /// <summary>
        /// Starts an asynchronous export of Subject1 invoices issued from 88 days before now up to
        /// today; the returned reference number drives the status and download buttons.
        /// </summary>
        private void btn_export_send_Click(object sender, EventArgs e)
        {
            try
            {

                var result = _client.InvoiceExportStart(new InvoiceQueryFilters()
                {
                    SubjectType = InvoiceQuerySubjectType.Subject1,
                    DateRange = new InvoiceQueryDateRange()
                    {
                        From = DateTimeOffset.Now.AddDays(-88),
                        To = new DateTimeOffset(DateTime.Today),
                        DateType = InvoiceQueryDateType.Invoicing
                    }
                });

                txt_export_referenceNumber.Text = result;
                MessageBox.Show(result);
            }
            catch (Exception exc)
            {
                ThrowException(exc);
            }
        }

        /// <summary>
        /// Shows only the description of the export's current status.
        /// </summary>
        private void btn_export_status_Click(object sender, EventArgs e)
        {
            try
            {

                var result = _client.InvoiceExportStatus(txt_export_referenceNumber.Text);
                MessageBox.Show(result.Status.Description);
            }
            catch (Exception exc)
            {
                ThrowException(exc);
            }
        }

        /// <summary>
        /// Downloads a finished export and unpacks it into a folder named after the export
        /// reference number in the working directory.
        /// </summary>
        private void btn_export_download_Click(object sender, EventArgs e)
        {
            try
            {
                //get status
                var result = _client.InvoiceExportStatus(txt_export_referenceNumber.Text);
                // Any status code other than 200 stops the download and shows the status
                // description instead.
                if (result.Status.Code != 200)
                {
                    MessageBox.Show(result.Status.Description);
                    return;
                }

                var zipFile = _client.InvoiceExportDownload(txt_export_referenceNumber.Text);
                string temp = txt_export_referenceNumber.Text;
                // Creates the folder if needed; an existing folder is reused and same-named files
                // in it are overwritten.
                Directory.CreateDirectory(temp);
                //unzip 
                using (var zipStream = new MemoryStream(zipFile))
                {
                    using (var archive = new ZipArchive(zipStream, ZipArchiveMode.Read))
                    {
                        foreach (var entry in archive.Entries)
                        {
                            using (var stream = entry.Open())
                            {
                                using (var reader = new StreamReader(stream))
                                {
                                    // Each entry is written under its bare Name, so archive folder
                                    // paths are dropped, and it is read and written as text.
                                    File.WriteAllText(Path.Combine(temp, entry.Name), reader.ReadToEnd());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ThrowException(exc);
            }
        }
    }


}
