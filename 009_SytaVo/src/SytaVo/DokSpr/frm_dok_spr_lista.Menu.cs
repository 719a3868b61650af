/*
 * Builds and shows the right-click context menu for the sales document grid, and handles left
 * clicks on the note column. On a right click it first settles the selection. It then scans the
 * selected rows to find values they share (contractor, recipient, currency, sale date range,
 * status flags) and stores them on one context object that several menu handlers use. Items are
 * added group by group, with enabled states derived from those shared values. Most single-document
 * actions run a stored-procedure wrapper inside a transaction, treat an error code of -100 or
 * lower as failure and roll back, otherwise commit and reload the list positioned on that
 * document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.Controls;
using IReports;
using SytaVo.Items;
using SytaVo.Peryferia;
using System.IO;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using SytaVo.ModuleHelpers.Task;
using miroTra.Classes;
using miroTra.DokKSeF;
using Stanowisko = SytaVo.Items.Stanowisko;

namespace SytaVo.DokSpr
{
	public partial class frm_dok_spr_lista : FormList, IRaportForm, SysRunInterface, IObiektAtr
	{

		#region Metody wywoływane z Controls

		private void dtg_lista_MouseClick(Object sender, MouseEventArgs e)
		{
			// Only a single right click builds the menu. Any other right click falls through to
			// the left-button check below, which it does not match, so nothing happens.
			if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
			{
				#region Lokal
				// Holds the grid's form, the menu, the selected document ids and the shared
				// contractor, recipient, currency and date-range values. The handlers attached
				// below read these fields when an item is clicked.
				mx dgr = new mx();
				dgr.dgc = this;

				DataGridView.HitTestInfo HTI = dtg_lista.HitTest(e.X, e.Y);
				if (HTI.RowIndex >= 0)
				{
					// Right-clicking a row that is already selected keeps the current
					// multi-selection. Right-clicking an unselected row clears the selection
					// first, so only that row ends up selected.
					if (!dtg_lista.Rows[HTI.RowIndex].Selected)
						dtg_lista.ClearSelection();
					dtg_lista.Rows[HTI.RowIndex].Selected = true;
				}

				dgr.cm = PrepareContextMenu();

				ToolStripItem sti = null;

				dgr.dok_ids = new SQL.Typy.DDane();
				dgr.kontrahent = null; // null = brak/mix
				dgr.odbiorca = null; // null = brak/mix
				dgr.waluta_id = null; // null = brak/mix

				// Min starts at MaxValue and max at MinValue so the first real date replaces both.
				// Example: sale dates D1 < D2 give min D1 and max D2. If no selected row holds a
				// DateTime, min stays greater than max.
				dgr.data_spr_min = DateTime.MaxValue;
				dgr.data_spr_max = DateTime.MinValue;

				foreach (DataGridViewRow dgrow in dtg_lista.SelectedRows)
				{
					// Each selected document is recorded as id plus symbol. Later items read
					// dok_ids[0] or check its count, for example "Twórz rozchód materiałów".
					dgr.dok_ids.Add((long)dgrow.Cells[dtg_lista_dokspr_id.Index].Value, dgrow.Cells[dtg_lista_symbol.Index].Value.ToString());
					Object data_spr = dgrow.Cells[dtg_lista_data_spr.Index].Value;
					if (data_spr is DateTime)
					{
						DateTime dt = (DateTime)dgrow.Cells[dtg_lista_data_spr.Index].Value;
						if (dgr.data_spr_min > dt) dgr.data_spr_min = dt;
						if (dgr.data_spr_max < dt) dgr.data_spr_max = dt;
					}
				}

				foreach (DataGridViewRow dgrow in dtg_lista.SelectedRows)
				{
					// The first selected row seeds the contractor, and each row, including the
					// first, is then compared with it. A non-long contractor id is treated as 0.
					// Example: rows A, A, B give a match twice, then a mismatch on B, so the value
					// is reset to null and the loop stops.
					if (dgr.kontrahent == null)
						dgr.kontrahent = new Classes.Kontrahent(
							dgrow.Cells[dtg_lista_kontrahent_id.Index].Value is long ? (long)dgrow.Cells[dtg_lista_kontrahent_id.Index].Value : 0
							, dgrow.Cells[dtg_lista_kontrahent_nazwa.Index].Value.ToString()
							, dgrow.Cells[dtg_lista_kontrahent_adres.Index].Value.ToString()
							, dgrow.Cells[dtg_lista_kontrahent_nip.Index].Value.ToString()
							, dgrow.Cells[dtg_lista_kontrahent_pesel.Index].Value.ToString()
						);
					if (dgr.kontrahent.Kontrahent_id != (dgrow.Cells[dtg_lista_kontrahent_id.Index].Value is long ? (long)dgrow.Cells[dtg_lista_kontrahent_id.Index].Value : 0)
						|| dgr.kontrahent.Nazwa != dgrow.Cells[dtg_lista_kontrahent_nazwa.Index].Value.ToString()
						|| dgr.kontrahent.Adres != dgrow.Cells[dtg_lista_kontrahent_adres.Index].Value.ToString()
						|| dgr.kontrahent.Nip != dgrow.Cells[dtg_lista_kontrahent_nip.Index].Value.ToString()
						|| dgr.kontrahent.Pesel != dgrow.Cells[dtg_lista_kontrahent_pesel.Index].Value.ToString()
						)
					{ dgr.kontrahent = null; break; }
				}

				foreach (DataGridViewRow dgrow in dtg_lista.SelectedRows)
				{
					// Same shared-value scan as for the contractor, but for the recipient columns.
					// PESEL is not compared here and is stored as an empty string.
					if (dgr.odbiorca == null)
						dgr.odbiorca = new Classes.Kontrahent(
							dgrow.Cells[dtg_lista_odbiorca_id.Index].Value is long ? (long)dgrow.Cells[dtg_lista_odbiorca_id.Index].Value : 0
							, dgrow.Cells[dtg_lista_odbiorca_nazwa.Index].Value.ToString()
							, dgrow.Cells[dtg_lista_odbiorca_adres.Index].Value.ToString()
							, dgrow.Cells[dtg_lista_odbiorca_nip.Index].Value.ToString()
							, ""
						);
					if (dgr.odbiorca.Kontrahent_id != (dgrow.Cells[dtg_lista_odbiorca_id.Index].Value is long ? (long)dgrow.Cells[dtg_lista_odbiorca_id.Index].Value : 0)
						|| dgr.odbiorca.Nazwa != dgrow.Cells[dtg_lista_odbiorca_nazwa.Index].Value.ToString()
						|| dgr.odbiorca.Adres != dgrow.Cells[dtg_lista_odbiorca_adres.Index].Value.ToString()
						|| dgr.odbiorca.Nip != dgrow.Cells[dtg_lista_odbiorca_nip.Index].Value.ToString()
						)
					{ dgr.odbiorca = null; break; }
				}

				foreach (DataGridViewRow dgrow in dtg_lista.SelectedRows)
				{
					// The currency keeps a value only when every selected row has the same
					// currency id. Otherwise it becomes null, which later disables both the
					// collective invoice item and the advance settlement item.
					if (!dgr.waluta_id.HasValue)
						dgr.waluta_id = (long)dgrow.Cells[dtg_lista_waluta_id.Index].Value;
					if (dgr.waluta_id != (long)dgrow.Cells[dtg_lista_waluta_id.Index].Value)
					{ dgr.waluta_id = null; break; }
				}

				// Pozycje menu kontekstowego manipulujące całym zaznaczonym gronem.
				if (dtg_lista.SelectedRows.Count > 0)
				{
					DodajZaliczkiKontekst dgluu = new DodajZaliczkiKontekst();
					dgluu.kontekst = dgr;

					#region Dodaj do faktury
					// Flags aggregated over the selection. czy_dokdok is true if any row has it
					// (OR). czy_zaliczka and czy_dokk must hold for every row (AND), where
					// czy_dokk means the status id is above 0. Example: one advance row and one
					// ordinary row give czy_zaliczka false.
					bool czy_dokdok = false; bool czy_zaliczka = true; bool czy_dokk = true;
					dgluu.opis = "";
					foreach (DataGridViewRow dgrow in dtg_lista.SelectedRows)
					{
						czy_dokdok |= (bool)dgrow.Cells[dtg_lista_czy_dokdok.Index].Value;
						czy_zaliczka &= (bool)dgrow.Cells[dtg_lista_czy_zaliczka.Index].Value;
						czy_dokk &= (long)dgrow.Cells[dtg_lista_status_id.Index].Value > 0;
						// Non-empty descriptions of the selected rows are joined with line breaks,
						// and empty ones are skipped. Example: "a", "", "b" gives "a", a newline,
						// then "b".
						if (!string.IsNullOrEmpty(dgrow.Cells[dtg_lista_opis.Index].Value.ToString()))
						{
							if (!string.IsNullOrEmpty(dgluu.opis)) dgluu.opis += Environment.NewLine;
							dgluu.opis += dgrow.Cells[dtg_lista_opis.Index].Value.ToString();
						}
					}

					dgr.cm.Items.Add(new ToolStripSeparator());

					#region Kopiuj
					// Copying is offered only for a single selection and is greyed out when the
					// form does not allow adding new records.
					if (dtg_lista.SelectedRows.Count == 1)
					{
						sti = dgr.cm.Items.Add("Kopiuj", global::SytaVo.Properties.Resources.Copy, ((s, e2) => 
						{
							((frm__okno_glowne)MdiParent).Show_frm_dok_spr_edit(0, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value, false, false, null, false);
						}));
						sti.Enabled = AllowAddNew;
					}
					#endregion Kopiuj

					#region Do zadania
					// The task item appears only when the task module is loaded. A non-long
					// contractor id is passed as 0.
					if (dtg_lista.SelectedRows.Count == 1 && TaskModuleHelper.IsTaskModuleLoaded)
					{
						dgr.cm.Items.Add(new ToolStripSeparator());
						dgr.cm.Items.Add(new TaskModuleHelper().CreateAddToTaskToolStripItem(this, 
							((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value), 
							(dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value is long ? (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value : 0)));
					}
					#endregion Do zadania

					sti = dgr.cm.Items.Add("Dodaj do faktury zbiorczej", null, new EventHandler(dgluu.kontekst.dgh));
					// Disabled if any selected row already has czy_dokdok set, or if the selected
					// documents use different currencies.
					sti.Enabled = !czy_dokdok && dgluu.kontekst.waluta_id.HasValue;
					#endregion Dodaj do faktury

					dgr.cm.Items.Add(new ToolStripSeparator());

					#region Rozlicz zaliczkę
					sti = dgr.cm.Items.Add("Rozlicz zaliczkę", null, new EventHandler(dgluu.DodajZaliczki_Click));
					// Requires every selected row to be an advance and all of them to share one
					// currency.
					sti.Enabled = czy_zaliczka && dgluu.kontekst.waluta_id.HasValue;
					#endregion Rozlicz zaliczkę

					#region Wystaw dokument WZ z wielu dokumentów (dokk)
					// The WZ generation submenu is built only when every selected document has a
					// status above 0.
					if (czy_dokk)
					{
						List<ToolStripItem> dok_mag_wz_rodz_tsi = new List<ToolStripItem>();
						{
							try
							{
								Cursor = System.Windows.Forms.Cursors.WaitCursor;
								// Each returned row becomes one submenu entry: column 1 is the
								// text and column 0 goes into Tag. All entries share one click
								// handler, which can tell them apart by Tag.
								foreach (DataRow dr in SQL.DokSpr.pDokSprDokMagWzRodz(App.SQLConnection, null, PS_Usr.UsrId).Rows)
								{
									ToolStripItem tmp = new ToolStripMenuItem(dr[1].ToString());
									tmp.Tag = dr[0];
									tmp.Click += dgluu.kontekst.dgi;
									dok_mag_wz_rodz_tsi.Add(tmp);
								}

								// The separator and parent item are added only after the query
								// succeeds. On an exception the cursor is restored, the error is
								// reported, and the menu is still shown without this entry.
								dgr.cm.Items.Add(new ToolStripSeparator());
								dgr.cm.Items.Add(new ToolStripMenuItem("Generuj dokument magazynowy WZ", null, dok_mag_wz_rodz_tsi.ToArray()));

								Cursor = System.Windows.Forms.Cursors.Default;
							}
							catch (Exception ex)
							{
								Cursor = System.Windows.Forms.Cursors.Default;
								SytaVo.App.OnError(this, "generowania dokumentu magazynowego", ex);
							}
						}
					}
					#endregion Wystaw dokument WZ z wielu dokumentów (dokk)

					dgr.cm.Items.Add(new ToolStripSeparator());

					#region Rozchód materiałów (KPi za dokument handlowy)
					sti = dgr.cm.Items.Add("Twórz rozchód materiałów", null, new EventHandler(dgluu.kontekst.dgj));
					// Enabled only for exactly one selected document whose status is above 0.
					sti.Enabled = dgluu.kontekst.dok_ids.Count == 1 && czy_dokk;
					#endregion Rozchód materiałów (KPi za dokument handlowy)
				}
				#endregion Lokal

				#region Lokal range
				if (dtg_lista.SelectedRows.Count == 1)
				{
					#region Twórz dokument kompletacji
					sti = dgr.cm.Items.Add("Twórz dokument kompletacji", null, new EventHandler(dgr.dgk));
					// This group is shown only for a single selection, so every handler below
					// reads SelectedRows[0].
					sti.Enabled = dtg_lista.SelectedRows.Count == 1;
					#endregion Twórz dokument kompletacji

					dgr.cm.Items.Add(new ToolStripSeparator());

					#region Grupuj pozycje dokumentu
					sti = dgr.cm.Items.Add("Grupuj pozycje dokumentu", null, ((s, e2) =>
					{
						// The transaction is declared outside try so the catch block can attempt a
						// rollback. The inner try/catch around that rollback covers the case where
						// the transaction was never started or is already finished.
						SqlTransaction transaction = null;
						try
						{
							Cursor = System.Windows.Forms.Cursors.WaitCursor;
							transaction = App.SQLConnection.BeginTransaction();

							string msg = "";
							// err starts at -255, so if the wrapper never sets it the call is
							// treated as a failure (-255 <= -100).
							short err = -255;
							SQL.DokSpr.pDokSprPozGrupuj(App.SQLConnection, transaction, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value, ref err, ref msg);
							// A code of -100 or lower means failure: roll back and show the
							// returned message, or a generic one if none came back. Higher codes
							// commit, and any message is shown as information.
							if (err <= -100)
							{
								transaction.Rollback();

								Cursor = System.Windows.Forms.Cursors.Default;

								if (String.IsNullOrEmpty(msg)) MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas grupowania pozycji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
								else MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							else
							{
								transaction.Commit();
									
								Cursor = System.Windows.Forms.Cursors.Default;

								if (!String.IsNullOrEmpty(msg)) MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

								// The list is reloaded with the document id, which the name
								// suggests is used to keep that row in view.
								dtg_lista_load((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value);
							}
						}
						catch (Exception ex)
						{
							try { transaction.Rollback(); }
							catch { }
							Cursor = System.Windows.Forms.Cursors.Default;
							App.OnError(this, "grupowania pozycji", ex);
						}
					}));
					// Grouping is allowed only on a document with status 0 that is not corrected,
					// not a correction, not an advance and not an advance settlement.
					sti.Enabled =
						(long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value == 0
						&& !(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_skoryg.Index].Value
						&& !(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_korekta.Index].Value
						&& !(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_zaliczka.Index].Value
						&& !(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_zaliczka_rozl.Index].Value
					;
					#endregion Grupuj pozycje dokumentu

					dgr.cm.Items.Add(new ToolStripSeparator());

					#region Korekta pozycji PELNA
					sti = dgr.cm.Items.Add("Twórz korektę", null, ((s, e2) =>
					{
						// For an invoice, correction options are chosen in a separate form first.
						// Otherwise the edit form opens directly with a position correction and an
						// empty reason.
						if ((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_faktura.Index].Value)
						{
							((frm__okno_glowne)App.OknoGlowne).ShowMdiChildForm(
								new frm_dok_spr_kor_opcje() { Opcje = new frm_dok_spr_edit.KorektaOpcje() { DokSpr_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value } }
								, this
							);
						}
						else
						{
							frm_dok_spr_edit.KorektaOpcje ko = new frm_dok_spr_edit.KorektaOpcje
							{
								DokSpr_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value
								,
								KorektaRodzaj = frm_dok_spr_edit.KorektaRodzaj.Pozycji
								,
								Przyczyna = ""
							};

							App.OknoGlowne.ShowMdiChildForm(new frm_dok_spr_edit(ko), null);
						}
					}));
					// A correction needs a status above 0 and no existing correction of this
					// document.
					sti.Enabled =
						(long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value > 0
						&& !(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_skoryg.Index].Value
					;
					#endregion Korekta pozycji PELNA

					#region Korekta pozycji SKONTO
					// The discount correction is offered only when the row has a non-zero
					// correction kind id. That id is also used below to mark the preferred kind in
					// bold.
					if ((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_skonto_rodzaj_id_kor.Index].Value != 0)
					{
						KorektaSkontoKontekst dgrs = new KorektaSkontoKontekst();
						dgrs.kontekst = dgr;
						dgrs.rodzaje = new List<DataRowView>();

						long k_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_skonto_rodzaj_id_kor.Index].Value;

						try
						{
							// Candidate kinds come from the kind filter combo's rows. A row
							// qualifies when it is a correction and its receipt and invoice flags
							// equal the selected document's. A failure while reading is only
							// logged, so the list may be empty or partial.
							foreach (DataRowView row in cmb_filtr_rodzaj.Items)
							{
								if (row["czy_korekta"].Equals(true)
									&& (row["czy_paragon"].Equals(dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_paragon.Index].Value))
									&& (row["czy_faktura"].Equals(dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_faktura.Index].Value))
								)
								{
									dgrs.rodzaje.Add(row);
								}
							}
						}
						catch (Exception ex)
						{
							App.Debug("Błąd pobierania rodzajów dokumnentu dla korekty STORNO", ex, DebugLevel.Error);
						}

						// With several kinds, a submenu lists them. Each entry's Tag holds its
						// rodzaj_id and is read when the entry is clicked, so setting Tag after
						// the handler is attached is fine. With exactly one kind, a single item is
						// added. With none, nothing is added.
						if (dgrs.rodzaje.Count > 1)
						{
							ToolStripMenuItem tsmi_skonto = new ToolStripMenuItem("Twórz korektę SKONTO", null);
							foreach (DataRowView row in dgrs.rodzaje)
							{
								ToolStripItem tsi = tsmi_skonto.DropDownItems.Add(row["nazwa"].ToString(), null, ((s, e2) =>
								{
									korektaSkonto((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value, (long)(s as ToolStripItem).Tag);
								}));
								// Bolding applies only for a positive kind id that equals this
								// entry's rodzaj_id.
								if (k_id > 0 && row["rodzaj_id"].Equals(k_id))
								{
									tsi.Font = new Font(tsi.Font, FontStyle.Bold);
								}
								tsi.Tag = row["rodzaj_id"];
							}
							sti = tsmi_skonto;
							sti.Enabled =
								(long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value > 0
								&& !(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_skoryg.Index].Value
							;
							dgrs.kontekst.cm.Items.Add(sti);
						}

						if (dgrs.rodzaje.Count == 1)
						{
							sti = dgrs.kontekst.cm.Items.Add("Twórz korektę SKONTO", null, new EventHandler(dgrs.KorektaSkonto_Click));
							sti.Enabled =
								(long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value > 0
								&& !(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_skoryg.Index].Value
							;
						}
					}
					#endregion Korekta pozycji SKONTO
				}
				#endregion Lokal range

				#region Lokal kasowe
				if (dtg_lista.SelectedRows.Count > 0)
				{
					EwdGrpKontekst dgy = new EwdGrpKontekst();
					dgy.kontekst = dgr;

					#region Menu ewidencji
					// The list of entry types comes from a combo query keyed by this form's Name.
					// If it returns no rows, the whole group, separator included, is skipped.
					dgy.dt_ewd = SQL.App.pAppCombo(App.SQLConnection, null, Name, "menu_typ_ewd_add", PS_Usr.UsrId);
					if (dgy.dt_ewd.Rows.Count > 0)
					{
						// separator
						dgy.kontekst.cm.Items.Add(new ToolStripSeparator());

						#region EWD w pozycji menu ewidencji sprzedaży
						// One type gives a single item with a shared handler. Several types give a
						// submenu whose entries pass Tag, taken from column 0 and cast to int at
						// click time, to EwdGrp.
						if (dgy.dt_ewd.Rows.Count == 1)
							sti = dgy.kontekst.cm.Items.Add("Twórz wpis do ewidencji sprzedaży", null, new EventHandler(dgy.EwdGrp_Click));
						else
						{
							ToolStripMenuItem tsmi = new ToolStripMenuItem("Twórz wpis do ewidencji sprzedaży", null);
							foreach (DataRow r in dgy.dt_ewd.Rows)
							{
								ToolStripItem item = tsmi.DropDownItems.Add(r[1].ToString(), null, (s, e2) => { EwdGrp((int)(s as ToolStripItem).Tag); });
								item.Tag = r[0];
							}
							dgy.kontekst.cm.Items.Add(tsmi);
						}
						#endregion EWD w pozycji menu ewidencji sprzedaży
					}
					#endregion Menu ewidencji
				}
				#endregion Lokal kasowe

				#region Lokal specjalny
				if (dtg_lista.SelectedRows.Count == 1)
				{
					// separator
					dgr.cm.Items.Add(new ToolStripSeparator());

					#region Duplikat
					// The label reflects the current duplicate flag. The stored procedure receives
					// only the document id and user name, not the target state.
					sti = dgr.cm.Items.Add(
						(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_duplikat.Index].Value
							? "Odznacz duplikat"
							: "Zaznacz duplikat"
						, null, ((s, e2) =>
					{
						SqlTransaction transaction = null;
						try
						{
							Cursor = System.Windows.Forms.Cursors.WaitCursor;
							transaction = App.SQLConnection.BeginTransaction();

							string msg = "";
							short err = -255;
							SQL.DokSpr.pDokSpr_duplikat(App.SQLConnection, transaction
								, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value
								, PS_Usr.Nazwa
								, ref err, ref msg);
							if (err <= -100)
							{
								transaction.Rollback();

								Cursor = System.Windows.Forms.Cursors.Default;

								if (String.IsNullOrEmpty(msg)) MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
								else MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
								// Returning here skips the commit and the reload after a failure.
								return;
							}
							transaction.Commit();
							Cursor = System.Windows.Forms.Cursors.Default;
							if (!String.IsNullOrEmpty(msg)) MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

							dtg_lista_load((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value);
						}
						catch (Exception ex)
						{
							try { transaction.Rollback(); }
							catch { }
							Cursor = System.Windows.Forms.Cursors.Default;
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}));
					#endregion Duplikat

					#region Faktura do paragonu
					// This toggle exists only for receipts. The label shows whether the
					// invoice-for-receipt print mark is currently set.
					if ((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_paragon.Index].Value)
					{
						sti = dgr.cm.Items.Add(
							(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_fvwdr.Index].Value
								? "Odznacz wydruk: Faktura do paragonu"
								: "Zaznacz wydruk: Faktura do paragonu"
							, null, ((s, e2) =>
						{
							Cursor = System.Windows.Forms.Cursors.WaitCursor;
							long i_dok_paragon_id = -1;
							SqlTransaction transaction = null;
							try
							{
								i_dok_paragon_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value;

								// Unlike the other handlers, err starts at 0 here, so a wrapper
								// that leaves it untouched counts as success.
								short err = 0;
								string msg = "";
								transaction = App.SQLConnection.BeginTransaction();
								SQL.DokSpr.pDokSpr_fvwdr(App.SQLConnection, transaction, i_dok_paragon_id, PS_Usr.Nazwa, ref err, ref msg);
								if (err <= -100)
								{
									transaction.Rollback();
									Cursor = System.Windows.Forms.Cursors.Default;
									if (string.IsNullOrEmpty(msg)) msg = "Wystąpił nieznany bład podczas zapisu wydruku !";
									MessageBox.Show(this, msg, "Zapis wydruku", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
								else
								{
									transaction.Commit();
									Cursor = System.Windows.Forms.Cursors.Default;
									if (!string.IsNullOrEmpty(msg)) MessageBox.Show(this, msg, "Zapis wydruku", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

									dtg_lista_load(i_dok_paragon_id);
								}
							}
							catch (Exception ex)
							{
								try { transaction.Rollback(); }
								catch { }
								Cursor = System.Windows.Forms.Cursors.Default;
								SytaVo.App.OnError(this, "zapisu wydruku", ex);
							}
						}));
					}
					#endregion Faktura do paragonu

					// separator
					dgr.cm.Items.Add(new ToolStripSeparator());

					#region Fiskalizacja pojedyncza z rozbiciem
					sti = dgr.cm.Items.Add("Fiskalizuj", null, ((s, e2) =>
					{
						// An invoice goes to the printer as a PrintFV operation only when this
						// workstation's fiscal printer prints invoices. Every other case,
						// including invoices without that setting, is fiscalised as a receipt.
						if ((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_faktura.Index ].Value
							&& Stanowisko.DrukarkaFiskalna.KomputerDF.Czy_wdr_fv)
						{
							if (MessageBox.Show(this, "Czy chcesz zafiskalizować fakturę '" + dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value + " ?", "Fiskalizacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								dtg_cm_df dgz = new dtg_cm_df();
								dgz.dgz = this;
								dgz.operacja = new DrukarkaFiskalnaOperacja(DrukarkaFiskalnaOperacjaTyp.PrintFV, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value);
								// Two completion handlers are attached: the printer's shared
								// receipt handler and the operation object's own handler. Both run
								// when the operation reports completion.
								dgz.operacja.OperacjaComplite += Stanowisko.DrukarkaFiskalna.PragonComplite;
								dgz.operacja.OperacjaComplite += dgz.dhb;
								Stanowisko.DrukarkaFiskalna.WykonajOperacje(dgz.operacja);
							}
						}
						else
						{
							if (MessageBox.Show(this, "Czy chcesz zafiskalizować paragon '" + dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value + " ?", "Fiskalizacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								dtg_cm_df dhc = new dtg_cm_df();
								dhc.dhd = this;
								dhc.operacja = new DrukarkaFiskalnaOperacja((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value);
								dhc.operacja.OperacjaComplite += Stanowisko.DrukarkaFiskalna.PragonComplite;
								dhc.operacja.OperacjaComplite += dhc.dhf;
								Stanowisko.DrukarkaFiskalna.WykonajOperacje(dhc.operacja);
							}
						}
					}));
					// Example that enables the item: printer connected, status above 0, a receipt
					// (or invoice fiscalisation allowed by parameter or printer), gross-priced,
					// not a correction, and not yet fiscalised. Failing any one condition disables
					// it.
					sti.Enabled =
						Stanowisko.DrukarkaFiskalna.Connected
						&& (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value > 0
						&& ((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_paragon.Index].Value
							|| App.Parametry.Spr.Czy_fv_fisk
							|| Stanowisko.DrukarkaFiskalna.KomputerDF.Czy_wdr_fv)
						&& (bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_brutto.Index].Value
						&& !(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_korekta.Index].Value
						&& !(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_fisk.Index].Value;
					// Changing the fiscal mark is offered only when the row allows it, under the
					// same receipt/invoice, gross and non-correction conditions as above. The
					// printer connection and the status are not checked.
					if ((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_fisk_zmien.Index].Value
						&& ((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_paragon.Index].Value || App.Parametry.Spr.Czy_fv_fisk || Stanowisko.DrukarkaFiskalna.KomputerDF.Czy_wdr_fv)
						&& (bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_brutto.Index].Value
						&& !(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_korekta.Index].Value)
					{
						sti = dgr.cm.Items.Add("Zmień znacznik fiskalizacji", null, ((s, e2) =>
						{
							// The question names the opposite of the current flag: a fiscalised
							// document is offered as "do fiskalizacji", otherwise as
							// "zafiskalizowany".
							if (MessageBox.Show(this, "Czy chcesz oznaczyć dokument " + dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value + " jako " + ((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_fisk.Index].Value ? "do fiskalizacji" : "zafiskalizowany") + " ?", "Fiskalizacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								SqlTransaction transaction = null;
								try
								{
									Cursor = System.Windows.Forms.Cursors.WaitCursor;

									transaction = App.SQLConnection.BeginTransaction();

									string msg = "";
									short err = -255;
									SQL.DokSpr.pDokSpr_fisk(App.SQLConnection, transaction,
										(long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value,
										PS_Usr.Nazwa,
										ref err, ref msg);
									if (err <= -100)
									{
										transaction.Rollback();
										Cursor = System.Windows.Forms.Cursors.Default;
										if (String.IsNullOrEmpty(msg)) MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zmiany znacznika fiskalizacji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
										else MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
									else
									{
										transaction.Commit();
										Cursor = System.Windows.Forms.Cursors.Default;
										if (!String.IsNullOrEmpty(msg)) MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

										dtg_lista_load((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value);
									}
								}
								catch (Exception ex)
								{
									try { transaction.Rollback(); }
									catch { }
									Cursor = System.Windows.Forms.Cursors.Default;
									SytaVo.App.OnError(this, "zmiany znacznika fiskalizacji", ex);
								}
							}
						}));
					}
					#endregion Fiskalizacja pojedyncza z rozbiciem

					#region Lokal KSeF
					// The KSeF submenu needs both user KSeF parameters and an initialized
					// connector for them.
					if (PS_Usr.ParametryKSeF != null && KSeFConnector.IsInitialized(PS_Usr.ParametryKSeF))
					{
						ToolStripMenuItem tsmi_ksef = new ToolStripMenuItem("KSeF");

						DataTable dt_tryby_wysylki = null;
						try
						{
							Cursor = Cursors.WaitCursor;
							// Send modes are queried for the first selected document, which is the
							// only one in this single-selection block. If the query throws,
							// dt_tryby_wysylki stays null, the check below is false, and no KSeF
							// item is added.
							dt_tryby_wysylki = SQL.DokSprKSeF.pDokSprKSef_ksef(App.SQLConnection, null, dgr.dok_ids[0].Dane_id
								, PS_Usr.UsrId
								, ""
								, KSeFConnector.DokKsefUsr.Ksef_usr_id
							);
							Cursor = Cursors.Default;
						}
						catch (Exception ex)
						{
							Cursor = Cursors.Default;
							App.OnError(this, "pobierania trybów wysyłki", ex);
						}

						if (dt_tryby_wysylki?.Rows.Count > 0)
						{
							bool czyKSeFUsluga = false;
							object val;
							// Only the first row's czy_ksef decides whether the submenu appears. A
							// non-bool value counts as false.
							if ((val = dt_tryby_wysylki.Rows[0]["czy_ksef"]) is bool)
								czyKSeFUsluga = (bool)val;
							if (czyKSeFUsluga)
							{
								foreach (DataRow item in dt_tryby_wysylki.Rows)
								{
									if ((val = item["ksef_tryb_id"]) is long)
									{
										long ksef_tryb_id = (long)val;
										// Modes 0 to 3 each require their own user right. Ids
										// above 999 are always offered. Any other id is skipped.
										// Example: mode 2 without the offline right is left out.
										if ((ksef_tryb_id == 0 && PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.DokKSeFSendOnline)) ||
											(ksef_tryb_id == 1 && PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.DokKSeFSendOffline24)) ||
											(ksef_tryb_id == 2 && PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.DokKSeFSendOffline)) ||
											(ksef_tryb_id == 3 && PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.DokKSeFSendAwaria)) ||
											ksef_tryb_id > 999
										){
											// Each entry's Tag carries the mode, document id, KSeF
											// number and session, so one shared handler can act on
											// whichever entry was clicked.
											KSeFHelper.ItemData dki = KSeFHelper.ItemData.Create(ksef_tryb_id, dgr.dok_ids[0].Dane_id, item["ksefnr"].ToString(), item["sesja"].ToString());
											tsmi_ksef.DropDownItems.Add(item["ksef_tryb"].ToString(), null, dgr.dgl).Tag = dki;
										}
									}
								}
								// The parent item also gets a click handler, and it is added even
								// if no mode entry passed the rights checks.
								tsmi_ksef.Click += dgr.dgn;

								dgr.cm.Items.Add(new ToolStripSeparator());
								dgr.cm.Items.Add(tsmi_ksef);
							}
						}
					}
					#endregion Lokal KSeF
				}
				#endregion Lokal specjalny
				
				#region Wydruk koperty
				if (dtg_lista.SelectedRows.Count > 0)
				{
					dgr.cm.Items.Add(new ToolStripSeparator());

					ToolStripMenuItem tsmi_wkk = new ToolStripMenuItem("Wydruk koperty", global::SytaVo.Properties.Resources.message, dgr.dgp);
					tsmi_wkk.Enabled = dtg_lista.SelectedRows.Count > 0;
					sti = tsmi_wkk.DropDownItems.Add("Drukuj", global::SytaVo.Properties.Resources.Print, ((s, e2) =>
					{
						// Contractor ids are gathered from every selected row by scanning all rows
						// for Selected. Duplicates are not removed here.
						SQL.Typy.DDane kontrahent_ids = new SQL.Typy.DDane();
						foreach (DataGridViewRow r in dtg_lista.Rows)
							if (r.Selected)
								kontrahent_ids.Add((long)r.Cells[dtg_lista_kontrahent_id.Index].Value);

						// Envelope data is loaded for those contractors. Size and sender come from
						// the envelope form's settings, and the sender is printed only when that
						// form's option is on.
						Kontrahenci.ds_koperta ds = Kontrahenci.frm_koperta.ReloadData(this, kontrahent_ids, true);

						new Kontrahenci.Wdr_koperta(this, ds
							, Kontrahenci.frm_koperta.RozmiarKopery
							, (Kontrahenci.frm_koperta.DrukujNadawce
								? Kontrahenci.frm_koperta.Nadawca
								: "")
						).Print(1, null);
					}));
					dgr.cm.Items.Add(tsmi_wkk);
				}
				#endregion Wydruk koperty

				#region Wyślij email
				if (dtg_lista.SelectedRows.Count > 0)
				{
					// The email submenu offers two targets, contractor and recipient, each with
					// its own send callback.
					ToolStripMenuItem tsmi_mailDok = new ToolStripMenuItem(Items.MailDok.ContextMenuText, Items.MailDok.ContextMenuImage, dgr.dgq);

					{
						tsmi_mailDok.DropDownItems.Add("KONTRAHENT", null, (s, e2) =>
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								frm_dok_close_info.DokCloseInfoTable ddct = new frm_dok_close_info.DokCloseInfoTable();
								foreach (DataGridViewRow dgrw in dtg_lista.SelectedRows)
									ddct.AddDokCloseInfoTableRow(
										(long)dgrw.Cells[dtg_lista_dokspr_id.Index].Value,
										false,
										dgrw.Cells[dtg_lista_symbol.Index].Value.ToString(), ""
									);

								// With more than one document, a dialog over the table runs the
								// callback. With exactly one, the callback is called directly on
								// its row. The selection check above guarantees at least one row.
								if (ddct.Rows.Count > 1)
									frm_dok_close_info.Show(this, "Wiadomości email", ddct, "", -1, null, -1, null, wyslijWiadomoscEmailKontrahent);
								else
									wyslijWiadomoscEmailKontrahent(ddct.Rows[0]);

								Cursor = Cursors.Default;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Default;
								SytaVo.App.OnError(this, "przygotowywania waidomości", ex);
							}
						});
					}
					{
						tsmi_mailDok.DropDownItems.Add("ODBIORCA", null, (s, e2) =>
						{
							Cursor = Cursors.WaitCursor;
							try
							{
								frm_dok_close_info.DokCloseInfoTable ddct = new frm_dok_close_info.DokCloseInfoTable();
								foreach (DataGridViewRow dgrw in dtg_lista.SelectedRows)
									ddct.AddDokCloseInfoTableRow(
										(long)dgrw.Cells[dtg_lista_dokspr_id.Index].Value,
										false,
										dgrw.Cells[dtg_lista_symbol.Index].Value.ToString(), ""
									);

								if (ddct.Rows.Count > 1)
									frm_dok_close_info.Show(this, "Wiadomości email", ddct, "", -1, null, -1, null, wyslijWiadomoscEmailOdbiorca);
								else
									wyslijWiadomoscEmailOdbiorca(ddct.Rows[0]);

								Cursor = Cursors.Default;
							}
							catch (Exception ex)
							{
								Cursor = Cursors.Default;
								SytaVo.App.OnError(this, "przygotowywania waidomości", ex);
							}
						});
					}

					dgr.cm.Items.Add(tsmi_mailDok);
				}
				#endregion Wyślij email

				// The menu opens at the click position inside the grid. Returning here skips the
				// left-click handling below.
				dgr.cm.Show(dtg_lista, e.Location);

				return;
			}

			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				DataGridView.HitTestInfo hitTestInfo = dtg_lista.HitTest(e.X, e.Y);
				// A left click on the note column shows the notes tooltip for that row's document.
				// Clicks on headers (row index -1) or other columns are ignored.
				if (hitTestInfo.RowIndex >= 0 && hitTestInfo.ColumnIndex == dtg_lista_plik_nota.Index)
					ShowNotesToolTip((long)dtg_lista[dtg_lista_dokspr_id.Index, hitTestInfo.RowIndex].Value);
			}
		}

		#endregion Metody wywoływane z Controls
	}
}
