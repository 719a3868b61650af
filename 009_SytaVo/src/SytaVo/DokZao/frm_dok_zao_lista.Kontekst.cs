/*
 * Builds the order list's right-click menu from the current selection and runs its actions on a
 * snapshot of that selection. Zaznaczenie walks the selected rows once and folds them into a kz:
 * ids with symbols, flags combined across rows, the shared currency, status, buyer and recipient,
 * and the joined texts. The mouse handler enables the menu items from that snapshot. It wraps each
 * item added here so that _kontekst is replaced by the snapshot just before the action runs, and
 * the private properties then read from _kontekst. The file also creates order e-mails one result
 * row at a time and reloads a row after a warehouse document is made.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.SQL.Typy;

namespace SytaVo.DokZao
{
    /// <summary>
    /// The list's context menu: the orders chosen when it opens (kz) and the actions of the pieces
    /// .5 and .6 run on them; the handlers read the selection through the members below.
    /// </summary>
    public partial class frm_dok_zao_lista
    {
        /// <summary>
        /// Each menu action replaces this with the snapshot taken when its menu opened, so the
        /// action sees that selection even if the grid selection has since changed. Before any
        /// action has run, it holds an empty kz.
        /// </summary>
        private kz _kontekst = new kz();
        private ContextMenuStrip cm { get { return _kontekst.cm; } }
        private DDane dok_ids { get { return _kontekst.dok_ids; } }
        private Kontrahent kontrahent { get { return _kontekst.kontrahent; } }
        private Kontrahent odbiorca { get { return _kontekst.odbiorca; } }
        private string opis { get { return _kontekst.opis; } }
        private long waluta_id { get { return _kontekst.waluta_id; } }
        private bool czy_split_payment { get { return _kontekst.czy_split_payment; } }
        private bool czy_brutto { get { return _kontekst.czy_brutto; } }
        private string dostawa { get { return _kontekst.dostawa; } }
        private string dokspr_zaliczka { get { return _kontekst.dokspr_zaliczka; } }

        private sealed class kzr { public frm_dok_zao_lista dbp; }

        /// <summary>
        /// The selected orders: their ids with symbols, the buyer and recipient they share (null
        /// when they differ), the currency they share (0 when mixed), their joined descriptions,
        /// deliveries and advance invoices; gross or split payment when any order is.
        /// </summary>
        private sealed partial class kz
        {
            public kzr dbr;
            public ContextMenuStrip cm;
            public DDane dok_ids = new DDane();
            public Kontrahent kontrahent, odbiorca;
            public string opis = "", dostawa = "", dokspr_zaliczka = "";
            /// <summary>
            /// status_id starts at -1, meaning no row has been seen yet. After the fold it holds
            /// the common status, or -2 when the rows differ.
            /// </summary>
            public long waluta_id, status_id = -1;
            /// <summary>
            /// is_null and is_not_null start true and each row can only clear them, so with no rows
            /// both stay true.
            /// </summary>
            public bool czy_split_payment, czy_brutto, is_null = true, is_not_null = true;
        }

        /// <summary>
        /// A database null becomes an empty string through DBNull.ToString().
        /// </summary>
        private static string Tekst(DataGridViewRow row, DataGridViewColumn col) { return row.Cells[col.Index].Value.ToString(); }
        /// <summary>
        /// Any value that is not a boxed long, DBNull included, gives 0.
        /// </summary>
        private static long Id(DataGridViewRow row, DataGridViewColumn col) { return row.Cells[col.Index].Value is long ? (long)row.Cells[col.Index].Value : 0; }

        private kz Zaznaczenie()
        {
            kz k = new kz { dbr = new kzr { dbp = this }, cm = PrepareContextMenu() };
            // -1 means no currency seen yet and -2 means mixed currencies; both end up as 0 for
            // waluta_id.
            long waluta = -1;
            foreach (DataGridViewRow row in dtg_lista.SelectedRows)
            {
                k.dok_ids.Add((long)row.Cells[dtg_lista_dokzao_id.Index].Value, Tekst(row, dtg_lista_symbol));
                k.czy_brutto |= (bool)row.Cells[dtg_lista_czy_brutto.Index].Value;
                k.czy_split_payment |= (bool)row.Cells[dtg_lista_czy_split_payment.Index].Value;
                // These are ANDed over the rows. is_null stays true only when no selected order
                // has data_zak, and is_not_null only when every order has a date. A mixed
                // selection clears both, which disables Zamknij, Otwórz and Anuluj alike.
                k.is_null &= row.Cells[dtg_lista_data_zak.Index].Value is DBNull;
                k.is_not_null &= row.Cells[dtg_lista_data_zak.Index].Value is DateTime;
                // These two texts are appended with no separator, unlike opis, which joins its
                // non-empty descriptions with line breaks.
                k.dokspr_zaliczka += Tekst(row, dtg_lista_dokspr_zaliczka);
                k.dostawa += Tekst(row, dtg_lista_dostawa);
                if (Tekst(row, dtg_lista_opis) != "")
                    k.opis += (k.opis != "" ? Environment.NewLine : "") + Tekst(row, dtg_lista_opis);
                long w = (long)row.Cells[dtg_lista_waluta_id.Index].Value, s = (long)row.Cells[dtg_lista_status_id.Index].Value;
                // For currencies 3, 3, 5 the value runs 3, 3, -2 and then stays -2. The status on
                // the next line is folded the same way.
                waluta = waluta == -1 || waluta == w ? w : -2;
                k.status_id = k.status_id == -1 || k.status_id == s ? s : -2;
                Kontrahent kh = new Kontrahent(Id(row, dtg_lista_kontrahent_id), Tekst(row, dtg_lista_kontrahent_nazwa), Tekst(row, dtg_lista_kontrahent_adres), Tekst(row, dtg_lista_kontrahent_nip), Tekst(row, dtg_lista_kontrahent_pesel));
                Kontrahent od = new Kontrahent(Id(row, dtg_lista_odbiorca_id), Tekst(row, dtg_lista_odbiorca_nazwa), Tekst(row, dtg_lista_odbiorca_adres), Tekst(row, dtg_lista_odbiorca_nip), "");
                // The first row sets both parties. Each later row keeps them only while Ten finds
                // every field equal. Once a party is null it stays null, because Ten returns false
                // for a null first argument.
                bool pierwszy = k.dok_ids.Count == 1;
                k.kontrahent = pierwszy || Ten(k.kontrahent, kh) ? kh : null;
                k.odbiorca = pierwszy || Ten(k.odbiorca, od) ? od : null;
            }
            // Only a positive shared currency is kept; mixed or missing currencies give 0, which
            // disables the items that need one currency.
            k.waluta_id = waluta > 0 ? waluta : 0;
            return k;
        }

        private static bool Ten(Kontrahent a, Kontrahent b)
        {
            // The comparison goes field by field, because each row builds new Kontrahent objects,
            // so references never match.
            return a != null && a.Kontrahent_id == b.Kontrahent_id && a.Nazwa == b.Nazwa && a.Adres == b.Adres && a.Nip == b.Nip && a.Pesel == b.Pesel;
        }

        /// <summary>
        /// A right click selects the row under the cursor (keeping a selection that holds it) and
        /// opens the menu for the selected orders.
        /// </summary>
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a single right click opens the menu.
            if (e.Button != MouseButtons.Right || e.Clicks != 1)
                return;
            DataGridView.HitTestInfo hti = dtg_lista.HitTest(e.X, e.Y);
            if (hti.RowIndex >= 0)
            {
                if (!dtg_lista.Rows[hti.RowIndex].Selected)
                    dtg_lista.ClearSelection();
                dtg_lista.Rows[hti.RowIndex].Selected = true;
            }
            // A click outside any row keeps the current selection. With nothing selected, the menu
            // keeps only what PrepareContextMenu added.
            kz k = Zaznaczenie();
            if (k.dok_ids.Count > 0)
            {
                // Each handler made here captures k, so every item carries the snapshot of the
                // menu it belongs to.
                Func<Action<object, EventArgs>, EventHandler> dla = akcja => (s, a) => { _kontekst = k; akcja(s, a); };
                ToolStripItemCollection m = k.cm.Items;
                m.Add(new ToolStripSeparator());
                m.Add("Zamknij", null, dla(cmOtwZak)).Enabled = k.is_null;
                m.Add("Otwórz", null, dla(cmOtwOtw)).Enabled = k.is_not_null;
                m.Add("Anuluj", null, dla(cmOtwAnu)).Enabled = k.is_null;
                m.Add(new ToolStripSeparator());
                // Status checks use the folded status, so a mixed selection (-2) enables none of
                // the status-bound items.
                m.Add("Wydziel pozycje dokumentu", null, dla(cmPodzialPoz)).Enabled = k.status_id == 0;
                m.Add(new ToolStripSeparator());
                // This item is enabled only for exactly one order with status 1; two orders, or
                // status 0, disable it.
                m.Add("Twórz dok. magazynowy do zamówienia", null, dla(cmDokMag)).Enabled = k.dok_ids.Count == 1 && k.status_id == 1;
                m.Add("Twórz dok. magazynowy powiązany", null, dla(cmCreateDokMag)).Enabled = k.dok_ids.Count == 1;
                m.Add("Twórz dok. magazynowy WZ", null, dla(cmCreateDokMagWZ)).Enabled = k.dok_ids.Count == 1;
                m.Add("Twórz dok. wydania do zamówienia", null, dla(cmCreateDokWyd));
                m.Add(new ToolStripSeparator());
                // This item needs one shared buyer, one currency and status 1 across the whole
                // selection.
                m.Add("Twórz rozliczający dok. sprzedaży", null, dla(cmDokZalUstal)).Enabled = k.kontrahent != null && k.waluta_id > 0 && k.status_id == 1;
                ToolStripMenuItem powiazany = new ToolStripMenuItem("Twórz powiązany dok. sprzedaży") { Enabled = k.waluta_id > 0 && k.status_id == 1 };
                // If the lookup fails, the error is reported and the submenu is still added,
                // possibly empty, so the rest of the menu still opens.
                try
                {
                    foreach (DataRow r in SQL.App.pAppCombo(App.SQLConnection, null, Name, "dtg_lista_menu_dokspr_powiaany", PS_Usr.UsrId).Rows)
                        powiazany.DropDownItems.Add(r[1].ToString(), null, dla(k.WstawNaPodstawie_Click)).Tag = Convert.ToInt16(r[0]);
                }
                catch (Exception ex)
                {
                    App.OnError(this, "pobierania rodzajów dokumentów", ex);
                }
                m.Add(powiazany);
                m.Add("Twórz dok. sprzedaży z kilku zamówień.", null, dla(cmDokSprUtworz)).Enabled = k.waluta_id > 0;
                m.Add("Twórz dok. sprzedaży na podstawie zamówienia (Cykl)", null, dla(k.TworzenieCykliczne_Click)).Enabled = k.waluta_id > 0;
                m.Add("Kopiuj pozycje do dok. sprzedaży", null, dla(k.KopiujPozycje_Click));
                m.Add("Dokument JPK sprzedaży", null, dla(k.DokumentJpkSprzedazy_Click));
                m.Add("Twórz dok. zadania", null, dla(k.DokumentZad_Click));
                m.Add(new ToolStripSeparator());
                ToolStripMenuItem wyslij = new ToolStripMenuItem(Items.MailDok.ContextMenuText, Items.MailDok.ContextMenuImage);
                wyslij.DropDownItems.Add("KONTRAHENT", null, dla(openEmailEditorOld));
                m.Add(wyslij);
                // The order submenu is added only for a single order while that module is loaded,
                // and only when at least one order kind is listed.
                if (k.dok_ids.Count == 1 && miroTra.ModuleHelpers.Zlecenia.ZleceniaModuleHelper.IsZleceniaModuleLoaded)
                {
                    ToolStripMenuItem zlecenie = new ToolStripMenuItem("Twórz zlecenie");
                    foreach (DataRow r in SQL.DokZlcRodz.pDokZlcRodz_lst(App.SQLConnection, null, 0).Rows)
                        zlecenie.DropDownItems.Add(r["nazwa"].ToString(), null, dla(new ZlecenieKontekst { wiersz = r, dokumenty = k }.UtworzZlecenie_Click));
                    if (zlecenie.DropDownItems.Count > 0)
                    {
                        m.Add(new ToolStripSeparator());
                        m.Add(zlecenie);
                    }
                }
            }
            // The menu is shown even when no order is selected.
            k.cm.Show(dtg_lista, e.Location);
        }

        private void okno_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The list is enabled again once the window that disabled it closes.
            Enabled = true;
        }

        /// <summary>
        /// Handles one result row of the close-info list, which arrives in param. It finds the
        /// selected grid row with the same order id, builds the attachment, and creates the mail
        /// record in a transaction of its own.
        /// </summary>
        private void wyslijWiadomoscEmailKontrahent(object param)
        {
            frm_dok_close_info.DokCloseInfoRow item = (frm_dok_close_info.DokCloseInfoRow)param;
            // With more than one result row, an error is written into that row for the summary
            // list instead of showing a message box for each order.
            bool zadanie = item.Table.Rows.Count > 1;
            foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                if ((long)row.Cells[dtg_lista_dokzao_id.Index].Value == item.Id)
                {
                    string email = Tekst(row, dtg_lista_email).Trim(), blad = Tekst(row, dtg_lista_email_info).Trim();
                    // An info text already on the row counts as the error. An empty address with
                    // no info gets a default message, and no mail is attempted.
                    if (email == "" && blad == "")
                        blad = "Brak adresu e-mail";
                    SqlTransaction t = null;
                    if (blad == "")
                        try
                        {
                            byte[] zal = Items.MailDok.GenerateZalacznik(DokTyp, item.Id, new WdrZamOdb(this, (long)row.Cells[dtg_lista_rodzaj_id.Index].Value, item.Id, Tekst(row, dtg_lista_symbol)));
                            long mail_id = 0;
                            // It starts at -255, which the check below treats as a failure unless
                            // the procedure sets a higher value.
                            short status = -255;
                            string info = "";
                            t = App.SQLConnection.BeginTransaction();
                            SQL.MailDok.pMailDokTworz(App.SQLConnection, t, ref mail_id, (short)DokTyp, item.Id, email, Id(row, dtg_lista_kontrahent_id), zal, PS_Usr.UsrId, PS_Usr.Nazwa, ref status, ref info);
                            // A status of -100 or lower is a failure: the record is rolled back,
                            // and the procedure's info, or a generic text, becomes the message.
                            if (status <= -100)
                            {
                                t.Rollback();
                                blad = string.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas tworzenia wiadomości !" : info;
                            }
                            else
                                t.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Rollback errors are dropped, so the message reported is that of the
                            // original exception.
                            try { if (t != null) t.Rollback(); } catch { }
                            blad = ex.Message;
                        }
                    if (blad != "" && zadanie)
                    {
                        item.CzyBlad = true;
                        item.Opis = blad;
                    }
                    else if (blad != "")
                        MessageBox.Show(this, blad, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
        }

        /// <summary>
        /// A warehouse document from the ticked lines of an order (pDokZaoDokMag); the results
        /// are listed and the order's row is read again.
        /// </summary>
        private void dtg_listaDokMagCreate(Kontrahent kontrahent, long dokzao_id, string symbol, DDane pozycje, bool czy_nad)
        {
            // Warehouse 0 is passed, and the list row is reloaded whether or not the creation
            // succeeded.
            frm_dok_zao_dokmag_create.Utworz(this, dokzao_id, symbol, pozycje, 0, czy_nad);
            dtg_lista_load(dokzao_id);
        }
    }
}
