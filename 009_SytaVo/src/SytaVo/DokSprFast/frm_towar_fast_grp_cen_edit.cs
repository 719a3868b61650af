/*
 * Edits one price rule: its validity dates and hours, weekdays, active and priority flags, price
 * type with value, and rounding. The constructor stores the ids and sets up the combos. OnShown
 * loads the stored row when editing an existing rule. OK saves everything in one transaction
 * through a stored procedure, keeps the id it returns, and closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokSprFast
{
    public partial class frm_towar_fast_grp_cen_edit : FormList
    {
        /// <summary>
        /// Passed to both the list and the save procedure, so it ties the rule to its group.
        /// </summary>
        private Int64 _fast_grp_id; //inicjacja 
        /// <summary>
        /// A value above 0 means an existing row is edited, and 0 means a new one; after a
        /// successful save it holds the id returned by the procedure.
        /// </summary>
        private Int64 _fast_grp_cen_id;//cennik do edycji
        private Int64 _towar_id;//jezeli 0 to grupy

        /// <summary>
        /// Read by the caller after OK to learn the id, including the id of a row that was just
        /// created.
        /// </summary>
        public Int64 Fast_grp_cen_id
        {
            get { return _fast_grp_cen_id; }
        }

        public frm_towar_fast_grp_cen_edit(Int64 fast_grp_cen_id, Int64 fast_grp_id, Int64 towar_id)
        {
            InitializeComponent();

            _fast_grp_cen_id = fast_grp_cen_id;
            _fast_grp_id = fast_grp_id;
            _towar_id = towar_id;

            // The save casts SelectedValue straight to short, so the Key of each entry in
            // TowarCennik.Typ_zaokr must be a boxed short.
            cmb_zaokr_typ.DataSource = TowarCennik.Typ_zaokr;
            cmb_zaokr_typ.DisplayMember = "Value";
            cmb_zaokr_typ.ValueMember = "Key";

            if (_fast_grp_cen_id > 0)
                this.Text = "Cennik - edycja";
            else
                this.Text = "Cennik - nowy";

            if (_towar_id > 0)//towar
            {
                // The combo is only hidden and index 0 is still selected, so an item rule saves a
                // fixed price unless data_load picks another type.
                cmb_cena_typ.Visible = false;
            }

            //domyślnie w grupach towarowych 
            cmb_cena_typ.SelectedIndex = (0);


        }


        /// <summary>
        /// Enter moves focus to the next control unless a Button has focus, and Escape closes the
        /// form without saving; returning true marks the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //sprawdzenie czy to enter
            if (keyData == Keys.Return)
            {
                if ((!(this.ActiveControl is System.Windows.Forms.Button)))
                {
                    //przejdź do następnego pola
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    return true;
                }
            }
            else
                if (keyData == Keys.Escape)
                {
                    //zamknij okno
                    this.Close();
                    return true;
                }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Lets the form paint before the possibly slow load.
            Application.DoEvents();

            if (_fast_grp_cen_id > 0)
            {
                data_load();
            }

            // Cleared after loading so the loaded values are the starting state rather than user
            // changes.
            DataChenged = false;

        }

        private void cmb_cena_typ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rounding applies only to the percentage type (index 2).
            lbl_zaokr.Visible = (cmb_cena_typ.SelectedIndex == 2);
            num_zaokr.Visible = (cmb_cena_typ.SelectedIndex == 2);
            cmb_zaokr_typ.Visible = (cmb_cena_typ.SelectedIndex == 2);

            //ustawianie max i min wartości, jeżeli stała cena to od 0, jeżeli rabat procentowy to maksymalnie 100%, w pozostałych przypadkach od -99999999.99 do 99999999.99
            num_cena.Minimum = (cmb_cena_typ.SelectedIndex == 0 ? decimal.Zero : -99999999.99m);
            num_cena.Maximum = (cmb_cena_typ.SelectedIndex == 2 ? 100m : 99999999.99m);
        }

        //pobierz dane
        private void data_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Anything other than exactly one row is thrown and reported by the catch below,
                // and the form stays open with its default values.
                DataTable dt = TowarFastGrpCen.pTowarFastGrpCen_lst(App.SQLConnection, null, _fast_grp_cen_id, _fast_grp_id);

                if (dt.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException("Procedura pTowarFastGrpCen_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
                }

                DataRow dr = dt.Rows[0];

                chb_czy_aktywny.Checked = ((bool)dr["czy_aktywny"]);
                chb_czy_prime.Checked = ((bool)dr["czy_prime"]);

                dtp_okres_od.Value = (DateTime)dr["okres_od"];
                dtp_okres_do.Value = (DateTime)dr["okres_do"];

                // The column holds only a time, so today's date is added to give the picker a full
                // DateTime; saving keeps only TimeOfDay.
                dtp_godz_od.Value = DateTime.Today + (TimeSpan)dr["godz_od"];
                dtp_godz_do.Value = DateTime.Today + (TimeSpan)dr["godz_do"];

                // rodzaj_dnia is a weekday bitmask with 1 for Sunday through 64 for Saturday; for
                // example 62 = 2+4+8+16+32 checks Monday to Friday only.
                chb_nd.Checked = ((((short)dr["rodzaj_dnia"]) & 1) == 1);
                chb_pn.Checked = ((((short)dr["rodzaj_dnia"]) & 2) == 2);
                chb_wt.Checked = ((((short)dr["rodzaj_dnia"]) & 4) == 4);
                chb_sr.Checked = ((((short)dr["rodzaj_dnia"]) & 8) == 8);
                chb_cz.Checked = ((((short)dr["rodzaj_dnia"]) & 16) == 16);
                chb_pt.Checked = ((((short)dr["rodzaj_dnia"]) & 32) == 32);
                chb_so.Checked = ((((short)dr["rodzaj_dnia"]) & 64) == 64);

                // The price type as btn_ok_Click saves it: czy_rabat marks "change price by", a
                // percentage goes in rabat with cena 0, anything else is a fixed price. The type is
                // set before the value, as it sets the limits of num_cena.
                cmb_cena_typ.SelectedIndex = ((bool)dr["czy_rabat"] ? 1 : (((decimal)dr["rabat"]) != 0m ? 2 : 0));
                num_cena.Value = (cmb_cena_typ.SelectedIndex == 2 ? (decimal)dr["rabat"] : (decimal)dr["cena"]);
                num_zaokr.Value = ((decimal)dr["zaokr"]);
                cmb_zaokr_typ.SelectedValue = dr["zaokr_typ"];

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        //zapis danych
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Builds the same bitmask that data_load reads, so all days checked gives 127.
            int rodzaj_dnia = 0;

            if (chb_nd.Checked)
                rodzaj_dnia += 1;

            if (chb_pn.Checked)
                rodzaj_dnia += 2;

            if (chb_wt.Checked)
                rodzaj_dnia += 4;

            if (chb_sr.Checked)
                rodzaj_dnia += 8;

            if (chb_cz.Checked)
                rodzaj_dnia += 16;

            if (chb_pt.Checked)
                rodzaj_dnia += 32;

            if (chb_so.Checked)
                rodzaj_dnia += 64;

            SqlTransaction transaction = null;

            try
            {
                Cursor = Cursors.WaitCursor;

                short ret_value = 0;
                string ret_message = "";

                Int64 fast_grp_cen_id = _fast_grp_cen_id;

                // The procedure gets fast_grp_cen_id by ref: 0 asks for a new row, and the new id
                // comes back in it.
                transaction = App.SQLConnection.BeginTransaction();

                // Index 0 and index 1 send num_cena as cena with rabat 0, and index 1 also sets
                // czy_rabat; index 2 sends cena 0 and the value as rabat, so 15 % is saved as cena
                // 0, czy_rabat false, rabat 15.
                TowarFastGrpCen.pTowarFastGrpCen(App.SQLConnection, transaction, ref fast_grp_cen_id, _fast_grp_id, chb_czy_aktywny.Checked, chb_czy_prime.Checked, dtp_okres_od.Value.Date,
                dtp_okres_do.Value.Date, dtp_godz_od.Value.TimeOfDay, dtp_godz_do.Value.TimeOfDay, Convert.ToInt16(rodzaj_dnia), (cmb_cena_typ.SelectedIndex != 2 ? num_cena.Value : 0m),
                (cmb_cena_typ.SelectedIndex == 1), (cmb_cena_typ.SelectedIndex == 2 ? num_cena.Value : 0m), num_zaokr.Value, (short)cmb_zaokr_typ.SelectedValue, PS_Usr.Nazwa, 
                    ref ret_value, ref ret_message);

                Cursor = Cursors.Default;

                // A ret_value of -100 or lower is a refusal: the rollback leaves the form open and
                // the stored id unchanged.
                if (ret_value <= -100)
                {
                    transaction.Rollback();

                    if (string.IsNullOrEmpty(ret_message)) ret_message = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, ret_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    transaction.Commit();

                    if (!string.IsNullOrEmpty(ret_message)) MessageBox.Show(this, ret_message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Set only after the commit, so Fast_grp_cen_id never reports a rolled-back row.
                _fast_grp_cen_id = fast_grp_cen_id;

                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // transaction is still null if BeginTransaction threw, so the rollback is guarded,
                // and its own failure is swallowed so the error report still runs.
                try { transaction.Rollback(); }
                catch { }

                Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Closes without saving and without setting DialogResult.
            this.Close();
        }




    }
}
