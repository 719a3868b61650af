/*
 * Loads one or more documents, each listed by id and symbol in DokSpr_ids, into a typed ds_dokspr
 * data set and renders them through RDLC report definitions embedded under this namespace.
 * PrepareRaport is the core step: it fetches result tables by position and merges them. It then
 * fills computed columns such as amounts in words and QR bitmaps before handing off to the base
 * class. Print and the PDF export handler loop over all ids, moving _current_dokspr_id and Symbol
 * before each PrepareRaport, so afterwards those fields hold the last document. The text and
 * fiscal printer paths use only the first id and query the database directly instead of reading
 * the data set.
 */
using System;
using System.Windows.Forms;
using SytaVo.SQL;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;


namespace SytaVo.DokSpr
{
    /// <summary>
    /// Supplies the data set, report resource names and the print, text, fiscal and PDF export
    /// behaviour for the documents it was constructed with.
    /// </summary>
    public class WdrDokSpr : eBiznesRaport
    {
        /// <summary>
        /// Typed data set filled by PrepareRaport; it can only be replaced through the DataSet
        /// setter.
        /// </summary>
        ds_dokspr _dataSet;
        protected string Symbol;
        /// <summary>
        /// Id of the document currently loaded. It starts as the first entry of DokSpr_ids and is
        /// moved along by Print and the PDF export loop.
        /// </summary>
        protected Int64 _current_dokspr_id;

        public override eBiznesRaport.TypEnum Typ { get { return eBiznesRaport.TypEnum.DokSprzedazy; } }
        /// <summary>
        /// The setter throws for any other DataSet type instead of ignoring it, which keeps the
        /// ds_dokspr casts in PrepareRaport valid.
        /// </summary>
        public override DataSet DataSet { get { return _dataSet; } set { if (value is ds_dokspr) { _dataSet = (ds_dokspr)value; } else { throw new Exception("Nieprawidłowy typ DataSet-u."); } } }
        public override SytaVo.SQL.Obiekt Obiekt { get { return SQL.Obiekt.DokSpr; } }
        public override string Nazwa { get { return "Dokument sprzedaży"; } }
        /// <summary>
        /// Resource names are built from the runtime namespace, so moving the class to another
        /// namespace means the embedded .rdlc resources must move with it.
        /// </summary>
        public override string[] SubRaports { get { return new string[] { this.GetType().Namespace + ".raps_dokspr_fv_netto_poz.rdlc"
                                                                            , this.GetType().Namespace + ".raps_dokspr_fv_netto_poz_de.rdlc"
                                                                            , this.GetType().Namespace + ".raps_dokspr_fv_netto_poz_en.rdlc"
                                                                            , this.GetType().Namespace + ".raps_dokspr_fv_plat.rdlc"
                                                                            , this.GetType().Namespace + ".raps_dokspr_fv_plat_de.rdlc"
                                                                            , this.GetType().Namespace + ".raps_dokspr_fv_plat_en.rdlc"
                                                                            , this.GetType().Namespace + ".raps_dokspr_fv_poz.rdlc"
                                                                            , this.GetType().Namespace + ".raps_dokspr_fv_sum.rdlc"
                                                                            , this.GetType().Namespace + ".raps_dokspr_fv_sum_de.rdlc"
                                                                            , this.GetType().Namespace + ".raps_dokspr_fv_sum_en.rdlc"
                                                                            , this.GetType().Namespace + ".raps_zaliczka_grupy.rdlc"
                                                                            , this.GetType().Namespace + ".raps_zaliczka_rozlicz_grupy.rdlc"
                                                                            , this.GetType().Namespace + ".raps_zaliczka_rozlicz_zam.rdlc"
                                                                            , this.GetType().Namespace + ".raps_zaliczka_zam.rdlc"
                                                                          }; } }
        public override string ExportDefaultFileName
        {
            get
            {
                // Returns the prefiks of the first naglowek row, because the loop exits on its
                // first pass. With no header row loaded, for example before PrepareRaport or after
                // a failed fetch, it falls back to Symbol.
                foreach(ds_dokspr.naglowekRow row in _dataSet.naglowek)
                {
                    return row.prefiks;
                }

                return this.Symbol;
            }
        }
        /// <summary>
        /// Every document to process, each with Dane_id and Opis. The constructor reads index 0, so
        /// it must hold at least one entry.
        /// </summary>
        public SQL.Typy.DDane DokSpr_ids { get; set; }

        /// <summary>
        /// Wraps a single id and symbol in a DDane and delegates to the list constructor.
        /// </summary>
        public WdrDokSpr(Form okno, Int64 rodzaj_id, Int64 dokspr_id, string symbol)
            : this(okno, rodzaj_id, new SQL.Typy.DDane(dokspr_id, symbol))
        {
        }

        public WdrDokSpr(Form okno, Int64 rodzaj_id, SQL.Typy.DDane dokspr_ids)
            : base(okno, rodzaj_id)
        {
            _dataSet = new ds_dokspr();
            this.DokSpr_ids = dokspr_ids;
            this.Rodzaj_id = rodzaj_id;
            // Starts on the first document; Print and the PDF export advance from here.
            this.Symbol = DokSpr_ids[0].Opis;
            this._current_dokspr_id = DokSpr_ids[0].Dane_id;

            _raport = this.GetType().Namespace + ".rap_dokspr_fv.rdlc";
        }

        /// <summary>
        /// Fills the data set for _current_dokspr_id in two guarded phases: fetch and merge, then
        /// derived columns. If either phase fails, it restores the cursor, reports the error and
        /// returns without calling base.PrepareRaport, leaving whatever was already merged in the
        /// data set.
        /// </summary>
        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                // Clearing first keeps rows of a previously loaded document out when Print or the
                // PDF export reuse this instance.
                this.DataSet.Clear();

                // Result tables are mapped by position to naglowek, odbiorca, korekta_naglowka,
                // pozycje, podsumowanie and platnosc, so at least six must come back; fewer makes
                // the indexer throw into the catch below. With MissingSchemaAction.Ignore, source
                // columns the typed tables lack are dropped. With preserveChanges false, incoming
                // values win.
                DataSet dsTempDS = SytaVo.SQL.DokSpr.rDokSpr(App.SQLConnection, null, this._current_dokspr_id, this.Usr_id);

                (this.DataSet as ds_dokspr).naglowek.Merge(dsTempDS.Tables[0], false, MissingSchemaAction.Ignore);
                (this.DataSet as ds_dokspr).odbiorca.Merge(dsTempDS.Tables[1], false, MissingSchemaAction.Ignore);
                (this.DataSet as ds_dokspr).korekta_naglowka.Merge(dsTempDS.Tables[2], false, MissingSchemaAction.Ignore);
                (this.DataSet as ds_dokspr).pozycje.Merge(dsTempDS.Tables[3], false, MissingSchemaAction.Ignore);
                (this.DataSet as ds_dokspr).podsumowanie.Merge(dsTempDS.Tables[4], false, MissingSchemaAction.Ignore);
                (this.DataSet as ds_dokspr).platnosc.Merge(dsTempDS.Tables[5], false, MissingSchemaAction.Ignore);
                // A seventh table is optional, and zamowienia is filled only when the result
                // carries one.
                if (dsTempDS.Tables.Count > 6)
                {
                    (this.DataSet as ds_dokspr).zamowienia.Merge(dsTempDS.Tables[6], false, MissingSchemaAction.Ignore);
                }
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                SytaVo.App.OnError(_okno, "pobierania danych", ex);
                return;
            }

            try
            {
                // The second phase computes, for each header row, columns the query does not
                // return.
                foreach (ds_dokspr.naglowekRow row in _dataSet.naglowek)
                {
                    // Words are built from the absolute gross amount, so -250.00 is spelled out
                    // exactly as 250.00, in all three variants.
                    row.zaplata_slownie = SytaVo.Items.Kwota.kwotaSlownie(Math.Abs(row.n_brutto));
                    row.zaplata_slownie_DE = SytaVo.Items.Kwota.kwotaSlownieDe(Math.Abs(row.n_brutto));
                    row.zaplata_slownie_EN = SytaVo.Items.Kwota.kwotaSlownieEn(Math.Abs(row.n_brutto));

                    // Rows without a ksefhash skip all QR generation below.
                    if (!string.IsNullOrEmpty(row.ksefhash))
                    {
                        // Every "PL" in firma_nip is removed, not only a leading one;
                        // "PL1234567890" is passed as "1234567890".
                        string qrlink = miroTra.Classes.KSeFConnector.GenerateQRCodeLink(miroTra.Classes.KSeFConnector.ConvertTrybPracy(row.kseftryb), row.data_wys, row.firma_nip.Replace("PL", ""), row.ksefhash);

                        // An empty link leaves ksefqr, ksefqropis and ksefqrlink untouched.
                        // Otherwise a bitmap is built with size argument 150, and ksefnr becomes
                        // its caption.
                        if (!string.IsNullOrEmpty(qrlink))
                        {
                            row.ksefqr = new Items.Classes.miroTraQRCodeGenerator().CreateBitmap(qrlink, 150);
                            row.ksefqropis = row.ksefnr;
                            row.ksefqrlink = qrlink;
                        }

                        // With no ksefnr but a stored offline link, the caption set above is
                        // overwritten with OFFLINE and a second bitmap is built from that offline
                        // link.
                        if (string.IsNullOrEmpty(row.ksefnr) && !string.IsNullOrEmpty(row.ksefqrofflinelink))
                        {
                            row.ksefqropis = "OFFLINE";
                            row.ksefqroffline = new Items.Classes.miroTraQRCodeGenerator().CreateBitmap(row.ksefqrofflinelink, 150);
                            row.ksefqrofflineopis = "CERTYFIKAT";
                        }
                    }

                    // Clears the offline link whenever no offline bitmap exists, including rows
                    // that skipped the QR block, so the link is never left without its image.
                    if(row.IsksefqrofflineNull())
                    {
                        row.SetksefqrofflinelinkNull();
                    }
                }

                // The cursor is reset here only on success; each catch resets it itself.
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                SytaVo.App.OnError(_okno, "pobierania danych", ex);
                return;
            }

            // Reached only when both phases succeed.
            base.PrepareRaport();
        }

        /// <summary>
        /// Prints each document in DokSpr_ids to the same printer with the same copy count, one
        /// report per document. Returns false when the user declines the prompt or an exception
        /// escapes the loop. PrepareRaport handles its own failures and returns, so such a document
        /// does not stop the loop.
        /// </summary>
        public override bool Print(int copies, string printer_name = null)
        {
            try
            {
                // Confirmation is asked only for more than one document; a single document prints
                // without a prompt.
                if (this.DokSpr_ids.Count > 1
                    && MessageBox.Show(_okno, "Czy chcesz wydrukować wszystkie " + this.DokSpr_ids.Count + " dokumentów" + Environment.NewLine + "na drukarce ?", "Drukowanie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return false;
                }

                _okno.Cursor = Cursors.WaitCursor;

                foreach (SQL.Typy.DDane.Poz poz in DokSpr_ids)
                {
                    this._current_dokspr_id = poz.Dane_id;
                    this.Symbol = poz.Opis;
                    this.DataSet.Clear();

                    // Subreports are prepared after the main data, separately for each document.
                    this.PrepareRaport();
                    this.PrepareSubreports();

                    // Documents for which IsReadyToShow is false are skipped without a message,
                    // and the loop goes on.
                    if (this.IsReadyToShow())
                    {
                        // The report receives the document data set plus one freshly prepared set
                        // from PrepareDsWydruki; LoadData then loads a second freshly prepared one
                        // into it.
                        using (IReports.IReport report = new IReports.IReport(new DataSet[] { this.DataSet, Controls.RaportBase.PrepareDsWydruki() }, this.Raport, this.Nazwa, this._resource, this.SubRaports))
                        {
                            IReports.IReport.LoadData(report.Report, Controls.RaportBase.PrepareDsWydruki());

                            // Without a printer name, the PrintDocument keeps its current printer.
                            if (!string.IsNullOrEmpty(printer_name))
                            {
                                report.PrintDocument.PrinterSettings.PrinterName = printer_name;
                            }

                            // The copy count is narrowed to short here.
                            report.PrintDocument.PrinterSettings.Copies = (short)copies;
                            report.Print();
                        }
                    }
                }

                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                App.OnError(_okno, "generowania raportu", ex);

                return false;
            }

            // Still true when some documents were skipped by IsReadyToShow.
            return true;
        }

        #region Tekstowo

        public override Boolean SupportTekstowo { get { return true; } }

        /// <summary>
        /// Shows a plain text rendering of the first document only, in a modal window. rDokSpr
        /// supplies n_brutto from the first row of its first table, which is turned into words.
        /// rDokSprTXT then returns rows whose first columns are concatenated in order. With no
        /// header row, Rows[0] throws and the catch reports it. User id comes from PS_Usr.UsrId,
        /// not Usr_id.
        /// </summary>
        public override void ShowTekstowo()
        {
            this._okno.Cursor = Cursors.WaitCursor;

            try
            {
                string txt = "";

                string kwota_slownie = Items.Kwota.kwotaSlownie(Math.Abs((decimal)SQL.DokSpr.rDokSpr(App.SQLConnection, null, this.DokSpr_ids[0].Dane_id, PS_Usr.UsrId).Tables[0].Rows[0]["n_brutto"]));

                foreach (DataRow rw in SQL.DokSpr.rDokSprTXT(App.SQLConnection, null, this.DokSpr_ids[0].Dane_id, PS_Usr.UsrId, kwota_slownie).Rows)
                {
                    txt += rw[0].ToString();
                }

                // The cursor is restored before the dialog opens, so it does not stay busy while
                // the window is shown.
                this._okno.Cursor = Cursors.Default;

                using (Items.frm_wydruk_tekst frm = new Items.frm_wydruk_tekst(txt))
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                this._okno.Cursor = Cursors.Default;
                App.OnError(_okno, "generowania podglądu", ex);
            }
        }

        /// <summary>
        /// Builds the same text as ShowTekstowo, also for the first document only, and passes it to
        /// Drukuj instead of showing it.
        /// </summary>
        public override void PrintTekstowo()
        {
            this._okno.Cursor = Cursors.WaitCursor;

            try
            {
                string txt = "";

                string kwota_slownie = Items.Kwota.kwotaSlownie(Math.Abs((decimal)SQL.DokSpr.rDokSpr(App.SQLConnection, null, this.DokSpr_ids[0].Dane_id, PS_Usr.UsrId).Tables[0].Rows[0]["n_brutto"]));

                foreach (DataRow rw in SQL.DokSpr.rDokSprTXT(App.SQLConnection, null, this.DokSpr_ids[0].Dane_id, PS_Usr.UsrId, kwota_slownie).Rows)
                {
                    txt += rw[0].ToString();
                }

                this._okno.Cursor = Cursors.Default;

                Items.frm_wydruk_tekst.Drukuj(txt, null);
            }
            catch (Exception ex)
            {
                this._okno.Cursor = Cursors.Default;
                App.OnError(_okno, "wydruku", ex);
            }
        }

        #endregion

        #region Drukarka Fiskalna

        public override Boolean SupportDF { get { return true; } }

        /// <summary>
        /// Sends the first document to the fiscal printer registered for this workstation's
        /// KomputerDF. rDokSprDF reports status through its ref arguments. A failure code shows
        /// only an error message. Otherwise any message is shown as information, and the returned
        /// rows, if there are any, go to PrintDFBase.
        /// </summary>
        public override void PrintDF()
        {
            this._okno.Cursor = Cursors.WaitCursor;

            try
            {
                // Starting status passed by ref; if the call leaves it at -255, the check below
                // treats the result as a failure.
                short fiscal_failure = -255;
                string fiscal_msg = "";

                string kwota_slownie = Items.Kwota.kwotaSlownie(Math.Abs((decimal)SQL.DokSpr.rDokSpr(App.SQLConnection, null, this.DokSpr_ids[0].Dane_id, PS_Usr.UsrId).Tables[0].Rows[0]["n_brutto"]));

                DataTable dt_buf = SQL.DokSpr.rDokSprDF(App.SQLConnection, null, this.DokSpr_ids[0].Dane_id, SytaVo.Items.Stanowisko.DrukarkaFiskalna.KomputerDF.Komputer_df_id, PS_Usr.UsrId, kwota_slownie, ref fiscal_failure, ref fiscal_msg);

                // At or below -100 means failure: -150 shows an error, while -99 or 0 go on to
                // printing.
                if (fiscal_failure <= (short)-100)
                {
                    // An empty message on failure is replaced by a generic one, so the user always
                    // sees text.
                    if (String.IsNullOrEmpty(fiscal_msg))
                    {
                        fiscal_msg = "Nieoczekiwany błąd systemu";
                    }

                    MessageBox.Show(this.Okno, fiscal_msg, this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (!String.IsNullOrEmpty(fiscal_msg))
                    {
                        MessageBox.Show(this.Okno, fiscal_msg, this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // An empty table sends nothing to the printer and adds no message beyond
                    // fiscal_msg.
                    if (dt_buf.Rows.Count > 0)
                    {
                        this.PrintDFBase(dt_buf);
                    }
                }

                this._okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this._okno.Cursor = Cursors.Default;
                App.OnError(_okno, "wydruku", ex);
            }
        }

        #endregion

        #region CreateSubMenu

        /// <summary>
        /// The own submenu is offered only when there is more than one document.
        /// </summary>
        public override bool HasOwnSubMenu { get { return this.DokSpr_ids.Count > 1; } }
        /// <summary>
        /// Returns a single menu item that exports each document to its own PDF file. The click
        /// handler captures this instance and walks _current_dokspr_id and Symbol through
        /// DokSpr_ids, so afterwards they point at the last document.
        /// </summary>
        public override Controls.RaportBase.PrintToolStripMenuItemLevel2[] CreateOwnSubMenu(Form form, SQL.WdrDokObiekt data)
        {
            SytaVo.Controls.RaportBase.PrintToolStripMenuItemLevel2 menu_item_pdf = new Controls.RaportBase.PrintToolStripMenuItemLevel2(this, data, true);

            menu_item_pdf.Text = "Export do PDF";
            menu_item_pdf.Click += (sender, e) =>
                {
                    string selectedPath = "";
                    string path = "";

                    Controls.RaportBase.PrintToolStripMenuItemLevel2 report_toolstrip_item = sender as Controls.RaportBase.PrintToolStripMenuItemLevel2;

                    // When the clicked item carries a report object, its main report replaces this
                    // one before the loop, and every file uses that layout.
                    if (report_toolstrip_item != null && report_toolstrip_item.ReportWdrObiekt != null)
                    {
                        this.SetMainRaport(report_toolstrip_item.ReportWdrObiekt.Raport);
                    }

                    foreach (SQL.Typy.DDane.Poz poz in this.DokSpr_ids)
                    {
                        this._current_dokspr_id = poz.Dane_id;
                        this.Symbol = poz.Opis;

                        // Only PrepareRaport runs here, not PrepareSubreports as in Print.
                        this.PrepareRaport();

                        Int64 plikFolder = 0;

                        if (String.IsNullOrEmpty(App.Parametry.Sys.Plik_folder) || plikFolder == (Int64)0)
                        {
                            // The folder is asked for once, on the first document, and reused for
                            // the rest. Cancelling therefore ends the export before any file is
                            // written.
                            if (String.IsNullOrEmpty(selectedPath))
                            {
                                using (FolderBrowserDialog folderDlg = new FolderBrowserDialog())
                                {
                                    if (folderDlg.ShowDialog() == DialogResult.OK)
                                    {
                                        selectedPath = folderDlg.SelectedPath;
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }

                            // Taken from the header prefiks or, without a header row, from Symbol.
                            string FileName = this.ExportDefaultFileName;

                            Byte[] pdf = this.ExportToPdf();

                            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();

                            // Each invalid character found has all its occurrences replaced with
                            // '_'; "FV/12/A" becomes "FV_12_A". Length never changes, so the index
                            // walk stays in range.
                            for (int i = 0; i < FileName.Length; i++)
                            {
                                if (invalidFileNameChars.Contains(FileName[i]))
                                {
                                    FileName = FileName.Replace(FileName[i], '_');
                                }
                            }

                            path = Path.Combine(selectedPath, FileName + ".pdf");

                            // WriteAllBytes replaces an existing file of the same name, so two
                            // documents giving the same name leave only the later file.
                            File.WriteAllBytes(path, pdf);

                            form.Cursor = Cursors.Default;
                        }
                        else
                        {
                            SqlTransaction tr = null;

                            try
                            {
                                form.Cursor = Cursors.WaitCursor;

                                Byte[] pdf = this.ExportToPdf();

                                path = miroTra.Classes.ObiektPlik.CreateDefaultPlikName(form, path);

                                tr = App.SQLConnection.BeginTransaction();

                                string error_msg = "";
                                short fail = -255;
                                Int64 plik_id = 0;

                                SQL.ObiektPlik.pObiektPlik(App.SQLConnection, tr, ref plik_id, ref path, ".pdf", (Int16)this.Obiekt, 0, this.Nazwa, "Wydruk dokumentu " + DateTime.Now.ToString(), pdf, PS_Usr.Nazwa, ref fail, ref error_msg);

                                if (fail <= -100)
                                {
                                    tr.Rollback();
                                    form.Cursor = Cursors.Default;

                                    if (String.IsNullOrEmpty(error_msg))
                                    {
                                        MessageBox.Show(form, "Wystąpił nieoczekiwany błąd podczas zapisu pliku do bazy !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        MessageBox.Show(form, error_msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                    return;
                                }

                                miroTra.Classes.ObiektPlik.Create(form, path, pdf);

                                tr.Commit();

                                form.Cursor = Cursors.Default;

                                if (!String.IsNullOrEmpty(error_msg))
                                {
                                    MessageBox.Show(form, error_msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            catch (Exception ex)
                            {
                                try { tr.Rollback(); }
                                catch { }

                                form.Cursor = Cursors.Default;
                                App.OnError(form, "zapisu pliku do bazy", ex);

                                return;
                            }
                        }
                    }
                };


            return new Controls.RaportBase.PrintToolStripMenuItemLevel2[] { menu_item_pdf };
        }

        #endregion
    }
}
