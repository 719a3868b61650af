/*
 * Implements the commands of the sales document list's menus. Most handlers act on the document in
 * the first selected row of dtg_lista, or on the documents in dok_ids. Several handlers share one
 * pattern: open a transaction on App.SQLConnection, call a SQL.DokSpr procedure that returns a
 * short code and a message by ref, roll back on a code of -100 or lower, and otherwise commit,
 * show any message as information and reload the list with dtg_lista_load. Other handlers open
 * editors or child MDI forms. Some disable this list until the child closes. Handlers also read
 * state kept elsewhere in the class, such as dok_ids, waluta_id, data_spr_min, data_spr_max,
 * kontrahent and odbiorca.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.Items;
using SytaVo.Kontrahenci;
using SytaVo.SQL;
using ZenriBex;

namespace SytaVo.DokSpr
{
    public partial class frm_dok_spr_lista : FormList, IReports.IRaportForm, SysRunInterface, miroTra.Classes.IObiektAtr
    {
        /// <summary>
        /// Opens the editor for the document in the first selected row. At least one row must be
        /// selected, because SelectedRows[0] has nothing to index otherwise.
        /// </summary>
        private void FormList_Run(object ss, EventArgs ee)
        {
            ((frm__okno_glowne)this.MdiParent).Show_frm_dok_spr_edit(0, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value, false, false, null, false);
        }

        /// <summary>
        /// Re-enables the list when a child form it opened closes. It undoes the this.Enabled =
        /// false set after a child is shown, so the user can work with the list again.
        /// </summary>
        private void MdiChild_FormClosed(object sss, FormClosedEventArgs eee)
        {
            this.Enabled = true;
        }

        private void control_grupuj_c_Click(object ss, EventArgs ee)
        {
            // Declared outside the try so the catch can roll back. If BeginTransaction fails,
            // sqlTran stays null, and the empty inner catch ignores the failed Rollback call.
            System.Data.SqlClient.SqlTransaction sqlTran = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                sqlTran = App.SQLConnection.BeginTransaction();

                string sMsg = "";
                // Starts at -255, so the value is treated as failure unless the procedure writes a
                // code above -100.
                short iOutVal = (short)-255;
                SQL.DokSpr.pDokSprPozGrupuj(App.SQLConnection, sqlTran, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value, ref iOutVal, ref sMsg);

                // Codes of -100 and lower mean failure. For example, -255 or -100 roll back, while
                // -99 or 0 commit. A message from the procedure replaces the generic text when one
                // is returned.
                if (iOutVal <= (short)-100)
                {
                    sqlTran.Rollback();
                    this.Cursor = Cursors.Default;

                    if (string.IsNullOrEmpty(sMsg))
                    {
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas grupowania pozycji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(this, sMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                // The commit comes before the info box and the reload, so the grouped positions
                // are already stored when the list is read again.
                sqlTran.Commit();
                this.Cursor = Cursors.Default;

                if (!string.IsNullOrEmpty(sMsg))
                {
                    MessageBox.Show(this, sMsg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                dtg_lista_load((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value);
            }
            catch (Exception _e)
            {
                // Rollback has its own guard. The transaction may be null or already committed,
                // for example when dtg_lista_load throws after Commit, and the original exception
                // is the one reported.
                try { sqlTran.Rollback(); }
                catch { }

                this.Cursor = Cursors.Default;
                App.OnError(this, "grupowania pozycji", _e);
            }
        }

        /// <summary>
        /// The clicked item's Tag must hold a KSeFHelper.ItemData. Any other Tag makes the
        /// null-conditional chain do nothing. The callback passed to Run reloads the list on the
        /// first id in dok_ids.
        /// </summary>
        private void controlKSeF_Odczyt_c_Click(object ss, EventArgs ee)
        {
            ((ss as ToolStripItem)?.Tag as miroTra.DokKSeF.KSeFHelper.ItemData)?.Run(this, ss, ee, new MethodInvoker(() => dtg_lista_load(dok_ids[0].Dane_id)));
        }

        private void controlSkonto_c_Click(object ss, EventArgs ee)
        {
            // Documents flagged as invoices go to the correction options form with only the id
            // set. Other documents open the editor directly with a position correction and an
            // empty reason.
            if ((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_faktura.Index].Value)
            {
                App.OknoGlowne.ShowMdiChildForm(new frm_dok_spr_kor_opcje() { Opcje = new frm_dok_spr_edit.KorektaOpcje { DokSpr_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value } }, this);
            }
            else
            {
                frm_dok_spr_edit.KorektaOpcje k_o = new frm_dok_spr_edit.KorektaOpcje
                {
                    DokSpr_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value,
                    KorektaRodzaj = frm_dok_spr_edit.KorektaRodzaj.Pozycji,
                    Przyczyna = "",
                };

                App.OknoGlowne.ShowMdiChildForm(new frm_dok_spr_edit(k_o));
            }
        }

        private void korekta_c_Click(object ss, EventArgs ee)
        {
            // The menu item's Tag must be a boxed long, because unboxing a boxed int to long
            // throws. It is passed to korektaSkonto together with the selected document id.
            korektaSkonto((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value, (long)((ToolStripItem)ss).Tag);
        }

        private void ewidencjaczasu_c_Click(object ss, EventArgs ee)
        {
            // Here the Tag must be a boxed int for the unboxing cast to work.
            EwdGrp((int)((ToolStripItem)ss).Tag);
        }

        /// <summary>
        /// Follows the same transaction pattern as grouping, calling the duplicate procedure with
        /// the current user name. An unexpected exception is shown with its message directly, not
        /// through App.OnError.
        /// </summary>
        private void control_kopiuj_c_Click(object ss, EventArgs ee)
        {
            System.Data.SqlClient.SqlTransaction sqlTran = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                sqlTran = App.SQLConnection.BeginTransaction();

                string sMsg = "";
                short iOutVal = (short)-255;
                SQL.DokSpr.pDokSpr_duplikat(App.SQLConnection, sqlTran, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value, PS_Usr.Nazwa, ref iOutVal, ref sMsg);

                if (iOutVal <= (short)-100)
                {
                    sqlTran.Rollback();
                    this.Cursor = Cursors.Default;

                    if (string.IsNullOrEmpty(sMsg))
                    {
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(this, sMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                sqlTran.Commit();
                this.Cursor = Cursors.Default;

                if (!string.IsNullOrEmpty(sMsg))
                {
                    MessageBox.Show(this, sMsg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                dtg_lista_load((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value);
            }
            catch (Exception ex)
            {
                try { sqlTran.Rollback(); }
                catch { }

                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void control_fvwdr_c_Click(object ss, EventArgs ee)
        {
            this.Cursor = Cursors.WaitCursor;

            // The id is kept in a local so the reload after commit uses the same document, without
            // reading the grid a second time.
            long iDokSpr_Id = -1;
            System.Data.SqlClient.SqlTransaction sqlTran = null;

            try
            {
                // The id is read inside the try, so an empty selection ends up in the catch and
                // App.OnError.
                iDokSpr_Id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value;

                // Starts at 0, not at -255 as in the other handlers, so a code left unchanged
                // would fall on the success side of the -100 check.
                short iOutVal = 0;
                string sMsg = "";

                // The transaction begins only after the id is read. If that read fails, sqlTran is
                // still null and the rollback in the catch is skipped by its empty handler.
                sqlTran = App.SQLConnection.BeginTransaction();
                SQL.DokSpr.pDokSpr_fvwdr(App.SQLConnection, sqlTran, iDokSpr_Id, PS_Usr.Nazwa, ref iOutVal, ref sMsg);
                if (iOutVal <= (short)-100)
                {
                    sqlTran.Rollback();
                    this.Cursor = Cursors.Default;

                    if (string.IsNullOrEmpty(sMsg))
                    {
                        // An empty message is replaced with generic text, so that a single error
                        // box always appears.
                        sMsg = "Wystąpił nieznany bład podczas zapisu wydruku !";
                    }

                    MessageBox.Show(this, sMsg, "Zapis wydruku", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                sqlTran.Commit();
                this.Cursor = Cursors.Default;

                if (!string.IsNullOrEmpty(sMsg))
                {
                    MessageBox.Show(this, sMsg, "Zapis wydruku", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                dtg_lista_load(iDokSpr_Id);
            }
            catch (Exception ex)
            {
                try { sqlTran.Rollback(); }
                catch { }

                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu wydruku", ex);
            }
        }

        private void MdiChild_Fiskalizuj(object ss, EventArgs ee)
        {
            // The invoice print path runs only when the row is an invoice and the workstation's
            // fiscal printer setting Czy_wdr_fv is true. If either is false, the document is
            // fiscalized as a receipt.
            if ((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_faktura.Index].Value && Stanowisko.DrukarkaFiskalna.KomputerDF.Czy_wdr_fv)
            {
                if (MessageBox.Show(this, "Czy chcesz zafiskalizować fakturę '" + dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value + " ?", "Fiskalizacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // The invoice variant of the operation carries the PrintFV type together with the
                // document id.
                Peryferia.DrukarkaFiskalnaOperacja o = new Peryferia.DrukarkaFiskalnaOperacja(Peryferia.DrukarkaFiskalnaOperacjaTyp.PrintFV, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value);

                // Both completion handlers are attached before WykonajOperacje runs, so completion
                // cannot fire before they exist.
                o.OperacjaComplite += SytaVo.Items.Stanowisko.DrukarkaFiskalna.PragonComplite;
                // Invoke moves the reload onto this form's UI thread. The completion event can
                // then come from any thread without touching the grid off-thread.
                o.OperacjaComplite += (sss, eee) => { this.Invoke((MethodInvoker)(() => { dtg_lista_load(o.Dokspr_id); })); };

                Stanowisko.DrukarkaFiskalna.WykonajOperacje(o);
            }
            else
            {
                if (MessageBox.Show(this, "Czy chcesz zafiskalizować paragon '" + dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value + " ?", "Fiskalizacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // The receipt operation is built with the id-only constructor, so no operation
                // type is given here.
                Peryferia.DrukarkaFiskalnaOperacja o = new Peryferia.DrukarkaFiskalnaOperacja((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value);

                o.OperacjaComplite += SytaVo.Items.Stanowisko.DrukarkaFiskalna.PragonComplite;
                o.OperacjaComplite += (sss, eee) => { this.Invoke((MethodInvoker)(() => { dtg_lista_load(o.Dokspr_id); })); };

                Stanowisko.DrukarkaFiskalna.WykonajOperacje(o);
            }
        }

        private void MdiChild_OznaczDoFiskalizacji(object ss, EventArgs ee)
        {
            // The prompt wording depends on the row's czy_fisk flag. When the flag is true it asks
            // about "do fiskalizacji", and when it is false it asks about "zafiskalizowany".
            // Answering anything but Yes aborts before any database work starts.
            if (MessageBox.Show(this, "Czy chcesz oznaczyć dokument " + dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value + " jako " + ((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_fisk.Index].Value ? "do fiskalizacji" : "zafiskalizowany") + " ?", "Fiskalizacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            System.Data.SqlClient.SqlTransaction sqlTran = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                sqlTran = App.SQLConnection.BeginTransaction();

                string sMsg = "";
                short iOutVal = (short)-255;
                // Uses the common transaction pattern. The procedure receives the document id and
                // the current user name.
                SQL.DokSpr.pDokSpr_fisk(App.SQLConnection, sqlTran, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value, PS_Usr.Nazwa, ref iOutVal, ref sMsg);

                if (iOutVal <= (short)-100)
                {
                    sqlTran.Rollback();
                    this.Cursor = Cursors.Default;

                    if (string.IsNullOrEmpty(sMsg))
                    {
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zmiany znacznika fiskalizacji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(this, sMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                sqlTran.Commit();
                this.Cursor = Cursors.Default;

                if (!string.IsNullOrEmpty(sMsg))
                {
                    MessageBox.Show(this, sMsg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                dtg_lista_load((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value);
            }
            catch (Exception _e)
            {
                try { sqlTran.Rollback(); }
                catch { }

                this.Cursor = Cursors.Default;
                App.OnError(this, "zmiany znacznika fiskalizacji", _e);
            }
        }

        private void control_drukujKoperty_c_Click(object ss, EventArgs ee)
        {
            // Every selected row adds its contractor id. Two selected documents of the same
            // contractor therefore add that id twice.
            SQL.Typy.DDane kontrahent_ids = new SQL.Typy.DDane();
            foreach (DataGridViewRow dr in dtg_lista.Rows)
            {
                if (dr.Selected)
                    kontrahent_ids.Add((long)dr.Cells[dtg_lista_kontrahent_id.Index].Value);
            }

            // frm_koperta.ReloadData builds the envelope data from the ids. One copy is printed
            // with frm_koperta's static size setting, and the sender text is left empty when
            // DrukujNadawce is false.
            ds_koperta ds = frm_koperta.ReloadData(this, kontrahent_ids, true);
            new Wdr_koperta(this, ds, frm_koperta.RozmiarKopery, frm_koperta.DrukujNadawce ? frm_koperta.Nadawca : "").Print(1, null);
        }

        private void control_listaKopert_Click(object ss, EventArgs ee)
        {
            // Builds the envelope rows straight from the grid's contractor id, name and address
            // columns, without a database query.
            ds_koperta ds = new ds_koperta();
            foreach (DataGridViewRow dr in dtg_lista.Rows)
            {
                if (dr.Selected)
                    ds.koperta.AddkopertaRow((long)dr.Cells[dtg_lista_kontrahent_id.Index].Value, "", "", dr.Cells[dtg_lista_kontrahent_nazwa.Index].Value.ToString(), dr.Cells[dtg_lista_kontrahent_adres.Index].Value.ToString(), "");
            }

            // Opens the envelope list as an MDI child and closes the context menu cm. The list
            // stays disabled until the child's FormClosed handler turns it back on.
            frm_koperta _frm = new frm_koperta(ds, true);
            App.OknoGlowne.ShowMdiChildForm(_frm).FormClosed += (sss, eee) => { this.Enabled = true; };
            cm.Close();
            this.Enabled = false;
        }

        private void dtg_lista_WiadomoscEmailKontrahent_c_Click(object ss, EventArgs ee)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Adds one row per selected document, holding its id, false, its symbol and an
                // empty string.
                frm_dok_close_info.DokCloseInfoTable di = new frm_dok_close_info.DokCloseInfoTable();

                foreach (DataGridViewRow item in dtg_lista.SelectedRows)
                {
                    di.AddDokCloseInfoTableRow((long)item.Cells[dtg_lista_dokspr_id.Index].Value, false, item.Cells[dtg_lista_symbol.Index].Value.ToString(), "");
                }

                // With several documents, the table and the send method go to frm_dok_close_info.
                // With exactly one, the message is sent at once. With none, di.Rows[0] throws and
                // the catch reports the error.
                if (di.Rows.Count > 1)
                    frm_dok_close_info.Show(this, "Wiadomości email", di, "", -1, null, -1, null, wyslijWiadomoscEmailKontrahent);
                else
                    wyslijWiadomoscEmailKontrahent(di.Rows[0]);

                this.Cursor = Cursors.Default;
            }
            catch (Exception _e)
            {
                this.Cursor = Cursors.Default;

                App.OnError(this, "przygotowywania waidomości", _e);
            }
        }

        /// <summary>
        /// Same flow as the contractor e-mail handler, but it hands the rows to
        /// wyslijWiadomoscEmailOdbiorca.
        /// </summary>
        private void dtg_lista_WiadomoscEmailOdbiorca_c_Click(object ss, EventArgs ee)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                frm_dok_close_info.DokCloseInfoTable di = new frm_dok_close_info.DokCloseInfoTable();

                foreach (DataGridViewRow item in dtg_lista.SelectedRows)
                {
                    di.AddDokCloseInfoTableRow((long)item.Cells[dtg_lista_dokspr_id.Index].Value, false, item.Cells[dtg_lista_symbol.Index].Value.ToString(), "");
                }

                if (di.Rows.Count > 1)
                    frm_dok_close_info.Show(this, "Wiadomości email", di, "", -1, null, -1, null, wyslijWiadomoscEmailOdbiorca);
                else
                    wyslijWiadomoscEmailOdbiorca(di.Rows[0]);

                this.Cursor = Cursors.Default;
            }
            catch (Exception _e)
            {
                this.Cursor = Cursors.Default;

                App.OnError(this, "przygotowywania waidomości", _e);
            }
        }

        /// <summary>
        /// waluta_id must have a value, because reading .Value on an empty nullable throws before
        /// the editor opens.
        /// </summary>
        private void dtg_lista_Rozliczenie_c_Click(object ss, EventArgs ee)
        {
            // The invoice is built from every document in dok_ids (the editor's invoice from
            // receipts) in the list's shared currency. waluta_id must have a value, or .Value
            // throws.
            frm_dok_spr_edit.StartInfo edit_si = new frm_dok_spr_edit.StartInfo(0, 0, false, true, null, false,
                dok_ids, Obiekt.DokSpr, null, default(Obiekt), null, null, "", waluta_id.Value, null, null, false, 0, false, null);

            // The end date is always the latest sale date. The start date is set only when the
            // range spans more than one date. For example, if every document has the same date,
            // only Data_spr_do is set.
            edit_si.Data_spr_do = data_spr_max;

            if (data_spr_min != data_spr_max)
                edit_si.Data_spr_od = data_spr_min;

            ((frm__okno_glowne)this.MdiParent).Show_frm_dok_spr_edit(edit_si);
        }

        private void controlDokSpr_UtworzDM_c_Click(object ss, EventArgs ee)
        {
            long diWZ_Id = 0;

            // The handler runs only when it is triggered by a ToolStripMenuItem whose Tag is a
            // boxed long. Any other sender or Tag returns without doing anything.
            if (ss is ToolStripMenuItem && (ss as ToolStripMenuItem).Tag is long)
                diWZ_Id = (long)(ss as ToolStripMenuItem).Tag;
            else
                return;

            System.Data.SqlClient.SqlTransaction sqlTran = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                sqlTran = App.SQLConnection.BeginTransaction();

                string sMsg = "";
                short iOutVal = (short)-255;

                // Sends every id in dok_ids, not just the selected row, together with the chosen
                // id from the Tag and the user's name and id.
                SQL.DokSpr.pDokSprDokMagWz(App.SQLConnection, sqlTran,
                    dok_ids,
                    diWZ_Id,
                    PS_Usr.Nazwa,
                    PS_Usr.UsrId,
                    ref iOutVal, ref sMsg);

                if (iOutVal <= (short)-100)
                {
                    sqlTran.Rollback();
                    this.Cursor = Cursors.Default;

                    if (string.IsNullOrEmpty(sMsg))
                    {
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas generowania dokumentu magazynowego !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(this, sMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                sqlTran.Commit();
                this.Cursor = Cursors.Default;

                if (!string.IsNullOrEmpty(sMsg))
                {
                    MessageBox.Show(this, sMsg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The reload is positioned by the first selected row, even though the procedure
                // processed all of dok_ids.
                dtg_lista_load((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value);
            }
            catch (Exception _e)
            {
                try { sqlTran.Rollback(); }
                catch { }

                this.Cursor = Cursors.Default;
                App.OnError(this, "generowania dokumentu magazynowego", _e);
            }
        }

        private void toolStripMenuItem1_c_Click(object ss, EventArgs ee)
        {
            // Works in two steps. First it asks the database for warehouses that fit dok_ids,
            // outside any transaction. Then it reads the positions for the chosen warehouse and
            // opens the warehouse document editor with them.
            SQL.Typy.DDane magazyn_ids = new SQL.Typy.DDane();

            System.Data.DataTable dtgMag = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                dtgMag = SQL.DokSpr.pDokSprDokMagMatMag(App.SQLConnection, null, dok_ids, PS_Usr.UsrId);
            }
            catch (Exception _e)
            {
                this.Cursor = Cursors.Default;

                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania magazynów !" + "\n" + _e.Message, "Dokument magazynowy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.Cursor = Cursors.Default;

            // An empty or null result means no warehouse qualifies, and the else branch explains
            // which warehouse attributes are required.
            if (dtgMag != null && dtgMag.Rows.Count > 0)
            {
                // With several warehouses the user chooses in a dialog, and cancelling it aborts
                // the handler. With exactly one, its id is used, or 0 when the column is null.
                if (dtgMag.Rows.Count > 1)
                {
                    using (SytaVo.DokZao.frm_dok_zao_magazyn _f = new SytaVo.DokZao.frm_dok_zao_magazyn(dtgMag, ""))
                        if (_f.ShowDialog() == DialogResult.OK)
                        {
                            foreach (long _item in _f.Magazyn_id)
                                magazyn_ids.Add(_item);
                        }
                        else
                            return;
                }
                else
                    magazyn_ids.Add(dtgMag.Rows[0].IsNull("magazyn_id") ? 0 : (long)dtgMag.Rows[0]["magazyn_id"]);

                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Only the first chosen warehouse is used, even when the dialog returns
                    // several. If none was chosen, the id stays 0.
                    long _magazyn_id = 0;
                    if (magazyn_ids.Count > 0)
                        _magazyn_id = (long)magazyn_ids[0].Dane_id;

                    short iOutVal = 0;
                    string sMsg = "";

                    List<DokumentPoz> lPozDok = DokumentPoz.Parse(
                    SQL.DokSpr.pDokSprDokMagMat(App.SQLConnection, null, dok_ids, _magazyn_id, ref iOutVal, ref sMsg));

                    // The -255 check must come before the -100 check, because -255 also satisfies
                    // the second. At -255 the generic text is shown and sMsg is ignored. At -150 a
                    // non-empty sMsg is shown instead.
                    if (iOutVal <= (short)-255)
                    {
                        this.Cursor = Cursors.Default;

                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania pozycji dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (iOutVal <= (short)-100)
                    {
                        this.Cursor = Cursors.Default;

                        if (string.IsNullOrEmpty(sMsg))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania pozycji dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, sMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        return;
                    }

                    this.Cursor = Cursors.Default;

                    // The info box appears before the editor opens. The editor receives the parsed
                    // positions, the warehouse id, DokTyp, dok_ids, kontrahent and odbiorca.
                    if (!string.IsNullOrEmpty(sMsg))
                    {
                        MessageBox.Show(this, sMsg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    ((frm__okno_glowne)this.MdiParent).Show_frm_dok_mag_edit(this.DokTyp, dok_ids, kontrahent, odbiorca, 0, null, _magazyn_id, 0, lPozDok);
                }
                catch (Exception _e)
                {
                    this.Cursor = Cursors.Default;

                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania pozycji !" + "\n" + _e.Message, "Dokument magazynowy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(this, "Funkcjonalność wymaga magazynów z atrybutami: \"Magazyn materiałów\" lub \"Magazyn produkcyjny\"", "Dokument magazynowy", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void controlDokSpr_DokMagCreate_c_Click(object ss, EventArgs ee)
        {
            // Reads the id, symbol and sale date from the first selected row. The casts need
            // non-null cells of exactly these types.
            long dokspr_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value;
            string symbol = (string)dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value;
            DateTime data_spr = (DateTime)dtg_lista.SelectedRows[0].Cells[dtg_lista_data_spr.Index].Value;

            // Sale dates in the future are capped at the current time. For example, a document
            // dated tomorrow is passed on with today's date and time.
            if (data_spr > DateTime.Now)
                data_spr = DateTime.Now;

            // The list is disabled right after the child is shown and re-enabled from its
            // FormClosed event.
            App.OknoGlowne.ShowMdiChildForm(new frm_dok_spr_dokmag_create(this.DokTyp, dokspr_id, symbol, data_spr, kontrahent, odbiorca)).FormClosed += (sss, eee) => { this.Enabled = true; };
            this.Enabled = false;
        }

        private void controlKSeF_Opcje_c_Click(object ss, EventArgs ee)
        {
            // frm_dok_ksef_opcje.Show gets the first id in dok_ids and a callback that reloads the
            // list on it. The context menu closes only when Show returns true.
            if (miroTra.Forms.DokKSeF.frm_dok_ksef_opcje.Show(this, dok_ids[0].Dane_id, () => dtg_lista_load(dok_ids[0].Dane_id)))
            {
                cm.Close();
            }
        }
    }
}
