/*
 * Produces a PDF preview of a KSeF invoice. PrepareRaport gathers the invoice XML, its hash, the
 * mode, the acquisition date and an offline certificate link. They come from the bytes passed in,
 * from a stored record found by id (generating the XML if the record has none), or from a download
 * by KSeF number. When mode and hash are both known it builds a QR verification link and offers
 * everything to the owning form. If the form does not handle it, a background worker asks a remote
 * service for the PDF, writes it to a temp file and opens it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Text;
using System.Net.Http;
using System.Windows.Forms;
using System.Xml.Serialization;
using pl.gov.ksef;
using static pl.gov.ksef.KSeFServiceClient;
using pl.gov.ksef.Utils;
using pl.gov.ksef.WebServiceV2;
using SytaVo;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.SQL;
using System.ComponentModel;
using solsaZa.pl.gov.Shared_NET45.KSeF;
using App = SytaVo.App;

namespace miroTra.DokKSeF
{
    public class WdrKSeFFakturaPdf : SytaVo.eBiznesRaport
    {
        private BaseForm _baseForm;
        protected byte[] _xml_dane;
        protected string _ksefNr;
        protected long _dokspr_id;
        protected string _cert_offline_link;
        /// <summary>
        /// Null mode means no QR link is built, even when a hash is known.
        /// </summary>
        protected int? _tryb;
        protected DateTime? _acquisitionDate;
        public override string Nazwa { get { return "Faktura KSeF"; } }
        public override string Wersja { get { return "1.0"; } }
        public override string Raport { get { return ""; } }

        public WdrKSeFFakturaPdf(BaseForm okno, byte[] xml_dane, string kSeFNr = "", long dokspr_id = 0, DateTime? acquisitionDate = null, string cert_offline_link = null, int? tryb = null)
            : base(okno)
        {
            _baseForm = okno;
            _xml_dane = xml_dane;
            _ksefNr = kSeFNr;
            _dokspr_id = dokspr_id;
            _acquisitionDate = acquisitionDate;
            _cert_offline_link = cert_offline_link;
            _tryb = tryb;
        }

        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                string hash = null;

                // With no XML passed in, the record id is tried first and then the KSeF number;
                // with neither, the method ends at the null check further down.
                if (_xml_dane == null)
                {
                    if (_dokspr_id > 0)
                    {
                        DataTable dt = DokSprKSeF.pDokSprKSeF_get(App.SQLConnection, null, _dokspr_id);
                        if (dt.Rows.Count == 1)
                        {
                            var row = dt.Rows[0];

                            // Each column is taken only when it has the expected type and, for
                            // strings, is non-empty, so DBNull values keep whatever the
                            // constructor supplied.
                            if (row["dane"] is byte[] dane)
                                _xml_dane = dane;
                            // The mode column is read only as a short; a value boxed as another
                            // integer type is skipped.
                            if (row["ksef_tryb"] is short tryb_value)
                                _tryb = tryb_value;
                            if ((row["dane_hash"] as string) is string _hash && !string.IsNullOrEmpty(_hash))
                                hash = _hash;
                            if (row["AcquisitionDate"] is DateTime acq_value)
                                _acquisitionDate = acq_value;
                            if ((row["cert_offline_link"] as string) is string qrlink && !string.IsNullOrEmpty(qrlink))
                                _cert_offline_link = qrlink;
                        }

                        // No record or no stored data: the XML is generated by a task, and this
                        // thread blocks until it finishes. The hash stays null unless the record
                        // supplied one, so no QR link is built then.
                        if (_xml_dane == null)
                        {
                            var batchInfo = new miroTra.Classes.KSeFConnector.BatchSendInfo();
                            var task = KSeFHelper.CreateGenerateXMLTask(_baseForm, _dokspr_id, batchInfo);
                            task.Start();
                            task.WaitToFinish();
                            if (batchInfo.FvBytes != null)
                                _xml_dane = batchInfo.FvBytes;
                            var offlineMode = batchInfo.OfflineMode;
                        }
                    }
                    else if (!string.IsNullOrEmpty(_ksefNr))
                    {
                        var result = Forms.DokKSeF.frm_dok_ksef_lista.KSeFDownloadFv(_baseForm, _ksefNr);
                        if (result.InvoiceBytes != null)
                        {
                            _xml_dane = result.InvoiceBytes;
                            hash = result.IncoiceHash;
                            _acquisitionDate = result.AddddDate;
                            _tryb = result.KsefTryb;
                        }
                        else if (result.Exception != null)
                        {
                            _okno.Cursor = Cursors.Default;
                            // Status 406 from the download is shown as a plain "not found"
                            // message; any other exception goes to the common error handler.
                            if (result.Exception is ApiException apiex && apiex.StatusCode == 406)
                            {
                                MessageBox.Show(_baseForm, "Nie znaleziono dokumentu.", "KSeF", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            else
                            {
                                Exception ex = miroTra.Classes.KSeFConnector.EncapsuleException(result.Exception);
                                App.OnError(App.OknoGlowne, "pobierania dokumentu", ex);
                            }
                            // Stops here after resetting the cursor, since no invoice bytes are
                            // available to render.
                            return;
                        }
                    }
                }
                else if(_xml_dane != null)
                {
                    // The hash is SHA-256 over the exact bytes that will be rendered, written as a
                    // URL-safe Base64 string for use in the QR link.
                    hash = Converter.ConvertToBase64UrlString(SHA256.Create().ComputeHash(_xml_dane));
                }

                // Nothing was obtained from any source, so the method ends without a message.
                if (_xml_dane == null)
                {
                    _okno.Cursor = Cursors.Default;
                    return;
                }

                string qrCode = "";
                string qrCodeOffline = null;
                // The QR link needs both mode and hash; otherwise qrCode stays an empty string
                // rather than null.
                if (_tryb != null && hash != null)
                {
                    var invoice = FakturaFactory.Create(_xml_dane);
                    Tryb tryb = miroTra.Classes.KSeFConnector.ConvertTrybPracy(_tryb.Value);
                    qrCode = miroTra.Classes.KSeFConnector.GenerateQRCodeLink(tryb, invoice.DataDok, invoice.SprzedawcaNIP, hash);
                }
                // The offline certificate link is passed on only when the invoice has no KSeF
                // number.
                if (!string.IsNullOrEmpty(_cert_offline_link) && string.IsNullOrEmpty(_ksefNr))
                {
                    qrCodeOffline = _cert_offline_link;
                }

                // The form gets the first chance to show the preview; a true result means it did,
                // and no PDF is requested.
                if (!_baseForm.OnKsefNumberForPreviewChanged(_ksefNr, _acquisitionDate, _xml_dane, qrCode, qrCodeOffline))
                {
                    BackgroundWorker bw = new BackgroundWorker();
                    bw.DoWork += (ss, ee) =>
                    {
                        try
                        {
                            HttpClientHandler handler = new HttpClientHandler();

                            // The property is looked up by name at run time. If it were absent,
                            // SetValue on the null result would throw, and the catch below would
                            // report that error.
                            typeof(HttpClientHandler).GetProperty("SslProtocols", BindingFlags.Public | BindingFlags.Instance).SetValue(handler, SslProtocols.Tls12 | SslProtocols.Tls11, null);

                            Client client = new Client(SytaVo.App.Parametry.KSeF.WdrApi, new HttpClient(handler));

                            var bytes = client.GenerateKSeFDoc(GenerateKSeFDok.DocumentType.Invoice, Encoding.UTF8.GetString(_xml_dane), _ksefNr, qrCode, false, qrCodeOffline, _acquisitionDate);
                            // A GUID in the name keeps repeated previews from overwriting each
                            // other's files.
                            string tmp = "KSeFFV_" + Guid.NewGuid().ToString() + ".pdf";
                            tmp = Path.Combine(Path.GetTempPath(), tmp);
                            File.WriteAllBytes(tmp, bytes);
                            ee.Result = tmp;
                        }
                        catch (Exception ex)
                        {
                            // The exception is returned as the result so the completion handler
                            // can report it on the UI thread.
                            ee.Result = ex;
                        }
                    };
                    bw.RunWorkerCompleted += (ss, ee) => 
                    {
                        _okno.Cursor = Cursors.Default;
                        if (ee.Result is Exception)
                            App.OnError(_okno, "", ee.Result as Exception);
                        else if (ee.Result is string)
                        {
                            // The PDF is started by its file name. The exit and dispose handlers
                            // are attached only after Start.
                            var prc = new Process() { StartInfo = { FileName = ee.Result as string } };
                            prc.Start();
                            prc.Disposed += Proces_Exited;
                            prc.Exited += Proces_Exited;
                        }
                    };
                    bw.RunWorkerAsync();
                    // Pumps UI messages every 200 ms so the form stays responsive and the
                    // completion handler can run, while PrepareRaport still returns only once the
                    // worker is done.
                    while(bw.IsBusy) {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(200);
                    }
                }
                // Also reached when the form handled the preview itself, so the wait cursor is
                // always cleared.
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any failure outside the worker resets the cursor before the error is reported.
                _okno.Cursor = Cursors.Default;
                App.OnError(_okno, "tworzenia raportu", ex);
            }
        }

		/// <summary>
		/// Tries to delete the temp PDF named in the process start info; any failure, such as a
		/// file still open in a viewer, is ignored.
		/// </summary>
		private void Proces_Exited(object sender, EventArgs e)
		{
            try
            {
                File.Delete((sender as Process).StartInfo.FileName);
            }
            catch { }
		}

		/// <summary>
		/// Always false, because the preview is opened directly by PrepareRaport.
		/// </summary>
		public override bool IsReadyToShow()
        {
            return false;
        }
    }
}
