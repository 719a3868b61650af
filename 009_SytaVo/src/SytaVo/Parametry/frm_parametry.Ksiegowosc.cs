/*
 * Loads the accounting section of the parameters form from ParametryKsi into its controls and
 * writes it back inside a transaction the caller supplies. CheckedChanged handlers keep the
 * bookkeeping modes and the options that depend on them consistent. Account text boxes get their
 * data lazily through a shared DataNeeded handler, and a grid of periodic parameters can be
 * listed, edited and deleted. Lookup lists and account sources have to be loaded before stored
 * values are pushed into them. The field _ksi_czy_rozdok_bo_blokada holds the loaded BO-blocking
 * flag so that saving can log a change to it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.Parametry
{
	public partial class frm_parametry
	{
		/// <summary>
		/// Fills every lookup combo first, because the SelectedValue assignments below can only
		/// match items that are already in the list. An exception in the main block leaves the
		/// remaining controls at their defaults, and the error is reported through App.OnError.
		/// </summary>
		private void parametry_ksi_load()
		{
			this.cmb_ksi_czy_dokzakpoz_opis_ksi_load();
			this.cmb_rk_folder_load();
			this.cmb_rk_findoktyp_load();
			this.cmb_rkr_folder_load();
			this.cmb_rkr_findoktyp_load();
			this.cmb_podrycz_load();
			this.ksi_rk_kpir_przych_load();
			this.ksi_rk_kpir_koszty_load();
			this.ksi_dokspr_zal_typ_ksi_load();
			try
			{
				this.Cursor = Cursors.WaitCursor;
				var ParamKsi = ParametryKsi.GetKsi( App.SQLConnection );
				this.chb_ksi_czy_kpir.Checked = ParamKsi.Czy_kpir;
				this.chb_ksi_czy_ewdprz.Checked = ParamKsi.Czy_ewdprz;
				this.chb_ksi_czy_ksi_dekret.Checked = ParamKsi.Czy_ksi_dekret;
				this.chb_ksi_czy_ksi_dokspr.Checked = ParamKsi.Czy_ksi_dokspr;
				this.chb_ksi_czy_ksi_dokzak.Checked = ParamKsi.Czy_ksi_dokzak;
				this.chb_ksi_czy_ksi_dokzak_grup.Checked = ParamKsi.Czy_ksi_dokzak_grup;
				this.chb_ksi_czy_dekvat_kwartal.Checked = ParamKsi.Czy_dekvat_kwartal;
				this.chb_ksi_czy_dekvat_ue_kwartal.Checked = ParamKsi.Czy_dekvat_ue_kwartal;
				this.chb_ksi_czy_dekvat_ue_zerowa.Checked = ParamKsi.Czy_dekvat_ue_zerowa;
				// When no start date is stored, the picker keeps its current value. Saving then
				// writes that value back.
				if( ParamKsi.Dekvat_ue_start.HasValue )
				{
					this.dtp_ksi_dekvat_ue_start.Value = ParamKsi.Dekvat_ue_start.Value;
				}
				this.chb_ksi_czy_dekvat_ewd.Checked = ParamKsi.Czy_dekvat_ewd;
				this.chb_czy_finroz_skip_gotowka.Checked = ParamKsi.Czy_finroz_skip_gotowka;
				this.chb_czy_finroz_roz_auto.Checked = ParamKsi.Czy_finroz_roz_auto;
				this.chb_ksi_czy_findokspr_blokuj.Checked = ParamKsi.Czy_findokspr_blokuj;
				this.chb_ksi_czy_findokzak_blokuj.Checked = ParamKsi.Czy_findokzak_blokuj;
				this.cmb_ksi_czy_dokzakpoz_opis_ksi.SelectedValue = (object)ParamKsi.Czy_dokzakpoz_opis_ksi;
				this.ksi_kolor_zaksieg.ForeColor = ParamKsi.Kolor_zaksieg;
				this.ksi_kolor_zaksieg_bez.ForeColor = ParamKsi.Kolor_zaksieg_bez;
				this.ksi_kolor_odrocz_vat.ForeColor = ParamKsi.Kolor_odrocz_vat;
				this.num_ksi_kontrahent_symbol.Value = ParamKsi.Kontrahent_symbol;
				this.txt_ksi_maska_dw.Text = ParamKsi.Maska_dw;
				this.txt_ksi_maska_dw_zn.Text = ParamKsi.Maska_dw_zn;
				this.num_ksi_maska_dw_dl.Value = ParamKsi.Maska_dw_dl;
				this.txt_ksi_kpir_inne_nazwa.Text = ParamKsi.Kpir_inne_nazwa;
				this.txt_ksi_dekvat_imie.Text = ParamKsi.Dekvat_imie;
				this.txt_ksi_dekvat_nazwisko.Text = ParamKsi.Dekvat_nazwisko;
				this.txt_ksi_dekvat_telefon.Text = ParamKsi.Dekvat_telefon;
				this.txt_ksi_dekvat_email.Text = ParamKsi.Dekvat_email;
				// The coefficient is stored as a fraction and shown as a percentage. For example,
				// 0.25 shows as 25, and saving divides by 100 to get 0.25 again.
				this.num_ksi_koszty_wsp.Value = ParamKsi.Koszty_wsp * 100;
				this.cmb_rk_folder.SelectedValue = ParamKsi.Rk_folder_id;
				this.cmb_rk_findoktyp.SelectedValue = ParamKsi.Rk_findoktyp_id;
				this.cmb_rkr_folder.SelectedValue = ParamKsi.Rkr_folder_id;
				this.cmb_rkr_findoktyp.SelectedValue = ParamKsi.Rkr_findoktyp_id;
				// This load must run first, because it fills the picker's source and sets
				// _rk_plan_id_koszty through its ref argument, and the lookup below uses that plan
				// id.
				this.txt_rk_konto_koszty_load();
				// A stored account code must resolve to exactly one row. Zero or several rows
				// throw, and the local catch puts the raw code into the text box and logs it at
				// debug level, so one bad account does not stop the rest of the load.
				if( !string.IsNullOrEmpty( ParamKsi.Rk_konto_koszty ) )
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						var r = SytaVo.SQL.Finanse.FinKonto.GetKontoByKonto( App.SQLConnection, _rk_plan_id_koszty, ParamKsi.Rk_konto_koszty );
						if( r.Rows.Count != 1 )
						{
							throw new Exception( "Nie znaleziono konta " + ParamKsi.Rk_konto_koszty );
						}
						txt_rk_konto_koszty.SetPartByKontoX( DFinKonto.Poz.Parse( r.Rows[0] ) );
						this.Cursor = Cursors.Default;
					}
					catch( Exception ex )
					{
						this.Cursor = Cursors.Default;
						txt_rk_konto_koszty.Text = ParamKsi.Rk_konto_koszty;
						App.Debug( "Parametry - pobieranie konta kosztów finansowych", ex, DebugLevel.Debug );
					}
				}
				// Same pattern for the revenue account, using the plan id that
				// txt_rk_konto_przych_load has just set.
				this.txt_rk_konto_przych_load();
				if( !string.IsNullOrEmpty( ParamKsi.Rk_konto_przych ) )
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						var r = SytaVo.SQL.Finanse.FinKonto.GetKontoByKonto( App.SQLConnection, _rk_plan_id_przych, ParamKsi.Rk_konto_przych );
						if( r.Rows.Count != 1 )
						{
							throw new Exception( "Nie znaleziono konta " + ParamKsi.Rk_konto_przych );
						}
						txt_rk_konto_przych.SetPartByKontoX( DFinKonto.Poz.Parse( r.Rows[0] ) );
						this.Cursor = Cursors.Default;
					}
					catch( Exception ex )
					{
						this.Cursor = Cursors.Default;
						txt_rk_konto_przych.Text = ParamKsi.Rk_konto_przych;
						App.Debug( "Parametry - pobieranie konta przychodów finansowych", ex, DebugLevel.Debug );
					}
				}
				// Same pattern for the second cost account, using _rkr_plan_id_koszty.
				this.txt_rkr_konto_koszty_load();
				if( !string.IsNullOrEmpty( ParamKsi.Rkr_konto_koszty ) )
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						var r = SytaVo.SQL.Finanse.FinKonto.GetKontoByKonto( App.SQLConnection, _rkr_plan_id_koszty, ParamKsi.Rkr_konto_koszty );
						if( r.Rows.Count != 1 )
						{
							throw new Exception( "Nie znaleziono konta " + ParamKsi.Rkr_konto_koszty );
						}
						txt_rkr_konto_koszty.SetPartByKontoX( DFinKonto.Poz.Parse( r.Rows[0] ) );
						this.Cursor = Cursors.Default;
					}
					catch( Exception ex )
					{
						this.Cursor = Cursors.Default;
						txt_rkr_konto_koszty.Text = ParamKsi.Rkr_konto_koszty;
						App.Debug( "Parametry - pobieranie konta kosztów finansowych", ex, DebugLevel.Debug );
					}
				}
				// Same pattern for the second revenue account, using _rkr_plan_id_przych.
				this.txt_rkr_konto_przych_load();
				if( !string.IsNullOrEmpty( ParamKsi.Rkr_konto_przych ) )
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						var r = SytaVo.SQL.Finanse.FinKonto.GetKontoByKonto( App.SQLConnection, _rkr_plan_id_przych, ParamKsi.Rkr_konto_przych );
						if( r.Rows.Count != 1 )
						{
							throw new Exception( "Nie znaleziono konta " + ParamKsi.Rkr_konto_przych );
						}
						txt_rkr_konto_przych.SetPartByKontoX( DFinKonto.Poz.Parse( r.Rows[0] ) );
						this.Cursor = Cursors.Default;
					}
					catch( Exception ex )
					{
						this.Cursor = Cursors.Default;
						txt_rkr_konto_przych.Text = ParamKsi.Rkr_konto_przych;
						App.Debug( "Parametry - pobieranie konta przychodów finansowych", ex, DebugLevel.Debug );
					}
				}
				this.ksi_rk_kpir_przych.SelectedValue = ParamKsi.Rk_kpir_przych;
				this.ksi_rk_kpir_koszty.SelectedValue = ParamKsi.Rk_kpir_koszty;
				this.txt_ksi_maska_nota.Text = ParamKsi.Maska_nota;
				this.txt_ksi_maska_nota_zn.Text = ParamKsi.Maska_nota_zn;
				this.num_ksi_maska_nota_dl.Value = ParamKsi.Maska_nota_dl;
				this.ksi_czy_kpir_lp_wyn_dwyp.Checked = ParamKsi.Czy_kpir_lp_wyn_dwyp;
				this.ksi_czy_kpir_lp_zus_dwyp.Checked = ParamKsi.Czy_kpir_lp_zus_dwyp;
				this.ksi_czy_dokspr_zal_ksi.Checked = ParamKsi.Czy_dokspr_zal_ksi;
				this.ksi_dokspr_zal_typ_ksi.SelectedValue = ParamKsi.Dokspr_zal_typ_ksi;
				this.chb_ksi_czy_finroz_bo_blokada.Checked = ParamKsi.Czy_finroz_bo_blokada;
				this.chb_ksi_czy_rodzaj_id_group.Checked = ParamKsi.Czy_rodzaj_id_group;
				this.chb_ksi_czy_magazyn_id_group.Checked = ParamKsi.Czy_magazyn_id_group;
				this.chb_ksi_czy_detal_konto.Checked = ParamKsi.Czy_detal_konto;
				this.chb_ksi_czy_funexcel_robocze.Checked = ParamKsi.Czy_funexcel_robocze;
				this.chb_ksi_czy_funexcel_dane_z_tab.Checked = ParamKsi.Czy_funexcel_dane_z_tab;
				// Keeps the loaded flag so parametry_ksi_zapisz can tell whether the user changed
				// it and write an audit entry.
				_ksi_czy_rozdok_bo_blokada = ParamKsi.Czy_finroz_bo_blokada;
				this.cmb_podrycz.SelectedValue = ParamKsi.Podrycz_id;
				this.chb_ksi_czy_findok_pocz_roku.Checked = ParamKsi.Czy_findok_pocz_roku;
				this.dtp_ksi_data_walpart_start.Value = ParamKsi.Data_walpart_start;
				chb_ksi_czy_detal_kontrola.Checked = ParamKsi.Czy_detal_kontrola;
				this.Cursor = Cursors.Default;
			}
			catch( Exception ex )
			{
				this.Cursor = Cursors.Default;
				App.OnError( this, "pobierania parametrów księgowości", ex );
			}
			// Sits outside the try, so the periodic grid loads even if reading the parameters
			// failed. An id of 0 rebinds the whole grid.
			this.dtg_ksiokres_load( 0L );
		}

		/// <summary>
		/// Returns true on success. On failure it reports the error and returns false. The caller
		/// owns the transaction and has to commit or roll it back, since nothing here does either.
		/// </summary>
		private bool parametry_ksi_zapisz( SqlTransaction transakcja )
		{
			try
			{
				// A combo with no selection, or with a value of an unexpected type, is sent as 0
				// or as an empty string. Colors are stored as HTML strings, and the cost
				// percentage is divided back into a fraction.
				ParametryKsi.Update( App.SQLConnection, transakcja, this.chb_ksi_czy_kpir.Checked, this.chb_ksi_czy_ewdprz.Checked, this.chb_ksi_czy_ksi_dekret.Checked, this.chb_ksi_czy_ksi_dokspr.Checked, this.chb_ksi_czy_ksi_dokzak.Checked, this.chb_ksi_czy_ksi_dokzak_grup.Checked, this.chb_ksi_czy_dekvat_kwartal.Checked, this.chb_ksi_czy_dekvat_ewd.Checked, this.chb_ksi_czy_dekvat_ue_kwartal.Checked, this.chb_ksi_czy_dekvat_ue_zerowa.Checked, this.dtp_ksi_dekvat_ue_start.Value, this.txt_ksi_dekvat_imie.Text, this.txt_ksi_dekvat_nazwisko.Text, this.txt_ksi_dekvat_telefon.Text, this.txt_ksi_dekvat_email.Text, (this.num_ksi_koszty_wsp.Value / 100), ColorTranslator.ToHtml( this.ksi_kolor_zaksieg.ForeColor ), ColorTranslator.ToHtml( this.ksi_kolor_zaksieg_bez.ForeColor ), ColorTranslator.ToHtml( this.ksi_kolor_odrocz_vat.ForeColor ), Convert.ToInt16( this.num_ksi_kontrahent_symbol.Value ), this.txt_ksi_maska_dw.Text, Convert.ToInt16( this.num_ksi_maska_dw_dl.Value ), this.txt_ksi_maska_dw_zn.Text, this.txt_ksi_kpir_inne_nazwa.Text, this.chb_czy_finroz_skip_gotowka.Checked, this.chb_czy_finroz_roz_auto.Checked, ( this.cmb_rk_folder.SelectedValue is long ? (long)this.cmb_rk_folder.SelectedValue : 0 ), ( this.cmb_rk_findoktyp.SelectedValue is long ? (long)this.cmb_rk_findoktyp.SelectedValue : 0 ), this.txt_rk_konto_koszty.Text, this.txt_rk_konto_przych.Text, ( this.cmb_rkr_folder.SelectedValue is long ? (long)this.cmb_rkr_folder.SelectedValue : 0 ), ( this.cmb_rkr_findoktyp.SelectedValue is long ? (long)this.cmb_rkr_findoktyp.SelectedValue : 0 ), this.txt_rkr_konto_koszty.Text, this.txt_rkr_konto_przych.Text, ( this.ksi_rk_kpir_przych.SelectedValue is string ? (string)this.ksi_rk_kpir_przych.SelectedValue : string.Empty ), ( this.ksi_rk_kpir_koszty.SelectedValue is string ? (string)this.ksi_rk_kpir_koszty.SelectedValue : string.Empty ), this.chb_ksi_czy_findokspr_blokuj.Checked, this.chb_ksi_czy_findokzak_blokuj.Checked, ( this.cmb_ksi_czy_dokzakpoz_opis_ksi.SelectedValue is short ? (short)this.cmb_ksi_czy_dokzakpoz_opis_ksi.SelectedValue : (short)0 ), this.txt_ksi_maska_nota.Text, (short)this.num_ksi_maska_nota_dl.Value, this.txt_ksi_maska_nota_zn.Text, this.ksi_czy_kpir_lp_wyn_dwyp.Checked, this.ksi_czy_kpir_lp_zus_dwyp.Checked, this.ksi_czy_dokspr_zal_ksi.Checked, ( this.ksi_dokspr_zal_typ_ksi.SelectedValue is long ? (long)this.ksi_dokspr_zal_typ_ksi.SelectedValue : 0 ), this.chb_ksi_czy_finroz_bo_blokada.Checked, this.chb_ksi_czy_rodzaj_id_group.Checked, this.chb_ksi_czy_magazyn_id_group.Checked, this.chb_ksi_czy_detal_konto.Checked, this.chb_ksi_czy_funexcel_robocze.Checked, this.chb_ksi_czy_funexcel_dane_z_tab.Checked, ( this.cmb_podrycz.SelectedValue is long ? (long)this.cmb_podrycz.SelectedValue : 0 ) , this.chb_ksi_czy_findok_pocz_roku.Checked, this.dtp_ksi_data_walpart_start.Value, chb_ksi_czy_detal_kontrola.Checked );
				// The audit record goes into the same transaction and is written only when the
				// BO-blocking flag differs from the value read at load time.
				if( _ksi_czy_rozdok_bo_blokada != chb_ksi_czy_finroz_bo_blokada.Checked )
				{
					Zapis.pZapis( App.SQLConnection, transakcja, PS_Usr.Nazwa, "Finanse i Księgowość", "Edycja parametru", "Czy blokada rozrachunków po wygenerowaniu dokumentu BO => " + ( chb_ksi_czy_finroz_bo_blokada.Checked ? "TAK" : "NIE" ), true );
				}
			}
			catch ( Exception ex )
			{
				this.Cursor = Cursors.Default;
				App.OnError( this, "zapisu parametrów księgowych", ex );
				return false;
			}
			return true;
		}

		/// <summary>
		/// KPiR, ewdprz and dekret are kept mutually exclusive, so checking one clears the others.
		/// The grouping options are allowed only without KPiR. The KPiR-only options and
		/// revenue/cost selections are allowed only with it, and they are cleared whenever
		/// disabled.
		/// </summary>
		private void chb_ksi_czy_kpir_CheckedChanged( object sender, EventArgs e )
		{
			// If the accounting function is not licensed, the box is unchecked again. Setting
			// Checked here raises this handler once more, and that second pass sees false and only
			// updates the dependent controls.
			if( this.chb_ksi_czy_kpir.Checked == true && App.License.FunkcKsiegowosc == false ) { this.chb_ksi_czy_kpir.Checked = false; }

			if( this.chb_ksi_czy_kpir.Checked == true )
			{
				this.chb_ksi_czy_ksi_dekret.Checked = false;
				this.chb_ksi_czy_ewdprz.Checked = false;
			}

			this.chb_ksi_czy_rodzaj_id_group.Enabled = ( this.chb_ksi_czy_kpir.Checked == false );
			if( this.chb_ksi_czy_rodzaj_id_group.Enabled == false ) { this.chb_ksi_czy_rodzaj_id_group.Checked = false; }

			this.chb_ksi_czy_magazyn_id_group.Enabled = ( this.chb_ksi_czy_kpir.Checked == false );
			if( this.chb_ksi_czy_magazyn_id_group.Enabled == false ) { this.chb_ksi_czy_magazyn_id_group.Checked = false; }

			this.ksi_czy_kpir_lp_wyn_dwyp.Enabled = this.chb_ksi_czy_kpir.Checked;
			if( this.ksi_czy_kpir_lp_wyn_dwyp.Enabled == false ) { this.ksi_czy_kpir_lp_wyn_dwyp.Checked = false; }

			this.ksi_czy_kpir_lp_zus_dwyp.Enabled = this.chb_ksi_czy_kpir.Checked;
			if( this.ksi_czy_kpir_lp_zus_dwyp.Enabled == false ) { this.ksi_czy_kpir_lp_zus_dwyp.Checked = false; }

			this.ksi_rk_kpir_przych.Enabled = this.chb_ksi_czy_kpir.Checked;
			if( this.ksi_rk_kpir_przych.Enabled == false ) { this.ksi_rk_kpir_przych.SelectedItem = null; }

			this.ksi_rk_kpir_koszty.Enabled = this.chb_ksi_czy_kpir.Checked;
			if( this.ksi_rk_kpir_koszty.Enabled == false ) { this.ksi_rk_kpir_koszty.SelectedItem = null; }
		}

		/// <summary>
		/// Checking ewdprz clears the other two modes. The podrycz combo is usable only in this
		/// mode, and its selection is cleared with index -1 otherwise.
		/// </summary>
		private void chb_ksi_czy_ewdprz_CheckedChanged( object sender, EventArgs e )
		{
			if( this.chb_ksi_czy_ewdprz.Checked == true && App.License.FunkcKsiegowosc == false ) { this.chb_ksi_czy_ewdprz.Checked = false; }

			if( this.chb_ksi_czy_ewdprz.Checked == true )
			{
				this.chb_ksi_czy_kpir.Checked = false;
				this.chb_ksi_czy_ksi_dekret.Checked = false;
			}

			this.cmb_podrycz.Enabled = this.chb_ksi_czy_ewdprz.Checked;
			if( this.cmb_podrycz.Enabled == false ) { this.cmb_podrycz.SelectedIndex = -1; }
		}

		private void chb_ksi_czy_ksi_dekret_CheckedChanged( object sender, EventArgs e )
		{
			// Unlike the other two modes, dekret is gated by the finance license rather than the
			// accounting license.
			if( this.chb_ksi_czy_ksi_dekret.Checked == true && App.License.FunkcFinanse == false ) { this.chb_ksi_czy_ksi_dekret.Checked = false; }

			if( this.chb_ksi_czy_ksi_dekret.Checked == true )
			{
				this.chb_ksi_czy_kpir.Checked = false;
				this.chb_ksi_czy_ewdprz.Checked = false;
			}
		}

		/// <summary>
		/// The attachment type can be picked only while the option is on. Turning the option off
		/// resets the type to 0, which is also what saving sends when nothing is selected.
		/// </summary>
		private void ksi_czy_dokspr_zal_ksi_CheckedChanged( object sender, EventArgs e )
		{
			this.ksi_dokspr_zal_typ_ksi.Enabled = this.ksi_czy_dokspr_zal_ksi.Checked;
			if( this.ksi_dokspr_zal_typ_ksi.Enabled == false ) { this.ksi_dokspr_zal_typ_ksi.SelectedValue = 0; }
		}

		#region Funkcje - parametry rachunkowosc
		/// <summary>
		/// Loads the top-level account choices (parent account 0) for today into the picker. The
		/// ref argument stores the plan id in _rk_plan_id_koszty for later lookups. Removing the
		/// handler before adding it keeps it subscribed only once, however often this runs. On
		/// error the previous data source stays and a message box is shown.
		/// </summary>
		private void txt_rk_konto_koszty_load()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.txt_rk_konto_koszty.DataNeeded -= this.txt_fin_konto_DataNeeded;
				this.txt_rk_konto_koszty.DataSource = SytaVo.SQL.Finanse.FinKonto.pFinKontoWyborXD( App.SQLConnection, ref _rk_plan_id_koszty, 0, DateTime.Today );
				this.txt_rk_konto_koszty.DataNeeded += this.txt_fin_konto_DataNeeded;
				this.Cursor = Cursors.Default;
			}
			catch( Exception ex )
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show( this, "Wystąpił nieoczekiwany błąd podczas pobierania kont !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Same as the cost picker, but fills the revenue picker and stores its plan id in
		/// _rk_plan_id_przych.
		/// </summary>
		private void txt_rk_konto_przych_load()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.txt_rk_konto_przych.DataNeeded -= this.txt_fin_konto_DataNeeded;
				this.txt_rk_konto_przych.DataSource = SytaVo.SQL.Finanse.FinKonto.pFinKontoWyborXD( App.SQLConnection, ref _rk_plan_id_przych, 0, DateTime.Today );
				this.txt_rk_konto_przych.DataNeeded += this.txt_fin_konto_DataNeeded;
				this.Cursor = Cursors.Default;
			}
			catch( Exception ex )
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show( this, "Wystąpił nieoczekiwany błąd podczas pobierania kont !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Same loading for the second cost picker, storing its plan id in _rkr_plan_id_koszty.
		/// </summary>
		private void txt_rkr_konto_koszty_load()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.txt_rkr_konto_koszty.DataNeeded -= this.txt_fin_konto_DataNeeded;
				this.txt_rkr_konto_koszty.DataSource = SytaVo.SQL.Finanse.FinKonto.pFinKontoWyborXD( App.SQLConnection, ref _rkr_plan_id_koszty, 0, DateTime.Today );
				this.txt_rkr_konto_koszty.DataNeeded += this.txt_fin_konto_DataNeeded;
				this.Cursor = Cursors.Default;
			}
			catch( Exception ex )
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show( this, "Wystąpił nieoczekiwany błąd podczas pobierania kont !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Same loading for the second revenue picker, storing its plan id in _rkr_plan_id_przych.
		/// </summary>
		private void txt_rkr_konto_przych_load()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.txt_rkr_konto_przych.DataNeeded -= this.txt_fin_konto_DataNeeded;
				this.txt_rkr_konto_przych.DataSource = SytaVo.SQL.Finanse.FinKonto.pFinKontoWyborXD( App.SQLConnection, ref _rkr_plan_id_przych, 0, DateTime.Today );
				this.txt_rkr_konto_przych.DataNeeded += this.txt_fin_konto_DataNeeded;
				this.Cursor = Cursors.Default;
			}
			catch ( Exception ex )
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show( this, "Wystąpił nieoczekiwany błąd podczas pobierania kont !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Shared by all four account pickers. It finds the deepest chosen account part and fetches
		/// that account's children, then adds them to the table the picker is already bound to.
		/// </summary>
		private void txt_fin_konto_DataNeeded( object sender, EventArgs e )
		{
			TextBoxKonto text_box = sender as TextBoxKonto;
			// Ignores senders that are not account pickers or that have no table source, for
			// example a picker whose initial load failed.
			if( text_box == null || !( text_box.DataSource is DataTable ) ) { return; }
			DataTable source = text_box.DataSource as DataTable;
			if( source == null ) { return; }
			long konto_za_x = 0;
			// Reads the first ten parts, and a later non-zero KontoX overrides an earlier one. For
			// example, parts with KontoX 5, 12, 0 give 12. With no parts set, 0 requests the top
			// level, as the initial load does.
			for( int i = 0; i < 10; i++ )
			{
				if( text_box._parts[i] != null && text_box._parts[i].KontoX != 0 )
				{
					konto_za_x = text_box._parts[i].KontoX;
				}
			}
			try
			{
				this.Cursor = Cursors.WaitCursor;
				var r = SytaVo.SQL.Finanse.FinKonto.pFinKontoWyborXD( App.SQLConnection, ref _rk_plan_id_koszty, konto_za_x, DateTime.Today );
				// Merge adds the fetched rows to the bound table, so rows loaded earlier stay
				// available in the picker.
				source.Merge( r );
				this.Cursor = Cursors.Default;
			}
			catch( Exception ex )
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show( this, "Wystąpił nieoczekiwany błąd podczas pobierania kont !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		} 
		#endregion

		#region Parametry Okresowe
		
		#region Funkcje - dtg_ksiokres
		/// <summary>
		/// A null row means a new entry, with id 0. The edit form opens as an MDI child, and this
		/// form stays disabled until that child closes. After OK, only the row whose id the editor
		/// returns is reloaded.
		/// </summary>
		private void dtg_ksiokres_edit( DataGridViewRow row )
		{
			long dane_id = 0;
			if( row != null ) { dane_id = (long)row.Cells[this.dtg_ksiokres_dane_id.Index].Value; }
			frm_parametry_ksi_okres_edit okno = App.OknoGlowne.ShowMdiChildForm( new frm_parametry_ksi_okres_edit( dane_id ), this );
			okno.FormClosed += delegate ( object sender, FormClosedEventArgs e )
			{
				this.Enabled = true;
				// Re-enabling comes first so the form is usable on any close. The IsDisposed check
				// skips the reload if this form has been closed meanwhile.
				if( !this.IsDisposed && okno.DialogResult == DialogResult.OK ) { this.dtg_ksiokres_load( okno.Dane_id ); }
			};
			this.Enabled = false;
		}

		/// <summary>
		/// Deletes the selected periodic entry after confirmation. The procedure reports through
		/// blad: -255 or lower is an unexpected error, -254 to -200 is a warning that asks the
		/// user, -199 to -100 is an error shown with its message, and anything higher commits.
		/// </summary>
		private void dtg_ksiokres_dell( DataGridViewRow row )
		{
			if( MessageBox.Show( "Czy usunąć wybran zapis ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
			{
				SqlTransaction transakcja = null;
				try
				{
					string komunikat = "";
					// Starts at the unexpected-error value, so a call that does not overwrite it
					// is treated as failed.
					short blad = unchecked((short)-255);
					short typ_komunikatu = 0;
					// Each pass opens its own transaction, and every branch rolls it back or
					// commits it before the loop condition is checked. The loop repeats only while
					// typ_komunikatu is non-zero, which happens only after a Yes to a warning.
					do
					{
						this.Cursor = Cursors.WaitCursor;
						transakcja = App.SQLConnection.BeginTransaction();
						ParametryKsiOkres.pParametryKsiOkres_del( App.SQLConnection, transakcja, (long)row.Cells[this.dtg_ksiokres_dane_id.Index].Value, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref komunikat );
						this.Cursor = Cursors.Default;
						if( blad <= -255 )
						{
							transakcja.Rollback();
							MessageBox.Show( this, "Wystąpił nieoczekiwany błąd podczas usuwania !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
							typ_komunikatu = 0;
							continue;
						}
						else if( blad <= -200 )
						{
							transakcja.Rollback();
							// Answering Yes stores the warning code, which makes the loop call the
							// procedure again. Answering No leaves typ_komunikatu at 0 on a first
							// pass and ends the loop.
							if( MessageBox.Show( this, komunikat, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.Yes )
							{
								typ_komunikatu = blad;
							}
							continue;
						}
						else if( blad <= -100 )
						{
							transakcja.Rollback();
							if( String.IsNullOrEmpty( komunikat ) )
							{
								MessageBox.Show( this, "Wystąpił nieoczekiwany błąd podczas usuwania !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
							else
							{
								MessageBox.Show( this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
							typ_komunikatu = 0;
							continue;
						}
						else
						{
							transakcja.Commit();
							if( !String.IsNullOrEmpty( komunikat ) )
							{
								MessageBox.Show( this, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information );
							}
							typ_komunikatu = 0;
							// Reloads by the deleted entry's id instead of rebinding the whole
							// grid.
							this.dtg_ksiokres_load( (long)row.Cells[this.dtg_ksiokres_dane_id.Index].Value );
						}
					} while( typ_komunikatu != 0 );
				}
				catch( Exception ex )
				{
					this.Cursor = Cursors.Default;
					// Rollback is wrapped because the transaction may be null or already finished
					// when the exception occurs.
					try { transakcja.Rollback(); }
					catch { }
					App.OnError( this, "usuwania zapisu", ex );
					return;
				}
			}
		}

		/// <summary>
		/// With 0, the whole list is fetched and bound again. With an id, only that entry is
		/// fetched and passed to AddDellDataRowToDataGridView to update the grid. The selection
		/// handler is then called by hand so the top menu reflects the change.
		/// </summary>
		private void dtg_ksiokres_load( long dane_id )
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				DataTable dane = ParametryKsiOkres.pParametryKsiOkres_lst( App.SQLConnection, null, dane_id, null );
				if( dane_id == 0 )
				{
					this.dtg_ksiokres.DataSource = new BindingSource( dane, null );
				}
				else
				{
					AppUtils.AddDellDataRowToDataGridView( this.dtg_ksiokres, dtg_ksiokres_dane_id, dane_id, dane, false );
					this.dtg_ksiokres_SelectionChanged( this.dtg_ksiokres, null );
				}
				this.Cursor = Cursors.Default;
			}
			catch( Exception ex )
			{
				this.Cursor = Cursors.Default;
				App.OnError( this, "pobierania parametrów okresowych", ex );
			}
		}

		/// <summary>
		/// The top menu items depend on the grid's selection and focus, so both events only refresh
		/// them.
		/// </summary>
		private void dtg_ksiokres_SelectionChanged( object sender, EventArgs e )
		{
			OnTopMenuItemsChanged();
		}

		private void dtg_ksiokres_Enter( object sender, EventArgs e )
		{
			OnTopMenuItemsChanged();
		}
		#endregion

		#region Zdarzenia - dtg_ksiokres
		/// <summary>
		/// On a single right click, a row that is not yet selected replaces the selection, while a
		/// click inside an existing multi-selection keeps it. The context menu appears even when
		/// the click misses every row.
		/// </summary>
		private void dtg_ksiokres_MouseClick( object sender, MouseEventArgs e )
		{
			this.dtg_ksiokres.Select();
			OnTopMenuItemsChanged();
			if( e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1 )
			{
				DataGridView.HitTestInfo hit = this.dtg_ksiokres.HitTest( e.X, e.Y );
				if( hit.RowIndex >= 0 )
				{
					if( !this.dtg_ksiokres.Rows[hit.RowIndex].Selected )
					{
						this.dtg_ksiokres.ClearSelection();
					}
					this.dtg_ksiokres.Rows[hit.RowIndex].Selected = true;
				}
				ContextMenuStrip cm = PrepareContextMenu();
				cm.Show( dtg_ksiokres, e.Location );
			}
		}

		/// <summary>
		/// Editing wins over preview. Each event is null when nothing is subscribed, and with
		/// neither set a double click does nothing.
		/// </summary>
		private void dtg_ksiokres_MouseDoubleClick( object sender, MouseEventArgs e )
		{
			this.dtg_ksiokres.Select();
			if( EditItemClick != null )
			{
				EditItemClick( sender, e );
			}
			else if( PreViewItemClick != null )
			{
				PreViewItemClick( sender, e );
			}
		} 
		#endregion

		#endregion

		/// <summary>
		/// Returns null when the folder exists and a file can be written there. Otherwise it
		/// returns an error message. The check creates or overwrites test.txt in the folder and
		/// leaves it in place.
		/// </summary>
		public static string IsFolderAcesible( string folder )
		{
			try
			{
				if( Directory.Exists( folder ) == false ) { return "Nie można odnaleźć folderu plików !"; }
				using( StreamWriter sw = new StreamWriter( File.Create( Path.Combine( folder, "test.txt" ) ) ) )
				{
					sw.Write( "test" );
					sw.Close();
				}
				return null;
			}
			catch( Exception )
			{
				// Any failure, including an invalid path or denied write access, gets this same
				// message.
				return "Nie można uzyskać uprawnień do folderu plików !";
			}
		}
	}
}
