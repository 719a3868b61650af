/*
 * Loads the settings form's tabs from the database and saves VAT declaration status colours.
 * Fixed-asset and fiscal parameters come from single-row tables, order parameters come from a
 * ParametryZao object, the fiscal register grids are bound to DataTables, and many combo boxes are
 * filled through App.ComboLoad. Each loader shows a wait cursor, works over the shared
 * App.SQLConnection and restores the default cursor on both success and failure, reporting errors
 * through App.OnError or a message box instead of rethrowing. In the VAT status grid, a
 * double-click or an edited colour cell saves the colour through updateColor inside a transaction,
 * then deklaracje_load rebinds the grid and ColorRow repaints every row from its stored colour.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ZenriBex;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Parametry
{
    public partial class frm_parametry : FormList
    {     

        #region Ogólne

        /// <summary>
        /// Pobiera parametry majątku trwałego
        /// </summary>
        private void parametry_mtw_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                DataTable dt_par = ParametryMtw.Load(App.SQLConnection);
                // Exactly one row is expected; zero or several rows throw before any control is
                // touched, and the catch reports the row count.
                if (dt_par.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Pobranie parametrów majątku trwałego zwróciło nieprawidłową liczbę wierszy (" +
                        dt_par.Rows.Count + ")");

                DataRow dr = dt_par.Rows[0];

                // These are direct casts, so a DBNull in any column throws InvalidCastException
                // into the catch, and the controls assigned before it keep their new values.
                mtw_chb_grupa.Checked = (bool)dr["czy_karta_grupa"];
                mtw_chb_karta.Checked = (bool)dr["czy_karta_add"];
                mtw_txt_dlugosc.Text = ((Int16)dr["karta_grupa_dl"]).ToString();
                mtw_txt_separator.Text = (string)dr["karta_grupa_sep"] ;

                // ColorTranslator.FromHtml turns the stored HTML colour string, for example
                // "#FF0000", into the button's text colour.
                btn_mtw_kolor.ForeColor = ColorTranslator.FromHtml((string)dr["czy_inne_amo_kolor"]);

                // The smallint column arrives boxed as Int16, so it must be unboxed as Int16
                // before widening to Decimal, because unboxing straight to Decimal would throw; a
                // value outside the NumericUpDown range also throws.
                mtw_numer_dl.Value          = (Decimal)((Int16)dr["inw_numer_dl"]);
                mtw_txt_numer_zn.Text       =  (string)dr["inw_numer_zn"];
                mtw_txt_maska.Text          =  (string)dr["inw_maska"];

                mtw_idn_dek_amo.Text = (string)dr["idn_dek_amo"];
                
                // There is no finally block, so the cursor is reset here and again in the catch.
                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
               Cursor = Cursors.Default;
               App.OnError(this, "pobierania parametrów majątku trwałego", e);
            }
        }

        /// <summary>
        /// Pobiera opcje maski majątku trwałego
        /// </summary>
        private void mtw_txt_maska_load()
	    {
		    try
		    {
			    Cursor = Cursors.WaitCursor;

                // Unlike most loaders in this form, a failure here is shown directly in a message
                // box with the exception text instead of going through App.OnError.
                App.ComboLoad(App.SQLConnection, null, mtw_txt_maska);

			    Cursor = Cursors.Default;
		    }
		    catch (Exception e)
		    {
			    Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania elementów maski !\n[" + e.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		    }
	    }

        /// <summary>
        /// Pobiera parametry modułu pos do obsługi kasy fiskalnej
        /// </summary>
        private void parametry_fis_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The row-count check uses the same rule as the fixed-asset load: anything but one
                // row aborts before any control changes.
                DataTable dt_par = ParametryFis.Load(App.SQLConnection);
                if (dt_par.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Pobranie parametrów systemowych zwróciło nieprawidłową liczbę wierszy (" +
                        dt_par.Rows.Count + ")");

                // The stored name length is clamped to the control's Maximum, because assigning a
                // larger Value would throw; for example, a stored 120 with Maximum 100 shows 100.
                // A value below Minimum is not clamped.
                if ((Int16)(dt_par.Rows[0].ItemArray[dt_par.Columns["nazwa_dl"].Ordinal]) > num_dl_towaru.Maximum)
                    num_dl_towaru.Value = num_dl_towaru.Maximum;
                else
                    num_dl_towaru.Value = (Int16)(dt_par.Rows[0].ItemArray[dt_par.Columns["nazwa_dl"].Ordinal]);

                chb_czy_obsluga.Checked = (bool)(dt_par.Rows[0].ItemArray[dt_par.Columns["czy_kasa_fis"].Ordinal]);
                // Unlike the name length, the PLU length is assigned as stored, so a value outside
                // the control's range throws into the catch and the fields after it are left as
                // they were.
                num_dl_plu.Value = (Int16)(dt_par.Rows[0].ItemArray[dt_par.Columns["kodplu_dl"].Ordinal]);
                // A DBNull id selects 0; otherwise the bigint value is unboxed as long. Both
                // branches of the conditional are long, so SelectedValue receives a boxed long
                // either way.
                cmb_fiskalne_rodzaj.SelectedValue = (dt_par.Rows[0].ItemArray[dt_par.Columns["rodzaj_id"].Ordinal] != DBNull.Value) ? (long)(dt_par.Rows[0].ItemArray[dt_par.Columns["rodzaj_id"].Ordinal]) : 0;
                cmb_fiskalne_jm.SelectedValue = (dt_par.Rows[0].ItemArray[dt_par.Columns["jm_id"].Ordinal] != DBNull.Value) ? (long)(dt_par.Rows[0].ItemArray[dt_par.Columns["jm_id"].Ordinal]) : 0;

                // The PLU and edit flags are cast straight to bool, so a DBNull in any of them
                // ends the load in the catch.
                chb_zawiera_ean.Checked = (bool)(dt_par.Rows[0].ItemArray[dt_par.Columns["czy_kodplu_ean"].Ordinal]);
                chb_edycja_plu.Checked = (bool)(dt_par.Rows[0].ItemArray[dt_par.Columns["czy_kodplu_edit"].Ordinal]);
                chb_zmiana_plu.Checked = (bool)(dt_par.Rows[0].ItemArray[dt_par.Columns["czy_edit_kodplu"].Ordinal]);
                chb_zmiana_nazwy.Checked = (bool)(dt_par.Rows[0].ItemArray[dt_par.Columns["czy_edit_nazwa"].Ordinal]);
                chb_zmiana_ceny.Checked = (bool)(dt_par.Rows[0].ItemArray[dt_par.Columns["czy_edit_cena"].Ordinal]);
                chb_zmiana_ean.Checked = (bool)(dt_par.Rows[0].ItemArray[dt_par.Columns["czy_edit_ean"].Ordinal]);

                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania parametrów urządzeń fiskalnych", e);
            }
        }

        #endregion

        #region Księgowość

        /// <summary>
        /// Pobiera opcje dla maski wewnętrznego dokumentu zapisu KPiR
        /// </summary>
        private void txt_ksi_maska_dw_load()
		{
			try
			{
				Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, txt_ksi_maska_dw);

				Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania elementów maski wewnętrznego dokumentu KPiR !\n[" + e.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}        
        
	    /// <summary>
        /// Pobiera opcje dla maski noty korygującej
        /// </summary>
        private void txt_ksi_maska_nota_load()
		{
			try
			{
				Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, txt_ksi_maska_nota);

				Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania elementów maski noty korygującej !\n[" + e.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        /// <summary>
        /// Pobiera opcje dla kolumny przychodów KPiR
        /// </summary>
        private void ksi_rk_kpir_przych_load()
		{
			try
			{
				Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, ksi_rk_kpir_przych);

				Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
                App.OnError(this, "pobierania kolumn przychodów KPiR", e);
			}
		}     
        
        /// <summary>
        /// Pobiera opcje dla kolumny kosztów KPiR
        /// </summary>
        private void ksi_rk_kpir_koszty_load()
		{
			try
			{
				Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, ksi_rk_kpir_koszty);

				Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
                App.OnError(this, "pobierania kolumn kosztów KPiR", e);
			}
		}

        #endregion

        #region Zamówienia

        /// <summary>
        /// Pobiera parametry zamówień odbiorców
        /// </summary>
        private void parametry_zao_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                
                // A single ParametryZao object carries every order setting, and its properties are
                // copied one by one into the matching controls on the orders tab.
                ParametryZao pr_zao = ParametryZao.Get(App.SQLConnection);
                this.zao_wdr_oryginal.Checked = pr_zao.Wdr_oryginal;
                this.zao_wdr_przed_pf.Text = pr_zao.Wdr_przed_pf;
                this.zao_wdr_duplikat.Text = pr_zao.Wdr_duplikat;
                this.zao_wdr_ile_kopi_pf.Value = pr_zao.Wdr_ile_kopii_pf;
                this.zao_wdr_stopka1_pf.Text = pr_zao.Wdr_stopka1_pf;
                this.zao_wdr_stopka2_pf.Text = pr_zao.Wdr_stopka2_pf;
                this.zao_txt_numer_zn.Text = pr_zao.Numer_zn;
                this.zao_txt_maska.Text = pr_zao.Maska;
                this.zao_num_numer_dl.Value = pr_zao.Numer_dl;
                this.zao_czy_brutto.Checked = pr_zao.Czy_brutto;
                this.zao_czy_kontrahent_uwaga_alert.Checked = pr_zao.Czy_kontrahent_uwaga_alert;
                this.zao_cmb_wdr.SelectedValue = pr_zao.WdrDok_id;
                this.zao_txt_mail_temat.Text = pr_zao.Mail_temat;
                this.zao_txt_mail_tresc.Text = pr_zao.Mail_tresc;
                this.zao_txt_wdr_opis.Text = pr_zao.Wdr_opis;
                this.zao_czy_zaowyc_sumpoz.Checked = pr_zao.Czy_zaowyc_sumpoz;
                this.zao_czy_zaowyc_close_powdok.Checked = pr_zao.Czy_zaowyc_close_powdok;
                this.zao_czy_zaowyc_one_spr_zao.Checked = pr_zao.Czy_zaowyc_one_spr_zao;

                // Filtr_status holds status ids separated by semicolons. Empty pieces from a
                // trailing or doubled separator are skipped, so "3;7;" gives 3 and 7 as Int64
                // values. A non-numeric piece makes Int64.Parse throw into the catch.
                string[] item_ids = pr_zao.Filtr_status.Split(';');
                List<object> ids = new List<object>();
                foreach (string item_id in item_ids)
                    if (!String.IsNullOrEmpty(item_id))
                        ids.Add(Int64.Parse(item_id));
                // The parsed ids are passed to the multi-select combo as an object array of boxed
                // Int64 values.
                this.zao_cmb_filtr_status.SelectedValues = ids.ToArray();

                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania parametrów zamówień odbiorców", e);
            }
        }

        /// <summary>
        /// Pobiera opcje filtru statusów zamówień
        /// </summary>
        private void zao_cmb_filtr_status_load()
	    {
		    try
		    {
			    Cursor = Cursors.WaitCursor;

                // The status list comes from App.ComboLoad with null as its second argument, the
                // same call used by every combo loader in this form.
                App.ComboLoad(App.SQLConnection, null, zao_cmb_filtr_status);

			    Cursor = Cursors.Default;
		    }
		    catch (Exception e)
		    {
			    Cursor = Cursors.Default;
                App.OnError(this, "pobierania statusów zamówień", e);
		    }
	    }

        /// <summary>
        /// Pobiera opcje maski zamówień odbiorców
        /// </summary>
        private void zao_txt_maska_load()
	    {
		    try
		    {
			    Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, zao_txt_maska);

			    Cursor = Cursors.Default;
		    }
		    catch (Exception e)
		    {
			    Cursor = Cursors.Default;
                App.OnError(this, "pobierania elementów maski oferty", e);
		    }
	    }

        /// <summary>
        /// Pobiera opcje wydruków ofert
        /// </summary>
        private void zao_cmb_wdr_load()
	    {
		    try
		    {
			    Cursor = Cursors.WaitCursor;

                // Same pattern as the other combo loaders: wait cursor, App.ComboLoad on the
                // shared connection, and the default cursor restored on both paths.
                App.ComboLoad(App.SQLConnection, null, zao_cmb_wdr);

			    Cursor = Cursors.Default;
		    }
		    catch (Exception e)
		    {
			    Cursor = Cursors.Default;
                App.OnError(this, "pobierania wydruków ofert", e);
		    }
	    }

        /// <summary>
        /// Pobiera opcje maski tematu e-mail oferty
        /// </summary>
        private void zao_txt_mail_temat_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, zao_txt_mail_temat);

                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania elementów maski tematu e-mail oferty", e);
            }
        }

        /// <summary>
        /// Pobiera opcje maski treści e-mail oferty
        /// </summary>
        private void zao_txt_mail_tresc_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, zao_txt_mail_tresc);

                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania elementów maski treści e-mail oferty", e);
            }
        }

        #endregion
        
        #region Kasy

        /// <summary>
        /// Pobiera definicje kas fiskalnych
        /// </summary>
        private void parametry_fis_dtg_load()
        {
            // trans stays null, so the list call receives a null transaction.
            SqlTransaction trans = null;
            try
            {
                Cursor = Cursors.WaitCursor;

                DataTable dt = ParametryFis.pKasyFisDef_lst(App.SQLConnection, trans, 0);

                // With AutoGenerateColumns off, only the designer-defined columns appear, and each
                // one picks its DataTable column through its DataPropertyName.
                dtg_par_fis.AutoGenerateColumns = false;
                // The table is wrapped in a new BindingSource on every load, which replaces the
                // previous binding.
                dtg_par_fis.DataSource = new BindingSource(dt, null);

                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {

                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania parametrów fiskalnych !\n[" + e.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Pobiera definicję działów dla kas fiskalnych
        /// </summary>
        private void dtg_par_fis_dzial_load(long kasyfis_def_id)
        {
            SqlTransaction trans = null;
            try
            {
                Cursor = Cursors.WaitCursor;

                DataTable dt = ParametryFis.pKasyFisDzial_lst(App.SQLConnection, trans, 0, kasyfis_def_id);
                dtg_par_fis_dzial.AutoGenerateColumns = false;
                dtg_par_fis_dzial.DataSource = new BindingSource(dt, null);

                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {

                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania parametrów fiskalnych !\n[" + e.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        #endregion

        #region Deklaracje VAT - kolory

        /// <summary>
        /// Pobiera dozwolone statusy deklaracji VAT
        /// </summary>
        private void deklaracje_load()
		{
			SqlTransaction trans = null;
			try 
			{
				Cursor = Cursors.WaitCursor;

				// The status list is bound and then immediately recoloured, because the colour
				// lives in a data cell rather than in the row style.
				DataTable deklaracje = DekVATStatus.pDekVatStatus_lst(App.SQLConnection, trans, 0);
				dtg_deklaracje.DataSource = new BindingSource(deklaracje, null);
                ColorRow();
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
				MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych!\n[" + e.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// This reset sits after the try/catch, so it runs on both paths; the catch resets the
			// cursor too before showing its message.
			Cursor = Cursors.Default;
		}

        /// <summary>
        /// Umożliwia zmianę koloru statusu deklaracji VAT
        /// </summary>
        private void deklaracje_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Acts only when exactly one row is selected; with none or several selected, the
			// double-click does nothing.
			if (dtg_deklaracje.SelectedRows.Count == 1)
			{
				// The dialog opens on the row's current text colour, so cancelling or choosing OK
				// without a change keeps that colour.
				ColorDialog dlg_colors = new ColorDialog();
			
				// Ustawianie koloru cells
				dlg_colors.Color = dtg_deklaracje.SelectedRows[0].DefaultCellStyle.ForeColor;

				if (dlg_colors.ShowDialog() == DialogResult.OK)
				{
					// The colour is saved as an HTML string, the format ColorRow reads back with
					// FromHtml. The status id is unboxed as Int64, and the symbol is passed back
					// as it stands.
					updateColor((Int64)dtg_deklaracje.SelectedRows[0].Cells[dtg_deklaracje_status_id.Index].Value
							, ColorTranslator.ToHtml(dlg_colors.Color)
							, dtg_deklaracje.SelectedRows[0].Cells[dtg_deklaracje_symbol.Index].Value.ToString());

					// The grid is reloaded even if updateColor reported an error, because that
					// method returns normally after showing its message.
					deklaracje_load();
				}	
			}
		}

        /// <summary>
        /// Zapisuje kolor statusu deklaracji VAT
        /// </summary>
        private void updateColor(Int64 status_id, string kolor, string symbol)
        {
            // result starts at -255, which already counts as a failure below, so if the procedure
            // leaves it unchanged the save is rolled back.
            Int16 result = -255;
            string message = "";
            SqlTransaction trans = null;
            try
            {
                // The transaction is opened on the shared connection, so that connection must
                // already be open.
                trans = App.SQLConnection.BeginTransaction();

                DekVATStatus.pDekVatStatus(App.SQLConnection, trans, status_id, symbol, kolor, ref result, ref message);

                // Any result of -100 or lower is a failure, so -100 rolls back and -99 commits. On
                // failure, a generic text replaces an empty message; on success, any message is
                // shown as information before the commit.
                if (result <= -100)
                {
                    trans.Rollback();
                    if (string.IsNullOrEmpty(message))
                        message = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    if (!string.IsNullOrEmpty(message))
                        MessageBox.Show(this, message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                trans.Commit();
                // Sets the form's DialogResult to OK after a successful save; when the form is
                // shown with ShowDialog, this closes it.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception e)
            {
                // Rollback has its own try because trans may still be null if BeginTransaction
                // threw, or the transaction may already be finished; its errors are swallowed so
                // the original exception message is the one shown.
                try
                {
                    trans.Rollback();
                }
                catch { }
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + e.Message + "]", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Ustawia kolory wierszy na kolory wybrane przez użytkownika
        /// </summary>
        public void ColorRow()
		{
			// Each row's text colour is read from its colour cell as an HTML string, and a DBNull
			// in that cell makes the string cast throw.
			foreach(DataGridViewRow row in dtg_deklaracje.Rows)
			{
				row.DefaultCellStyle.ForeColor =  ColorTranslator.FromHtml((string)row.Cells[dtg_deklaracje_kolor.Index].Value);
			}	
		}

        /// <summary>
        /// Ustawia kolory wierszy na kolory wybrane przez użytkownika
        /// </summary>
        private void dtg_deklaracje_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			// RowPrePaint fires for each row being painted, and each call recolours every row in
			// the grid.
			ColorRow();
		}

        /// <summary>
        /// Po zmianie kolumny z kolorem statusu deklaracji zmienia cały wiersz
        /// </summary>
		private void dtg_deklaracje_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				// Saves the colour taken from the row's colour cell value,
				// and then reloads the grid. The RowIndex check skips header events, which use -1.
				updateColor((Int64)dtg_deklaracje.Rows[e.RowIndex].Cells[dtg_deklaracje_status_id.Index].Value
					, dtg_deklaracje.Rows[e.RowIndex].Cells[dtg_deklaracje_kolor.Index].Value.ToString()
					, dtg_deklaracje.Rows[e.RowIndex].Cells[dtg_deklaracje_symbol.Index].Value.ToString());

				// Reloading rebinds the grid, so every row's colour comes back from the database
				// rather than from the edited cell.
				deklaracje_load();
			}
	
		}
        #endregion

        /// <summary>
        /// Fills the accounting description combo for purchase document lines through
        /// App.ComboLoad, reporting failures through App.OnError.
        /// </summary>
        private void cmb_ksi_czy_dokzakpoz_opis_ksi_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_ksi_czy_dokzakpoz_opis_ksi);

                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania opisu księgowego w pozycji dokumentu zakupu", e);
            }
        }

        /// <summary>
        /// Fills the rk folder combo; cmb_rkr_folder below is loaded the same way, with the same
        /// error description.
        /// </summary>
        private void cmb_rk_folder_load()
		{
			try
			{
				Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_rk_folder);

				Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
                App.OnError(this, "pobierania folderów", e);
			}
		}

        /// <summary>
        /// Fills the rk accounting document type combo; cmb_rkr_findoktyp below repeats the same
        /// call for its own group.
        /// </summary>
        private void cmb_rk_findoktyp_load()
		{
			try
			{
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_rk_findoktyp);

				Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
                App.OnError(this, "pobierania typów dokumentów księgowych", e);
			}
		}

        /// <summary>
        /// Loaded separately from cmb_rk_folder, so each combo gets its own ComboLoad call and its
        /// own error report.
        /// </summary>
        private void cmb_rkr_folder_load()
		{
			try
			{
				Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_rkr_folder);

				Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
                App.OnError(this, "pobierania folderów", e);
			}
		}

        /// <summary>
        /// Same load as cmb_rk_findoktyp, but for the rkr settings group.
        /// </summary>
        private void cmb_rkr_findoktyp_load()
		{
			try
			{
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_rkr_findoktyp);

				Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
                App.OnError(this, "pobierania typów dokumentów księgowych", e);
			}
		}

        /// <summary>
        /// Fills the tax percentage combo, and a failure is reported through App.OnError.
        /// </summary>
        private void cmb_podrycz_load()
		{
			try
			{
				Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_podrycz);

				Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
                App.OnError(this, "pobierania procentów podatku", e);
			}
		}

        /// <summary>
        /// Uses the same ComboLoad pattern as the other combo loaders to fill
        /// ksi_dokspr_zal_typ_ksi.
        /// </summary>
        private void ksi_dokspr_zal_typ_ksi_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, ksi_dokspr_zal_typ_ksi);

                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania folderów", e);
            }
        }
    }
}
