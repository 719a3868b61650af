/*
 * Edit dialog for one price-list entry of a product. The constructor stores the product id, two
 * prices and the entry id, where an id above zero means an existing entry. When the form is shown,
 * the kind combo is filled and, for an existing entry, its row is loaded, replacing the product id
 * and prices. OK checks the kind and the name, then saves through pTowarCeny in a transaction,
 * possibly over several passes. After a commit, Towar_ceny_id holds the id returned by the
 * procedure and DialogResult is OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.SQL;

namespace SytaVo.Towary
{
    public partial class frm_towar_ceny_edit : Controls.FormList
    {
        /// <summary>
        /// Product id; when editing, data_load replaces it with the loaded row's product id.
        /// </summary>
        private Int64 _towar_id;
        /// <summary>
        /// Both prices are only carried through: they come from the constructor or data_load and go
        /// unchanged to pTowarCeny, since no control on the form edits them.
        /// </summary>
        private decimal _cenan;
        private decimal _cenab;
        private Int64 _towar_ceny_id;

        /// <summary>
        /// Set after a successful commit from the id returned through ref, so a caller can read the
        /// id of a newly created entry once the dialog returns OK.
        /// </summary>
        public Int64 Towar_ceny_id
        {
            get { return _towar_ceny_id; }
        }

        public frm_towar_ceny_edit(Int64 towar_ceny_id, long towar_id, decimal cenan, decimal cenab)
		{
			InitializeComponent();

            this._towar_id = towar_id;
            _towar_ceny_id = towar_ceny_id;
            _cenan = cenan;
            _cenab = cenab;
            // An id of zero or less means a new entry, and Shown then skips data_load.
            if (_towar_ceny_id > 0)
                this.Text = "Cennik towaru - edycja";
            else
                this.Text = "Cennik towaru - nowy";
		}

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter on any control that is not a Button moves focus to the next control, wrapping
            // around, and is consumed; Enter on a button goes to the base handling.
            if (keyData == Keys.Return && ActiveControl is Button == false)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            // Reached only after the Enter branch; true marks the key as handled.
            return true;
        }

        private void frm_towar_ceny_edit_Shown(object sender, EventArgs e)
        {
            // Lets the form paint before the database calls below block the UI thread.
            Application.DoEvents();

            // The combo must be filled before data_load, so that setting SelectedValue finds the
            // loaded kind.
            cmb_rodzajj_load();

            if (_towar_ceny_id > 0)
            {
                data_load();          
            }
        }

        private void frm_towar_ceny_edit_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// pbiera listę rodzajów
        /// </summary>
        private void cmb_rodzajj_load()
        {
            // The cursor is reset on both paths; a failure is reported through App.OnError and not
            // rethrown.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                App.ComboLoad(App.SQLConnection, null, cmb_rodzaj);   

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów", ex);
            }
        }

        private void data_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                var ce = SytaVo.SQL.TowarCeny.pTowar_lst_cennik(App.SQLConnection, null, _towar_ceny_id, 0, 0);

                // Exactly one row must come back for the id; any other count throws and is
                // reported below, leaving the fields partly filled or unchanged.
                if (ce.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pTowar_lst_cennik zwróciła nieprawidłową liczbę wierszy (" + ce.Count + ")");

                var item = ce[0];

                _towar_id = item.Towar_id;
                // This raises SelectedValueChanged, which may overwrite the name and the retail
                // checkbox; the lines after it then restore the stored values, so this order
                // matters.
                cmb_rodzaj.SelectedValue = item.Rodzaj_id;
                txt_nazwa.Text = item.Nazwa;
                _cenan = item.Cenan;
                _cenab = item.Cenab;
                chb_czy_detal.Checked = item.Czy_detal;
                chb_czy_promocja.Checked = item.Czy_promocja;
                dtp_okres_od.Value = item.Okres_od;
                dtp_okres_do.Value = item.Okres_do;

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
            
            Int64 rodzaj_id = 0;
            // Only a boxed Int64 counts as a chosen kind; null or any other type stops the save.
            if (cmb_rodzaj.SelectedValue is Int64)
                rodzaj_id = (Int64)cmb_rodzaj.SelectedValue;
            else
            {
                MessageBox.Show(this, "Proszę wybrać rodzaj.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmb_rodzaj.Select();
                return;
            }

            // Only an empty name is rejected; a name of spaces passes.
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa.Select();
                return;
            }

            SqlTransaction trans = null;
            try
            {
                string info = "";
                Int64 przelicz_towar_ceny_id = _towar_ceny_id;
                // blad starts at -255, so if the procedure leaves it unchanged, the result is
                // handled as an unexpected error.
                short blad = -255, blad_opcja = 0;

                // Loop repeats the save only while the procedure leaves blad_opcja above zero;
                // every branch but a warning accepted with Yes resets it to 0, so a repeat depends
                // on the value returned through the ref parameter.
                do
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    // Each pass starts again from the form's own id, not from an id that a
                    // rolled-back pass returned.
                    przelicz_towar_ceny_id = _towar_ceny_id;

                    // Each pass opens its own transaction, and every branch below commits it or
                    // rolls it back before the loop condition is checked.
                    trans = App.SQLConnection.BeginTransaction();

                    SQL.TowarCeny.pTowarCeny(App.SQLConnection, trans, ref przelicz_towar_ceny_id, ref blad_opcja,
                      _towar_id, rodzaj_id, txt_nazwa.Text, _cenan, _cenab, chb_czy_detal.Checked, chb_czy_promocja.Checked,
                      dtp_okres_od.Value, dtp_okres_do.Value, PS_Usr.Nazwa, ref blad, ref info);

                    this.Cursor = System.Windows.Forms.Cursors.Default;

                    // Ranges of blad: -255 or less is an unexpected error; -254 to -200 is a
                    // warning with Yes/No; -199 to -100 is an error showing info; above -100 is
                    // success. For example, -150 rolls back and shows info.
                    if (blad <= -255)
                    {
                        trans.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        blad_opcja = 0;
                    }
                    else if (blad <= -200)
                    {
                        trans.Rollback();
                        // Answering No stops the loop; on Yes whether the save repeats depends
                        // on blad_opcja as returned by the procedure.
                        if (System.Windows.Forms.MessageBox.Show(this, info, "Ostrzeżenie", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.Yes)
                            blad_opcja = 0;
                    }
                    else if (blad <= -100)
                    {
                        trans.Rollback();
                        if (string.IsNullOrEmpty(info))
                            System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        else
                            System.Windows.Forms.MessageBox.Show(this, info, "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        blad_opcja = 0;
                    }
                    else
                    {
                        trans.Commit();

                        if (!string.IsNullOrEmpty(info))
                            System.Windows.Forms.MessageBox.Show(this, info, "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                        // The id is copied only after the commit, so a failed save leaves
                        // Towar_ceny_id unchanged.
                        _towar_ceny_id = przelicz_towar_ceny_id;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        blad_opcja = 0;                        
                    }
                } while (blad_opcja > 0);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // trans is still null if the exception came before BeginTransaction; the empty
                // catch drops any rollback failure, so the original exception is the one reported.
                try { trans.Rollback(); }
                catch { }
                SytaVo.App.OnError(this, "zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmb_rodzaj_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmb_rodzaj.SelectedItem != null)
            {
                // The cast and the czy_detal lookup below need the combo's items to be
                // DataRowViews with that column.
                DataRowView dr = cmb_rodzaj.SelectedItem as DataRowView;
                // An empty name takes the display text of the chosen kind.
                if (string.IsNullOrEmpty(txt_nazwa.Text))
                {
                    txt_nazwa.Text = dr[cmb_rodzaj.DisplayMember].ToString();
                }
                else
                {
                    //sprawdzamy czy nie zmieniamy rodzaju, jeśli txt_nazwa.Text nie pochodzi z listy
                    foreach (var i in cmb_rodzaj.Items)
                    {
                        // The name is replaced only when it matches some kind's display text. For
                        // example, a name equal to the old kind's text changes to the new kind's
                        // text, while a name the user typed is kept.
                        if (((DataRowView)(i))[cmb_rodzaj.DisplayMember].ToString() == txt_nazwa.Text)
                        {
                            txt_nazwa.Text = dr[cmb_rodzaj.DisplayMember].ToString();
                            break;
                        }
                    }
                }
                // The retail checkbox always follows the chosen kind's czy_detal value, overriding
                // any manual choice.
                chb_czy_detal.Checked = (bool)dr["czy_detal"];
            }                      
        }
    }
}
