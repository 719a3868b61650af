/*
 * Edit or preview dialog for a single RMK / RMP record. The constructor fixes the mode. OnShown
 * fills the four combos and only then loads the record, so the stored ids can match loaded items.
 * btn_ok_Click saves through FinRmk.pFinRmk inside one transaction and keeps the returned id in
 * Rmk_id. The two period combos keep "od" no later than "do" through their SelectedIndexChanged
 * handlers, which are detached while each list loads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo;
using miroTra.SQL.Finanse;
using miroTra.SQL;

namespace miroTra.Finanse
{
    public partial class frm_fin_rmk_edit : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Zero or less means a new record, so no data is loaded. After a successful save it holds
        /// the id returned by the procedure.
        /// </summary>
        public long Rmk_id{ get; private set; }

        public frm_fin_rmk_edit(long rmk_id, bool czy_podglad)
        {
            InitializeComponent();

            this.Rmk_id = rmk_id;
            // Defaults the document date for new records; data_load overwrites it for existing
            // ones.
            dtp_data_dok.Value = App.BierzacaDataDok;
            if(czy_podglad)
            {
                Rodzaj = FormListRodzaj.Podglad;

                // btn_ok_Click checks for this button type and only closes the form, so preview
                // mode can never save.
                btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij;
                txt_identyfikator.ReadOnly = true;
                num_kwota.ReadOnly = true;
                cmb_findoktyp.ReadOnly = true;
                cmb_folder.ReadOnly = true;
                txt_opis.ReadOnly = true;
                dtp_data_dok.Enabled = false;
                cmb_okres_od.Enabled = false;
                cmb_okres_do.Enabled = false;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control like Tab. A focused Button is left alone so
            // that Enter still clicks it.
            if(keyData == Keys.Enter && !(ActiveControl is Button))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                return true;
            }
            if(keyData == (Keys.Escape))
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Lets the form paint before the blocking database loads below run.
            Application.DoEvents();

            // The combos must be filled before data_load, because it selects items by
            // SelectedValue, which needs the items to be present.
            cmb_findoktyp_load();
            cmb_folder_load();
            cmb_okres_od_load();
            cmb_okres_do_load();

            if(Rmk_id > 0)
                data_load();

            // Resets the change flag so the values just loaded do not count as user edits.
            DataChenged = false;
        }

        protected override void OnDataChangedChenged()
        {
            base.OnDataChangedChenged();

            // Sets the Close type again after the base handler, so in preview btn_ok keeps taking
            // its close branch.
            if(Rodzaj == FormListRodzaj.Podglad)
            {
                btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij;
            }
        }

        private void cmb_findoktyp_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, /*SQLTransaction*/null, cmb_findoktyp);

                this.Cursor = Cursors.Default;
            }
            catch(Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "rodzajów dokumentów", ex);
            }
        }

        private void cmb_folder_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, /*SQLTransaction*/null, cmb_folder);

                this.Cursor = Cursors.Default;
            }
            catch(Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "rodzajów dokumentów", ex);
            }
        }

        private void cmb_okres_od_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // wyłączenie obsługi zdarzenia na czas wczytywanie listy wyborów
                this.cmb_okres_od.SelectedIndexChanged -= new System.EventHandler(this.cmb_okres_od_SelectedIndexChanged);

                // The handler is detached during this load, so selecting the current period here
                // does not push cmb_okres_do, which may still be empty.
                App.ComboLoad(App.SQLConnection, /*SQLTransaction*/null, cmb_okres_od);

                foreach (DataRowView item in cmb_okres_od.Items)
                {
                    // Picks the row whose rok and msc match the year and month of
                    // App.OkresBierzacy.Okres_od. If no row matches, the selection is left as
                    // ComboLoad set it.
                    if ((int)item.Row["rok"] == App.OkresBierzacy.Okres_od.Year)
                    {
                        if ((int)item.Row["msc"] == App.OkresBierzacy.Okres_od.Month)
                        {
                            cmb_okres_od.SelectedItem = item;
                            break;
                        }
                    }
                }

                // włączenie obsługi zdarzenia po wczytaniu listy wyborów
                this.cmb_okres_od.SelectedIndexChanged += new System.EventHandler(this.cmb_okres_od_SelectedIndexChanged);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "okresów", ex);
            }
        }

        private void cmb_okres_od_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when both combos hold long ids. For example, od = 12 and do = 10 makes do
            // 12. That change fires the "do" handler, which then sees od <= do and does nothing,
            // so the two handlers do not loop.
            if(cmb_okres_od.SelectedValue is long && cmb_okres_do.SelectedValue is long &&
                (long)cmb_okres_od.SelectedValue > (long)cmb_okres_do.SelectedValue)
                cmb_okres_do.SelectedValue = cmb_okres_od.SelectedValue;
        }

        private void cmb_okres_do_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // wyłączenie obsługi zdarzenia na czas wczytywanie listy wyborów
                this.cmb_okres_do.SelectedIndexChanged -= new System.EventHandler(this.cmb_okres_do_SelectedIndexChanged);
                
                App.ComboLoad(App.SQLConnection, /*SQLTransaction*/null, cmb_okres_do);

                foreach (DataRowView item in cmb_okres_do.Items)
                {
                    // Like the "od" list, this also matches on App.OkresBierzacy.Okres_od, so both
                    // combos start on the same period.
                    if ((int)item.Row["rok"] == App.OkresBierzacy.Okres_od.Year)
                    {
                        if ((int)item.Row["msc"] == App.OkresBierzacy.Okres_od.Month)
                        {
                            cmb_okres_do.SelectedItem = item;
                            break;
                        }
                    }
                }

                // włączenie obsługi zdarzenia po wczytaniu listy wyborów
                this.cmb_okres_do.SelectedIndexChanged += new System.EventHandler(this.cmb_okres_do_SelectedIndexChanged);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "okresów", ex);
            }
        }

        private void cmb_okres_do_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirror of the "od" handler. When "do" moves before "od", "od" is pulled back to it,
            // e.g. od = 12 and do = 10 makes od 10.
            if(cmb_okres_od.SelectedValue is long && cmb_okres_do.SelectedValue is long &&
                (long)cmb_okres_od.SelectedValue > (long)cmb_okres_do.SelectedValue)
                cmb_okres_od.SelectedValue = cmb_okres_do.SelectedValue;
        }

        private void data_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // wczytanie danych odnośnie RMK / RMP
                if(Rmk_id > 0)
                {
                    DataTable dt_rmk = FinRmk.pFinRmk_lst(App.SQLConnection, null, this.Rmk_id);
                    // The record must come back as exactly one row. Any other count is thrown and
                    // reported through App.OnError like any load failure.
                    if (dt_rmk.Rows.Count != 1)
                        throw new ArgumentOutOfRangeException("Procedura pFinRmk_lst zwróciła nieprawidłową liczbę wierszy (" + dt_rmk.Rows.Count + ")");

                    DataRow dr = dt_rmk.Rows[0];
                    txt_identyfikator.Text = dr["symbol"].ToString();
                    // Direct casts: a DBNull in data_dok or kwota throws and goes to the catch.
                    dtp_data_dok.Value = (DateTime)dr["data_dok"];
                    num_kwota.Value = (decimal)dr["kwota"];
                    cmb_folder.SelectedValue = dr["folder_id"];
                    cmb_findoktyp.SelectedValue = dr["findoktyp_id"];
                    cmb_okres_od.SelectedValue = dr["okres_id_od"];
                    cmb_okres_do.SelectedValue = dr["okres_id_do"];
                    txt_opis.Text = dr["opis"].ToString();
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }
        
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if(btn_ok.Typ == ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij)
            {
                this.Close();
                return;
            }
            
            // A missing or non-long selection is sent as 0, as are the period ids below.
            long findoktyp_id = 0;
            if (cmb_findoktyp.SelectedValue is long)
                findoktyp_id = (long)cmb_findoktyp.SelectedValue;

            long folder_id = 0;
            if (cmb_folder.SelectedValue is long)
                folder_id = (long)cmb_folder.SelectedValue;

            SqlTransaction SQLTran = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                long rmk_id = Rmk_id;
                short pResult = 0;
                string pKomunikat = "";

                // The save runs in its own transaction, so a failed or rejected call leaves
                // nothing written.
                SQLTran = App.SQLConnection.BeginTransaction();

                // rmk_id is passed by ref and is copied into Rmk_id only after the commit. .Date
                // drops the time part of the picker value.
                FinRmk.pFinRmk(App.SQLConnection, SQLTran, 
                    ref rmk_id, txt_identyfikator.Text, dtp_data_dok.Value.Date, num_kwota.Value, txt_opis.Text, findoktyp_id, folder_id, 
                    cmb_okres_od.SelectedValue is long ? (long)cmb_okres_od.SelectedValue : 0, 
                    cmb_okres_do.SelectedValue is long ? (long)cmb_okres_do.SelectedValue : 0, 
                    PS_Usr.Nazwa, ref pResult, ref pKomunikat);

                // pResult -255 or lower gets a generic error even when the procedure supplied a
                // message. For example, -300 lands here, -150 goes to the next branch, and 0
                // commits.
                if (pResult <= -255)
                {
                    SQLTran.Rollback();
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // From -254 to -100 the procedure's own message is shown when it is not empty.
                // Values above -100 count as success.
                if (pResult <= -100)
                {
                    SQLTran.Rollback();
                    this.Cursor = Cursors.Default;
                    if (string.IsNullOrEmpty(pKomunikat))
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(this, pKomunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // zatwierdzenie transakcji
                SQLTran.Commit();
                
                this.Cursor = Cursors.Default;

                Rmk_id = rmk_id;

                // On success a non-empty pKomunikat is shown as information and does not block the
                // save.
                if (!string.IsNullOrEmpty(pKomunikat))
                    MessageBox.Show(this, pKomunikat, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Callers can use DialogResult.OK together with Rmk_id to learn which record was
                // saved.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // The inner catch swallows any failure of the rollback itself, including when
                // BeginTransaction threw and SQLTran is still null, so the original exception is
                // the one reported.
                try
                {
                    // wycofanie transakcji
                    SQLTran.Rollback();
                }
                catch { }
                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
