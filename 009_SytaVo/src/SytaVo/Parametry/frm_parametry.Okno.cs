/*
 * Runs the parameters window: it configures the grids and pick-lists, and turns focus and tab
 * selection into add, add-child, edit and delete handlers. The four handler properties test their
 * conditions top to bottom and return a delegate for the first match. Each delegate opens an edit
 * form as an MDI child through App.OknoGlowne.ShowMdiChildForm, and that form's FormClosed handler
 * reloads the affected list when the result is OK. Deletes run their call inside a transaction on
 * App.SQLConnection, then commit or roll back according to the returned err_no. The place
 * navigation state, _selectedMiejsce and the _miejsce_ids stack, is shared with ts_miejsca_load
 * and the place handlers.
 */
using System;
using System.Collections.Generic;
using BindingFiltering;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Items;
using SytaVo;
using SytaVo.Controls.TouchedControls;
using SytaVo.SQL;
using SytaVo.SQL.NFirma;
using SytaVo.SQL.Typy;
using SytaVo.Peryferia;


namespace SytaVo.Parametry
{
	public partial class frm_parametry : Controls.FormList
	{
		/// <summary>
		/// The setter acts only on a real change. It resets the navigation stack to hold at most
		/// the place's parent id, reloads the places strip, and then swaps the assigned object for
		/// the instance held in the Tag of the panel with the same Miejsce_id. If no panel matches,
		/// the assigned object is kept.
		/// </summary>
		public ParametryMiejsce SelectedMiejsce
		{
			get { return _selectedMiejsce; }
			set
			{
				if (_selectedMiejsce != value)
				{
					_selectedMiejsce = value;

					// Clearing first means the stack holds at most one entry after this
					// assignment. A parent id of 0 is not pushed, so a top-level place leaves the
					// stack empty.
					_miejsce_ids.Clear();
					if (_selectedMiejsce != null && _selectedMiejsce.Miejsce_id_nad != 0)
					_miejsce_ids.Push(_selectedMiejsce.Miejsce_id_nad);

					ts_miejsca_load();
					
					// This search has to follow ts_miejsca_load, because it reads the panels that
					// the reload has just built.
					if (_selectedMiejsce != null)
					foreach (TouchedPanel p in ts_miejsca.Items)
					if (p.Tag is ParametryMiejsce && (p.Tag as ParametryMiejsce).Miejsce_id == _selectedMiejsce.Miejsce_id)
					{
						_selectedMiejsce = p.Tag as ParametryMiejsce;
						break;
					}
				}
			}
		}

		List<AppFormsControl> _appFormsControl = new List<AppFormsControl>();

		/// <summary>
		/// The _miejsce_ids stack is created here, before any handler can Peek it. ParametryTab is
		/// tested with a bitwise AND, so it works as a set of flags.
		/// </summary>
		public frm_parametry(ParametryTab parametryTab = ParametryTab.All)
		{
			InitializeComponent();

			_miejsce_ids = new Stack<long>();
			lbl_par_fis_opis.Text = "";

			// With AutoGenerateColumns off, only the columns defined on each grid are shown, even
			// when the bound objects expose more properties.
			dtg_komputery.AutoGenerateColumns = false;
			dtg_drukarki.AutoGenerateColumns = false;
			dtg_czytnik.AutoGenerateColumns = false;
			dtg_komputer_tp.AutoGenerateColumns = false;
			dtg_wagi.AutoGenerateColumns = false;
			dtg_baza.AutoGenerateColumns = false;
			dtg_spr_vat.AutoGenerateColumns = false;
			dtg_ods.AutoGenerateColumns = false;
			dtg_deklaracje.AutoGenerateColumns = false;
			dtg_ksiokres.AutoGenerateColumns = false;
			firma_dtg_banki.AutoGenerateColumns = false;
			dtg_arch.AutoGenerateColumns = false;
			dtg_ksizusprm.AutoGenerateColumns = false;
			dtg_ksizusprm_poz.AutoGenerateColumns = false;

			komputery = new FilteredBindingList<Komputer>();
			drukarki = new FilteredBindingList<KomputerDF>();
			czytniki = new FilteredBindingList<KomputerCzytnik>();
			wagi = new FilteredBindingList<KomputerWaga>();

			// Only these four grids get the shared Enter handler, and only the computers grid
			// reacts to a change of selection.
			dtg_komputery.SelectionChanged += dtg_komputery_SelectionChanged;
			dtg_komputery.Enter += dtg_Enter;
			dtg_drukarki.Enter += dtg_Enter;
			dtg_czytnik.Enter += dtg_Enter;
			dtg_wagi.Enter += dtg_Enter;

			// Each supported reader type becomes a pair: the enum value cast to short as Key and
			// its display text as Value. The combo column shows Value and stores Key in the cell.
			List<KeyValuePair<short, string>> czytnikTypy = new List<KeyValuePair<short, string>>();
			foreach (CzytnikTyp typ in Czytnik.GetSuppertedCzutnikTypes())
				czytnikTypy.Add(new KeyValuePair<short, string>((short)typ, Czytnik.GetCzytnikTypText(typ)));
			dtg_czytnik_typ.DataSource = czytnikTypy;
			dtg_czytnik_typ.DisplayMember = "Value";
			dtg_czytnik_typ.ValueMember = "Key";

			List<KeyValuePair<short, string>> wagaTypy = new List<KeyValuePair<short, string>>();
			foreach (WagaTypEnum typ in WagaBase.GetSuppertedWagaTypes())
				wagaTypy.Add(new KeyValuePair<short, string>((short)typ, WagaBase.GetWagaTypText(typ)));
			dtg_wagi_typ.DataSource = wagaTypy;
			dtg_wagi_typ.DisplayMember = "Value";
			dtg_wagi_typ.ValueMember = "Key";

			// The check-change handler runs once with EventArgs.Empty, so whatever it updates
			// follows the checkbox's initial state before the user touches it.
			chb_ksi_czy_kpir_CheckedChanged(this, EventArgs.Empty);

			// When App.CloudConnector is set, the three system groups are hidden.
			if (App.CloudConnector != null)
			{
				grb_sys_kopia.Visible = false;
				grb_sys_plik.Visible = false;
				grb_sys_update.Visible = false;
			}

			// i moves forward only when a page is kept, because RemoveAt shifts the later pages
			// down. For example, with pages [A, ZUS, B] and the ZUS flag set: at i=0 A is removed,
			// ZUS is kept and i becomes 1, then B is removed, leaving [ZUS]. Without the ZUS flag,
			// every page is removed.
			if (parametryTab != ParametryTab.All)
			{
				TabControl.TabPageCollection pages = tab_parametry.TabPages;
				int i = 0;
				while (i < pages.Count)
				{
					if (pages[i] == tabp_ksizusprm && (parametryTab & ParametryTab.ZUS) != 0)
						i++;
					else
						pages.RemoveAt(i);
				}

				// The button panel is hidden and the tab control grows by its height to fill the
				// gap.
				pan_buttons.Visible = false;
				tab_parametry.Height += pan_buttons.Height;
			}
		}

		/// <summary>
		/// Enter moves focus to the next tab stop, wrapping around and entering nested containers.
		/// When a Button is active, Enter is passed on so the button still clicks. Both Enter and
		/// Escape return true, so no other control sees the key.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Enter && !(ActiveControl is Button))
			{
				SelectNextControl(ActiveControl, true, true, true, true);
			}
			else if (keyData == Keys.Escape)
			{
				Close();
			}
			else
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			return true;
		}

		/// <summary>
		/// Conditions are tested in order and the first match wins. The printer, reader, tp and
		/// scale grids need exactly one selected computer, which is passed as the parent, and a
		/// null row means a new entry. If nothing matches, the base handler is returned.
		/// </summary>
		public override EventHandler AddItemClick
		{
			get
			{
				if (dtg_komputery.Focused)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_komputery_Edit(null);
					};
				}
				else if (dtg_drukarki.Focused && dtg_komputery.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						edytujDrukarka(dtg_komputery.SelectedRows[0].DataBoundItem as Komputer, null);
					};
				}
				else if (dtg_czytnik.Focused && dtg_komputery.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						edytujCzytnik(dtg_komputery.SelectedRows[0].DataBoundItem as Komputer, null);
					};
				}
				else if (dtg_komputer_tp.Focused && dtg_komputery.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_komputer_tp_edit(dtg_komputery.SelectedRows[0].DataBoundItem as Komputer, null);
					};
				}
				else if (dtg_wagi.Focused && dtg_komputery.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						edytujWaga(dtg_komputery.SelectedRows[0].DataBoundItem as Komputer, null);
					};
				}
				else if (dtg_ods.Focused)
				{
					return delegate(object sender, EventArgs e)
					{
						Dodaj_ods(null);
					};
				}
				else if(tab_parametry.SelectedTab == tab_miejsca)
				{
					return delegate(object sender, EventArgs e)
					{
						// The new place gets the parent id from the top of the stack, or 0 when
						// the stack is empty.
						EdytujMiejsce(0, _miejsce_ids.Count > 0 ? _miejsce_ids.Peek() : 0, true);
					};
				}
				else if (tab_parametry.SelectedTab == tab_firma && firma_dtg_banki.Focused)
				{
					return delegate(object sender, EventArgs e)
					{
						EdytujKonto(null);
					};
				}
				else if (tab_parametry.SelectedTab == tab_firma && dtg_firma_mpk.Focused)
				{
					return delegate(object sender, EventArgs e)
					{
						// In add mode, the currently selected MPK row is still passed when exactly
						// one is selected. The first flag is true here, while the edit path passes
						// false.
						if (dtg_firma_mpk.SelectedRows.Count == 1)
						{
							dtg_firma_mpk_edit(dtg_firma_mpk.SelectedRows[0], true, false);
						}
						else
						{
							dtg_firma_mpk_edit(null, true, false);
						}
					};
				}
				else if (tabControl2.SelectedTab == tabp_arch && dtg_arch.Focused)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_arch_Edit(null);
					};
				}
				else if (tab_parametry.SelectedTab == tabp_deklaracje && dtg_ksiokres.Focused)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_ksiokres_edit(null);
					};
				}
				else if (dtg_ksizusprm_poz.Focused)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_ksizusprm_poz_edit(null);
					};
				}
				return base.AddItemClick;
			}
		}

		/// <summary>
		/// Only the places tab with a current panel yields a handler, which adds a place under that
		/// panel's Miejsce_id. In every other case this returns null, not the base handler.
		/// </summary>
		public override EventHandler AddPodItemClick
		{
			get
			{
				if (tab_parametry.SelectedTab == tab_miejsca && ts_miejsca.CurentItem != null)
				{
					return delegate(object sender, EventArgs e)
					{
						EdytujMiejsce(0, (ts_miejsca.CurentItem.Tag as ParametryMiejsce).Miejsce_id, true);
					};
				}
				return null;
			}
		}

		/// <summary>
		/// Every branch requires exactly one selected row. The row is passed to the editor, where
		/// the add handlers passed a null row together with the parent.
		/// </summary>
		public override EventHandler EditItemClick
		{
			get
			{
				if (dtg_komputery.Focused && dtg_komputery.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_komputery_Edit(dtg_komputery.SelectedRows[0].DataBoundItem as Komputer);
					};
				}
				else if (dtg_drukarki.Focused && dtg_drukarki.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						edytujDrukarka(null, dtg_drukarki.SelectedRows[0]);
					};
				}
				else if (dtg_czytnik.Focused && dtg_czytnik.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						edytujCzytnik(null, dtg_czytnik.SelectedRows[0]);
					};
				}
				else if (dtg_komputer_tp.Focused && dtg_komputer_tp.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_komputer_tp_edit(null, dtg_komputer_tp.SelectedRows[0]);
					};
				}
				else if (dtg_wagi.Focused && dtg_wagi.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						edytujWaga(null, dtg_wagi.SelectedRows[0]);
					};
				}
				else if (dtg_spr_vat.Focused && dtg_spr_vat.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						Edytuj_spr_vat(dtg_spr_vat.SelectedRows[0]);
					};

				}
				else if (dtg_ods.Focused && dtg_ods.SelectedRows.Count == 1 && dtg_ods.SelectedRows[0].Cells[dtg_ods_data_do.Index].Value == DBNull.Value)
				{ return  delegate(object sender, EventArgs e)
					{
						// This branch is reached only when the row's data_do cell is DBNull, so
						// rows with an end date get no edit handler and fall through to the later
						// conditions. Dodaj_ods edits when given a row and adds when given null.
						Dodaj_ods(dtg_ods.SelectedRows[0]);
					};
				}
				else if (tab_parametry.SelectedTab == tab_miejsca && ts_miejsca.CurentItem != null)
				{
					return delegate(object sender, EventArgs e)
					{
						EdytujMiejsce((ts_miejsca.CurentItem.Tag as ParametryMiejsce).Miejsce_id, 0, false);
					};
				}
				else if (tab_parametry.SelectedTab == tab_firma && firma_dtg_banki.Focused && firma_dtg_banki.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						EdytujKonto(firma_dtg_banki.SelectedRows[0]);
					};
				}
				else if (tab_parametry.SelectedTab == tab_firma && dtg_firma_mpk.Focused && dtg_firma_mpk.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_firma_mpk_edit(dtg_firma_mpk.SelectedRows[0], false, false);
					};
				}
				else if (tabControl2.SelectedTab == tabp_arch && dtg_arch.Focused && dtg_arch.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_arch_Edit(dtg_arch.SelectedRows[0]);
					};
				}
				else if (tab_parametry.SelectedTab == tabp_deklaracje && dtg_ksiokres.Focused && dtg_ksiokres.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_ksiokres_edit(dtg_ksiokres.SelectedRows[0]);
					};
				}
				else if (dtg_ksizusprm_poz.Focused && dtg_ksizusprm_poz.SelectedRows.Count == 1 && dtg_ksizusprm_poz.SelectedRows[0].Cells[dtg_ksizusprm_poz_data_do.Index].Value == DBNull.Value)
				{ return  delegate(object sender, EventArgs e)
					{
						dtg_ksizusprm_poz_edit(dtg_ksizusprm_poz.SelectedRows[0]);
					};
				}
				return base.EditItemClick;
			}
		}

		/// <summary>
		/// The delete conditions mirror the edit ones, including the DBNull data_do guard on the
		/// ods and ZUS position grids.
		/// </summary>
		public override EventHandler DellItemClick
		{
			get
			{
				if (dtg_komputery.Focused && dtg_komputery.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_komputery_Dell(dtg_komputery.SelectedRows[0]);
					};
				}
				else if (dtg_drukarki.Focused && dtg_drukarki.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						usunDrukarka(dtg_drukarki.SelectedRows[0]);
					};
				}
				else if (dtg_czytnik.Focused && dtg_czytnik.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						usunCzytnik(dtg_czytnik.SelectedRows[0]);
					};
				}
				else if (dtg_komputer_tp.Focused && dtg_komputer_tp.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_komputer_tp_dell(dtg_komputer_tp.SelectedRows[0]);
					};
				}
				else if (dtg_wagi.Focused && dtg_wagi.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						usunWaga(dtg_wagi.SelectedRows[0]);
					};
				}
				else if (dtg_ods.Focused && dtg_ods.SelectedRows.Count == 1 && dtg_ods.SelectedRows[0].Cells[dtg_ods_data_do.Index].Value == DBNull.Value)
				{
					return delegate(object sender, EventArgs e)
					{
						Usun_ods(dtg_ods.SelectedRows[0]);
					};
				}
				else if (tab_parametry.SelectedTab == tab_miejsca && ts_miejsca.CurentItem != null)
				{
					return delegate(object sender, EventArgs e)
					{
						usunMiejsce((ts_miejsca.CurentItem.Tag as ParametryMiejsce).Miejsce_id, (ts_miejsca.CurentItem.Tag as ParametryMiejsce).Nazwa);
					};
				}
				else if (tab_parametry.SelectedTab == tab_firma && firma_dtg_banki.Focused && firma_dtg_banki.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						usunKonto(firma_dtg_banki.SelectedRows[0]);
					};
				}
				else if (tab_parametry.SelectedTab == tab_firma && dtg_firma_mpk.Focused && dtg_firma_mpk.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_firma_mpk_del(dtg_firma_mpk.SelectedRows[0]);
					};
				}
				else if (tabControl2.SelectedTab == tabp_arch && dtg_arch.Focused && dtg_arch.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_arch_Dell(dtg_arch.SelectedRows[0]);
					};
				}
				else if (tab_parametry.SelectedTab == tabp_deklaracje && dtg_ksiokres.Focused && dtg_ksiokres.SelectedRows.Count == 1)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_ksiokres_dell(dtg_ksiokres.SelectedRows[0]);
					};
				}
				else if (dtg_ksizusprm_poz.Focused && dtg_ksizusprm_poz.SelectedRows.Count == 1 && dtg_ksizusprm_poz.SelectedRows[0].Cells[dtg_ksizusprm_poz_data_do.Index].Value == DBNull.Value)
				{
					return delegate(object sender, EventArgs e)
					{
						dtg_ksizusprm_poz_dell(dtg_ksizusprm_poz.SelectedRows[0]);
					};
				}
				return base.DellItemClick;
			}
		}



		/// <summary>
		/// An id of 0 opens the form for a new entry. The FormClosed handler is removed before it
		/// is added, so it is attached only once even if the same form instance is returned again.
		/// </summary>
		private void Dodaj_ods(DataGridViewRow row)
		{
			long id = 0;
			if (row != null)
				id = (long)row.Cells[dtg_ods_tabods_id.Index].Value;

			frm_TabOds_edit okno = App.OknoGlowne.ShowMdiChildForm(new frm_TabOds_edit(id));
			okno.FormClosed -= oknoEdit_ods_FormClosed;
			okno.FormClosed += oknoEdit_ods_FormClosed;
		}

		/// <summary>
		/// This form is re-enabled whatever the result. The list is reloaded only on OK while this
		/// form is alive, and the row whose cell equals the returned Tabods_id is selected.
		/// long.Equals(object) matches only a boxed long with the same value.
		/// </summary>
		private void oknoEdit_ods_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.Enabled = true;
			frm_TabOds_edit okno = sender as frm_TabOds_edit;

			if (okno != null && okno.DialogResult == DialogResult.OK && !IsDisposed)
			{
				dtg_ods_load(0);
				foreach (DataGridViewRow row in dtg_ods.Rows)
				{
					row.Selected = okno.Tabods_id.Equals(row.Cells[dtg_ods_tabods_id.Index].Value);
				}

			}
		}

		/// <summary>
		/// The call gets the row's id negated (15 becomes -15) together with the selected row's
		/// date and percent. The retry loop branches on err_no: -255 or lower is an unexpected
		/// error. From -254 to -200 is a warning, and answering Yes sets try_over to err_no and
		/// repeats the call in a new transaction. From -199 to -100 is an error, and anything above
		/// -100 commits.
		/// </summary>
		private void Usun_ods(DataGridViewRow row)
		{
			if (MessageBox.Show("Czy usunąć odsetki ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				long id = 0;
				SqlTransaction t = null;
				try
				{
					string err_msg = "";
					short err_no = -255;
					short try_over = 0;

					id = (long)row.Cells[dtg_ods_tabods_id.Index].Value;
					id *= -1;

					do
					{
						Cursor = Cursors.WaitCursor;
						t = App.SQLConnection.BeginTransaction();

						// err_no and err_msg are passed by ref and are not reset between passes.
						// On a retry, for example, the call receives the earlier warning code such
						// as -210 as input.
						ParametryTabOds.pSysTabOds(App.SQLConnection, t,
							ref id,
							(DateTime)dtg_ods.SelectedRows[0].Cells[dtg_ods_data_od.Index].Value,
							(decimal)dtg_ods.SelectedRows[0].Cells[dtg_ods_procent.Index].Value,
							ref err_no, ref err_msg);
						Cursor = Cursors.Default;
						if (err_no <= -255)
						{
							t.Rollback();
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							try_over = 0;
						}
						else if (err_no <= -200)
						{
							t.Rollback();
							if (MessageBox.Show(this, err_msg, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
								try_over = err_no;
							else
								try_over = 0;
						}
						else if (err_no <= -100)
						{
							t.Rollback();
							if (string.IsNullOrEmpty(err_msg))
							{
								MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							else
							{
								MessageBox.Show(this, err_msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							try_over = 0;
						}
						else
						{
							t.Commit();
							if (!String.IsNullOrEmpty(err_msg))
								MessageBox.Show(this, err_msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

							try_over = 0;
							dtg_ods_load(0);
							foreach (DataGridViewRow 
								upx_row in
								dtg_ods.Rows)
							{
								// id holds whatever the call returned through ref, and that value
								// picks the row to reselect after the reload.
								upx_row.Selected = id.Equals(upx_row.Cells[dtg_ods_tabods_id.Index].Value);
							}


						}
					}
					while (try_over != 0);

				}
				catch (Exception ex)
				{
					this.Cursor = Cursors.Default;
					// The rollback is wrapped in its own try, because t may be null or already
					// completed. Any failure there is ignored, so the error message is still
					// shown.
					try { t.Rollback(); }
					catch { }
					MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania danych !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Pending place changes are saved before the editor opens. A grupa_id of 0 means a new
		/// place, with grupa_id_tmp as its parent. This form stays disabled until the editor
		/// closes, and the close handler re-enables it and reloads the strip on OK.
		/// </summary>
		private void EdytujMiejsce(long grupa_id, long grupa_id_tmp, bool podrzedny)
		{
			zapisz_miejsca();

			FormClosedEventHandler fce = delegate(object ss, FormClosedEventArgs ee)
			{
				this.Enabled = true;
				frm_miejsce_graf_edit okno = ss as frm_miejsce_graf_edit;

				if (!IsDisposed && okno != null && okno.DialogResult == DialogResult.OK)
				{
					ts_miejsca_load();
				}
			};
			frm_miejsce_graf_edit oknoEdit = App.OknoGlowne.ShowMdiChildForm(new frm_miejsce_graf_edit(grupa_id, grupa_id_tmp, podrzedny));
			oknoEdit.FormClosed -= fce;
			oknoEdit.FormClosed += fce;
			this.Enabled = false;
		}

		/// <summary>
		/// err_no starts at 0, and only a value below -100 rolls back. The strip is reloaded after
		/// every confirmed attempt, including after an exception, because the reload sits outside
		/// the try.
		/// </summary>
		private void usunMiejsce(long grupa_id, string nazwa)
		{
			if (MessageBox.Show("Czy usunąć miejsce " + nazwa + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				zapisz_miejsca();

				SqlTransaction tt = null;

				try
				{
					short err_no = 0;
					string err_msg = "";
					tt = App.SQLConnection.BeginTransaction();
					ParametryMiejsce.pMiejsce_del(App.SQLConnection, tt, grupa_id, nazwa,PS_Usr.Nazwa, ref err_no, ref err_msg);

					if (err_no < -100)
						tt.Rollback();
					else
						tt.Commit();

					// A message from the procedure is shown, once the transaction is closed, as an
					// error when err_no < -100 and as information otherwise. With no message, a
					// generic error is shown only for err_no < -100.
					if (!string.IsNullOrEmpty(err_msg))
						MessageBox.Show(this, err_msg, this.Text, MessageBoxButtons.OK, err_no < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
					else if (err_no < -100)
						MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

				}
				catch (Exception ex)
				{
					// tt is null when BeginTransaction itself threw, so the rollback is skipped in
					// that case.
					if (tt != null)
					try { tt.Rollback(); }
					catch { }

					MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				ts_miejsca_load();
			}
		}

		/// <summary>
		/// This writes the field directly, bypassing the SelectedMiejsce setter and its reload.
		/// Only a non-null place closes the form with OK, so a caller can read SelectedMiejsce
		/// after an OK result. A null place just clears the selection.
		/// </summary>
		private void Wybierz(ParametryMiejsce miejsce)
		{
			_selectedMiejsce = miejsce;
			if (_selectedMiejsce != null)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// The bank id is read from column 0 of the row that holds the first selected cell, not
		/// from row. The row argument only decides between editing that id and adding with id 0.
		/// </summary>
		private void EdytujKonto(DataGridViewRow row)
		{
			long bankId = 0;
			if (row != null)
				bankId = (long)firma_dtg_banki.Rows[firma_dtg_banki.SelectedCells[0].RowIndex].Cells[0].Value;

			frm_parametry_firma_bank_edit oknoEdit = App.OknoGlowne.ShowMdiChildForm(new frm_parametry_firma_bank_edit(bankId));
			oknoEdit.FormClosed -= oknoEditkonto_FormClosed;
			oknoEdit.FormClosed += oknoEditkonto_FormClosed;
		}

		/// <summary>
		/// The bank list is reloaded only when the editor returns OK and this form is still alive.
		/// </summary>
		private void oknoEditkonto_FormClosed(object sender, FormClosedEventArgs e)
		{
			frm_parametry_firma_bank_edit okno = sender as frm_parametry_firma_bank_edit;
			if (!IsDisposed && okno != null && okno.DialogResult == DialogResult.OK)
			{
				parametry_firma_banki_load();
			}
		}

		/// <summary>
		/// Id and name are read from columns 0 and 1 of the row that holds the first selected cell.
		/// An err_no of -100 or lower rolls back. The bank list is reloaded after every confirmed
		/// attempt, whether it succeeded, failed or threw.
		/// </summary>
		private void usunKonto(DataGridViewRow row)
		{
			if (MessageBox.Show("Czy usunąć konto " + row.Cells[firma_dtg_banki_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
				return;

			SqlTransaction t = null;

			try
			{
				Cursor = Cursors.WaitCursor;
				t = App.SQLConnection.BeginTransaction();

				string err_msg = "";
				short err_no = -255;
	

				SytaVo.SQL.NFirma.FirmaBank.pFirmaBank_del(App.SQLConnection, t,
					(long)firma_dtg_banki.Rows[firma_dtg_banki.SelectedCells[0].RowIndex].Cells[0].Value, (string)firma_dtg_banki.Rows[firma_dtg_banki.SelectedCells[0].RowIndex].Cells[1].Value,
					PS_Usr.UsrId, PS_Usr.Nazwa, ref err_no, ref err_msg);

					if (err_no <= -100)
					{
						t.Rollback();
						Cursor = Cursors.Default;
						if (string.IsNullOrEmpty(err_msg))
						{
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuniecia konta !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							MessageBox.Show(this, err_msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					else
					{
						t.Commit();
						Cursor = Cursors.Default;
						if (!string.IsNullOrEmpty(err_msg))
							MessageBox.Show(this, err_msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

		
			}
			catch (Exception ex)
			{
				// t is null if BeginTransaction threw. The empty catch swallows that rollback
				// failure, so the cursor is still reset and the message is still shown.
				try { t.Rollback(); }
				catch { }
				Cursor = Cursors.Default;
				MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuniecia konta !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			parametry_firma_banki_load();
		}
	}
}
