/*
 * Runs a tabbed list form for finance definitions, where each kind of definition sits in its own
 * grid: folders, document types, journals, the dtg_str_wiek structures with their skip list,
 * automats with their variables and positions, and object variables. The toolbar's add, edit,
 * delete and refresh actions arrive through overridden FormList properties. Their getters look at
 * which grid has focus or which tab is selected and return a delegate for that grid, or the base
 * handler when nothing matches. Add and edit open an editor window through the MDI parent and
 * disable this form; when that window closes, the form is re-enabled and the matching grid
 * reloads. Deletes run in a transaction that can be retried after the user accepts a warning, and
 * closing the form by the user first saves the two KSI account fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
	public partial class frm_fin_definicje : FormList
	{
		TabPage _last_page;

		private IContainer components;
		private TabPage tabPage1;
		private DataGridView dtg_folder_lst;
		private DataGridViewTextBoxColumn dtg_folder_lst_folder_id;
		private DataGridViewImageColumn dtg_folder_lst_ikona;
		private DataGridViewTextBoxColumn dtg_folder_lst_nazwa;
		private DataGridViewTextBoxColumn dtg_folder_lst_sort;
		private DataGridViewCheckBoxColumn dtg_folder_lst_aktywny;
		private TabControl tabControl1;
		private TabPage tabp_foldery;
		private TabPage tabp_typy;
		private DataGridView dtg_typy;
		private Label lbl_znak;
		private Label lbl_dlugosc;
		private Label label2;
		private Label label1;
		private GroupBox groupBox2;
		private GroupBox groupBox1;
		private DataGridView dtg_folder_uprawnieni;
		private DataGridView dtg_folder_bez_uprawnien;
		private DataGridViewTextBoxColumn dtg_folder_bez_uprawnien_usr_id;
		private DataGridViewTextBoxColumn dtg_folder_bez_uprawnien_symbol;
		private DataGridViewTextBoxColumn dtg_folder_bez_uprawnien_nazwa;
		private DataGridViewTextBoxColumn dtg_folder_upranieni_usr_id;
		private DataGridViewTextBoxColumn dtg_folder_uprawnieni_symbol;
		private DataGridViewTextBoxColumn dtg_folder_uprawnieni_nazwa;
		private GroupBox groupBox3;
		private DataGridView dtg_typ_bez;
		private GroupBox groupBox4;
		private DataGridView dtg_typ_uprawnieni;
		private DataGridViewTextBoxColumn dtg_typ_bez_usr_id;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
		private DataGridViewTextBoxColumn dtg_typ_uprawnieni_usr_id;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
		private DataGridViewTextBoxColumn dtg_typy_findoktyp_id;
		private DataGridViewCheckBoxColumn dtg_typ_aktywny;
		private DataGridViewTextBoxColumn dtg_typ_nazwa;
		private DataGridViewTextBoxColumn dtg_typ_maska;
		private DataGridViewTextBoxColumn dtg_typ_sort;
		private DataGridViewTextBoxColumn dtg_typ_numer_dl;
		private DataGridViewTextBoxColumn dtg_typ_numer_zn;
		private DataGridViewTextBoxColumn dtg_typ_usr_ins;
		private DataGridViewTextBoxColumn dtg_typ_data_ins;
		private TabPage tabp_dziennik;
		private DataGridView dtg_dziennik;
		private DataGridViewTextBoxColumn dtg_dziennik_dziennik_id;
		private DataGridViewTextBoxColumn dtg_dziennik_symbol;
		private DataGridViewTextBoxColumn dtg_dziennik_nazwa;
		private TabPage tabp_str_wiek;
		private DataGridView dtg_str_wiek;
		private DataGridViewTextBoxColumn dtg_str_wiek_finwiek_id;
		private DataGridViewTextBoxColumn dtg_str_wiek_nazwa;
		private DataGridViewTextBoxColumn dtg_str_wiek_dni_od;
		private DataGridViewTextBoxColumn dtg_str_wiek_dni_do;
		private GroupBox groupBox29;
		private Label label101;
		private GlassTextBox txt_ksi_konto_zob;
		private Label label102;
		private GlassTextBox txt_ksi_konto_nal;
		private DataGridView dtg_str_wiek_skip;
		private DataGridViewTextBoxColumn dtg_str_wiek_skip_kontrahent_id;
		private DataGridViewTextBoxColumn dtg_str_wiek_skip_symbol;
		private DataGridViewTextBoxColumn dtg_str_wiek_skip_nazwa;
		private DataGridViewTextBoxColumn dtg_str_wiek_skip_nip;
		private DataGridViewImageColumn dtg_str_wiek_skip_del;
		private GroupBox groupBox5;
		private Button btn_str_wiek_skip_add;
		private TabPage tabp_automat;
		private DataGridView dtg_automat;
		private DataGridView dtg_automatpoz;
		private DataGridView dtg_automatzmn;
		private TabControl tabControl2;
		private TabPage tabp_automatzmn;
		private TabPage tabp_automatpoz;
		private DataGridViewTextBoxColumn dtg_automatpoz_automat_poz_id;
		private DataGridViewTextBoxColumn dtg_automatpoz_blad;
		private DataGridViewTextBoxColumn dtg_automatpoz_blad_info;
		private DataGridViewTextBoxColumn dtg_automatpoz_konto_wn;
		private DataGridViewTextBoxColumn dtg_automatpoz_konto_ma;
		private DataGridViewTextBoxColumn dtg_automatpoz_opis;
		private DataGridViewTextBoxColumn dtg_automatpoz_wyrazenie;
		private DataGridViewTextBoxColumn dtg_automatpoz_wartosc;
		private DataGridViewCheckBoxColumn dtg_automatpoz_czy_reszta;
		private DataGridViewTextBoxColumn dtg_automatzmn_automat_zmn_id;
		private DataGridViewTextBoxColumn dtg_automatzmn_zmienna;
		private DataGridViewTextBoxColumn dtg_automatzmn_funkcja;
		private DataGridViewTextBoxColumn dtg_automatzmn_konto;
		private DataGridViewCheckBoxColumn dtg_automatzmn_czy_robocze;
		private DataGridViewTextBoxColumn dtg_automat_automat_id;
		private DataGridViewTextBoxColumn dtg_automat_plan_id;
		private DataGridViewTextBoxColumn dtg_automat_czy_blad;
		private DataGridViewCheckBoxColumn dtg_automat_aktywny;
		private DataGridViewTextBoxColumn dtg_automat_nazwa;
		private DataGridViewTextBoxColumn dtg_automat_finplan;
		private DataGridViewCheckBoxColumn dtg_automat_czy_dowod;
		private DataGridViewCheckBoxColumn dtg_automat_czy_pozycja;
		private DataGridViewTextBoxColumn dtg_automat_sort;
		private Label label3;
		private TabPage tabp_obizmn;
		private DataGridView dtg_obizmn;
		private TabControl tab_obiekt;
		private TabPage tabPage2;
		private Label label4;
		private TabPage tabPage3;
		private DataGridViewTextBoxColumn dtg_obizmn_zmienna_id;
		private DataGridViewTextBoxColumn dtg_obizmn_obiekt_id;
		private DataGridViewCheckBoxColumn dtg_obizmn_aktywny;
		private DataGridViewTextBoxColumn dtg_obizmn_nazwa;
		private DataGridViewTextBoxColumn dtg_obizmn_funkcja;
		private Button btn_automat_sta;

		/// <summary>
		///  Właściwość odpowiedzialna za odświeżenie danych w zależności od zakładki .
		/// </summary>
		public override System.EventHandler RefreshItemClick
		{
			// Reuses the tab-change handler, so a refresh does exactly what selecting the current
			// tab does, whichever grid has focus.
			get
			{
				return delegate (object sender, EventArgs e)
				{
					tabControl1_SelectedIndexChanged(this, EventArgs.Empty);
				};
			}
		}
		/// <summary>
		///  Właściwość odpowiedzialna za  dodanie nowej pozycji w zależności od wybranej zakładki .
		/// </summary>

		public override System.EventHandler AddItemClick
		{
			// The checks run when the toolbar reads the property, not when the delegate runs. A
			// focused grid is matched first: the four single-grid tabs are tested before the
			// automat and object-variable tabs. Anything unmatched, such as the automat tab with
			// no grid focused, falls back to base.AddItemClick. Add passes 0 or null where edit
			// passes the selected id or row, so the same editor call serves both.
			get
			{
				if (dtg_folder_lst.Focused)
				{
					return delegate (object sender, EventArgs e)
					{
						Dodaj_folder(0);
					};
				}
				else if (dtg_typy.Focused)
				{
					return delegate (object sender, EventArgs e)
					{
						Dodaj_typ(0);
					};
				}
				else if (dtg_dziennik.Focused)
				{
					return delegate (object sender, EventArgs e)
					{
						Dodaj_dziennik(0);
					};
				}
				else if (dtg_str_wiek.Focused)
				{
					return delegate (object sender, EventArgs e)
					{
						EdytujStrukture(null);
					};
				}
				else if (tabControl1.SelectedTab == tabp_automat)
				{
					if (dtg_automat.Focused)
					{
						return delegate (object sender, EventArgs e)
						{
							dtg_automat_edit(null, null, false);
						};
					}
					else if (dtg_automatzmn.Focused && dtg_automat.SelectedRows.Count == 1)
					{
						return delegate (object sender, EventArgs e)
						{
							dtg_automatzmn_edit(null, (long)dtg_automat.SelectedRows[0].Cells[dtg_automat_automat_id.Index].Value, (long)dtg_automat.SelectedRows[0].Cells[dtg_automat_plan_id.Index].Value, (bool)dtg_automat.SelectedRows[0].Cells[dtg_automat_czy_dowod.Index].Value, false);
						};
					}
					else if (dtg_automatpoz.Focused && dtg_automat.SelectedRows.Count == 1)
					{
						return delegate (object sender, EventArgs e)
						{
							dtg_automatpoz_edit(null, (long)dtg_automat.SelectedRows[0].Cells[dtg_automat_automat_id.Index].Value, (long)dtg_automat.SelectedRows[0].Cells[dtg_automat_plan_id.Index].Value, (bool)dtg_automat.SelectedRows[0].Cells[dtg_automat_czy_dowod.Index].Value, false);
						};
					}
				}
				else if (tabControl1.SelectedTab == tabp_obizmn)
				{
					// tab_obiekt.SelectedTab.Tag supplies the object id and must hold a boxed
					// long; a disabled grid or no selected inner tab yields the base handler.
					if (dtg_obizmn.Focused && dtg_obizmn.Enabled && tab_obiekt.SelectedTab != null)
					{
						return delegate (object sender, EventArgs e)
						{
							dtg_obizmn_edit(null, (long)tab_obiekt.SelectedTab.Tag);
						};
					}
				}
				// Reached when no grid or tab matches, leaving the base form's add behaviour in
				// place.
				return base.AddItemClick;
			}
		}

		/// <summary>
		/// Właściwość odpowiedzialna za edycje pozycji listy w zależności od wybranej zakładki .
		/// </summary>
		public override System.EventHandler EditItemClick
		{
			get
			{
				// Each branch needs exactly one selected row. The delegate re-reads
				// SelectedRows[0] when it is invoked, so it acts on the row selected at click
				// time.
				if (dtg_folder_lst.Focused && dtg_folder_lst.SelectedRows.Count == 1)
				{
					return delegate (object sender, EventArgs e)
					{
						Dodaj_folder((long)dtg_folder_lst.SelectedRows[0].Cells[dtg_folder_lst_folder_id.Index].Value);
					};
				}
				else if (dtg_typy.Focused && dtg_typy.SelectedRows.Count == 1)
				{
					return delegate (object sender, EventArgs e)
					{
						Dodaj_typ((long)dtg_typy.SelectedRows[0].Cells[dtg_typy_findoktyp_id.Index].Value);
					};
				}
				else if (dtg_dziennik.Focused && dtg_dziennik.SelectedRows.Count == 1)
				{
					return delegate (object sender, EventArgs e)
					{
						Dodaj_dziennik((long)dtg_dziennik.SelectedRows[0].Cells[dtg_dziennik_dziennik_id.Index].Value);
					};
				}
				else if (dtg_str_wiek.Focused && dtg_str_wiek.SelectedRows.Count == 1)
				{
					return delegate (object sender, EventArgs e)
					{
						EdytujStrukture(dtg_str_wiek.SelectedRows[0]);
					};
				}
				else if (tabControl1.SelectedTab == tabp_automat)
				{
					if (dtg_automat.Focused && dtg_automat.SelectedRows.Count == 1)
					{
						return delegate (object sender, EventArgs e)
						{
							dtg_automat_edit(dtg_automat.SelectedRows[0], null, false);
						};
					}
					else if (dtg_automatzmn.Focused && dtg_automatzmn.SelectedRows.Count == 1)
					{
						// Existing variables and positions are edited from their own row alone, so
						// automat id, plan id and the flag are passed as 0, 0 and false, unlike
						// the add path.
						return delegate (object sender, EventArgs e)
						{
							dtg_automatzmn_edit(dtg_automatzmn.SelectedRows[0], 0, 0, false, false);
						};
					}
					else if (dtg_automatpoz.Focused && dtg_automatpoz.SelectedRows.Count == 1)
					{
						return delegate (object sender, EventArgs e)
						{
							dtg_automatpoz_edit(dtg_automatpoz.SelectedRows[0], 0, 0, false, false);
						};
					}
				}
				else if (tabControl1.SelectedTab == tabp_obizmn)
				{
					if (dtg_obizmn.Focused && dtg_obizmn.Enabled && dtg_obizmn.SelectedRows.Count == 1)
					{
						return delegate (object sender, EventArgs e)
						{
							// Here the object id comes from the row's own obiekt_id cell, whereas
							// adding takes it from the Tag of the selected inner tab.
							dtg_obizmn_edit(dtg_obizmn.SelectedRows[0], (long)dtg_obizmn.SelectedRows[0].Cells[dtg_obizmn_obiekt_id.Index].Value);
						};
					}
				}
				return base.EditItemClick;
			}
		}
		/// <summary>
		/// Właściwość odpowiedzialna za usuwanie pozycji listy w zależności od wybranej zakładki .
		/// </summary>
		public override System.EventHandler DellItemClick
		{
			get
			{
				// Same focus and single-row rules as editing; each delete method asks the user for
				// confirmation before it touches the database.
				if (dtg_folder_lst.Focused && dtg_folder_lst.SelectedRows.Count == 1)
				{
					return delegate (object sender, EventArgs e)
					{
						Usun_folder(dtg_folder_lst.SelectedRows[0]);
					};
				}
				else if (dtg_typy.Focused && dtg_typy.SelectedRows.Count == 1)
				{
					return delegate (object sender, EventArgs e)
					{
						Usun_typ(dtg_typy.SelectedRows[0]);
					};
				}
				else if (dtg_dziennik.Focused && dtg_dziennik.SelectedRows.Count == 1)
				{
					return delegate (object sender, EventArgs e)
					{
						Usun_dziennik(dtg_dziennik.SelectedRows[0]);
					};
				}
				else if (dtg_str_wiek.Focused && dtg_str_wiek.SelectedRows.Count == 1)
				{
					return delegate (object sender, EventArgs e)
					{
						UsunStrukture(dtg_str_wiek.SelectedRows[0]);
					};
				}
				else if (tabControl1.SelectedTab == tabp_automat)
				{
					if (dtg_automat.Focused && dtg_automat.SelectedRows.Count == 1)
					{
						return delegate (object sender, EventArgs e)
						{
							dtg_automat_dell(dtg_automat.SelectedRows[0]);
						};
					}
					else if (dtg_automatzmn.Focused && dtg_automatzmn.SelectedRows.Count == 1)
					{
						return delegate (object sender, EventArgs e)
						{
							dtg_automatzmn_dell(dtg_automatzmn.SelectedRows[0]);
						};
					}
					else if (dtg_automatpoz.Focused && dtg_automatpoz.SelectedRows.Count == 1)
					{
						return delegate (object sender, EventArgs e)
						{
							dtg_automatpoz_dell(dtg_automatpoz.SelectedRows[0]);
						};
					}
				}
				else if (tabControl1.SelectedTab == tabp_obizmn)
				{
					if (dtg_obizmn.Focused && dtg_obizmn.Enabled && dtg_obizmn.SelectedRows.Count == 1)
					{
						return delegate (object sender, EventArgs e)
						{
							dtg_obizmn_dell(dtg_obizmn.SelectedRows[0]);
						};
					}
				}
				return base.DellItemClick;
			}
		}


		#region WYWOŁANIA OKIEN
		/// <summary>
		/// Funkcja wywołuje okno edycji folderu
		/// </summary>
		/// <param name="folder_id"> Numer id folderu </param>
		private void Dodaj_folder(long folder_id)
		{
			// The cast assumes this form is an MDI child of frm__okno_glowne. Another parent type
			// throws InvalidCastException, and a null MdiParent makes the call throw
			// NullReferenceException.
			frm_finfolder_edit okno = ((frm__okno_glowne)this.MdiParent).Show_frm_finfolder_edit(folder_id);
			okno.FormClosed -= okno_frm_folder_edit_FormClosed;
			// Removing before adding keeps a single subscription if the same window object is
			// returned by a later call, so one close does not reload the grid twice.
			okno.FormClosed += okno_frm_folder_edit_FormClosed;
			// The form stays disabled until okno_frm_folder_edit_FormClosed re-enables it, so its
			// grids take no input while the editor is open.
			this.Enabled = false;
		}
		/// <summary>
		/// Funkcja wywołuje okno edycji typu dokumentu
		/// </summary>
		/// <param name="typ_id"> Numer id typu dokumentu </param>
		private void Dodaj_typ(long typ_id)
		{
			// Same pattern as Dodaj_folder: one FormClosed subscription, and the form is disabled
			// until the type editor closes and dtg_typy reloads.
			frm_doktyp_edit okno = ((frm__okno_glowne)this.MdiParent).Show_frm_doktyp_edit(typ_id);
			okno.FormClosed -= okno_frm_doktyp_edit_FormClosed;
			okno.FormClosed += okno_frm_doktyp_edit_FormClosed;
			this.Enabled = false;
		}
		/// <summary>
		/// Funkcja wywołuje okno edycji dziennika 
		/// </summary>
		/// <param name="dziennik_id"> Numer id dziennika </param>
		private void Dodaj_dziennik(long dziennik_id)
		{
			// Same pattern as Dodaj_folder, with the journal editor and dtg_dziennik reloaded on
			// close.
			frm_fin_dziennik_edit okno = ((frm__okno_glowne)this.MdiParent).Show_frm_fin_dziennik_edit(dziennik_id);
			okno.FormClosed -= okno_frm_dokdziennik_edit_FormClosed;
			okno.FormClosed += okno_frm_dokdziennik_edit_FormClosed;
			this.Enabled = false;
		}
		#endregion
		#region USUWANIE
		/// <summary>
		/// Funkcja usuwająca folderu
		/// </summary>
		/// <param name="row"> Wiersz z tabeli folderow</param>
		private void Usun_folder(DataGridViewRow row)
		{
			if (MessageBox.Show("Czy na pewno usunąć folder " + row.Cells[dtg_folder_lst_nazwa.Index].Value.ToString() + " ?", "Usuwanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				System.Data.SqlClient.SqlTransaction s = null;

				try
				{
					string error_message = "";
					// Starting at -255 means that if the call leaves ret unchanged, the result
					// counts as an unexpected error rather than a success.
					Int16 ret = -255;
					Int16 flagdel = 0;
					// Each pass opens a new transaction and calls pFinFolder_del with flagdel,
					// which is 0 on the first pass. The returned code picks the outcome: ret <=
					// -255 is an unexpected error; -254 to -200 is a warning the user may accept;
					// -199 to -100 is an error carrying error_message; anything above -100
					// commits. Accepting a warning sets flagdel to -ret and repeats the call. For
					// example, ret = -210 sends flagdel 210 on the second pass.
					do
					{
						this.Cursor = Cursors.WaitCursor;
						s = App.SQLConnection.BeginTransaction();
						// The id and name come from the row passed in, so every retry refers to
						// the same folder even if the grid selection changes while a message box
						// is open.
						FinFolder.pFinFolder_del(App.SQLConnection, s, flagdel, (long)row.Cells[dtg_folder_lst_folder_id.Index].Value, row.Cells[dtg_folder_lst_nazwa.Index].Value.ToString(), PS_Usr.UsrId, PS_Usr.Nazwa, ref ret, ref error_message);
						this.Cursor = Cursors.Default;

						if (ret <= -255)
						{
							s.Rollback();
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania folderu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							flagdel = 0;
						}
						else if (ret <= -200)
						{
							s.Rollback();
							if (MessageBox.Show(this, error_message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
								break;
							flagdel = (Int16)(-(ret));
						}
						else if (ret <= -100)
						{
							s.Rollback();
							if (string.IsNullOrEmpty(error_message))
								MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania folderu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							else
								MessageBox.Show(this, error_message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							flagdel = 0;
						}
						else
						{
							s.Commit();
							if (!string.IsNullOrEmpty(error_message))
								MessageBox.Show(this, error_message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
							flagdel = 0;
							// The grid reloads only after a commit, so a failed or declined delete
							// leaves the displayed list as it was.
							dtg_folder_lst_load();
						}
					}
					while (flagdel != 0);
				}
				catch (Exception ex)
				{
					// s may still be null, or already committed or rolled back, when the exception
					// arrives. The rollback therefore sits in its own empty catch, and the
					// original exception's message is the one shown.
					try { s.Rollback(); }
					catch { }
					// The exception can come between setting WaitCursor and restoring it, so the
					// cursor is reset here.
					this.Cursor = Cursors.Default;
					MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania folderu !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

			}
		}
		/// <summary>
		/// Funkcja usuwająca typ dokumentu
		/// </summary>
		/// <param name="row"> Wiersz z tabeli typy</param>
		private void Usun_typ(DataGridViewRow row)
		{
			if (MessageBox.Show("Czy na pewno usunąć typ " + row.Cells[dtg_typ_nazwa.Index].Value.ToString() + " ?", "Usuwanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				System.Data.SqlClient.SqlTransaction s = null;

				try
				{
					string error_message = "";
					Int16 ret = -255;
					Int16 flagdel = 0;
					// Same retry protocol as in Usun_folder, using pFinDokTyp_del with the type's
					// id and name; a commit reloads dtg_typy.
					do
					{
						this.Cursor = Cursors.WaitCursor;
						s = App.SQLConnection.BeginTransaction();
						FinDokTyp.pFinDokTyp_del(App.SQLConnection, s, flagdel, (long)row.Cells[dtg_typy_findoktyp_id.Index].Value, row.Cells[dtg_typ_nazwa.Index].Value.ToString(), PS_Usr.UsrId, PS_Usr.Nazwa, ref ret, ref error_message);
						this.Cursor = Cursors.Default;

						if (ret <= -255)
						{
							s.Rollback();
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania typu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							flagdel = 0;
						}
						else if (ret <= -200)
						{
							s.Rollback();
							if (MessageBox.Show(this, error_message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
								break;
							flagdel = (Int16)(-(ret));
						}
						else if (ret <= -100)
						{
							s.Rollback();
							if (string.IsNullOrEmpty(error_message))
								MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania typu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							else
								MessageBox.Show(this, error_message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							flagdel = 0;
						}
						else
						{
							s.Commit();
							if (!string.IsNullOrEmpty(error_message))
								MessageBox.Show(this, error_message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
							flagdel = 0;
							dtg_typy_load();
						}
					}
					while (flagdel != 0);
				}
				catch (Exception ex)
				{
					// As in Usun_folder, the guarded rollback and cursor reset keep the original
					// error as the reported one.
					try { s.Rollback(); }
					catch { }
					this.Cursor = Cursors.Default;
					MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania typu !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

			}
		}
		/// <summary>
		/// Funkcja usuwająca dziennik
		/// </summary>
		/// <param name="row"> Wiersz z tabeli dziennika</param>
		private void Usun_dziennik(DataGridViewRow row)
		{
			if (MessageBox.Show("Czy na pewno usunąć dziennik " + row.Cells[dtg_dziennik_nazwa.Index].Value.ToString() + " ?", "Usuwanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				System.Data.SqlClient.SqlTransaction s = null;

				try
				{
					string error_message = "";
					Int16 ret = -255;
					Int16 flagdel = 0;
					// Same retry protocol as in Usun_folder, using pFinDziennik_del with the
					// journal's id and name; a commit reloads dtg_dziennik.
					do
					{
						this.Cursor = Cursors.WaitCursor;
						s = App.SQLConnection.BeginTransaction();
						FinDziennik.pFinDziennik_del(App.SQLConnection, s, flagdel, (long)row.Cells[dtg_dziennik_dziennik_id.Index].Value, row.Cells[dtg_dziennik_nazwa.Index].Value.ToString(), PS_Usr.UsrId, PS_Usr.Nazwa, ref ret, ref error_message);
						this.Cursor = Cursors.Default;

						if (ret <= -255)
						{
							s.Rollback();
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania dziennika !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							flagdel = 0;
						}
						else if (ret <= -200)
						{
							s.Rollback();
							if (MessageBox.Show(this, error_message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
								break;
							flagdel = (Int16)(-(ret));
						}
						else if (ret <= -100)
						{
							s.Rollback();
							if (string.IsNullOrEmpty(error_message))
								MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania dziennika !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							else
								MessageBox.Show(this, error_message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							flagdel = 0;
						}
						else
						{
							s.Commit();
							if (!string.IsNullOrEmpty(error_message))
								MessageBox.Show(this, error_message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
							flagdel = 0;
							dtg_dziennik_load();
						}
					}
					while (flagdel != 0);
				}
				catch (Exception ex)
				{
					try { s.Rollback(); }
					catch { }
					this.Cursor = Cursors.Default;
					MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania dziennika !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

			}
		}

		#endregion

		#region OKNO CLOSE
		/// <summary>
		/// Obsługa zamknięcia okna folderu
		/// </summary>
		private void okno_frm_folder_edit_FormClosed(object sender, FormClosedEventArgs e)
		{
			// FormClosed fires whether or not the editor saved anything, so the list is reloaded
			// after every close.
			this.Enabled = true;
			dtg_folder_lst_load();
		}
		/// <summary>
		/// Obsługa zamknięcia okna typu
		/// </summary>
		private void okno_frm_doktyp_edit_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.Enabled = true;
			dtg_typy_load();
		}
		/// <summary>
		/// Obsługa zamknięcia okna dziennika
		/// </summary>
		private void okno_frm_dokdziennik_edit_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.Enabled = true;
			dtg_dziennik_load();
		}
		#endregion

		#region INITIALIZE
		/// <summary>
		/// Funkcja inicjalizująca
		/// </summary>
		public frm_fin_definicje()
		{
			InitializeComponent();

			// With column generation off, each grid shows only its designer-defined columns, and
			// the getters and delete methods read cells through those columns' Index values.
			dtg_str_wiek.AutoGenerateColumns = false;
			dtg_folder_lst.AutoGenerateColumns = false;
			dtg_typy.AutoGenerateColumns = false;
			dtg_dziennik.AutoGenerateColumns = false;
			dtg_str_wiek_skip.AutoGenerateColumns = false;

			dtg_automat.AutoGenerateColumns = false;
			dtg_automatzmn.AutoGenerateColumns = false;
			dtg_automatpoz.AutoGenerateColumns = false;

			dtg_obizmn.AutoGenerateColumns = false;

		}
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// DoEvents lets pending paint messages run so the form appears before the first load,
			// which is started by calling the tab-change handler directly for the initially
			// selected tab.
			Application.DoEvents();
			tabControl1_SelectedIndexChanged(this, e);
		}

		#endregion

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Only a close started by the user saves the KSI parameters; other reasons, such as
			// MdiFormClosing or WindowsShutDown, skip the save. A failed save sets Cancel, so the
			// form stays open with the entered values.
			base.OnFormClosing(e);
			if (e.CloseReason == CloseReason.UserClosing)
				if (!saveKSI())
					e.Cancel = true;
		}

		/// <summary>
		/// Writes txt_ksi_konto_nal and txt_ksi_konto_zob through ParametryKsi.UpdateKonto in one
		/// transaction and returns true on success. App.Parametry.Reload runs only after the
		/// commit, so it follows the committed write. Any exception is passed to App.OnError and
		/// turns into false, which OnFormClosing uses to cancel the close.
		/// </summary>
		private bool saveKSI()
		{
			SqlTransaction SQLTranslation = null;

			try
			{
				SQLTranslation = App.SQLConnection.BeginTransaction();

				ParametryKsi.UpdateKonto(App.SQLConnection, SQLTranslation, txt_ksi_konto_nal.Text, txt_ksi_konto_zob.Text);

				SQLTranslation.Commit();
				App.Parametry.Reload();
			}
			catch (Exception ex)
			{
				// SQLTranslation is still null if BeginTransaction itself threw, so the rollback
				// sits in an empty catch and the original exception is the one reported.
				try { SQLTranslation.Rollback(); }
				catch { }
				this.Cursor = Cursors.Default;
				App.OnError(this, "zapisu parametrów księgowych", ex);
				return false;
			}

			return true;

		}

	}
}
