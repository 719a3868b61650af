/*
 * Dialog for creating or editing one link between a print definition and an object of a given
 * kind. The constructor only stores the ids. OnShown fills the print combo, filtered by object,
 * kind and report type, and then loads the existing row when the id is positive. OK saves through
 * pWdrDokObiekt in a transaction and stores the resulting id, which Wdrdokobiekt_id exposes once
 * DialogResult is OK.
 */
using SytaVo.Controls;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.WdrDok
{
    /// <summary>
    /// Edycja definicji wydruku obiektu (lista dostępnych w obiekcie wydruków)
    /// </summary>
    public partial class frm_wdrdokobiekt_edit : BaseForm
    {
        /// <summary>
        /// Identyfikator edytowanej definicji wydruku obiektu
        /// </summary>
        long _wdrdokobiekt_id;

        /// <summary>
        /// Identyfikator edytowanej definicji wydruku obiektu
        /// </summary>
        public long Wdrdokobiekt_id { get { return _wdrdokobiekt_id; } }

        /// <summary>
        /// Identyfikator obiektu (wartość odpowiedniego typu wyliczeniowego)
        /// </summary>
        SQL.Obiekt _obiekt;

        /// <summary>
        /// Identyfikator przypisania do odpowiedniej tabeli o rodzajach
        /// </summary>
        long _rodzaj_id;

        /// <summary>
        /// Used only to filter the combo list; it is not passed to the save procedure.
        /// </summary>
        private eBiznesRaport.TypEnum _typ;

        /// <summary>
        /// An id of zero or less means a new entry, because OnShown loads data only when the id is
        /// greater than zero.
        /// </summary>
        public frm_wdrdokobiekt_edit(long wdrdokobiekt_id, SQL.Obiekt obiekt, long rodzaj_id, eBiznesRaport.TypEnum typ)
        {
            InitializeComponent();

            _wdrdokobiekt_id = wdrdokobiekt_id;
            _obiekt = obiekt;
            _rodzaj_id = rodzaj_id;
            _typ = typ;
        }
        /// <summary>
        /// Obsługa klawieszy ( Esc i Enter )
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Enter acts like Tab on any non-button control, wrapping through tab stops and
                // nested containers; on a button it falls to base handling so the button can
                // react.
                if (ActiveControl is Button == false)
                {
                    this.SelectNextControl(ActiveControl, true, true, true, true);
                    return true;
                }
                else return base.ProcessCmdKey(ref msg, keyData);
            }
            else if (keyData == Keys.Escape)
            {
                // Escape closes without setting DialogResult, so callers see the same result as
                // with Cancel.
                Close();
                return true;
            }
            else return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Pending messages are processed so the form paints before the blocking queries run.
            Application.DoEvents();
            // The combo must be filled first, because load_data selects a value that has to exist
            // in its data source.
            cmb_wydruk_load();

            if (_wdrdokobiekt_id > 0)
            {
                load_data();
            }
        }

        //ładowanie danych do comboBox'a cmb_wydruk
        private void cmb_wydruk_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                BindingSource bind = new BindingSource(SQL.WdrDokObiekt.pWdrDokObiekt_lst_combo(App.SQLConnection, null, (long)_obiekt, _rodzaj_id, (long)_typ), null);
                cmb_wydruk.DataSource = bind;
                // This relies on column order: the first column is the value (the print id) and
                // the second is the displayed text.
                cmb_wydruk.ValueMember = (bind.DataSource as DataTable).Columns[0].ColumnName;
                cmb_wydruk.DisplayMember = (bind.DataSource as DataTable).Columns[1].ColumnName;

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset before reporting, because the error call shows UI.
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania wydruków", ex);
            }
        }

        private void cmb_wydruk_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to draw, so nothing is painted in that case.
            if (e.Index >= 0)
            {
                if (cmb_wydruk.Items[e.Index] is DataRowView)
                {
                    // Rows flagged czy_system are drawn in DeepSkyBlue; every other row uses the
                    // normal item colour.
                    if ((bool)((cmb_wydruk.Items[e.Index] as DataRowView).Row["czy_system"]))
                    {
                        // Draw the background of the ListBox control for each item.
                        e.DrawBackground();
                        using (Brush myBrush = new SolidBrush(Color.DeepSkyBlue))
                        {
                            // Draw the current item text based on the current Font and the custom brush settings.
                            e.Graphics.DrawString(cmb_wydruk.GetItemText(cmb_wydruk.Items[e.Index]),
                                          e.Font,
                                          myBrush,
                                          e.Bounds);
                        }
                        // If the ListBox has focus, draw a focus rectangle around the selected item.
                        e.DrawFocusRectangle();
                    }
                    else
                    {
                        e.DrawBackground();
                        using (Brush myBrush = new SolidBrush(e.ForeColor))
                        {
                            e.Graphics.DrawString(cmb_wydruk.GetItemText(cmb_wydruk.Items[e.Index]),
                                          e.Font,
                                          myBrush,
                                          e.Bounds);
                        }
                        e.DrawFocusRectangle();
                    }
                }
            }
        }

        //ładuje dane do formularza
        void load_data()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The entry is fetched by id alone; the three zero arguments leave the other
                // filters unused.
                DataTable dt = SQL.WdrDokObiekt.pWdrDokObiekt_lst(App.SQLConnection, null, _wdrdokobiekt_id, 0, 0, 0);

                // Zero rows, or more than one, are treated as an error and reported through the
                // catch block before any control is changed.
                if (dt.Rows.Count != 1) throw new System.ArgumentOutOfRangeException("Procedura pWdrDokObiekt_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
                DataRow row = dt.Rows[0];
                cmb_wydruk.SelectedValue = dt.Rows[0].ItemArray[dt.Columns["wdrdok_id"].Ordinal];
                chb_aktywny.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["aktywny"].Ordinal];
                txt_opis.Text = dt.Rows[0].ItemArray[dt.Columns["opis"].Ordinal].ToString();
                // The column is unboxed as short, so it must come back as a smallint; the value
                // must also fit the control's maximum of 99.
                num_ilosc.Value = (short)row["ilosc"];

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        //zapisuje dane
        private void btn_ok_Click(object sender, EventArgs e)
        {
            long wdrdok_id = 0;

            // Without a selection SelectedValue is null, so the user is asked to choose a print
            // before any transaction starts.
            if (cmb_wydruk.SelectedValue is long)
            {
                wdrdok_id = (long)cmb_wydruk.SelectedValue;
            }
            else
            {
                MessageBox.Show(this, "Proszę wybrać wydruk.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmb_wydruk.Select();
                return;
            }

            SqlTransaction sqlTran = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // A copy is used so the field changes only after a successful commit; a rollback
                // leaves the form's id as it was.
                long tmp_wdrdokobiekt_id = _wdrdokobiekt_id;
                short blad = 0;
                string txt_blad = "";

                sqlTran = App.SQLConnection.BeginTransaction();
                SQL.WdrDokObiekt.pWdrDokObiekt(App.SQLConnection, sqlTran, ref tmp_wdrdokobiekt_id, (long)_obiekt, _rodzaj_id, wdrdok_id, chb_aktywny.Checked, txt_opis.Text, (short)num_ilosc.Value, ref blad, ref txt_blad);

                this.Cursor = Cursors.Default;

                //błąd krytyczny (rollback transakcji i informacja dla użytkownika)
                if (blad <= -100)
                {
                    sqlTran.Rollback();

                    if (String.IsNullOrEmpty(txt_blad))
                    {
                        txt_blad = "Wystąpił nieznany bład podczas zapisu danych !";
                    }
                    MessageBox.Show(this, txt_blad, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //informacja od procedury
                else if (!String.IsNullOrEmpty(txt_blad))
                {
                    MessageBox.Show(this, txt_blad, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                sqlTran.Commit();

                // Callers read the saved or newly created id through Wdrdokobiekt_id.
                _wdrdokobiekt_id = tmp_wdrdokobiekt_id;
                this.DialogResult = DialogResult.OK;

                this.Close();
            }
            catch (Exception ex)
            {
                // Rollback is wrapped in its own try because sqlTran is null if BeginTransaction
                // threw. This keeps the original exception as the one that is reported.
                try
                {
                    sqlTran.Rollback();
                }
                catch { }
                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        //anuluje dane
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Closing here leaves DialogResult unset, so no save is signalled.
            this.Close();
        }

        
    }
}
