/*
 * Fills the edit form's header controls from database rows and keeps its dates, payment,
 * kontrahent and czy_detal flag in step while the user edits. One loader reads a single document
 * row by id. It compares that id with the edited, corrected and copied ids to decide which
 * symbols, flags, dates and KSeF fields to apply. A second loader merges rows from the source
 * documents in _doknag and uses their header values only when exactly one row results. Loaders
 * detach the dtp_data_wys handler while filling and reattach it afterwards, so loading does not
 * cascade the issue date into the other pickers unless the cascade is called by hand. Picking a
 * kontrahent opens a selection window and disables this form until that window closes; the closing
 * handler applies the choice and may open a currency dialog.
 */
using SytaVo;
using SytaVo.Classes;
using Kontrahent = SytaVo.Classes.Kontrahent;
using SytaVo.Controls;
using SytaVo.Kontrahenci;
using SytaVo.Properties;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using ZenriBex;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SytaVo.DokSpr
{
    public partial class frm_dok_spr_edit : FormList, IKalkulatorCen, SytaVo.Classes.IFormPlatnoscKartaPlatnicza
    {
        /// <summary>
        /// Loads one document row by id and fills the header. The id is compared with _dokspr_id,
        /// _dokspr_id_kor and _dokspr_id_copy. Only the edited document sets the symbol label,
        /// correction options, fiscal flag and ksef fields. The corrected document adds only its
        /// symbol and its date rules. A copy gets App.BierzacaDataDok for its dates. An exception
        /// at any step goes to App.OnError, and the controls not yet reached keep their values.
        /// </summary>
        private void dokspr_load(long dokspr_id)
        {
            // Detached so that setting dtp_data_wys below does not overwrite dtp_data_pla,
            // dtp_data_P_6_Do, dtp_data_ksi and dtp_data_rej. It is reattached after the
            // try/catch, so a failed load restores it too.
            dtp_data_wys.ValueChanged -= dtp_data_wys_ValueChanged;

            try
            {
                Cursor = Cursors.WaitCursor;

                // The id is the only real filter. The count check below turns any result other
                // than exactly one row into an exception, which the catch at the end reports.
                DataTable dt = SytaVo.SQL.DokSpr.pDokSpr_lst(App.SQLConnection, null, dokspr_id, 0, 0, 0, 0, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, 0, "", 0, 0, 0, 0, 0, "", 0, null, null, null, null, null, -1, -1, null, null, false);
                if (dt.Rows.Count != 1) { throw new ArgumentOutOfRangeException("Procedura pDokSpr_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")"); }

                DataRow dr = dt.Rows[0];

                // Set on every load, so loading the corrected document also replaces these two
                // flags with that document's values.
                _czy_paragon = (bool)dr["czy_paragon"];
                _czy_faktura = (bool)dr["czy_faktura"];

                if (dokspr_id == _dokspr_id)
                {
                    _czy_korekta = (bool)dr["czy_korekta"];

                    // The `is long` test skips DBNull, so a null column leaves the previous
                    // _dokspr_id_kor unchanged.
                    if (dr["dokspr_id_kor"] is long)
                    {
                        long x = (long)dr["dokspr_id_kor"];

                        _dokspr_id_kor = x;
                    }

                    lbl_symbol.Dok_id = _dokspr_id;
                    lbl_symbol.DokTyp = Obiekt.DokSpr;
                    lbl_symbol.Text = dt.Rows[0].ItemArray[dt.Columns["symbol"].Ordinal].ToString();
                    lbl_symbol.Numer = (int)dt.Rows[0].ItemArray[dt.Columns["numer"].Ordinal];
                    // A non-empty ksef_status locks the symbol label. DBNull.ToString() gives an
                    // empty string, so a null status leaves the label editable.
                    lbl_symbol.Readonly = dr["ksef_status"].ToString() != "";
                    if (_czy_korekta)
                    {
                        lbl_symbol_kor.Text = "(" + dt.Rows[0].ItemArray[dt.Columns["symbol_kor"].Ordinal].ToString() + ")";
                        lbl_symbol_kor.Visible = true;

                        // Created only when missing. Existing option values are overwritten only
                        // by non-null typ_korekty and rodzaj_korekty columns.
                        if (_korektaOpcje == null) _korektaOpcje = new KorektaOpcje();

                        if (dr["typ_korekty"] is short)
                        {
                            // The stored short is cast straight onto the enum with no range check.
                            short x = (short)dr["typ_korekty"];

                            _korektaOpcje.KorektaTyp = (KorektaTyp)x;
                        }

                        if (dr["rodzaj_korekty"] is short)
                        {
                            short x = (short)dr["rodzaj_korekty"];

                            _korektaOpcje.KorektaRodzaj = (KorektaRodzaj)x;
                        }
                    }
                    _czy_fisk = (bool)dr["czy_fisk"];
                    // The handler is detached while the checkbox takes its stored value, so
                    // loading does not run chb_fvwdr_CheckedChanged.
                    chb_fvwdr.CheckedChanged -= chb_fvwdr_CheckedChanged;
                    chb_fvwdr.Checked = (bool)dr["czy_fvwdr"];
                    chb_fvwdr.CheckedChanged += chb_fvwdr_CheckedChanged;
                }
                else if (dokspr_id == _dokspr_id_kor)
                {
                    // This re-reads the same id into dt, while dr still refers to the first
                    // query's row. Later reads through dt.Rows[0] and through dr therefore use two
                    // tables for the same document. Only the corrected document's own symbol is
                    // shown, in parentheses.
                    dt = SytaVo.SQL.DokSpr.pDokSpr_lst(App.SQLConnection, null, _dokspr_id_kor, 0, 0, 0, 0, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, 0, "", 0, 0, 0, 0, 0, "", 0, null, null, null, null, null, -1, -1, null, null, false);
                    if (dt.Rows.Count != 1) { throw new ArgumentOutOfRangeException("Procedura pDokSpr_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")"); }

                    lbl_symbol_kor.Text = "(" + dt.Rows[0].ItemArray[dt.Columns["symbol"].Ordinal].ToString() + ")";
                    lbl_symbol_kor.Visible = true;
                }

                // Relies on _czy_korekta set by an earlier load of the edited document. The kind
                // list is reloaded, and for a new correction (_dokspr_id 0) rodzaj_id_kor is
                // preselected when it is not null.
                if (_czy_korekta)
                {
                    cmb_rodzaj_load();

                    if (_dokspr_id == 0 && dr["rodzaj_id_kor"] is long)
                    {
                        cmb_rodzaj.SelectedValue = dr["rodzaj_id_kor"];
                    }
                }

                // Runs after the correction branch, so for an existing or copied document
                // rodzaj_id replaces any rodzaj_id_kor chosen above.
                if (_dokspr_id > 0 || _dokspr_id_copy > 0)
                {
                    cmb_rodzaj.SelectedValue = dr["rodzaj_id"];
                }

                // Read-only checkboxes keep their current state instead of taking the stored flag.
                if (!chb_czy_dokmag.ReadOnly) chb_czy_dokmag.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_dokmag"].Ordinal];
                if (!chb_czy_dokkas.ReadOnly) chb_czy_dokkas.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_dokkas"].Ordinal];
                chb_czy_brutto.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_brutto"].Ordinal];

                // DBNull becomes 0, meaning no linked kontrahent. Only a positive id is looked up
                // through Kontrahent.GetKontrahent.
                _kontrahent_id = dt.Rows[0].ItemArray[dt.Columns["kontrahent_id"].Ordinal] != DBNull.Value ? (long)dt.Rows[0].ItemArray[dt.Columns["kontrahent_id"].Ordinal] : 0;
                if (_kontrahent_id > 0)
                {
                    SetKontrahent(Kontrahent.GetKontrahent(_kontrahent_id), true);
                }
                // These are written after SetKontrahent, so the document's stored name, address
                // and NIP replace whatever SetKontrahent placed in these controls.
                cmb_kontrahent.Text = dt.Rows[0].ItemArray[dt.Columns["kontrahent_nazwa"].Ordinal].ToString();
                txt_kontrahent_adres.Text = dt.Rows[0].ItemArray[dt.Columns["kontrahent_adres"].Ordinal].ToString();
                txt_kontrahent_nip.Text = dt.Rows[0].ItemArray[dt.Columns["kontrahent_nip"].Ordinal].ToString();

                cmb_cennik_rodzaj.SelectedValue = dt.Rows[0].ItemArray[dt.Columns["cennik_rodzaj_id"].Ordinal];

                cmb_platnosc_typ.SelectedValue = dt.Rows[0].ItemArray[dt.Columns["platnosc_typ_id"].Ordinal];
                cmb_konto.SelectedValue = dt.Rows[0].ItemArray[dt.Columns["firma_konto"].Ordinal];

                // Three date rules apply. A copy takes App.BierzacaDataDok for every picker and
                // then runs the issue-date cascade. A correction starts from App.BierzacaDataDok
                // as its issue date but keeps the stored payment date. Any other load restores
                // every stored date.
                if (dokspr_id == _dokspr_id_copy)
                {
                    dtp_data_P_6_Do.Value = App.BierzacaDataDok;
                    dtp_data_wys.Value = App.BierzacaDataDok;
                    dtp_data_pla.Value = App.BierzacaDataDok;
                    dtp_data_ksi.Value = App.BierzacaDataDok;
                    dtp_data_rej.Value = App.BierzacaDataDok;
                    // Called directly because its subscription was removed at the start. It
                    // derives dtp_data_pla from the payment type and copies the issue date into
                    // P_6_Do, ksi and rej.
                    dtp_data_wys_ValueChanged(dtp_data_wys, EventArgs.Empty);
                }
                else if (dokspr_id == _dokspr_id_kor)
                {
                    dtp_data_wys.Value = App.BierzacaDataDok;
                    dtp_data_wys_ValueChanged(dtp_data_wys, EventArgs.Empty);
                    // Assigned after the cascade, so the stored payment date replaces anything the
                    // cascade derived. For a correction, dtp_data_pla_SetValue returns early
                    // anyway, because the sender is not cmb_platnosc_typ.
                    dtp_data_pla.Value = (DateTime)dr["data_pla"];
                    // For KorektaTyp.DataPierw, P_6_Od and P_6_Do come from the corrected
                    // document's data_spr_od_kor and data_spr_kor, and dtp_data_rej follows
                    // P_6_Do. For any other correction type, P_6_Do takes App.BierzacaDataDok.
                    if (_korektaOpcje.KorektaTyp == KorektaTyp.DataPierw)
                    {
                        if (dr["data_spr_od_kor"] is DateTime)
                        {
                            DateTime x = (DateTime)dr["data_spr_od_kor"];
                            dtp_data_P_6_Od.Value = x;
                        }
                        dtp_data_P_6_Do.Value = (DateTime)dr["data_spr_kor"];
                        dtp_data_rej.Value = dtp_data_P_6_Do.Value;
                    }
                    else
                    {
                        dtp_data_P_6_Do.Value = App.BierzacaDataDok;
                    }
                }
                else
                {
                    dtp_data_P_6_Do.Value = (DateTime)dt.Rows[0].ItemArray[dt.Columns["data_spr"].Ordinal];

                    // data_spr_od is optional. When it is DBNull, dtp_data_P_6_Od keeps its
                    // current value.
                    if (dr["data_spr_od"] is DateTime)
                    {
                        DateTime x = (DateTime)dr["data_spr_od"];
                        dtp_data_P_6_Od.Value = x;
                    }

                    dtp_data_wys.Value = (DateTime)dt.Rows[0].ItemArray[dt.Columns["data"].Ordinal];
                    dtp_data_pla.Value = (DateTime)dt.Rows[0].ItemArray[dt.Columns["data_pla"].Ordinal];
                    dtp_data_ksi.Value = (DateTime)dt.Rows[0].ItemArray[dt.Columns["data_ksi"].Ordinal];
                    dtp_data_rej.Value = (DateTime)dt.Rows[0].ItemArray[dt.Columns["data_rej"].Ordinal];
                }

                chb_czy_detal.Checked = (bool)dr["czy_detal"];
                chb_czy_split_payment.Checked = (bool)dr["czy_split_payment"];

                // All three currency handlers are detached, so setting the currency, rate and
                // kursc flag from data runs none of their change logic. They are reattached before
                // the read-only refresh below.
                cmb_waluta.SelectedValueChanged -= cmb_waluta_SelectedValueChanged;
                num_waluta_kurs.ValueChanged -= num_waluta_kurs_ValueChanged;
                chb_czy_kursc.CheckedChanged -= chb_czy_kursc_CheckedChanged;

                // DBNull maps to 0. Only an id above 1 counts as a foreign currency: the label
                // shows the currency text and the stored rate is loaded. For example, waluta_id 1
                // or null leaves the rate at 1.
                cmb_waluta.SelectedValue = dt.Rows[0].ItemArray[dt.Columns["waluta_id"].Ordinal] != DBNull.Value ? (long)dt.Rows[0].ItemArray[dt.Columns["waluta_id"].Ordinal] : 0;
                if (cmb_waluta.SelectedValue is long && (long)cmb_waluta.SelectedValue > 1L)
                {
                    lbl_waluta.Text = cmb_waluta.Text;
                    lbl_waluta.Visible = true;
                    num_waluta_kurs.Value = (decimal)dt.Rows[0].ItemArray[dt.Columns["kurs"].Ordinal];
                }
                else
                {
                    num_waluta_kurs.Value = 1;
                }
                // The Tag carries kurs_id. okno_wybor_FormClosed reads it back as a long when it
                // builds a WalutaKurs, and treats any other value as 0.
                num_waluta_kurs.Tag = dt.Rows[0].ItemArray[dt.Columns["kurs_id"].Ordinal];
                cmb_waluta_kurs_data.Text = dt.Rows[0].ItemArray[dt.Columns["kurs_tabela"].Ordinal].ToString();
                chb_czy_kursc.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_kursc"].Ordinal];

                cmb_waluta.SelectedValueChanged += cmb_waluta_SelectedValueChanged;
                num_waluta_kurs.ValueChanged += num_waluta_kurs_ValueChanged;
                chb_czy_kursc.CheckedChanged += chb_czy_kursc_CheckedChanged;

                // Called only after the currency, rate and kursc flag hold their loaded values and
                // the handlers are attached again.
                cmb_waluta_kurs_data_SetReadOnly();
                num_waluta_kurs_SetReadOnly();

                // The totals come from the stored row and are formatted with N2 (two decimals with
                // group separators).
                lbl_netto.Text = ((decimal)dt.Rows[0].ItemArray[dt.Columns["netto"].Ordinal]).ToString("N2");
                lbl_vat.Text = ((decimal)dt.Rows[0].ItemArray[dt.Columns["vat"].Ordinal]).ToString("N2");
                lbl_brutto.Text = ((decimal)dt.Rows[0].ItemArray[dt.Columns["brutto"].Ordinal]).ToString("N2");
                txt_opis.Text = dt.Rows[0].ItemArray[dt.Columns["opis"].Ordinal].ToString();
                cmb_opis_ksi.Text = dt.Rows[0].ItemArray[dt.Columns["opis_ksi"].Ordinal].ToString();
                txt_korekta_przyczyna.Text = dr["opis_korekta"].ToString();
                // typ_korekty may be DBNull, and it is passed to SelectedValue unchanged.
                cmb_typ_korekty.SelectedValue = dr["typ_korekty"];

                // Skonto is disabled for a document that was corrected or that is itself a
                // correction. czy_korekta is read from the row here, not from the _czy_korekta
                // field.
                if ((bool)dt.Rows[0].ItemArray[dt.Columns["czy_skoryg"].Ordinal] ||
                    (bool)dt.Rows[0].ItemArray[dt.Columns["czy_korekta"].Ordinal]
                    )
                {
                    disable_skonto();
                }

                // The value is converted through Int64 and cast to Obiekt. A null column leaves
                // _doknag_typ_edit unchanged.
                if (!dt.Rows[0].IsNull(dt.Columns["doknag_obiekt_id"]))
                    _doknag_typ_edit = (Obiekt)Convert.ToInt64(dt.Rows[0].ItemArray[dt.Columns["doknag_obiekt_id"].Ordinal]);

                // The `is bool` test makes a DBNull czy_vat_marza count as false.
                chb_czy_vat_marza.Checked = dr["czy_vat_marza"] is bool && (bool)dr["czy_vat_marza"];
                // Any value that is not a long, such as DBNull, is passed as null to cmb_gtu_Set
                // and cmb_odp_Set.
                cmb_gtu_Set(dr["gtu"] is long ? (long?)dr["gtu"] : null);
                cmb_odp_Set(dr["odp"] is long ? (long?)dr["odp"] : null);
                // A stored ods ticks chb_ods and selects that value. DBNull unticks the box and
                // leaves cmb_ods as it was.
                if (dr["ods"] is long)
                {
                    chb_ods.Checked = true;
                    cmb_ods.SelectedValue = dr["ods"];
                }
                else
                {
                    chb_ods.Checked = false;
                }
                // The ksef number, its marker and the linked post button come only from the edited
                // document. Corrected and copied documents never supply them.
                if (dokspr_id == _dokspr_id)
                {
                    txt_ksefnr.Text = dr["ksefnr"].ToString();
                    cmb_ksefozn.SelectedValue = dr["ksefozn"].ToString();
                    btn_rej_pism.Tag = dr["post_id"];
                    btn_rej_pism.Text = dr["post_nazwa"].ToString();
                    btn_rej_pism.Visible = true;
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }

            // Placed outside the try, so the handler is reattached even when loading failed.
            dtp_data_wys.ValueChanged += dtp_data_wys_ValueChanged;
        }

        /// <summary>
        /// Fills header values from the source documents in _doknag. Each position's Dane_id is
        /// queried on its own, and every table is merged into the first. MissingSchemaAction.Ignore
        /// drops columns the first table lacks. Values are applied only when the merged table has
        /// exactly one row. An empty _doknag, or a doknag_typ other than DokZao and WycDokZao,
        /// changes nothing.
        /// </summary>
        private void dokspr_load(Obiekt doknag_typ)
        {
            dtp_data_wys.ValueChanged -= dtp_data_wys_ValueChanged;

            try
            {
                Cursor = Cursors.WaitCursor;

                DataTable dt = null;
                if (doknag_typ == Obiekt.DokZao)
                {
                    foreach (DDane.Poz poz in _doknag)
                    {
                        DataTable tmp_dt = SytaVo.SQL.DokZao.pDokZao_lst(App.SQLConnection, null, poz.Dane_id, 0, 0, 0, null, null, null, null, null, null, null, null, null, null, 0, "", null, "", 0, 0, false);

                        if (dt == null)
                            dt = tmp_dt;
                        else
                            dt.Merge(tmp_dt, false, MissingSchemaAction.Ignore);
                    }

                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            cmb_cennik_rodzaj.SelectedValue = dt.Rows[0]["cennik_rodzaj_id"];
                            // A DBNull platnosc_typ_id fails this cast. That ends in App.OnError,
                            // so the split-payment flag below is not set.
                            long platnosc_typ_id = (long)dt.Rows[0]["platnosc_typ_id"];
                            // The source's payment type is used only when there is no
                            // _kontrahent_nag or its Platnosc_typ_id is 0, so a payment type on
                            // that kontrahent takes precedence.
                            if (_kontrahent_nag == null || _kontrahent_nag.Platnosc_typ_id == 0) cmb_platnosc_typ.SelectedValue = platnosc_typ_id;
                            chb_czy_split_payment.Checked = (bool)dt.Rows[0]["czy_split_payment"];
                        }
                    }
                }
                else if (doknag_typ == Obiekt.WycDokZao)
                {
                    foreach (DDane.Poz poz in _doknag)
                    {
                        // For WycDokZao sources only the kontrahent fields are taken. A DBNull
                        // kontrahent_id becomes 0, as in the document loader.
                        DataTable tmp_dt = SytaVo.SQL.DokZaoWyc.pDokZaoWyc_lst(App.SQLConnection, null, poz.Dane_id, 0, 0, 0, null, null, 0, "", "");

                        if (dt == null)
                            dt = tmp_dt;
                        else
                            dt.Merge(tmp_dt, false, MissingSchemaAction.Ignore);
                    }

                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            _kontrahent_id = dt.Rows[0].ItemArray[dt.Columns["kontrahent_id"].Ordinal] != DBNull.Value ? (long)dt.Rows[0].ItemArray[dt.Columns["kontrahent_id"].Ordinal] : 0;
                            if (_kontrahent_id > 0) { SetKontrahent(Kontrahent.GetKontrahent(_kontrahent_id), true); }
                            cmb_kontrahent.Text = dt.Rows[0].ItemArray[dt.Columns["kontrahent_nazwa"].Ordinal].ToString();
                            txt_kontrahent_adres.Text = dt.Rows[0].ItemArray[dt.Columns["kontrahent_adres"].Ordinal].ToString();
                            txt_kontrahent_nip.Text = dt.Rows[0].ItemArray[dt.Columns["kontrahent_nip"].Ordinal].ToString();
                        }
                    }
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }

            dtp_data_wys.ValueChanged += dtp_data_wys_ValueChanged;
        }

        /// <summary>
        /// Refreshes only the symbol labels, the post button and _czy_fisk of the edited document.
        /// Any other id passes the row-count check but changes nothing. No dates are set, so the
        /// dtp_data_wys handler stays attached.
        /// </summary>
        private void dokspr_load_symbol(long dokspr_id)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                DataTable dt = SytaVo.SQL.DokSpr.pDokSpr_lst(App.SQLConnection, null, dokspr_id, 0, 0, 0, 0, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, 0, "", 0, 0, 0, 0, 0, "", 0, null, null, null, null, -1, -1, -1, null, null, false);
                if (dt.Rows.Count != 1) { throw new ArgumentOutOfRangeException("Procedura pDokSpr_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")"); }

                DataRow dr = dt.Rows[0];

                if (dokspr_id == _dokspr_id)
                {
                    lbl_symbol.Dok_id = _dokspr_id;
                    lbl_symbol.DokTyp = Obiekt.DokSpr;
                    lbl_symbol.Text = dt.Rows[0].ItemArray[dt.Columns["symbol"].Ordinal].ToString();
                    lbl_symbol.Numer = (int)dt.Rows[0].ItemArray[dt.Columns["numer"].Ordinal];
                    lbl_symbol.Readonly = dr["ksef_status"].ToString() != "";
                    // Reads czy_korekta from the row, so this method never updates the
                    // _czy_korekta field.
                    if ((bool)dt.Rows[0].ItemArray[dt.Columns["czy_korekta"].Ordinal])
                    {
                        lbl_symbol_kor.Text = "(" + dt.Rows[0].ItemArray[dt.Columns["symbol_kor"].Ordinal].ToString() + ")";
                        lbl_symbol_kor.Visible = true;
                    }

                    btn_rej_pism.Tag = dr["post_id"];
                    btn_rej_pism.Text = dr["post_nazwa"].ToString();
                    btn_rej_pism.Visible = true;

                    _czy_fisk = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_fisk"].Ordinal];
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// The issue-date cascade. It first sets the payment date through dtp_data_pla_SetValue
        /// with this sender, then sets P_6_Do, ksi and rej equal to the issue date. Changing P_6_Do
        /// can raise that picker's ValueChanged, which may open the date dialog.
        /// </summary>
        private void dtp_data_wys_ValueChanged(object sender, EventArgs e)
        {
            dtp_data_pla_SetValue(sender);

            dtp_data_P_6_Do.Value = dtp_data_wys.Value;
            dtp_data_ksi.Value = dtp_data_wys.Value;
            dtp_data_rej.Value = dtp_data_wys.Value;
        }

        /// <summary>
        /// Applies only to non-corrections after _form_loaded. When the issue date falls in the
        /// month after P_6_Do, the user chooses how ksi and rej are set. AddMonths carries the
        /// year: a P_6_Do in December with an issue date in the following January matches on both
        /// year and month.
        /// </summary>
        private void dtp_data_P_6_Do_ValueChanged(object sender, EventArgs e)
        {
            if (!_czy_korekta)
            {
                if (dtp_data_wys.Value.Year == dtp_data_P_6_Do.Value.AddMonths(1).Year && dtp_data_wys.Value.Month == dtp_data_P_6_Do.Value.AddMonths(1).Month && _form_loaded)
                {
                    using (frm_dok_spr_data f = new frm_dok_spr_data())
                    {
                        if (f.ShowDialog(this) == DialogResult.OK)
                        {
                            var dataPar = dtp_data_P_6_Do.Value;
                            // Option 1 moves to the last day of P_6_Do's month; for example, the
                            // 10th of a 30-day month gives the 30th, and DaysInMonth handles
                            // February in leap years. Option 3 takes the issue date. Any other
                            // option keeps P_6_Do. Cancelling the dialog changes nothing.
                            switch (f.SelectedOption)
                            {
                                case 1:
                                    dataPar = new DateTime(dataPar.Year, dataPar.Month, DateTime.DaysInMonth(dataPar.Year, dataPar.Month));
                                    break;
                                case 3:
                                    dataPar = dtp_data_wys.Value;
                                    break;
                            }

                            dtp_data_ksi.Value = dataPar;
                            dtp_data_rej.Value = dataPar;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a correction, the payment date is recomputed only when the change comes from
        /// cmb_platnosc_typ. Otherwise it is the issue date's Date plus il_dni of the selected
        /// payment-type row, so il_dni 14 gives fourteen days after issue. With no DataRowView
        /// selected, it equals the issue date including its time part.
        /// </summary>
        private void dtp_data_pla_SetValue(object sender)
        {
            if (_czy_korekta && sender != cmb_platnosc_typ) return;

            if (cmb_platnosc_typ.SelectedItem is DataRowView)
            {
                // il_dni is unboxed as short, so a column of any other type fails this cast.
                dtp_data_pla.Value = dtp_data_wys.Value.Date.AddDays((short)(cmb_platnosc_typ.SelectedItem as DataRowView).Row["il_dni"]);
            }
            else
                dtp_data_pla.Value = dtp_data_wys.Value;
        }

        /// <summary>
        /// Switches every position to gross or net prices and updates the price-type label. It then
        /// reruns the grid selection handler so the displayed values follow the new mode.
        /// </summary>
        private void chb_czy_brutto_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DokumentPoz p in _pozycje)
            {
                p.Czy_cena_brutto = chb_czy_brutto.Checked;
            }

            lbl_cena_typ.Text = "Cena " + (chb_czy_brutto.Checked ? "B." : "N.");

            dtg_poz_SelectionChanged(dtg_poz, new EventArgs());
        }

        private void chb_czy_kursc_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chb_czy_detal_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the checkbox itself as sender, which setCzyDetal treats as a manual change.
            setCzyDetal(sender, chb_czy_detal.Checked);
        }

        /// <summary>
        /// Does nothing until _form_loaded. It keeps two remembered sources of the czy_detal flag:
        /// one from cmb_rodzaj and one from cmb_kontrahent. A change from either source sets the
        /// checkbox and records that source's value. When a kontrahent is linked, a mismatch
        /// between the two sources shows a warning.
        /// </summary>
        private void setCzyDetal(object sender, bool czy_detal)
        {
            if (!_form_loaded) return;

            if (sender == cmb_rodzaj || sender == cmb_kontrahent)
            {
                chb_czy_detal.Checked = czy_detal;

                if (sender == cmb_rodzaj)
                {
                    _rodzaj_czy_detal = czy_detal;
                }
                else
                {
                    _kontrahent_czy_detal = czy_detal;
                }

                if (_kontrahent_id > 0)
                {
                    if (_kontrahent_czy_detal != _rodzaj_czy_detal)
                    {
                        MessageBox.Show(this, "Występuje niezgodność atrybutów 'Osoba fizyczna' ", "Osoba fizyczna", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else if (sender == chb_czy_detal)
            {
                // A manual toggle warns only when both sources agree and the checkbox moves away
                // from their shared value.
                if (_kontrahent_czy_detal == _rodzaj_czy_detal && _kontrahent_czy_detal != chb_czy_detal.Checked)
                {
                    MessageBox.Show(this, "Występuje niezgodność atrybutów 'Osoba fizyczna' !!!!!", "Osoba fizyczna", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Runs for every sender once the form has loaded.
            chb_wdrfv_setVisible();
        }

        private void cmb_kontrahent_TextUpdate(object sender, EventArgs e)
        {
            // Typing unlinks any chosen kontrahent. The id, price-list kind and odp are cleared,
            // the price-list kind is recalculated, ods is recomputed and the form is marked
            // changed.
            _kontrahent_id = 0;
            _kontrahent_cennik_rodzaj_id = 0;
            _kontrahent_odp = null;
            setCennikRodzaj();
            cmb_ods_Calculate(sender, e);

            DataChenged = true;
        }

        private void cmb_kontrahent_KeyDown(object sender, KeyEventArgs e)
        {
            if (cmb_kontrahent.ReadOnly || !cmb_kontrahent.Enabled) return;
            // A letter or digit typed into an empty box, or into a box whose whole text is
            // selected, opens the selection window seeded with that character. The key is
            // swallowed so it does not also edit the text.
            if (string.IsNullOrEmpty(cmb_kontrahent.Text) || cmb_kontrahent.SelectionLength == cmb_kontrahent.Text.Length)
            {
                if (VisualSettings.IsDigitOrLetter(e))
                {
                    ShowKontrahnetWybor(VisualSettings.KeysToChar(e));
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void cmb_kontrahent_DropDown(object sender, EventArgs e)
        {
            ShowKontrahnetWybor();
        }

        /// <summary>
        /// Opens frm_kontrahent_select as an MDI child with add, edit and delete allowed, placed at
        /// the combo's screen corner. The FormClosed handler is removed before it is added, so
        /// repeated calls attach it only once. This form stays disabled until okno_wybor_FormClosed
        /// enables it again.
        /// </summary>
        private void ShowKontrahnetWybor(char znak = new char())
        {
            var okno_wybor = App.OknoGlowne.ShowMdiChildForm(new frm_kontrahent_select(_kontrahent_id, znak.ToString()), null, OknoGlowneForm.ShowMdiChildFormTryb.CloseOld);
            okno_wybor.CzyAdd = true;
            okno_wybor.CzyEdit = true;
            okno_wybor.CzyDel = true;

            okno_wybor.FormClosed -= okno_wybor_FormClosed;
            okno_wybor.FormClosed += okno_wybor_FormClosed;

            App.OknoGlowne.UstawForme(okno_wybor, cmb_kontrahent.PointToScreen(Point.Empty));

            okno_wybor.Show();

            Enabled = false;

            // Deferred with BeginInvoke so the drop-down closes and focus moves only after the
            // current DropDown or KeyDown message has finished.
            BeginInvoke(new MethodInvoker(() => { cmb_kontrahent.DroppedDown = false; okno_wybor.Select(); }));
        }

        private void okno_wybor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The form is enabled again before the checks below, so it stays usable even if it was
            // disposed or the sender is not the selection form.
            cmb_kontrahent.DroppedDown = false;
            Enabled = true;

            var okno_wybor = sender as frm_kontrahent_select;
            if (IsDisposed || okno_wybor == null) return;

            // On OK, the chosen kontrahent goes through listaPodmiotow.MainDocKontrahentChanged
            // and focus moves to poz_towar. On any other result, the kontrahent is cleared and the
            // box keeps the text the user typed as a filter.
            if (okno_wybor.DialogResult == DialogResult.OK)
            {
                SetKontrahent(listaPodmiotow.MainDocKontrahentChanged(this, okno_wybor.SelectedKontrahnet), true);
                poz_towar.Select();

                // Applies only to a kontrahent with a currency id above 1 while the form is in
                // edit mode. The current currency, the current rate packed into a WalutaKurs (a
                // Tag that is not a long counts as 0), P_6_Do, the payment date and the kursc flag
                // go to the currency dialog.
                if (okno_wybor.SelectedKontrahnet.Waluta_id > 1 && Rodzaj == FormListRodzaj.Edycja)
                {
                    long CWaluta_id = (long)cmb_waluta.SelectedValue;
                    long KWaluta_id = okno_wybor.SelectedKontrahnet.Waluta_id;
                    var KWaluta_Kurs = new SytaVo.Classes.WalutaKurs(new SytaVo.SQL.WalutaKurs(num_waluta_kurs.Tag is long ? (long)num_waluta_kurs.Tag : 0, cmb_waluta_kurs_data.Text, num_waluta_kurs.Value, 1));

                    var okno = App.OknoGlowne.ShowMdiChildForm(new frm_dok_spr_kontrahent_waluta(CWaluta_id, KWaluta_id, KWaluta_Kurs, dtp_data_P_6_Do.Value, dtp_data_pla.Value, chb_czy_kursc.Checked), this);
                    // The form is disabled once the dialog is shown and enabled again when it
                    // closes. Only an OK result on a form that is not disposed copies back the
                    // flag, currency, rate, rate Tag and rate-table text. Unlike in dokspr_load,
                    // these assignments run with the currency handlers attached.
                    okno.Shown += (ss, ee) => { Enabled = false; };
                    okno.FormClosed += (ss, ee) =>
                    {
                        if (okno.DialogResult == DialogResult.OK && !IsDisposed)
                        {
                            chb_czy_kursc.Checked = okno.Czy_kursc;
                            cmb_waluta.SelectedValue = okno.Waluta_id;
                            num_waluta_kurs.Value = okno.Kurs;
                            num_waluta_kurs.Tag = okno.Kurs_tag;
                            cmb_waluta_kurs_data.Text = okno.Kurs_tekst;
                        }
                        Enabled = true;
                    };
                }
            }
            else
            {
                SetKontrahent(listaPodmiotow.MainDocKontrahentChanged(this, null), true);
                cmb_kontrahent.Text = okno_wybor.TextFilter;
            }
        }
    }
}
