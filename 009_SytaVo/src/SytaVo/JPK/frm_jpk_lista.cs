/*
 * Lists JPK control files from the database in a WinForms grid, shows a tabbed preview of the
 * selected file's XML in the lower split panel, and drives every action on those files. Toolbar
 * actions are properties that return a different delegate depending on which grid last had focus
 * (_current_dtg) and on the selected row's status, while a right-click menu is rebuilt on each
 * click for import, export, merge, conversion, generation, the "Na żądanie" toggle, sending and
 * UPO download. Editing a preview row rebuilds the whole file from the preview DataSet, validates
 * it and saves it back through pJPK, after which the list row and the preview reload. Send zips,
 * splits and AES-encrypts a file, signs and records an InitUploadRequest, uploads each part and
 * finishes the upload. Status then stores the server's code and UPO. Nearly every database write
 * runs in its own transaction on App.SQLConnection, committed or rolled back according to the
 * msg_errlev returned by the procedure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using pl.gov.briletec.JPK;
using pl.gov.briletec;
using pl.gov.eDokumenty;
using pl.gov.Utils;
using pl.gov.Utils.Xades;
using SytaVo.Controls;
using SytaVo.Forms;
using SytaVo.Properties;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using Ionic.Zip;
using frm_dok_close_info = SytaVo.Controls.frm_dok_close_info;
using SytaVo.Ewidencja.DekVAT;
using System.Net;
using System.Xml.Serialization;

namespace SytaVo.JPK
{
    /// <summary>
    /// Lista plików JPK
    /// </summary>
    public class frm_jpk_lista : BaseForm
    {
        /// <summary>
        /// Set once in the constructor from the JednolityPlikKontrolnyTrybRzeczywisty permission.
        /// It sets the lbl_tryb caption and colour, and it is passed to Send, which builds its
        /// Bramka with the negation of this flag. It does not filter which rows are listed.
        /// </summary>
        private bool _czy_tryb_real;

        /// <summary>
        /// Returns a fresh delegate on every read. Reloading with id 0 makes dtg_lista_load rebind
        /// the whole grid instead of merging a single row.
        /// </summary>
        public override EventHandler RefreshItemClick
        {
            get
            {
                return (sender, e) =>
                {
                    dtg_lista_load(0);
                };
            }
        }

        /// <summary>
        /// The getter is evaluated again after OnTopMenuItemsChanged, so the delegate it returns
        /// reflects focus and selection at that moment, not at form creation.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                // Row editing is allowed only when all of these hold: a preview grid (any grid
                // other than dtg_lista) has focus, exactly one file with status_nr 0 is selected
                // in dtg_lista, and exactly one preview row is selected. The (short) unboxing
                // requires status_nr to arrive as a short; any other boxed numeric type throws
                // InvalidCastException.
                if (_current_dtg != null && _current_dtg != dtg_lista
                    && dtg_lista.SelectedRows.Count == 1 && (short)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_nr.Index].Value == 0
                    && _current_dtg.SelectedRows.Count == 1)
                {
                    return (sender, e) =>
                    {
                        // Passes czy_add=true and czy_dell=false. dtg_szczegoly_add_dell then
                        // builds a new row from the selected row's hidden columns and inserts it
                        // at the selected row's index.
                        dtg_szczegoly_add_dell(((DataRowView)_current_dtg.SelectedRows[0].DataBoundItem).Row, true, false);
                    };
                }
                // Any other focus or selection falls back to the BaseForm handler.
                return base.AddItemClick;
            }
        }

        public override EventHandler EditItemClick
        {
            get
            {
                // Uses the same gate as AddItemClick: a preview grid has focus, one file with
                // status_nr 0 is selected, and one preview row is selected.
                if (_current_dtg != null && _current_dtg != dtg_lista
                    && dtg_lista.SelectedRows.Count == 1 && (short)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_nr.Index].Value == 0
                    && _current_dtg.SelectedRows.Count == 1)
                {
                    return (sender, e) =>
                    {
                        // Passes czy_add=false and czy_dell=false. The selected DataRow is edited
                        // in place through frm_jpk_dane_edit, then the file is rebuilt and saved.
                        dtg_szczegoly_add_dell(((DataRowView)_current_dtg.SelectedRows[0].DataBoundItem).Row, false, false);
                    };
                }
                return base.EditItemClick;
            }
        }

        public override EventHandler DellItemClick
        {
            get
            {
                // The preview-row branch is tested first. While a preview grid has focus, delete
                // acts on one data row and never on the whole file.
                if (_current_dtg != null && _current_dtg != dtg_lista
                    && dtg_lista.SelectedRows.Count == 1 && (short)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_nr.Index].Value == 0
                    && _current_dtg.SelectedRows.Count == 1)
                {
                    return (sender, e) =>
                    {
                        // Passes czy_dell=true. The row is removed from its DataTable without any
                        // dialog, and the file is then re-saved.
                        dtg_szczegoly_add_dell(((DataRowView)_current_dtg.SelectedRows[0].DataBoundItem).Row, false, true);
                    };
                }
                // Whole-file deletion is offered only while dtg_lista itself has focus with
                // exactly one row selected.
                if (_current_dtg == dtg_lista && dtg_lista.SelectedRows.Count == 1)
                {
                    // usuwanie plikow nie wyslanych
                    if (!((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_tryb_real.Index].Value)
                        || (short)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_nr.Index].Value == 0 || (short)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_nr.Index].Value == 100)
                    {
                        // Reached when the file was not made in real mode, or its status_nr is 0
                        // or 100. For example, a real-mode row with status 200 falls through to
                        // the base handler.
                        return (oo, ss) =>
                            {
                                // The row used is whichever is selected when the delegate runs,
                                // which may differ from the selection when the getter was read.
                                dtg_lista_del(dtg_lista.SelectedRows[0]);
                            };
                    }
                }
                return base.DellItemClick;
            }
        }

        public override EventHandler PreViewItemClick
        {
            get
            {
                // Preview is offered only for a single selected file of kind "VAT", "V7M" or
                // "V7K". Every other kind gets the base handler.
                if (_current_dtg == dtg_lista && dtg_lista.SelectedRows.Count == 1)
                {
                    if (dtg_lista.SelectedRows[0].Cells[dtg_lista_rodzaj.Index].Value.ToString() == "VAT")
                    {
                        return (sender, e) =>
                        {
                            // The kind is read again at click time, because the selection may have
                            // changed since the getter built this delegate.
                            if (dtg_lista.SelectedRows[0].Cells[dtg_lista_rodzaj.Index].Value.ToString() == "VAT")
                            {
                                // wersja_vat chooses which declaration editor opens. A value other
                                // than DekVat_16 to DekVat_20 matches no case, and the click does
                                // nothing.
                                switch (dtg_lista.SelectedRows[0].Cells[dtg_lista_wersja_vat.Index].Value.ToString())
                                {
                                    case "DekVat_16":
                                        {
                                            // Each editor receives the file's jpk_id with
                                            // czy_podglad true and is shown as an MDI child of the
                                            // main window, owned by this form.
                                            App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_16(0, 0, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value, czy_podglad: true), this);
                                            return;
                                        }
                                    case "DekVat_17":
                                        {
                                            App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_17(0, 0, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value, czy_podglad: true), this);
                                            return;
                                        }
                                    case "DekVat_18":
                                        {
                                            App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_18(0, 0, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value, czy_podglad: true), this);
                                            return;
                                        }
                                    case "DekVat_19":
                                        {
                                            App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_19(0, 0, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value, czy_podglad: true), this);
                                            return;
                                        }
                                    case "DekVat_20":
                                        {
                                            App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_edit_20(0, 0, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value, czy_podglad: true), this);
                                            return;
                                        }
                                }
                            }
                        };
                    }
                    else if (dtg_lista.SelectedRows[0].Cells[dtg_lista_rodzaj.Index].Value.ToString() == "V7M" || dtg_lista.SelectedRows[0].Cells[dtg_lista_rodzaj.Index].Value.ToString() == "V7K")
                    {
                        // V7M and V7K files are previewed as HTML produced by an XSLT stylesheet
                        // rather than in a declaration form.
                        return (sender, e) =>
                        {
                            // The wait cursor is reset only in RunWorkerCompleted, which runs
                            // after the success, empty and error outcomes alike.
                            Cursor = Cursors.WaitCursor;
                            var worker = new BackgroundWorker();
                            worker.DoWork += (ss, ee) =>
                            {
                                string fileName = "";
                                try
                                {
                                    JPKBase jPKBase = null;
                                    // pJPK_lst_dane returns the stored file, with its raw bytes in
                                    // the "dane" column.
                                    System.Data.DataTable dataTable = SytaVo.SQL.JPK.pJPK_lst_dane(App.SQLConnection, null, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value);
                                    // With anything other than exactly one row, Result stays null.
                                    // The completion handler then finds neither an Exception nor a
                                    // string, and nothing is shown.
                                    if (dataTable.Rows.Count != 1)
                                    {
                                    }
                                    else
                                    {
                                        // Kind, wersja (unboxed as short, then widened to int) and
                                        // schema version choose the concrete JPKBase, which then
                                        // parses the stored bytes.
                                        jPKBase = JPKBase.Create(dtg_lista.SelectedRows[0].Cells[dtg_lista_rodzaj.Index].Value.ToString(), (int)(short)dtg_lista.SelectedRows[0].Cells[dtg_lista_wersja.Index].Value, dtg_lista.SelectedRows[0].Cells[dtg_lista_wersja_schemy.Index].Value.ToString()).DeSerialize((byte[])dataTable.Rows[0]["dane"]);
                                        // The XSLT document() function is enabled so the
                                        // stylesheet can load further documents. Embedded script
                                        // blocks stay disabled.
                                        System.Xml.Xsl.XsltSettings settings = new System.Xml.Xsl.XsltSettings(enableDocumentFunction: true, enableScript: false);
                                        var xslCompiledTransform = new System.Xml.Xsl.XslCompiledTransform();
                                        // Only namespace entries with an empty prefix load a
                                        // stylesheet, read from "styl.xsl" combined onto
                                        // item.Namespaces. If several entries qualify, each Load
                                        // replaces the previous stylesheet and the last one wins.
                                        foreach (ShemaNamespaceInfo item in jPKBase.XmlShemaNamespaces)
                                        {
                                            if (string.IsNullOrEmpty(item.Prefix))
                                            {
                                                // DtdProcessing.Parse allows the stylesheet to
                                                // contain a DTD. The XmlUrlResolver passed to Load
                                                // resolves the stylesheet's include and import
                                                // references.
                                                using (var xmlReader2 = System.Xml.XmlReader.Create(System.IO.Path.Combine(item.Namespaces, "styl.xsl"), new System.Xml.XmlReaderSettings
                                                {
                                                    DtdProcessing = System.Xml.DtdProcessing.Parse
                                                }))
                                                {
                                                    xslCompiledTransform.Load(xmlReader2, settings, new System.Xml.XmlUrlResolver());
                                                }
                                            }
                                        }
                                        // The HTML is written to the temp folder under the form
                                        // code. For example, KodFormularza JPK_V7M gives
                                        // "JPK_V7M.html", so previews of the same code reuse one
                                        // file name.
                                        fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), jPKBase.NaglowekInfo.KodFormularza + ".html");
                                        // The object is serialized again rather than the stored
                                        // bytes being read directly, so the transform sees the
                                        // JPKBase serializer's output.
                                        using (var xmlReader = System.Xml.XmlReader.Create(new StringReader(jPKBase.Serialize())))
                                        {
                                            using (var xmlWriter = System.Xml.XmlWriter.Create(fileName))
                                            {
                                                xslCompiledTransform.Transform(xmlReader, xmlWriter);
                                            }
                                        }
                                        // A string Result tells the completion handler that the
                                        // HTML file is ready.
                                        ee.Result = fileName;
                                    }
                                }
                                catch (Exception err)
                                {
                                    // Exceptions are passed through Result instead of being
                                    // rethrown, so the UI-thread completion handler can report
                                    // them with App.OnError.
                                    ee.Result = err;
                                }
                            };
                            worker.RunWorkerCompleted += (ss, ee) =>
                            {
                                Cursor = Cursors.Default;
                                Exception ex;
                                // An Exception Result is reported, and the handler stops.
                                if ((ex = ee.Result as Exception) != null)
                                {
                                    App.OnError(this, "", ex);
                                    return;
                                }

                                string file;
                                if ((file = ee.Result as string) != null)
                                {
                                    // frm_przegladarka opens as an MDI child. Navigation is
                                    // deferred to its Shown event, so the browser control is on
                                    // screen before the file loads.
                                    var okno = App.OknoGlowne.ShowMdiChildForm(new frm_przegladarka());
                                    okno.Shown += (sss, eee) =>
                                    {
                                        try
                                        {
                                            okno.WebBrowser.Navigate(file);
                                        }
                                        catch (Exception err)
                                        {
                                            okno.Cursor = Cursors.Default;
                                            App.OnError(this, "generowania podgladu JPK", err);
                                        }
                                    };
                                    // The temporary HTML is deleted when the browser window
                                    // closes. Failures such as a locked file are ignored, and the
                                    // file is then left behind.
                                    okno.FormClosed += (sss, eee) =>
                                    {
                                        try
                                        {
                                            File.Delete(file);
                                        }
                                        catch
                                        {
                                        }
                                    };
                                }
                            };
                            // The click handler blocks here, pumping messages every 200 ms until
                            // the worker finishes. IsBusy clears only when the completion callback
                            // posted to the UI thread runs, so Application.DoEvents is needed;
                            // without it the loop would never end.
                            worker.RunWorkerAsync();
                            while (worker.IsBusy)
                            {
                                Application.DoEvents();
                                Thread.Sleep(200);
                            }
                        };
                    }
                }
                return base.PreViewItemClick;
            }
        }

        public override EventHandler PrintItemClick
        {
            get
            {
                // Printing applies only to a single file selected in dtg_lista while that grid has
                // focus.
                if (_current_dtg == dtg_lista && dtg_lista.SelectedRows.Count == 1)
                {
                    // The report list is built when the getter runs, so it reflects the selection
                    // at that moment. The delegates below capture this list.
                    List<eBiznesRaport> wdrs = new List<eBiznesRaport>();
                    // A WdrJPK report is added only for kind, version and schema combinations that
                    // WdrJPK reports as supported.
                    if (WdrJPK.IsJPKSupported(dtg_lista.SelectedRows[0].Cells[dtg_lista_rodzaj.Index].Value.ToString(), (short)dtg_lista.SelectedRows[0].Cells[dtg_lista_wersja.Index].Value, dtg_lista.SelectedRows[0].Cells[dtg_lista_wersja_schemy.Index].Value.ToString()))
                    {
                        wdrs.Add(new WdrJPK(this, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value, dtg_lista.SelectedRows[0].Cells[dtg_lista_rodzaj.Index].Value.ToString(), (short)dtg_lista.SelectedRows[0].Cells[dtg_lista_wersja.Index].Value, dtg_lista.SelectedRows[0].Cells[dtg_lista_wersja_schemy.Index].Value.ToString()));
                    }
                    // Status 200 adds the UPO printout. Any other status prints the JPK report
                    // alone, and only when a supported report exists.
                    if ((short)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_nr.Index].Value == 200)
                    {
                        return (sender, e) =>
                        {
                            Cursor = Cursors.WaitCursor;
                            try
                            {
                                System.Data.DataTable t = SytaVo.SQL.JPK.pJPK_lst_dane(App.SQLConnection, null, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value);
                                if (t.Rows.Count != 1)
                                {
                                    // Anything other than one row is treated as an error and
                                    // reported by the catch below.
                                    throw new Exception("Procedura pJPK_lst_dane zwróciła nieprawidłową liczbę wierszy - " + t.Rows.Count + ".");
                                }
                                System.Data.DataRow row = t.Rows[0];
                                // An empty upo_dane stops printing altogether. Neither the UPO nor
                                // the JPK report is printed; only an error box is shown.
                                if (string.IsNullOrEmpty(row["upo_dane"].ToString()))
                                {
                                    Cursor = Cursors.Default;
                                    MessageBox.Show(this, "Brak UPO !", "UPO", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                }
                                else
                                {
                                    // The report title is "JPK_" plus kind and version. For
                                    // example, rodzaj V7M with wersja 1 gives "JPK_V7M (1)".
                                    var wdrUpo = new eDeklaracje.WdrUPO(this, row["upo_dane"].ToString(), "JPK_" + row["rodzaj"] + " (" + row["wersja"] + ")");
                                    // GetRange copies the captured list. Without the copy,
                                    // repeated clicks on the same delegate would keep appending
                                    // UPO reports to wdrs.
                                    var ww = wdrs.GetRange(0, wdrs.Count);
                                    ww.Add(wdrUpo);
                                    // Drukuj receives the JPK report, when supported, followed by
                                    // the UPO report.
                                    Drukuj(sender, e, ww.ToArray());
                                    Cursor = Cursors.Default;
                                }
                            }
                            catch (Exception ex) { Cursor = Cursors.Default; App.OnError(this, "generowania raportu ", ex); }
                        };
                    }
                    else if (wdrs.Count > 0)
                    {
                        return (sender, e) =>
                        {
                            // Without status 200, only the supported JPK report is printed.
                            Drukuj(sender, e, wdrs.ToArray());
                        };
                    }
                }
                return base.PrintItemClick;
            }
        }
        #region Zmienne

        /// <summary>
        /// Kinds loaded by rodzaje_load from pJpkRodzaj. They fill the "Generuj JPK" submenu, split
        /// by Czy_biezaca. After a load failure this becomes an empty list, so menu building can
        /// iterate it without a null check.
        /// </summary>
        private List<JPKRodzaj> _rodzaje_create = null;
        /// <summary>
        /// Kinds loaded from pJpkImp2Rodzaj, one "Wczytaj JPK do" entry each; also an empty list
        /// after a failure. Both lists stay null until OnShown has run.
        /// </summary>
        private List<JPKRodzaj> _rodzaje_imp2 = null;

        /// <summary>
        /// The grid that last received focus: dtg_lista or one of the preview grids built in
        /// backgroundWorker1_DoWork. The Add, Edit, Dell, PreView and Print getters branch on it.
        /// It is null until a grid has been entered.
        /// </summary>
        private DataGridView _current_dtg = null;
        #endregion

        #region Init
        /// <summary>
        /// Konstruktor
        /// </summary>
        public frm_jpk_lista()
        {
            // AutoGenerateColumns is off, so only the designer columns appear, bound by
            // DataPropertyName. Extra result columns that no designer column binds stay hidden.
            InitializeComponent();
            dtg_lista.AutoGenerateColumns = false;
            // The designer placeholder texts are cleared until a row is selected.
            lbl_nrref.Text = "";
            lbl_data_upo.Text = "";
            lbl_status.Text = "";
            // The permission is read once, so a change in the user's rights takes effect only when
            // the form is reopened.
            _czy_tryb_real = PS_Usr.Prawo(SytaVo.SQL.User.UsrPrawa.Uprawnienie.JednolityPlikKontrolnyTrybRzeczywisty);
            if (!_czy_tryb_real)
            {
                lbl_tryb.Text = @"PRACA W TRYBIE TESTOWYM";
                lbl_tryb.ForeColor = Color.Blue;
            }
            else
            {
                lbl_tryb.Text = @"PRACA W TRYBIE RZECZYWISTYM";
                lbl_tryb.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Data is loaded when the form is first shown, not in the constructor.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);            

            // DoEvents lets the form paint before the blocking database calls below.
            Application.DoEvents();

            // Kinds are loaded before the list, so both menu lists exist by the time the user can
            // right-click a row.
            rodzaje_load();
            dtg_lista_load(0);
        }

        /// <summary>
        /// The two loads are in separate try blocks, so a failure in one still lets the other run.
        /// Each falls back to an empty list after reporting the error.
        /// </summary>
        private void rodzaje_load()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                string msg_info = "";
                // msg_info comes back from the procedure by ref. When it is not empty it is shown
                // as a warning, even though the load succeeded.
                _rodzaje_create = JPKRodzaj.Parse(JPKRodzaj.pJpkRodzaj(App.SQLConnection, null, ref msg_info).CreateDataReader());
                if (!string.IsNullOrEmpty(msg_info))
                {
                    MessageBox.Show(this, msg_info, @"JPK", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów JPK", ex);
                _rodzaje_create = new List<JPKRodzaj>();
            }
            try
            {
                string msg_info = "";
                _rodzaje_imp2 = (List<JPKRodzaj>)(JPKRodzaj.Parse(JPKRodzaj.pJpkImp2Rodzaj(App.SQLConnection, null, ref msg_info).CreateDataReader()));
                if (!string.IsNullOrEmpty(msg_info))
                {
                    MessageBox.Show(this, msg_info, @"JPK", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów importów JPK", ex);
                _rodzaje_imp2 = new List<JPKRodzaj>();
            }

            // The cursor is reset once at the end, whichever branches ran.
            Cursor = Cursors.Default;
        }
        #endregion

        #region Usuwanie
        /// <summary>
        /// Asks for confirmation, then deletes the file through pJPK_del inside a transaction. The
        /// transaction is committed or rolled back according to msg_errlev.
        /// </summary>
        private void dtg_lista_del(DataGridViewRow row)
        {
            if (MessageBox.Show(this, "Czy na pewno chcesz usunąć wybrany plik ?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction trans = null;
                try
                {
                    // The id is read before the transaction so it is still available for the
                    // reload after commit.
                    long jpk_id = (long)row.Cells[dtg_lista_jpk_id.Index].Value;
                    string msg_info = "";

                    // msg_errlev starts at -255. If the procedure leaves it unchanged, the call
                    // counts as an unexpected error and is rolled back.
                    short msg_errlev = -255;
                    Cursor = Cursors.WaitCursor;
                    trans = App.SQLConnection.BeginTransaction();
                    SytaVo.SQL.JPK.pJPK_del(App.SQLConnection, trans, jpk_id, PS_Usr.Nazwa, ref msg_errlev, ref msg_info);
                    Cursor = Cursors.Default;
                    // Bands: -255 and below is an unexpected error with a generic message. -254 to
                    // -100 is an error that shows msg_info when present. Above -100 commits and
                    // shows msg_info as information. For example, -150 with text "X" rolls back
                    // and shows "X".
                    if (msg_errlev <= -255)
                    {
                        trans.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania pliku !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (msg_errlev <= -100)
                    {
                        trans.Rollback();
                        if (string.IsNullOrEmpty(msg_info))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania pliku !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, msg_info, @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        trans.Commit();

                        if (!string.IsNullOrEmpty(msg_info))
                        {
                            MessageBox.Show(this, msg_info, @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Reloading by the deleted id passes pJPK_lst's new result for that id to
                        // AddDellDataRowToDataGridView, instead of rebinding the whole grid.
                        dtg_lista_load(jpk_id);
                    }
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    // trans is null when BeginTransaction itself failed; the empty catch absorbs
                    // the exception Rollback then throws.
                    try { trans.Rollback(); }
                    catch { }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania pliku !\n[" + ex.Message + "]", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
        #region dtg_lista
        /// <summary>
        /// Id 0 fetches and rebinds the full list. Any other id fetches only that file and merges
        /// it into the already bound grid.
        /// </summary>
        private void dtg_lista_load(long jpk_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                System.Data.DataTable dataTable = SytaVo.SQL.JPK.pJPK_lst(App.SQLConnection, null, jpk_id);
                // The pl-PL locale governs string comparison inside this DataTable, for example
                // when the bound view is sorted or filtered.
                dataTable.Locale = System.Globalization.CultureInfo.GetCultureInfo("pl-PL");
                // Two display-only columns are added on the client and filled below. The grid's
                // "Utworzono" and "Wysłano" columns bind to them.
                DataColumn dataColumn = dataTable.Columns.Add("_ins", typeof(string));
                DataColumn dataColumn2 = dataTable.Columns.Add("_out", typeof(string));
                foreach (System.Data.DataRow dataRow in dataTable.Rows)
                {
                    // Each cell holds two lines: data_ins in the current culture's "g" pattern
                    // (short date and short time), then the user name. data_ins must be a non-null
                    // DateTime or the cast throws.
                    dataRow[dataColumn] = ((DateTime)dataRow["data_ins"]).ToString("g") + Environment.NewLine + dataRow["usr_ins"].ToString();
                    // A file never sent has DBNull in data_out, so its _out cell stays empty
                    // instead of failing the cast.
                    dataRow[dataColumn2] = ((dataRow["data_out"] is DateTime) ? (((DateTime)dataRow["data_out"]).ToString("g") + Environment.NewLine + dataRow["usr_out"]) : "");
                }
                if (jpk_id == 0L)
                {
                    // A new BindingSource replaces the previous data source entirely, which also
                    // raises DataBindingComplete and restyles the rows.
                    dtg_lista.DataSource = new BindingSource(dataTable, null);
                }
                else
                {
                    // The single-row table is merged by jpk_id through
                    // AppUtils.AddDellDataRowToDataGridView, with false as the last argument.
                    // SelectionChanged is then raised by hand to refresh the labels and the
                    // preview.
                    AppUtils.AddDellDataRowToDataGridView(this.dtg_lista, this.dtg_lista_jpk_id, jpk_id, dataTable, false);

                    // selection changed
                    this.dtg_lista_SelectionChanged(dtg_lista, null);
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // On error the failure is reported and the grid keeps its previous content.
                App.OnError(this, "listy plików kontrolnych", ex);
            }
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Styles each row from hidden columns: kolor is a colour name, and czy_italic and czy_bold
        /// combine into the font style. For example, kolor "Red" with both flags true gives red
        /// bold italic text.
        /// </summary>
        private void dtg_lista_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dtg_lista.Rows)
            {
                // Rows with no kolor value keep the grid's default style, and their font flags are
                // not read.
                if (row.Cells[dtg_lista_kolor.Index].Value != null)
                {
                    Color col = Color.FromName(row.Cells[dtg_lista_kolor.Index].Value.ToString());
                    row.DefaultCellStyle.ForeColor = col;
                    FontStyle style = FontStyle.Regular;
                    // The italic and bold flags must be non-null booleans for these casts to
                    // succeed.
                    if ((bool)row.Cells[dtg_lista_czy_italic.Index].Value)
                        style |= FontStyle.Italic;
                    if ((bool)row.Cells[dtg_lista_czy_bold.Index].Value)
                        style |= FontStyle.Bold;
                    // A new Font is built from the grid font and the combined style. FontStyle
                    // values OR together, so Italic | Bold sets both.
                    row.DefaultCellStyle.Font = new Font(dtg_lista.Font, style);
                }
            }
        }
        /// <summary>
        /// Runs on every selection change and after single-row reloads. It refreshes the toolbar,
        /// the status labels and the preview.
        /// </summary>
        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            // The toolbar delegates depend on the selection, so BaseForm is told to read them
            // again first.
            OnTopMenuItemsChanged();
            // Stays 0 when no rows or several rows are selected. podglad_load then starts no new
            // preview.
            long jpk_id = 0;
            if (dtg_lista.SelectedRows.Count == 1)
            {
                jpk_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value;
                lbl_nrref.Text = dtg_lista.SelectedRows[0].Cells[dtg_lista_refnr.Index].Value.ToString();
                lbl_data_upo.Text = dtg_lista.SelectedRows[0].Cells[dtg_lista_upo_data.Index].Value.ToString();
                // Status text: a non-zero status_nr shows the number and description, e.g. status
                // 200 with opis "X" gives "200  X". Status 0 with a reference number asks the user
                // to fetch the UPO. Status 0 without one leaves the label blank.
                if (dtg_lista.SelectedRows[0].Cells[dtg_lista_status_nr.Index].Value.ToString() != "0")
                {
                    lbl_status.Text = dtg_lista.SelectedRows[0].Cells[dtg_lista_status_nr.Index].Value + "  " + dtg_lista.SelectedRows[0].Cells[dtg_lista_status_opis.Index].Value;
                }
                else if (!string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_refnr.Index].Value.ToString()))
                {
                    lbl_status.Text = "Pobierz UPO aby odświeżyć status";
                }
                else
                {
                    lbl_status.Text = "";
                }
                
            }
            else
            {
                lbl_nrref.Text = "";
                lbl_data_upo.Text = "";
                lbl_status.Text = "";
            }

            // The preview reloads only when this id differs from the one already shown.
            podglad_load(jpk_id);
        }
        /// <summary>
        /// A left click only focuses the grid. A single right click adjusts the selection and
        /// builds the context menu anew from the current state.
        /// </summary>
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            // Select gives the grid focus, which through its Enter handler makes it _current_dtg
            // before PrepareContextMenu reads the toolbar getters.
            dtg_lista.Select();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                var hitTestInfo = dtg_lista.HitTest(e.X, e.Y);
                if (hitTestInfo.RowIndex >= 0)
                {
                    // A right click on an already selected row keeps the multi-selection, so "Scal
                    // pliki" can act on several rows. Clicking an unselected row makes it the only
                    // selection.
                    if (!dtg_lista.Rows[hitTestInfo.RowIndex].Selected)
                        dtg_lista.ClearSelection();

                    dtg_lista.Rows[hitTestInfo.RowIndex].Selected = true;
                }
                else
                {
                    // Clicking outside any row clears the selection, so the row-dependent items
                    // are left out of the menu.
                    dtg_lista.ClearSelection();
                }

                // PrepareContextMenu supplies the base items. The separator is added only if it
                // returned any.
                var cm = PrepareContextMenu();

                if (cm.Items.Count > 0)
                    cm.Items.Add(new ToolStripSeparator());

                // Reads a JPK XML file, parses its header, validates it and stores it through pJPK
                // as an imported file.
                cm.Items.Add("Importuj z pliku XML", Resources.Upload, (ss, ee) =>
                {
                    JPKNaglowekInfo nagl = null;
                    string file = "";
                    byte[] data = null;
                    try
                    {
                        using (var ofd = new OpenFileDialog())
                        {
                            ofd.Filter = @"Pliki XML(*.xml)|*.xml";
                            if (ofd.ShowDialog() == DialogResult.OK)
                            {
                                file = ofd.FileName;
                            }
                            else
                                return;
                        }

                        // The bytes are stored exactly as read; only the header is parsed here.
                        data = File.ReadAllBytes(file);
                        // Cancelling returns from inside the using block. Read or header-parse
                        // errors end the import with a message.
                        nagl = JPKBase.Parse(data);
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        App.OnError(this, "odczytu pliku", ex);
                        return;
                    }
                    var msg_info = "";
                    try
                    {
                        // The kind is the form code without "JPK_", so JPK_VAT gives "VAT". The
                        // variant and schema version also come from the header.
                        var jpkvalidator = JPKBase.Create((nagl.KodFormularza.Value.ToString()).Replace("JPK_", ""), (int)nagl.WariantFormularza, nagl.KodFormularza.wersjaSchemy);
                        // A validation failure does not stop the import. Its message goes into
                        // msg_info, and the file is stored flagged as having an error.
                        jpkvalidator.Validate(File.ReadAllText(file));
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        App.OnError(this, "walidacji pliku", ex);
                        msg_info = ex.Message;
                        // The wait cursor is restored because the save below still runs.
                        Cursor = Cursors.WaitCursor;
                    }
                    SqlTransaction trans = null;
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        trans = App.SQLConnection.BeginTransaction();
                        // Starts at 0 and receives the new file's id from pJPK by ref.
                        long jpk_id2 = 0;                                         
                        string msg_info2 = "";
                        short msg_errlev2 = -255;

                        // Kind is kodSystemowy up to the first space, minus "JPK_": "JPK_VAT (3)"
                        // gives "VAT". Without a space, IndexOf returns -1 and Substring throws;
                        // the catch reports it. The second argument is 0 for JPK_VAT and 1
                        // otherwise. The correction flag is CelZlozenia >= 1 for JPK_VAT but > 1
                        // for other codes, so CelZlozenia 1 marks a correction only for JPK_VAT.
                        // czy_import is true.
                        SytaVo.SQL.JPK.pJPK(App.SQLConnection, trans, ref jpk_id2, nagl.KodFormularza.kodSystemowy.Substring(0, nagl.KodFormularza.kodSystemowy.IndexOf(' ')).Replace("JPK_", ""), (short)((nagl.KodFormularza.Value.ToString() == "JPK_VAT") ? 0 : 1), (short)nagl.WariantFormularza, nagl.KodFormularza.wersjaSchemy, nagl.DataOd, nagl.DataDo, data, czy_typ: false, (nagl.KodFormularza.Value.ToString() == "JPK_VAT") ? (nagl.CelZlozenia >= 1) : (nagl.CelZlozenia > 1), czy_import: true, !string.IsNullOrEmpty(msg_info), msg_info, PS_Usr.Nazwa, null, ref msg_errlev2, ref msg_info2);

                        // Here only -100 and below counts as failure; there is no separate -255
                        // band.
                        if (msg_errlev2 <= -100)
                        {
                            trans.Rollback();
                            Cursor = Cursors.Default;
                            if (string.IsNullOrEmpty(msg_info2))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu JPK !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, msg_info2, @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            trans.Commit();
                            Cursor = Cursors.Default;

                            if (!string.IsNullOrEmpty(msg_info2))
                            {
                                MessageBox.Show(this, msg_info2, @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            // Reloading by the new id adds the imported row to the grid without a
                            // full rebind.
                            dtg_lista_load(jpk_id2);
                        }
                    }
                    catch (Exception ex)
                    {
                        try { trans.Rollback(); }
                        catch { }
                        Cursor = Cursors.Default;
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu JPK !\n[" + ex.Message + "]", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                });
                // Builds a JPK_VAT variant 1 file from a semicolon-separated text file of sales
                // lines, with the conversion done by the database.
                cm.Items.Add("Importuj z pliku TXT", Resources.Upload, (sss, eee) =>
                {
                    // Collects one Poz per line. pJpkGet_VAT_1_from_txt receives the whole
                    // collection at once.
                    DJpkVAT vat = new DJpkVAT();
                    string[] lines;
                    #region open file
                    try
                    {
                        using (var ofd = new OpenFileDialog())
                        {
                            ofd.Filter = @"Pliki TXT(*.txt)|*.txt";
                            if (ofd.ShowDialog() == DialogResult.OK)
                            {
                                // All lines are read at once; cancelling the dialog leaves the
                                // handler.
                                lines = File.ReadAllLines(ofd.FileName);
                            }
                            else
                                return;
                        }
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        App.OnError(this, "odczytu pliku", ex);
                        return;
                    }
                    #endregion
                    #region parse file
                    decimal dd;
                    DateTime dt;
                    try
                    {
                        // dd and dt are reused as TryParse outputs for every field of every line.
                        dd = 0;
                        dt = DateTime.Today;
                        foreach (string line in lines)
                        {
                            // Each line needs at least seven fields: ordinal, sale date, issue
                            // date, document number, buyer name, buyer address and K_10. An empty
                            // line splits into one field and aborts the whole import with
                            // "Niepoprawna liczba pól".
                            string[] ss = line.Split(';');
                            if (ss.Length < 7)
                                throw new Exception("Niepoprawna liczba pól");

                            DJpkVAT.Poz poz = new DJpkVAT.Poz();

                            // The ordinal is parsed as a decimal in the current culture and
                            // truncated to int; for example "12" gives 12.
                            if (!Decimal.TryParse(ss[0], out dd))
                                throw new Exception("Błąd dekodowania pola 'LpSprzedazy'");
                            poz.LpSprzedazy = (Int32)dd;

                            // Dates are parsed with the current culture's formats, unlike the
                            // amounts below.
                            if (!DateTime.TryParse(ss[1], out dt))
                                throw new Exception("Błąd dekodowania pola 'DataSprzedazy'");
                            poz.DataSprzedazy = dt;

                            if (!DateTime.TryParse(ss[2], out dt))
                                throw new Exception("Błąd dekodowania pola 'DataWystawienia'");
                            poz.DataWystawienia = dt;

                            // Text fields are stored as given, without trimming.
                            poz.NrDokumentu = ss[3];

                            poz.NazwaNabywcy = ss[4];

                            poz.AdresNabywcy = ss[5];

                            // Amounts use the invariant culture with NumberStyles.Currency, so
                            // "1234.50" and "1,234.50" both give 1234.50. A comma is read as a
                            // group separator, so "1234,50" gives 123450.
                            if (!decimal.TryParse(ss[6], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                throw new Exception("Błąd dekodowania pola 'K_10'");
                            poz.K_10 = dd;

                            // Optional amounts: field index i fills K_(i+4), so ss[7] is K_11 and
                            // ss[34] is K_38. An empty or missing field leaves its property
                            // untouched, and fields after index 34 are ignored.
                            if (ss.Length > 7 && !string.IsNullOrEmpty(ss[7]))
                            {
                                if (!decimal.TryParse(ss[7], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_11'");
                                poz.K_11 = dd;
                            }

                            if (ss.Length > 8 && !string.IsNullOrEmpty(ss[8]))
                            {
                                if (!decimal.TryParse(ss[8], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_12'");
                                poz.K_12 = dd;
                            }

                            if (ss.Length > 9 && !string.IsNullOrEmpty(ss[9]))
                            {
                                if (!decimal.TryParse(ss[9], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_13'");
                                poz.K_13 = dd;
                            }

                            if (ss.Length > 10 && !string.IsNullOrEmpty(ss[10]))
                            {
                                if (!decimal.TryParse(ss[10], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_14'");
                                poz.K_14 = dd;
                            }

                            if (ss.Length > 11 && !string.IsNullOrEmpty(ss[11]))
                            {
                                if (!decimal.TryParse(ss[11], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_15'");
                                poz.K_15 = dd;
                            }

                            if (ss.Length > 12 && !string.IsNullOrEmpty(ss[12]))
                            {
                                if (!decimal.TryParse(ss[12], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_16'");
                                poz.K_16 = dd;
                            }

                            // This block follows the same pattern as the others: it only runs when
                            // the field exists and is non-empty, and a malformed value aborts the
                            // entire file.
                            if (ss.Length > 13 && !string.IsNullOrEmpty(ss[13]))
                            {
                                if (!decimal.TryParse(ss[13], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_17'");
                                poz.K_17 = dd;
                            }

                            if (ss.Length > 14 && !string.IsNullOrEmpty(ss[14]))
                            {
                                if (!decimal.TryParse(ss[14], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_18'");
                                poz.K_18 = dd;
                            }

                            if (ss.Length > 15 && !string.IsNullOrEmpty(ss[15]))
                            {
                                if (!decimal.TryParse(ss[15], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_19'");
                                poz.K_19 = dd;
                            }

                            if (ss.Length > 16 && !string.IsNullOrEmpty(ss[16]))
                            {
                                if (!decimal.TryParse(ss[16], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_20'");
                                poz.K_20 = dd;
                            }

                            if (ss.Length > 17 && !string.IsNullOrEmpty(ss[17]))
                            {
                                if (!decimal.TryParse(ss[17], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_21'");
                                poz.K_21 = dd;
                            }

                            if (ss.Length > 18 && !string.IsNullOrEmpty(ss[18]))
                            {
                                if (!decimal.TryParse(ss[18], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_22'");
                                poz.K_22 = dd;
                            }

                            if (ss.Length > 19 && !string.IsNullOrEmpty(ss[19]))
                            {
                                if (!decimal.TryParse(ss[19], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_23'");
                                poz.K_23 = dd;
                            }

                            if (ss.Length > 20 && !string.IsNullOrEmpty(ss[20]))
                            {
                                if (!decimal.TryParse(ss[20], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_24'");
                                poz.K_24 = dd;
                            }

                            if (ss.Length > 21 && !string.IsNullOrEmpty(ss[21]))
                            {
                                if (!decimal.TryParse(ss[21], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_25'");
                                poz.K_25 = dd;
                            }

                            if (ss.Length > 22 && !string.IsNullOrEmpty(ss[22]))
                            {
                                if (!decimal.TryParse(ss[22], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_26'");
                                poz.K_26 = dd;
                            }

                            if (ss.Length > 23 && !string.IsNullOrEmpty(ss[23]))
                            {
                                if (!decimal.TryParse(ss[23], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_27'");
                                poz.K_27 = dd;
                            }

                            if (ss.Length > 24 && !string.IsNullOrEmpty(ss[24]))
                            {
                                if (!decimal.TryParse(ss[24], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_28'");
                                poz.K_28 = dd;
                            }

                            if (ss.Length > 25 && !string.IsNullOrEmpty(ss[25]))
                            {
                                if (!decimal.TryParse(ss[25], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_29'");
                                poz.K_29 = dd;
                            }

                            if (ss.Length > 26 && !string.IsNullOrEmpty(ss[26]))
                            {
                                if (!decimal.TryParse(ss[26], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_30'");
                                poz.K_30 = dd;
                            }

                            if (ss.Length > 27 && !string.IsNullOrEmpty(ss[27]))
                            {
                                if (!decimal.TryParse(ss[27], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_31'");
                                poz.K_31 = dd;
                            }

                            if (ss.Length > 28 && !string.IsNullOrEmpty(ss[28]))
                            {
                                if (!decimal.TryParse(ss[28], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_32'");
                                poz.K_32 = dd;
                            }

                            if (ss.Length > 29 && !string.IsNullOrEmpty(ss[29]))
                            {
                                if (!decimal.TryParse(ss[29], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_33'");
                                poz.K_33 = dd;
                            }

                            if (ss.Length > 30 && !string.IsNullOrEmpty(ss[30]))
                            {
                                if (!decimal.TryParse(ss[30], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_34'");
                                poz.K_34 = dd;
                            }

                            if (ss.Length > 31 && !string.IsNullOrEmpty(ss[31]))
                            {
                                if (!decimal.TryParse(ss[31], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_35'");
                                poz.K_35 = dd;
                            }

                            if (ss.Length > 32 && !string.IsNullOrEmpty(ss[32]))
                            {
                                if (!decimal.TryParse(ss[32], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_36'");
                                poz.K_36 = dd;
                            }

                            if (ss.Length > 33 && !string.IsNullOrEmpty(ss[33]))
                            {
                                if (!decimal.TryParse(ss[33], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_37'");
                                poz.K_37 = dd;
                            }

                            if (ss.Length > 34 && !string.IsNullOrEmpty(ss[34]))
                            {
                                if (!decimal.TryParse(ss[34], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out dd))
                                    throw new Exception("Błąd dekodowania pola 'K_38'");
                                poz.K_38 = dd;
                            }

                            // A position is added only after every present field has parsed. The
                            // first bad field in any line aborts the whole file, so nothing is
                            // saved.
                            vat.Add(poz);
                        }
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        App.OnError(this, "odczytu pliku", ex);
                        return;
                    }
                    #endregion

                    #region convert file
                    System.Data.DataSet ds = null;
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        // The database turns the parsed positions into the DataSet that LoadData
                        // expects.
                        ds = SytaVo.SQL.JPK.pJpkGet_VAT_1_from_txt(App.SQLConnection, null, vat);
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        App.OnError(this, "konwersji pliku", ex);
                        return;
                    }
                    #endregion

                    #region generate xml
                    JPKBase jpk = null;
                    string xml = "";
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        // Text import always targets kind VAT, variant 1, schema "1-0".
                        jpk = JPKBase.Create("VAT", 1, "1-0");
                        jpk.LoadData(ds);
                        // The XML used for both validation and storage comes from serializing the
                        // loaded object.
                        xml = jpk.Serialize();
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        App.OnError(this, "generowania JPK", ex);
                        return;
                    }
                    #endregion
                    #region validate file
                    string msg_info = "";
                    try
                    {
                        // As with XML import, a validation error is reported and then saved with
                        // the file instead of aborting.
                        jpk.Validate(xml);
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        App.OnError(this, "walidacji JPK", ex);
                        msg_info = ex.Message;
                        Cursor = Cursors.WaitCursor;
                    }
                    #endregion
                    #region save file
                    SqlTransaction trans = null;
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        trans = App.SQLConnection.BeginTransaction();
                        long jpk_id = 0;
                        string msg_info2 = "";
                        short msg_errlev2 = -255;
                        // The serialized string is stored as UTF-8 bytes.
                        var bytes = Encoding.UTF8.GetBytes(xml);

                        // Saved with kind VAT, typ 0, variant 1 and schema "1-0". The period comes
                        // from the generated header. czy_import is false, unlike the XML import.
                        SytaVo.SQL.JPK.pJPK(App.SQLConnection, trans, ref jpk_id, "VAT", 0, 1, "1-0", jpk.NaglowekInfo.DataOd, jpk.NaglowekInfo.DataDo, bytes, czy_typ: false, (jpk.NaglowekInfo.CelZlozenia >= 1), czy_import: false, !string.IsNullOrEmpty(msg_info), msg_info, PS_Usr.Nazwa, null, ref msg_errlev2, ref msg_info2);
                        if (msg_errlev2 <= -100)
                        {
                            trans.Rollback();
                            Cursor = Cursors.Default;
                            if (string.IsNullOrEmpty(msg_info2))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu JPK !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, msg_info2, @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            trans.Commit();
                            Cursor = Cursors.Default;

                            if (!string.IsNullOrEmpty(msg_info2))
                            {
                                MessageBox.Show(this, msg_info2, @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            dtg_lista_load(jpk_id);
                        }
                    }
                    catch (Exception ex)
                    {
                        try { trans.Rollback(); }
                        catch { }
                        Cursor = Cursors.Default;
                        App.OnError(this, "zapisu JPK", ex);
                    }
                    #endregion

                    // Resets the cursor on every path that reaches the end of the handler.
                    Cursor = Cursors.Default;
                });
                // Export, the validation-info save and the "Na żądanie" toggle need exactly one
                // selected file.
                if (dtg_lista.SelectedRows.Count == 1)
                {
                    cm.Items.Add("Eksportuj do pliku XML", Resources.Download, (ss, ee) =>
                    {
                        try
                        {
                            // The XML is written byte for byte as stored, with no
                            // re-serialization.
                            System.Data.DataTable t = SytaVo.SQL.JPK.pJPK_lst_dane(App.SQLConnection, null, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value);
                            // A missing row ends the export silently.
                            if (t.Rows.Count != 1) return;
                            using (var sfd = new SaveFileDialog())
                            {
                                sfd.Filter = @"Pliki XML(*.xml)|*.xml";
                                if (sfd.ShowDialog() == DialogResult.OK)
                                {
                                    File.WriteAllBytes(sfd.FileName, (byte[])t.Rows[0]["dane"]);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Cursor = Cursors.Default;
                            App.OnError(this, "generowania eksportu JPK", ex);
                        }
                    });
                    // Only files flagged czy_blad offer to save their stored checkinfo text.
                    if ((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_blad.Index].Value)
                    {
                        cm.Items.Add("Zapisz informacje o walidacji", Resources.Download, (ss, ee) =>
                        {
                            try
                            {
                                System.Data.DataTable t = SytaVo.SQL.JPK.pJPK_lst_dane(App.SQLConnection, null, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value);
                                if (t.Rows.Count != 1) return;

                                using (var sfd = new SaveFileDialog())
                                {
                                    sfd.Filter = @"Pliki TXT(*.txt)|*.txt";
                                    if (sfd.ShowDialog() == DialogResult.OK)
                                    {
                                        File.WriteAllText(sfd.FileName, t.Rows[0]["checkinfo"].ToString());
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Cursor = Cursors.Default;
                                App.OnError(this, "zapisu informacji o walidacji", ex);
                            }
                        });
                    }
                    // The caption reflects the current typ: 0 offers to set "Na żądanie", and any
                    // other value offers to clear it.
                    cm.Items.Add((short)dtg_lista.SelectedRows[0].Cells[dtg_lista_typ.Index].Value == 0 ? "Zaznacz \"Na żądanie\"" : "Odznacz \"Na żądanie\"", null, (ss, ee) =>
                    {
                        SqlTransaction trans = null;
                        try
                        {
                            Cursor = Cursors.WaitCursor;
                            trans = App.SQLConnection.BeginTransaction();
                            long jpk_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value;
                            short typ = (short)dtg_lista.SelectedRows[0].Cells[dtg_lista_typ.Index].Value;
                            string msg_info = "";
                            short msg_errlev = -255;
                            // Toggles between 0 and 1; any non-zero value becomes 0.
                            if (typ == 0) typ = 1;
                            else typ = 0;
                            // pJPK_typ stores the new typ with the user name. The -100 band
                            // decides commit or rollback.
                            SytaVo.SQL.JPK.pJPK_typ(App.SQLConnection, trans, jpk_id, typ, PS_Usr.Nazwa, ref msg_errlev, ref msg_info);
                            if (msg_errlev <= -100)
                            {
                                trans.Rollback();
                                Cursor = Cursors.Default;
                                if (string.IsNullOrEmpty(msg_info))
                                {
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zmiany znacznika \"Na żądanie\" !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show(this, msg_info, @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                trans.Commit();
                                Cursor = Cursors.Default;

                                if (!string.IsNullOrEmpty(msg_info))
                                {
                                    MessageBox.Show(this, msg_info, @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }

                                // Only this file's row is reloaded.
                                dtg_lista_load(jpk_id);
                            }
                        }
                        catch (Exception ex)
                        {
                            try { trans.Rollback(); }
                            catch { }
                            Cursor = Cursors.Default;
                            App.OnError(this, "zmiany znacznika \"Na żądanie\"", ex);
                        }
                    });

                }

                // Merging requires every selected file to share kind, version and schema version.
                if (dtg_lista.SelectedRows.Count > 1)
                {
                    string rodzaj = null;
                    short wersja = 0;
                    string wersjaSchemy = null;
                    DDane djpk = new DDane();
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        // The first row visited sets the reference values.
                        if (string.IsNullOrEmpty(rodzaj))
                        {
                            rodzaj = row.Cells[dtg_lista_rodzaj.Index].Value.ToString();
                            wersja = (short)row.Cells[dtg_lista_wersja.Index].Value;
                            wersjaSchemy = row.Cells[dtg_lista_wersja_schemy.Index].Value.ToString();
                        }
                        // On the first mismatch all three values are cleared and the loop stops,
                        // so the check below fails and no merge item appears. For example, a V7M
                        // row and a VAT row selected together produce no "Scal pliki" entry.
                        if (rodzaj != row.Cells[dtg_lista_rodzaj.Index].Value.ToString() || wersja != (short)row.Cells[dtg_lista_wersja.Index].Value || wersjaSchemy != row.Cells[dtg_lista_wersja_schemy.Index].Value.ToString())
                        {
                            rodzaj = null;
                            wersja = 0;
                            wersjaSchemy = null;
                            break;
                        }
                        // djpk collects the ids of the files being merged; it is passed to pJPK
                        // together with the result.
                        djpk.Add((long)row.Cells[dtg_lista_jpk_id.Index].Value);
                    }
                    // wersja must be positive, so a version 0 selection also suppresses the item.
                    if (!string.IsNullOrEmpty(rodzaj) && wersja > 0 && !string.IsNullOrEmpty(wersjaSchemy))
                    {
                        if (cm.Items.Count > 0)
                            cm.Items.Add(new ToolStripSeparator());

                        // Loads each selected file, merges them into the first, validates the
                        // result and saves it as a new file. The item stays visible but is
                        // disabled when IsMergable rejects the kind and version.
                        cm.Items.Add("Scal pliki", Resources.Rocket, (ss, ee) =>
                        {
                            JPKBase jbase = null;
                            short typ = 0;
                            byte[] data = null;
                            // The selection is read again at click time. Files merge in
                            // SelectedRows order, and the first one becomes the base.
                            foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                            {
                                JPKBase j = null;
                                try
                                {
                                    var t = SytaVo.SQL.JPK.pJPK_lst_dane(App.SQLConnection, null, (long)row.Cells[dtg_lista_jpk_id.Index].Value);
                                    // Any file without exactly one row ends the merge silently.
                                    if (t.Rows.Count != 1) return;

                                    j = JPKBase.Create(rodzaj, wersja, wersjaSchemy);
                                    j = j.DeSerialize((byte[])t.Rows[0]["dane"]);
                                    // typ values are ORed, so the result is "Na żądanie" when any
                                    // source file is: 0 | 1 gives 1.
                                    typ |= (short)t.Rows[0]["typ"];
                                }
                                catch (Exception ex)
                                {
                                    Cursor = Cursors.Default;
                                    App.OnError(this, "odczytu JPK", ex);
                                    return;
                                }
                                try
                                {
                                    // The first deserialized file is the base, and each later file
                                    // is merged into it with Merge.
                                    if (jbase == null)
                                        jbase = j;
                                    else
                                        jbase.Merge(j);
                                }
                                catch (Exception ex)
                                {
                                    Cursor = Cursors.Default;
                                    App.OnError(this, "łaczenia JPK", ex);
                                    return;
                                }
                            }

                            try
                            {
                                // A serialization error is reported, but the handler goes on to
                                // validation and save.
                                data = Encoding.UTF8.GetBytes(jbase.Serialize());
                            }
                            catch (Exception ex)
                            {
                                Cursor = Cursors.Default;
                                App.OnError(this, "łaczenia JPK", ex);
                            }
                            string msg_info = "";
                            try
                            {
                                // This Validate overload takes no XML and checks the object
                                // itself. A failure becomes the stored error message.
                                jbase.Validate();
                            }
                            catch (Exception ex)
                            {
                                Cursor = Cursors.Default;
                                App.OnError(this, "walidacji pliku", ex);
                                msg_info = ex.Message;
                                Cursor = Cursors.WaitCursor;
                            }
                            SqlTransaction trans = null;
                            try
                            {
                                Cursor = Cursors.WaitCursor;
                                trans = App.SQLConnection.BeginTransaction();
                                long jpk_id = 0;
                                string msg_info2 = "";
                                short msg_errlev2 = -255;
                                // Saved with the ORed typ, the shared kind and versions, the
                                // merged header's period, a correction flag of CelZlozenia >= 1,
                                // and djpk listing the source files.
                                SytaVo.SQL.JPK.pJPK(App.SQLConnection, trans, ref jpk_id, rodzaj, typ, wersja, wersjaSchemy, jbase.NaglowekInfo.DataOd, jbase.NaglowekInfo.DataDo, data, czy_typ: false, (jbase.NaglowekInfo.CelZlozenia >= 1), czy_import: false, !string.IsNullOrEmpty(msg_info), msg_info, PS_Usr.Nazwa, djpk, ref msg_errlev2, ref msg_info2);
                                if (msg_errlev2 <= -100)
                                {
                                    trans.Rollback();
                                    Cursor = Cursors.Default;
                                    if (string.IsNullOrEmpty(msg_info2))
                                    {
                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu JPK !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        MessageBox.Show(this, msg_info2, @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    trans.Commit();
                                    Cursor = Cursors.Default;
                                    if (!string.IsNullOrEmpty(msg_info2))
                                    {
                                        MessageBox.Show(this, msg_info2, @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }

                                    dtg_lista_load(jpk_id);
                                }
                            }
                            catch (Exception ex)
                            {
                                try { trans.Rollback(); }
                                catch { }
                                Cursor = Cursors.Default;
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu JPK !\n[" + ex.Message + "]", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }).Enabled = JPKBase.IsMergable(rodzaj, wersja);
                    }
                }

                // The generation and import submenus are added whatever the selection.
                if (cm.Items.Count > 0)
                    cm.Items.Add(new ToolStripSeparator());
                {
                    // Each kind becomes a submenu item tagged with its JPKRodzaj; jpk_create reads
                    // the kind from the Tag.
                    var genJPKItem = new ToolStripMenuItem("Generuj JPK", Resources.Diagram);
                    // Clearing a freshly created item has no effect; the list is filled below.
                    genJPKItem.DropDownItems.Clear();
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        // Current kinds (Czy_biezaca) are listed first, then a separator, then the
                        // rest. A kind with Czy_ok false appears disabled.
                        foreach (JPKRodzaj rodzaj in _rodzaje_create)
                        {
                            if (rodzaj.Czy_biezaca)
                            {
                                var subitem = new ToolStripMenuItem(rodzaj.Rodzaj + " - " + rodzaj.Nazwa, null, jpk_create);
                                subitem.Tag = rodzaj;
                                subitem.Enabled = rodzaj.Czy_ok;
                                genJPKItem.DropDownItems.Add(subitem);
                            }
                        }
                        genJPKItem.DropDownItems.Add(new ToolStripSeparator());
                        foreach (JPKRodzaj rodzaj in _rodzaje_create)
                        {
                            if (!rodzaj.Czy_biezaca)
                            {
                                var subitem = new ToolStripMenuItem(rodzaj.Rodzaj + " - " + rodzaj.Nazwa, null, jpk_create);
                                subitem.Tag = rodzaj;
                                subitem.Enabled = rodzaj.Czy_ok;
                                genJPKItem.DropDownItems.Add(subitem);
                            }
                        }
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        App.OnError(this, "pobierania rodzajów", ex);
                    }
                    // The whole submenu is disabled without the generation permission, whatever
                    // the kinds say.
                    genJPKItem.Enabled = PS_Usr.Prawo(SytaVo.SQL.User.UsrPrawa.Uprawnienie.JednolityPlikKontrolnyGenerowanie);
                    cm.Items.Add(genJPKItem);
                }
                {
                    // Each import kind runs its own procedure over a chosen XML file, using ids
                    // picked in frm_jpk_eksport_edit.
                    var impJPKItem = new ToolStripMenuItem("Wczytaj JPK do", Resources.Diagram);

                    foreach (JPKRodzaj rodzaj in _rodzaje_imp2)
                    {
                        var subitem = new ToolStripMenuItem(rodzaj.Nazwa, null, (sss, eee) =>
                        {
                            // Setting XmlResolver to null stops XmlDocument from resolving
                            // external resources while loading.
                            System.Xml.XmlDocument x = new System.Xml.XmlDocument();
                            x.XmlResolver = null;
                            try
                            {
                                using (var ofd = new OpenFileDialog())
                                {
                                    ofd.Filter = @"Pliki XML(*.xml)|*.xml";
                                    if (ofd.ShowDialog() == DialogResult.OK)
                                    {
                                        // The file is read fully into memory before it is parsed.
                                        var stream = new MemoryStream(File.ReadAllBytes(ofd.FileName));
                                        x.Load(stream);

                                        // The dialog supplies six ids for purchase and sale types,
                                        // books and registers. Cancelling it imports nothing.
                                        using (var k = new frm_jpk_eksport_edit())
                                        {
                                            if (k.ShowDialog() == DialogResult.OK)
                                            {
                                                long typ_zak_id = k.typ_zak_id;
                                                long typ_ksi_zak_id = k.typ_ksi_zak_id;
                                                long typ_rej_zak_id = k.typ_rej_zak_id;
                                                long typ_spr_id = k.typ_spr_id;
                                                long typ_ksi_spr_id = k.typ_ksi_spr_id;
                                                long typ_rej_spr_id = k.typ_rej_spr_id;

                                                // stat is the answer passed back to the procedure. 0
                                                // marks a first, unconfirmed run.
                                                short stat = 0;
                                                string msg_info = "";
                                                short msg_errlev = -255;
                                                SqlTransaction trans = null;

                                                try
                                                {
                                                    // The loop reruns the import on the same XML after
                                                    // each answered warning, until stat returns to 0.
                                                    do
                                                    {
                                                        Cursor = Cursors.WaitCursor;
                                                        trans = App.SQLConnection.BeginTransaction();

                                                        // VAT and PKPIR procedures receive the XML text and
                                                        // the six ids. Other kinds receive only the
                                                        // procedure name and stat.
                                                        if (rodzaj.Rodzaj == "VAT" || rodzaj.Rodzaj == "PKPIR")
                                                            SytaVo.SQL.JPK.pJpkImp2(App.SQLConnection, trans, rodzaj.Procedura, x.OuterXml, typ_rej_spr_id, typ_spr_id, typ_ksi_spr_id, typ_rej_zak_id, typ_zak_id, typ_ksi_zak_id, stat, ref msg_errlev, ref msg_info);
                                                        else
                                                            SytaVo.SQL.JPK.pJpkImp2(App.SQLConnection, trans, rodzaj.Procedura, stat, ref msg_errlev, ref msg_info);

                                                        Cursor = Cursors.Default;
                                                        // Bands: -255 and below is an unexpected error. -254
                                                        // to -200 is a warning with a Yes/No question. -199
                                                        // to -100 is an error. Above -100 the import
                                                        // commits.
                                                        if (msg_errlev <= -255)
                                                        {
                                                            trans.Rollback();
                                                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas importu danych !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                                            stat = 0;
                                                        }
                                                        else if (msg_errlev <= -200)
                                                        {
                                                            trans.Rollback();
                                                            // A warning always rolls back first, and the user's
                                                            // answer is sent on the rerun. Yes gives stat =
                                                            // -msg_errlev and No gives stat = msg_errlev. For
                                                            // example, -210 answered Yes reruns with 210 and
                                                            // answered No reruns with -210; neither is 0, so the
                                                            // loop repeats.
                                                            DialogResult r = MessageBox.Show(this, msg_info, @"Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                                            if (r == DialogResult.Yes)
                                                            {
                                                                stat = (short)-msg_errlev;
                                                            }
                                                            else if (r == DialogResult.No)
                                                            {
                                                                stat = msg_errlev;
                                                            }
                                                            else
                                                            {
                                                                // A dialog result other than Yes or No ends the
                                                                // loop.
                                                                stat = 0;
                                                            }
                                                        }
                                                        else if (msg_errlev <= -100)
                                                        {
                                                            trans.Rollback();
                                                            if (string.IsNullOrEmpty(msg_info))
                                                            {
                                                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas importu danych !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            }
                                                            else
                                                            {
                                                                MessageBox.Show(this, msg_info, @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            }
                                                            stat = 0;
                                                        }
                                                        else
                                                        {
                                                            // Only this branch commits. The list is not reloaded
                                                            // after an import.
                                                            trans.Commit();

                                                            if (!string.IsNullOrEmpty(msg_info))
                                                            {
                                                                MessageBox.Show(this, msg_info, @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            }

                                                            stat = 0;
                                                        }
                                                    }
                                                    while (stat != 0);
                                                }
                                                catch (Exception ex)
                                                {
                                                    Cursor = Cursors.Default;
                                                    // The rollback is attempted on whichever transaction
                                                    // was opened last; the empty catch absorbs a null or
                                                    // finished one.
                                                    try { trans.Rollback(); }
                                                    catch { }
                                                    App.OnError(this, "importu danych JPK", ex);
                                                }
                                            }
                                        }
                                    }
                                    else
                                        return;
                                }
                            }
                            catch (Exception ex)
                            {
                                Cursor = Cursors.Default;
                                App.OnError(this, "odczytu pliku", ex);
                            }
                        });
                        impJPKItem.DropDownItems.Add(subitem);
                    }

                    cm.Items.Add(impJPKItem);
                }

                // Conversion, sending and UPO download apply only to a single selected file.
                if (dtg_lista.SelectedRows.Count == 1)
                {
                    string rodzaj = dtg_lista.SelectedRows[0].Cells[dtg_lista_rodzaj.Index].Value.ToString();
                    // The version is unboxed as short, then widened to int for the comparison.
                    int wersja = (short)dtg_lista.SelectedRows[0].Cells[dtg_lista_wersja.Index].Value;

                    // Only kind "FA" with version 1 offers conversion to VAT.
                    if (rodzaj == "FA" && wersja == 1)
                    {
                        cm.Items.Add("Konwertuj na 'VAT'", null, (ss, ee) =>
                        {
                            JPKBase jbase = null;
                            string xml = "";
                            #region generate xml
                            try
                            {
                                Cursor = Cursors.WaitCursor;
                                // There is no row count check: an empty result throws on Rows[0],
                                // and the error is reported as a generation error.
                                System.Data.DataTable dataTable = SytaVo.SQL.JPK.pJPK_lst_dane(App.SQLConnection, null, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value);
                                string daneEnc = Encoding.UTF8.GetString((byte[])dataTable.Rows[0]["dane"]);
                                // Only the exact lowercase text encoding="utf-8" is removed before
                                // the string goes to pJpkGet_VAT_1_from_FA_1. Other spellings are
                                // left in place.
                                daneEnc = daneEnc.Replace("encoding=\"utf-8\"", "");
                                // The database builds the VAT variant 1 DataSet from the FA
                                // content.
                                System.Data.DataSet ds = SytaVo.SQL.JPK.pJpkGet_VAT_1_from_FA_1(App.SQLConnection, null, daneEnc);

                                jbase = JPKBase.Create("VAT", 1, "1-0");
                                jbase.LoadData(ds);
                                xml = jbase.Serialize();
                            }
                            catch (Exception ex)
                            {
                                Cursor = Cursors.Default;
                                App.OnError(this, "generowania JPK", ex);
                                return;
                            }
                            #endregion
                            string msg_info = "";
                            try
                            {
                                jbase.Validate(xml);
                            }
                            catch (Exception ex)
                            {
                                Cursor = Cursors.Default;
                                App.OnError(this, "walidacji JPK", ex);
                                msg_info = ex.Message;
                                Cursor = Cursors.WaitCursor;
                            }

                            SqlTransaction trans = null;
                            try
                            {
                                Cursor = Cursors.WaitCursor;
                                trans = App.SQLConnection.BeginTransaction();
                                long jpk_id = 0;
                                string msg_info2 = "";
                                short msg_errlev2 = -255;
                                var bytes = Encoding.UTF8.GetBytes(xml);

                                // The period comes from the source FA row's data_od and data_do,
                                // not from the generated header. typ is fixed at 0.
                                SytaVo.SQL.JPK.pJPK(App.SQLConnection, trans, ref jpk_id, "VAT", 0, 1, "1-0", (DateTime)dtg_lista.SelectedRows[0].Cells[dtg_lista_data_od.Index].Value, (DateTime)dtg_lista.SelectedRows[0].Cells[dtg_lista_data_do.Index].Value, bytes, czy_typ: false, (jbase.NaglowekInfo.CelZlozenia >= 1), czy_import: false, !string.IsNullOrEmpty(msg_info), msg_info, PS_Usr.Nazwa, null, ref msg_errlev2, ref msg_info2);
                                if (msg_errlev2 <= -100)
                                {
                                    trans.Rollback();
                                    Cursor = Cursors.Default;
                                    if (string.IsNullOrEmpty(msg_info2))
                                    {
                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu JPK !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        MessageBox.Show(this, msg_info2, @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    trans.Commit();
                                    Cursor = Cursors.Default;

                                    if (!string.IsNullOrEmpty(msg_info2))
                                    {
                                        MessageBox.Show(this, msg_info2, @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }

                                    dtg_lista_load(jpk_id);
                                }
                            }
                            catch (Exception ex)
                            {
                                try { trans.Rollback(); }
                                catch { }
                                Cursor = Cursors.Default;
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu JPK !\n[" + ex.Message + "]", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            Cursor = Cursors.Default;
                        });
                    }

                    if (cm.Items.Count > 0)
                        cm.Items.Add(new ToolStripSeparator());

                    // The item is enabled only with the sending permission, no czy_blad flag and
                    // an empty refnr. Once a reference number is stored, the file cannot be sent
                    // again from this menu.
                    cm.Items.Add("Wyślij", null, (ss, ee) =>
                    {
						// With Ctrl and Shift held and ReferenceNumbers.txt present in the working
						// directory, the click queries the status of each listed reference number
						// instead of sending.
						if ((Control.ModifierKeys & Keys.Control) == Keys.Control && (Control.ModifierKeys & Keys.Shift) == Keys.Shift && File.Exists("ReferenceNumbers.txt"))
						{
							Cursor = Cursors.WaitCursor;
							// The output file is rebuilt from scratch on each run.
							if (File.Exists("ReferenceNumbers_.txt"))
								File.Delete("ReferenceNumbers_.txt");
							var lines = File.ReadAllLines("ReferenceNumbers.txt");
							var refnr = "";
							foreach (var l in lines)
							{
								// Blank lines are skipped; every other line is taken as one
								// reference number.
								if (string.IsNullOrEmpty(l)) continue;
								refnr = l;
								try
								{
									// Each query builds a Bramka with true, the same argument Send
									// passes when not in real mode.
									var bramka = new pl.gov.eDokumenty.Bramka(true);
									var s = bramka.Status(refnr);
									// Writes one tab-separated line per number: reference, code,
									// timestamp and description. A failure writes the reference
									// and the error message instead, and the loop continues.
									File.AppendAllText("ReferenceNumbers_.txt", refnr + "\t" + s.Code + "\t" + s.Timestamp + "\t" + s.Description + "\r\n");
								}
								catch (Exception ex)
								{
									File.AppendAllText("ReferenceNumbers_.txt", refnr + "\t" + ex.Message + "\r\n");
								}
							}
							Cursor = Cursors.Default;
						}
						else
						{
							long jpk_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value;
							// Send takes the correction flag from the grid row. The status is
							// checked right away only when sending succeeded.
							if (Send(this, _czy_tryb_real, jpk_id, (bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_korekta.Index].Value))
							{
								// Status returns the server's code, or -1 if it fails. Any code
								// other than 200 is added to the confirmation message.
								int eStatus = Status(this, jpk_id);
								if(eStatus == 200)
								{
									MessageBox.Show(this, @"Plik JPK został wysłany", @"JPK", MessageBoxButtons.OK, MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(this, @"Plik JPK został wysłany" + Environment.NewLine + @"Status " + eStatus, @"JPK", MessageBoxButtons.OK, MessageBoxIcon.Information);
								}
							}
							// The row reloads even after a failure, since Send may already have
							// stored the signed request, the reference number or part records.
							dtg_lista_load(jpk_id);
						}
                    }).Enabled = PS_Usr.Prawo(SytaVo.SQL.User.UsrPrawa.Uprawnienie.JednolityPlikKontrolnyWysyłka) && !((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_blad.Index].Value) && string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_refnr.Index].Value.ToString());

                    // Example: status 0 with a reference number shows the item. Status 200, 300 or
                    // 401 hides it, and so does any status when there is no reference number.
                    if (!string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_refnr.Index].Value.ToString())
                        && (short)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_nr.Index].Value < 400
                        && (short)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_nr.Index].Value != 300
                        && (short)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_nr.Index].Value != 200) // nr ref i nie blad tw i nie 200ok
                    {
                        // Status stores the server's answer, then the row reloads to display it.
                        cm.Items.Add("Pobierz UPO", null, (ss, ee) =>
                        {
                            Status(this, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value);
                            dtg_lista_load((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value);
                        }).Enabled = PS_Usr.Prawo(SytaVo.SQL.User.UsrPrawa.Uprawnienie.JednolityPlikKontrolnyWysyłka);
                    }
                }

                // The menu opens at the click point inside the grid.
                cm.Show(dtg_lista, e.Location);
            }
        }
        /// <summary>
        /// Click handler for the "Generuj JPK" items; the kind travels on the item's Tag.
        /// </summary>
        private void jpk_create(object sss, EventArgs eee)
        {
            JPKRodzaj rodzaj = (JPKRodzaj)(sss as ToolStripItem).Tag;
            // An item with no Tag does nothing.
            if (rodzaj == null) return;
            using (var okresForm = new frm_jpk_okres_select(rodzaj))
            {
                // The period dialog creates the file and exposes its id. Only OK reloads that row.
                if (okresForm.ShowDialog() == DialogResult.OK)
                {
                    dtg_lista_load(okresForm.Jpk_id);
                }
            }
        }
        /// <summary>
        /// Entering the main grid makes it the toolbar target and refreshes the toolbar items.
        /// </summary>
        private void dtg_lista_Enter(object sender, EventArgs e)
        {
            _current_dtg = dtg_lista;
            OnTopMenuItemsChanged();
        }
        /// <summary>
        /// The czy_tryb_real image column shows the "test" image only for rows that were sent
        /// (data_out holds a DateTime) without real mode. All other rows get the empty image.
        /// </summary>
        private void dtg_lista_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_lista_czy_tryb_real.Index)
            {
                // Example: czy_tryb_real false with a send date shows "test". A true flag, or a
                // row never sent, shows nothing.
                if (!(e.Value is bool && (bool)e.Value) && dtg_lista[dtg_lista_data_out.Index, e.RowIndex].Value is DateTime)
                    e.Value = Resources.test;
                else
                    e.Value = Resources.Empty;
                // FormattingApplied tells the grid the bool has already been replaced by an image,
                // so the grid does not try to convert the value itself.
                e.FormattingApplied = true;
            }
        }
        /// <summary>
        /// Row painting is delegated to the shared VisualSettings routine.
        /// </summary>
        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        #endregion

        #region Podgląd

        /// <summary>
        /// Tab name to reselect after the preview is rebuilt following a save. Set in
        /// dtg_szczegoly_add_dell and read by backgroundWorker2_RunWorkerCompleted.
        /// </summary>
        private string _podglad_selected_tab = "";
        /// <summary>
        /// Id of the file last loaded into the preview. It is written at the end of DoWork on the
        /// worker thread, even when loading was cancelled or failed. Setting it to 0 forces the
        /// next podglad_load to rebuild.
        /// </summary>
        private long _jpk_id_podglad;

        /// <summary>
        /// Starts a preview build only when the requested id differs from _jpk_id_podglad.
        /// </summary>
        private void podglad_load(long jpk_id)
        {
            if (jpk_id != _jpk_id_podglad)
            {
                // A running build is cancelled and awaited first. DoEvents is needed while
                // waiting, because DoWork calls Invoke, which blocks until the UI thread processes
                // it; a plain Sleep loop would never let that happen.
                if (backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.CancelAsync();
                    while (backgroundWorker1.IsBusy)
                    {
                        Thread.Sleep(200);
                        Application.DoEvents();
                    }
                }
                // Id 0 can cancel a running build but starts none, so Panel2 keeps whatever it
                // last showed.
                if (jpk_id > 0)
                {
                    backgroundWorker1.RunWorkerAsync(jpk_id);
                }
            }
        }
        /// <summary>
        /// Builds the preview from the file's XML: one read-only grid per DataSet table, each on
        /// its own tab, added to Panel2 on the UI thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            long jpk_id = (long)e.Argument;
            System.Data.DataTable dt = null;
            // Clearing the panel, suspending its layout and reading the database all run on the UI
            // thread through Invoke. The worker waits for them to finish before continuing.
            Invoke((MethodInvoker)(() =>
            {
                Cursor = Cursors.WaitCursor;
                splitContainer1.Panel2.SuspendLayout();
                splitContainer1.Panel2.Controls.Clear();

                if (jpk_id != 0)
                    dt = SytaVo.SQL.JPK.pJPK_lst_dane(App.SQLConnection, null, jpk_id);
            }));

            if (jpk_id != 0 && dt != null)
            {
                try
                {
                    DataSet dset = new DataSet();

                    // With no rows the DataSet stays empty and no tabs are built, so the panel is
                    // left cleared.
                    if (dt.Rows.Count > 0)
                    {
                        using (var stream = new MemoryStream((byte[])dt.Rows[0]["dane"]))
                        {
                            // ReadXml infers one table per repeating element and adds relation
                            // columns linking nested tables.
                            dset.ReadXml(stream);
                        }
                    }

                    if (dset.Tables.Count > 0)
                    {
                        // Cancellation is checked before building and between tables. A cancelled
                        // build is never added to the panel.
                        if (!backgroundWorker1.CancellationPending)
                        {
                            var tc = new TabControl();
                            tc.Dock = DockStyle.Fill;
                            tc.ItemSize = new Size(tc.ItemSize.Width, 25);

                            foreach (DataTable table in dset.Tables)
                            {
                                if (backgroundWorker1.CancellationPending) break;

                                // A "Podmiot1" table that has child relations gets no tab of its
                                // own.
                                if (!(table.TableName == "Podmiot1" && table.ChildRelations.Count > 0))
                                {
                                    TabPage tp = new TabPage(table.TableName);
                                    // Each grid is read-only and auto-sized, and it is hooked to
                                    // dtg_Enter and dtg_MouseClick so it can become _current_dtg
                                    // and enable row editing.
                                    DataGridView dtg = new DataGridView();
                                    dtg.AllowUserToAddRows = false;
                                    dtg.AllowUserToDeleteRows = false;
                                    dtg.RowHeadersVisible = false;
                                    dtg.AllowUserToResizeRows = false;
                                    dtg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                                    dtg.ReadOnly = true;
                                    dtg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                                    dtg.Dock = DockStyle.Fill;
                                    dtg.Enter += dtg_Enter;
                                    dtg.MouseClick += dtg_MouseClick;
                                    tp.Controls.Add(dtg);
                                    // Binding through a BindingSource allows the filter below to
                                    // narrow what the grid shows.
                                    var bs = new BindingSource(table, null);
                                    dtg.DataSource = bs;
                                    tc.TabPages.Add(tp);
                                    if (table.TableName == "Naglowek")
                                    {
                                        // A Naglowek table with exactly two rows and a one-column
                                        // primary key is filtered to its first row. For example,
                                        // key column K whose first value is 0 gives the filter
                                        // "K=0".
                                        if (table.Rows.Count == 2 && table.PrimaryKey.Length == 1)
                                        {
                                            bs.Filter = table.PrimaryKey[0].ColumnName + "=" + table.Rows[0][table.PrimaryKey[0].ColumnName];
                                            // WariantFormularzaDekl is hidden as the grid
                                            // generates its columns.
                                            dtg.ColumnAdded += (ss, ee) =>
                                                {
                                                    foreach (DataGridViewColumn col in (ss as DataGridView).Columns)
                                                    {
                                                        if (col.DataPropertyName == "WariantFormularzaDekl" && col.Visible)
                                                        {
                                                            col.Visible = false;
                                                        }
                                                    }
                                                };
                                        }
                                    }
                                }
                            }

                            // The finished control is added on the UI thread with BeginInvoke,
                            // which does not wait for it.
                            BeginInvoke((MethodInvoker)(() =>
                            {
                                Cursor = Cursors.Default;
                                splitContainer1.Panel2.Controls.Add(tc);
                            }));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported on the UI thread.
                    BeginInvoke((MethodInvoker)(() =>
                   {
                       Cursor = Cursors.Default;
                       App.OnError(this, "generowania podglądu JPK", ex);
                   }));
                }
            }
            // Panel2 layout is resumed on every path, balancing the SuspendLayout done through
            // Invoke.
            BeginInvoke((MethodInvoker)(() =>
            {
                splitContainer1.Panel2.ResumeLayout();
            }));
            // Stored even after cancel or error, so selecting the same id again does not retry
            // until the id changes or is reset to 0.
            _jpk_id_podglad = jpk_id;
        }
        /// <summary>
        /// A preview grid that gains focus becomes the toolbar target.
        /// </summary>
        private void dtg_Enter(object sender, EventArgs e)
        {
            _current_dtg = sender as DataGridView;
            OnTopMenuItemsChanged();
        }
        /// <summary>
        /// Same selection handling as the main grid, but the menu holds only the base items from
        /// PrepareContextMenu.
        /// </summary>
        private void dtg_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView dtg = sender as DataGridView;
            dtg.Select();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                var hitTestInfo = dtg.HitTest(e.X, e.Y);
                if (hitTestInfo.RowIndex >= 0)
                {
                    if (!dtg.Rows[hitTestInfo.RowIndex].Selected)
                        dtg.ClearSelection();

                    dtg.Rows[hitTestInfo.RowIndex].Selected = true;
                }
                else
                {
                    dtg.ClearSelection();
                }

                var cm = PrepareContextMenu();

                cm.Show(dtg, e.Location);
            }
        }
        /// <summary>
        /// Left empty. dtg_szczegoly_add_dell attaches backgroundWorker2_RunWorkerCompleted for tab
        /// reselection.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        #endregion

        #region Edycja elementu
        /// <summary>
        /// Applies an add, edit or delete to one preview DataRow, then rebuilds the whole file from
        /// the preview DataSet, recalculates, validates and saves it under the same id.
        /// </summary>
        private void dtg_szczegoly_add_dell(DataRow row, bool czy_add, bool czy_dell)
        {
            // Does nothing unless exactly one file is selected in dtg_lista.
            if (dtg_lista.SelectedRows.Count == 1)
            {
                DataTable tb = row.Table;
                // The original position is kept so a new row is inserted there, before the
                // selected row. For example, index 3 puts the new row at 3 and moves the old row
                // to 4.
                int idx = tb.Rows.IndexOf(row);
                long jpk_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_jpk_id.Index].Value;
                // All file attributes are read before any dialog opens, so later selection changes
                // do not change where the save goes.
                short typ = (short)dtg_lista.SelectedRows[0].Cells[dtg_lista_typ.Index].Value;
                bool czy_korekta = (bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_korekta.Index].Value;
                string rodzaj = dtg_lista.SelectedRows[0].Cells[dtg_lista_rodzaj.Index].Value.ToString();
                short wersja = (short)dtg_lista.SelectedRows[0].Cells[dtg_lista_wersja.Index].Value;
                string wersjaSchemy = dtg_lista.SelectedRows[0].Cells[dtg_lista_wersja_schemy.Index].Value.ToString();
                DateTime _data_od = (DateTime)dtg_lista.SelectedRows[0].Cells[dtg_lista_data_od.Index].Value;
                DateTime _data_do = (DateTime)dtg_lista.SelectedRows[0].Cells[dtg_lista_data_do.Index].Value;
                if (czy_dell)
                {
                    // Deletion happens immediately, with no confirmation and no dialog.
                    tb.Rows.Remove(row);
                }
                else
                {
                   if (czy_add)
                   {
                       DataRow newrow = tb.NewRow();
                       foreach (DataColumn col in tb.Columns)
                       {
                           // Only Hidden-mapped columns are copied. In a DataSet inferred by
                           // ReadXml these are the relation keys, so the new row stays under the
                           // same parent element; the visible fields start empty.
                           if (col.ColumnMapping == MappingType.Hidden)
                           {
                               newrow[col] = row[col];
                           }
                       }
                       row = newrow;
                   } 
                    using (var szczform = new frm_jpk_dane_edit(rodzaj, wersja, wersjaSchemy, row))
                    {
                        szczform.Owner = this;
                        // Only OK continues. Cancel returns before anything is saved.
                        if (szczform.ShowDialog() == DialogResult.OK)
                        {

                        }
                        else
                            return;
                    }
                }
                JPKBase jpk = null;
                string xml = null;
                try
                {
                    DataSet ds = tb.DataSet;
                    // AcceptChanges commits the removal or edit in the DataSet before it is
                    // serialized.
                    ds.AcceptChanges();
                    if (czy_add)
                    {
                        // The new row, detached until now, enters the table only after the dialog
                        // has accepted it.
                        tb.Rows.InsertAt(row, idx);
                        ds.AcceptChanges();
                    }

                    Cursor = Cursors.WaitCursor;
                    jpk = JPKBase.Create(rodzaj, wersja, wersjaSchemy);
                    using (var ms = new MemoryStream())
                    {
                        // The DataSet is written out as XML and read back into the typed JPK
                        // object.
                        ds.WriteXml(ms);
                        jpk = jpk.DeSerialize(ms.ToArray());
                    }
                    // RecalculateSummary updates the file's summary values after the row change
                    // and before serialization.
                    jpk.RecalculateSummary();
                    xml = jpk.Serialize();
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    App.OnError(this, "generowania JPK", ex);
                    return;
                }

                string msg_info = "";
                try
                {
                    IDocXmlValidationObject validationObject;
                    // Objects implementing IDocXmlValidationObject get a detailed validation, and
                    // its findings are listed in a dialog. Other objects use Validate, which
                    // throws on failure.
                    if ((validationObject = jpk as IDocXmlValidationObject) != null)
                    {
                        List<DocXmlValidator.ValidatingResultItem> wyniki = new DocXmlValidator(validationObject).Validate(xml, false);
                        if (wyniki.Count > 0)
                        {
                            var tabela = new frm_dok_close_info.DokCloseInfoTable();
                            foreach (DocXmlValidator.ValidatingResultItem item in wyniki)
                            {
                                tabela.AddDokCloseInfoTableRow(0, true, item.Identifier, item.Info);
                                // Findings are concatenated without a separator, so "A: x" and "B:
                                // y" become "A: xB: y". Any finding marks the saved file as
                                // erroneous.
                                msg_info = msg_info + item.Identifier + ": " + item.Info;
                            }
                            // The dialog only informs; the save goes ahead either way.
                            frm_dok_close_info.Show(this, "Walidacja JPK", tabela, "", 150, "Obiekt", 500, null, null);
                        }
                    }
                    else
                    {
                        jpk.Validate(xml);
                    }
                }
                catch (Exception ex)
                {
                    App.OnError(this, "walidacji JPK", ex);
                    msg_info = ex.Message;
                }

                SqlTransaction trans = null;
                try
                {
                    trans = App.SQLConnection.BeginTransaction();
                    // Starts from the current id, unlike the create paths, which pass 0.
                    long jpk_id2 = jpk_id;
                    string msg_info2 = "";
                    short msg_errlev2 = -255;
                    var bytes = Encoding.UTF8.GetBytes(xml);
                    // The period and the correction flag come from the list row, not from the
                    // rebuilt header.
                    SytaVo.SQL.JPK.pJPK(App.SQLConnection, trans, ref jpk_id2, rodzaj, typ, wersja, wersjaSchemy, _data_od, _data_do, bytes, czy_typ: false, czy_korekta, czy_import: false, !string.IsNullOrEmpty(msg_info), msg_info, PS_Usr.Nazwa, null, ref msg_errlev2, ref msg_info2);

                    if (msg_errlev2 <= -100)
                    {
                        trans.Rollback();
                        Cursor = Cursors.Default;
                        if (string.IsNullOrEmpty(msg_info2))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu JPK !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, msg_info2, @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        trans.Commit();
                        Cursor = Cursors.Default;
                        if (!string.IsNullOrEmpty(msg_info2))
                        {
                            MessageBox.Show(this, msg_info2, @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Resetting to 0 makes the reload rebuild the preview although the id is
                        // unchanged. The table name records which tab to reopen.
                        _jpk_id_podglad = 0;
                        _podglad_selected_tab = tb.TableName;
                        // Removing before adding keeps a single subscription across repeated
                        // saves.
                        backgroundWorker1.RunWorkerCompleted -= backgroundWorker2_RunWorkerCompleted;
                        backgroundWorker1.RunWorkerCompleted += backgroundWorker2_RunWorkerCompleted;
                        // Reloading the row raises SelectionChanged, which calls podglad_load and
                        // starts the worker whose completion reselects the tab.
                        dtg_lista_load(jpk_id);
                    }
                }
                catch (Exception ex)
                {
                    try { trans.Rollback(); }
                    catch { }
                    Cursor = Cursors.Default;
                    App.OnError(this, "zapisu JPK", ex);
                }
            }
        }

        /// <summary>
        /// After a rebuild, selects the tab whose caption equals the saved table name. With no
        /// match, the TabControl keeps its default first tab.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs only when the panel holds a TabControl; otherwise it does nothing.
            if (splitContainer1.Panel2.Controls.Count > 0 && splitContainer1.Panel2.Controls[0] is TabControl)
            {
                var tc = splitContainer1.Panel2.Controls[0] as TabControl;
                foreach (TabPage tp in tc.TabPages)
                {
                    if (_podglad_selected_tab.Equals(tp.Text))
                    {
                        tc.SelectedTab = tp;
                        break;
                    }
                }
            }
        }
        #endregion

        #region Wyślij
        /// <summary>
        /// Uploads one stored file in stages: read the header, choose a certificate, zip, encrypt
        /// and split, save and send a signed init request, upload the parts, finish the upload.
        /// Returns true only after FinishUpload succeeds; every failure is reported here and
        /// returns false.
        /// </summary>
        public static bool Send(Form okno, bool czy_tryb_real, long jpk_id, bool czy_korekta)
        {
            JPKNaglowekInfo nag = null;
            byte[] data = null;
            byte[][] files = null;
            InitUploadResponse iur = null;
            SqlTransaction trans = null;
            string msg_info = "";
            short msg_errlev = -255;
            // etap names the current stage and is appended to error messages.
            string etap = "";
            Bramka br = null;

            DataRow row;
            try
            {
                // The Bramka flag is the negation of real mode.
                br = new Bramka(!czy_tryb_real);
                okno.Cursor = Cursors.WaitCursor;
                // Rows[0] throws when the file is missing, and this catch reports it.
                row = SytaVo.SQL.JPK.pJPK_lst_dane(App.SQLConnection, null, jpk_id).Rows[0];
                JPKBase jpk = JPKBase.Create(row["rodzaj"].ToString(), (short)row["wersja"], row["wersja_schemy"].ToString());
                data = (byte[])row["dane"];
                // Only the header is needed from the file: form code, schema version and system
                // code.
                nag = jpk.DeSerialize(data).NaglowekInfo;
            }
            catch (Exception ex)
            {
                okno.Cursor = Cursors.Default;
                App.OnError(okno, "pobierania danych", ex);
                return false;
            }

            try
            {
                etap = "Pobieranie ceryfikatu";
                // The certificate picker preselects PS_Usr.Podpis. Cancelling returns false
                // without a message.
                X509Certificate2 cert = AppUtils.ShowSelectSignetureCertForm(App.OknoGlowne, "sBiznes", "Wybierz certyfikat do podpisu JPK " + nag.KodFormularza.kodSystemowy, PS_Usr.Podpis);
                if (cert == null)
                {
                    okno.Cursor = Cursors.Default;
                    return false;
                }
                else
                {
                    // The chosen thumbprint is remembered for the next signature.
                    PS_Usr.Podpis = cert.Thumbprint;
                }
                etap = "Przygotowywanie danych";
                // The file is named after the form code, e.g. "JPK_VAT.xml", and the same name is
                // reported in the request.
                string fname = nag.KodFormularza.Value + ".xml";
                byte[] db = new byte[0];

                #region read xml

                files = null;

                // The plain XML is also written to the working directory under that name.
                File.WriteAllBytes(fname, data);

                #endregion

                #region zip xml
                // The zip holds one Deflate entry containing the XML, using Zip64 only when the
                // sizes require it. The zip is complete only once ZipOutputStream is disposed,
                // which is why ToArray comes after the inner using.
                using (var stream = new MemoryStream())
                {
                    using (var zip = new Ionic.Zip.ZipOutputStream(stream))
                    {
                        zip.CompressionMethod = CompressionMethod.Deflate;
                        zip.EnableZip64 = Zip64Option.AsNecessary;
                        zip.PutNextEntry(fname);
                        zip.Write(data, 0, data.Length);
                    }
                    db = stream.ToArray();
                }
                // A copy of the zip is written next to the XML.
                File.WriteAllBytes(fname + ".zip", db);

                #endregion

                #region encrypt file

                var ir = new InitUploadRequest();
                byte[] key;
                // RijndaelManaged defaults to a 128-bit block and a 256-bit key. GenerateIV and
                // GenerateKey draw new random values for each send, and those values are used for
                // every part.
                using (var rd = new RijndaelManaged())
                {
                    rd.Padding = PaddingMode.PKCS7;
                    rd.Mode = CipherMode.CBC;
                    rd.GenerateIV();
                    rd.GenerateKey();
                    key = rd.Key;

                    // The file's correction flag (column "K.") marks the document as a correction
                    // (KOREKTA); otherwise it is an original.
                    ir.DocumentType = czy_korekta ? InitUploadRequest.InitUploadTypeDocumentType.KOREKTA : InitUploadRequest.InitUploadTypeDocumentType.ORYGINAL;

                    ir.EncryptionKey = new InitUploadRequest.InitUploadTypeEncryptionKey();
                    // The AES key is encrypted with the object returned by br.GetMFCert and sent
                    // base64-encoded.
                    ir.EncryptionKey.Value = Convert.ToBase64String(br.GetMFCert().Encrypt(key, false));

                    ir.DocumentList = new InitUploadRequest.ArrayOfDocumentType();
                    ir.DocumentList.Document = new InitUploadRequest.ArrayOfDocumentTypeDocument();
                    ir.DocumentList.Document.FormCode = new InitUploadRequest.DocumentTypeFormCode();
                    // The form code fields come from the file's own header, so the request
                    // describes the declaration actually being sent.
                    ir.DocumentList.Document.FormCode.schemaVersion = nag.KodFormularza.wersjaSchemy;
                    ir.DocumentList.Document.FormCode.systemCode = nag.KodFormularza.kodSystemowy;
                    ir.DocumentList.Document.FormCode.Value = nag.KodFormularza.Value.ToString();
                    ir.DocumentList.Document.FileName = fname;
                    // Length and SHA-256 hash describe the uncompressed XML, not the zip or the
                    // encrypted parts.
                    ir.DocumentList.Document.ContentLength = data.LongLength;
                    ir.DocumentList.Document.HashValue = new InitUploadRequest.HashValueSHAType();
                    ir.DocumentList.Document.HashValue.Value = Convert.ToBase64String(SHA256.Create().ComputeHash(data));

                    ir.DocumentList.Document.FileSignatureList = new InitUploadRequest.DocumentTypeFileSignatureList();
                    ir.DocumentList.Document.FileSignatureList.Packaging = new InitUploadRequest.ArrayOfFileSignatureTypePackaging();
                    // Packaging is declared as split zip, and encryption as AES with the IV in
                    // base64.
                    ir.DocumentList.Document.FileSignatureList.Packaging.Item = new InitUploadRequest.ArrayOfFileSignatureTypePackagingSplitZip();

                    ir.DocumentList.Document.FileSignatureList.Encryption = new InitUploadRequest.ArrayOfFileSignatureTypeEncryption();
                    ir.DocumentList.Document.FileSignatureList.Encryption.Item = new InitUploadRequest.ArrayOfFileSignatureTypeEncryptionAES();
                    ir.DocumentList.Document.FileSignatureList.Encryption.Item.IV = new InitUploadRequest.ArrayOfFileSignatureTypeEncryptionAESIV();
                    ir.DocumentList.Document.FileSignatureList.Encryption.Item.IV.Value = Convert.ToBase64String(rd.IV);

                    // The part count is the zip length divided by br.MaxFileLenght, plus one. With
                    // a limit of 100 bytes, a 250-byte zip gives 3 parts of 100, 100 and 50 bytes.
                    files = new byte[(db.Length / br.MaxFileLenght) + 1][];
                    var filesE = new byte[files.Length][];

                    ir.DocumentList.Document.FileSignatureList.filesNumber = files.Length;
                    ir.DocumentList.Document.FileSignatureList.FileSignature = new InitUploadRequest.FileSignatureType[files.Length];
                    for (int i = 0; i < files.Length; i++)
                    {
                        // Each part is the slice of the zip that starts at i times the limit.
                        files[i] = new byte[Math.Min(br.MaxFileLenght, db.Length - i * br.MaxFileLenght)];
                        Array.Copy(db, i * br.MaxFileLenght, files[i], 0, files[i].Length);

                        // Every part is encrypted separately, with the same key and IV.
                        filesE[i] = br.EncryptAes(files[i], key, rd.IV);
                        // Each encrypted part is written to the same file name, so afterwards that
                        // file holds the last part.
                        File.WriteAllBytes(fname + ".zip.aes", filesE[i]);

                        ir.DocumentList.Document.FileSignatureList.FileSignature[i] = new InitUploadRequest.FileSignatureType();
                        ir.DocumentList.Document.FileSignatureList.FileSignature[i].OrdinalNumber = (i + 1);
                        // ContentLength is taken from the unencrypted slice, because files[i] is
                        // replaced only at the end of this iteration.
                        ir.DocumentList.Document.FileSignatureList.FileSignature[i].ContentLength = files[i].Length;
                        // Names follow the document name. A single part is "JPK_VAT.xml.zip";
                        // several parts are numbered ".001", ".002" and so on.
                        ir.DocumentList.Document.FileSignatureList.FileSignature[i].FileName = ir.DocumentList.Document.FileName + ".zip" + (files.Length > 1 ? "." + (i + 1).ToString().PadLeft(3, '0') : "");

                        ir.DocumentList.Document.FileSignatureList.FileSignature[i].HashValue = new InitUploadRequest.HashValueMD5Type();
                        // The MD5 hash covers the encrypted bytes, which are the bytes actually
                        // uploaded.
                        ir.DocumentList.Document.FileSignatureList.FileSignature[i].HashValue.Value = Convert.ToBase64String(new MD5CryptoServiceProvider().ComputeHash(filesE[i]));

                        // From here on, files holds the encrypted parts used by the upload loop.
                        files[i] = filesE[i];
                    }
                }
                #endregion
                #region Validate & Signed
                // serializacja, walidacja, podpisanie XML
                string xml = null;
                // The request is serialized to text, checked by Validate, signed as XAdES-BES with
                // the chosen certificate, and replaced by the signed document.
                XmlSerializer xSer = new XmlSerializer(typeof(InitUploadRequest));
                using (var stream = new MemoryStream())
                {
                    xSer.Serialize(stream, ir);
                    stream.Seek(0, SeekOrigin.Begin);
                    using (var sr = new StreamReader(stream))
                    {
                        xml = sr.ReadToEnd();
                    }
                }
                ir.Validate(xml);

                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.LoadXml(xml);
                XadesBES x = new XadesBES(xmlDoc);
                x.SigningCertificate = cert;
                x.ComputeSignature();
                xml = x.GetSignedDocument().OuterXml;
                // At debug level 5 or higher the signed request is also written to a file; write
                // errors are ignored.
                if ((int)App.DebugMode >= 5)
                {
                    try
                    {
                        File.WriteAllText("JPK_init_upload.xml", xml);
                    }
                    catch { }
                }
                #endregion
                #region save to dokj
                // pJPK_out records the mode, AES key, certificate description, user and signed
                // request before anything is sent, so the attempt is stored even if the server
                // call fails.
                trans = App.SQLConnection.BeginTransaction();
                SytaVo.SQL.JPK.pJPK_out(App.SQLConnection, trans, jpk_id, czy_tryb_real, key, cert.Issuer + " " + cert.NotBefore + " - " + cert.NotAfter, PS_Usr.Nazwa, xml, ref msg_errlev, ref msg_info);
                if (msg_errlev <= -100)
                {
                    trans.Rollback();
                    if (string.IsNullOrEmpty(msg_info))
                    {
                        MessageBox.Show(okno, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(okno, msg_info, @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
                else
                {
                    trans.Commit();

                    if (!string.IsNullOrEmpty(msg_info))
                    {
                        MessageBox.Show(okno, msg_info, @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                #endregion
                #region get & save refnr
                etap = "InitUploadSigned";
                // The signed request goes to the server, which returns the reference number and
                // the upload targets.
                iur = br.InitUploadSigned(xml); // wyslanie danych na serwer
                trans = App.SQLConnection.BeginTransaction();
                // The reference number is saved at once, in its own transaction. Once the list
                // reloads, the row's refnr disables "Wyślij" and can enable "Pobierz UPO".
                SytaVo.SQL.JPK.pJPK_refnr(App.SQLConnection, trans, jpk_id, iur.ReferenceNumber, ref msg_errlev, ref msg_info);
                if (msg_errlev <= -100)
                {
                    trans.Rollback();
                    if (string.IsNullOrEmpty(msg_info))
                    {
                        MessageBox.Show(okno, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(okno, msg_info, @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
                else
                {
                    trans.Commit();

                    if (!string.IsNullOrEmpty(msg_info))
                    {
                        MessageBox.Show(okno, msg_info, @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // trans may be null or already finished; the empty catch absorbs that case.
                try { trans.Rollback(); } catch { }

                okno.Cursor = Cursors.Default;

                // A 503 (ServiceUnavailable) response with a body shows that body as HTML in a
                // dialog. Every other failure goes to App.OnError with the stage name.
                if (br != null && br.LastResponseStatusCode == HttpStatusCode.ServiceUnavailable && !string.IsNullOrEmpty(br.LastResponse))
                {
                    App.Debug("Błąd komunikacji z serwerem MF", ex, DebugLevel.Debug);
                    using (var frm = new frm_przegladarka())
                    {
                        frm.HightFactor = 0;
                        frm.Size = new Size(600, 300);
                        frm.Text = "Błąd komunikacji z serwerem MF";
                        frm.WebBrowser.DocumentText = br.LastResponse;
                        frm.WebBrowser.AllowNavigation = false;
                        frm.ShowDialog(App.OknoGlowne);
                    }
                }
                else
                    App.OnError(okno, "wysyłania JPK - " + etap, ex);
                return false;
            }

            #region sent all parts of file
            // Each part is recorded in the database, uploaded, and then recorded again with the
            // response.
            etap = "PutBlob";

            int part = 0;
            while (part < iur.RequestToUploadFileList.Length)
            {
                // jpk_id2 is reset to 0 on each attempt. The first pJPKOUT call returns an id, and
                // the second call reuses it.
                long jpk_id2 = 0;
                string HttpResponse = "";
                Exception ex = null;
                try
                {
                    trans = App.SQLConnection.BeginTransaction();
                    // The first pJPKOUT call stores the file name, URL and encrypted bytes with an
                    // empty response, before the upload.
                    SytaVo.SQL.JPK.pJPKOUT(App.SQLConnection, trans, ref jpk_id2, jpk_id, iur.RequestToUploadFileList[part].FileName, iur.RequestToUploadFileList[part].Url, files[part], "", ref msg_errlev, ref msg_info);

                    if (msg_errlev <= -100)
                    {
                        trans.Rollback();
                        if (string.IsNullOrEmpty(msg_info))
                        {
                            MessageBox.Show(okno, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(okno, msg_info, @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return false;
                    }
                    else
                    {
                        trans.Commit();

                        if (!string.IsNullOrEmpty(msg_info))
                        {
                            MessageBox.Show(okno, msg_info, @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    // PutBlob sends the encrypted part to the URL, using the server's timeout and
                    // header list.
                    HttpResponse = br.PutBlob(files[part], iur.RequestToUploadFileList[part].Url, iur.TimeoutInSec, iur.RequestToUploadFileList[part].HeaderList);
                }
                catch (Exception ex2)
                {
                    try { trans.Rollback(); } catch { }

                    okno.Cursor = Cursors.Default;
                    string err_msg = "Wystąpił błąd podczas wysyłania JPK - " + etap;
                    App.Debug(err_msg, ex2, DebugLevel.Error);
                    ex = ex2;
                    // On failure the user may retry. Yes repeats the same part from the first
                    // pJPKOUT call; No records the error and stops.
                    if (MessageBox.Show(okno, err_msg + " !" + Environment.NewLine + "[" + ex2.Message + "]" + Environment.NewLine + Environment.NewLine + "Czy spróbowac jeszcze raz ?", okno.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        continue;
                    }
                }

                trans = App.SQLConnection.BeginTransaction();
                // The second call passes the id from the first and stores either the HTTP response
                // or the error message.
                SytaVo.SQL.JPK.pJPKOUT(App.SQLConnection, trans, ref jpk_id2, jpk_id, iur.RequestToUploadFileList[part].FileName, iur.RequestToUploadFileList[part].Url, files[part], ex != null ? ex.Message : HttpResponse, ref msg_errlev, ref msg_info);
                if (msg_errlev <= -100)
                {
                    trans.Rollback();
                    if (string.IsNullOrEmpty(msg_info))
                    {
                        MessageBox.Show(okno, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(okno, msg_info, @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
                else
                {
                    trans.Commit();

                    if (!string.IsNullOrEmpty(msg_info))
                    {
                        MessageBox.Show(okno, msg_info, @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                // A declined retry returns false after the error has been recorded.
                if (ex != null)
                {
                    return false;
                }
                // Only a completed part advances the loop.
                part++;
            }
            #endregion
            try
            {
                etap = "FinishUpload";
                FinishUploadRequest fuReq = new FinishUploadRequest();
                fuReq.ReferenceNumber = iur.ReferenceNumber;
                // Blob names are listed in upload order, one per part.
                fuReq.AzureBlobNameList = new string[iur.RequestToUploadFileList.Length];

                for (int j = 0; j < fuReq.AzureBlobNameList.Length; j++)
                {
                    fuReq.AzureBlobNameList[j] = iur.RequestToUploadFileList[j].BlobName;
                }
                // Returns true right after FinishUpload. The resulting status is fetched
                // separately by Status.
                br.FinishUpload(fuReq);
                okno.Cursor = Cursors.Default;
                return true;
            }
            catch (Exception ex)
            {
                try { trans.Rollback(); } catch { }

                okno.Cursor = Cursors.Default;
                App.OnError(okno, "wysyłania JPK - " + etap, ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Asks the server for a sent file's status, stores the code, description, UPO and UPO
        /// signing time through pJPK_status, and returns the code, or -1 after any failure.
        /// </summary>
        public static int Status(Form okno, long jpk_id)
        {
            string refnr = "";
            bool czy_tryb_real;

            try
            {
                okno.Cursor = Cursors.WaitCursor;
                DataRow row = SytaVo.SQL.JPK.pJPK_lst_dane(App.SQLConnection, null, jpk_id).Rows[0];
                // The reference number and mode are read from the database, not from the grid.
                refnr = row["refnr"].ToString();
                czy_tryb_real = (bool)row["czy_tryb_real"];
            }
            catch (Exception ex)
            {
                okno.Cursor = Cursors.Default;
                App.OnError(okno, "pobierania danych", ex);
                return -1;
            }

            StatusResponse status = null;

            pl.gov.UPO upo = null;

            pl.gov.eDokumenty.Bramka bramka = null;
            try
            {
                // Uses the same rule as Send: Bramka receives the negation of the stored real-mode
                // flag.
                bramka = new Bramka(!czy_tryb_real);

                status = bramka.Status(refnr);
            }
            catch (Exception ex)
            {
                okno.Cursor = Cursors.Default;

                // Same 503-with-body display as in Send.
                if (bramka != null && bramka.LastResponseStatusCode == HttpStatusCode.ServiceUnavailable && !string.IsNullOrEmpty(bramka.LastResponse))
                {
                    App.Debug("Błąd komunikacji z serwerem MF", ex, DebugLevel.Debug);
                    using (var frm = new frm_przegladarka())
                    {
                        frm.HightFactor = 0;
                        frm.Size = new Size(600, 300);
                        frm.Text = "Błąd komunikacji z serwerem MF";
                        frm.WebBrowser.DocumentText = bramka.LastResponse;
                        frm.WebBrowser.AllowNavigation = false;
                        frm.ShowDialog(App.OknoGlowne);
                    }
                }
                else
                    App.OnError(okno, "komunikacji z serwerem MF", ex);
                return -1;
            }

            // A UPO is parsed only when the response contains one. A parse failure returns -1 and
            // stores nothing.
            if (!string.IsNullOrEmpty(status.Upo))
            {
                try
                {
                    upo = pl.gov.UPO.Parse(status.Upo);
                }
                catch (Exception ex)
                {
                    okno.Cursor = Cursors.Default;
                    App.OnError(okno, "dekodowania UPO", ex);
                    return -1;
                }
            }

            SqlTransaction trans = null;
            try
            {
                trans = App.SQLConnection.BeginTransaction();
                string msg_info = "";
                short msg_errlev = -255;
                // The code is stored as a short. The UPO signing time is passed only when a UPO
                // was parsed; otherwise null.
                SytaVo.SQL.JPK.pJPK_status(App.SQLConnection, trans, jpk_id, (short)status.Code, status.Description, status.Upo, upo != null ? (DateTime?)upo.Czas_podpisu : null, ref msg_errlev, ref msg_info);
                if (msg_errlev <= -100)
                {
                    trans.Rollback();
                    if (string.IsNullOrEmpty(msg_info))
                    {
                        MessageBox.Show(okno, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(okno, msg_info, @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return -1;
                }
                else
                {
                    trans.Commit();

                    if (!string.IsNullOrEmpty(msg_info))
                    {
                        MessageBox.Show(okno, msg_info, @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                okno.Cursor = Cursors.Default;
                // Returns the raw server code, which the "Wyślij" handler compares with 200.
                return status.Code;
            }
            catch (Exception ex)
            {
                try { trans.Rollback(); }
                catch { }
                okno.Cursor = Cursors.Default;
                App.OnError(okno, "zapisu danych", ex);
                return  -1;
            }
 
        }

        /// <summary>
        /// Disposes the designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the list grid, with many hidden data columns read by code (id, status,
        /// versions, flags); the status labels; the filter panel; the split container whose lower
        /// panel hosts the preview; and the cancellable backgroundWorker1.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dtg_lista = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbl_status = new System.Windows.Forms.Label();
            this.lbl_data_upo = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_nrref = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtg_lista_filtr = new SytaVo.Controls.GridFiltrPanel();
            this.lbl_tryb = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.dtg_lista_jpk_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_italic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_bold = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_blad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kolor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_upo_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_usr_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_usr_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_wersja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_wersja_schemy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_wersja_vat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_import = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_czy_jpk_nad = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_refnr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_status_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_rodzaj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_typ = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_czy_korekta = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_wersja_i_schema = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_od = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_do = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_status_nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_tryb_real = new System.Windows.Forms.DataGridViewImageColumn();
            this.dtg_lista_out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowUserToAddRows = false;
            this.dtg_lista.AllowUserToDeleteRows = false;
            this.dtg_lista.AllowUserToResizeColumns = false;
            this.dtg_lista.AllowUserToResizeRows = false;
            this.dtg_lista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_lista.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_lista.ColumnHeadersHeight = 35;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_jpk_id,
            this.dtg_lista_czy_italic,
            this.dtg_lista_czy_bold,
            this.dtg_lista_czy_blad,
            this.dtg_lista_kolor,
            this.dtg_lista_upo_data,
            this.dtg_lista_data_ins,
            this.dtg_lista_usr_ins,
            this.dtg_lista_data_out,
            this.dtg_lista_usr_out,
            this.dtg_lista_wersja,
            this.dtg_lista_wersja_schemy,
            this.dtg_lista_wersja_vat,
            this.dtg_lista_czy_import,
            this.dtg_lista_czy_jpk_nad,
            this.dtg_lista_refnr,
            this.dtg_lista_status_opis,
            this.dtg_lista_rodzaj,
            this.dtg_lista_typ,
            this.dtg_lista_czy_korekta,
            this.dtg_lista_nazwa,
            this.dtg_lista_wersja_i_schema,
            this.dtg_lista_data_od,
            this.dtg_lista_data_do,
            this.dtg_lista_ins,
            this.dtg_lista_status_nr,
            this.dtg_lista_czy_tryb_real,
            this.dtg_lista_out});
            this.dtg_lista.Location = new System.Drawing.Point(5, 34);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.RowTemplate.Height = 32;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(976, 147);
            this.dtg_lista.TabIndex = 5;
            this.dtg_lista.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtg_lista_CellFormatting);
            this.dtg_lista.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dtg_lista_DataBindingComplete);
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.Enter += new System.EventHandler(this.dtg_lista_Enter);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.lbl_status);
            this.groupBox2.Controls.Add(this.lbl_data_upo);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.lbl_nrref);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.dtg_lista);
            this.groupBox2.Controls.Add(this.dtg_lista_filtr);
            this.groupBox2.Location = new System.Drawing.Point(5, 7);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox2.Size = new System.Drawing.Size(986, 207);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // lbl_status
            // 
            this.lbl_status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_status.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_status.Location = new System.Drawing.Point(277, 181);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(437, 24);
            this.lbl_status.TabIndex = 73;
            this.lbl_status.Text = "wysyłka";
            this.lbl_status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_data_upo
            // 
            this.lbl_data_upo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_data_upo.AutoSize = true;
            this.lbl_data_upo.Location = new System.Drawing.Point(809, 185);
            this.lbl_data_upo.Name = "lbl_data_upo";
            this.lbl_data_upo.Size = new System.Drawing.Size(46, 13);
            this.lbl_data_upo.TabIndex = 16;
            this.lbl_data_upo.Text = "wysyłka";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(747, 185);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Data UPO:";
            // 
            // lbl_nrref
            // 
            this.lbl_nrref.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_nrref.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_nrref.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_nrref.Location = new System.Drawing.Point(46, 183);
            this.lbl_nrref.Name = "lbl_nrref";
            this.lbl_nrref.ReadOnly = true;
            this.lbl_nrref.Size = new System.Drawing.Size(230, 21);
            this.lbl_nrref.TabIndex = 14;
            this.lbl_nrref.Text = "nrref";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(4, 185);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "NrRef:";
            // 
            // dtg_lista_filtr
            // 
            this.dtg_lista_filtr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_lista_filtr.CustomFilterString = null;
            this.dtg_lista_filtr.DataGridView = this.dtg_lista;
            this.dtg_lista_filtr.Location = new System.Drawing.Point(5, 14);
            this.dtg_lista_filtr.Name = "dtg_lista_filtr";
            this.dtg_lista_filtr.Size = new System.Drawing.Size(976, 21);
            this.dtg_lista_filtr.TabIndex = 112;
            // 
            // lbl_tryb
            // 
            this.lbl_tryb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_tryb.AutoSize = true;
            this.lbl_tryb.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_tryb.Location = new System.Drawing.Point(765, 4);
            this.lbl_tryb.Name = "lbl_tryb";
            this.lbl_tryb.Size = new System.Drawing.Size(223, 16);
            this.lbl_tryb.TabIndex = 70;
            this.lbl_tryb.Text = "PRACA W TRYBIE RZECZYWISTYM";
            this.lbl_tryb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lbl_tryb);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1MinSize = 125;
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(994, 607);
            this.splitContainer1.SplitterDistance = 215;
            this.splitContainer1.TabIndex = 8;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // dtg_lista_jpk_id
            // 
            this.dtg_lista_jpk_id.DataPropertyName = "jpk_id";
            this.dtg_lista_jpk_id.HeaderText = "jpk_id";
            this.dtg_lista_jpk_id.Name = "dtg_lista_jpk_id";
            this.dtg_lista_jpk_id.ReadOnly = true;
            this.dtg_lista_jpk_id.Visible = false;
            // 
            // dtg_lista_czy_italic
            // 
            this.dtg_lista_czy_italic.DataPropertyName = "czy_italic";
            this.dtg_lista_czy_italic.HeaderText = "czy_italic";
            this.dtg_lista_czy_italic.Name = "dtg_lista_czy_italic";
            this.dtg_lista_czy_italic.ReadOnly = true;
            this.dtg_lista_czy_italic.Visible = false;
            // 
            // dtg_lista_czy_bold
            // 
            this.dtg_lista_czy_bold.DataPropertyName = "czy_bold";
            this.dtg_lista_czy_bold.HeaderText = "czy_bold";
            this.dtg_lista_czy_bold.Name = "dtg_lista_czy_bold";
            this.dtg_lista_czy_bold.ReadOnly = true;
            this.dtg_lista_czy_bold.Visible = false;
            // 
            // dtg_lista_czy_blad
            // 
            this.dtg_lista_czy_blad.DataPropertyName = "czy_blad";
            this.dtg_lista_czy_blad.HeaderText = "czy_blad";
            this.dtg_lista_czy_blad.Name = "dtg_lista_czy_blad";
            this.dtg_lista_czy_blad.ReadOnly = true;
            this.dtg_lista_czy_blad.Visible = false;
            // 
            // dtg_lista_kolor
            // 
            this.dtg_lista_kolor.DataPropertyName = "kolor";
            this.dtg_lista_kolor.HeaderText = "kolor";
            this.dtg_lista_kolor.Name = "dtg_lista_kolor";
            this.dtg_lista_kolor.ReadOnly = true;
            this.dtg_lista_kolor.Visible = false;
            // 
            // dtg_lista_upo_data
            // 
            this.dtg_lista_upo_data.DataPropertyName = "upo_data";
            this.dtg_lista_upo_data.HeaderText = "upo_data";
            this.dtg_lista_upo_data.Name = "dtg_lista_upo_data";
            this.dtg_lista_upo_data.ReadOnly = true;
            this.dtg_lista_upo_data.Visible = false;
            // 
            // dtg_lista_data_ins
            // 
            this.dtg_lista_data_ins.DataPropertyName = "data_ins";
            this.dtg_lista_data_ins.HeaderText = "data_ins";
            this.dtg_lista_data_ins.Name = "dtg_lista_data_ins";
            this.dtg_lista_data_ins.ReadOnly = true;
            this.dtg_lista_data_ins.Visible = false;
            // 
            // dtg_lista_usr_ins
            // 
            this.dtg_lista_usr_ins.DataPropertyName = "usr_ins";
            this.dtg_lista_usr_ins.HeaderText = "usr_ins";
            this.dtg_lista_usr_ins.Name = "dtg_lista_usr_ins";
            this.dtg_lista_usr_ins.ReadOnly = true;
            this.dtg_lista_usr_ins.Visible = false;
            // 
            // dtg_lista_data_out
            // 
            this.dtg_lista_data_out.DataPropertyName = "data_out";
            this.dtg_lista_data_out.HeaderText = "data_out";
            this.dtg_lista_data_out.Name = "dtg_lista_data_out";
            this.dtg_lista_data_out.ReadOnly = true;
            this.dtg_lista_data_out.Visible = false;
            // 
            // dtg_lista_usr_out
            // 
            this.dtg_lista_usr_out.DataPropertyName = "usr_out";
            this.dtg_lista_usr_out.HeaderText = "usr_out";
            this.dtg_lista_usr_out.Name = "dtg_lista_usr_out";
            this.dtg_lista_usr_out.ReadOnly = true;
            this.dtg_lista_usr_out.Visible = false;
            // 
            // dtg_lista_wersja
            // 
            this.dtg_lista_wersja.DataPropertyName = "wersja";
            this.dtg_lista_wersja.HeaderText = "wersja";
            this.dtg_lista_wersja.Name = "dtg_lista_wersja";
            this.dtg_lista_wersja.ReadOnly = true;
            this.dtg_lista_wersja.Visible = false;
            // 
            // dtg_lista_wersja_schemy
            // 
            this.dtg_lista_wersja_schemy.DataPropertyName = "wersja_schemy";
            this.dtg_lista_wersja_schemy.HeaderText = "wersja_schemy";
            this.dtg_lista_wersja_schemy.Name = "dtg_lista_wersja_schemy";
            this.dtg_lista_wersja_schemy.ReadOnly = true;
            this.dtg_lista_wersja_schemy.Visible = false;
            // 
            // dtg_lista_wersja_vat
            // 
            this.dtg_lista_wersja_vat.DataPropertyName = "wersja_vat";
            this.dtg_lista_wersja_vat.HeaderText = "wersja_vat";
            this.dtg_lista_wersja_vat.Name = "dtg_lista_wersja_vat";
            this.dtg_lista_wersja_vat.ReadOnly = true;
            this.dtg_lista_wersja_vat.Visible = false;
            // 
            // dtg_lista_czy_import
            // 
            this.dtg_lista_czy_import.DataPropertyName = "czy_import";
            this.dtg_lista_czy_import.HeaderText = "Imp.";
            this.dtg_lista_czy_import.Name = "dtg_lista_czy_import";
            this.dtg_lista_czy_import.ReadOnly = true;
            this.dtg_lista_czy_import.ToolTipText = "Plik z importu zewnętrznego";
            this.dtg_lista_czy_import.Width = 30;
            // 
            // dtg_lista_czy_jpk_nad
            // 
            this.dtg_lista_czy_jpk_nad.DataPropertyName = "czy_jpk_nad";
            this.dtg_lista_czy_jpk_nad.HeaderText = "Zb.";
            this.dtg_lista_czy_jpk_nad.Name = "dtg_lista_czy_jpk_nad";
            this.dtg_lista_czy_jpk_nad.ReadOnly = true;
            this.dtg_lista_czy_jpk_nad.ToolTipText = "Plik JPK zbiorczy";
            this.dtg_lista_czy_jpk_nad.Width = 30;
            // 
            // dtg_lista_refnr
            // 
            this.dtg_lista_refnr.DataPropertyName = "refnr";
            this.dtg_lista_refnr.HeaderText = "refnr";
            this.dtg_lista_refnr.Name = "dtg_lista_refnr";
            this.dtg_lista_refnr.ReadOnly = true;
            this.dtg_lista_refnr.Visible = false;
            // 
            // dtg_lista_status_opis
            // 
            this.dtg_lista_status_opis.DataPropertyName = "status_opis";
            this.dtg_lista_status_opis.HeaderText = "status_opis";
            this.dtg_lista_status_opis.Name = "dtg_lista_status_opis";
            this.dtg_lista_status_opis.ReadOnly = true;
            this.dtg_lista_status_opis.Visible = false;
            // 
            // dtg_lista_rodzaj
            // 
            this.dtg_lista_rodzaj.DataPropertyName = "rodzaj";
            this.dtg_lista_rodzaj.HeaderText = "Rodzaj";
            this.dtg_lista_rodzaj.Name = "dtg_lista_rodzaj";
            this.dtg_lista_rodzaj.ReadOnly = true;
            this.dtg_lista_rodzaj.Width = 50;
            // 
            // dtg_lista_typ
            // 
            this.dtg_lista_typ.DataPropertyName = "typ";
            this.dtg_lista_typ.FalseValue = "0";
            this.dtg_lista_typ.HeaderText = "Ż";
            this.dtg_lista_typ.Name = "dtg_lista_typ";
            this.dtg_lista_typ.ReadOnly = true;
            this.dtg_lista_typ.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista_typ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dtg_lista_typ.ToolTipText = "\"Na żądanie\"";
            this.dtg_lista_typ.TrueValue = "1";
            this.dtg_lista_typ.Width = 25;
            // 
            // dtg_lista_czy_korekta
            // 
            this.dtg_lista_czy_korekta.DataPropertyName = "czy_korekta";
            this.dtg_lista_czy_korekta.HeaderText = "K.";
            this.dtg_lista_czy_korekta.Name = "dtg_lista_czy_korekta";
            this.dtg_lista_czy_korekta.ReadOnly = true;
            this.dtg_lista_czy_korekta.ToolTipText = "Korekta";
            this.dtg_lista_czy_korekta.Width = 25;
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.FillWeight = 50F;
            this.dtg_lista_nazwa.HeaderText = "Nazwa";
            this.dtg_lista_nazwa.MinimumWidth = 200;
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            this.dtg_lista_nazwa.ReadOnly = true;
            // 
            // dtg_lista_wersja_i_schema
            // 
            this.dtg_lista_wersja_i_schema.DataPropertyName = "wersja_i_schema";
            this.dtg_lista_wersja_i_schema.HeaderText = "Wersja";
            this.dtg_lista_wersja_i_schema.Name = "dtg_lista_wersja_i_schema";
            this.dtg_lista_wersja_i_schema.ReadOnly = true;
            this.dtg_lista_wersja_i_schema.Width = 50;
            // 
            // dtg_lista_data_od
            // 
            this.dtg_lista_data_od.DataPropertyName = "data_od";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtg_lista_data_od.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista_data_od.HeaderText = "Od";
            this.dtg_lista_data_od.Name = "dtg_lista_data_od";
            this.dtg_lista_data_od.ReadOnly = true;
            this.dtg_lista_data_od.Width = 80;
            // 
            // dtg_lista_data_do
            // 
            this.dtg_lista_data_do.DataPropertyName = "data_do";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtg_lista_data_do.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_lista_data_do.HeaderText = "Do";
            this.dtg_lista_data_do.Name = "dtg_lista_data_do";
            this.dtg_lista_data_do.ReadOnly = true;
            this.dtg_lista_data_do.Width = 80;
            // 
            // dtg_lista_ins
            // 
            this.dtg_lista_ins.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_ins.DataPropertyName = "_ins";
            this.dtg_lista_ins.FillWeight = 90F;
            this.dtg_lista_ins.HeaderText = "Utworzono";
            this.dtg_lista_ins.Name = "dtg_lista_ins";
            this.dtg_lista_ins.ReadOnly = true;
            // 
            // dtg_lista_status_nr
            // 
            this.dtg_lista_status_nr.DataPropertyName = "status_nr";
            this.dtg_lista_status_nr.HeaderText = "Status";
            this.dtg_lista_status_nr.Name = "dtg_lista_status_nr";
            this.dtg_lista_status_nr.ReadOnly = true;
            this.dtg_lista_status_nr.Width = 40;
            // 
            // dtg_lista_czy_tryb_real
            // 
            this.dtg_lista_czy_tryb_real.DataPropertyName = "czy_tryb_real";
            this.dtg_lista_czy_tryb_real.HeaderText = "";
            this.dtg_lista_czy_tryb_real.Name = "dtg_lista_czy_tryb_real";
            this.dtg_lista_czy_tryb_real.ReadOnly = true;
            this.dtg_lista_czy_tryb_real.Width = 30;
            // 
            // dtg_lista_out
            // 
            this.dtg_lista_out.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_out.DataPropertyName = "_out";
            this.dtg_lista_out.FillWeight = 90F;
            this.dtg_lista_out.HeaderText = "Wysłano";
            this.dtg_lista_out.Name = "dtg_lista_out";
            this.dtg_lista_out.ReadOnly = true;
            // 
            // frm_jpk_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 607);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.HightFactor = 32;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1010, 646);
            this.Name = "frm_jpk_lista";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Lista plików kontrolnych";
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Main list bound to pJPK_lst. Its hidden columns drive every menu and toolbar decision.
        /// </summary>
        private System.Windows.Forms.DataGridView dtg_lista;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Panel1 holds the list, and Panel2 receives the preview TabControl, rebuilt on each
        /// selection.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lbl_tryb;
        /// <summary>
        /// Preview builder. It supports cancellation so a newer selection can stop an older build.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label lbl_data_upo;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// A read-only TextBox rather than a Label, so the reference number can be selected and
        /// copied.
        /// </summary>
        private System.Windows.Forms.TextBox lbl_nrref;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Status text set by dtg_lista_SelectionChanged.
        /// </summary>
        private System.Windows.Forms.Label lbl_status;
        /// <summary>
        /// Filter panel attached to dtg_lista.
        /// </summary>
        private SytaVo.Controls.GridFiltrPanel dtg_lista_filtr;
        /// <summary>
        /// Hidden key read by almost every action; it must unbox as long.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_jpk_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_italic;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_bold;
        /// <summary>
        /// Validation error flag. It disables "Wyślij" and enables the checkinfo save.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_blad;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kolor;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_upo_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_ins;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_usr_ins;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_out;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_usr_out;
        /// <summary>
        /// Unboxed as short throughout; merge and menu checks compare it directly.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_wersja;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_wersja_schemy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_wersja_vat;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_import;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_jpk_nad;
        /// <summary>
        /// Non-empty once InitUploadSigned has returned a reference number. It controls the sending
        /// and UPO items and the status text.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_refnr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_status_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_rodzaj;
        /// <summary>
        /// Check column for typ, mapped through the TrueValue "1" and FalseValue "0" strings.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_typ;
        /// <summary>
        /// Correction flag passed to Send and to saves after row edits.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_korekta;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_wersja_i_schema;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_od;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_do;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_ins;
        /// <summary>
        /// Unboxed as short. The values 0, 100, 200, 300 and 400 govern deletion, editing, printing
        /// and UPO download.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_status_nr;
        /// <summary>
        /// Image column whose cell values are replaced in dtg_lista_CellFormatting.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn dtg_lista_czy_tryb_real;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_out;
    }
}
