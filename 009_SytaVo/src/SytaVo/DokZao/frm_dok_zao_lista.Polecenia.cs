/*
 * Handlers that turn the documents selected in the list (dok_ids) into follow-up work: sales
 * document edit windows prefilled with positions, cyclic sales documents, a JPK sales document, a
 * zad document, or orders via ZlecenieKontekst. The handlers that check results pass status and
 * komunikat by ref to a stored-procedure wrapper and read them the same way: at or below -255 an
 * unexpected error, at or below -100 an error with an optional message, and anything higher
 * success with an optional info message. The wait cursor is reset before any message box is shown.
 * ZlecenieKontekst needs wiersz and dokumenty set before its click handler runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.DokZad;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using miroTra.ModuleHelpers.Zlecenia;

namespace SytaVo.DokZao {
	public partial class frm_dok_zao_lista : FormList, IReports.IRaportForm, SysRunInterface, miroTra.Classes.IObiektAtr {

		private sealed partial class kz {

			internal void WstawNaPodstawie_Click(object sender, EventArgs e) {
				ToolStripMenuItem item = sender as ToolStripMenuItem;
				// Only menu items whose Tag is a boxed short act; any other sender or Tag type is
				// ignored, and the short is passed on as the type of document to build.
				if (item != null && item.Tag is short) {
					short typ = (short)item.Tag;
					frm__okno_glowne okno = App.OknoGlowne as frm__okno_glowne;
					if (okno != null && dok_ids.Count > 0) {
						List<DokumentPoz> pozycje = null;
						try {
							dbr.dbp.Cursor = Cursors.WaitCursor;
							// Starting at -255 means that if the wrapper leaves status unchanged,
							// the result is reported as an unexpected error.
							short status = -255;
							string komunikat = "";
							pozycje = DokumentPoz.Parse(SytaVo.SQL.DokZao.pDokSprDokZaoPoz(App.SQLConnection, null, dok_ids, typ, PS_Usr.Nazwa, PS_Usr.UsrId, ref status, ref komunikat));
							dbr.dbp.Cursor = Cursors.Default;
							if (status <= -255) {
								MessageBox.Show(dbr.dbp, "Wystąpił nieoczekiwany błąd podczas pobierania pozycji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								return;
							}
							// Reached only for -254..-100, because -255 and lower returned above.
							if (status <= -100) {
								if (string.IsNullOrEmpty(komunikat)) {
									MessageBox.Show(dbr.dbp, "Wystąpił nieoczekiwany błąd podczas pobierania pozycji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								} else {
									MessageBox.Show(dbr.dbp, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								}
								return;
							}
							if (!string.IsNullOrEmpty(komunikat)) {
								MessageBox.Show(dbr.dbp, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
							// The parsed positions go in the last argument, so the edit window
							// opens prefilled while still getting the source ids and document
							// type.
							okno.Show_frm_dok_spr_edit(null, default(Obiekt), dok_ids, dbr.dbp.DokTyp, kontrahent, odbiorca, opis, waluta_id, true, null, false, decimal.Zero, false, false, czy_brutto, false, pozycje);
						} catch (Exception ex) {
							dbr.dbp.Cursor = Cursors.Default;
							App.OnError(dbr.dbp, "pobierania pozycji dokumentu", ex);
						}
					}
				}
			}

			internal void KopiujPozycje_Click(object sender, EventArgs e) {
				if (dok_ids.Count > 0) {
					try {
						dbr.dbp.Cursor = Cursors.WaitCursor;
						List<DokumentPoz> pozycje = DokumentPoz.Parse(SytaVo.SQL.DokZao.pDokZao_lst_poz(App.SQLConnection, null, dok_ids));
						// Every copied position has its header id and parent-position id zeroed
						// before being handed to the new sales document.
						foreach (DokumentPoz poz in pozycje) {
							poz.DokNag_id = 0L;
							poz.DokPoz_id_nad = 0L;
						}
						dbr.dbp.Cursor = Cursors.Default;
						// Without a kontrahent no question is asked and false is passed on.
						bool? utrzymajWartosc = false;
						if (kontrahent != null) {
							DialogResult wynik = MessageBox.Show(dbr.dbp, "Czy utrzymać wartość dokumentu z dokumentu źródowego ?" + Environment.NewLine + "Ceny w walucie nie będą przeliczane.", "Dokument sprzedaży", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							if (wynik == DialogResult.Cancel) {
								return;
							}
							utrzymajWartosc = wynik == DialogResult.Yes;
						}
						(dbr.dbp.MdiParent as frm__okno_glowne).Show_frm_dok_spr_edit(false, false, null, pozycje, kontrahent, odbiorca, opis, waluta_id, utrzymajWartosc, czy_split_payment);
					} catch (Exception ex) {
						dbr.dbp.Cursor = Cursors.Default;
						App.OnError(dbr.dbp, "pobierania pozycji dokumentu", ex);
					}
				}
			}

			internal void TworzenieCykliczne_Click(object sender, EventArgs e) {
				if (dok_ids.Count > 0) {
					DateTime data = DateTime.Today;
					// The date is asked for at most once: the first selected row whose cycle cell
					// holds -1 opens the dialog, limited to 2000-01-01..2099-12-31. OK stores the
					// date and stops the scan, while closing it any other way aborts the whole
					// operation. If no row holds -1, today's date is used.
					foreach (DataGridViewRow row in dbr.dbp.dtg_lista.SelectedRows) {
						if ((short)row.Cells[dbr.dbp.dtg_lista_dokspr_cykl_data.Index].Value == -1) {
							using (frm_data_select okno = new frm_data_select("Data dokumentu sprzedaży", data, new DateTime(2000, 1, 1), new DateTime(2099, 12, 31), 0L, 0)) {
								if (okno.ShowDialog() == DialogResult.OK) {
									data = okno.Data;
									break;
								}
								return;
							}
						}
					}
					SqlTransaction transakcja = null;
					try {
						string komunikat = "";
						short status = -255;
						dbr.dbp.Cursor = Cursors.WaitCursor;
						// The procedure runs inside this transaction, so the documents it creates
						// are rolled back on an error status and kept only by the Commit below.
						transakcja = App.SQLConnection.BeginTransaction();
						DataTable dokumenty = SytaVo.SQL.DokZao.pDokZaoDokSprCykl(App.SQLConnection, transakcja, dok_ids, App.OkresBierzacy.Okres_id, data, PS_Usr.UsrId, PS_Usr.Nazwa, ref status, ref komunikat);
						dbr.dbp.Cursor = Cursors.Default;
						if (status <= -255) {
							transakcja.Rollback();
							MessageBox.Show(dbr.dbp, "Wystąpił nieoczekiwany błąd podczas tworzenia dokumentów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						} else if (status <= -100) {
							transakcja.Rollback();
							if (string.IsNullOrEmpty(komunikat)) {
								MessageBox.Show(dbr.dbp, "Wystąpił nieoczekiwany błąd podczas tworzenia dokumentów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							} else {
								MessageBox.Show(dbr.dbp, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						} else {
							transakcja.Commit();
							if (!string.IsNullOrEmpty(komunikat)) {
								MessageBox.Show(dbr.dbp, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
							// The summary window opens only when the procedure returned at least
							// one row.
							if (dokumenty != null && dokumenty.Rows.Count > 0) {
								frm_dok_close_info.Show(dbr.dbp.MdiParent, "tworzenia dokumentów", dokumenty, komunikat, -1, null, -1, null, null);
							}
							// With one source document the reloaded list is passed its id, e.g.
							// Dane_id 57 gives dtg_lista_load(57); with several, 0 is passed.
							if (dok_ids.Count == 1) {
								dbr.dbp.dtg_lista_load(dok_ids[0].Dane_id);
							} else {
								dbr.dbp.dtg_lista_load(0L);
							}
						}
					} catch (Exception ex) {
						dbr.dbp.Cursor = Cursors.Default;
						// The rollback is guarded because transakcja is still null if
						// BeginTransaction itself threw, and the resulting exception is swallowed
						// so the original message is shown.
						try {
							transakcja.Rollback();
						} catch {
						}
						MessageBox.Show(dbr.dbp, "Wystąpił nieoczekiwany błąd podczas tworzenia dokumentów !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}

			internal void DokumentJpkSprzedazy_Click(object sender, EventArgs e) {
				if (dok_ids.Count > 0) {
					(dbr.dbp.MdiParent as frm__okno_glowne).Show_frm_dok_spr_edit(null, Obiekt.JPK_Sprzedaz, dok_ids, dbr.dbp.DokTyp, kontrahent, odbiorca, opis, waluta_id, null, null, czy_split_payment, decimal.Zero, false, false, null, true, null);
				}
			}

			internal void DokumentZad_Click(object sender, EventArgs e) {
				// The new zad edit form is opened as an MDI child with the selected ids and the
				// list's document type.
				App.OknoGlowne.ShowMdiChildForm<frm_dok_zad_edit>(new frm_dok_zad_edit(0L, 0L, false, dok_ids, dbr.dbp.DokTyp), dbr.dbp);
			}
		}

		/// <summary>
		/// Binds one order-kind row to the kz whose first selected document the order is created
		/// from.
		/// </summary>
		private sealed class ZlecenieKontekst {
			public DataRow wiersz;
			public kz dokumenty;

			internal void UtworzZlecenie_Click(object sender, EventArgs e) {
				// The row must hold rodzaj_id as a long, since it is unboxed directly.
				long rodzajId = (long)wiersz["rodzaj_id"];
				SqlTransaction transakcja = null;
				try {
					short potwierdzenie = 0;
					string komunikat = "";
					short status = -255;
					// Each pass opens its own transaction and commits or rolls it back before the
					// next. A status in -254..-200 is a warning: Yes resends the status as
					// potwierdzenie and No resends its negation, e.g. -210 becomes -210 or 210,
					// and the loop calls the procedure again. Every other outcome sets
					// potwierdzenie to 0 and ends the loop.
					do {
						dokumenty.dbr.dbp.Cursor = Cursors.WaitCursor;
						transakcja = App.SQLConnection.BeginTransaction();
						// Only the first selected document, dok_ids[0], is used, whatever the
						// number of selected rows.
						DataTable zlecenia = SytaVo.SQL.DokZao.pDokZaoDokZlc(App.SQLConnection, transakcja, potwierdzenie, dokumenty.dok_ids[0].Dane_id, null, rodzajId, PS_Usr.Nazwa, PS_Usr.UsrId, ref status, ref komunikat);
						if (status <= -255) {
							transakcja.Rollback();
							dokumenty.dbr.dbp.Cursor = Cursors.Default;
							MessageBox.Show(dokumenty.dbr.dbp, "Wystąpił nieoczekiwany błąd podczas tworzenia zlecenia !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							potwierdzenie = 0;
						} else if (status <= -200) {
							transakcja.Rollback();
							dokumenty.dbr.dbp.Cursor = Cursors.Default;
							DialogResult wynik = MessageBox.Show(dokumenty.dbr.dbp, komunikat, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
							if (wynik == DialogResult.Yes) {
								potwierdzenie = status;
							} else if (wynik == DialogResult.No) {
								potwierdzenie = (short)(-status);
							} else {
								potwierdzenie = 0;
							}
						} else if (status <= -100) {
							transakcja.Rollback();
							dokumenty.dbr.dbp.Cursor = Cursors.Default;
							if (string.IsNullOrEmpty(komunikat)) {
								MessageBox.Show(dokumenty.dbr.dbp, "Wystąpił nieoczekiwany błąd podczas tworzenia zlecenia !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							} else {
								MessageBox.Show(dokumenty.dbr.dbp, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
							potwierdzenie = 0;
						} else {
							transakcja.Commit();
							dokumenty.dbr.dbp.Cursor = Cursors.Default;
							if (!string.IsNullOrEmpty(komunikat)) {
								MessageBox.Show(dokumenty.dbr.dbp, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
							// The list of created orders is shown only when rows came back, after
							// any info message.
							if (zlecenia != null && zlecenia.Rows.Count > 0) {
								frm_zlecenia_add_info.Show(dokumenty.dbr.dbp.MdiParent, "Utworzone zlecenia", zlecenia, komunikat, -1, null, -1, null, null);
							}
							potwierdzenie = 0;
						}
					} while (potwierdzenie != 0);
				} catch (Exception ex) {
					// As in the cyclic handler, the rollback is attempted blindly, since the
					// transaction may be null or already finished, before the error is reported
					// through App.OnError.
					try {
						transakcja.Rollback();
					} catch {
					}
					dokumenty.dbr.dbp.Cursor = Cursors.Default;
					App.OnError(dokumenty.dbr.dbp, "tworzenia zlecenia", ex);
				}
			}
		}
	}
}
