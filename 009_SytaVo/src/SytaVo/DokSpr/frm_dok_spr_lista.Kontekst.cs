/*
 * Context-menu handlers for the document list grid, each working from the selected rows or from
 * state held on a kontekst object. The e-mail handler collects the selected rows' ids and symbols
 * into one table. The advance handler calls pDokSpr_add_zal inside a transaction and, only if that
 * commits, opens an edit window for a new final invoice. Once that window is shown, the handler
 * fills it with positions and their partia lists. The remaining handlers forward the first
 * selected id, rodzaj or first result cell to a method on the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL.Typy;
using SytaVo.SQL;
using System.Data.SqlClient;
using IReports;
using SytaVo.Classes;
using miroTra.Classes;

namespace SytaVo.DokSpr
{
    public partial class frm_dok_spr_lista : FormList, IRaportForm, SysRunInterface, IObiektAtr
    {
        #region frm_dok_spr_lista_WyslijWiadomoscEmail_Click
        private sealed partial class mx
        {
            internal void WyslijWiadomoscEmail_Click(object ss, EventArgs ee)
            {
                // The menu is closed before any work starts, so it does not stay open while the
                // wait cursor is shown.
                cm.Close();
                dgc.Cursor = Cursors.WaitCursor;
                try
                {
                    frm_dok_close_info.DokCloseInfoTable tabela = new frm_dok_close_info.DokCloseInfoTable();
                    foreach (DataGridViewRow wiersz in dgc.dtg_lista.SelectedRows)
                    {
                        // Each selected row needs a non-null long id and a non-null symbol;
                        // otherwise the cast or ToString throws and the catch reports it.
                        tabela.AddDokCloseInfoTableRow((long)wiersz.Cells[dgc.dtg_lista_dokspr_id.Index].Value, false, wiersz.Cells[dgc.dtg_lista_symbol.Index].Value.ToString(), "");
                    }
                    // Several rows go to frm_dok_close_info together with the sending method as a
                    // thread-start delegate. A single row is sent directly. With no row selected,
                    // Rows[0] throws and App.OnError reports it.
                    if (tabela.Rows.Count > 1)
                    {
                        frm_dok_close_info.Show(dgc, "Wiadomości email", tabela, "", -1, null, -1, null, new System.Threading.ParameterizedThreadStart(dgc.wyslijWiadomoscEmailKontrahent));
                    }
                    else
                    {
                        dgc.wyslijWiadomoscEmailKontrahent(tabela.Rows[0]);
                    }
                    dgc.Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    dgc.Cursor = Cursors.Default;
                    App.OnError(dgc, "przygotowywania waidomości", ex);
                }
            }
        }
        #endregion frm_dok_spr_lista_WyslijWiadomoscEmail_Click

        private sealed class DodajZaliczkiKontekst
        {
            public string opis;
            public mx kontekst;

            internal void DodajZaliczki_Click(object ss, EventArgs ee)
            {
                decimal kwota = default(decimal);
                DDane dane = new DDane();
                SqlTransaction transakcja = null;
                try
                {
                    kontekst.dgc.Cursor = Cursors.WaitCursor;
                    transakcja = App.SQLConnection.BeginTransaction();
                    string komunikat = "";
                    // The status starts at -255, so it counts as a failure unless the procedure
                    // writes back a value above -100.
                    short status = -255;
                    // The procedure fills kwota, status and komunikat through ref parameters, and
                    // its result set is parsed into dane.
                    dane = DDane.Poz.Parse(SytaVo.SQL.DokSpr.pDokSpr_add_zal(App.SQLConnection, transakcja, ref kwota, PS_Usr.Nazwa, PS_Usr.UsrId, kontekst.dok_ids, ref status, ref komunikat).CreateDataReader());
                    // Any status of -100 or lower rolls back. The procedure's message is shown, or
                    // a generic one if that message is empty.
                    if (status <= -100)
                    {
                        transakcja.Rollback();
                        kontekst.dgc.Cursor = Cursors.Default;
                        if (string.IsNullOrEmpty(komunikat))
                        {
                            MessageBox.Show(kontekst.dgc, "Wystąpił nieoczekiwany błąd podczas pobierania danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            MessageBox.Show(kontekst.dgc, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        return;
                    }
                    transakcja.Commit();
                    kontekst.dgc.Cursor = Cursors.Default;
                    // On success, a non-empty komunikat is still shown, but as information.
                    if (!string.IsNullOrEmpty(komunikat))
                    {
                        MessageBox.Show(kontekst.dgc, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        // The rollback is wrapped because transakcja is null if BeginTransaction
                        // failed, and Rollback throws once the transaction has completed.
                        transakcja.Rollback();
                    }
                    catch
                    {
                    }
                    kontekst.dgc.Cursor = Cursors.Default;
                    MessageBox.Show(kontekst.dgc, "Wystąpił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // This runs only after a commit, since every failure path returns first. waluta_id
                // must have a value, or .Value throws.
                frm_dok_spr_edit oknoEdit = (kontekst.dgc.MdiParent as frm__okno_glowne).Show_frm_dok_spr_edit(dane, Obiekt.FakturaKoncowa, null, Obiekt.Brak, kontekst.kontrahent, kontekst.odbiorca, opis, kontekst.waluta_id.Value, true, null, false, kwota, false, false, null, true, null);
                // Positions are loaded once the window is shown, outside the committed transaction
                // (null is passed). If loading fails, only a message appears and the window stays
                // open.
                oknoEdit.Shown += (sss, eee) =>
                {
                    try
                    {
                        foreach (DokumentPoz pozycja in DokumentPoz.Parse(SytaVo.SQL.DokSpr.pDokSpr_add_zal_poz(App.SQLConnection, null, kontekst.dok_ids, 0L)))
                        {
                            // Each position gets the partia rows found by its DokNag_id and
                            // DokPoz_id_nad before it is added to the window.
                            foreach (Partia partia in Partia.Parse(SytaVo.SQL.DokSpr.pDokSpr_lst_poz_partia(App.SQLConnection, null, pozycja.DokNag_id, pozycja.DokPoz_id_nad, 0L)))
                            {
                                pozycja.AddPartia(partia);
                            }
                            oknoEdit.AddPozycja(pozycja);
                        }
                    }
                    catch (Exception ex)
                    {
                        kontekst.dgc.Cursor = Cursors.Default;
                        MessageBox.Show(kontekst.dgc, "Wystąpił nieoczekiwany błąd podczas dodawania zaliczek !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                };
            }
        }

        private sealed class KorektaSkontoKontekst
        {
            public List<DataRowView> rodzaje;
            public mx kontekst;

            internal void KorektaSkonto_Click(object ss, EventArgs ee)
            {
                // Only the first selected row and the first entry of rodzaje are used, so each
                // must hold at least one item.
                kontekst.dgc.korektaSkonto((long)kontekst.dgc.dtg_lista.SelectedRows[0].Cells[kontekst.dgc.dtg_lista_dokspr_id.Index].Value, (long)rodzaje[0]["rodzaj_id"]);
            }
        }

        private sealed class EwdGrpKontekst
        {
            public DataTable dt_ewd;
            public mx kontekst;

            internal void EwdGrp_Click(object ss, EventArgs ee)
            {
                // The first column of the first row in dt_ewd must hold a boxed int, or the cast
                // throws.
                kontekst.dgc.EwdGrp((int)dt_ewd.Rows[0][0]);
            }
        }
    }
}
