/*
 * Edits, previews, copies or reverses (storno) a financial document and saves it through stored
 * procedures. The constructor records the mode from its arguments, locks the inputs when
 * _czy_podglad is set and sets the booking-date range. OnShown then fills the document-type and
 * plan combos and loads either the edited document or the copy source into the controls. Changing
 * the booking date pushes it into the document date, and that into the operation date.
 * btn_ok_Click saves inside a transaction, using pFinDok when there is no source document and
 * pFinDokCopy otherwise, and repeats the call while the returned code asks for another
 * confirmation round.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo;
using SytaVo.Controls;
using SytaVo.SQL;
using ZenriBex;

namespace SytaVo.Finanse
{
	/// <summary> Formularz edycji dokumentu księgowego.
	/// </summary>
	public partial class frm_fin_dok_edit : FormList
	{
		/// <summary>
		/// Id of the edited document, where 0 means a new one. After a successful save it holds the
		/// id returned by the procedure, which is what Findok_id exposes.
		/// </summary>
		long _findok_id = 0;
		/// <summary>
		/// Id of the source document for a copy or storno. When it is nonzero, both loading and
		/// saving take the source path.
		/// </summary>
		long _findok_id_get = 0;
		bool _czy_storno;
		long _plan_id = 0;
		long _folder_id = 0;
		long _findoktyp_id = 0;
		bool _czy_podglad;
		bool _czy_new;
		/// <summary> ID utworzonego/edytowanego dokumentu
		/// </summary>
		public long Findok_id { get { return _findok_id; } }

		/// <summary> Tworzenie formularza edycji dokumentu księgowego.
		/// </summary>
		/// <param name="findok_id">ID dokumentu do edycji</param>
		/// <param name="findoktyp_id">Rodzaj dokumentu dla nowo tworzonego dokumentu</param>
		public frm_fin_dok_edit(long findok_id, long plan_id, long folder_id, long findoktyp_id, long findok_id_get, string findok_get_symbol, bool czy_storno, DateTime data_min, DateTime data_max, bool czy_podglad)
		{
			InitializeComponent();
			lbl_symbol.Text = "";

			_findok_id = findok_id;
			_findok_id_get = findok_id_get;
			_czy_storno = czy_storno;
			_plan_id = plan_id;
			_folder_id = folder_id;
			_findoktyp_id = findoktyp_id;
			_czy_podglad = czy_podglad;
			// Captured before the save overwrites _findok_id, so it still tells afterwards whether
			// the document was created here. That decides whether the symbol list is shown.
			_czy_new = _findok_id == 0;

			txt_identyfikator.ReadOnly = _czy_podglad;
			cmb_findoktyp.ReadOnly = _czy_podglad;
			dtp_data_ksi.Enabled = !_czy_podglad;
			dtp_data_dok.Enabled = !_czy_podglad;
			dtp_data_ope.Enabled = !_czy_podglad;
			txt_opis.ReadOnly = _czy_podglad;
			txt_ksefnr.ReadOnly = _czy_podglad;
			num_kwota_ope.ReadOnly = _czy_podglad;
			chb_czy_krgkos.Enabled = !_czy_podglad;
			chb_czy_rkurs.Enabled = !_czy_podglad;
			chb_czy_dok_bz.Enabled = !_czy_podglad;

			// The plan can be changed only for a storno outside preview. In every other mode the
			// plan passed in as _plan_id is used.
			cmb_plan.ReadOnly = _czy_podglad || !_czy_storno;
			dtp_data_ksi.MinDate = data_min;
			dtp_data_ksi.MaxDate = data_max;

			// The current document date is applied only inside [data_min, data_max], because a
			// Value outside the picker range would throw. Setting dtp_data_ksi fires the date
			// cascade, so all three pickers end up on this date.
			if (App.BierzacaDataDok >= data_min
				&& App.BierzacaDataDok <= data_max)
			{
				dtp_data_dok.Value = App.BierzacaDataDok;
				dtp_data_ksi.Value = App.BierzacaDataDok;
				dtp_data_ope.Value = App.BierzacaDataDok;
			}

			if (_czy_podglad)
			{
				btn_ok.Typ = RalberiaPanelButton.PanelButtonType.Zamknij;
			}
			// The title follows the mode. An existing id gives edit or preview, no source gives
			// new, storno gives STORNO, and otherwise it is a copy named after the source symbol.
			if (_findok_id > 0)
			{
				if (_czy_podglad)
				{
					this.Text = "Dokument księgowy - podgląd";
				}
				else
				{
					this.Text = "Dokument księgowy - edycja";
				}
			}
			else if (_findok_id_get == 0)
			{
				this.Text = "Dokument księgowy - nowy";
			}
			else if (_czy_storno)
			{
				this.Text = "Dokument księgowy - STORNO";
			}
			else
			{
				this.Text = "Dokument księgowy - kopia z '" + findok_get_symbol + "'";
			}
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Enter moves focus to the next control unless a Button is active, Escape closes the
			// form, and any other key goes to the base class. Returning true marks the key as
			// handled.
			if ((keyData == Keys.Return) && !(ActiveControl is Button))
			{
				SelectNextControl(ActiveControl, true, true, true, true);
			}
			else if (keyData == Keys.Escape)
			{
				Close();
				return true;
			}
			else
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			return true;
		}
		protected override void OnShown(EventArgs e)
		{
			// DoEvents lets the form paint before the slower combo and document loading runs.
			base.OnShown(e); Application.DoEvents();

			cmb_findoktyp_load();
			cmb_plan_load();
			if (_findok_id > 0)
			{
				findok_load(_findok_id);
			}
			else if (_findok_id_get > 0)
			{
				findok_load(_findok_id_get);
			}

			// The loaders change control values, so the flag is cleared afterwards and the loaded
			// state counts as unchanged.
			DataChenged = false;
		}
		private void cmb_findoktyp_load()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				App.ComboLoad(App.SQLConnection, null, cmb_findoktyp);
				if (_findoktyp_id > 0)
				{
					cmb_findoktyp.SelectedValue = _findoktyp_id;
				}

				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				App.OnError(this, "pobierania rodzajów dokumentów", ex);
			}
		}
		private void cmb_plan_load()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// The handler is detached while loading so that filling and preselecting the plan
				// does not replace the date range set in the constructor.
				cmb_plan.SelectedValueChanged -= cmb_plan_SelectedValueChanged;

				App.ComboLoad(App.SQLConnection, null, cmb_plan);
				if (_plan_id > 0)
				{
					cmb_plan.SelectedValue = _plan_id;
				}
				// Keeps rows up to and including the row whose plan_id equals _plan_id and removes
				// every later row. For example, plans 1,2,3,4 with _plan_id 2 leave 1,2. If no row
				// matches (e.g. _plan_id 0), nothing is removed. Equals on a boxed long matches
				// only when the column value is a long.
				if (cmb_plan.DataSource is DataTable)
				{
					DataTable dt = (cmb_plan.DataSource as DataTable);
					int i = 0;
					bool del = false;
					while (i < dt.Rows.Count)
					{
						if ((_plan_id).Equals(dt.Rows[i]["plan_id"]))
						{
							del = true;
							i++;
						}
						else if (del)
						{
							dt.Rows.RemoveAt(i);
						}
						else
						{
							i++;
						}
					}
				}

				cmb_plan.SelectedValueChanged += cmb_plan_SelectedValueChanged;

				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				App.OnError(this, "pobierania planów kont", ex);
			}
		}
		private void findok_load(long findok_id)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// Exactly one row is expected. Any other count throws before any control is
				// changed and is reported through App.OnError.
				DataTable dt = SQL.Finanse.FinDok.pFinDok_lst(App.SQLConnection, null, findok_id, 0, 0, SqlDateTime.MinValue.Value, SqlDateTime.MaxValue.Value, null);
				if (dt.Rows.Count != 1)
				{
					throw new ArgumentOutOfRangeException("Procedura pFinDok_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
				}
				DataRow dr = dt.Rows[0];

				cmb_findoktyp.SelectedValue = dt.Rows[0].ItemArray[dt.Columns["findoktyp_id"].Ordinal] != DBNull.Value ? (long)dt.Rows[0].ItemArray[dt.Columns["findoktyp_id"].Ordinal] : 0L;
				txt_identyfikator.Text = dr["identyfikator"].ToString();
				chb_czy_krgkos.Checked = (bool)dr["czy_krgkos"];
				chb_czy_rkurs.Checked = (bool)dr["czy_rkurs"];
				chb_czy_dok_bz.Checked = (bool)dr["czy_dok_bz"];
				// The symbol and number are shown only for the edited document itself, not for a
				// copy or storno source, since the new document has none yet.
				if (findok_id == _findok_id)
				{
					lbl_symbol.Dok_id = findok_id;
					lbl_symbol.DokTyp = DokTyp;
					lbl_symbol.Text = dr["symbol"].ToString();
					lbl_symbol.Numer = (int)dr["numer"];
				}
				// The booking date goes first because its cascade overwrites the other two dates,
				// which then receive their stored values. The stored booking date must lie inside
				// the picker range, or the assignment throws.
				dtp_data_ksi.Value = (DateTime)dr["data_ksi"];
				dtp_data_dok.Value = (DateTime)dr["data_dok"];
				dtp_data_ope.Value = (DateTime)dr["data_ope"];
				txt_opis.Text = dr["opis"].ToString();
				txt_ksefnr.Text = dr["ksefnr"].ToString();
				num_kwota_ope.Value = (decimal)dr["kwota_ope"];

				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				App.OnError(this, "pobierania danych", ex);
			}
		}

		/// <summary> Zmiana planu spowoduje zmianę MaxDate i MinDate
		/// </summary>
		private void cmb_plan_SelectedValueChanged(object sender, EventArgs e)
		{
			if (cmb_plan.SelectedItem is DataRowView)
			{
				DataRowView dr = (cmb_plan.SelectedItem as DataRowView);
				// The range is first widened to the full picker range so the new bounds never
				// cross the old ones. With 2023-01-01..2023-12-31 set, assigning MinDate
				// 2024-01-01 directly would exceed MaxDate and throw.
				dtp_data_ksi.MinDate = System.Windows.Forms.DateTimePicker.MinimumDateTime;
				dtp_data_ksi.MaxDate = System.Windows.Forms.DateTimePicker.MaximumDateTime;
				dtp_data_ksi.MinDate = (DateTime)dr["data_od"];
				dtp_data_ksi.MaxDate = (DateTime)dr["data_do"];
			}
		}

		private void dtp_data_ksi_ValueChanged(object sender, EventArgs e)
		{
			dtp_data_dok.Value = dtp_data_ksi.Value;
		}

		private void dtp_data_dok_ValueChanged(object sender, EventArgs e)
		{
			dtp_data_ope.Value = dtp_data_dok.Value;
		}
		private void btn_ok_Click(object sender, EventArgs e)
		{
			if (btn_ok.Typ == RalberiaPanelButton.PanelButtonType.Zamknij)
			{
				Close();
			}
			else
			{
				long findoktyp_id = 0;
				// Stays 0 when nothing is selected or the selected value is not a long.
				if (cmb_findoktyp.SelectedValue is long)
				{
					findoktyp_id = (long)cmb_findoktyp.SelectedValue;
				}

				SqlTransaction tr = null;
				try
				{
					this.Cursor = Cursors.WaitCursor;

					long findok_id = _findok_id;
					short ret = 0;
					short tryb = 0;
					string ret_mess = "";
					do
					{
						// Each round opens a fresh transaction, and each result branch commits or
						// rolls it back before the next round.
						tr = App.SQLConnection.BeginTransaction();
						if (_findok_id_get == 0)
						{
							SQL.Finanse.FinDok.pFinDok(App.SQLConnection, tr, tryb, ref findok_id,
								_plan_id, _folder_id, findoktyp_id,
								txt_identyfikator.Text,
								dtp_data_ksi.Value.Date, dtp_data_dok.Value.Date, dtp_data_ope.Value.Date,
								chb_czy_krgkos.Checked, chb_czy_rkurs.Checked, chb_czy_dok_bz.Checked,
								txt_opis.Text, txt_ksefnr.Text, num_kwota_ope.Value,
								PS_Usr.Nazwa,
								ref ret, ref ret_mess);
						}
						else
						{
							// The copy path takes the plan from the combo, which only storno can
							// change, and passes 0 when its value is not a long.
							SQL.Finanse.FinDok.pFinDokCopy(App.SQLConnection, tr, tryb, _czy_storno, ref findok_id, _findok_id_get,
								(cmb_plan.SelectedValue is long) 
								? (long)cmb_plan.SelectedValue
								: 0, 
								_folder_id, findoktyp_id,
								txt_identyfikator.Text,
								dtp_data_ksi.Value.Date, dtp_data_dok.Value.Date, dtp_data_ope.Value.Date,
								chb_czy_krgkos.Checked, chb_czy_rkurs.Checked, chb_czy_dok_bz.Checked,
								txt_opis.Text, txt_ksefnr.Text, num_kwota_ope.Value,
								PS_Usr.Nazwa,
								ref ret, ref ret_mess);
						}
						this.Cursor = Cursors.Default;

						// Codes of -255 and below are unexpected errors, -254 to -200 are warnings
						// needing a yes/no answer, and -199 to -100 are errors with an optional
						// message. Anything above -100 commits. For example, -150 shows an error
						// and ends the loop.
						if (ret <= -255)
						{
							tr.Rollback();
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							tryb = 0;
						}
						else if (ret <= -200)
						{
							tr.Rollback();
							if (MessageBox.Show(this, ret_mess, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
							{
								// When the user accepts the warning, the save is repeated with the
								// same negative code in tryb. For example, ret = -201 is resent as
								// tryb = -201.
								tryb = ret;
							}
							else
							{
								// When the user declines, the save is still repeated, but with the
								// code negated. For example, ret = -201 is resent as tryb = 201.
								// The loop only ends when tryb is 0.
								tryb = (short)(-1 * ret);
							}
						}
						else if (ret <= -100)
						{
							tr.Rollback();
							if (string.IsNullOrEmpty(ret_mess))
							{
								MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							else
							{
								MessageBox.Show(this, ret_mess, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							tryb = 0;
						}
						else
						{
							// On success the new or existing id is kept, the symbol list is shown
							// only for a newly created document, and the dialog closes with OK.
							tr.Commit();
							_findok_id = findok_id;
							if (_czy_new)
							{
								frm_fin_dok_symbol_lista.Showw(this, _findok_id);
							}
							this.DialogResult = DialogResult.OK;
							this.Close();
							tryb = 0;
						}
					} while (tryb != 0);
				}
				catch (Exception ex)
				{
					// Rollback is wrapped because tr may be null when the failure came before
					// BeginTransaction, or already finished. Its own failure is ignored so the
					// original exception is the one reported.
					try { tr.Rollback(); }
					catch { }
					this.Cursor = Cursors.Default;
					App.OnError(this, "zapisu danych", ex);
				}
			}
		}
		private void btn_anuluj_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
