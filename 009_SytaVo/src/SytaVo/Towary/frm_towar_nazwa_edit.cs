/*
 * A dialog for entering or editing the name of one product in one language: symbol, name,
 * description and chosen language. The constructor only stores the product id, the starting
 * language id and a list of language ids; nothing is read until OnShown. OnShown fills the
 * language combo, hiding the listed languages, and then loads the existing row when the starting
 * language id is above zero. The OK button checks the name and the language and then calls
 * TowarNazwa.pTowarNazwa in a transaction. It gets both the original and the newly chosen language
 * id, and the dialog closes with DialogResult.OK only after a commit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.Controls;
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Towary
{
    public partial class frm_towar_nazwa_edit : FormList
    {
        // parametry procedury
        private long _towar_id;
        /// <summary>
        /// Keeps the language the dialog was opened with, so pTowarNazwa receives it next to the
        /// language chosen at save time.
        /// </summary>
        private long _jezyk_id_old;
        private long _jezyk_id;
        /// <summary>
        /// Language ids to leave out of the combo; cmb_jezyk_load turns them into a BindingSource
        /// filter.
        /// </summary>
        private List<long> _jezyki;

        public long Cennik_id
        {
            // Returns the product id, which data_load may replace with the value read from the
            // database.
            get { return _towar_id; }
        }

        public long Jezyk_id
        {
            get { return _jezyk_id; }
        }

        /// <summary>
        /// Konstruktor formy nazwy obcojęzycznej indeksu.
        /// </summary>
        public frm_towar_nazwa_edit(long jezyk_id, long towar_id, List<long> jezyki)
        {
            InitializeComponent();
            _towar_id = towar_id;
            _jezyk_id_old = jezyk_id;
            _jezyk_id = jezyk_id;
            _jezyki = jezyki;
        }

        //////////////////////////////////////////////////////////////
        ///  Procedury formularza
        //////////////////////////////////////////////////////////////

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter on any control other than a button moves focus to the next tab stop, wrapping
            // round, and the key is consumed by the return below. Enter on a button goes to the
            // base class, so the button still acts.
            if (keyData == Keys.Return && ((ActiveControl is Button) != true))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                // Escape closes without setting DialogResult, so the caller sees a cancel.
                Close();
                return (true);
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            return (true);
        }

        // Procedura służy do wczytania danych obsługujących formualrz
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form paint before the queries start.
            Application.DoEvents();

            cmb_jezyk_load();

            // A language id of zero or less loads nothing, so the fields start empty for a new
            // entry.
            if (_jezyk_id > 0)
            {
                data_load();
            }

            // Reset after loading so values set by code do not count as user changes.
            DataChenged = false;
        }

        /// <summary>
        /// Wypełnia combo zawierające listę dostępnych języków
        /// </summary>
        private void cmb_jezyk_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_jezyk);

                // problem z obsługą comboboxa - załadowanie go jako dataset z filtrem daje możliwość filtracji tego filtra
                BindingSource bindingSource = new BindingSource(cmb_jezyk.DataSource, null);
                // Wrapping the combo's data source in a BindingSource is what allows the Filter
                // below.
                cmb_jezyk.DataSource = bindingSource;

                string filtr = "";
                // Example: with ids 2 and 5 and a ValueMember of "id", the filter becomes "id<>2
                // AND id<>5". An empty list leaves the filter empty, so every language stays
                // visible.
                foreach (long jezyk_id in _jezyki)
                {
                    if (string.IsNullOrEmpty(filtr))
                    {
                        filtr = cmb_jezyk.ValueMember + "<>" + jezyk_id;
                    }
                    else
                    {
                        filtr = filtr + " AND " + cmb_jezyk.ValueMember + "<>" + jezyk_id;
                    }
                }

                bindingSource.Filter = filtr;

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania języków", ex);
            }
        }

        /// <summary>
        /// Wczytuje dane formularza
        /// </summary>
        private void data_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                System.Data.DataTable pData = TowarNazwa.pTowar_lst_nazwa(App.SQLConnection, 
                                                                                                null,
                                                                                                _towar_id,
                                                                                                _jezyk_id);

                // Exactly one row is required. Any other count throws, the catch reports it, and
                // the fields stay empty.
                if (pData.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException("Procedura pTowar_lst_nazwa zwróciła nieprawidłową liczbę wierszy (" + pData.Rows.Count + ")");
                }

                // The product id is overwritten with the value from the returned row.
                _towar_id = (Int64)pData.Rows[0].ItemArray[pData.Columns["towar_id"].Ordinal];

                txt_symbol.Text = pData.Rows[0].ItemArray[pData.Columns["symbol"].Ordinal].ToString();
                txt_nazwa.Text = pData.Rows[0].ItemArray[pData.Columns["nazwa"].Ordinal].ToString();
                txt_opis.Text = pData.Rows[0].ItemArray[pData.Columns["opis"].Ordinal].ToString();
                // The raw cell value is assigned, so it selects an item only if it matches a value
                // that the filter has left in the combo.
                cmb_jezyk.SelectedValue = pData.Rows[0].ItemArray[pData.Columns["jezyk_id"].Ordinal];

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// Zapisuje dane formularza
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Only the name is checked here, even though symbol and description are also marked as
            // required in the designer.
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txt_nazwa.Select();
                return;
            }
            // SelectedValue is an Int64 only when a language row is selected; otherwise the save
            // stops with a prompt.
            if (cmb_jezyk.SelectedValue is Int64)
            {
                _jezyk_id = (Int64)cmb_jezyk.SelectedValue;
            }
            else
            {
                MessageBox.Show(this, "Proszę wybrać język", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                cmb_jezyk.Select();
                return;
            }
            SqlTransaction pTransakcja = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                Int16 result = 0;
                string result_opis = "";
                
                // rozpoczęcie nowej transakcji
                pTransakcja = App.SQLConnection.BeginTransaction();

                TowarNazwa.pTowarNazwa(App.SQLConnection,
                                                            pTransakcja,
                                                            _towar_id,
                                                            _jezyk_id_old,
                                                            _jezyk_id,
                                                            txt_symbol.Text,
                                                            txt_nazwa.Text,
                                                            txt_opis.Text,
                                                            ref result,
                                                            ref result_opis);

                this.Cursor = Cursors.Default;

                // A result of -100 or lower means failure: the transaction is rolled back, a
                // message is shown and the dialog stays open.
                if (result <= -100)
                {
                    pTransakcja.Rollback();

                    if (string.IsNullOrEmpty(result_opis))
                    {
                        result_opis = "Wystąpił nieznany bład podczas zapisu danych !";
                    }

                    MessageBox.Show(this, result_opis, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Above -100, any returned text is shown as information and the save is still
                // committed.
                if (string.IsNullOrEmpty(result_opis) == false)
                {
                    MessageBox.Show(this, result_opis, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // zatwierdzenie transakcji
                pTransakcja.Commit();

                // With OK set, the caller can read Jezyk_id and Cennik_id.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // The rollback has its own try so a failure in it does not hide the original error
                // reported below.
                try
                {
                    pTransakcja.Rollback();
                }
                catch { }

                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Closes without DialogResult.OK, so nothing is treated as saved.
            Close();
        }



    }
}
