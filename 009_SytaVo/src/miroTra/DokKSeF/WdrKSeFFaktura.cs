/*
 * Builds an HTML preview of a KSeF invoice from its XML and opens it in a browser window inside
 * the main MDI form. PrepareRaport first settles on the XML bytes: those passed in, the stored
 * copy for a dokspr_id (generated on the spot if absent), or a download by KSeF number. A
 * BackgroundWorker then parses the XML, loads the matching styl.xsl and writes the transformed
 * HTML to a temp file, handing back either the path or the exception. The completion handler shows
 * the file and deletes it when the window closes, while the UI thread pumps messages until the
 * worker ends.
 */
using System;
using SytaVo.Controls;
using System.Data;

namespace miroTra.DokKSeF
{
    /// <summary>
    /// Report with no RDLC definition: the invoice is rendered by XSLT, so Raport is empty and the
    /// result goes to its own window.
    /// </summary>
    public class WdrKSeFFaktura : SytaVo.eBiznesRaport
    {
        private BaseForm _baseForm;
        /// <summary>
        /// Invoice XML; when it is null at PrepareRaport it is filled from the database, a
        /// generation task or a KSeF download.
        /// </summary>
        protected byte[] _xml_dane;
        /// <summary>
        /// Stays 0 unless the three-argument constructor is used, and only a value above 0 triggers
        /// the database lookup.
        /// </summary>
        private long _dokspr_id;
        private string _ksefNr;

        public override string Nazwa
        {
            get
            {
                return "Faktura XSD";
            }
        }

        public override string Wersja
        {
            get
            {
                return "1.0";
            }
        }

        public override string Raport
        {
            get
            {
                return "";
            }
        }

        public WdrKSeFFaktura(BaseForm okno, byte[] xml_dane)
            : base(okno)
        {
            _baseForm = okno;
            _xml_dane = xml_dane;
        }

        /// <summary>
        /// Chains to the byte constructor, so xml_dane may be null here and is then fetched by
        /// dokspr_id.
        /// </summary>
        public WdrKSeFFaktura(BaseForm okno, byte[] xml_dane, long dokspr_id)
            : this(okno, xml_dane)
        {
            _dokspr_id = dokspr_id;
        }

        /// <summary>
        /// Only the KSeF number is known here; the XML is downloaded later in PrepareRaport.
        /// </summary>
        public WdrKSeFFaktura(BaseForm okno, string ksefNr)
            : base(okno)
        {
            _baseForm = okno;
            _ksefNr = ksefNr;
        }

        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // Source order: bytes already given win, then a positive dokspr_id, then a
                // non-empty KSeF number.
                if (_xml_dane == null)
                {
                    if (_dokspr_id > 0)
                    {
                        DataTable dt = SytaVo.SQL.DokSprKSeF.pDokSprKSeF_get(SytaVo.App.SQLConnection, null, _dokspr_id);
                        // Any row count other than one is treated like missing XML and falls
                        // through to generation.
                        if (dt.Rows.Count == 1)
                        {
                            byte[] content = dt.Rows[0]["dane"] as byte[];
                            if (content != null)
                            {
                                _xml_dane = content;
                            }
                        }
                        if (_xml_dane == null)
                        {
                            // jeszcze nie wygenerowano XML dlatego wygenerujmy go
                            var batchSendInfo = new Classes.KSeFConnector.BatchSendInfo();

                            // The task fills batchSendInfo.FvBytes; it is started and waited on
                            // before FvBytes is read, so PrepareRaport blocks while the XML is
                            // generated.
                            var task = KSeFHelper.CreateGenerateXMLTask(_baseForm, _dokspr_id, batchSendInfo, null);
                            task.Start();
                            task.WaitToFinish(null);
                            if (batchSendInfo.FvBytes != null)
                            {
                                _xml_dane = batchSendInfo.FvBytes;
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(_ksefNr))
                    {
                        var result = Forms.DokKSeF.frm_dok_ksef_lista.KSeFDownloadFv(_baseForm, _ksefNr, false);
                        if (result.InvoiceBytes != null)
                        {
                            _xml_dane = result.InvoiceBytes;
                        }
                        else if (result.Exception != null)
                        {
                            var ex = result.Exception as pl.gov.ksef.WebServiceV2.ApiException;
                            // Status 406 from the KSeF API is shown to the user as a document that
                            // was not found; any other error is wrapped by EncapsuleException and
                            // sent to the general error handler.
                            if (ex != null && ex.StatusCode == 406)
                            {
                                System.Windows.Forms.MessageBox.Show(_baseForm, "Nie znaleziono dokumentu.", "KSeF", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            }
                            else
                            {
                                Exception ex2 = Classes.KSeFConnector.EncapsuleException(result.Exception);
                                SytaVo.App.OnError(SytaVo.App.OknoGlowne, "pobierania dokumentu", ex2);
                            }
                        }
                    }

                    // No source produced XML, and any error has already been reported, so no
                    // preview is built.
                    if (_xml_dane == null)
                    {
                        _okno.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                }

                System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
                // Runs off the UI thread and passes either the HTML path or the caught exception
                // through ee.Result.
                bw.DoWork += delegate(object ss, System.ComponentModel.DoWorkEventArgs ee)
                {
                    string outFile = "";
                    try
                    {
                        pl.gov.ksef.FA_VAT_Base fa = pl.gov.ksef.FakturaFactory.Create(_xml_dane);
                        // Enables the XSLT document() function and keeps embedded scripts
                        // disabled.
                        var xslt_settings = new System.Xml.Xsl.XsltSettings(true, false);
                        var xslt = new System.Xml.Xsl.XslCompiledTransform();
                        // Only a schema namespace without a prefix selects the stylesheet, read
                        // from styl.xsl in the folder named by its Namespaces value; if several
                        // qualify, each Load replaces the previous one.
                        foreach (var shema in fa.XmlShemaNamespaces)
                        {
                            if (string.IsNullOrEmpty(shema.Prefix))
                            {
                                // w wielu przypadkach w pliku xsl jest referencja to dtd dlatego trzeba sobie uproscic to poprzez jawne utworzenie XmlReader-a (nie da sie tego zrobic w XslCompiledTransform.Load :P)
                                var reader_settings = new System.Xml.XmlReaderSettings();
                                reader_settings.DtdProcessing = System.Xml.DtdProcessing.Parse;
                                using (var reader = System.Xml.XmlReader.Create(System.IO.Path.Combine(shema.Namespaces, "styl.xsl"), reader_settings))
                                {
                                    xslt.Load(reader, xslt_settings, new System.Xml.XmlUrlResolver());
                                }
                            }
                        }
                        // Named after the form's system code, so every preview of the same code
                        // writes to the same temp file.
                        outFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), fa.KodSystemowy + ".html");
                        using (var memStr = new System.IO.MemoryStream(_xml_dane))
                        {
                            using (var xmlReader = System.Xml.XmlReader.Create(memStr))
                            {
                                using (var outWriter = System.Xml.XmlWriter.Create(outFile))
                                {
                                    xslt.Transform(xmlReader, outWriter);
                                }
                            }
                        }

                        ee.Result = outFile;
                    }
                    catch (Exception ex)
                    {
                        ee.Result = ex;
                    }
                };
                bw.RunWorkerCompleted += delegate(object ss, System.ComponentModel.RunWorkerCompletedEventArgs ee)
                {
                    _okno.Cursor = System.Windows.Forms.Cursors.Default;
                    // Runs on the UI thread, so the cursor and the MDI window can be touched here.
                    Exception ex = ee.Result as Exception;
                    if (ex != null)
                        SytaVo.App.OnError(_okno, "", ex);
                    else
                    {
                        string file = ee.Result as string;
                        if (file != null)
                        {
                            // The file is opened only once the window is shown, and removed when
                            // it closes.
                            var okno = SytaVo.App.OknoGlowne.ShowMdiChildForm<SytaVo.Forms.frm_przegladarka>(new SytaVo.Forms.frm_przegladarka());
                            okno.Shown += delegate(object sss, EventArgs eee)
                            {
                                try
                                {
                                    okno.WebBrowser.Navigate(file);
                                }
                                catch (Exception eex)
                                {
                                    okno.Cursor = System.Windows.Forms.Cursors.Default;
                                    SytaVo.App.OnError(_okno, "generowania podgladu JPK", eex);
                                }
                            };
                            okno.FormClosed += delegate(object sss, System.Windows.Forms.FormClosedEventArgs eee)
                            {
                                // A failed delete is swallowed so closing the window raises no
                                // error.
                                try
                                {
                                    System.IO.File.Delete(file); // trzeba posprzatac
                                }
                                catch
                                {
                                }
                            };

                        }
                        
                    }
                };
                bw.RunWorkerAsync();

                // Keeps the UI pumping messages every 200 ms so RunWorkerCompleted, posted to this
                // thread, can run; PrepareRaport returns only after the worker has finished.
                while (bw.IsBusy)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(200);
                }

                _okno.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
                SytaVo.App.OnError(_okno, "tworzenia raportu", ex);
            }
        }

        /// <summary>
        /// Always false; PrepareRaport shows the preview itself in a browser window.
        /// </summary>
        public override bool IsReadyToShow()
        {
            return false;
        }
    }
}
